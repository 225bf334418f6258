/*
 * Dialog for a text case change in Revit: it chooses one of four case modes and whether
 * special-case overrides apply, and passes those choices to other code through public static
 * properties. On load it restores the last window position and selections from a per-user registry
 * key. Each time the window is activated it re-reads a shared config value that also sets
 * ChangeTextCase.AlphaNumericToLower. Both OK and Cancel write the current position and selections
 * back to the registry before closing, but only OK copies the selections into the static
 * properties.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using TALNELIA.ExternalCommand.ChangeTextCase;
using Autodesk.Revit.DB;

namespace TALNELIA.WindowsForms
{
    public partial class frmChangeCase : System.Windows.Forms.Form
    {
        private ExternalCommandData commandData;
        private Document doc;
        /// <summary>
        /// Returns true only when the whole window rectangle fits inside the working area of a
        /// single screen. A window that straddles two monitors, or is partly off screen, returns
        /// false.
        /// </summary>
        public bool IsOnScreen(System.Windows.Forms.Form form)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                System.Drawing.Rectangle formRectangle = new System.Drawing.Rectangle(form.Left, form.Top, form.Width, form.Height);

                if (screen.WorkingArea.Contains(formRectangle))
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Document resolution needs an active UI document when the form is built;
        /// InitializeComponent must run before any control is touched.
        /// </summary>
        public frmChangeCase(ExternalCommandData commandData)
        {
            this.commandData = commandData;
            this.doc = commandData.Application.ActiveUIDocument.Document;
            InitializeComponent();
        }

        /// <summary>
        /// These are static, so the values set by OK or by the overrides checkbox stay readable
        /// after this form instance is closed and disposed.
        /// </summary>
        public static bool ToUpper { get; set; }
        public static bool ToLower { get; set; }
        public static bool TitleCase { get; set; }
        public static bool SentenceCase { get; set; }
        public static bool EnableOverrides { get; set; }
        static bool ShowToolTip { get; set; }
        static bool AlphaNumeric { get; set; }
        private void ChangeShowHelp()
        {
            ShowToolTip = chkShowHelp.Checked;

        }
        private void Form_Load(object sender, EventArgs e)
        {
            Microsoft.Win32.RegistryKey key = null;
            try
            {
                // The key is opened writable and created if absent, so key is non-null below
                // unless an exception is thrown, which the catch swallows.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\TALNELIA\\RevitTools\\3.0.0\\ChangeCase", true);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\TALNELIA\\RevitTools\\3.0.0\\ChangeCase");
                }

                if (key.GetValue("Left") != null)
                {
                    // Left and Top are stored as ints by SetValue, so the casts match. If Left
                    // exists but Top does not, the cast throws and the remaining settings are
                    // skipped.
                    this.Location = new System.Drawing.Point((int)key.GetValue("Left"), (int)key.GetValue("Top"));

                    if (!IsOnScreen(this))
                    {
                        //move to center of screen if no longer on screen
                        this.CenterToScreen();
                    }
                    
                }

                if (key.GetValue("Upper") != null)
                {
                    // Stored values are bool.ToString() text, so only the exact string "True"
                    // selects. Because the radios share a group, checking a later one clears an
                    // earlier one. If several are stored as "True", the last one applied wins
                    // (sentence case over title over lower over upper).
                    if (key.GetValue("Upper").ToString() == "True")
                    {
                        rbToUpper.Checked = true;
                    }
                    else
                    {
                        rbToUpper.Checked = false;
                    }
                }

                if (key.GetValue("Lower") != null)
                {
                    if (key.GetValue("Lower").ToString() == "True")
                    {
                        rbToLower.Checked = true;
                    }
                    else
                    {
                        rbToLower.Checked = false;
                    }
                }

                if (key.GetValue("UpperLower") != null)
                {
                    if (key.GetValue("UpperLower").ToString() == "True")
                    {
                        tCase.Checked = true;
                    }
                    else
                    {
                        tCase.Checked = false;
                    }
                }

                if (key.GetValue("SentenceCase") != null)
                {
                    if (key.GetValue("SentenceCase").ToString() == "True")
                    {
                        rbSentenceCase.Checked = true;
                    }
                    else
                    {
                        rbSentenceCase.Checked = false;
                    }
                }

                if (key.GetValue("EnableOverrides") != null)
                {
                    if (key.GetValue("EnableOverrides").ToString() == "True")
                    {
                        // Setting Checked raises chkEnableOverrides_CheckedChanged only when the
                        // value differs from the designer default (true). A stored "False"
                        // therefore disables the Overrides button through that handler.
                        chkEnableOverrides.Checked = true;
                    }
                    else
                    {
                        chkEnableOverrides.Checked = false;
                    }
                }

                if (key.GetValue("ShowToolTips") != null)
                {
                    if (key.GetValue("ShowToolTips").ToString() == "True")
                    {
                        // Like the overrides checkbox, this fires ShowHelp_CheckedChanged only
                        // when it changes, which toggles the tooltip.
                        chkShowHelp.Checked = true;
                    }
                    else
                    {
                        chkShowHelp.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                string s = (ex.InnerException ?? ex).Message;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
        }

        private void frm_Activated(object sender, EventArgs e)
        {
            // Running on every activation, not only on load, means a config change made while this
            // window was inactive is reflected when it regains focus.
            CheckConfig();
        }

        private void CheckConfig()
        {
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\TALNELIA\\RevitTools\\3.0.0\\Config", true);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\TALNELIA\\RevitTools\\3.0.0\\Config");
                }

                // When the value is absent, neither flag is touched, so both keep their earlier
                // values (false by default for statics).
                if (key.GetValue("AlphaNumericToLower") != null)
                {
                    if (key.GetValue("AlphaNumericToLower").ToString() == "True")
                    {
                        ChangeTextCase.AlphaNumericToLower = true;
                        AlphaNumeric = true;
                        if (rbToUpper.Checked)
                        {
                            // The red asterisk appears only when upper case is selected and the
                            // config value is "True". For example, with "True" stored and lower
                            // case selected, it stays hidden until ToUpper_CheckedChanged shows
                            // it.
                            lblNoCapitalizeNumeric.Visible = true;

                        }
                        else { lblNoCapitalizeNumeric.Visible = false; }


                    }
                    else
                    {
                        ChangeTextCase.AlphaNumericToLower = false;
                        AlphaNumeric = false;
                        lblNoCapitalizeNumeric.Visible = false;
                    }
                }

                key.Close();


            }
            catch (Exception ex)
            {
                string s = (ex.InnerException ?? ex).Message;
            }



        }

        private void ShowHelp_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the checkbox into ShowToolTip first, so the Active toggle below reads the new
            // state.
            ChangeShowHelp();

            if (ShowToolTip)
            {
                toolTip1.Active = true;
            }
            else
            {
                toolTip1.Active = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The selections are copied before the registry write, so they are set even if saving
            // fails. Exactly one of the four mode flags is true, because the radios share a group.
            ToUpper = this.rbToUpper.Checked;
            ToLower = this.rbToLower.Checked;
            TitleCase = this.tCase.Checked;
            SentenceCase = this.rbSentenceCase.Checked;
            EnableOverrides = this.chkEnableOverrides.Checked;

            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                // The initial CurrentUser value is replaced at once by the opened or created
                // subkey.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\TALNELIA\\RevitTools\\3.0.0\\ChangeCase", true);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\TALNELIA\\RevitTools\\3.0.0\\ChangeCase");
                }
                // Position is saved as integers and choices as "True"/"False" strings, matching
                // what Form_Load parses.
                key.SetValue("Left", this.Location.X);
                key.SetValue("Top", this.Location.Y);
                key.SetValue("Upper", this.rbToUpper.Checked.ToString());
                key.SetValue("Lower", this.rbToLower.Checked.ToString());
                key.SetValue("UpperLower", this.tCase.Checked.ToString());
                key.SetValue("SentenceCase", this.rbSentenceCase.Checked.ToString());
                key.SetValue("ShowToolTips", this.chkShowHelp.Checked.ToString());
                key.SetValue("EnableOverrides", this.chkEnableOverrides.Checked.ToString());
                key.Close();

            }
            catch (Exception ex)
            {
                string s = (ex.InnerException ?? ex).Message;
            }
            // btnOK has DialogResult Retry in the designer, so a ShowDialog caller receives Retry
            // from this button.
            this.Close();
        }
        /// <summary>
        /// Saves the same settings as OK, so the next load shows what the user left on screen. The
        /// static mode properties are not updated, so they keep their previous values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\TALNELIA\\RevitTools\\3.0.0\\ChangeCase", true);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\TALNELIA\\RevitTools\\3.0.0\\ChangeCase");
                }
                key.SetValue("Left", this.Location.X);
                key.SetValue("Top", this.Location.Y);
                key.SetValue("Upper", this.rbToUpper.Checked.ToString());
                key.SetValue("Lower", this.rbToLower.Checked.ToString());
                key.SetValue("UpperLower", this.tCase.Checked.ToString());
                key.SetValue("SentenceCase", this.rbSentenceCase.Checked.ToString());
                key.SetValue("ShowToolTips", this.chkShowHelp.Checked.ToString());
                key.SetValue("EnableOverrides", this.chkEnableOverrides.Checked.ToString());
                key.Close();

            }
            catch (Exception ex)
            {
                string s = (ex.InnerException ?? ex).Message;
            }
            this.Close();
        }



        private void btnOverrides_Click(object sender, EventArgs e)
        {
            // Modal, so this form waits until the overrides dialog closes; using disposes it
            // afterwards.
            using (frmChangeCaseOverrides toShow = new frmChangeCaseOverrides())
            {
                toShow.ShowDialog();
            }

        }

        /// <summary>
        /// Keeps the Overrides button and the static EnableOverrides in step with the checkbox
        /// immediately, even if the user then cancels.
        /// </summary>
        private void chkEnableOverrides_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnableOverrides.Checked)
            {
                btnOverrides.Enabled = true;
                EnableOverrides = true;
            }
            else
            {
                btnOverrides.Enabled = false;
                EnableOverrides = false;
            }
        }

        /// <summary>
        /// Unchecking happens automatically when another radio in the group is picked, so this
        /// single handler covers both showing and hiding the asterisk.
        /// </summary>
        private void ToUpper_CheckedChanged(object sender, EventArgs e)
        {
            if (rbToUpper.Checked && AlphaNumeric)
            {
                lblNoCapitalizeNumeric.Visible = true;

            }
            else
            {
                lblNoCapitalizeNumeric.Visible = false;
            }
        }

        private void pbLogo_Click(object sender, EventArgs e)
        {
            // Opens a web page through the shell's default handler for the address.
            System.Diagnostics.Process.Start("https://www.addin-vendor.example/rightclick/index.php/revit-2/?utm_source=about&utm_medium=inRevit&utm_campaign=inRevit");

        }
    }
}
