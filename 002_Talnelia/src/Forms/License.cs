/*
 * Hosts the licensing registration control in a dialog and hands it the settings it needs.
 * InitializeComponent resets the control's server address, API version, description, key and core
 * to null. The constructor then overwrites them with its arguments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Talnelia.Licensing.Controls;
using Talnelia.Licensing.Internal;

namespace Talnelia.Licensing.Forms {
    public class License : Form {
        System.ComponentModel.IContainer components;
        public TalneliaLicensingRegistrationCtrl LicenseControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="License"/> class.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="publicKey">The public key.</param>
        /// <param name="core">The core.</param>
        /// <param name="apiServer">The API server.</param>
        /// <param name="apiVersion">The API version.2 for new projects</param>
        public License(string description, string publicKey, LicenseCore core, string apiServer = "https://licensing.vendor.example/", string apiVersion = "2") {
            // This call must come first because it creates LicenseControl, and the assignments
            // below would otherwise hit a null field.
            InitializeComponent();

            LicenseControl.APIAddress = apiServer;
            LicenseControl.ApiVersion = apiVersion;

            LicenseControl.Description = description;
            this.LicenseControl.Key = publicKey;
            this.LicenseControl.Core = core;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Minimum and maximum size are both 380 by 450, so the user cannot resize the dialog. The
        /// control's license-state flags start false and its dates start at zero ticks.
        /// </summary>
        private void InitializeComponent() {
            this.LicenseControl = new TalneliaLicensingRegistrationCtrl();
            this.SuspendLayout();
            // 
            // LicenseControl
            // 
            this.LicenseControl.ActivationDataOnDiskIsValid = false;
            this.LicenseControl.APIAddress = null;
            this.LicenseControl.ApiVersion = null;
            this.LicenseControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.LicenseControl.ConnectedToServer = false;
            this.LicenseControl.Description = null;
            this.LicenseControl.Dock = DockStyle.Fill;
            this.LicenseControl.ExpiryDate = new DateTime(0L);
            this.LicenseControl.IntervalBase = new DateTime(0L);
            this.LicenseControl.IntervalIsCurrent = false;
            this.LicenseControl.Key = null;
            this.LicenseControl.Location = new Point(0, 0);
            this.LicenseControl.Margin = new Padding(4);
            this.LicenseControl.Name = StringPool.ReadString(4787);
            this.LicenseControl.RegistrationDataOnDiskIsValid = false;
            this.LicenseControl.Size = new Size(364, 411);
            this.LicenseControl.TabIndex = 0;
            this.LicenseControl.TopLevelCtrl = null;
            // 
            // License
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(364, 411);
            this.Controls.Add(this.LicenseControl);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(380, 450);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(380, 450);
            this.Name = StringPool.ReadString(4816);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringPool.ReadString(4831);
            this.ResumeLayout(false);
        }
    }
}
