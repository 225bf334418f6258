#region Namespaces

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TALNELIA.Classes.BaseClasses;

using EmbeddedAssemblies;

#endregion

namespace TALNELIA.ExternalCommand.Rooms
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for this command. Execute opens one through
    /// StartTransaction and must close or roll it back on every exit path.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]

    public class RenumberRooms : CommandMgrBase, IExternalCommand
    {
        #region Variables and Props section

        Autodesk.Revit.ApplicationServices.Application m_revit;
        Document doc;
        ExternalCommandData cmdData;

        /// <summary>
        /// These fields are static, so their values outlive a single run. Execute resets the
        /// counter and reloads the settings at the start of each run.
        /// </summary>
        private static int counter;
        private static string startFrom;
        private static string prefix;
        private static string suffix;
        private static bool skip13Value;
        private static string currentRoomId;
        private static string roomNumber;
        private static ElementId lastRoomId;
        private static string displayText;

        private IList<String> m_RoomPickedList = new List<String>();

        private static int I
        { get { return counter; } set { counter = value; } }

        private static string StartFrom
        { get { return startFrom; } set { startFrom = value; } }

        private static string Prefix
        { get { return prefix; } set { prefix = value; } }

        private static string Suffix
        { get { return suffix; } set { suffix = value; } }

        private static bool Skip13
        { get { return skip13Value; } set { skip13Value = value; } }

        private static string CurrentRoomId
        { get { return currentRoomId; } set { currentRoomId = value; } }

        private static string RoomNumber
        { get { return roomNumber; } set { roomNumber = value; } }

        private static ElementId LastRoomId
        { get { return lastRoomId; } set { lastRoomId = value; } }

        /// <summary>
        /// The getter joins the current parts. For example, Prefix "A-", RoomNumber "12" and Suffix
        /// "" give "A-12".
        /// </summary>
        private static string CombinedValue
        { get { return Prefix + RoomNumber + Suffix; } set { displayText = value; } }

        #endregion

        /// <summary>
        /// This tests CurrentRoomId, not a value passed in, so CurrentRoomId must be set before
        /// calling.
        /// </summary>
        public static bool WasPicked(IList<String> wasPickedList)
        {
            if (wasPickedList.Contains(CurrentRoomId)) return true;
            return false;
        }

        /// <summary>
        /// Any string ending in "13" matches. "13", "113" and "213" are true; "131" is false.
        /// </summary>
        public static bool IfThirteen(string thirteen)
        {
            string s = "13";
            if (thirteen.EndsWith(s))
            {
                return true;
            }
            return false;
        }

        #region Private Methods Section

        /// <summary>
        /// Each call handles one pick. Pressing Esc makes PickObject throw
        /// OperationCanceledException, which ends the loop in Execute.
        /// </summary>
        private void Renumbering(UIDocument uidoc, int startAt)
        {
            Reference pickedRef = uidoc.Selection.PickObject(ObjectType.Element, new CategorySelectionFilter(), "Pick a Room to Number: ");
            Room pickedRoom = doc.GetElement(pickedRef) as Room;
            CurrentRoomId = pickedRoom.Id.ToString();

            // Picking a room already numbered in this run does nothing and uses up no number.
            if (!WasPicked(m_RoomPickedList))
            {
                if (pickedRoom != null)
                {
                    LastRoomId = pickedRoom.Id;

                    m_RoomPickedList.Add(LastRoomId.ToString());

                    int x = (I + startAt) - 1;

                    if (Skip13)
                    {
                        if (IfThirteen(x.ToString()))
                        {
                            RoomNumber = (I + startAt).ToString();
                            pickedRoom.Number = CombinedValue;
                            I++;
                        }
                        else
                        {
                            RoomNumber = (x).ToString();
                            pickedRoom.Number = CombinedValue;
                        }
                    }
                    else
                    {
                        RoomNumber = (x).ToString();
                        pickedRoom.Number = CombinedValue;
                    }

                    I++;

                    // Regenerating and refreshing makes the new number visible before the next
                    // pick prompt.
                    doc.Regenerate();
                    cmdData.Application.ActiveUIDocument.RefreshActiveView();
                }
            }
        }

        #endregion

        #region Execute Method

        /// <summary>
        /// Revit external command mode.
        /// </summary>
        public Result Execute(
            ExternalCommandData commandData, ref String message,
            ElementSet elements)
        {
            /// Set up revit commandData properties.
            UIApplication uiApp = commandData.Application;
            UIDocument uiDoc = uiApp.ActiveUIDocument;
            m_revit = uiApp.Application;
            doc = uiDoc.Document;
            cmdData = commandData;
            UIDocument uidoc = new UIDocument(doc);

            // These values come from static properties of frmRoomNumber, so that form must have
            // set them before this command runs.
            StartFrom = TALNELIA.WindowsForms.frmRoomNumber.StartFrom;
            Prefix = TALNELIA.WindowsForms.frmRoomNumber.Prefix;
            Suffix = TALNELIA.WindowsForms.frmRoomNumber.Suffix;
            Skip13 = TALNELIA.WindowsForms.frmRoomNumber.Skip13;

            m_RoomPickedList.Clear();

            I = 1;
            int startAt;
            // If StartFrom does not parse, startAt stays 0 and numbering begins at 0.
            Int32.TryParse(StartFrom, out startAt);

            // A transaction is started only when none is already open and the document is
            // writable; otherwise the command stops with a message.
            if (doc.IsModifiable == false && doc.IsReadOnly == false)
            {
                StartTransaction(commandData, "Start Changing Room Numbers");
            }
            else
            {
                string message1 = "Change to the plan view before changing the Room Number.";

                string titlebar2 = "TALNELIA Tools - Number Rooms";

                MessageDialogs.ShowProductDialog(titlebar2, message1);
                return Result.Cancelled;
            }

            try
            {
                // This loop ends only by an exception, normally the cancel raised when the user
                // presses Esc at the pick prompt.
                while (true)
                {
                    Renumbering(uidoc, startAt);
                }
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                // Esc is the expected way out. The numbers set so far go to
                // FinishTransactionWithDialog instead of being rolled back.
                FinishTransactionWithDialog(TransactionMgr.CurrentCommand.Rooms);
                cmdData.Application.ActiveUIDocument.RefreshActiveView();
                return Result.Cancelled;
            }
            catch (System.Exception ex)
            {
                // Any other error undoes every number assigned during this run.
                TransactionMgr.ActiveTransaction.RollBack();
                message = ex.Message;
                return Result.Failed;
            }
        }

        #endregion
    }
}
