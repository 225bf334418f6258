/*
 * Edits three word lists held by CmdTextDialogMgr: always upper, always capitalized and always
 * lower. The constructor copies each list into a sorted list box, where the add buttons append
 * unique words and the remove buttons drop the selected one. Save copies the boxes back into
 * CmdTextDialogMgr, writes them to an XML file under the user's application data folder and closes
 * the form. Load and FormClosing read and write the window position, the selected tab and the
 * checkbox state under a key in the current user's registry hive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Microsoft.Win32;

using TALNELIA.Classes.ChangeTextCase;
using TALNELIA.ExternalCommand.ChangeTextCase;
using TALNELIA.Common;
namespace TALNELIA.WindowsForms
{
  public partial class frmChangeCaseOverrides : Form
  {
    /// <summary>
    /// PopulateLists must run after InitializeComponent, because the list boxes it fills are
    /// created there.
    /// </summary>
    public frmChangeCaseOverrides()
    {
      InitializeComponent();
      PopulateLists();
    }

    /// <summary>
    /// Returns true only if the whole form rectangle fits inside one screen's working area. For a
    /// working area of 0,0,1920,1040 and a form at Left 1800 with width 461, the right edge is
    /// 2261, so the result is false. A form that straddles two monitors is also reported as off
    /// screen.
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

    /// <summary>
    /// Opens the registry key, creating it if absent, then applies each stored setting in turn. Any
    /// exception, such as a stored value whose type fails the Int32 cast, jumps to the catch, and
    /// the settings after that point keep their designer defaults.
    /// </summary>
    private void frmChangeCaseOverrides_Load(object sender, EventArgs e)
    {
      // Restore the window's last location and current tab from registry 
      RegistryKey rkey = null;
      try
      {
        rkey = Registry.CurrentUser.OpenSubKey(TALNELIA_Command_ChangeTextCase.RegKeyPath, true);
        if (rkey == null)
          rkey = Registry.CurrentUser.CreateSubKey(TALNELIA_Command_ChangeTextCase.RegKeyPath);

        if (rkey.GetValue(TALNELIA_Command_ChangeTextCase.RegUnitsKeyLeft) != null)
        {
          Location = new System.Drawing.Point((Int32)rkey.GetValue(
                TALNELIA_Command_ChangeTextCase.RegUnitsKeyLeft),
                (Int32)rkey.GetValue(TALNELIA_Command_ChangeTextCase.RegUnitsKeyTop)
              );
          // A stored position that is no longer fully visible, for example after a monitor was
          // removed, falls back to the screen centre.
          if (!IsOnScreen(this))
            CenterToScreen();
        }
        if (rkey.GetValue(TALNELIA_Command_ChangeTextCase.RegUnitsKeyPreferredTab) != null)
        {
          int tab;
          // The tab index is stored as a string by the closing handler, so it is parsed here; a
          // value that does not parse leaves the designer's selection.
          if (int.TryParse(rkey.GetValue(TALNELIA_Command_ChangeTextCase.RegUnitsKeyPreferredTab).ToString(), out tab))
          {
            tabControl1.SelectedIndex = tab;
          }
        }
        else
        {
          tabControl1.SelectedIndex = 0;
        }
        if (rkey.GetValue(TALNELIA_Command_ChangeTextCase.RegUnitsKeyInitializeLists) != null)
        {
          // Matches the exact text that bool.ToString writes in the closing handler; any other
          // string unchecks the box.
          if (rkey.GetValue(TALNELIA_Command_ChangeTextCase.RegUnitsKeyInitializeLists).ToString() == "True")
            chkInitializeAlwaysLists.Checked = true;
          else
            chkInitializeAlwaysLists.Checked = false;
        }
      }
      catch (Exception ex)
      {
        // The message is captured and discarded, so a registry failure never stops the form from
        // opening.
        String tst = ex.Message;
      }
      finally
      {
        // Closes the key whether the reads succeeded or threw.
        if (rkey != null)
          rkey.Close();
      }
    }

    /// <summary>
    /// Copies each shared list into its list box. Because the boxes are Sorted, they show the words
    /// alphabetically whatever the source order.
    /// </summary>
    private void PopulateLists()
    {
      if (CmdTextDialogMgr.WordsAlwaysUpper.Count > 0)
      {
        foreach (String word in CmdTextDialogMgr.WordsAlwaysUpper)
        {
          alwaysUpperHomeList.Items.Add(word);
        } // end foreach
      }

      if (CmdTextDialogMgr.WordsAlwaysCapitalized.Count > 0)
      {
        foreach (String word in CmdTextDialogMgr.WordsAlwaysCapitalized)
        {
          alwaysCapHomeList.Items.Add(word);
        } // end foreach
      }

      if (CmdTextDialogMgr.WordsAlwaysLower.Count > 0)
      {
        foreach (String word in CmdTextDialogMgr.WordsAlwaysLower)
        {
          alwaysLowerHomeList.Items.Add(word);
        } // end foreach
      }
    }

    /// <summary>
    /// Syncs each remove button with its list's selection whenever the form gains focus; with
    /// nothing selected at first, all three start disabled.
    /// </summary>
    private void frmChangeCaseOverrides_Activated(object sender, EventArgs e)
    {
      remAlwaysLower.Enabled = alwaysLowerHomeList.SelectedItems.Count > 0;
      remAlwaysCap.Enabled = alwaysCapHomeList.SelectedItems.Count > 0;
      remAlwaysUpper.Enabled = alwaysUpperHomeList.SelectedItems.Count > 0;
    }

    /// <summary>
    /// The duplicate test is an exact, case-sensitive string match, so "NASA" and "nasa" can both
    /// be added. Empty text returns without clearing the box, but whitespace-only text is accepted.
    /// The box is cleared and refocused whether the word was added or rejected as a duplicate.
    /// </summary>
    private void addAlwaysUpper_Click(object sender, EventArgs e)
    {
      // must be some text to process
      if (alwaysAddUpperTxtBox.Text == "")
        return;
      // Add to the list of home list of AlwaysUpperList 
      // iterate through the list and check for a the exact match: no dupes

      String testString = alwaysAddUpperTxtBox.Text;

      bool found = false;

      foreach( Object o in alwaysUpperHomeList.Items)
      {
        if( o.ToString() == testString)
        {
          found = true;
          MessageBox.Show("Duplicate word - skipping"); 
          break;
        }
      }

      if (!found)
      {
        alwaysUpperHomeList.Items.Add(testString);
        alwaysUpperHomeList.Sorted = true;
      }
      alwaysAddUpperTxtBox.Text = "";
      alwaysAddUpperTxtBox.Focus();
    }

    /// <summary>
    /// Same flow as the upper-case add, applied to the capitalized list and its textbox.
    /// </summary>
    private void addAlwaysCap_Click(object sender, EventArgs e)
    {
      // must be some text to process
      if (alwaysCapAddTextbox.Text == "")
        return;
      // Add to the list of home list of AlwaysCapitalized 
      // iterate through the list and check for a the exact match: no dupes

      String testString = alwaysCapAddTextbox.Text;

      bool found = false;

      foreach (Object o in alwaysCapHomeList.Items)
      {
        if (o.ToString() == testString)
        {
          found = true;
          MessageBox.Show("Duplicate word - skipping");
          break;
        }
      }

      if (!found)
      {
        alwaysCapHomeList.Items.Add(testString);
        alwaysCapHomeList.Sorted = true;
      }
      alwaysCapAddTextbox.Text = "";
      alwaysCapAddTextbox.Focus();
    }

    /// <summary>
    /// Same flow as the upper-case add, applied to the lower-case list and its textbox.
    /// </summary>
    private void addAlwaysLower_Click(object sender, EventArgs e)
    {
      // must be some text to process
      if (alwaysLowerAddTextbox.Text == "")
        return;
      // Add to the list of home list of AlwaysLower 
      // iterate through the list and check for a the exact match: no dupes

      String testString = alwaysLowerAddTextbox.Text;

      bool found = false;

      foreach (Object o in alwaysLowerHomeList.Items)
      {
        if (o.ToString() == testString)
        {
          found = true;
          MessageBox.Show("Duplicate word - skipping");
          break;
        }
      }

      if (!found)
      {
        alwaysLowerHomeList.Items.Add(testString);
        alwaysLowerHomeList.Sorted = true;
      }
      alwaysLowerAddTextbox.Text = "";
      alwaysLowerAddTextbox.Focus();
    }

    /// <summary>
    /// The remove button is enabled only while an item is selected.
    /// </summary>
    private void upperList_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (alwaysUpperHomeList.SelectedItems.Count > 0)
        remAlwaysUpper.Enabled = true;
      else
        remAlwaysUpper.Enabled = false;
    }

    private void alwaysCapHomeList_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (alwaysCapHomeList.SelectedItems.Count > 0)
        remAlwaysCap.Enabled = true;
      else
        remAlwaysCap.Enabled = false;
    }

    private void lowerList_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (alwaysLowerHomeList.SelectedItems.Count > 0)
        remAlwaysLower.Enabled = true;
      else
        remAlwaysLower.Enabled = false;
    }

    /// <summary>
    /// Removes by value, which drops the first equal item. Since the add handlers reject
    /// duplicates, that item is the selected one. The Count guard keeps SelectedItem from being
    /// null.
    /// </summary>
    private void remAlwaysUpper_Click(object sender, EventArgs e)
    {
      if (alwaysUpperHomeList.SelectedItems.Count > 0)
        alwaysUpperHomeList.Items.Remove(alwaysUpperHomeList.SelectedItem);
    }

    private void remAlwaysCap_Click(object sender, EventArgs e)
    {
      if (alwaysCapHomeList.SelectedItems.Count > 0)
        alwaysCapHomeList.Items.Remove(alwaysCapHomeList.SelectedItem);
    }

    private void remAlwaysLower_Click(object sender, EventArgs e)
    {
      if (alwaysLowerHomeList.SelectedItems.Count > 0)
        alwaysLowerHomeList.Items.Remove(alwaysLowerHomeList.SelectedItem);
    }

    /// <summary>
    /// Returns original with every character found in toRemove dropped, keeping order; for example
    /// "a-b_c" with '-' and '_' gives "abc". Each Contains call walks toRemove, so the cost is the
    /// product of both lengths.
    /// </summary>
    private string ExcludeFromString(string original, IEnumerable<char> toRemove)
    {
      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < original.Length; i++)
      {
        if (!toRemove.Contains(original[i]))
          sb.Append(original[i]);
      }
      return sb.ToString();
    }

    /// <summary>
    /// For each non-empty list box, builds an Override and gives the same List instance to both the
    /// Override and CmdTextDialogMgr. An empty box resets the shared list to a new empty list and
    /// produces no element in the XML. Cast&lt;string&gt; needs every item to be a string, which
    /// holds because only textbox strings are added.
    /// </summary>
    private void saveChanges_Click(object sender, EventArgs e)
    {
      List<Override> _overrides = new List<Override>();

      if (alwaysUpperHomeList.Items.Count > 0)
      {
        Override currentOverride = new Override();
        currentOverride.OverrideName = "AlwaysUpper";
        currentOverride.OverrideList = alwaysUpperHomeList.Items.Cast<string>().ToList();
        CmdTextDialogMgr.WordsAlwaysUpper = currentOverride.OverrideList;
        _overrides.Add(currentOverride);
      }
      else
        CmdTextDialogMgr.WordsAlwaysUpper = new List<string>();

      if (alwaysCapHomeList.Items.Count > 0)
      {
        Override currentOverride = new Override();
        currentOverride.OverrideName = "AlwaysCapitalized";
        currentOverride.OverrideList = alwaysCapHomeList.Items.Cast<string>().ToList();
        CmdTextDialogMgr.WordsAlwaysCapitalized = currentOverride.OverrideList;
        _overrides.Add(currentOverride);
      }
      else
        CmdTextDialogMgr.WordsAlwaysCapitalized = new List<string>();

      if (alwaysLowerHomeList.Items.Count > 0)
      {
        Override currentOverride = new Override();
        currentOverride.OverrideName = "AlwaysLower";
        currentOverride.OverrideList = alwaysLowerHomeList.Items.Cast<string>().ToList();
        CmdTextDialogMgr.WordsAlwaysLower = currentOverride.OverrideList;
        _overrides.Add(currentOverride);
      }
      else
        CmdTextDialogMgr.WordsAlwaysLower = new List<string>();

      // create the directory if it does not exist
      string directoryPath =  System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) 
         + "\\" + CmdTextDialogMgr.OverrideDirectory + "\\"; 

      // The folder is created first because XmlWriter.Create does not create missing directories.
      if (!Directory.Exists(directoryPath))
      {
        Directory.CreateDirectory(directoryPath);
      }
      // Write to the XML File - create if it doesn't exist

      String fileToWriteTo = directoryPath + "changeCaseOverrides.xml";
      try
      {
        // Overwrites any existing file. Each list becomes an element named after OverrideName,
        // such as AlwaysUpper, holding one Word element per entry, all inside an Overrides root.
        // Whatever reads the file must expect those names.
        using (XmlWriter writer = XmlWriter.Create(fileToWriteTo))
        {
          writer.WriteStartDocument();
          writer.WriteStartElement("Overrides");

          foreach (Override ovr in _overrides)
          {
            writer.WriteStartElement(ovr.OverrideName);
            foreach (String word in ovr.OverrideList)
            {
              writer.WriteElementString("Word", word);
            }
            writer.WriteEndElement();
          }

          writer.WriteEndElement();
          writer.WriteEndDocument();
        }
      }
      catch (Exception ex)
      {
        // On a write error, the in-memory lists are already updated, and the form still closes
        // after the message.
        MessageBox.Show(ex.ToString());
      }

      // Close raises FormClosing, which saves the window state to the registry.
      Close();
    }

    /// <summary>
    /// Closes without copying the list boxes back, so CmdTextDialogMgr keeps its earlier lists.
    /// </summary>
    private void cancelButton_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Wired to the tab page's Enter event, this puts the caret in that tab's textbox when the tab
    /// becomes active; the next two handlers do the same for the other tabs.
    /// </summary>
    private void alwaysAddUpperTxtBox_Select(object sender, EventArgs e)
    {
      alwaysAddUpperTxtBox.Select();
    }

    private void alwaysCapAddTextbox_Select(object sender, EventArgs e)
    {
      alwaysCapAddTextbox.Select();
    }

    private void alwaysLowerAddTextbox_Select(object sender, EventArgs e)
    {
      alwaysLowerAddTextbox.Select();
    }

    /// <summary>
    /// Runs on every close, whether from Save, Cancel or the window's close button. Left and Top
    /// are written as integers, which the load handler casts back to Int32. The tab and checkbox
    /// are written as strings, which load parses or compares against "True". Errors are swallowed,
    /// so closing never fails on the registry.
    /// </summary>
    private void frmChangeCaseOverrides_Closing(object sender, FormClosingEventArgs e)
    {
      // Save the window's last location and current tab using registry 
      try
      {
        RegistryKey rkey = Registry.CurrentUser;
        rkey = Registry.CurrentUser.OpenSubKey(TALNELIA_Command_ChangeTextCase.RegKeyPath, true);
        if (rkey == null)
          rkey = Registry.CurrentUser.CreateSubKey(TALNELIA_Command_ChangeTextCase.RegKeyPath);

        rkey.SetValue(TALNELIA_Command_ChangeTextCase.RegUnitsKeyLeft, Location.X);
        rkey.SetValue(TALNELIA_Command_ChangeTextCase.RegUnitsKeyTop, Location.Y);
        rkey.SetValue(TALNELIA_Command_ChangeTextCase.RegUnitsKeyPreferredTab, tabControl1.SelectedIndex.ToString());
        rkey.SetValue(TALNELIA_Command_ChangeTextCase.RegUnitsKeyInitializeLists, chkInitializeAlwaysLists.Checked.ToString());
        rkey.Close();
      }
      catch (Exception ex)
      {
        String tst = ex.Message;
      }
    }
  }
}
