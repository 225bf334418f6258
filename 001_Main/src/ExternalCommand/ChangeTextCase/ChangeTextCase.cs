/*
 * Lets the user pick one text element in the active Revit view and rewrites its text in upper,
 * lower, title or sentence case. Execute copies the case choices from frmChangeCase's static
 * properties, opens a transaction through the base class and calls ChangeCase. ChangeCase stores
 * the picked element and its text in static properties, and the computed properties derive the new
 * string from that text. For upper and sentence case, the word lists held by CmdTextDialogMgr can
 * override single words when overrides are enabled.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Text.RegularExpressions;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using TALNELIA.Classes.BaseClasses;
using EmbeddedAssemblies;

namespace TALNELIA.ExternalCommand.ChangeTextCase
{
    /// <summary>
    ///     This is the Change Text Case command class.
    ///     It allows the user to change the case of text to Upper, Lower, Title, or Sentence.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class ChangeTextCase : TransactionMgr, IExternalCommand
    {
        /// <summary>
        /// Instance fields are set at the start of each Execute and read later by ChangeCase for
        /// the document and view refresh.
        /// </summary>
        private Autodesk.Revit.ApplicationServices.Application UiApp;
        private Document Doc;
        private ExternalCommandData CmdData;
        /// <summary>
        /// These static backing strings are overwritten each time the matching computed property is
        /// read, so they only hold the latest result.
        /// </summary>
        private static string TextId;
        private static string UpperText;
        private static string LoweredText;
        private static string TitleText;
        private static string SentenceText;
        private static string NewString;

        /// <summary>Gets or sets a value indicating whether alpha numeric to lower.</summary>
        ///
        /// <value>true if alpha numeric to lower, false if not.</value>
        public static bool AlphaNumericToLower { get; set; }

        /// <summary>Gets or sets the text element.</summary>
        ///
        /// <value>The text element.</value>
        private static TextElement TextElement { get; set; }

        /// <summary>Gets or sets the note text.</summary>
        ///
        /// <value>The note text.</value>
        private static string NoteText { get; set; }
        /// <summary>
        /// Copied from the form on every Execute; NewTextString checks them in order, so when
        /// several are true the last one checked wins.
        /// </summary>
        private static bool ToUpper { get; set; }
        private static bool ToLower { get; set; }
        private static bool TitleCase { get; set; }
        private static bool SentenceCase { get; set; }
        private static bool EnableOverrides { get; set; }
        private static string LastTextId { get; set; }
        /// <summary>
        /// Cleared at the start of every Execute, so it only guards against a repeat within a
        /// single call.
        /// </summary>
        private IList<string> WaspickedList { get; set; } = new List<string>();
        /// <summary>
        /// The getter re-reads the id from the current TextElement, while the setter writes TextId
        /// directly, which WasPicked then checks.
        /// </summary>
        private static string TextEditId { get { TextId = TextElement.Id.ToString(); return TextId; } set { TextId = value; } }
        /// <summary>
        /// Uppercases and applies the always-lower overrides, then optionally lowers words made of
        /// letters and digits; lowering twice gives the same result.
        /// </summary>
        private static string AllUpperText { get { UpperText = ReplaceAllCapsWords(NoteText); if (AlphaNumericToLower) { UpperText = ChangeToLowerIfAlphaNumeric(UpperText); } return UpperText; } }
        private static string AllLoweredText { get { LoweredText = Thread.CurrentThread.CurrentCulture.TextInfo.ToLower(NoteText); return LoweredText; } }
        /// <summary>
        /// ToTitleCase leaves all-capital words unchanged, which is why ChangeCase lowers NoteText
        /// first when title case is chosen.
        /// </summary>
        private static string TitleCasedText { get { TitleText = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(NoteText); return TitleText; } }
        private static string SentenceCasedText { get { SentenceText = ChangeSentenceCase(NoteText); return SentenceText; } }
        private static string NewTextString
        {
            get
            {
                // Order matters: SentenceCase overrides TitleCase, which overrides ToLower, which
                // overrides ToUpper. If no flag is set, the result of an earlier call is returned.
                if (ToUpper) { NewString = AllUpperText; }
                if (ToLower) { NewString = AllLoweredText; }
                if (TitleCase) { NewString = TitleCasedText; }
                if (SentenceCase) { NewString = SentenceCasedText; }
                return NewString;
            }
        }

        private static void LowerString()
        {
            // Writes the lowered text back into NoteText so that TitleCasedText works on it, for
            // example "HELLO world" becomes "hello world" and then "Hello World".
            NoteText = TextElement.Text.ToLower();
        }

        public static bool WasPicked(IList<string> wasPickedList)
        {
            if (wasPickedList.Contains(TextId))
            {
                return true;
            }
            return false;
        }

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var uiApp = commandData.Application;
            var uiDoc = uiApp.ActiveUIDocument;
            UiApp = uiApp.Application;
            Doc = uiDoc.Document;
            CmdData = commandData;
            var uiDocument = new UIDocument(Doc);

            ToUpper = WindowsForms.frmChangeCase.ToUpper;
            ToLower = WindowsForms.frmChangeCase.ToLower;
            TitleCase = WindowsForms.frmChangeCase.TitleCase;
            SentenceCase = WindowsForms.frmChangeCase.SentenceCase;
            EnableOverrides = WindowsForms.frmChangeCase.EnableOverrides;

            WaspickedList.Clear();

            // A transaction is only started when the document is editable and has no open
            // transaction. Otherwise the command warns and cancels without changes.
            if (!Doc.IsModifiable && !Doc.IsReadOnly)
            {
                StartTransaction(commandData, "TALNELIA_Change_Case_(Change_Text_Case)");
            }
            else
            {
                var bldr = "TALNELIA_Cannot_make_changes_because_another_user_is_modifying_the_model" + Environment.NewLine + "TALNELIA_Enable_Edit_Mode_or_create_local_file_then_try_again";
                MessageDialogs.ShowProductDialog("TALNELIA_Model_is_Locked", bldr);
                return Result.Cancelled;
            }

            try
            {
                ChangeCase(uiDocument);
                FinishTransactionWithoutDialog(CurrentCommand.ChangeCase);
                return Result.Succeeded;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                FinishTransactionWithDialog(CurrentCommand.ChangeCase);
                CmdData.Application.ActiveUIDocument.RefreshActiveView();
                return Result.Cancelled;
            }
            catch (Exception ex)
            {
                // Any other failure discards all changes and passes the exception text back to
                // Revit through message.
                ActiveTransaction.RollBack();
                message = ex.Message;
                return Result.Failed;
            }
        }

        /// <summary>
        ///     Request for the user to pick a text element and change the case of its text.
        /// </summary>
        /// <param name="uiDoc">The document.</param>
        private void ChangeCase(UIDocument uiDoc)
        {
            // Blocks until the user picks an element that passes OtherCategorySelectionFilter, and
            // throws OperationCanceledException if the user cancels.
            var pickedObject = uiDoc.Selection.PickObject(ObjectType.Element, new OtherCategorySelectionFilter(), "Select a Text");
            TextElement = Doc.GetElement(pickedObject) as TextElement;
            NoteText = TextElement.Text;
            TextEditId = TextElement.Id.ToString();
            if (!WasPicked(WaspickedList))
            {
                if (TextElement != null)
                {
                    LastTextId = TextEditId;
                    WaspickedList.Add(LastTextId);
                    // Title case needs lowered input; the other modes derive from NoteText as read
                    // from the element.
                    if (TitleCase) { LowerString(); }
                    // Assigning Text modifies the document, so this must run inside the
                    // transaction opened in Execute.
                    TextElement.Text = NewTextString;
                }
            }
            CmdData.Application.ActiveUIDocument.RefreshActiveView();
        }
        /// <summary>
        /// Used as a MatchEvaluator, so it lowers the whole matched word.
        /// </summary>
        public string ReplaceCC(Match m)
        {
            return m.ToString().ToLower();
        }
        #region CHANGE METHODS
        #region UPPER CASE STUFF
        /// <summary>
        /// Overrides only apply when enabled and the always-lower list is non-empty, for example
        /// "END OF LINE" with "of" listed becomes "END of LINE".
        /// </summary>
        private static string ReplaceAllCapsWords(string oldtext)
        {
            var newText = oldtext;
            newText = newText.ToUpper();
            if (EnableOverrides)
            {
                if (CmdTextDialogMgr.WordsAlwaysLower.Count > 0)
                {
                    newText = ReplaceAlwaysLower(newText);
                    if (AlphaNumericToLower)
                    {
                        newText = ChangeToLowerIfAlphaNumeric(newText);
                    }
                }
            }
            return newText;
        }

        private static string ReplaceAlwaysLower(string oldtext)
        {
            var newText = oldtext;
            foreach (var rgxItem in CmdTextDialogMgr.WordsAlwaysLower)
            {
                // A word matches only when it stands alone between whitespace or string ends, so
                // "of," with a trailing comma is skipped. The surrounding spaces are captured and
                // put back through $1 and $2. Because a match uses up the space after it, two
                // listed words separated by a single space are only partly replaced.
                var rgx = "(^|\\s)" + Regex.Escape(rgxItem) + "($|\\s)";
                var lcrgx = rgxItem.ToLower();
                newText = Regex.Replace(newText, rgx, "$1" + lcrgx + "$2", RegexOptions.IgnoreCase);
            }
            return newText;
        }

        private static string ReplaceAlwaysUpper(string oldtext)
        {
            var newText = oldtext;
            foreach (var item in CmdTextDialogMgr.WordsAlwaysUpper)
            {
                var rgx = "(^|\\s)" + Regex.Escape(item) + "($|\\s)";
                var replacementText = item.ToUpper();
                newText = Regex.Replace(newText, rgx, "$1" + replacementText + "$2", RegexOptions.IgnoreCase);
            }
            return newText;
        }
        private static string ChangeToLowerIfAlphaNumeric(string oldtext)
        {
            var newText = oldtext;
            // Matches a token that starts at the beginning or after whitespace, begins with a
            // letter and contains a digit further on, for example "A1" or "M12X1" but not "3B".
            var x = new Regex(@"(?<!\S)[a-zA-Z]\S*[0-9]\S*");
            // ReplaceCC is an instance method, so a new instance is created just to build the
            // evaluator.
            var y = new MatchEvaluator(new ChangeTextCase().ReplaceCC);
            newText = x.Replace(newText, y);
            return newText;
        }

        #endregion

        #region LOWER CASE STUFF

        private static string ChangeSentenceCase(string oldtext)
        {
            var newText = oldtext.ToLower();
            // Matches a lowercase letter at the very start, or a period, the whitespace after it
            // and the next character. Uppercasing the whole match only changes that character, so
            // "HELLO. WORLD" becomes "Hello. World". Question marks and exclamation marks do not
            // start a new sentence.
            var s1 = new Regex(@"(^[a-z])|(\.\s+.)", RegexOptions.ExplicitCapture);
            newText = s1.Replace(newText, m => m.Value.ToUpper());
            if (EnableOverrides)
            {
                if (CmdTextDialogMgr.WordsAlwaysUpper.Count > 0)
                {
                    // Upper overrides run before capitalized ones, so a word in both lists ends up
                    // capitalized.
                    newText = ReplaceAlwaysUpper(newText);
                }
                if (CmdTextDialogMgr.WordsAlwaysCapitalized.Count > 0)
                {
                    newText = ReplaceAlwaysCapitalized(newText);
                }
            }
            return newText;
        }

        private static string ReplaceAlwaysCapitalized(string oldtext)
        {
            var newText = oldtext;
            foreach (var rgxItem in CmdTextDialogMgr.WordsAlwaysCapitalized)
            {
                var s2 = new Regex("^.", RegexOptions.ExplicitCapture);
                // Only the first character of the listed word is uppercased and the rest keep the
                // list's spelling, so "revit" becomes "Revit".
                var replacementText = s2.Replace(rgxItem, m2 => m2.Value.ToUpper());
                var rgx = "(^|\\s)" + Regex.Escape(rgxItem) + "($|\\s)";
                newText = Regex.Replace(newText, rgx, "$1" + replacementText + "$2", RegexOptions.IgnoreCase);
            }
            return newText;
        }
        #endregion
        #endregion
    }
}
