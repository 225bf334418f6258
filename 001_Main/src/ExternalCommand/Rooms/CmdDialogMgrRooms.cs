/*
 * Runs a room-renumbering loop for the active floor plan. After the license gate, it turns away
 * views that are not floor plans or that hold no counted rooms. It then shows frmRoomNumber again
 * and again: each Retry result runs RenumberRooms and reopens the form, and any other result ends
 * the command as succeeded. CheckViewForRoomElements stores its room count and flag in static
 * fields, and Execute reads them afterwards.
 */
#region Namespaces

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;

using TALNELIA.Classes.BaseClasses;

using Talnelia.Licensing.Classes;

using TALNELIA.WindowsForms;
using WinForms = System.Windows.Forms;

using EmbeddedAssemblies;

using System;
using System.Windows.Forms;
using System.Drawing.Imaging;

#endregion

namespace TALNELIA.ExternalCommand.Rooms
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class CmdDialogMgrRooms : CommandMgrBase, IExternalCommand
    {
        #region Variables and Props Section

        private Autodesk.Revit.ApplicationServices.Application m_revit;
        private Document doc;

        /// <summary>
        /// These are static, so the count, the flag and the view are shared across command runs;
        /// each run overwrites them before reading them.
        /// </summary>
        private static int roomCount;
        private static bool containsRoomElements;
        private static Autodesk.Revit.DB.View activeView;

        private static int RoomCount
        { get { return roomCount; } set { roomCount = value; } }

        private static bool ContainsRoomElements
        { get { return containsRoomElements; } set { containsRoomElements = value; } }

        private static Autodesk.Revit.DB.View ActiveView
        { get { return activeView; } set { activeView = value; } }

        /// <summary>
        /// Reads ActiveView, so it is only valid after Execute assigns ActiveView; a null
        /// ActiveView would throw here.
        /// </summary>
        private static ViewType ActiveViewType
        {
            get
            {
                return ActiveView.ViewType;
            }
        }

        #endregion

        #region Execute Section

        public Result Execute(
            ExternalCommandData commandData, ref String message, ElementSet elements)
        {
            // Check License //////////////
            if (TALNELIA.Classes.BaseClasses.CommandMgrBase.CurrentLicenseStatus     // Check the license if needed.
                != LicenseCoreBase.LicenseStatus.ValidLicense &&
                TALNELIA.Classes.BaseClasses.CommandMgrBase.CurrentLicenseStatus
                != LicenseCoreBase.LicenseStatus.BetaLicense)
            {
                CheckLicenseAsync();

                // After the recheck, only ValidLicense continues; otherwise the command is
                // cancelled without setting message.
                if (TALNELIA.Classes.BaseClasses.CommandMgrBase.CurrentLicenseStatus != LicenseCoreBase.LicenseStatus.ValidLicense)
                {
                    return Result.Cancelled;
                }
            }

            // Get references to revit objects
            UIApplication uiApp = commandData.Application;
            UIDocument uiDoc = uiApp.ActiveUIDocument;
            m_revit = uiApp.Application;
            doc = uiDoc.Document;
            ActiveView = doc.ActiveView;

            // The check compares the enum name, so only ViewType.FloorPlan passes; ceiling plans,
            // sections and 3D views are turned away.
            if (ActiveViewType.ToString() != "FloorPlan")
            {
                MessageDialogs.ShowNotFloorPlanDialog(ref message);  // Display the "must be in Floor Plan" error message
                return Result.Cancelled;
            }

            // Sets ContainsRoomElements as a side effect, so it must run before the flag is read
            // on the next line.
            CheckViewForRoomElements(commandData);   // If there are not Rooms in the view then you cannot run this command.  Let the user know.
            if (!ContainsRoomElements)
            {
                MessageDialogs.ShowNothingToNumberDialog(ref message);
                return Result.Cancelled;
            }

            // Main Loop
            try
            {
                // None starts the loop without renumbering, so the first pass only shows the form.
                DialogResult dialogResult = DialogResult.None;

                RenumberRooms renumberRooms = new RenumberRooms();                


                // Only None or Retry keeps looping; any other result, such as OK or Cancel, leaves
                // the loop and the command reports success.
                while (dialogResult == DialogResult.None || dialogResult == DialogResult.Retry)
                {
                    // Renumbering runs only after a Retry and before the form is shown again.
                    if (dialogResult == DialogResult.Retry)
                    {
                        renumberRooms.Execute(
                            commandData, ref message, elements);
                    }

                    // A new form is created and disposed on each pass.
                    using (frmRoomNumber form = new frmRoomNumber())
                    {
                        dialogResult = form.ShowDialog();
                    }
                }

                return Result.Succeeded;
            }
            catch (System.Exception ex)
            {
                // The inner exception's message is used when there is one, so the cause of a
                // wrapped failure is what reaches Revit.
                message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                return Result.Failed;
            }
        }

        #endregion

        #region Private Methods Section

        /// <summary>
        /// Counts the rooms in ActiveView and sets ContainsRoomElements when at least one is found.
        /// RoomCount is reset to zero first, so a count from an earlier run does not carry over.
        /// </summary>
        private void CheckViewForRoomElements(ExternalCommandData commandData)
        {
            // Get references to revit objects
            UIApplication uiApp = commandData.Application;
            UIDocument uiDoc = uiApp.ActiveUIDocument;
            m_revit = uiApp.Application;
            doc = uiDoc.Document;

            // Make UIDoc
            UIDocument uidoc = new UIDocument(doc);

            ElementClassFilter roomFilter =
                new ElementClassFilter(typeof(SpatialElement));

            ElementCategoryFilter roomCategoryFilter =
                new ElementCategoryFilter(BuiltInCategory.OST_Rooms);

            LogicalAndFilter roomInstanceFilter =
                new LogicalAndFilter(roomFilter, roomCategoryFilter);

            // Passing ActiveView.Id limits the collector to elements visible in that view, and the
            // filter keeps SpatialElement instances in the Rooms category.
            FilteredElementIterator itr = new FilteredElementCollector(doc, ActiveView.Id)
                 .WherePasses(roomInstanceFilter).GetElementIterator();

            RoomCount = 0;

            itr.Reset();
            while (itr.MoveNext())
            {
                // The as cast gives null for SpatialElement types that are not Room, and those are
                // skipped.
                Room room = itr.Current as Room;

                if (room != null)
                {
                    if (room.Category != null)
                    {
                        // A room with a null Location is not counted.
                        if (room.Location != null)
                        {
                            if (room.Category.Id.IntegerValue.Equals((int)BuiltInCategory.OST_Rooms)) RoomCount++;
                        }
                    }
                }
            }

            // For example, two counted rooms give RoomCount 2 and a true flag, while zero rooms
            // gives false and Execute cancels.
            if (RoomCount < 1) { ContainsRoomElements = false; }
            else { ContainsRoomElements = true; }
        }

        #endregion
    }
}
