/*
 * Collects a room-number prefix, start number and suffix plus a skip option, shows a live preview
 * of the combined number, and keeps the entries between sessions under a subkey of the current
 * user's registry hive. On load the form restores its position and field values from that subkey.
 * Setting the text boxes there raises the TextChanged handlers attached in the constructor, and
 * these copy each box into a static property and refresh the preview. The OK and Cancel handlers
 * both copy the controls into the static properties, write everything back to the same subkey, and
 * close the form. Because the values sit in static fields, callers read StartFrom, Prefix, Suffix
 * and Skip13 from the class after the dialog closes, and the values stay in place for later
 * instances in the same process.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using EmbeddedAssemblies;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace TALNELIA.WindowsForms
{
    public partial class frmRoomNumber : Form
    {
        /// <summary>
        /// Static backing fields, shared by every instance of the form, that hold the last values
        /// copied from the controls until they are overwritten.
        /// </summary>
        static string _startValue;
        static string _prefix;
        static string _suffix;
        static string _exampleLabel;
        static bool _skip13;
        static bool _showToolTip;

        public frmRoomNumber()
        {
            InitializeComponent();
            // The handlers are attached only after InitializeComponent, so the designer's initial
            // Text assignment on the start box raises none of them; the later assignments in the
            // Load handler do, and that is how restored values reach the static properties.
            this.mskdTxtBxPrefix.TextChanged += new EventHandler(mskdTxtBxPrefix_OnTextChanged);
            this.mskdTxtBxStartFrom.TextChanged += new EventHandler(mskdTxtBxStartFrom_OnTextChanged);
            this.mskdTxtBxSuffix.TextChanged += new EventHandler(mskdTxtBxSuffix_OnTextChanged);
        }

        // Values input by user.
        public static string StartFrom
        {
            get { return _startValue; }
            set {_startValue = value; }
        }
        public static string Prefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }
        public static string Suffix
        {
            get { return _suffix; }
            set { _suffix = value; }
        }
        /// <summary>
        /// The getter joins the three parts, so Prefix "A", StartFrom "101" and Suffix "-N" give
        /// "A101-N"; a null part joins as an empty string, so unset values do not throw.
        /// </summary>
        static string Demo
        {
            get
            {
                return Prefix + StartFrom + Suffix;
            }
            set
            {
                _exampleLabel = value;
            }
        }
        public static bool Skip13
        {
            get { return _skip13; }
            set { _skip13 = value; }
        }
        static bool ShowToolTip
        {
            get { return _showToolTip; }
            set { _showToolTip = value; }

        }

        private void GetPrefix()
        {
            Prefix = mskdTxtBxPrefix.Text;

        }
        private void GetStartFrom()
        {
            StartFrom = mskdTxtBxStartFrom.Text;
        }
        private void GetSuffix()
        {
            Suffix = mskdTxtBxSuffix.Text;
        }
        private void GetShowToolTip()
        {
            ShowToolTip = cBkxShowToolTips.Checked;
        }

        /// <summary>
        /// Returns true only when the whole form rectangle fits inside the working area of a single
        /// screen, so a form that straddles two monitors or hangs partly off an edge gives false.
        /// </summary>
        public bool IsOnScreen(Form form)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                Rectangle formRectangle = new Rectangle(form.Left, form.Top, form.Width, form.Height);

                if (screen.WorkingArea.Contains(formRectangle))
                {
                    return true;
                }
            }

            return false;
        }

        private void frmRoomNumber_Load(object sender, EventArgs e)
        {
            // Create event for validating Start Number to only allow numbers.
            mskdTxtBxStartFrom.ValidatingType = typeof(int);
            // Because ValidatingType is int, the masked box tries to parse its text as an integer
            // when it validates, normally on losing focus, and reports the result through this
            // event.
            mskdTxtBxStartFrom.TypeValidationCompleted +=
                new TypeValidationEventHandler(mskdTxtBxStartFrom_TypeValidationCompleted);

            // Declared outside the try so that the finally block can close the key whichever path
            // is taken.
            RegistryKey startKey = null;
            try
            {
                // Open the the Registry folder and create new folder for Start Number if one is not available.
                startKey = Registry.CurrentUser.OpenSubKey(
                    "Software\\TALNELIA\\Tools for Revit\\Room Number Form", true);

                // OpenSubKey returns null when the subkey does not exist yet; creating it lets the
                // reads below simply find no values on a first run.
                if (startKey == null)
                {
                    startKey = Registry.CurrentUser.CreateSubKey("Software\\TALNELIA\\Tools for Revit\\Room Number Form");
                }

                // Read the form location from the registry

                if (startKey.GetValue("Location.x") != null)
                {
                    // The OK and Cancel handlers store the coordinates as integers, so they come
                    // back as boxed ints and can be cast directly.
                    Location = new Point((int)startKey.GetValue("Location.x"), 
                                    (int)startKey.GetValue("Location.y"));

                    // For example, a saved position on a monitor that is no longer attached fails
                    // the check and the form is recentred.
                    if(! IsOnScreen(this))
                    {    // if this form is not on the screen, lets center to screen
                        CenterToScreen();
                    }
                }

                // Assigning Text raises TextChanged, whose handler copies the value into Prefix;
                // when nothing is saved, no event fires, so the else branch copies the designer
                // default directly.
                if (startKey.GetValue("Prefix") != null)
                {
                    mskdTxtBxPrefix.Text = startKey.GetValue("Prefix").ToString();
                }
                else
                {
                    // use the default
                    GetPrefix();
                }

                if (startKey.GetValue("StartValue") != null)
                {
                    string regstartInput = startKey.GetValue("StartValue").ToString();
                    // Assigning the same text the box already holds would not raise TextChanged,
                    // so in that case GetStartFrom is called directly to keep StartFrom filled.
                    if (regstartInput != mskdTxtBxStartFrom.Text)
                        mskdTxtBxStartFrom.Text = regstartInput;
                    else
                        GetStartFrom();
                }
                else
                {
                    // use the default
                    GetStartFrom();
                }
                if (startKey.GetValue("Suffix") != null)
                {
                    mskdTxtBxSuffix.Text = startKey.GetValue("Suffix").ToString();
                }
                else
                {
                    // use the default
                    GetSuffix();
                }
                if (startKey.GetValue("Demo") != null)

                {
                   lblExampleOutPut.Text = startKey.GetValue("Demo").ToString();
                }


                if(startKey.GetValue("Skip13") != null)
                {
                    // The flags are saved with bool.ToString(), so "True" checks the box and any
                    // other text unchecks it.
                    if(startKey.GetValue("Skip13").ToString() =="True")
                    {
                        ckBoxSkip13.Checked = true;
                    }
                    else
                    {
                        ckBoxSkip13.Checked = false;
                    }
                }
                if (startKey.GetValue("ShowToolTips") != null)
                {
                    if (startKey.GetValue("ShowToolTips").ToString() == "True")
                    {
                        // Changing Checked raises CheckedChanged, which switches the format
                        // tooltips on or off to match.
                        cBkxShowToolTips.Checked = true;
                    }
                    else
                    {
                        cBkxShowToolTips.Checked = false;
                    }
                }
            }
            catch (Exception genError)
            {
                // An exception stops restoring the remaining values, which keep their current
                // contents; the preview is still rebuilt after the finally block.
                string errMsg = (genError.InnerException ?? genError).Message;
            }
            finally
            {
                if (startKey != null)
                {
                    startKey.Close();
                }
            }
            // Recomputes the preview from the static properties, replacing any label text restored
            // from the registry.
            this.lblExampleOutPut.Text = Demo;  // set the demo
        }

        /// <summary>
        /// This handler and the two below each copy one box into its static property and rebuild
        /// the preview, so the preview follows every keystroke.
        /// </summary>
        public void mskdTxtBxPrefix_OnTextChanged(object sender, EventArgs e)
        {
            // Get the updated Prefix number input.
            GetPrefix();
            this.lblExampleOutPut.Text = Demo;
        }

        public void mskdTxtBxStartFrom_OnTextChanged(object sender, EventArgs e)
        {
            // Get the updated StartFrom number input.
            GetStartFrom();
            this.lblExampleOutPut.Text = Demo;  // update the demo label
        }

        public void mskdTxtBxSuffix_OnTextChanged(object sender, EventArgs e)
        {
            // Get the updated Suffix number input.
            GetSuffix();
            this.lblExampleOutPut.Text = Demo;
        }

        /// <summary>
        /// tp_userInputFormat carries every hover hint set in the designer; turning Active off
        /// hides them without clearing their texts, and the balloon warnings on tp_userInput are
        /// not affected.
        /// </summary>
        private void cBkxShowToolTips_CheckedChanged(object sender, EventArgs e)
        {
            GetShowToolTip();
            if (ShowToolTip)
            {
                tp_userInputFormat.Active = true;
            }
            else
                tp_userInputFormat.Active = false;
        }
  
        /// <summary>
        /// The designer gives this button DialogResult.Retry, so a modal caller receives Retry when
        /// the user confirms.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set the parameters for all inputs.
            Skip13 = ckBoxSkip13.Checked;
            StartFrom = mskdTxtBxStartFrom.Text;
            Prefix = mskdTxtBxPrefix.Text;
            Suffix = mskdTxtBxSuffix.Text;


            // Registry to write back data
            try
            {
                RegistryKey newKey = Registry.CurrentUser;
                // Open the the Registry folder and create new folder for Start Number if one is not available.
                newKey = Registry.CurrentUser.OpenSubKey(
                    "Software\\TALNELIA\\Tools for Revit\\Room Number Form", true);

                if (newKey == null)
                {
                    newKey = Registry.CurrentUser.CreateSubKey("Software\\TALNELIA\\Tools for Revit\\Room Number Form");
                }

                // Written as ints, which is what the Load handler casts them back to.
                newKey.SetValue("Location.x", Location.X);
                newKey.SetValue("Location.y", Location.Y);
                newKey.SetValue("StartValue", mskdTxtBxStartFrom.Text);
                newKey.SetValue("Prefix", mskdTxtBxPrefix.Text);
                newKey.SetValue("Suffix", mskdTxtBxSuffix.Text);
                newKey.SetValue("Demo", lblExampleOutPut.Text);
                newKey.SetValue("Skip13", ckBoxSkip13.Checked.ToString());
                newKey.SetValue("ShowToolTips", cBkxShowToolTips.Checked.ToString());

                newKey.Close();
            }
            catch (Exception genError)
            {
                string errMsg = (genError.InnerException ?? genError).Message;

            }

            // Placed after the try, so the form closes even when saving fails.
            Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Passes this form so that the help dialog is shown with it as owner.
            MessageDialogs.ShowRoomNumberHelpDialog(this);
        }

        #region Process invalid inputs and write data to registry.
        // Validation Event for Start Number Error Provider
        // If the user tries to input a character that is not a number,
        // Canceled triggers to reject character input.
        private void mskdTxtBxStartFrom_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            // Warn that the Start Number only accepts integers.
            tp_userInput.ToolTipTitle = "Warning! Input Non-Integer";

            // The title carries the message; the point is taken relative to the box itself, so the
            // balloon is offset by the box's own position within its group, and it stays up for
            // 5000 ms.
            tp_userInput.Show(" ",
             mskdTxtBxStartFrom,
            mskdTxtBxStartFrom.Location, 5000);
        }

        // Provides a tooltip when the wrong input is entered.
        public void mskdTxtBxStartFrom_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            // IsValidInput is false when the text cannot be parsed as an int, for example text
            // containing letters.
            if (e.IsValidInput == false)
            {
                tp_userInput.ToolTipTitle = "You entered a non-integer, use a positive integer.";

                tp_userInput.Show(" The SAVED Cell was not changed!",
                 mskdTxtBxStartFrom, 5000);

                // Cancelling keeps focus in the start box until the text parses as an integer.
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Repeats the OK handler's copying and saving; the designer gives this button
        /// DialogResult.Cancel, so a modal caller receives Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Set the parameters for all inputs.
            Skip13 = ckBoxSkip13.Checked;
            StartFrom = mskdTxtBxStartFrom.Text;
            Prefix = mskdTxtBxPrefix.Text;
            Suffix = mskdTxtBxSuffix.Text;


            // Registry to write back data
            try
            {
                RegistryKey newKey = Registry.CurrentUser;
                // Open the the Registry folder and create new folder for Start Number if one is not available.
                newKey = Registry.CurrentUser.OpenSubKey(
                    "Software\\TALNELIA\\Tools for Revit\\Room Number Form", true);

                if (newKey == null)
                {
                    newKey = Registry.CurrentUser.CreateSubKey("Software\\TALNELIA\\Tools for Revit\\Room Number Form");
                }

                newKey.SetValue("Location.x", Location.X);
                newKey.SetValue("Location.y", Location.Y);
                newKey.SetValue("StartValue", mskdTxtBxStartFrom.Text);
                newKey.SetValue("Prefix", mskdTxtBxPrefix.Text);
                newKey.SetValue("Suffix", mskdTxtBxSuffix.Text);
                newKey.SetValue("Demo", lblExampleOutPut.Text);
                newKey.SetValue("Skip13", ckBoxSkip13.Checked.ToString());
                newKey.SetValue("ShowToolTips", cBkxShowToolTips.Checked.ToString());

                newKey.Close();
            }
            catch (Exception genError)
            {
                string errMsg = (genError.InnerException ?? genError).Message;

            }

            Close();
        }

        #endregion
        #region Open link to TALNELIA website
        private void pBoxTalneliaLink_Click(object sender, EventArgs e)
        {

            // Opens the banner's web page through the shell, which on .NET Framework uses the
            // default browser.
            System.Diagnostics.Process.Start("http://www.vendor.example/software/tools-for.aspx");
        }
        #endregion
    }
}
