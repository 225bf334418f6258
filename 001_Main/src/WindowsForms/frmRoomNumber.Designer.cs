using EmbeddedAssemblies;

namespace TALNELIA.WindowsForms
{
    partial class frmRoomNumber
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.Label lblStartNumFrom;
        public System.Windows.Forms.CheckBox ckBoxSkip13;
        private System.Windows.Forms.GroupBox grpBxRoomNumber;
        private System.Windows.Forms.ToolTip tp_userInput;
        private System.Windows.Forms.ToolTip tp_userInputFormat;
        private System.Windows.Forms.Label lblSuffix;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.MaskedTextBox mskdTxtBxStartFrom;
        private System.Windows.Forms.MaskedTextBox mskdTxtBxPrefix;
        private System.Windows.Forms.MaskedTextBox mskdTxtBxSuffix;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblExampleOutPut;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.CheckBox cBkxShowToolTips;
        private System.Windows.Forms.PictureBox pBoxTalneliaLink;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRoomNumber));
            this.btnOK = new System.Windows.Forms.Button();
            this.lblStartNumFrom = new System.Windows.Forms.Label();
            this.ckBoxSkip13 = new System.Windows.Forms.CheckBox();
            this.grpBxRoomNumber = new System.Windows.Forms.GroupBox();
            this.lblExampleOutPut = new System.Windows.Forms.Label();
            this.mskdTxtBxSuffix = new System.Windows.Forms.MaskedTextBox();
            this.mskdTxtBxPrefix = new System.Windows.Forms.MaskedTextBox();
            this.mskdTxtBxStartFrom = new System.Windows.Forms.MaskedTextBox();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.tp_userInput = new System.Windows.Forms.ToolTip(this.components);
            this.tp_userInputFormat = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cBkxShowToolTips = new System.Windows.Forms.CheckBox();
            this.pBoxTalneliaLink = new System.Windows.Forms.PictureBox();
            this.grpBxRoomNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxTalneliaLink)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(99, 201);
            this.btnOK.Name = StringPool.GetString(3622);
            this.btnOK.Size = new System.Drawing.Size(124, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = StringPool.GetString(3653);
            this.tp_userInputFormat.SetToolTip(this.btnOK, StringPool.GetString(16101));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblStartNumFrom
            // 
            this.lblStartNumFrom.AutoSize = true;
            this.lblStartNumFrom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStartNumFrom.Location = new System.Drawing.Point(85, 19);
            this.lblStartNumFrom.Name = StringPool.GetString(4012);
            this.lblStartNumFrom.Size = new System.Drawing.Size(55, 13);
            this.lblStartNumFrom.TabIndex = 3;
            this.lblStartNumFrom.Text = StringPool.GetString(4043);
            // 
            // ckBoxSkip13
            // 
            this.ckBoxSkip13.AutoSize = true;
            this.ckBoxSkip13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckBoxSkip13.Location = new System.Drawing.Point(10, 84);
            this.ckBoxSkip13.Name = StringPool.GetString(13525);
            this.ckBoxSkip13.Size = new System.Drawing.Size(62, 17);
            this.ckBoxSkip13.TabIndex = 4;
            this.ckBoxSkip13.Text = StringPool.GetString(13548);
            this.tp_userInputFormat.SetToolTip(this.ckBoxSkip13, StringPool.GetString(13563));
            this.ckBoxSkip13.UseVisualStyleBackColor = true;
            // 
            // grpBxRoomNumber
            // 
            this.grpBxRoomNumber.Controls.Add(this.lblExampleOutPut);
            this.grpBxRoomNumber.Controls.Add(this.mskdTxtBxSuffix);
            this.grpBxRoomNumber.Controls.Add(this.mskdTxtBxPrefix);
            this.grpBxRoomNumber.Controls.Add(this.mskdTxtBxStartFrom);
            this.grpBxRoomNumber.Controls.Add(this.lblSuffix);
            this.grpBxRoomNumber.Controls.Add(this.lblPrefix);
            this.grpBxRoomNumber.Controls.Add(this.ckBoxSkip13);
            this.grpBxRoomNumber.Controls.Add(this.lblStartNumFrom);
            this.grpBxRoomNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpBxRoomNumber.Location = new System.Drawing.Point(10, 44);
            this.grpBxRoomNumber.Name = StringPool.GetString(4064);
            this.grpBxRoomNumber.Size = new System.Drawing.Size(222, 112);
            this.grpBxRoomNumber.TabIndex = 5;
            this.grpBxRoomNumber.TabStop = false;
            this.grpBxRoomNumber.Text = StringPool.GetString(4101);
            // 
            // lblExampleOutPut
            // 
            this.lblExampleOutPut.Font = new System.Drawing.Font(StringPool.GetString(4128), 14.25F, System.Drawing.FontStyle.Bold);
            this.lblExampleOutPut.Location = new System.Drawing.Point(23, 57);
            this.lblExampleOutPut.Name = StringPool.GetString(4169);
            this.lblExampleOutPut.Size = new System.Drawing.Size(182, 24);
            this.lblExampleOutPut.TabIndex = 16;
            this.lblExampleOutPut.Text = StringPool.GetString(16421);
            this.lblExampleOutPut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mskdTxtBxSuffix
            // 
            this.mskdTxtBxSuffix.Location = new System.Drawing.Point(150, 36);
            this.mskdTxtBxSuffix.Name = StringPool.GetString(4320);
            this.mskdTxtBxSuffix.Size = new System.Drawing.Size(62, 20);
            this.mskdTxtBxSuffix.TabIndex = 15;
            this.mskdTxtBxSuffix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tp_userInputFormat.SetToolTip(this.mskdTxtBxSuffix, StringPool.GetString(4351));
            // 
            // mskdTxtBxPrefix
            // 
            this.mskdTxtBxPrefix.Location = new System.Drawing.Point(10, 36);
            this.mskdTxtBxPrefix.Name = StringPool.GetString(4525);
            this.mskdTxtBxPrefix.Size = new System.Drawing.Size(62, 20);
            this.mskdTxtBxPrefix.TabIndex = 14;
            this.mskdTxtBxPrefix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tp_userInputFormat.SetToolTip(this.mskdTxtBxPrefix, StringPool.GetString(4556));
            // 
            // mskdTxtBxStartFrom
            // 
            this.mskdTxtBxStartFrom.BeepOnError = true;
            this.mskdTxtBxStartFrom.Location = new System.Drawing.Point(76, 36);
            this.mskdTxtBxStartFrom.Name = StringPool.GetString(4730);
            this.mskdTxtBxStartFrom.Size = new System.Drawing.Size(67, 20);
            this.mskdTxtBxStartFrom.TabIndex = 13;
            this.mskdTxtBxStartFrom.Text = StringPool.GetString(4767);
            this.mskdTxtBxStartFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tp_userInputFormat.SetToolTip(this.mskdTxtBxStartFrom, StringPool.GetString(4770));
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSuffix.Location = new System.Drawing.Point(164, 20);
            this.lblSuffix.Name = StringPool.GetString(5084);
            this.lblSuffix.Size = new System.Drawing.Size(33, 13);
            this.lblSuffix.TabIndex = 12;
            this.lblSuffix.Text = "Suffix";
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrefix.Location = new System.Drawing.Point(25, 19);
            this.lblPrefix.Name = StringPool.GetString(5103);
            this.lblPrefix.Size = new System.Drawing.Size(33, 13);
            this.lblPrefix.TabIndex = 11;
            this.lblPrefix.Text = "Prefix";
            // 
            // tp_userInput
            // 
            this.tp_userInput.IsBalloon = true;
            // 
            // tp_userInputFormat
            // 
            this.tp_userInputFormat.AutoPopDelay = 8000;
            this.tp_userInputFormat.InitialDelay = 500;
            this.tp_userInputFormat.IsBalloon = true;
            this.tp_userInputFormat.ReshowDelay = 100;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(20, 201);
            this.btnCancel.Name = StringPool.GetString(5122);
            this.btnCancel.Size = new System.Drawing.Size(69, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = StringPool.GetString(5141);
            this.tp_userInputFormat.SetToolTip(this.btnCancel, StringPool.GetString(5152));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Font = new System.Drawing.Font(StringPool.GetString(4128), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject(StringPool.GetString(4213))));
            this.btnHelp.Location = new System.Drawing.Point(201, 166);
            this.btnHelp.Name = StringPool.GetString(4240);
            this.btnHelp.Size = new System.Drawing.Size(22, 25);
            this.btnHelp.TabIndex = 8;
            this.tp_userInputFormat.SetToolTip(this.btnHelp, StringPool.GetString(4255));
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // cBkxShowToolTips
            // 
            this.cBkxShowToolTips.AutoSize = true;
            this.cBkxShowToolTips.Checked = true;
            this.cBkxShowToolTips.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBkxShowToolTips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cBkxShowToolTips.Location = new System.Drawing.Point(20, 172);
            this.cBkxShowToolTips.Name = StringPool.GetString(5221);
            this.cBkxShowToolTips.Size = new System.Drawing.Size(100, 17);
            this.cBkxShowToolTips.TabIndex = 0;
            this.cBkxShowToolTips.Text = StringPool.GetString(5256);
            this.tp_userInputFormat.SetToolTip(this.cBkxShowToolTips, StringPool.GetString(5285));
            this.cBkxShowToolTips.UseVisualStyleBackColor = true;
            this.cBkxShowToolTips.CheckedChanged += new System.EventHandler(this.cBkxShowToolTips_CheckedChanged);
            // 
            // pBoxTalneliaLink
            // 
            this.pBoxTalneliaLink.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pBoxTalneliaLink.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBoxTalneliaLink.Image = global::TALNELIA.Properties.Resources.TALNELIA_Dialog_Banner_Thin;
            this.pBoxTalneliaLink.Location = new System.Drawing.Point(0, 0);
            this.pBoxTalneliaLink.Margin = new System.Windows.Forms.Padding(2);
            this.pBoxTalneliaLink.Name = StringPool.GetString(5932);
            this.pBoxTalneliaLink.Size = new System.Drawing.Size(242, 33);
            this.pBoxTalneliaLink.TabIndex = 9;
            this.pBoxTalneliaLink.TabStop = false;
            this.pBoxTalneliaLink.Click += new System.EventHandler(this.pBoxTalneliaLink_Click);
            // 
            // frmRoomNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(242, 236);
            this.Controls.Add(this.pBoxTalneliaLink);
            this.Controls.Add(this.cBkxShowToolTips);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpBxRoomNumber);
            this.Controls.Add(this.btnOK);
            this.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(258, 275);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(258, 275);
            this.Name = StringPool.GetString(16440);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringPool.GetString(16467);
            this.Load += new System.EventHandler(this.frmRoomNumber_Load);
            this.grpBxRoomNumber.ResumeLayout(false);
            this.grpBxRoomNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxTalneliaLink)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
