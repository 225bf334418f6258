/*
 * Lets the user pick doors one at a time and sets each door's Mark to prefix, running number and
 * suffix. Execute copies the prefix, suffix, skip option and start number from the static fields
 * of frmDoorNumber. It then resets the counter and the list of picked doors and opens a
 * transaction. After that it calls Renumbering in an endless loop. Pressing Esc in the pick raises
 * OperationCanceledException, which finishes the transaction. Any other exception rolls it back.
 */
#region Namespaces

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using System;
using System.Collections.Generic;

using TALNELIA.Classes.BaseClasses;
using TALNELIA.ExternalCommand.Rooms;

using EmbeddedAssemblies;

#endregion

namespace TALNELIA.ExternalCommand.Doors
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]

    public class RenumberDoors : CommandMgrBase, IExternalCommand
    {
        #region Variables and Props section

        Document doc;
        ExternalCommandData cmdData;

        /// <summary>
        /// Element ids as text. A door picked again in the same run is ignored, keeps its first
        /// number and uses no counter value.
        /// </summary>
        private IList<String> m_DoorPickedList = new List<String>();

        /// <summary>
        /// Counts picks in the current run, starting at 1. It is static, so it is shared by every
        /// instance.
        /// </summary>
        private static int I { get; set; }
        private static string Prefix { get; set; }
        private static string Suffix { get; set; }
        private static bool Skip13 { get; set; }
        private static string DoorNumber { get; set; }

        /// <summary>
        /// For example, Prefix "D-", DoorNumber "12" and Suffix "A" give "D-12A".
        /// </summary>
        private static string CombinedValue
        { get { return Prefix + DoorNumber + Suffix; } }

        #endregion

        #region Private Methods Section

        private void Renumbering(UIDocument uidoc, int startAt)
        {
            Reference pickedRef = uidoc.Selection.PickObject(ObjectType.Element, new DoorCategoryFilter(), "Pick a Door to Number: ");
            FamilyInstance pickedDoor = doc.GetElement(pickedRef) as FamilyInstance;

            if (pickedDoor != null && !m_DoorPickedList.Contains(pickedDoor.Id.ToString()))
            {
                m_DoorPickedList.Add(pickedDoor.Id.ToString());

                // The start number plus picks so far. With startAt 101, the first pick gives 101
                // and the second gives 102.
                int x = (I + startAt) - 1;

                if (Skip13 && RenumberRooms.IfThirteen(x.ToString()))
                {
                    x++;
                    I++;
                }

                DoorNumber = x.ToString();
                pickedDoor.get_Parameter(BuiltInParameter.ALL_MODEL_MARK).Set(CombinedValue);

                I++;

                // Regenerating and refreshing show the new mark before the next pick prompt.
                doc.Regenerate();
                cmdData.Application.ActiveUIDocument.RefreshActiveView();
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
            doc = commandData.Application.ActiveUIDocument.Document;
            cmdData = commandData;
            UIDocument uidoc = new UIDocument(doc);

            Prefix = TALNELIA.WindowsForms.frmDoorNumber.Prefix;
            Suffix = TALNELIA.WindowsForms.frmDoorNumber.Suffix;
            Skip13 = TALNELIA.WindowsForms.frmDoorNumber.Skip13;

            m_DoorPickedList.Clear();

            I = 1;
            int startAt;
            // If StartFrom is not a number, TryParse leaves startAt at 0, so the first door gets
            // 0.
            Int32.TryParse(TALNELIA.WindowsForms.frmDoorNumber.StartFrom, out startAt);

            // A transaction is opened only when the document is neither read-only nor already
            // modifiable, that is, when no transaction is open yet.
            if (doc.IsModifiable == false && doc.IsReadOnly == false)
            {
                StartTransaction(commandData, "Start Changing Door Numbers");
            }
            else
            {
                string message1 = "Change to the plan view before changing the Door Number.";

                string titlebar2 = "TALNELIA Tools - Number Doors";

                MessageDialogs.ShowProductDialog(titlebar2, message1);
                return Result.Cancelled;
            }

            try
            {
                // The loop ends only through an exception. Esc during PickObject is the normal way
                // out.
                while (true)
                {
                    Renumbering(uidoc, startAt);
                }
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                // Cancelling ends the run normally. The marks set so far go to
                // FinishTransactionWithDialog rather than being rolled back.
                FinishTransactionWithDialog(TransactionMgr.CurrentCommand.Doors);
                cmdData.Application.ActiveUIDocument.RefreshActiveView();
                return Result.Cancelled;
            }
            catch (System.Exception ex)
            {
                // Any other error rolls back every mark set in this run.
                TransactionMgr.ActiveTransaction.RollBack();
                message = ex.Message;
                return Result.Failed;
            }
        }

        #endregion
    }
}
