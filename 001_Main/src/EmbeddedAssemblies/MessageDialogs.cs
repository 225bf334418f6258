using System;
using System.Diagnostics;
using System.Windows.Forms;
using Autodesk.Revit.UI;

namespace EmbeddedAssemblies
{
    /// <summary>
    /// Ready-made task dialogs used throughout the add-in.
    /// </summary>
    internal class MessageDialogs
    {
        /// <summary>
        /// These static fields are filled when the class is first used, so the external
        /// application's assembly and attribute members must already be set by then; a null there
        /// makes the type initializer throw, and every later call into this class fails with it.
        /// </summary>
        private static readonly string AssemblyVersion = TALNELIA.ExternalApplication.ExternalApplication.m_assembly.GetName().Version.ToString();
        private static readonly string ProductName = TALNELIA.ExternalApplication.ExternalApplication.m_productAttribute.Product;
        private static readonly string Copyright = TALNELIA.ExternalApplication.ExternalApplication.m_copyrightAttribute.Copyright;

        /// <summary>
        /// Every visible string below is looked up here, with the id passed unchanged to
        /// StringPool.
        /// </summary>
        private static string Text(int id)
        {
            return StringPool.GetString(id);
        }

        /// <summary>
        /// Only FileName is set, so what opens depends on the target string and the process start
        /// defaults; a failure to start is not caught and reaches the caller.
        /// </summary>
        private static void OpenTarget(string target)
        {
            Process.Start(new ProcessStartInfo { FileName = target });
        }

        private static string ProductDetails()
        {
            return ProductName + Text(2328) + Copyright + Text(35299) + AssemblyVersion;
        }

        /// <summary>
        /// Show blocks until the dialog closes, and only choosing the command link opens the pooled
        /// target; the dialog is returned after it has closed, so callers cannot change what was
        /// shown.
        /// </summary>
        private static TaskDialog ShowLinkDialog(int titleId, int instructionId, int contentId)
        {
            TaskDialog dialog = new TaskDialog(Text(titleId));
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconNone;
            dialog.MainInstruction = Text(instructionId);
            dialog.MainContent = Text(contentId);
            dialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, Text(35254), "");
            dialog.ExpandedContent = ProductDetails();
            if (dialog.Show() == TaskDialogResult.CommandLink1)
            {
                OpenTarget(Text(35320));
            }
            return dialog;
        }

        private static TaskDialog ShowWarning(int titleId, int instructionId, int contentId)
        {
            TaskDialog dialog = new TaskDialog(Text(titleId));
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconWarning;
            dialog.MainInstruction = Text(instructionId);
            dialog.MainContent = Text(contentId);
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Returns true only for a Cancel result; any other button, such as Yes, gives false, and
        /// the buttons argument decides which results are possible.
        /// </summary>
        private static bool AskCancel(int titleId, int instructionId, int contentId, TaskDialogCommonButtons buttons)
        {
            TaskDialog dialog = new TaskDialog(Text(titleId));
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconWarning;
            dialog.MainInstruction = Text(instructionId);
            dialog.MainContent = Text(contentId);
            dialog.CommonButtons = buttons;
            return dialog.Show() == TaskDialogResult.Cancel;
        }

        public static TaskDialog ShowAboutDialog()
        {
            TaskDialog dialog = new TaskDialog(Text(19893));
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconNone;
            dialog.MainInstruction = ProductName + Text(19904);
            dialog.MainContent = ProductName + Environment.NewLine + Environment.NewLine
                + Copyright + Environment.NewLine + Environment.NewLine
                + Text(19945) + AssemblyVersion + Environment.NewLine + Environment.NewLine
                + Text(19964);
            dialog.CommonButtons = TaskDialogCommonButtons.Close;
            dialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, Text(20114), "");
            if (dialog.Show() == TaskDialogResult.CommandLink1)
            {
                OpenTarget(Text(20187));
            }
            return dialog;
        }

