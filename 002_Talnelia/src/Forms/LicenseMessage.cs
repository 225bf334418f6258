/*
 * Shows a dialog with a banner, a description, a message, a fixed info line and an embedded
 * browser page. Its close button returns Cancel. The text passed to the constructor is stored in
 * fields and copied into the labels only when the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Talnelia.Licensing.Controls;
using Talnelia.Licensing.Internal;

namespace Talnelia.Licensing.Forms {
    public class LicenseMessage : Form {

        string descriptionText, messageText;

        System.ComponentModel.IContainer components;
        private WebBrowser webBrowser;
        private TalneliaBanner banner;
        private Button closeButton;
        private Label descriptionLabel;
        private Label messageLabel;
        private Label infoLabel;

        public LicenseMessage(string description, string message) {
            InitializeComponent();

            Description = description;
            Message = message;
        }

        public string Description {
            get { return descriptionText; }
            set { descriptionText = value; }
        }

        public string Message {
            get { return messageText; }
            set { messageText = value; }
        }

        /// <summary>
        /// The labels are filled only here, so changing Description or Message after the form has
        /// loaded does not change what is shown.
        /// </summary>
        private void LicenseMessage_Load(object sender, EventArgs e) {
            descriptionLabel.Text = Description;
            messageLabel.Text = Message;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.webBrowser = new WebBrowser();
            this.closeButton = new Button();
            this.descriptionLabel = new Label();
            this.messageLabel = new Label();
            this.infoLabel = new Label();
            this.banner = new TalneliaBanner();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.webBrowser.Location = new Point(1, 147);
            this.webBrowser.MinimumSize = new Size(20, 20);
            this.webBrowser.Name = StringPool.ReadString(4860);
            this.webBrowser.Size = new Size(718, 306);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.Url = new Uri(StringPool.ReadString(4883), UriKind.Absolute);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new Point(636, 471);
            this.closeButton.Name = StringPool.ReadString(4916);
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = StringPool.ReadString(4933);
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionLabel.Font = new Font(StringPool.ReadString(4944), 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.descriptionLabel.Location = new Point(12, 50);
            this.descriptionLabel.Name = StringPool.ReadString(4985);
            this.descriptionLabel.Size = new Size(707, 23);
            this.descriptionLabel.TabIndex = 3;
            this.descriptionLabel.Text = StringPool.ReadString(5028);
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Font = new Font(StringPool.ReadString(4944), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.messageLabel.Location = new Point(13, 82);
            this.messageLabel.Name = StringPool.ReadString(5067);
            this.messageLabel.Size = new Size(0, 16);
            this.messageLabel.TabIndex = 4;
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Font = new Font(StringPool.ReadString(4944), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.infoLabel.Location = new Point(16, 112);
            this.infoLabel.Name = StringPool.ReadString(5100);
            this.infoLabel.Size = new Size(363, 16);
            this.infoLabel.TabIndex = 5;
            this.infoLabel.Text = StringPool.ReadString(5129);
            // 
            // banner
            // 
            this.banner.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.banner.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.banner.BackgroundImageLayout = ImageLayout.Center;
            this.banner.Location = new Point(1, -1);
            this.banner.Margin = new Padding(2);
            this.banner.Name = StringPool.ReadString(5254);
            this.banner.Size = new Size(718, 40);
            this.banner.TabIndex = 1;
            // 
            // LicenseMessage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(723, 506);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.banner);
            this.Controls.Add(this.webBrowser);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringPool.ReadString(5277);
            this.ShowIcon = false;
            this.Text = StringPool.ReadString(4831);
            this.Load += new EventHandler(this.LicenseMessage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
