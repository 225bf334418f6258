/*
 * A Windows Forms user control that runs license activation. On load it checks the server
 * connection through AutoRegistration and shows the result. When Activate is clicked, it posts a
 * MachineActivationDto as JSON to the activate endpoint and saves the server's reply through Core.
 * It then reads that activation back from disk and registers the user with the name, email and
 * title fields. Every outcome is shown as text and colour in statusLabel. Core, APIAddress,
 * ApiVersion, Key and Description must be set before the control loads, because Registration is
 * built from them on first use.
 */
using System;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;

using Talnelia.Licensing.Classes;
using Talnelia.Licensing.DTO;

namespace Talnelia.Licensing.Controls {
    /// <summary>
    /// The body of the License dialog: connection status, the license key and user details, Activate and Close.
    /// </summary>
    public class TalneliaLicensingRegistrationCtrl : UserControl {
        System.ComponentModel.IContainer components;
        private TalneliaBanner banner;
        private Label statusLabel;
        private Label keyLabel;
        private TextBox keyTextBox;
        private Label firstNameLabel;
        private TextBox firstNameTextBox;
        private Label lastNameLabel;
        private TextBox lastNameTextBox;
        private Label emailLabel;
        private TextBox emailTextBox;
        private Label titleLabel;
        private TextBox titleTextBox;
        private Button activateButton;
        private Button closeButton;
        private AutoRegistration _autoRegistration;

        public TalneliaLicensingRegistrationCtrl() {
            InitializeComponent();
        }

        public string APIAddress { get; set; }
        public string ApiVersion { get; set; }
        public string Description { get; set; }
        public string Key { get; set; }
        public LicenseCore Core { get; set; }
        public bool ActivationDataOnDiskIsValid { get; set; }
        public bool RegistrationDataOnDiskIsValid { get; set; }
        public bool ConnectedToServer { get; set; }
        public bool IntervalIsCurrent { get; set; }
        public DateTime ExpiryDate { get; set; }
        public DateTime IntervalBase { get; set; }
        public Control TopLevelCtrl { get; set; }

        /// <summary>
        /// Built once on first use. It reuses Core.Client when that is set and otherwise asks Core
        /// for a client for APIAddress. Later changes to these properties are not picked up.
        /// </summary>
        private AutoRegistration Registration {
            get {
                if (_autoRegistration == null)
                    _autoRegistration = new AutoRegistration(Core, ApiVersion, APIAddress, Key, Core.Client ?? Core.GetClient(APIAddress));
                return _autoRegistration;
            }
        }

        private void ShowMessage(string message, Color color) {
            statusLabel.Text = message;
            statusLabel.ForeColor = color;
        }

        private async void TalneliaLicensingRegistrationCtrl_Load(object sender, EventArgs e) {
            ShowMessage(Core.UserPromptMessage(LicenseCoreBase.UserPrompt.Connecting), Color.Black);
            var response = await Registration.CheckConnectionAsync();
            // The connection counts as made only when the check has left Core in ReadyForInput.
            ConnectedToServer = Core.CurrentControlState == LicenseCoreBase.ControlState.ReadyForInput;
            ShowMessage(response.Item1, response.Item2);
        }

