/*
 * Runs the door-numbering command after a license check. It requires the active view to be a floor
 * plan that shows at least one door instance. Then it opens the door-number dialog in a loop. Each
 * time the dialog closes with Retry, RenumberDoors.Execute runs interactive picking, and the
 * dialog opens again. Any other dialog result ends the command with Succeeded. Any exception ends
 * it with Failed and the inner exception's message, if there is one.
 */
#region Namespaces

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using TALNELIA.Classes.BaseClasses;

using Talnelia.Licensing.Classes;

using TALNELIA.WindowsForms;

using EmbeddedAssemblies;

using System;
using System.Windows.Forms;

#endregion

namespace TALNELIA.ExternalCommand.Doors
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class CmdDialogMgrDoors : CommandMgrBase, IExternalCommand
    {
        #region Variables and Props Section

        private Document doc;

        /// <summary>
        /// Static, so it is shared by every instance of the command. Execute sets it before
        /// ViewContainsDoors reads it.
        /// </summary>
        private static Autodesk.Revit.DB.View ActiveView { get; set; }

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
                // The license check runs only when the cached status is neither valid nor beta.
                CheckLicenseAsync();

                // After the check, only ValidLicense lets the command go on. Any other status,
                // BetaLicense included, cancels it.
                if (TALNELIA.Classes.BaseClasses.CommandMgrBase.CurrentLicenseStatus != LicenseCoreBase.LicenseStatus.ValidLicense)
                {
                    return Result.Cancelled;
                }
            }

            // Get references to revit objects
            doc = commandData.Application.ActiveUIDocument.Document;
            ActiveView = doc.ActiveView;

            // Compares the enum's name as text. Every other view type, such as a ceiling plan or a
            // section, cancels here.
            if (ActiveView.ViewType.ToString() != "FloorPlan")
            {
                MessageDialogs.ShowNotFloorPlanDialog(ref message);  // Display the "must be in Floor Plan" error message
                return Result.Cancelled;
            }

            // Only doors visible in the active view count. Doors elsewhere in the model do not let
            // the command run.
            if (!ViewContainsDoors())   // If there are no Doors in the view then you cannot run this command.  Let the user know.
            {
                MessageDialogs.ShowNothingToNumberDialog(ref message);
                return Result.Cancelled;
            }

            // Main Loop
            try
            {
                DialogResult dialogResult = DialogResult.None;

                RenumberDoors renumberDoors = new RenumberDoors();

                // On the first pass the result is None, so the dialog is shown at once. After a
                // Retry, renumbering runs before the dialog is shown again.
                while (dialogResult == DialogResult.None || dialogResult == DialogResult.Retry)
                {
                    if (dialogResult == DialogResult.Retry)
                    {
                        renumberDoors.Execute(
                            commandData, ref message, elements);
                    }

                    using (frmDoorNumber form = new frmDoorNumber(commandData))
                    {
                        dialogResult = form.ShowDialog();
                    }
                }

                return Result.Succeeded;
            }
            catch (System.Exception ex)
            {
                // Prefers the inner exception's message, so the user sees the underlying cause
                // rather than a wrapper.
                message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                return Result.Failed;
            }
        }

        #endregion

        #region Private Methods Section

        /// <summary>
        /// Needs doc and ActiveView set by Execute first. Returns true as soon as the iterator
        /// yields one door instance in the view.
        /// </summary>
        private bool ViewContainsDoors()
        {
            // The class filter keeps only placed instances, which excludes the door types that
            // share the Doors category.
            LogicalAndFilter doorInstanceFilter = new LogicalAndFilter(
                new ElementClassFilter(typeof(FamilyInstance)),
                new ElementCategoryFilter(BuiltInCategory.OST_Doors));

            FilteredElementIterator itr = new FilteredElementCollector(doc, ActiveView.Id)
                 .WherePasses(doorInstanceFilter).GetElementIterator();

            itr.Reset();
            return itr.MoveNext();
        }

        #endregion
    }
}
