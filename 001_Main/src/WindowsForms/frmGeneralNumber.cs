/*
 * Collects renumbering settings for one category, namely a prefix, a starting number, a suffix,
 * instance or type numbering and the duplicates option, and keeps them in static properties so
 * they can still be read after the form closes. OnLoad fills the category list from localized enum
 * names. It then restores the last settings and window position from a per-user registry key, and
 * OnClosing writes them back. Choosing a category enables or disables the input groups, and each
 * text change rebuilds the preview label from the three parts. Renumber copies the inputs into the
 * static properties before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using TALNELIA.Classes.Categories;
using EmbeddedAssemblies;

namespace TALNELIA.WindowsForms
{
    public partial class frmGeneralNumber : Form
    {
        // data for renumbering elements
        public static string StartFrom { get; set; }
        public static string Prefix { get; set; }
        public static string Suffix { get; set; }
        /// <summary>
        /// Both flags come from radio buttons in one group box, so at most one of them is true
        /// after Renumber.
        /// </summary>
        public static bool ByInstance { get; set; }
        public static bool ByType { get; set; }
        public static bool RenumberDuplicates { get; set; }
        public static bool RenumberUnusedTypes { get; set; }

        private static string numberFormat;

        /// <summary>
        /// The getter joins the parts with no padding or separator. For example, Prefix "A-",
        /// StartFrom "7" and Suffix "b" give "A-7b"; a null part adds nothing.
        /// </summary>
        private static string NumberFormat
        {
            get { return Prefix + StartFrom + Suffix; }
            set { numberFormat = value; }
        }

        public static string CurrentCatString { get; set; }

        /// <summary>
        /// Maps each localized name shown in the combo box back to its enum value. It is static, so
        /// it survives between form instances and must be cleared before being refilled.
        /// </summary>
        private static Dictionary<string, RevitCategories.CategoryEnum> categories { get; set; } = new Dictionary<string, RevitCategories.CategoryEnum>();

        public static RevitCategories.CategoryEnum CurrentCategoryEnum { get; set; }

        /// <summary>
        /// Assigned in OnLoad before FilCateCombo runs, because GetLocString reads it.
        /// </summary>
        private static ResourceManager rm;

        private static bool ShowToolTip { get; set; }
       
        public frmGeneralNumber()
        {
            InitializeComponent();
        }

        private void btnPrefix_Click(object sender, EventArgs e)
        {
            Prefix = mskdTxtBxPrefix.Text;
        }

        private void btnStartNum_Click(object sender, EventArgs e)
        {
            StartFrom = mskdTxtBxStartFrom.Text;
        }

        private void btnSuffix_Click(object sender, EventArgs e)
        {
            Suffix = mskdTxtBxSuffix.Text;
        }

        private void cbNavigator_CheckedChanged(object sender, EventArgs e)
        {

            ByInstance = cbByInstance.Checked;
        }

        private void cbHostThenInstances_CheckedChanged(object sender, EventArgs e)
        {
            ByType = cbByType.Checked;
        }

        private void cbRenumberDup_CheckedChanged(object sender, EventArgs e)
        {
            RenumberDuplicates = chkBxRenumberDuplicates.Checked;
        }

        private void UpdateShowToolTip()
        {
            ShowToolTip = chkBxToolTips.Checked;
        }

        private void mskdTxtBxPrefix_TextChanged(object sender, EventArgs e)
        {
            Prefix = mskdTxtBxPrefix.Text;
            lblPreview.Text = NumberFormat;
        }

        private void mskdTxtBxStartFrom_TextChanged(object sender, EventArgs e)
        {
            StartFrom = mskdTxtBxStartFrom.Text;
            lblPreview.Text = NumberFormat;
        }

        private void mskdTxtBxSuffix_TextChanged(object sender, EventArgs e)
        {
            Suffix = mskdTxtBxSuffix.Text;
            lblPreview.Text = NumberFormat;

           
        }

        /// <summary>
        /// Returns true only when the whole form rectangle fits inside one screen's working area. A
        /// window straddling two monitors, or partly under the taskbar, counts as off screen.
        /// </summary>
        public bool IsOnScreen(Form form)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                Rectangle screenRectangle = new Rectangle(form.Left, form.Top, form.Width, form.Height);
                if (screen.WorkingArea.Contains(screenRectangle))
                {
                    return true;
                }
            }
            return false;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            //add event for the startfrom input that checks for whole numbers
            mskdTxtBxStartFrom.ValidatingType = typeof(int);
            // With ValidatingType set, the box parses its text as int when it is validated and
            // reports the result through TypeValidationCompleted.
            mskdTxtBxStartFrom.TypeValidationCompleted += mskdTxtBxStartFrom_TypeValidationCompleted;

            // The dictionary is static and Add throws on an existing key, so without this a second
            // load would fail on the first category.
            categories.Clear();

            rm = new ResourceManager("TALNELIA.Resource1", typeof(frmGeneralNumber).Assembly);

            // The items must exist before the saved CatIndex is applied below, since SelectedIndex
            // can only point at items already added.
            FilCateCombo();
            Microsoft.Win32.RegistryKey rKey = null;
            try
            {
                // All settings live under one per-user key, opened for writing and created on
                // first use.
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\TALNELIA\\GeneralNumber", true);

                if (rKey == null)
                {
                    rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\TALNELIA\\GeneralNumber");
                }

                if (rKey.GetValue("OriginX") != null)
                {
                    // OnClosing stores the coordinates as integers, so they unbox directly. A
                    // saved position that no longer fits on any screen, such as after a monitor is
                    // removed, falls back to centering.
                    this.Location = new Point((int)rKey.GetValue("OriginX"), (int)rKey.GetValue("OriginY"));
                    if (!IsOnScreen(this)) { this.CenterToScreen(); }
                }

                if (rKey.GetValue("Prefix") != null)
                {
                    // Assigning Text raises TextChanged, which already updates Prefix and the
                    // preview. When nothing is stored, the click helper copies the designer
                    // default into Prefix instead.
                    mskdTxtBxPrefix.Text = rKey.GetValue("Prefix").ToString();
                    Prefix = mskdTxtBxPrefix.Text;
                }
                else
                {
                    btnPrefix_Click(null, null);
                }

                if (rKey.GetValue("StartFrom") != null)
                {
                    mskdTxtBxStartFrom.Text = rKey.GetValue("StartFrom").ToString();
                    StartFrom = mskdTxtBxStartFrom.Text;
                }
                else
                {
                    btnStartNum_Click(null, null);
                }

                if (rKey.GetValue("Suffix") != null)
                {
                    mskdTxtBxSuffix.Text = rKey.GetValue("Suffix").ToString();
                    Suffix = mskdTxtBxSuffix.Text;
                }
                else
                {
                    btnSuffix_Click(null, null);
                }

                // CatIndex is a position in the sorted item list, saved as a string. A negative
                // value falls back to 0, and an unparseable value leaves the selection untouched.
                // An index past the last item throws, and the catch then skips every setting not
                // yet read. Each assignment raises SelectedIndexChanged, which enables or disables
                // the groups.
                if (rKey.GetValue("CatIndex") != null)
                {
                    int i;
                    if (Int32.TryParse(rKey.GetValue("CatIndex").ToString(), out i))
                    {
                        if (i <= -1)
                        {
                            cbxCategories.SelectedIndex = 0;
                        }
                        else
                        {
                            cbxCategories.SelectedIndex = i;
                        }

                    }
                }
                else
                {
                    cbxCategories.SelectedIndex = 0;
                }

               

                // Booleans are stored as bool.ToString output, so only the exact text True checks
                // a control. Checking one radio button clears the other in the same group box, so
                // if both stored values are True, Type, set later, wins.
                if (rKey.GetValue("CbByInstance") != null)
                {
                    if (rKey.GetValue("CbByInstance").ToString() == "True")
                    {
                        cbByInstance.Checked = true;
                    }
                    else
                    {
                        cbByInstance.Checked = false;
                    }
                }

                if (rKey.GetValue("CbByType") != null)
                {
                    if (rKey.GetValue("CbByType").ToString() == "True")
                    {
                        cbByType.Checked = true;
                    }
                    else
                    {
                        cbByType.Checked = false;
                    }
                }

               
                if (rKey.GetValue("CbRenumber") != null)
                {
                    if (rKey.GetValue("CbRenumber").ToString() == "True")
                    {
                        chkBxRenumberDuplicates.Checked = true;
                    }
                    else
                    {
                        chkBxRenumberDuplicates.Checked = false;
                    }
                }

                if (rKey.GetValue("CbToolTip") != null)
                {
                    if (rKey.GetValue("CbToolTip").ToString() == "True")
                    {
                        chkBxToolTips.Checked = true;
                    }
                    else
                    {
                        chkBxToolTips.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                string m = ex.Message;
            }
            finally
            {
                // Runs after both success and failure, so the handle opened above is released
                // either way.
                if (rKey != null)
                {
                    rKey.Close();
                }
            }

            // Only a selection above index 0 renames the window; otherwise the designer title
            // stays.
            if (cbxCategories.SelectedIndex > 0)
            {
                this.Text = "Construction Tools - " + cbxCategories.Text;
            }

            // Rebuilds the preview from the restored parts, because the designer text in
            // lblPreview would otherwise remain when no stored value raised a TextChanged.
            lblPreview.Text = NumberFormat;

            
        }

        private void chkBxToolTips_CheckedChanged(object sender, EventArgs e)
        {
            UpdateShowToolTip();

            // Only toolTip2, which holds the control help texts, is switched; toolTip1, used for
            // input error balloons, stays active.
            if (ShowToolTip)
            {
                toolTip2.Active = true;
            }
            else
            {
                toolTip2.Active = false;
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.Retry and the OK button Cancel, so a modal
        /// caller gets a different result from each. The values are copied before Close so the
        /// static properties match the controls at that moment.
        /// </summary>
        private void btnRenumber_Click(object sender, EventArgs e)
        {
            StartFrom = mskdTxtBxStartFrom.Text;
            Prefix = mskdTxtBxPrefix.Text;
            Suffix = mskdTxtBxSuffix.Text;
            ByInstance = cbByInstance.Checked;
            ByType = cbByType.Checked;
            RenumberDuplicates = chkBxRenumberDuplicates.Checked;
            
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows a five-second balloon near the start box when the mask refuses a typed character.
        /// </summary>
        private void mskdTxtBxStartFrom_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            toolTip1.ToolTipTitle = "Invalid Entry";
            toolTip1.Show("Only numbers can be entered.", this.mskdTxtBxStartFrom, mskdTxtBxStartFrom.Location, 5000);
        }

        /// <summary>
        /// Text that does not parse as int, such as 12a or 1.5, shows a five-second balloon and
        /// sets Cancel, which keeps focus in the box until the text is corrected.
        /// </summary>
        public void mskdTxtBxStartFrom_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {

            if (!e.IsValidInput)
            {
                toolTip1.ToolTipTitle = "Incorrect Number";
                toolTip1.Show("Please properly format your number. Example: 123", this.mskdTxtBxStartFrom, 5000);
                e.Cancel = true;
                return;
            }

        }

        private void cbByType_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the result label in step with the Type radio button; the same expression is
            // reused when a non-grid category is chosen.
            lblMethColor.Text = cbByType.Checked ? "Choose a numbering method" : "Select a numbering method above.";
        }

        private void cbxCategories_SelectedIndexChanged(object sender, EventArgs e)
        {

            // An index above 0 updates the title and the result label. Index 0 disables every
            // input group and clears both labels, while any other index, including -1, enables
            // them.
            if (cbxCategories.SelectedIndex > 0)
            {
                this.Text = "Construction Tools - " + cbxCategories.Text;
                lblMethStart.Text = cbxCategories.Text;
            }
            if (cbxCategories.SelectedIndex != 0)
            {
                grpBxGeneralParameters.Enabled = true;
                grpBxNumberingMethod.Enabled = true;
                grpBxResult.Enabled = true;
                btnRenumber.Enabled = true;
                lblPreview.Enabled = true;
                
            }
            else
            {
                grpBxGeneralParameters.Enabled = false;
                grpBxNumberingMethod.Enabled = false;
                grpBxResult.Enabled = false;
                btnRenumber.Enabled = false;
                lblPreview.Enabled = false;
                lblMethColor.Text = "";
                lblMethStart.Text = "";
            }

            // Only texts added by FilCateCombo map to an enum. Any other text leaves
            // CurrentCatString and CurrentCategoryEnum at their previous values.
            if (categories.ContainsKey(cbxCategories.Text))
            {
               
                CurrentCatString = cbxCategories.Text;
                RevitCategories.CategoryEnum category;
                categories.TryGetValue(cbxCategories.Text, out category);
                CurrentCategoryEnum = category;
                // Grids always number by instance, so Instance is checked and the method group is
                // locked. Other categories re-enable the group and restore the label
                // cbByType_CheckedChanged would show.
                if (CurrentCategoryEnum == RevitCategories.CategoryEnum.Grids)
                {
                    cbByInstance.Checked = true;
                    grpBxNumberingMethod.Enabled = false;
                    lblMethColor.Text = "Choose a numbering method";
                }
                else
                {
                    grpBxNumberingMethod.Enabled = true;
                    lblMethColor.Text = cbByType.Checked ? "Choose a numbering method" : "Select a numbering method above.";
                }
            }
            
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Writes every setting to the same key OnLoad reads: integers for the position and
            // True or False strings for the check states. Any registry error is swallowed so the
            // form still closes.
            try
            {
                Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser;

                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\TALNELIA\\GeneralNumber", true);

                if (rKey == null)
                {
                    rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\TALNELIA\\GeneralNumber");
                }

                rKey.SetValue("OriginX", this.Location.X);
                rKey.SetValue("OriginY", this.Location.Y);
                rKey.SetValue("CatIndex", cbxCategories.SelectedIndex.ToString());
                rKey.SetValue("StartFrom", mskdTxtBxStartFrom.Text);
                rKey.SetValue("Prefix", mskdTxtBxPrefix.Text);
                rKey.SetValue("Suffix", mskdTxtBxSuffix.Text);
                rKey.SetValue("CatIndex", cbxCategories.SelectedIndex.ToString());
                rKey.SetValue("CbByInstance", cbByInstance.Checked.ToString());
                rKey.SetValue("CbByType", cbByType.Checked.ToString());
                rKey.SetValue("CbToolTip", chkBxToolTips.Checked.ToString());
                rKey.SetValue("CbRenumber", chkBxRenumberDuplicates.Checked.ToString());

                rKey.Close();
            }
            catch (Exception ex)
            {
                string m = ex.Message;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            MessageDialogs.ShowGeneralNumberHelpDialog();
        }

        /// <summary>
        /// The prompt item goes in first, then one localized name per enum value, looked up in the
        /// resources by the enum member name. Each name is also the dictionary key, so a selection
        /// can be mapped back. Because the combo box is sorted, the displayed order follows the
        /// text, not this insertion order.
        /// </summary>
        private void FilCateCombo()
        {
            cbxCategories.Items.Add("Select Category Below");

            foreach (RevitCategories.CategoryEnum cat in Enum.GetValues(typeof(RevitCategories.CategoryEnum)))
            {
                string catString = GetLocString(cat.ToString());

                cbxCategories.Items.Add(catString);
                categories.Add(catString, cat);
            }
        }

        private void picBxBanner_Click(object sender, EventArgs e)
        {
            Process.Start("https://vendor.example");
        }

        /// <summary>
        /// Returns whatever the resource manager gives for the key. If the lookup throws, it shows
        /// the exception text and returns an empty string.
        /// </summary>
        private static string GetLocString(string v)
        {
            string str = "";

            try
            {
                str = rm.GetString(v);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }


            return str;
        }

        private void websiteLinkClick(object sender, EventArgs e)
        {
            MessageDialogs.ShowWebSiteDialog();
        }
    }
}
