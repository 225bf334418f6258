namespace TALNELIA.WindowsForms
{
    partial class frmChangeCase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeCase));
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblNoCapitalizeNumeric = new System.Windows.Forms.Label();
            this.rbSentenceCase = new System.Windows.Forms.RadioButton();
            this.tCase = new System.Windows.Forms.RadioButton();
            this.rbToLower = new System.Windows.Forms.RadioButton();
            this.rbToUpper = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnOverrides = new System.Windows.Forms.Button();
            this.chkEnableOverrides = new System.Windows.Forms.CheckBox();
            this.chkShowHelp = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnOK.Location = new System.Drawing.Point(113, 260);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(103, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.toolTip1.SetToolTip(this.btnOK, "Change case of all text notes from selected option above.");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblNoCapitalizeNumeric);
            this.groupBox1.Controls.Add(this.rbSentenceCase);
            this.groupBox1.Controls.Add(this.tCase);
            this.groupBox1.Controls.Add(this.rbToLower);
            this.groupBox1.Controls.Add(this.rbToUpper);
            this.groupBox1.Location = new System.Drawing.Point(9, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 119);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Case Change";
            // 
            // lblNoCapitalizeNumeric
            // 
            this.lblNoCapitalizeNumeric.AutoSize = true;
            this.lblNoCapitalizeNumeric.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoCapitalizeNumeric.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblNoCapitalizeNumeric.Location = new System.Drawing.Point(145, 21);
            this.lblNoCapitalizeNumeric.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNoCapitalizeNumeric.Name = "lblNoCapitalizeNumeric";
            this.lblNoCapitalizeNumeric.Size = new System.Drawing.Size(23, 29);
            this.lblNoCapitalizeNumeric.TabIndex = 4;
            this.lblNoCapitalizeNumeric.Text = "*";

            this.toolTip1.SetToolTip(this.lblNoCapitalizeNumeric, ((string)(resources.GetObject("lblNoCapitalizeNumeric.ToolTip"))));
            this.lblNoCapitalizeNumeric.Visible = false;
            // 
            // rbSentenceCase
            // 
            this.rbSentenceCase.AutoSize = true;
            this.rbSentenceCase.Location = new System.Drawing.Point(10, 92);
            this.rbSentenceCase.Name = "SentenceCase";
            this.rbSentenceCase.Size = new System.Drawing.Size(150, 17);
            this.rbSentenceCase.TabIndex = 3;
            this.rbSentenceCase.TabStop = true;
            this.rbSentenceCase.Text = "SENTENCE Case (Sentence)";
            this.toolTip1.SetToolTip(this.rbSentenceCase, ((string)(resources.GetObject("SentenceCase.ToolTip"))));
            this.rbSentenceCase.UseVisualStyleBackColor = true;
            // 
            // tCase
            // 
            this.tCase.AutoSize = true;
            this.tCase.Location = new System.Drawing.Point(10, 68);
            this.tCase.Name = "tCase";
            this.tCase.Size = new System.Drawing.Size(127, 17);
            this.tCase.TabIndex = 2;
            this.tCase.Text = "Title Case (The Case)";
            this.toolTip1.SetToolTip(this.tCase, "Change all notes to Title Case (The Case).");
            this.tCase.UseVisualStyleBackColor = true;
            // 
            // rbToLower
            // 
            this.rbToLower.AutoSize = true;
            this.rbToLower.Location = new System.Drawing.Point(10, 45);
            this.rbToLower.Name = "ToLower";
            this.rbToLower.Size = new System.Drawing.Size(133, 17);
            this.rbToLower.TabIndex = 1;
            this.rbToLower.Text = "lower case, (all to lower)";
            this.toolTip1.SetToolTip(this.rbToLower, "Change all note case to lower case");
            this.rbToLower.UseVisualStyleBackColor = true;
            // 
            // rbToUpper
            // 
            this.rbToUpper.AutoSize = true;
            this.rbToUpper.Checked = true;
            this.rbToUpper.Location = new System.Drawing.Point(10, 21);
            this.rbToUpper.Name = "ToUpper";
            this.rbToUpper.Size = new System.Drawing.Size(133, 17);
            this.rbToUpper.TabIndex = 0;
            this.rbToUpper.TabStop = true;
            this.rbToUpper.Text = "UPPER CASE (ALL TO UPPER)";
            this.toolTip1.SetToolTip(this.rbToUpper, "Change all note case to upper case ");
            this.rbToUpper.UseVisualStyleBackColor = true;
            this.rbToUpper.CheckedChanged += new System.EventHandler(this.ToUpper_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(18, 260);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Cancel and close.");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.BackColor = System.Drawing.SystemColors.InfoText;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // btnOverrides
            // 
            this.btnOverrides.Location = new System.Drawing.Point(104, 24);
            this.btnOverrides.Name = "btnOverrides";
            this.btnOverrides.Size = new System.Drawing.Size(103, 21);
            this.btnOverrides.TabIndex = 5;
            this.btnOverrides.Text = "Overrides";
            this.toolTip1.SetToolTip(this.btnOverrides, ((string)(resources.GetObject("btnOverrides.ToolTip"))));
            this.btnOverrides.UseVisualStyleBackColor = true;
            this.btnOverrides.Click += new System.EventHandler(this.btnOverrides_Click);
            // 
            // chkEnableOverrides
            // 
            this.chkEnableOverrides.AutoSize = true;
            this.chkEnableOverrides.Checked = true;
            this.chkEnableOverrides.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableOverrides.Location = new System.Drawing.Point(10, 28);
            this.chkEnableOverrides.Name = "chkEnableOverrides";
            this.chkEnableOverrides.Size = new System.Drawing.Size(59, 17);
            this.chkEnableOverrides.TabIndex = 6;
            this.chkEnableOverrides.Text = "Enable";
            this.toolTip1.SetToolTip(this.chkEnableOverrides, "Enable special case handling");
            this.chkEnableOverrides.UseVisualStyleBackColor = true;
            this.chkEnableOverrides.CheckedChanged += new System.EventHandler(this.chkEnableOverrides_CheckedChanged);
            // 
            // chkShowHelp
            // 
            this.chkShowHelp.AutoSize = true;
            this.chkShowHelp.Checked = true;
            this.chkShowHelp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowHelp.Location = new System.Drawing.Point(18, 232);
            this.chkShowHelp.Name = "chkShowHelp";
            this.chkShowHelp.Size = new System.Drawing.Size(100, 17);
            this.chkShowHelp.TabIndex = 3;
            this.chkShowHelp.Text = "Show Tool Tips";
            this.chkShowHelp.UseVisualStyleBackColor = true;
            this.chkShowHelp.CheckedChanged += new System.EventHandler(this.ShowHelp_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkEnableOverrides);
            this.groupBox2.Controls.Add(this.btnOverrides);
            this.groupBox2.Location = new System.Drawing.Point(9, 168);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(225, 56);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Special Handling Overrides";
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbLogo.Image = global::TALNELIA.Properties.Resources.TALNELIA_Dialog_Banner_Thin;
            this.pbLogo.Location = new System.Drawing.Point(0, 0);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(2);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(243, 33);
            this.pbLogo.TabIndex = 8;
            this.pbLogo.TabStop = false;
            this.pbLogo.Click += new System.EventHandler(this.pbLogo_Click);
            // 
            // frmChangeCase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(243, 296);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chkShowHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(259, 335);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(259, 335);
            this.Name = "frmChangeCase";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TALNELIA Change Case";
            this.Activated += new System.EventHandler(this.frm_Activated); 
            this.Load += new System.EventHandler(this.Form_Load); 
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        
        private System.Windows.Forms.RadioButton rbSentenceCase;
        private System.Windows.Forms.RadioButton tCase;
        private System.Windows.Forms.RadioButton rbToLower;
        private System.Windows.Forms.RadioButton rbToUpper;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chkShowHelp;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnOverrides;
        private System.Windows.Forms.CheckBox chkEnableOverrides;
        private System.Windows.Forms.Label lblNoCapitalizeNumeric;
        private System.Windows.Forms.PictureBox pbLogo;
    }
}
