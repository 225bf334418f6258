namespace TALNELIA.WindowsForms
{
    partial class frmGeneralNumber
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGeneralNumber));
            this.btnRenumber = new System.Windows.Forms.Button();
            this.lblStartNumFrom = new System.Windows.Forms.Label();
            this.grpBxGeneralParameters = new System.Windows.Forms.GroupBox();
            this.lblPreview = new System.Windows.Forms.Label();
            this.btnWebsite = new System.Windows.Forms.Button();
            this.mskdTxtBxSuffix = new System.Windows.Forms.MaskedTextBox();
            this.mskdTxtBxPrefix = new System.Windows.Forms.MaskedTextBox();
            this.mskdTxtBxStartFrom = new System.Windows.Forms.MaskedTextBox();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.chkBxToolTips = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.chkBxRenumberDuplicates = new System.Windows.Forms.CheckBox();
            this.grpBxNumberingMethod = new System.Windows.Forms.GroupBox();
            this.cbByType = new System.Windows.Forms.RadioButton();
            this.cbByInstance = new System.Windows.Forms.RadioButton();
            this.grpBxNumberDuplicates = new System.Windows.Forms.GroupBox();
            this.cbxCategories = new System.Windows.Forms.ComboBox();
            this.grpBxResult = new System.Windows.Forms.GroupBox();
            this.lblMethColor = new System.Windows.Forms.Label();
            this.lblMethStart = new System.Windows.Forms.Label();
            this.picBxBanner = new System.Windows.Forms.PictureBox();
            this.grpBxGeneralParameters.SuspendLayout();
            this.grpBxNumberingMethod.SuspendLayout();
            this.grpBxNumberDuplicates.SuspendLayout();
            this.grpBxResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBxBanner)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRenumber
            // 
            this.btnRenumber.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnRenumber.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnRenumber.Enabled = false;
            this.btnRenumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRenumber.Location = new System.Drawing.Point(16, 65);
            this.btnRenumber.Name = "btnRenumber";
            this.btnRenumber.Size = new System.Drawing.Size(184, 23);
            this.btnRenumber.TabIndex = 0;
            this.btnRenumber.Text = "Renumber";
            this.toolTip2.SetToolTip(this.btnRenumber, "Apply the new numbering changes to select Revit elements by category");
            this.btnRenumber.UseVisualStyleBackColor = true;
            this.btnRenumber.Click += new System.EventHandler(this.btnRenumber_Click);
            // 
            // lblStartNumFrom
            // 
            this.lblStartNumFrom.AutoSize = true;
            this.lblStartNumFrom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStartNumFrom.Location = new System.Drawing.Point(78, 20);
            this.lblStartNumFrom.Name = "lblStartNumFrom";
            this.lblStartNumFrom.Size = new System.Drawing.Size(55, 13);
            this.lblStartNumFrom.TabIndex = 3;
            this.lblStartNumFrom.Text = "Start From";
            // 
            // grpBxGeneralParameters
            // 
            this.grpBxGeneralParameters.Controls.Add(this.lblPreview);
            this.grpBxGeneralParameters.Controls.Add(this.btnWebsite);
            this.grpBxGeneralParameters.Controls.Add(this.mskdTxtBxSuffix);
            this.grpBxGeneralParameters.Controls.Add(this.mskdTxtBxPrefix);
            this.grpBxGeneralParameters.Controls.Add(this.mskdTxtBxStartFrom);
            this.grpBxGeneralParameters.Controls.Add(this.lblSuffix);
            this.grpBxGeneralParameters.Controls.Add(this.lblPrefix);
            this.grpBxGeneralParameters.Controls.Add(this.lblStartNumFrom);
            this.grpBxGeneralParameters.Enabled = false;
            this.grpBxGeneralParameters.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpBxGeneralParameters.Location = new System.Drawing.Point(15, 124);
            this.grpBxGeneralParameters.Name = "grpBxGeneralParameters";
            this.grpBxGeneralParameters.Size = new System.Drawing.Size(213, 102);
            this.grpBxGeneralParameters.TabIndex = 5;
            this.grpBxGeneralParameters.TabStop = false;
            this.grpBxGeneralParameters.Text = "2. Select a prefix, numbers and suffix";
            // 
            // lblPreview
            // 
            this.lblPreview.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblPreview.Location = new System.Drawing.Point(43, 65);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(153, 24);
            this.lblPreview.TabIndex = 16;
            this.lblPreview.Text = "Pre0001suf";
            this.lblPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnWebsite
            // 
            this.btnWebsite.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnWebsite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWebsite.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWebsite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnWebsite.Image = ((System.Drawing.Image)(resources.GetObject("btnWebsite.Image")));
            this.btnWebsite.Location = new System.Drawing.Point(15, 64);
            this.btnWebsite.Name = "btnWebsite";
            this.btnWebsite.Size = new System.Drawing.Size(22, 25);
            this.btnWebsite.TabIndex = 21;
            this.toolTip2.SetToolTip(this.btnWebsite, "Follow the steps on this website");
            this.btnWebsite.UseVisualStyleBackColor = true;
            this.btnWebsite.Click += new System.EventHandler(this.websiteLinkClick);
            // 
            // mskdTxtBxSuffix
            // 
            this.mskdTxtBxSuffix.Location = new System.Drawing.Point(139, 36);
            this.mskdTxtBxSuffix.Name = "mskdTxtBxSuffix";
            this.mskdTxtBxSuffix.Size = new System.Drawing.Size(60, 20);
            this.mskdTxtBxSuffix.TabIndex = 15;
            this.mskdTxtBxSuffix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip2.SetToolTip(this.mskdTxtBxSuffix, "Add text here that will come AFTER the numbers");
            this.mskdTxtBxSuffix.TextChanged += new System.EventHandler(this.mskdTxtBxSuffix_TextChanged);
            // 
            // mskdTxtBxPrefix
            // 
            this.mskdTxtBxPrefix.Location = new System.Drawing.Point(14, 36);
            this.mskdTxtBxPrefix.Name = "mskdTxtBxPrefix";
            this.mskdTxtBxPrefix.Size = new System.Drawing.Size(60, 20);
            this.mskdTxtBxPrefix.TabIndex = 14;
            this.mskdTxtBxPrefix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip2.SetToolTip(this.mskdTxtBxPrefix, "Add text here that will come BEFORE the numbers");
            this.mskdTxtBxPrefix.TextChanged += new System.EventHandler(this.mskdTxtBxPrefix_TextChanged);
            // 
            // mskdTxtBxStartFrom
            // 
            this.mskdTxtBxStartFrom.BeepOnError = true;
            this.mskdTxtBxStartFrom.Location = new System.Drawing.Point(75, 36);
            this.mskdTxtBxStartFrom.Name = "mskdTxtBxStartFrom";
            this.mskdTxtBxStartFrom.Size = new System.Drawing.Size(63, 20);
            this.mskdTxtBxStartFrom.TabIndex = 13;
            this.mskdTxtBxStartFrom.Text = "1";
            this.mskdTxtBxStartFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip2.SetToolTip(this.mskdTxtBxStartFrom, "Enter in the starting number to future numbers with \r\n(example: 102)");
            this.mskdTxtBxStartFrom.TextChanged += new System.EventHandler(this.mskdTxtBxStartFrom_TextChanged);
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSuffix.Location = new System.Drawing.Point(150, 20);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(33, 13);
            this.lblSuffix.TabIndex = 12;
            this.lblSuffix.Text = "Suffix";
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrefix.Location = new System.Drawing.Point(30, 20);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(33, 13);
            this.lblPrefix.TabIndex = 11;
            this.lblPrefix.Text = "Prefix";
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // toolTip2
            // 
            this.toolTip2.AutoPopDelay = 8000;
            this.toolTip2.InitialDelay = 500;
            this.toolTip2.IsBalloon = true;
            this.toolTip2.ReshowDelay = 100;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(146, 433);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(69, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.toolTip2.SetToolTip(this.btnOK, "Close this window");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkBxToolTips
            // 
            this.chkBxToolTips.AutoSize = true;
            this.chkBxToolTips.Checked = true;
            this.chkBxToolTips.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxToolTips.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.chkBxToolTips.Location = new System.Drawing.Point(30, 437);
            this.chkBxToolTips.Name = "chkBxToolTips";
            this.chkBxToolTips.Size = new System.Drawing.Size(100, 17);
            this.chkBxToolTips.TabIndex = 0;
            this.chkBxToolTips.Text = "Tool Tips";
            this.toolTip2.SetToolTip(this.chkBxToolTips, "Turn on/off tool tips for the dialog boxes");
            this.chkBxToolTips.UseVisualStyleBackColor = true;
            this.chkBxToolTips.CheckedChanged += new System.EventHandler(this.chkBxToolTips_CheckedChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(14, 35);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(22, 25);
            this.btnHelp.TabIndex = 9;
            this.toolTip2.SetToolTip(this.btnHelp, "Follow the steps on this website");
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // chkBxRenumberDuplicates
            // 
            this.chkBxRenumberDuplicates.AutoSize = true;
            this.chkBxRenumberDuplicates.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBxRenumberDuplicates.Checked = true;
            this.chkBxRenumberDuplicates.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxRenumberDuplicates.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.chkBxRenumberDuplicates.Location = new System.Drawing.Point(381, 154);
            this.chkBxRenumberDuplicates.Name = "chkBxRenumberDuplicates";
            this.chkBxRenumberDuplicates.Size = new System.Drawing.Size(128, 17);
            this.chkBxRenumberDuplicates.TabIndex = 19;
            this.chkBxRenumberDuplicates.Text = "Renumber Duplicates";
            this.chkBxRenumberDuplicates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip2.SetToolTip(this.chkBxRenumberDuplicates, "Turn on/off tool tips for the dialog boxes");
            this.chkBxRenumberDuplicates.UseVisualStyleBackColor = true;
            this.chkBxRenumberDuplicates.Visible = false;
            // 
            // grpBxNumberingMethod
            // 
            this.grpBxNumberingMethod.Controls.Add(this.btnHelp);
            this.grpBxNumberingMethod.Controls.Add(this.cbByType);
            this.grpBxNumberingMethod.Controls.Add(this.cbByInstance);
            this.grpBxNumberingMethod.Enabled = false;
            this.grpBxNumberingMethod.Location = new System.Drawing.Point(15, 233);
            this.grpBxNumberingMethod.Name = "grpBxNumberingMethod";
            this.grpBxNumberingMethod.Size = new System.Drawing.Size(213, 73);
            this.grpBxNumberingMethod.TabIndex = 9;
            this.grpBxNumberingMethod.TabStop = false;
            this.grpBxNumberingMethod.Text = "3. Select a numbering method, if desired";
            // 
            // cbByType
            // 
            this.cbByType.AutoSize = true;
            this.cbByType.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbByType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cbByType.Location = new System.Drawing.Point(146, 43);
            this.cbByType.Name = "cbByType";
            this.cbByType.Size = new System.Drawing.Size(49, 17);
            this.cbByType.TabIndex = 1;
            this.cbByType.Text = "Type";
            this.cbByType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbByType.UseVisualStyleBackColor = true;
            this.cbByType.CheckedChanged += new System.EventHandler(this.cbByType_CheckedChanged);
            // 
            // cbByInstance
            // 
            this.cbByInstance.AutoSize = true;
            this.cbByInstance.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbByInstance.Checked = true;
            this.cbByInstance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cbByInstance.Location = new System.Drawing.Point(130, 19);
            this.cbByInstance.Name = "cbByInstance";
            this.cbByInstance.Size = new System.Drawing.Size(66, 17);
            this.cbByInstance.TabIndex = 0;
            this.cbByInstance.TabStop = true;
            this.cbByInstance.Text = "Instance";
            this.cbByInstance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbByInstance.UseVisualStyleBackColor = true;
            // 
            // grpBxNumberDuplicates
            // 
            this.grpBxNumberDuplicates.Controls.Add(this.cbxCategories);
            this.grpBxNumberDuplicates.Location = new System.Drawing.Point(15, 44);
            this.grpBxNumberDuplicates.Name = "grpBxNumberDuplicates";
            this.grpBxNumberDuplicates.Size = new System.Drawing.Size(213, 73);
            this.grpBxNumberDuplicates.TabIndex = 20;
            this.grpBxNumberDuplicates.TabStop = false;
            this.grpBxNumberDuplicates.Text = "1. Select a category";
            // 
            // cbxCategories
            // 
            this.cbxCategories.AllowDrop = true;
            this.cbxCategories.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbxCategories.FormattingEnabled = true;
            this.cbxCategories.Location = new System.Drawing.Point(14, 32);
            this.cbxCategories.Name = "cbxCategories";
            this.cbxCategories.Size = new System.Drawing.Size(185, 21);
            this.cbxCategories.Sorted = true;
            this.cbxCategories.TabIndex = 0;
            this.cbxCategories.SelectedIndexChanged += new System.EventHandler(this.cbxCategories_SelectedIndexChanged);
            // 
            // grpBxResult
            // 
            this.grpBxResult.Controls.Add(this.lblMethColor);
            this.grpBxResult.Controls.Add(this.lblMethStart);
            this.grpBxResult.Controls.Add(this.btnRenumber);
            this.grpBxResult.Location = new System.Drawing.Point(15, 314);
            this.grpBxResult.Name = "grpBxResult";
            this.grpBxResult.Size = new System.Drawing.Size(213, 102);
            this.grpBxResult.TabIndex = 22;
            this.grpBxResult.TabStop = false;
            this.grpBxResult.Text = "Result";
            // 
            // lblMethColor
            // 
            this.lblMethColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMethColor.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMethColor.ForeColor = System.Drawing.Color.Black;
            this.lblMethColor.Location = new System.Drawing.Point(20, 41);
            this.lblMethColor.Name = "lblMethColor";
            this.lblMethColor.Size = new System.Drawing.Size(178, 15);
            this.lblMethColor.TabIndex = 2;
            this.lblMethColor.Text = "Select a numbering method above.";
            this.lblMethColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMethStart
            // 
            this.lblMethStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMethStart.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMethStart.ForeColor = System.Drawing.Color.Black;
            this.lblMethStart.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMethStart.Location = new System.Drawing.Point(17, 22);
            this.lblMethStart.Name = "lblMethStart";
            this.lblMethStart.Size = new System.Drawing.Size(180, 15);
            this.lblMethStart.TabIndex = 1;
            this.lblMethStart.Text = "Click 3. Rename in Revit";
            this.lblMethStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picBxBanner
            // 
            this.picBxBanner.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.picBxBanner.Dock = System.Windows.Forms.DockStyle.Top;
            this.picBxBanner.Image = global::TALNELIA.Properties.Resources.TALNELIA_Dialog_Banner_Thin;
            this.picBxBanner.Location = new System.Drawing.Point(0, 0);
            this.picBxBanner.Margin = new System.Windows.Forms.Padding(2);
            this.picBxBanner.Name = "picBxBanner";
            this.picBxBanner.Size = new System.Drawing.Size(242, 33);
            this.picBxBanner.TabIndex = 23;
            this.picBxBanner.TabStop = false;
            this.picBxBanner.Click += new System.EventHandler(this.picBxBanner_Click);
            // 
            // frmGeneralNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(242, 471);
            this.Controls.Add(this.picBxBanner);
            this.Controls.Add(this.grpBxResult);
            this.Controls.Add(this.grpBxNumberDuplicates);
            this.Controls.Add(this.chkBxRenumberDuplicates);
            this.Controls.Add(this.grpBxNumberingMethod);
            this.Controls.Add(this.chkBxToolTips);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpBxGeneralParameters);
            this.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(258, 510);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(258, 510);
            this.Name = "frmGeneralNumber";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Construction Tools";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.grpBxGeneralParameters.ResumeLayout(false);
            this.grpBxGeneralParameters.PerformLayout();
            this.grpBxNumberingMethod.ResumeLayout(false);
            this.grpBxNumberingMethod.PerformLayout();
            this.grpBxNumberDuplicates.ResumeLayout(false);
            this.grpBxResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBxBanner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnRenumber;
        public System.Windows.Forms.Label lblStartNumFrom;
        private System.Windows.Forms.GroupBox grpBxGeneralParameters;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Label lblSuffix;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.MaskedTextBox mskdTxtBxSuffix;
        private System.Windows.Forms.MaskedTextBox mskdTxtBxPrefix;
        private System.Windows.Forms.MaskedTextBox mskdTxtBxStartFrom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.CheckBox chkBxToolTips;
        private System.Windows.Forms.RadioButton cbByInstance;
        private System.Windows.Forms.RadioButton cbByType;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.GroupBox grpBxNumberingMethod;
        private System.Windows.Forms.CheckBox chkBxRenumberDuplicates;
        private System.Windows.Forms.GroupBox grpBxNumberDuplicates;
        private System.Windows.Forms.ComboBox cbxCategories;
        private System.Windows.Forms.Button btnWebsite;
        private System.Windows.Forms.GroupBox grpBxResult;
        private System.Windows.Forms.Label lblMethColor;
        private System.Windows.Forms.Label lblMethStart;
        private System.Windows.Forms.PictureBox picBxBanner;
    }
}
