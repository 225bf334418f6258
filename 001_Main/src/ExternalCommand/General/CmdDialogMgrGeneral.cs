/*
 * Runs a window-numbering command on the active Revit view. It applies the same license gate,
 * rejects 3D views and views without an associated level, and counts windows on the view's level.
 * It then alternates between a numbering dialog and the renumbering operation until the dialog
 * returns anything other than Retry. The count and the view are held in static fields, so they
 * persist between runs and are refreshed by each Execute.
 */
using System;
using System.Windows.Forms;
using Talnelia.Licensing.Classes;
using TALNELIA.Classes.BaseClasses;
using TALNELIA.WindowsForms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using EmbeddedAssemblies;

namespace TALNELIA.ExternalCommand.General
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class CmdDialogMgrGeneral : CommandMgrBase, IExternalCommand
    {
        Autodesk.Revit.ApplicationServices.Application revitapp;
        Document doc;

        /// <summary>
        /// Static and shared across runs; getWindowElements resets WindowCount before each count.
        /// </summary>
        private static int WindowCount = 0;
        private static bool ContainsWindowElements = false;
        private static Autodesk.Revit.DB.View ActiveView;
        /// <summary>
        /// Read from ActiveView on each access, so it is valid only after Execute assigns
        /// ActiveView.
        /// </summary>
        private static ViewType viewType => ActiveView.ViewType;

        #region Main Method

        /// <summary>
        /// Command Execution Entry Method. This method is called by the Revit 
        /// UI when this external command is called.
        /// </summary>
        /// <param name="commandData">Revit Command Data</param>
        /// <param name="message">Message string that is displayed in Revit when the external
        /// command fails</param>
        /// <param name="elements">Revit Elements</param>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            #region License Check

            // A Licensed or Testing status proceeds; otherwise CheckLicenseAsync runs, and only a
            // Licensed status after it lets the command continue.
            if (CurrentLicenseStatus != LicenseCoreBase.LicenseStatus.Licensed)
            {
                if (CurrentLicenseStatus != LicenseCoreBase.LicenseStatus.Testing)
                {
                    CheckLicenseAsync();
                    if (CurrentLicenseStatus != LicenseCoreBase.LicenseStatus.Licensed)
                        return Result.Cancelled;
                }
            }

            #endregion

            #region Retrieve Document Data
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            revitapp = uiapp.Application;
            doc = uidoc.Document;
            ActiveView = doc.ActiveView;
            #endregion
            #region Check if view is 3D

            // The GenLevel null check also protects getWindowElements, which compares each
            // window's LevelId with ActiveView.GenLevel.Id.
            if (viewType.ToString() == "ThreeD" || ActiveView.GenLevel == null)
            {
                MessageDialogs.ShowViewNotValidDialog(ref message);
                return Result.Cancelled;
            }

            #endregion
            #region setup checks
            // Refreshes WindowCount and ContainsWindowElements for the current view.
            getWindowElements(commandData);
            #endregion

            try
            {
                CmdRenumberGeneral _CmdRenumberGeneral = new CmdRenumberGeneral();
                DialogResult dres = DialogResult.None;
                // The first dialog opens with nothing run; each Retry runs CmdRenumberGeneral and
                // reopens the dialog. For example, Retry then OK runs it once and returns
                // Succeeded.
                while (dres == DialogResult.None ||
                   dres == DialogResult.Retry)
                {
                    if (dres == DialogResult.Retry)
                    {
                        _CmdRenumberGeneral.Execute(commandData, ref message, elements);
                    }

                    using (frmGeneralNumber frmWindowNumber = new frmGeneralNumber())
                        dres = frmWindowNumber.ShowDialog();
                }

                return Result.Succeeded;
            }
            catch (OperationCanceledException)
            {
                // An OperationCanceledException from the loop maps to Cancelled rather than
                // Failed, so no error message is set.
                return Result.Cancelled;
            }
            catch (Exception ex)
            {
                message = (ex.InnerException ?? ex).Message;
                return Result.Failed;
            }

        }

        /// <summary>
        /// Retrieve Window Elements from the active view
        /// </summary>
        private void getWindowElements(ExternalCommandData commandData)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            revitapp = uiapp.Application;
            doc = uidoc.Document;
            UIDocument uiDoc = new UIDocument(doc);

            //Retrieve Windows

            ElementClassFilter familyInstanceFilter = new ElementClassFilter(typeof(FamilyInstance));
            // The collector is scoped to the active view and combines the FamilyInstance class
            // filter with the Windows category filter.
            ElementCategoryFilter windowCategoryFilter = new ElementCategoryFilter(BuiltInCategory.OST_Windows);
            LogicalAndFilter doorAndWindowCategoriesFilter = new LogicalAndFilter(familyInstanceFilter, windowCategoryFilter);
            FilteredElementIterator collectedElements = new FilteredElementCollector(doc, ActiveView.Id).WherePasses(doorAndWindowCategoriesFilter).GetElementIterator(); ;

            WindowCount = 0;
            collectedElements.Reset();
            while (collectedElements.MoveNext())
            {
                FamilyInstance currentElement = collectedElements.Current as FamilyInstance;
                if (currentElement != null)
                {
                    if (currentElement.Category != null)
                    {
                        // Only windows whose LevelId matches the view's level are counted; windows
                        // on other levels that appear in the view are excluded.
                        if (currentElement.LevelId == ActiveView.GenLevel.Id)
                        {
                            if (currentElement.Category.Id.IntegerValue.Equals((int)BuiltInCategory.OST_Windows))
                            {
                                WindowCount++;
                            }

                        }
                    }
                }
            }
            // One or more matching windows sets ContainsWindowElements to true.
            if (WindowCount < 1)
            {
                ContainsWindowElements = false;
            }
            else ContainsWindowElements = true;
        }

        #endregion
    }
}