        /// <summary>
        /// Uses the same link caption and target ids as the about dialog, so both links lead to the
        /// same place.
        /// </summary>
        public static TaskDialog ShowHelpDialog()
        {
            TaskDialog dialog = new TaskDialog(Text(20294));
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconNone;
            dialog.MainInstruction = Text(20333);
            dialog.MainContent = Text(20430);
            dialog.CommonButtons = TaskDialogCommonButtons.Close;
            dialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, Text(20114), "");
            if (dialog.Show() == TaskDialogResult.CommandLink1)
            {
                OpenTarget(Text(20187));
            }
            return dialog;
        }

        /// <summary>
        /// Returns true for every result except Cancel, so with Ok and Cancel offered only Cancel
        /// refuses; the two arguments are spliced between three pooled fragments in the body.
        /// </summary>
        public static bool ConfirmAction(string first, string second)
        {
            TaskDialog dialog = new TaskDialog(ProductName + Text(20614));
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconWarning;
            dialog.MainInstruction = Text(20665);
            dialog.MainContent = Text(20877) + first + Text(20958) + second + Text(20989);
            dialog.CommonButtons = TaskDialogCommonButtons.Ok | TaskDialogCommonButtons.Cancel;
            return dialog.Show() != TaskDialogResult.Cancel;
        }

        /// <summary>
        /// These three reuse ShowWarning with the same instruction id 21490 and differ only in
        /// their title and body ids.
        /// </summary>
        public static TaskDialog ShowInfoDialog()
        {
            return ShowWarning(21393, 21490, 21589);
        }

        public static TaskDialog ShowWarningDialog()
        {
            return ShowWarning(22223, 21490, 22318);
        }

        public static TaskDialog ShowNoticeDialog()
        {
            return ShowWarning(22654, 21490, 22721);
        }

        /// <summary>
        /// The code is appended as decimal text between two pooled fragments, so code 5 puts "5"
        /// between them.
        /// </summary>
        public static TaskDialog ShowCodedMessage(int code, string detail)
        {
            TaskDialog dialog = new TaskDialog(Text(23017));
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconWarning;
            dialog.MainInstruction = Text(23106) + code + Text(23175);
            dialog.MainContent = Text(23294) + detail;
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Cancel is the only button offered; the text is replaced only on a Cancel result and
        /// otherwise keeps the caller's value.
        /// </summary>
        public static void PromptForText(ref string text)
        {
            if (AskCancel(24296, 24367, 24468, TaskDialogCommonButtons.Cancel))
            {
                text = Text(24920);
            }
        }

        public static void ShowViewNotValidDialog(ref string text)
        {
            if (AskCancel(25118, 25177, 25242, TaskDialogCommonButtons.Cancel))
            {
                text = Text(25594);
            }
        }

        public static void ShowNothingToNumberDialog(ref string text)
        {
            if (AskCancel(25772, 25851, 25952, TaskDialogCommonButtons.Cancel))
            {
                text = Text(26404);
            }
        }

        /// <summary>
        /// Shares instruction id 25177 with ShowViewNotValidDialog but has its own title, body and
        /// replacement text.
        /// </summary>
        public static void ShowNotFloorPlanDialog(ref string text)
        {
            if (AskCancel(26602, 25177, 26697, TaskDialogCommonButtons.Cancel))
            {
                text = Text(27049);
            }
        }

        /// <summary>
        /// The name appears in the title, the instruction and twice in the body; the result of Show
        /// is ignored and nothing is returned.
        /// </summary>
        public static void ShowNoElementsDialog(string name)
        {
            TaskDialog dialog = new TaskDialog(ProductName + Text(27227) + name);
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconWarning;
            dialog.MainInstruction = Text(27240) + name + Text(27285);
            dialog.MainContent = Text(27316) + name + Text(27576) + name + Text(27593);
            dialog.CommonButtons = TaskDialogCommonButtons.Cancel;
            dialog.Show();
        }

        /// <summary>
        /// These link dialogs differ only in their three ids; each gets the same link caption,
        /// target and product details from ShowLinkDialog.
        /// </summary>
        public static TaskDialog ShowAssignToRoomsDialog()
        {
            return ShowLinkDialog(27684, 27771, 27894);
        }

        public static TaskDialog ShowDoorNumberHelpDialog()
        {
            return ShowLinkDialog(35405, 35478, 35605);
        }

        public static TaskDialog ShowRoomNumberHelpDialog(Form form)
        {
            return ShowLinkDialog(37571, 37606, 37705);
        }

        public static TaskDialog ShowWebSiteDialog()
        {
            return ShowLinkDialog(39679, 39718, 39821);
        }

        public static TaskDialog ShowGeneralNumberHelpDialog()
        {
            return ShowLinkDialog(42339, 42416, 42527);
        }

        /// <summary>
        /// Yes and Cancel are offered; Cancel sets the text to a pooled value and returns false,
        /// while Yes leaves the text unchanged and returns true.
        /// </summary>
        public static bool ConfirmTextEntry(ref string text)
        {
            if (AskCancel(44439, 44498, 44638, TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.Cancel))
            {
                text = Text(45138);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same instruction fragments as ShowCodedMessage but different title and body
        /// prefix ids.
        /// </summary>
        public static TaskDialog ShowCodedInfo(int code, string detail)
        {
            TaskDialog dialog = new TaskDialog(Text(45243));
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconWarning;
            dialog.MainInstruction = Text(23106) + code + Text(23175);
            dialog.MainContent = Text(45274) + detail;
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Caller strings are shown as given under a pooled title, with no icon.
        /// </summary>
        public static TaskDialog ShowTwoLineDialog(string instruction, string content)
        {
            TaskDialog dialog = new TaskDialog(Text(45243));
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconNone;
            dialog.MainInstruction = instruction;
            dialog.MainContent = content;
            dialog.Show();
            return dialog;
        }

        public static TaskDialog ShowPlainDialog(string instruction, string content)
        {
            TaskDialog dialog = new TaskDialog(Text(45243));
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconNone;
            dialog.MainInstruction = instruction;
            dialog.MainContent = content;
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// The title is the product name itself and a warning icon is used; instruction and content
        /// are caller strings.
        /// </summary>
        public static TaskDialog ShowProductDialog(string instruction, string content)
        {
            TaskDialog dialog = new TaskDialog(ProductName);
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconWarning;
            dialog.MainInstruction = instruction;
            dialog.MainContent = content;
            dialog.Show();
            return dialog;
        }
    }
}
