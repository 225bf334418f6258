/*
 * Shows a dialog that collects door numbering options (prefix, start number, suffix, skip 13) and
 * a second room assignment mode with its own prefix, a numeric or alpha subsequence, and hyphen
 * and lowercase choices. Every choice is copied into a static field behind a static property, so
 * the values stay readable after the form instance closes and carry over to the next opening in
 * the same process. On Load the form reads the previous choices from a per-user registry key,
 * restores the controls, and sets which controls are enabled. Text-change and check-change
 * handlers keep the static fields and the two preview labels in step while the user edits. Both
 * the OK and Cancel buttons copy every control into the statics, write them back to the same
 * registry key and close the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using EmbeddedAssemblies;

namespace TALNELIA.WindowsForms
{
  /// <summary>
  /// The form's own state lives almost entirely in static fields. Two instances, or two openings in
  /// a row, therefore share and overwrite the same values.
  /// </summary>
  public class frmDoorNumber : System.Windows.Forms.Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button cmdOK;
    private CheckBox chkBxSkip13;
    private GroupBox groupBox1;
    private Label label1;
    private Button btnHelp;
    private GroupBox groupBox2;
    private Label label11;
    private Button cmdCancel;
    private Button btnAssign;
    private CheckBox chkBxAssignRooms;
    /// <summary>
    /// The starting number box. Load sets its ValidatingType to int, so text that does not parse as
    /// an integer raises the validation balloon handled in
    /// mskdTxtBxStartFrom_TypeValidationCompleted.
    /// </summary>
    private MaskedTextBox mskdTxtBxStartFrom;
    /// <summary>
    /// toolTip1 only shows the start number validation balloon. It is not switched off by the tool
    /// tip checkbox.
    /// </summary>
    private ToolTip toolTip1;
    /// <summary>
    /// toolTip2 carries all the instructional tips. Its Active flag follows chkBxToolTip, so
    /// unchecking that box silences every tip it holds at once.
    /// </summary>
    private ToolTip toolTip2;
    private CheckBox chkBxToolTip;
    private CheckBox chkBxSuffix;
    private RadioButton rdBtnAlpha;
    private RadioButton rdBtnNumeric;
    private CheckBox chkBxHyphen;
    private CheckBox chkBxAlphaToLower;
    /// <summary>
    /// Shows the room mode sample built by SampleNumberAssignToRooms. It is refreshed after every
    /// change that affects the prefix, subsequence, hyphen or case.
    /// </summary>
    private Label lblSampleNumber;
    /// <summary>
    /// Shows the door number preview built by PreviewNumber. It is refreshed by the three
    /// TextChanged handlers of the prefix, start and suffix boxes.
    /// </summary>
    private Label label7;
    private MaskedTextBox mskdTxtBxAssignPrefix;
    private CheckBox chkBxAssignAll;
    private GroupBox groupBox3;
    private Label label3;
    private Label label2;
    private MaskedTextBox mskdTxtBxPrefix;
    private MaskedTextBox mskdTxtBxSuffix;
    private PictureBox pbLogo;
    /// <summary>
    /// These static fields keep the last user choices for the whole process, between openings of
    /// the dialog. Other code reads them through the public static properties below.
    /// </summary>
    private static bool skip13;
    private static bool assignToRooms;
    private static bool assignAllToRooms;
    private static bool alphaSubMask;
    private static bool numericSubMask;
    private static bool hyphen;
    private static bool alphaToLower;
    private static bool noSuffix;

    private static bool showToolTip;
    private static int transCount;
    /// <summary>
    /// Per-instance transaction holders, unlike the static settings. Within this form they are only
    /// reached through their two public properties.
    /// </summary>
    private TransactionGroup activeTransGroup;
    private Transaction activeTransaction;
    private static string prefixAssignToRooms;
    private static string prefix;
    private static string startFrom;
    private static string suffix;
    private static string previewNumber;
    private static string sampleNumberAssignToRooms;
    private static string sequenceToolTip;
    private static string assignAllTip;

    /// <summary>
    /// The TextChanged handlers are attached after InitializeComponent, so the designer's initial
    /// Start From text of "1001" fires no handler. Load therefore has to push the initial values
    /// into the statics itself.
    /// </summary>
    public frmDoorNumber(ExternalCommandData commandData)
    {
      InitializeComponent();
      this.mskdTxtBxAssignPrefix.TextChanged += new System.EventHandler(this.mskdTxtBxAssignPrefix_OnTextChanged);
      this.mskdTxtBxPrefix.TextChanged += new System.EventHandler(this.mskdTxtBxPrefix_OnTextChanged);
      this.mskdTxtBxStartFrom.TextChanged += new System.EventHandler(this.mskdTxtBxStartFrom_OnTextChanged);
      this.mskdTxtBxSuffix.TextChanged += new System.EventHandler(this.mskdTxtBxSuffix_OnTextChanged);
    }

    /// <summary>
    /// This and the following static properties are plain pass-throughs to their fields.
    /// cmdOK_Click, cmdCancel_Click and several change handlers write them.
    /// </summary>
    public static bool Skip13
    {
      get {return frmDoorNumber.skip13;}
      set
      {
        frmDoorNumber.skip13 = value;
      }
    }

    public static bool AssignToRooms
    {
      get { return frmDoorNumber.assignToRooms; }
      set
      {
        frmDoorNumber.assignToRooms = value;
      }
    }

    public static bool AssignAllToRooms
    {
      get { return frmDoorNumber.assignAllToRooms; }
      set
      {
        frmDoorNumber.assignAllToRooms = value;
      }
    }

    public static bool AlphaSubMask
    {
      get { return frmDoorNumber.alphaSubMask; }
      set
      {
        frmDoorNumber.alphaSubMask = value;
      }
    }

    public static bool NumericSubMask
    {
      get { return frmDoorNumber.numericSubMask; }
      set
      {
        frmDoorNumber.numericSubMask = value;
      }
    }

    public static bool Hyphen
    {
      get { return frmDoorNumber.hyphen; }
      set
      {
        frmDoorNumber.hyphen = value;
      }
    }

    public static bool AlphaToLower
    {
      get { return frmDoorNumber.alphaToLower; }
      set
      {
        frmDoorNumber.alphaToLower = value;
      }
    }

    public static bool NoSuffix
    {
      get { return frmDoorNumber.noSuffix; }
      set
      {
        frmDoorNumber.noSuffix = value;
      }
    }

    /// <summary>
    /// Private, and written only from chkBxToolTip and the two close buttons. It is read by the
    /// tool tip handler to decide whether toolTip2 is active.
    /// </summary>
    private static bool ShowToolTip
    {
      get
      {
        return frmDoorNumber.showToolTip;
      }
      set
      {
        frmDoorNumber.showToolTip = value;
      }
    }

    /// <summary>
    /// Nothing in this form sets or reads TransCount. It simply exposes the static counter.
    /// </summary>
    public static int TransCount
    {
      get
      {
        return frmDoorNumber.transCount;
      }
      set
      {
        frmDoorNumber.transCount = value;
      }
    }

    /// <summary>
    /// Unlike the settings above, this property is per instance. Each opened form has its own
    /// transaction group slot.
    /// </summary>
    public TransactionGroup ActiveTransGroup
    {
      get
      {
        return this.activeTransGroup;
      }
      set
      {
        this.activeTransGroup = value;
      }
    }

    public Transaction ActiveTransaction
    {
      get
      {
        return this.activeTransaction;
      }
      set
      {
        this.activeTransaction = value;
      }
    }

    public static string PrefixAssignToRooms
    {
      get { return frmDoorNumber.prefixAssignToRooms; }
      set
      {
        frmDoorNumber.prefixAssignToRooms = value;
      }
    }

    public static string Prefix
    {
      get { return frmDoorNumber.prefix; }
      set
      {
        frmDoorNumber.prefix = value;
      }
    }

    public static string StartFrom
    {
      get { return frmDoorNumber.startFrom; }
      set
      {
        frmDoorNumber.startFrom = value;
      }
    }

    public static string Suffix
    {
      get { return frmDoorNumber.suffix; }
      set
      {
        frmDoorNumber.suffix = value;
      }
    }

    /// <summary>
    /// The getter builds its value on every read by joining the three static parts, with no
    /// separator. For example, Prefix "A", StartFrom "1001" and Suffix "" give "A1001". A null part
    /// contributes nothing to the concatenation.
    /// </summary>
    private static string PreviewNumber {
      get {
        return frmDoorNumber.Prefix + frmDoorNumber.StartFrom + frmDoorNumber.Suffix;
      }
      set
      {
        frmDoorNumber.previewNumber = value;
      }
    }

    public static string SampleNumberAssignToRooms
    {
      // Builds the sample by adding a fixed four-digit tail to the room prefix, and stores the
      // result in sampleNumberAssignToRooms before returning it.
      get {
        // The numeric subsequence wins outright and ignores Hyphen and AlphaToLower. For example,
        // prefix "B" gives "B0001".
        if (frmDoorNumber.NumericSubMask)
          frmDoorNumber.sampleNumberAssignToRooms = frmDoorNumber.PrefixAssignToRooms + "0001";
        else
        {
          // The four tests below use non-short-circuit & on plain booleans and cover every Hyphen
          // and AlphaToLower combination, so exactly one matches. For example, prefix "B" with
          // Hyphen on and lowercase off gives "BA-0001". This branch also runs when neither radio
          // flag is set.
          if (frmDoorNumber.Hyphen & frmDoorNumber.AlphaToLower)
            frmDoorNumber.sampleNumberAssignToRooms = frmDoorNumber.PrefixAssignToRooms + "a-0001";
          if (!frmDoorNumber.Hyphen & frmDoorNumber.AlphaToLower)
            frmDoorNumber.sampleNumberAssignToRooms = frmDoorNumber.PrefixAssignToRooms + "a0001";
          if (frmDoorNumber.Hyphen & !frmDoorNumber.AlphaToLower)
            frmDoorNumber.sampleNumberAssignToRooms = frmDoorNumber.PrefixAssignToRooms + "A-0001";
          if (!frmDoorNumber.Hyphen & !frmDoorNumber.AlphaToLower)
            frmDoorNumber.sampleNumberAssignToRooms = frmDoorNumber.PrefixAssignToRooms + "A0001";
        }
        return frmDoorNumber.sampleNumberAssignToRooms;
      }
    }

    public static string SequenceToolTip
    {
      get {
        // The text is rebuilt on each read, using Environment.NewLine between lines. It matches
        // the tip the designer puts on cmdOK at startup.
        frmDoorNumber.sequenceToolTip = "If checked, the tool will assign room numbers as follows:" + Environment.NewLine + Environment.NewLine + " -Only rooms are assigned to." + Environment.NewLine + " -Doors must be toggled as 'From Room Side'." + Environment.NewLine + " -Doors are visited and the two rooms they're connected to get the same number." + Environment.NewLine + " -If a door is connected to only 1 room that room will be numbered." + Environment.NewLine + " -If a room needs a number after visiting all doors the next" + Environment.NewLine + "  increment number in the sequence is used.";
        return frmDoorNumber.sequenceToolTip;
      }
    }

    public static string AssignAllTip
    {
      get {
        // The split literals join into a single sentence with no line breaks.
        frmDoorNumber.assignAllTip = "If as" +
          "signment to rooms is checked the tool will assign the prefix to all rooms " +
          "in the active view regardless of preexisting assignment.";
        return frmDoorNumber.assignAllTip;
      }
    }

    private void UpdateShowToolTip()
    {
      // This Update helper and the four that follow copy one control value into its static. They
      // are called from the change handlers and from Load.
      frmDoorNumber.ShowToolTip = this.chkBxToolTip.Checked;
    }

    private void UpdatePrefixAssignToRooms()
    {
      frmDoorNumber.PrefixAssignToRooms = this.mskdTxtBxAssignPrefix.Text;
    }

    private void UpdatePrefix()
    {
      frmDoorNumber.Prefix = this.mskdTxtBxPrefix.Text;
    }

    private void UpdateStartFrom()
    {
      frmDoorNumber.StartFrom = this.mskdTxtBxStartFrom.Text;
    }

    private void UpdateSuffix()
    {
      frmDoorNumber.Suffix = this.mskdTxtBxSuffix.Text;
    }

    /// <summary>
    ///     Confirm that the form will be on screen.
    /// </summary>
    public bool IsOnScreen(System.Windows.Forms.Form form)
    {
      // Returns true only when the whole form rectangle fits inside the working area of a single
      // screen. A form straddling two monitors, or partly off every screen, gives false.
      foreach (Screen screen in Screen.AllScreens)
      {
        // The rectangle is the same on every pass. It is rebuilt per screen only because it is
        // declared inside the loop.
        System.Drawing.Rectangle formRectangle = new System.Drawing.Rectangle(form.Left, form.Top, form.Width, form.Height);

        if (screen.WorkingArea.Contains(formRectangle))
        {
          return true;
        }
      }

      // Also reached when there are no screens to test.
      return false;
    }

    private void frmDoorNumber_Load(object sender, System.EventArgs e)
    {
      // The ValidatingType is set here rather than in the designer. The handler is attached in the
      // same step, so validation is active from the first time the form is shown.
      this.mskdTxtBxStartFrom.ValidatingType = typeof(int);
      this.mskdTxtBxStartFrom.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.mskdTxtBxStartFrom_TypeValidationCompleted);
      // Starts as null so the finally block closes the key only when one was actually opened or
      // created.
      RegistryKey userRoot = null;
      try
      {
        // The key is opened writable, and created when it is missing. After this step the GetValue
        // calls below always have a key to read from.
        userRoot = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StringPool.GetString(12781), true);
        if (userRoot == null) { //if the registry key doesn't exist....
          userRoot = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StringPool.GetString(12781));//create the key
        }
        if(userRoot.GetValue(StringPool.GetString(2626))!=null)
        {
          // The two coordinates were stored as integers by the close buttons, which is what the
          // casts rely on. If either value is missing or of another type, the exception goes to
          // the catch and ends the rest of the restore.
          Location = new System.Drawing.Point((int)userRoot.GetValue(StringPool.GetString(2626)), (int)userRoot.GetValue(StringPool.GetString(2629)));
          // Falls back to centring when the saved position no longer fits on any single screen,
          // for example after a monitor was removed.
          if (IsOnScreen(this) == false)
          {
            CenterToScreen();
          }
        }
        if (userRoot.GetValue(StringPool.GetString(2632)) != null)
        {
          // Assigning Text raises TextChanged, which updates the Prefix static. The else branch
          // calls UpdatePrefix directly because nothing changes the text when no value is saved.
          mskdTxtBxPrefix.Text = userRoot.GetValue(StringPool.GetString(2632)).ToString();
        }
        else UpdatePrefix();
        if (userRoot.GetValue(StringPool.GetString(2645)) != null)
        {
          // TextChanged does not fire when the new text equals the current text. A saved value
          // equal to the designer's "1001" would leave StartFrom unset, so UpdateStartFrom is
          // called directly in that case.
          if (mskdTxtBxStartFrom.Text == userRoot.GetValue(StringPool.GetString(2645)).ToString())
            UpdateStartFrom();
          else mskdTxtBxStartFrom.Text = userRoot.GetValue(StringPool.GetString(2645)).ToString();
        }
        else UpdateStartFrom();
        if (userRoot.GetValue(StringPool.GetString(2664)) != null)
        {
          mskdTxtBxSuffix.Text = userRoot.GetValue(StringPool.GetString(2664)).ToString();
        }
        else UpdateSuffix();
        if (userRoot.GetValue(StringPool.GetString(12864)) != null)
        {
          // Booleans are stored as bool.ToString() text and compared with one pooled string. Any
          // other stored text leaves the box unchecked. With no saved value, Skip 13 keeps its
          // designer default of unchecked.
          if(userRoot.GetValue(StringPool.GetString(12864)).ToString() == StringPool.GetString(2725)) chkBxSkip13.Checked = true;
        else chkBxSkip13.Checked = false;
        }
        if (userRoot.GetValue(StringPool.GetString(12877)) != null) {
          // A change of Checked here also fires chkBxAssignRooms_CheckedChanged, which applies its
          // own full enable and tool tip pass before Load applies its own below.
          if (userRoot.GetValue(StringPool.GetString(12877)).ToString() == StringPool.GetString(2725))
          chkBxAssignRooms.Checked = true;
          else chkBxAssignRooms.Checked = false;
        }
        else chkBxAssignRooms.Checked = false;
        if (userRoot.GetValue(StringPool.GetString(12904)) != null) {
          if (userRoot.GetValue(StringPool.GetString(12904)).ToString() == StringPool.GetString(2725))
          chkBxAssignAll.Checked = true;
          else chkBxAssignAll.Checked = false;
        }
        else chkBxAssignAll.Checked = false;
        if (userRoot.GetValue(StringPool.GetString(12937)) != null) {
          // Setting the text updates the PrefixAssignToRooms static through its TextChanged
          // handler. With no saved value, the static keeps whatever an earlier opening left, or
          // null, which adds nothing when concatenated.
          mskdTxtBxAssignPrefix.Text = userRoot.GetValue(StringPool.GetString(12937)).ToString();
        }
        if (userRoot.GetValue(StringPool.GetString(12976)) != null) {
          // The two radio buttons share groupBox2, so checking one unchecks the other. Each switch
          // fires both CheckedChanged handlers, which resync the subsequence statics.
          if(userRoot.GetValue(StringPool.GetString(12976)).ToString() == StringPool.GetString(2725))
        rdBtnNumeric.Checked = true;
          else rdBtnNumeric.Checked = false;
        }
        if (userRoot.GetValue(StringPool.GetString(12991)) != null) {
          if (userRoot.GetValue(StringPool.GetString(12991)).ToString() == StringPool.GetString(2725))
        rdBtnAlpha.Checked = true;
        else rdBtnAlpha.Checked = false;
        }
        if (userRoot.GetValue(StringPool.GetString(13002)) != null) {
          // The suffix checkbox has no change handler. Its value reaches the NoSuffix static only
          // when the form is closed.
          if(userRoot.GetValue(StringPool.GetString(13002)).ToString() == StringPool.GetString(2725)) chkBxSuffix.Checked = true;
          else chkBxSuffix.Checked = false;
        }
        if (userRoot.GetValue(StringPool.GetString(13019)) != null) {
          if (userRoot.GetValue(StringPool.GetString(13019)).ToString() == StringPool.GetString(2725)) chkBxHyphen.Checked = true;
          else chkBxHyphen.Checked = false;
        }
        else chkBxHyphen.Checked = false;
        if (userRoot.GetValue(StringPool.GetString(13032)) != null) {
          if (userRoot.GetValue(StringPool.GetString(13032)).ToString() == StringPool.GetString(2725)) chkBxAlphaToLower.Checked = true;
          else chkBxAlphaToLower.Checked = false;
        }
        else chkBxAlphaToLower.Checked = false;
        if (userRoot.GetValue(StringPool.GetString(2784)) != null) {
          // With no saved value, the box keeps its designer default of checked.
          if (userRoot.GetValue(StringPool.GetString(2784)).ToString() == StringPool.GetString(2725)) chkBxToolTip.Checked = true;
          else chkBxToolTip.Checked = false;
        }
      }
      catch (Exception exception) { string exceptionError = (exception.InnerException ?? exception).Message; }
      finally { if (userRoot != null) userRoot.Close(); }
      // These statics are resynced here because a radio button already in its saved state raises
      // no CheckedChanged. The numeric default that is never toggled is one such case.
      frmDoorNumber.AlphaSubMask = rdBtnAlpha.Checked;
      frmDoorNumber.NumericSubMask = rdBtnNumeric.Checked;
      lblSampleNumber.Text = frmDoorNumber.SampleNumberAssignToRooms;
      label7.Text = frmDoorNumber.PreviewNumber;
      // This sets the room mode enable states directly because the restored check state may equal
      // the designer default, in which case no handler ran. Unlike
      // chkBxAssignRooms_CheckedChanged, it leaves the prefix, suffix and preview label and their
      // boxes untouched.
      if (chkBxAssignRooms.Checked) //if the assignt to roooms box is checked...
      {
        mskdTxtBxStartFrom.Enabled = false;//new parameters are set
        chkBxAssignAll.Enabled = true;
        label11.Enabled = true;
        mskdTxtBxAssignPrefix.Enabled = true;
        chkBxSkip13.Enabled = false;
        btnHelp.Enabled = false;
        label1.ForeColor = System.Drawing.Color.Gray;
        rdBtnAlpha.Enabled = true;
        lblSampleNumber.ForeColor = System.Drawing.Color.Black;
        rdBtnNumeric.Enabled = true;
        chkBxSuffix.Enabled = true;
        groupBox3.Enabled = true;
        btnAssign.Enabled = true;
      }
      else
      {
        mskdTxtBxStartFrom.Enabled = true;//otherwise these all get reversed.
        chkBxAssignAll.Enabled = false;
        label11.Enabled = false;
        mskdTxtBxAssignPrefix.Enabled = false;
        chkBxSkip13.Enabled = true;
        btnHelp.Enabled = true;
        label1.ForeColor = System.Drawing.Color.Black;
        rdBtnAlpha.Enabled = false;
        lblSampleNumber.ForeColor = System.Drawing.Color.Gray;
        rdBtnNumeric.Enabled = false;
        chkBxSuffix.Enabled = false;
        groupBox3.Enabled = false;
        btnAssign.Enabled = false;
      }
      // The hyphen and lowercase options only make sense for an alpha subsequence in room mode, so
      // they are enabled only when both are selected.
      if (chkBxAssignRooms.Checked & rdBtnAlpha.Checked)//If alpha is checked both alpha boxs are enabled
      {
        chkBxHyphen.Enabled = true;
        chkBxAlphaToLower.Enabled = true;
      }
      else
      {
        chkBxHyphen.Enabled = false;
        chkBxAlphaToLower.Enabled = false;
      }
      // Applied directly for the same reason: a saved checked state equals the designer default
      // and fires no handler.
      if (chkBxToolTip.Checked)//if tooltip is checked it is displayed
      {
        toolTip2.Active = true;
      }
      else
      {
        toolTip2.Active = false;
      }
      // A last refresh, after every restore step above has had a chance to change the sample
      // inputs.
      lblSampleNumber.Text = frmDoorNumber.SampleNumberAssignToRooms;//another update to the sample number to be displayed
    }

    public void mskdTxtBxAssignPrefix_OnTextChanged(object sender, System.EventArgs e)
    {
      // The static must be updated before the label reads SampleNumberAssignToRooms. Otherwise the
      // sample would show the previous prefix.
      this.UpdatePrefixAssignToRooms();
      this.lblSampleNumber.Text = frmDoorNumber.SampleNumberAssignToRooms;
    }

    public void mskdTxtBxPrefix_OnTextChanged(object sender, System.EventArgs e)
    {
      // The same order applies to the three door number boxes: update the static first, then
      // rebuild the preview.
      this.UpdatePrefix();
      this.label7.Text = frmDoorNumber.PreviewNumber;
    }

    public void mskdTxtBxStartFrom_OnTextChanged(object sender, System.EventArgs e)
    {
      this.UpdateStartFrom();
      this.label7.Text = frmDoorNumber.PreviewNumber;
    }

    public void mskdTxtBxSuffix_OnTextChanged(object sender, System.EventArgs e)
    {
      this.UpdateSuffix();
      this.label7.Text = frmDoorNumber.PreviewNumber;
    }

    private void rdBtnNumeric_CheckedChanged(object sender, System.EventArgs e)
    {
      // Both flags are copied from the controls, not only the one that raised the event. Whichever
      // radio button fires last leaves the two statics consistent.
      frmDoorNumber.NumericSubMask = this.rdBtnNumeric.Checked;
      frmDoorNumber.AlphaSubMask = this.rdBtnAlpha.Checked;
      this.lblSampleNumber.Text = frmDoorNumber.SampleNumberAssignToRooms;
    }

    private void chkBxHyphen_CheckedChanged(object sender, System.EventArgs e)
    {
      // Even a disabled checkbox fires this handler when Load changes it, so the static stays in
      // step with the restored state.
      frmDoorNumber.Hyphen = this.chkBxHyphen.Checked;
      this.lblSampleNumber.Text = frmDoorNumber.SampleNumberAssignToRooms;
    }

    private void chkBxAlphaToLower_CheckedChanged(object sender, System.EventArgs e)
    {
      frmDoorNumber.AlphaToLower = this.chkBxAlphaToLower.Checked;
      this.lblSampleNumber.Text = frmDoorNumber.SampleNumberAssignToRooms;
    }

    private void chkBxToolTip_CheckedChanged(object sender, System.EventArgs e)
    {
      // The static is updated first, then used to turn toolTip2 on or off as a whole.
      this.UpdateShowToolTip();
      if (frmDoorNumber.ShowToolTip)
      {
        this.toolTip2.Active = true;
      }
      else
      {
        this.toolTip2.Active = false;
      }
    }

    /// <summary>
    /// Only numeric values in the start number box is permitted.
    /// </summary>
    public void mskdTxtBxStartFrom_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
    {
      // Rejects start text that does not parse as an integer, for example "10a". The balloon stays
      // up for 8000 ms, and cancelling keeps the focus in the box until the text is fixed.
      if (!e.IsValidInput)
      {
        this.toolTip1.ToolTipTitle = StringPool.GetString(3083);
        this.toolTip1.Show(StringPool.GetString(3130), this.mskdTxtBxStartFrom, 8000);
        e.Cancel = true;
      }
    }

    /// <summary>
    /// enable or disable the controls based on assign to rooms checkbox.
    /// </summary>
    private void chkBxAssignRooms_CheckedChanged(object sender, System.EventArgs e)
    {
      // Room mode greys out and disables the door number inputs and enables the room options. The
      // else branch restores the exact reverse.
      if (this.chkBxAssignRooms.Checked)
      {
        this.label2.ForeColor = System.Drawing.Color.Gray;
        this.mskdTxtBxPrefix.Enabled = false;
        this.label1.ForeColor = System.Drawing.Color.Gray;
        this.mskdTxtBxStartFrom.Enabled = false;
        this.label3.ForeColor = System.Drawing.Color.Gray;
        this.mskdTxtBxSuffix.Enabled = false;
        this.label7.ForeColor = System.Drawing.Color.Gray;
        this.chkBxSkip13.Enabled = false;
        this.btnHelp.Enabled = false;
        this.chkBxAssignAll.Enabled = true;
        this.label11.Enabled = true;
        this.mskdTxtBxAssignPrefix.Enabled = true;
        this.rdBtnAlpha.Enabled = true;
        this.lblSampleNumber.ForeColor = System.Drawing.Color.Black;
        this.rdBtnNumeric.Enabled = true;
        this.chkBxSuffix.Enabled = true;
        this.groupBox3.Enabled = true;
        this.btnAssign.Enabled = true;
      }
      else
      {
        this.label2.ForeColor = System.Drawing.Color.Black;
        this.mskdTxtBxPrefix.Enabled = true;
        this.label1.ForeColor = System.Drawing.Color.Black;
        this.mskdTxtBxStartFrom.Enabled = true;
        this.label3.ForeColor = System.Drawing.Color.Black;
        this.mskdTxtBxSuffix.Enabled = true;
        this.label7.ForeColor = System.Drawing.Color.Black;
        this.chkBxSkip13.Enabled = true;
        this.btnHelp.Enabled = true;
        this.chkBxAssignAll.Enabled = false;
        this.label11.Enabled = false;
        this.mskdTxtBxAssignPrefix.Enabled = false;
        this.rdBtnAlpha.Enabled = false;
        this.lblSampleNumber.ForeColor = System.Drawing.Color.Gray;
        this.rdBtnNumeric.Enabled = false;
        this.chkBxSuffix.Enabled = false;
        this.groupBox3.Enabled = false;
        this.btnAssign.Enabled = false;
      }
      // Only room mode combined with assign-all selects AssignAllTip and the "Assign All" caption.
      // The other three combinations all fall back to the sequence tip and "Assign Numbers".
      if (this.chkBxAssignRooms.Checked & this.chkBxAssignAll.Checked)
      {
        //enables the 'Assign to all rooms regardless of original room number' portion of tool tip when the checkbox is checked
        this.toolTip2.SetToolTip(this.cmdOK, frmDoorNumber.AssignAllTip);
        this.cmdOK.Text = "&Assign All";
      }
      if (this.chkBxAssignRooms.Checked & !this.chkBxAssignAll.Checked)
      {
        //enables the tool tip for the next sequential number option when assignt to rooms is checked.
        this.toolTip2.SetToolTip(this.cmdOK, frmDoorNumber.SequenceToolTip);
        this.cmdOK.Text = "&Assign Numbers";
      }
      if (!this.chkBxAssignRooms.Checked & this.chkBxAssignAll.Checked)
      {
        this.toolTip2.SetToolTip(this.cmdOK, frmDoorNumber.SequenceToolTip);
        this.cmdOK.Text = "&Assign Numbers";
      }
      if (!this.chkBxAssignRooms.Checked & !this.chkBxAssignAll.Checked)
      {
        this.toolTip2.SetToolTip(this.cmdOK, frmDoorNumber.SequenceToolTip);
        this.cmdOK.Text = "&Assign Numbers";
      }
      // Recomputed here as well because leaving room mode must disable the alpha options even when
      // alpha stays selected.
      if (this.chkBxAssignRooms.Checked & this.rdBtnAlpha.Checked)//if assign to rooms & alpha checkboxs are checked hyphen and alpha to lower boxs are enabled.
      {
        this.chkBxHyphen.Enabled = true;
        this.chkBxAlphaToLower.Enabled = true;
      }
      else
      {
        this.chkBxHyphen.Enabled = false;
        this.chkBxAlphaToLower.Enabled = false;
      }
      // Reapplied after the SetToolTip calls, so a silenced tool tip set stays silent.
      if (this.chkBxToolTip.Checked)
      {
        this.toolTip2.Active = true;
      }
      else
      {
        this.toolTip2.Active = false;
      }
      this.lblSampleNumber.Text = frmDoorNumber.SampleNumberAssignToRooms;
    }

    private void rdBtnAlpha_CheckedChanged(object sender, System.EventArgs e)
    {
      // Same enable rule as in Load and the room mode handler: both room mode and alpha must be
      // on.
      if (this.chkBxAssignRooms.Checked & this.rdBtnAlpha.Checked)//if assign to rooms & alpha checkboxs are checked hyphen and alpha to lower boxs are enabled.
      {
        this.chkBxHyphen.Enabled = true;
        this.chkBxAlphaToLower.Enabled = true;
      }
      else
      {
        this.chkBxHyphen.Enabled = false;
        this.chkBxAlphaToLower.Enabled = false;
      }
      frmDoorNumber.NumericSubMask = this.rdBtnNumeric.Checked;
      frmDoorNumber.AlphaSubMask = this.rdBtnAlpha.Checked;
      // The hyphen and lowercase statics are read back from their boxes so the sample reflects
      // them after any switch of subsequence.
      frmDoorNumber.AlphaToLower = this.chkBxAlphaToLower.Checked;
      frmDoorNumber.Hyphen = this.chkBxHyphen.Checked;
      this.lblSampleNumber.Text = frmDoorNumber.SampleNumberAssignToRooms;//update the sample number
    }


    private void btnHelp_Click(object sender, System.EventArgs e)
    {
      MessageDialogs.ShowDoorNumberHelpDialog();
    }

    private void btnAssign_Click(object sender, System.EventArgs e)
    {
      MessageDialogs.ShowAssignToRoomsDialog();
    }

    /// <summary>
    /// Copies every control into the statics before saving and closing, so readers of the static
    /// properties see the final choices. Prefix and Suffix are not copied here because their
    /// TextChanged handlers keep them current.
    /// </summary>
    private void cmdOK_Click(object sender, System.EventArgs e)//updates all the variables declared and are the end result of the forms properties.
    {
      frmDoorNumber.StartFrom = this.mskdTxtBxStartFrom.Text;
      frmDoorNumber.Skip13 = this.chkBxSkip13.Checked;
      frmDoorNumber.AssignToRooms = this.chkBxAssignRooms.Checked;
      frmDoorNumber.AssignAllToRooms = this.chkBxAssignAll.Checked;
      frmDoorNumber.PrefixAssignToRooms = this.mskdTxtBxAssignPrefix.Text;
      frmDoorNumber.AlphaSubMask = this.rdBtnAlpha.Checked;
      frmDoorNumber.NumericSubMask = this.rdBtnNumeric.Checked;
      frmDoorNumber.Hyphen = this.chkBxHyphen.Checked;
      frmDoorNumber.AlphaToLower = this.chkBxAlphaToLower.Checked;
      frmDoorNumber.NoSuffix = this.chkBxSuffix.Checked;
      frmDoorNumber.ShowToolTip = this.chkBxToolTip.Checked;
      try {
        RegistryKey userRoot = Microsoft.Win32.Registry.CurrentUser;//open a user root to store the current entries and settings
        // Replaces the CurrentUser root from the line above with the dialog's own subkey, creating
        // that subkey if it is missing.
        userRoot = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StringPool.GetString(12781), true);
        if (userRoot == null) { //if the registry key doesn't exist....
          userRoot = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StringPool.GetString(12781));//create the key
        }
        // The coordinates are stored as integers, which is the form Load casts them back to.
        userRoot.SetValue(StringPool.GetString(2626), Location.X); //stores the x and y location of the tool
        userRoot.SetValue(StringPool.GetString(2629), Location.Y);
        userRoot.SetValue(StringPool.GetString(2645), this.mskdTxtBxStartFrom.Text);//stores the start from value
        userRoot.SetValue(StringPool.GetString(2632), this.mskdTxtBxPrefix.Text);//stores the prefix value
        userRoot.SetValue(StringPool.GetString(2664), this.mskdTxtBxSuffix.Text);//stores the suffix value
        // Stores the composed preview text shown in label7. Load does not read this value back.
        userRoot.SetValue(StringPool.GetString(13153), this.label7.Text);//stores the complete number
        userRoot.SetValue(StringPool.GetString(2645), this.mskdTxtBxStartFrom.Text);
        // Booleans are written as bool.ToString() text, matching the string comparison Load uses
        // on reading.
        userRoot.SetValue(StringPool.GetString(12864), this.chkBxSkip13.Checked.ToString());//stores the 'values'
        userRoot.SetValue(StringPool.GetString(12877), this.chkBxAssignRooms.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(12904), this.chkBxAssignAll.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(12937), this.mskdTxtBxAssignPrefix.Text);
        userRoot.SetValue(StringPool.GetString(12991), this.rdBtnAlpha.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(12976), this.rdBtnNumeric.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(13002), this.chkBxSuffix.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(13019), this.chkBxHyphen.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(13032), this.chkBxAlphaToLower.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(2784), this.chkBxToolTip.Checked.ToString());
        userRoot.Close();
      }
      catch (Exception exception) { string exceptionError = (exception.InnerException ?? exception).Message; }
      // The form closes whether or not the save succeeded.
      this.Close();
    }

    private void cmdCancel_Click(object sender, System.EventArgs e)
    {
      // Performs the same copy into the statics and the same registry save as cmdOK_Click. The two
      // buttons differ only in the DialogResult the designer assigns them.
      frmDoorNumber.StartFrom = this.mskdTxtBxStartFrom.Text;
      frmDoorNumber.Skip13 = this.chkBxSkip13.Checked;
      frmDoorNumber.AssignToRooms = this.chkBxAssignRooms.Checked;
      frmDoorNumber.AssignAllToRooms = this.chkBxAssignAll.Checked;
      frmDoorNumber.PrefixAssignToRooms = this.mskdTxtBxAssignPrefix.Text;
      frmDoorNumber.AlphaSubMask = this.rdBtnAlpha.Checked;
      frmDoorNumber.NumericSubMask = this.rdBtnNumeric.Checked;
      frmDoorNumber.Hyphen = this.chkBxHyphen.Checked;
      frmDoorNumber.AlphaToLower = this.chkBxAlphaToLower.Checked;
      frmDoorNumber.NoSuffix = this.chkBxSuffix.Checked;
      frmDoorNumber.ShowToolTip = this.chkBxToolTip.Checked;
      try
      {
        RegistryKey userRoot = Microsoft.Win32.Registry.CurrentUser;
        userRoot = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StringPool.GetString(12781), true);
        if (userRoot == null) { //if the registry key doesn't exist....
          userRoot = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StringPool.GetString(12781));//create the key
        }
        userRoot.SetValue(StringPool.GetString(2626), Location.X); //stores the x and y location of the tool
        userRoot.SetValue(StringPool.GetString(2629), Location.Y);
        userRoot.SetValue(StringPool.GetString(2645), this.mskdTxtBxStartFrom.Text);
        userRoot.SetValue(StringPool.GetString(2632), this.mskdTxtBxPrefix.Text);
        userRoot.SetValue(StringPool.GetString(2664), this.mskdTxtBxSuffix.Text);
        userRoot.SetValue(StringPool.GetString(13153), this.label7.Text);//stores the complete number
        userRoot.SetValue(StringPool.GetString(12864), this.chkBxSkip13.Checked.ToString());//stores the 'values'
        userRoot.SetValue(StringPool.GetString(12877), this.chkBxAssignRooms.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(12904), this.chkBxAssignAll.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(12937), this.mskdTxtBxAssignPrefix.Text);
        userRoot.SetValue(StringPool.GetString(12991), this.rdBtnAlpha.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(12976), this.rdBtnNumeric.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(13002), this.chkBxSuffix.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(13019), this.chkBxHyphen.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(13032), this.chkBxAlphaToLower.Checked.ToString());
        userRoot.SetValue(StringPool.GetString(2784), this.chkBxToolTip.Checked.ToString());
        userRoot.Close();
      }
      catch (Exception exception) { string exceptionError = (exception.InnerException ?? exception).Message; }
      this.Close();
    }

    private void chkBxAssignAll_CheckedChanged(object sender, System.EventArgs e)
    {
      // Switches the OK button's caption and tip on this box alone, without checking room mode.
      // chkBxAssignRooms_CheckedChanged applies the combined rule when room mode changes.
      if (this.chkBxAssignAll.Checked)
      {
        this.toolTip2.SetToolTip(this.cmdOK, frmDoorNumber.AssignAllTip);
        this.cmdOK.Text = "&Assign All";
      }
      else
      {
        this.toolTip2.SetToolTip(this.cmdOK, frmDoorNumber.SequenceToolTip);
        this.cmdOK.Text = "&Assign Numbers";
      }
    }

    private void pbLogo_Click(object sender, System.EventArgs e)
    {
      // Opens a web page through the shell's default handler when the banner image is clicked.
      Process.Start("https://www.doortips.example/page.asp?page=163Techtips");
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposing components also releases both tool tips, which were created inside that
      // container.
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and sets the defaults that Load may override: start "1001", numeric
    /// subsequence selected, tool tips on, and a fixed dialog size of 258 by 530. The four masked
    /// text box TextChanged handlers are attached in the constructor, not here.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDoorNumber));
      this.cmdOK = new System.Windows.Forms.Button();
      this.chkBxSkip13 = new System.Windows.Forms.CheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label7 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.mskdTxtBxPrefix = new System.Windows.Forms.MaskedTextBox();
      this.mskdTxtBxSuffix = new System.Windows.Forms.MaskedTextBox();
      this.mskdTxtBxStartFrom = new System.Windows.Forms.MaskedTextBox();
      this.btnHelp = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.chkBxAssignAll = new System.Windows.Forms.CheckBox();
      this.chkBxSuffix = new System.Windows.Forms.CheckBox();
      this.label11 = new System.Windows.Forms.Label();
      this.mskdTxtBxAssignPrefix = new System.Windows.Forms.MaskedTextBox();
      this.chkBxAlphaToLower = new System.Windows.Forms.CheckBox();
      this.rdBtnAlpha = new System.Windows.Forms.RadioButton();
      this.chkBxAssignRooms = new System.Windows.Forms.CheckBox();
      this.rdBtnNumeric = new System.Windows.Forms.RadioButton();
      this.chkBxHyphen = new System.Windows.Forms.CheckBox();
      this.btnAssign = new System.Windows.Forms.Button();
      this.lblSampleNumber = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
      this.cmdCancel = new System.Windows.Forms.Button();
      this.chkBxToolTip = new System.Windows.Forms.CheckBox();
      this.pbLogo = new System.Windows.Forms.PictureBox();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // cmdOK
      // 
      this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Retry;
      this.cmdOK.Location = new System.Drawing.Point(10, 458);
      this.cmdOK.Name = "cmdOK";
      this.cmdOK.Size = new System.Drawing.Size(221, 23);
      this.cmdOK.TabIndex = 0;
      this.cmdOK.Text = "&Assign Numbers";
      this.toolTip2.SetToolTip(this.cmdOK, "If checked, the tool will assign room numbers as follows:\r\n\r\n -Only rooms are " +
              "assigned to.\r\n -Doors must be toggled as \'From Room Side\'.\r\n -Doors are visite" +
              "d and the two rooms they\'re connected to get the same number.\r\n -If a door is" +
              " connected to only 1 room that room will be numbered.\r\n -If a room needs a numb" +
              "er after visiting all doors the next increment number in the sequence is used.");
      this.cmdOK.UseVisualStyleBackColor = true;
      this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
      // 
      // chkBxSkip13
      // 
      this.chkBxSkip13.AutoSize = true;
      this.chkBxSkip13.Location = new System.Drawing.Point(13, 93);
      this.chkBxSkip13.Name = "chkBxSkip13";
      this.chkBxSkip13.Size = new System.Drawing.Size(62, 17);
      this.chkBxSkip13.TabIndex = 5;
      this.chkBxSkip13.Text = "Skip 13";
      this.toolTip2.SetToolTip(this.chkBxSkip13, "In some cultures 13 is not considered a number of good repute." + System.Environment.NewLine + "Checking this option will automatically skip number 13 when numbering." + System.Environment.NewLine + "There is nothing special about the number 12 so it will not be affected.");
      this.chkBxSkip13.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.mskdTxtBxPrefix);
      this.groupBox1.Controls.Add(this.mskdTxtBxSuffix);
      this.groupBox1.Controls.Add(this.mskdTxtBxStartFrom);
      this.groupBox1.Controls.Add(this.btnHelp);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.chkBxSkip13);
      this.groupBox1.Location = new System.Drawing.Point(10, 41);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(221, 119);
      this.groupBox1.TabIndex = 4;
      this.groupBox1.TabStop = false;
      // 
      // label7
      // 
      this.label7.BackColor = System.Drawing.SystemColors.Control;
      this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label7.ForeColor = System.Drawing.Color.Black;
      this.label7.Location = new System.Drawing.Point(40, 66);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(139, 24);
      this.label7.TabIndex = 12;
      this.label7.Text = "0C1001";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.Location = new System.Drawing.Point(158, 15);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(36, 13);
      this.label3.TabIndex = 11;
      this.label3.Text = "Suffix:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Location = new System.Drawing.Point(25, 15);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(36, 13);
      this.label2.TabIndex = 10;
      this.label2.Text = "Prefix:";
      // 
      // mskdTxtBxPrefix
      // 
      this.mskdTxtBxPrefix.Location = new System.Drawing.Point(13, 37);
      this.mskdTxtBxPrefix.Name = "mskdTxtBxPrefix";
      this.mskdTxtBxPrefix.Size = new System.Drawing.Size(62, 20);
      this.mskdTxtBxPrefix.TabIndex = 1;
      this.mskdTxtBxPrefix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.toolTip2.SetToolTip(this.mskdTxtBxPrefix, "Max of 8 characters. Only letters, numbers, and dash are accepted.");
      // 
      // mskdTxtBxSuffix
      // 
      this.mskdTxtBxSuffix.Location = new System.Drawing.Point(146, 37);
      this.mskdTxtBxSuffix.Name = "mskdTxtBxSuffix";
      this.mskdTxtBxSuffix.Size = new System.Drawing.Size(62, 20);
      this.mskdTxtBxSuffix.TabIndex = 3;
      this.mskdTxtBxSuffix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.toolTip2.SetToolTip(this.mskdTxtBxSuffix, "Max of 8 characters. Only letters, numbers, and dash are accepted.");
      // 
      // mskdTxtBxStartFrom
      // 
      this.mskdTxtBxStartFrom.Location = new System.Drawing.Point(80, 37);
      this.mskdTxtBxStartFrom.Name = "mskdTxtBxStartFrom";
      this.mskdTxtBxStartFrom.Size = new System.Drawing.Size(62, 20);
      this.mskdTxtBxStartFrom.TabIndex = 2;
      this.mskdTxtBxStartFrom.Text = "1001";
      this.mskdTxtBxStartFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.toolTip2.SetToolTip(this.mskdTxtBxStartFrom, "Max of 8 characters. Only letters, numbers, and dash are accepted.");
      // 
      // btnHelp
      // 
      this.btnHelp.AutoSize = true;
      this.btnHelp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
      this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
      this.btnHelp.Location = new System.Drawing.Point(184, 61);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(24, 29);
      this.btnHelp.TabIndex = 4;
      this.toolTip2.SetToolTip(this.btnHelp, "Turn on instructional tool tips");
      this.btnHelp.UseVisualStyleBackColor = true;
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(82, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(58, 13);
      this.label1.TabIndex = 4;
      this.label1.Text = "Start from:";
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.groupBox3);
      this.groupBox2.Controls.Add(this.label11);
      this.groupBox2.Controls.Add(this.mskdTxtBxAssignPrefix);
      this.groupBox2.Controls.Add(this.chkBxAlphaToLower);
      this.groupBox2.Controls.Add(this.rdBtnAlpha);
      this.groupBox2.Controls.Add(this.chkBxAssignRooms);
      this.groupBox2.Controls.Add(this.rdBtnNumeric);
      this.groupBox2.Controls.Add(this.chkBxHyphen);
      this.groupBox2.Controls.Add(this.btnAssign);
      this.groupBox2.Controls.Add(this.lblSampleNumber);
      this.groupBox2.Location = new System.Drawing.Point(10, 165);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(221, 253);
      this.groupBox2.TabIndex = 5;
      this.groupBox2.TabStop = false;
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.chkBxAssignAll);
      this.groupBox3.Controls.Add(this.chkBxSuffix);
      this.groupBox3.Location = new System.Drawing.Point(14, 46);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(194, 71);
      this.groupBox3.TabIndex = 11;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Follow existing number rules";
      // 
      // chkBxAssignAll
      // 
      this.chkBxAssignAll.AutoSize = true;
      this.chkBxAssignAll.BackColor = System.Drawing.Color.Transparent;
      this.chkBxAssignAll.Location = new System.Drawing.Point(5, 22);
      this.chkBxAssignAll.Name = "chkBxAssignAll";
      this.chkBxAssignAll.Size = new System.Drawing.Size(71, 17);
      this.chkBxAssignAll.TabIndex = 10;
      this.chkBxAssignAll.Text = "Have suffix";
      this.toolTip2.SetToolTip(this.chkBxAssignAll, "Do not append a sequence letter for equal rooms");
      this.chkBxAssignAll.UseVisualStyleBackColor = false;
      this.chkBxAssignAll.CheckedChanged += new System.EventHandler(this.chkBxAssignAll_CheckedChanged);
      // 
      // chkBxSuffix
      // 
      this.chkBxSuffix.AutoSize = true;
      this.chkBxSuffix.BackColor = System.Drawing.Color.Transparent;
      this.chkBxSuffix.Location = new System.Drawing.Point(5, 45);
      this.chkBxSuffix.Name = "chkBxSuffix";
      this.chkBxSuffix.Size = new System.Drawing.Size(151, 17);
      this.chkBxSuffix.TabIndex = 6;
      this.chkBxSuffix.Text = "Go from lower alpha level";
      this.toolTip2.SetToolTip(this.chkBxSuffix, resources.GetString(StringPool.GetString(14692)));
      this.chkBxSuffix.UseVisualStyleBackColor = false;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.BackColor = System.Drawing.Color.Transparent;
      this.label11.Location = new System.Drawing.Point(12, 128);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(36, 13);
      this.label11.TabIndex = 9;
      this.label11.Text = "Prefix:";
      // 
      // mskdTxtBxAssignPrefix
      // 
      this.mskdTxtBxAssignPrefix.Location = new System.Drawing.Point(14, 146);
      this.mskdTxtBxAssignPrefix.Name = "mskdTxtBxAssignPrefix";
      this.mskdTxtBxAssignPrefix.Size = new System.Drawing.Size(60, 20);
      this.mskdTxtBxAssignPrefix.TabIndex = 8;
      this.toolTip2.SetToolTip(this.mskdTxtBxAssignPrefix, "Enter prefix or leave blank");
      // 
      // chkBxAlphaToLower
      // 
      this.chkBxAlphaToLower.AutoSize = true;
      this.chkBxAlphaToLower.Location = new System.Drawing.Point(83, 222);
      this.chkBxAlphaToLower.Name = "chkBxAlphaToLower";
      this.chkBxAlphaToLower.Size = new System.Drawing.Size(78, 17);
      this.chkBxAlphaToLower.TabIndex = 7;
      this.chkBxAlphaToLower.Text = "Assign ALL";
      this.toolTip2.SetToolTip(this.chkBxAlphaToLower, StringPool.GetString(14973));
      this.chkBxAlphaToLower.UseVisualStyleBackColor = true;
      this.chkBxAlphaToLower.CheckedChanged += new System.EventHandler(this.chkBxAlphaToLower_CheckedChanged);
      // 
      // rdBtnAlpha
      // 
      this.rdBtnAlpha.AutoSize = true;
      this.rdBtnAlpha.Location = new System.Drawing.Point(13, 197);
      this.rdBtnAlpha.Name = "rdBtnAlpha";
      this.rdBtnAlpha.Size = new System.Drawing.Size(128, 17);
      this.rdBtnAlpha.TabIndex = 2;
      this.rdBtnAlpha.Text = "Alpha subsequence";
      this.rdBtnAlpha.UseVisualStyleBackColor = true;
      this.rdBtnAlpha.CheckedChanged += new System.EventHandler(this.rdBtnAlpha_CheckedChanged);
      // 
      // chkBxAssignRooms
      // 
      this.chkBxAssignRooms.AutoSize = true;
      this.chkBxAssignRooms.Location = new System.Drawing.Point(14, 19);
      this.chkBxAssignRooms.Name = "chkBxAssignRooms";
      this.chkBxAssignRooms.Size = new System.Drawing.Size(105, 17);
      this.chkBxAssignRooms.TabIndex = 1;
      this.chkBxAssignRooms.Text = "Assign to rooms";
      this.toolTip2.SetToolTip(this.chkBxAssignRooms, StringPool.GetString(15220));
      this.chkBxAssignRooms.UseVisualStyleBackColor = true;
      this.chkBxAssignRooms.CheckedChanged += new System.EventHandler(this.chkBxAssignRooms_CheckedChanged);
      // 
      // rdBtnNumeric
      // 
      this.rdBtnNumeric.AutoSize = true;
      this.rdBtnNumeric.Checked = true;
      this.rdBtnNumeric.Location = new System.Drawing.Point(13, 174);
      this.rdBtnNumeric.Name = "rdBtnNumeric";
      this.rdBtnNumeric.Size = new System.Drawing.Size(140, 17);
      this.rdBtnNumeric.TabIndex = 3;
      this.rdBtnNumeric.TabStop = true;
      this.rdBtnNumeric.Text = "Numeric subsequence";
      this.rdBtnNumeric.UseVisualStyleBackColor = true;
      this.rdBtnNumeric.CheckedChanged += new System.EventHandler(this.rdBtnNumeric_CheckedChanged);
      // 
      // chkBxHyphen
      // 
      this.chkBxHyphen.AutoSize = true;
      this.chkBxHyphen.Location = new System.Drawing.Point(14, 222);
      this.chkBxHyphen.Name = "chkBxHyphen";
      this.chkBxHyphen.Size = new System.Drawing.Size(63, 17);
      this.chkBxHyphen.TabIndex = 5;
      this.chkBxHyphen.Text = "Include";
      this.toolTip2.SetToolTip(this.chkBxHyphen, StringPool.GetString(15451));
      this.chkBxHyphen.UseVisualStyleBackColor = true;
      this.chkBxHyphen.CheckedChanged += new System.EventHandler(this.chkBxHyphen_CheckedChanged);
      // 
      // btnAssign
      // 
      this.btnAssign.AutoSize = true;
      this.btnAssign.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
      this.btnAssign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnAssign.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnAssign.Image = ((System.Drawing.Image)(resources.GetObject("btnAssign.Image")));
      this.btnAssign.Location = new System.Drawing.Point(184, 12);
      this.btnAssign.Name = "btnAssign";
      this.btnAssign.Size = new System.Drawing.Size(24, 24);
      this.btnAssign.TabIndex = 0;
      this.toolTip2.SetToolTip(this.btnAssign, "Turn on instructional tool tips");
      this.btnAssign.UseVisualStyleBackColor = true;
      this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
      // 
      // lblSampleNumber
      // 
      this.lblSampleNumber.BackColor = System.Drawing.SystemColors.Control;
      this.lblSampleNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSampleNumber.ForeColor = System.Drawing.Color.Black;
      this.lblSampleNumber.Location = new System.Drawing.Point(80, 141);
      this.lblSampleNumber.Name = "lblSampleNumber";
      this.lblSampleNumber.Size = new System.Drawing.Size(96, 24);
      this.lblSampleNumber.TabIndex = 4;
      this.lblSampleNumber.Text = "0001";
      // 
      // toolTip1
      // 
      this.toolTip1.AutoPopDelay = 7000;
      this.toolTip1.InitialDelay = 500;
      this.toolTip1.IsBalloon = true;
      this.toolTip1.ReshowDelay = 100;
      // 
      // toolTip2
      // 
      this.toolTip2.AutoPopDelay = 15000;
      this.toolTip2.InitialDelay = 500;
      this.toolTip2.IsBalloon = true;
      this.toolTip2.ReshowDelay = 100;
      // 
      // cmdCancel
      // 
      this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cmdCancel.Location = new System.Drawing.Point(150, 429);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new System.Drawing.Size(81, 23);
      this.cmdCancel.TabIndex = 6;
      this.cmdCancel.Text = "Cancel";
      this.toolTip2.SetToolTip(this.cmdCancel, "Pressing cancel will not save changes and close the dialog");
      this.cmdCancel.UseVisualStyleBackColor = true;
      this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
      // 
      // chkBxToolTip
      // 
      this.chkBxToolTip.AutoSize = true;
      this.chkBxToolTip.Checked = true;
      this.chkBxToolTip.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkBxToolTip.Location = new System.Drawing.Point(10, 433);
      this.chkBxToolTip.Name = "chkBxToolTip";
      this.chkBxToolTip.Size = new System.Drawing.Size(100, 17);
      this.chkBxToolTip.TabIndex = 0;
      this.chkBxToolTip.Text = "Show tool tips";
      this.toolTip2.SetToolTip(this.chkBxToolTip, "Always show extra tool tips");
      this.chkBxToolTip.UseVisualStyleBackColor = true;
      this.chkBxToolTip.CheckedChanged += new System.EventHandler(this.chkBxToolTip_CheckedChanged);
      // 
      // pbLogo
      // 
      this.pbLogo.BackColor = System.Drawing.SystemColors.ControlLight;
      this.pbLogo.Image = global::TALNELIA.Properties.Resources.TALNELIA_Dialog_Banner_Thin;
      this.pbLogo.Location = new System.Drawing.Point(0, 0);
      this.pbLogo.Margin = new System.Windows.Forms.Padding(0);
      this.pbLogo.Name = "pbLogo";
      this.pbLogo.Size = new System.Drawing.Size(243, 33);
      this.pbLogo.TabIndex = 7;
      this.pbLogo.TabStop = false;
      this.pbLogo.Click += new System.EventHandler(this.pbLogo_Click);
      // 
      // frmDoorNumber
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(242, 491);
      this.Controls.Add(this.pbLogo);
      this.Controls.Add(this.chkBxToolTip);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.cmdOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(258, 530);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(258, 530);
      this.Name = "frmDoorNumber";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "TALNELIA - Door Number";
      this.Load += new System.EventHandler(this.frmDoorNumber_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Members take the values 0 through 7 in order. The explicit 5 matches the value Slot5 would
    /// get anyway, so Slot6 and Slot7 become 6 and 7.
    /// </summary>
    private enum SlotKind {
            Slot0,
            Slot1,
            Slot2,
            Slot3,
            Slot4,
            Slot5 = 5,
            Slot6,
            Slot7,
        }
  }
}
