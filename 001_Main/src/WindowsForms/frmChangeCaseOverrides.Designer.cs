namespace TALNELIA.WindowsForms
{
  partial class frmChangeCaseOverrides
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
            this.cancelButton = new System.Windows.Forms.Button();
            this.saveChanges = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabAlwaysUpper = new System.Windows.Forms.TabPage();
            this.chkInitializeAlwaysLists = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.alwaysUpperHomeList = new System.Windows.Forms.ListBox();
            this.remAlwaysUpper = new System.Windows.Forms.Button();
            this.addAlwaysUpper = new System.Windows.Forms.Button();
            this.alwaysAddUpperTxtBox = new System.Windows.Forms.TextBox();
            this.tabCapitalize = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.remAlwaysCap = new System.Windows.Forms.Button();
            this.addAlwaysCap = new System.Windows.Forms.Button();
            this.alwaysCapAddTextbox = new System.Windows.Forms.TextBox();
            this.alwaysCapHomeList = new System.Windows.Forms.ListBox();
            this.tabLower = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.remAlwaysLower = new System.Windows.Forms.Button();
            this.addAlwaysLower = new System.Windows.Forms.Button();
            this.alwaysLowerAddTextbox = new System.Windows.Forms.TextBox();
            this.alwaysLowerHomeList = new System.Windows.Forms.ListBox();
            this.saveToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabAlwaysUpper.SuspendLayout();
            this.tabCapitalize.SuspendLayout();
            this.tabLower.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(325, 619);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(103, 38);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveChanges
            // 
            this.saveChanges.Location = new System.Drawing.Point(16, 619);
            this.saveChanges.Margin = new System.Windows.Forms.Padding(4);
            this.saveChanges.Name = "saveChanges";
            this.saveChanges.Size = new System.Drawing.Size(275, 37);
            this.saveChanges.TabIndex = 9;
            this.saveChanges.TabStop = false;
            this.saveChanges.Text = "Save Changes";
            this.saveChanges.UseVisualStyleBackColor = true;
            this.saveChanges.Click += new System.EventHandler(this.saveChanges_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabAlwaysUpper);
            this.tabControl1.Controls.Add(this.tabCapitalize);
            this.tabControl1.Controls.Add(this.tabLower);
            this.tabControl1.Location = new System.Drawing.Point(17, 15);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(412, 578);
            this.tabControl1.TabIndex = 10;
            this.tabControl1.TabStop = false;
            // 
            // tabAlwaysUpper
            // 
            this.tabAlwaysUpper.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabAlwaysUpper.Controls.Add(this.chkInitializeAlwaysLists);
            this.tabAlwaysUpper.Controls.Add(this.label9);
            this.tabAlwaysUpper.Controls.Add(this.label8);
            this.tabAlwaysUpper.Controls.Add(this.alwaysUpperHomeList);
            this.tabAlwaysUpper.Controls.Add(this.remAlwaysUpper);
            this.tabAlwaysUpper.Controls.Add(this.addAlwaysUpper);
            this.tabAlwaysUpper.Controls.Add(this.alwaysAddUpperTxtBox);
            this.tabAlwaysUpper.Location = new System.Drawing.Point(4, 25);
            this.tabAlwaysUpper.Margin = new System.Windows.Forms.Padding(4);
            this.tabAlwaysUpper.Name = "tabAlwaysUpper";
            this.tabAlwaysUpper.Padding = new System.Windows.Forms.Padding(4);
            this.tabAlwaysUpper.Size = new System.Drawing.Size(404, 549);
            this.tabAlwaysUpper.TabIndex = 0;
            this.tabAlwaysUpper.Text = "Always UPPER";
            this.tabAlwaysUpper.Enter += new System.EventHandler(this.alwaysAddUpperTxtBox_Select);
            // 
            // chkInitializeAlwaysLists
            // 
            this.chkInitializeAlwaysLists.AutoSize = true;
            this.chkInitializeAlwaysLists.Location = new System.Drawing.Point(27, 505);
            this.chkInitializeAlwaysLists.Name = "chkInitializeAlwaysLists";
            this.chkInitializeAlwaysLists.Size = new System.Drawing.Size(251, 21);
            this.chkInitializeAlwaysLists.TabIndex = 21;
            this.chkInitializeAlwaysLists.Text = "Initialize ChangeCase with Standard Lists";
            this.saveToolTip.SetToolTip(this.chkInitializeAlwaysLists, "If checked when starting a ChangeCase Function\r\nthe initial lists will be these ho" +
        "me lists");
            this.chkInitializeAlwaysLists.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(23, 113);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(356, 43);
            this.label9.TabIndex = 17;
            this.label9.Text = "Add supporting words to this list to preserve them as capital letters when Change" +
    "Case is run";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(23, 15);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(356, 86);
            this.label8.TabIndex = 16;
            this.label8.Text = "Click the arrow to add a word to the list\r\nor delete the selected word by pressi" +
    "ng delete\r\n\r\n";
            // 
            // alwaysUpperHomeList
            // 
            this.alwaysUpperHomeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alwaysUpperHomeList.FormattingEnabled = true;
            this.alwaysUpperHomeList.ItemHeight = 18;
            this.alwaysUpperHomeList.Location = new System.Drawing.Point(27, 228);
            this.alwaysUpperHomeList.Margin = new System.Windows.Forms.Padding(4);
            this.alwaysUpperHomeList.Name = "alwaysUpperHomeList";
            this.alwaysUpperHomeList.Size = new System.Drawing.Size(309, 256);
            this.alwaysUpperHomeList.Sorted = true;
            this.alwaysUpperHomeList.TabIndex = 15;
            this.alwaysUpperHomeList.TabStop = false;
            this.alwaysUpperHomeList.SelectedIndexChanged += new System.EventHandler(this.upperList_SelectedIndexChanged);
            // 
            // remAlwaysUpper
            // 
            this.remAlwaysUpper.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.remAlwaysUpper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.remAlwaysUpper.Location = new System.Drawing.Point(347, 228);
            this.remAlwaysUpper.Margin = new System.Windows.Forms.Padding(4);
            this.remAlwaysUpper.Name = "remAlwaysUpper";
            this.remAlwaysUpper.Size = new System.Drawing.Size(33, 37);
            this.remAlwaysUpper.TabIndex = 13;
            this.remAlwaysUpper.TabStop = false;
            this.remAlwaysUpper.Text = "X";
            this.remAlwaysUpper.UseVisualStyleBackColor = true;
            this.remAlwaysUpper.Click += new System.EventHandler(this.remAlwaysUpper_Click);
            // 
            // addAlwaysUpper
            // 
            this.addAlwaysUpper.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addAlwaysUpper.Location = new System.Drawing.Point(347, 160);
            this.addAlwaysUpper.Margin = new System.Windows.Forms.Padding(4);
            this.addAlwaysUpper.Name = "addAlwaysUpper";
            this.addAlwaysUpper.Size = new System.Drawing.Size(33, 37);
            this.addAlwaysUpper.TabIndex = 1;
            this.addAlwaysUpper.Text = "→";
            this.addAlwaysUpper.UseVisualStyleBackColor = true;
            this.addAlwaysUpper.Click += new System.EventHandler(this.addAlwaysUpper_Click);
            // 
            // alwaysAddUpperTxtBox
            // 
            this.alwaysAddUpperTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alwaysAddUpperTxtBox.Location = new System.Drawing.Point(27, 160);
            this.alwaysAddUpperTxtBox.Margin = new System.Windows.Forms.Padding(4);
            this.alwaysAddUpperTxtBox.Name = "alwaysAddUpperTxtBox";
            this.alwaysAddUpperTxtBox.Size = new System.Drawing.Size(309, 24);
            this.alwaysAddUpperTxtBox.TabIndex = 0;
            // 
            // tabCapitalize
            // 
            this.tabCapitalize.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabCapitalize.Controls.Add(this.label6);
            this.tabCapitalize.Controls.Add(this.label7);
            this.tabCapitalize.Controls.Add(this.remAlwaysCap);
            this.tabCapitalize.Controls.Add(this.addAlwaysCap);
            this.tabCapitalize.Controls.Add(this.alwaysCapAddTextbox);
            this.tabCapitalize.Controls.Add(this.alwaysCapHomeList);
            this.tabCapitalize.Location = new System.Drawing.Point(4, 25);
            this.tabCapitalize.Margin = new System.Windows.Forms.Padding(4);
            this.tabCapitalize.Name = "tabCapitalize";
            this.tabCapitalize.Padding = new System.Windows.Forms.Padding(4);
            this.tabCapitalize.Size = new System.Drawing.Size(404, 549);
            this.tabCapitalize.TabIndex = 1;
            this.tabCapitalize.Text = "ALWAYS Capitalize";
            this.tabCapitalize.Enter += new System.EventHandler(this.alwaysCapAddTextbox_Select);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(23, 113);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(357, 43);
            this.label6.TabIndex = 18;
            this.label6.Text = "Add supporting words to this list to preserve them as capital letters when Change" +
    "Case is run";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(23, 15);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(357, 98);
            this.label7.TabIndex = 17;
            this.label7.Text = "Click the arrow to add a word to the list\r\nor delete the selected word by pressi" +
    "ng delete\r\n\r\nNOTE: \"the\", \"for\", \"and\", etc. won\'t be capitalized unless they are t" +
    "he first word";
            // 
            // remAlwaysCap
            // 
            this.remAlwaysCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.remAlwaysCap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.remAlwaysCap.Location = new System.Drawing.Point(347, 228);
            this.remAlwaysCap.Margin = new System.Windows.Forms.Padding(4);
            this.remAlwaysCap.Name = "remAlwaysCap";
            this.remAlwaysCap.Size = new System.Drawing.Size(33, 37);
            this.remAlwaysCap.TabIndex = 12;
            this.remAlwaysCap.TabStop = false;
            this.remAlwaysCap.Text = "X";
            this.remAlwaysCap.UseVisualStyleBackColor = true;
            this.remAlwaysCap.Click += new System.EventHandler(this.remAlwaysCap_Click);
            // 
            // addAlwaysCap
            // 
            this.addAlwaysCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addAlwaysCap.Location = new System.Drawing.Point(347, 160);
            this.addAlwaysCap.Margin = new System.Windows.Forms.Padding(4);
            this.addAlwaysCap.Name = "addAlwaysCap";
            this.addAlwaysCap.Size = new System.Drawing.Size(33, 37);
            this.addAlwaysCap.TabIndex = 1;
            this.addAlwaysCap.Text = "→";
            this.addAlwaysCap.UseVisualStyleBackColor = true;
            this.addAlwaysCap.Click += new System.EventHandler(this.addAlwaysCap_Click);
            // 
            // alwaysCapAddTextbox
            // 
            this.alwaysCapAddTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alwaysCapAddTextbox.Location = new System.Drawing.Point(27, 160);
            this.alwaysCapAddTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.alwaysCapAddTextbox.Name = "alwaysCapAddTextbox";
            this.alwaysCapAddTextbox.Size = new System.Drawing.Size(309, 24);
            this.alwaysCapAddTextbox.TabIndex = 0;
            // 
            // alwaysCapHomeList
            // 
            this.alwaysCapHomeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alwaysCapHomeList.FormattingEnabled = true;
            this.alwaysCapHomeList.ItemHeight = 18;
            this.alwaysCapHomeList.Location = new System.Drawing.Point(27, 228);
            this.alwaysCapHomeList.Margin = new System.Windows.Forms.Padding(4);
            this.alwaysCapHomeList.Name = "alwaysCapHomeList";
            this.alwaysCapHomeList.Size = new System.Drawing.Size(309, 292);
            this.alwaysCapHomeList.Sorted = true;
            this.alwaysCapHomeList.TabIndex = 9;
            this.alwaysCapHomeList.TabStop = false;
            this.alwaysCapHomeList.SelectedIndexChanged += new System.EventHandler(this.alwaysCapHomeList_SelectedIndexChanged);
            // 
            // tabLower
            // 
            this.tabLower.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabLower.Controls.Add(this.label5);
            this.tabLower.Controls.Add(this.label4);
            this.tabLower.Controls.Add(this.remAlwaysLower);
            this.tabLower.Controls.Add(this.addAlwaysLower);
            this.tabLower.Controls.Add(this.alwaysLowerAddTextbox);
            this.tabLower.Controls.Add(this.alwaysLowerHomeList);
            this.tabLower.Location = new System.Drawing.Point(4, 25);
            this.tabLower.Margin = new System.Windows.Forms.Padding(4);
            this.tabLower.Name = "tabLower";
            this.tabLower.Size = new System.Drawing.Size(404, 549);
            this.tabLower.TabIndex = 2;
            this.tabLower.Text = "ALWAYS Lower";
            this.tabLower.Enter += new System.EventHandler(this.alwaysLowerAddTextbox_Select);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(23, 113);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(357, 43);
            this.label5.TabIndex = 19;
            this.label5.Text = "Add supporting words to this list to preserve them as capital letters when Change" +
    "Case is run";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(23, 15);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(357, 81);
            this.label4.TabIndex = 18;
            this.label4.Text = "Click the arrow to add a word to the list\r\nor delete the selected word by pressi" +
    "ng delete\r\n";
            // 
            // remAlwaysLower
            // 
            this.remAlwaysLower.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.remAlwaysLower.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.remAlwaysLower.Location = new System.Drawing.Point(347, 228);
            this.remAlwaysLower.Margin = new System.Windows.Forms.Padding(4);
            this.remAlwaysLower.Name = "remAlwaysLower";
            this.remAlwaysLower.Size = new System.Drawing.Size(33, 37);
            this.remAlwaysLower.TabIndex = 12;
            this.remAlwaysLower.TabStop = false;
            this.remAlwaysLower.Text = "X";
            this.remAlwaysLower.UseVisualStyleBackColor = true;
            this.remAlwaysLower.Click += new System.EventHandler(this.remAlwaysLower_Click);
            // 
            // addAlwaysLower
            // 
            this.addAlwaysLower.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addAlwaysLower.Location = new System.Drawing.Point(347, 160);
            this.addAlwaysLower.Margin = new System.Windows.Forms.Padding(4);
            this.addAlwaysLower.Name = "addAlwaysLower";
            this.addAlwaysLower.Size = new System.Drawing.Size(33, 37);
            this.addAlwaysLower.TabIndex = 2;
            this.addAlwaysLower.Text = "→";
            this.addAlwaysLower.UseVisualStyleBackColor = true;
            this.addAlwaysLower.Click += new System.EventHandler(this.addAlwaysLower_Click);
            // 
            // alwaysLowerAddTextbox
            // 
            this.alwaysLowerAddTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alwaysLowerAddTextbox.Location = new System.Drawing.Point(27, 160);
            this.alwaysLowerAddTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.alwaysLowerAddTextbox.Name = "alwaysLowerAddTextbox";
            this.alwaysLowerAddTextbox.Size = new System.Drawing.Size(309, 24);
            this.alwaysLowerAddTextbox.TabIndex = 0;
            // 
            // alwaysLowerHomeList
            // 
            this.alwaysLowerHomeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alwaysLowerHomeList.FormattingEnabled = true;
            this.alwaysLowerHomeList.ItemHeight = 18;
            this.alwaysLowerHomeList.Location = new System.Drawing.Point(27, 228);
            this.alwaysLowerHomeList.Margin = new System.Windows.Forms.Padding(4);
            this.alwaysLowerHomeList.Name = "alwaysLowerHomeList";
            this.alwaysLowerHomeList.Size = new System.Drawing.Size(309, 292);
            this.alwaysLowerHomeList.Sorted = true;
            this.alwaysLowerHomeList.TabIndex = 9;
            this.alwaysLowerHomeList.TabStop = false;
            this.alwaysLowerHomeList.SelectedIndexChanged += new System.EventHandler(this.lowerList_SelectedIndexChanged);
            // 
            // saveToolTip
            // 
            this.saveToolTip.IsBalloon = true;
            // 
            // frmChangeCaseOverrides
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 665);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.saveChanges);
            this.Controls.Add(this.cancelButton);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(461, 710);
            this.MinimumSize = new System.Drawing.Size(461, 710);
            this.Name = "frmChangeCaseOverrides";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Change Case Overrides";
            this.Activated += new System.EventHandler(this.frmChangeCaseOverrides_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChangeCaseOverrides_Closing);
            this.Load += new System.EventHandler(this.frmChangeCaseOverrides_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabAlwaysUpper.ResumeLayout(false);
            this.tabAlwaysUpper.PerformLayout();
            this.tabCapitalize.ResumeLayout(false);
            this.tabCapitalize.PerformLayout();
            this.tabLower.ResumeLayout(false);
            this.tabLower.PerformLayout();
            this.ResumeLayout(false);

    }
    #endregion

    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button saveChanges;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabAlwaysUpper;
    private System.Windows.Forms.TabPage tabCapitalize;
    private System.Windows.Forms.Button remAlwaysUpper;
    private System.Windows.Forms.Button addAlwaysUpper;
    private System.Windows.Forms.TextBox alwaysAddUpperTxtBox;
    private System.Windows.Forms.ListBox alwaysUpperHomeList;
    private System.Windows.Forms.Button remAlwaysCap;
    private System.Windows.Forms.Button addAlwaysCap;
    private System.Windows.Forms.TextBox alwaysCapAddTextbox;
    private System.Windows.Forms.ListBox alwaysCapHomeList;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TabPage tabLower;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button remAlwaysLower;
    private System.Windows.Forms.Button addAlwaysLower;
    private System.Windows.Forms.TextBox alwaysLowerAddTextbox;
    private System.Windows.Forms.ListBox alwaysLowerHomeList;
    private System.Windows.Forms.ToolTip saveToolTip;
    private System.Windows.Forms.CheckBox chkInitializeAlwaysLists;
  }
}
