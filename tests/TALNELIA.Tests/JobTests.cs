/*
 * Runs each job end to end through its ribbon button. The constructor marks the licence as
 * granted, points XDG_CONFIG_HOME at a fresh temp folder, captures console output and loads a
 * private copy of the sample model, and Dispose undoes each of these. Run gives the picks and the
 * dialog steps, presses the button and asserts that every step was played. Fill, Check, Click and
 * Then build those steps by control name. Assertions read marks, numbers, names and text back from
 * the model, and refusal messages from the captured output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Revit;
using TALNELIA.Classes.BaseClasses;
using TALNELIA.ExternalCommand.ChangeTextCase;
using TALNELIA.WindowsForms;
using Talnelia.Licensing.Classes;
using Xunit;
using static TALNELIA.Tests.FormScript;

namespace TALNELIA.Tests
{
    /// <summary>
    /// The add-in's jobs, started from their ribbon buttons behind the licence gate (the test sets the status itself):
    /// the dialogs are driven by a FormScript, the picks come from standard input (a blank line is Esc).
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// A new name for each test instance keeps settings saved under the config home by one test
        /// away from the next.
        /// </summary>
        private readonly string _appData = Path.Combine(Path.GetTempPath(), "appdata-" + Guid.NewGuid().ToString("N"));
        private readonly string _previousAppData = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// Kept so Dispose can restore the real console after output is redirected.
        /// </summary>
        private readonly TextWriter _out = Console.Out;
        /// <summary>
        /// Collects everything the commands write to the console, including pick refusals and
        /// messages, which tests search with Contains.
        /// </summary>
        private readonly StringWriter _dialogs = new StringWriter();
        /// <summary>
        /// Not readonly: ViewRefusals and CaseRules load an edited model partway through a test.
        /// </summary>
        private Model _model;

        public JobTests()
        {
            // Static, so it is reset to NotSet in Dispose; Licensed lets commands run without any
            // licence form being scripted.
            CommandMgrBase.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.Licensed;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _appData);
            Console.SetOut(_dialogs);
            _model = LoadModel();
        }

        public void Dispose()
        {
            CommandMgrBase.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.NotSet;
            // Static and switched on by CaseRules, so it is reset here for the tests that follow.
            ChangeTextCase.AlphaNumericToLower = false;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _previousAppData);
            Console.SetOut(_out);
            // Removes every temp entry whose name begins with the config folder's name, not just
            // the folder, so files written with that name as a prefix go too.
            foreach (string entry in Directory.GetFileSystemEntries(Path.GetTempPath(), Path.GetFileName(_appData) + "*"))
                if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
        }

        /// <summary>
        /// The sample is copied through a temp file so an edit can be applied first without
        /// touching the shared sample; the temp file is deleted once loaded.
        /// </summary>
        private static Model LoadModel(Action<XElement> edit = null)
        {
            XDocument xml = XDocument.Load(AddInTests.SampleModel);
            edit?.Invoke(xml.Root);
            string path = Path.GetTempFileName();
            xml.Save(path);
            Model model = Model.Load(path);
            File.Delete(path);
            return model;
        }

        private Result Run(string button, string picks, params Action<Form>[] steps)
        {
            // Each pick a command asks for reads the next line; the tests end their lists with a
            // blank line, read as Esc, to stop picking.
            Console.SetIn(new StringReader(picks));
            string message = "";
            using (var user = new FormScript(steps))
            {
                Result result = AddInTests.Press(button, _model, ref message);
                // Checked before the result is returned, so a dialog that never came up fails the
                // test even when the command succeeds.
                Assert.Equal(0, user.StepsLeft);
                return result;
            }
        }

        // A saved setting of the wrong type: the dialog skips the saved settings and still opens.
        private static void SaveWrongType(string key, string name)
        {
            using (RegistryKey saved = Registry.CurrentUser.CreateSubKey(key))
                saved.SetValue(name, "left");
        }

        private T Element<T>(int id) where T : Element
        {
            return (T)_model.Document.GetElement(new ElementId(id));
        }

        private string Mark(int id, BuiltInParameter parameter = BuiltInParameter.ALL_MODEL_MARK)
        {
            // Tests expect an empty string for an element the job left unmarked.
            return Element<Element>(id).get_Parameter(parameter).AsString();
        }

        private static Action<Form> Fill(params string[] nameValues)
        {
            return form =>
            {
                // Arguments alternate control name and text: Fill("a", "1", "b", "2") sets a to 1
                // and b to 2; with an odd count, index i + 1 runs past the array.
                for (int i = 0; i < nameValues.Length; i += 2)
                    Find<Control>(form, nameValues[i]).Text = nameValues[i + 1];
            };
        }

        private static Action<Form> Then(params Action<Form>[] actions)
        {
            // Runs the actions in order on one form, so fields are filled before the click that
            // submits them; the whole sequence counts as one FormScript step.
            return form => { foreach (var action in actions) action(form); };
        }

        private static Action<Form> Check(string name, bool value = true)
        {
            return form =>
            {
                Control control = Find<Control>(form, name);
                // Any control that is neither a radio button nor a check box makes the cast throw.
                if (control is RadioButton radio) radio.Checked = value; else ((CheckBox)control).Checked = value;
            };
        }

        private static Action<Form> NumberRooms(string prefix, string start, bool skip13)
        {
            // The suffix is cleared, so prefix L1- and start 12 give exactly L1-12.
            return Then(Fill("mskdTxtBxPrefix", prefix, "mskdTxtBxStartFrom", start, "mskdTxtBxSuffix", ""), Check("ckBoxSkip13", skip13), Click("btnOK"));
        }

        // The "Renumber Duplicates" box is hidden and checked, as a user always has it; the form saves it in the registry.
        private static Action<Form> Renumber(string category, bool byType)
        {
            // IndexOf gives -1 for a category the box does not list, which clears the selection
            // instead of failing. Both radio buttons are set, the unwanted one to false, so the
            // result does not depend on the form's default.
            return Then(form => { var box = Find<ComboBox>(form, "cbxCategories"); box.SelectedIndex = box.Items.IndexOf(category); },
                Check("cbByInstance", !byType), Check("cbByType", byType), Check("chkBxRenumberDuplicates"),
                Fill("mskdTxtBxPrefix", "W", "mskdTxtBxStartFrom", "1", "mskdTxtBxSuffix", ""), Click("btnRenumber"));
        }

        [Fact]
        public void NumberRooms_PicksRoomsInAFloorPlan_SkippingThirteen_AndAssignKeepsThem()
        {
            // Picks 10, 11 and 12: starting at 12 with thirteen skipped gives L1-12, then L1-14
            // and L1-15, while room 13, never picked, keeps 104.
            Assert.Equal(Result.Succeeded, Run("Number Rooms", "10\n11\n12\n\n",
                NumberRooms("L1-", "12", true), Click("btnAssign"), Click("btnCancel")));

            Assert.Equal(new[] { "L1-12", "L1-14", "L1-15", "104" }, new[] { 10, 11, 12, 13 }.Select(id => Element<Room>(id).Number));
        }

        [Fact]
        public void NumberDoors_SetsThePickedDoorsMarks_AndRefusesOtherCategories()
        {
            // The value of the wrong type under this key checks that the door dialog still opens.
            SaveWrongType("Software\\TALNELIA\\DoorNumber", "X");
            // Element 33 is picked between two doors; it is refused, so 22 gets the second number,
            // D-2A, and 23, never picked, stays empty.
            Assert.Equal(Result.Succeeded, Run("Number Doors", "21\n33\n22\n\n",
                Then(Fill("mskdTxtBxPrefix", "D-", "mskdTxtBxStartFrom", "1", "mskdTxtBxSuffix", "A"), Click("cmdOK")), Click("btnAssign"), Click("cmdCancel")));

            Assert.Equal(new[] { "D-1A", "D-2A", "", "" }, new[] { 21, 22, 23, 33 }.Select(id => Mark(id)));
            Assert.Contains("[Pick] 33 cannot be picked here", _dialogs.ToString());
        }

        [Fact]
        public void Renumber_WindowsByInstance_SetsTheirMarks()
        {
            // Windows 33 and 34, picked by instance, get W1 and W2; 35, not picked, keeps an empty
            // mark.
            Assert.Equal(Result.Succeeded, Run("Renumber", "33\n34\n\n", Renumber("Windows", false), Click("btnAssign"), Click("btnOK")));

            Assert.Equal(new[] { "W1", "W2", "" }, new[] { 33, 34, 35 }.Select(id => Mark(id)));
        }

        [Fact]
        public void ChangeCase_SentenceCaseOfAPickedNote_KeepsTheAlwaysUpperWordsSavedInTheOverridesEditor()
        {
            SaveWrongType("Software\\TALNELIA\\RevitTools\\3.0.0\\ChangeCase", "Left");
            // This first run only edits overrides: the word is added twice, the single button of
            // the duplicate-word message is clicked, the editor saves and the main dialog is
            // cancelled, so no pick is needed.
            Assert.Equal(Result.Succeeded, Run("Change Case", "",
                Then(Check("chkEnableOverrides"), Click("btnOverrides")),
                Then(Fill("alwaysAddUpperTxtBox", "nasa"), Click("addAlwaysUpper"), Fill("alwaysAddUpperTxtBox", "nasa"), Click("addAlwaysUpper")),
                form => form.Controls.OfType<Button>().Single().PerformClick(), // "Duplicate word - skipping"
                Click("saveChanges"),
                Click("btnCancel")));

            // The second run picks note 40 with sentence case and overrides on, so the word saved
            // in the first run is applied to its text.
            Assert.Equal(Result.Succeeded, Run("Change Case", "40\n",
                Then(Check("SentenceCase"), Check("chkEnableOverrides"), Click("btnOK")), Click("btnCancel")));

            // The list is static; holding one entry shows that the second add was skipped.
            Assert.Equal(new[] { "nasa" }, CmdTextDialogMgr.WordsAlwaysUpper);
            Assert.Equal("The NASA plan. See the detail", Element<TextNote>(40).Text);

            // A word removed and saved no longer applies in the same session.
            Assert.Equal(Result.Succeeded, Run("Change Case", "40\n",
                Then(Check("chkEnableOverrides"), Click("btnOverrides")),
                Then(form => Find<ListBox>(form, "alwaysUpperHomeList").SelectedIndex = 0, Click("remAlwaysUpper"), Click("saveChanges")),
                Then(Check("SentenceCase"), Click("btnOK")), Click("btnCancel")));
            Assert.Equal("The nasa plan. See the detail", Element<TextNote>(40).Text);
        }

        [Fact]
        public void NumberingRules_CancelInTheFinishDialogRollsBack_AndUnusedTypesGetTheirIdWhenByType()
        {
            // Cancelling the finish dialog leaves rooms 10 and 11 with 101 and 102, the numbers
            // they had when loaded.
            Run("Number Rooms", "10\n11\n\n", NumberRooms("L1-", "1", false), Click("btnCancel"), Click("btnCancel"));
            Assert.Equal(new[] { "101", "102" }, new[] { 10, 11 }.Select(id => Element<Room>(id).Number));

            Run("Renumber", "33\n34\n35\n\n", Renumber("Windows", true), Click("btnAssign"), Click("btnOK"));
            // By type, marks go on the type parameter: types 30 and 31 get W1 and W2, and type 32
            // gets its own id as text.
            Assert.Equal(new[] { "W1", "W2", "32" }, new[] { 30, 31, 32 }.Select(id => Mark(id, BuiltInParameter.WINDOW_TYPE_ID)));
            // The instance marks of the picked windows stay empty.
            Assert.Equal(new[] { "", "", "" }, new[] { 33, 34, 35 }.Select(id => Mark(id)));
        }

        [Fact]
        public void Renumber_GridToANameAnotherGridHas_SwapsTheirNames()
        {
            // The prefix W from Renumber is cleared afterwards, so grid 52 is named 1; grid 50,
            // which had that name, takes 52's old name 3.
            Run("Renumber", "52\n\n", Then(Renumber("Grids", false), Fill("mskdTxtBxPrefix", "")), Click("btnAssign"), Click("btnOK"));

            Assert.Equal(new[] { "3", "2", "1" }, new[] { 50, 51, 52 }.Select(id => Element<Grid>(id).Name));
        }

        [Fact]
        public void ViewRefusals_SayWhyAndCancel()
        {
            Run("Renumber", "", Renumber("Furniture", false), Click("btnOK"));
            // With no picks given, the refusal is read only from the captured output.
            Assert.Contains("There are no Furniture in this view", _dialogs.ToString());

            // With element 3 as the active view, each command refuses with its own message; no
            // step is scripted, so any form they opened would make StepsLeft negative.
            _model = LoadModel(root => root.SetAttributeValue("activeView", "3"));
            Assert.Equal(Result.Cancelled, Run("Number Rooms", ""));
            Assert.Equal(Result.Cancelled, Run("Renumber", ""));
            Assert.Equal(Result.Cancelled, Run("Change Case", ""));
            Assert.Contains("Rooms and doors are numbered in a floor plan only.", _dialogs.ToString());
            Assert.Contains("3D views and views without a level cannot be used.", _dialogs.ToString());
            Assert.Contains("There are no Text Notes to modify in this view.", _dialogs.ToString());

            // With the rooms removed, the room job has nothing to number.
            _model = LoadModel(root => root.Elements("Room").Remove());
            Assert.Equal(Result.Cancelled, Run("Number Rooms", ""));
            Assert.Contains("There is nothing to number in this view", _dialogs.ToString());
        }

        [Fact]
        public void CaseRules_UpperLowerTitleAndSentence_WithTheOverrideWords()
        {
            // The override lists are static and set directly, so this test checks the conversion
            // without the editor.
            CmdTextDialogMgr.WordsAlwaysUpper = new List<string> { "nasa" };
            CmdTextDialogMgr.WordsAlwaysLower = new List<string> { "the" };
            CmdTextDialogMgr.WordsAlwaysCapitalized = new List<string> { "detail" };
            _model = LoadModel(root => root.Elements("TextNote").Last().SetAttributeValue("text", "Fire Exit B2 Only"));
            frmChangeCase.EnableOverrides = true;
            // Each call sets the static case flags, gives the note id as the only pick and
            // executes the command directly, without the ribbon or the dialogs.
            Func<bool, bool, bool, bool, int, string> change = (upper, lower, title, sentence, note) =>
            {
                frmChangeCase.ToUpper = upper;
                frmChangeCase.ToLower = lower;
                frmChangeCase.TitleCase = title;
                frmChangeCase.SentenceCase = sentence;
                Console.SetIn(new StringReader(note + "\n"));
                string message = "";
                Assert.Equal(Result.Succeeded, new ChangeTextCase().Execute(new ExternalCommandData(new UIApplication(new UIDocument(_model.Document))), ref message, null));
                return Element<TextNote>(note).Text;
            };

            // Sentence case with overrides gives the upper-list word in upper case, keeps "The"
            // capitalised at the start, and turns "detail" into "Detail".
            Assert.Equal("The NASA plan. See the Detail", change(false, false, false, true, 40));
            Assert.Equal("the NASA PLAN. SEE the DETAIL", change(true, false, false, false, 40));
            // Title case gives "Nasa" and "The", so here the override lists leave no mark.
            Assert.Equal("The Nasa Plan. See The Detail", change(false, false, true, false, 40));
            Assert.Equal("fire exit b2 only", change(false, true, false, false, 41));
            ChangeTextCase.AlphaNumericToLower = true;
            // With AlphaNumericToLower on, upper case turns "B2" into "b2" and raises the other
            // words.
            Assert.Equal("FIRE EXIT b2 ONLY", change(true, false, false, false, 41));
        }
    }
}