        private async void activateButton_Click(object sender, EventArgs e) {
            ShowMessage(Core.UserPromptMessage(LicenseCoreBase.UserPrompt.Activating), Color.Black);
            // MachineData is the salted machine hash from LicenseCoreBase, so the server binds the
            // activation to this machine and key. Surrounding spaces are trimmed from the key.
            var activation = new MachineActivationDto {
                LicenseKey = keyTextBox.Text.Trim(),
                MachineData = Core.MachineDataHashString,
                MachineOsVersion = Environment.OSVersion.VersionString,
                ProductDescription = Description
            };
            try {
                // The JSON body is sent as UTF-16 (Encoding.Unicode), and StringContent states
                // that charset in the content type.
                var response = await Registration.Client.PostAsync($"{APIAddress}/api/licensing/activate",
                    new StringContent(Core.SerializeToJson(activation), System.Text.Encoding.Unicode, "application/json"));
                // Every non-success status, a server error included, is shown as an invalid
                // license key.
                if (!response.IsSuccessStatusCode) {
                    ShowMessage(Core.UserPromptMessage(LicenseCoreBase.UserPrompt.LicenseKeyIsInvalid), Color.DarkRed);
                    return;
                }
                Core.SaveServerDataToDisk(await response.Content.ReadAsStringAsync(), true, false);
                // Registration reads the activation back from disk, so it depends on the save just
                // above having succeeded.
                var registration = await Registration.RegisterAsync(Core.CreateUserRegistrationDto(Core.GetActivationFromDisk(),
                    firstNameTextBox.Text, lastNameTextBox.Text, emailTextBox.Text, titleTextBox.Text));
                ShowMessage(registration.Item1, registration.Item2);
            }
            catch (Exception ex) {
                // Network errors and failures in saving or registering all end up here as a dark
                // red message.
                ShowMessage(Core.DisplayExceptionMessage(ex.Message), Color.DarkRed);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one label and text box row. The label sits 3 px lower than the box so their
        /// text lines up. Names come from the given stem, for example "key" gives keyLabel and
        /// keyTextBox.
        /// </summary>
        private static void PlaceField(Label label, string text, TextBox textBox, string name, int top, int tabIndex) {
            label.AutoSize = true;
            label.Location = new Point(12, top + 3);
            label.Name = name + "Label";
            label.Text = text;
            textBox.Location = new Point(100, top);
            textBox.Name = name + "TextBox";
            textBox.Size = new Size(250, 20);
            textBox.TabIndex = tabIndex;
        }

        /// <summary>
        /// Rows are 30 px apart, starting at 150. Close has DialogResult Cancel, so clicking it
        /// closes a modal parent form with that result.
        /// </summary>
        private void InitializeComponent() {
            this.banner = new TalneliaBanner();
            this.statusLabel = new Label();
            this.keyLabel = new Label();
            this.keyTextBox = new TextBox();
            this.firstNameLabel = new Label();
            this.firstNameTextBox = new TextBox();
            this.lastNameLabel = new Label();
            this.lastNameTextBox = new TextBox();
            this.emailLabel = new Label();
            this.emailTextBox = new TextBox();
            this.titleLabel = new Label();
            this.titleTextBox = new TextBox();
            this.activateButton = new Button();
            this.closeButton = new Button();
            this.SuspendLayout();
            // 
            // banner
            // 
            this.banner.Dock = DockStyle.Top;
            this.banner.Name = "banner";
            this.banner.Size = new Size(364, 40);
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new Point(12, 50);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(340, 90);
            // 
            // fields
            // 
            PlaceField(this.keyLabel, "License key", this.keyTextBox, "key", 150, 0);
            PlaceField(this.firstNameLabel, "First name", this.firstNameTextBox, "firstName", 180, 1);
            PlaceField(this.lastNameLabel, "Last name", this.lastNameTextBox, "lastName", 210, 2);
            PlaceField(this.emailLabel, "Email", this.emailTextBox, "email", 240, 3);
            PlaceField(this.titleLabel, "Title", this.titleTextBox, "title", 270, 4);
            // 
            // activateButton
            // 
            this.activateButton.Location = new Point(196, 370);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new Size(75, 23);
            this.activateButton.TabIndex = 5;
            this.activateButton.Text = "Activate";
            this.activateButton.Click += new EventHandler(this.activateButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new Point(277, 370);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "Close";
            // 
            // TalneliaLicensingRegistrationCtrl
            // 
            this.Controls.AddRange(new Control[] {
                this.statusLabel, this.keyLabel, this.keyTextBox, this.firstNameLabel, this.firstNameTextBox,
                this.lastNameLabel, this.lastNameTextBox, this.emailLabel, this.emailTextBox,
                this.titleLabel, this.titleTextBox, this.activateButton, this.closeButton, this.banner });
            this.Name = "TalneliaLicensingRegistrationCtrl";
            this.Size = new Size(364, 411);
            this.Load += new EventHandler(this.TalneliaLicensingRegistrationCtrl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
