/*
 * Runs a Revit command in which the user picks elements one after another, and each pick gets the
 * next running number (prefix, number, suffix), or a grid is renamed to it. The number goes into
 * the instance mark or into the type mark of the element's type. Execute copies the options from
 * frmGeneralNumber into static state and opens one transaction. It can first stamp unused family
 * types, then calls PickNewTag in a loop until the user cancels a pick. PickNewTag passes each
 * pick, by its runtime class, to SetPickedInstanceElement, SetPickedElement or SetGridNumber.
 * These share the counter I, ElementNumber and the picked-id list, so an id that has already been
 * numbered is skipped. Any other exception rolls the transaction back.
 */
using Autodesk.Revit.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using TALNELIA.Classes.Categories;
using TALNELIA.WindowsForms;
using TALNELIA.Classes.BaseClasses;
using EmbeddedAssemblies;

namespace TALNELIA.ExternalCommand.General

{
    /// <summary>
    /// Manual transaction mode lets the command open its own transaction through the CommandMgrBase
    /// helpers, which Execute does before any parameter is set.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual),
       Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class CmdRenumberGeneral : CommandMgrBase, IExternalCommand
    {
        
        private Application revitApplication;
        /// <summary>
        /// Document of the active UI document, assigned in Execute; every pick, regenerate and
        /// collector in this class works on it.
        /// </summary>
        private Document doc;
        private ExternalCommandData _commandData;

        /// <summary>
        /// Running counter, reset to 1 in Execute and raised only after a pick has actually been
        /// numbered; the number written is I + iStart - 1.
        /// </summary>
        private static int I { get; set; }
        private static string StartFrom { get; set; }
        private static string Prefix { get; set; }
        private static string Suffix { get; set; }
        private static bool ByInstance { get; set; }
        private static bool ByType { get; set; }
        private static bool RenumberUnusedTypes { get; set; }


        /// <summary>
        /// Ids already numbered in this run, reached through TypeWasPicked; depending on the mode
        /// it holds instance ids, type ids or grid ids. Execute clears it at the start of each run.
        /// </summary>
        private IList<ElementId> _wasPickedList = new List<ElementId>();
        private IList<ElementId> _wasPickedSymbolList = new List<ElementId>();

        /// <summary>
        /// Set by each numbering method just before it calls WasPicked, because WasPicked reads
        /// this static instead of taking a parameter.
        /// </summary>
        private static ElementId CurrentElementId { get; set; }
        private static ElementId CurrentSymbolId { get; set; }
        private static string ElementNumber { get; set; }

        private static string _annotationname;

        /// <summary>
        /// Reports whether CurrentElementId is already in the list, so callers must assign
        /// CurrentElementId first.
        /// </summary>
        public static bool WasPicked(IList<ElementId> wasPickedList)
        {

                if (wasPickedList.Contains(CurrentElementId))
                return true;

            return false;

        }
        public static bool SymbolWasPicked(IList<ElementId> wasPickedList)
        {


            if (wasPickedList.Contains(CurrentSymbolId))
                return true;

            return false;

        }

        private static BuiltInCategory CurrentCategory { get; set; }

        private IList<ElementId> TypeWasPicked
        {
            get { return _wasPickedList; }
            set { _wasPickedList = value; }
        }
        private IList<ElementId> InstanceWasPicked
        {
            get { return _wasPickedSymbolList; }
            set { _wasPickedSymbolList = value; }
        }

        private static string newTagString
        {
            // Built fresh on each read from the statics. For example, Prefix "D-", ElementNumber
            // "12" and Suffix "" give "D-12".
            get
            {
                return Prefix + ElementNumber + Suffix;
            }

            set
            {
                _annotationname = value;
            }
        }

        /// <summary>
        /// Rebuilt by SetUnusedElements on each run: family types of the current category that no
        /// instance in the document uses.
        /// </summary>
        private static List<FamilySymbol> _unusedElementSymbols = new List<FamilySymbol>();

        public static List<FamilySymbol> UnusedElementSymbols
        {
            get { return _unusedElementSymbols; }
            set { _unusedElementSymbols = value; }
        }

        private static View ActiveView { get; set; }
        /// <summary>
        /// Grid name to grid map, filled lazily on the first grid pick and cleared by Execute;
        /// SetGridNumber keeps its keys matching the grids' names as it renames them.
        /// </summary>
        private static Dictionary<string, Grid> _gridsDictionary = new Dictionary<string, Grid>();

        private static Dictionary<string, Grid> GridsDictionary
        {
            get { return _gridsDictionary; }
            set { _gridsDictionary = value; }
        }

        
   

        void PickNewTag(ExternalCommandData commandData, UIDocument uidoc, int iStart)

        {
            string prompt = "";

            // Both flags are tested separately, so when both are set the type prompt wins.
            if (!String.IsNullOrEmpty(frmGeneralNumber.CurrentCatString))
            {
                if (ByInstance)
                    prompt = string.Format("Select {0} instance", frmGeneralNumber.CurrentCatString);

                if (ByType)
                    prompt = string.Format("Select {0} type", frmGeneralNumber.CurrentCatString);
            }

            // PickObject throws OperationCanceledException when the user presses Esc, which is the
            // only way the loop in Execute ends normally.
            Reference r = uidoc.Selection.PickObject(ObjectType.Element, new ReturnCategoryFilter(), prompt);

            Type type = doc.GetElement(r).GetType();

            // Matching the exact runtime class name means a pick of any other class is accepted
            // but changes nothing, and the loop asks again.
            if (type.Name == "FamilyInstance")
            {
                FamilyInstance myFam = doc.GetElement(r) as FamilyInstance;
                FamilySymbol mySym = myFam.Symbol;
                // WINDOW_TYPE_ID is the type mark parameter of the family type; it is only written
                // when numbering by type.
                Parameter param = mySym.get_Parameter(BuiltInParameter.WINDOW_TYPE_ID);

                SetPickedInstanceElement(mySym, param, iStart, myFam);

            }

            if (type.Name == "Floor")
            {
                Floor myFloor = doc.GetElement(r) as Floor;
                Parameter param = myFloor.FloorType.get_Parameter(BuiltInParameter.WINDOW_TYPE_ID);
                SetPickedElement(myFloor, param, iStart);
            }


            if (type.Name == "Grid")

            {

                Grid myGrid = doc.GetElement(r) as Grid;

                // Built only once per run; later grid picks reuse the map kept current by
                // SetGridNumber.
                if (GridsDictionary.Count == 0)
                    GridsDictionary = GridInstancesToDictionary(doc);

                SetGridNumber(myGrid, iStart);
            }


            if (type.Name == "Wall")
            {
                Wall myWall = doc.GetElement(r) as Wall;
                Parameter param = myWall.WallType.get_Parameter(BuiltInParameter.WINDOW_TYPE_ID);
                SetPickedElement(myWall, param, iStart);
            }



        }

        /// <summary>
        /// Set grid instance number
        /// </summary>
        /// <param name="grid">Revit grid instance</param>
        /// <param name="iStart">Starting number</param>
        private void SetGridNumber(Grid grid, int iStart)
        {
            // The old name is captured before any renaming, since it is needed to re-key the map
            // and to hand the name to another grid.
            string strOldName = grid.Name;
            CurrentElementId = grid.Id;
            if (!WasPicked(TypeWasPicked))
            {
                if (grid != null)
                {
                    TypeWasPicked.Add(CurrentElementId);
                    // With I = 1 and iStart = 10 the first grid becomes "10" (plus prefix and
                    // suffix), the next "11".
                    ElementNumber = (I          + iStart - 1).ToString();

                    // If another grid already holds the target name, the two grids swap names. The
                    // other grid first takes its element id as a temporary name so the target name
                    // is free. The picked grid then takes the target name, and the other grid
                    // finally gets the picked grid's old name. The map ends with target name to
                    // picked grid and old name to other grid.
                    if (GridsDictionary.ContainsKey(newTagString))
                        if (strOldName != newTagString)
                        {
                            GridsDictionary.TryGetValue(newTagString, out var wasFoundGrid);
                            var foundGridId = wasFoundGrid.Id.ToString();
                            wasFoundGrid.Name = foundGridId;
                            GridsDictionary.Remove(newTagString);
                            GridsDictionary.Add(wasFoundGrid.Name, wasFoundGrid);
                            GridsDictionary.Remove(strOldName);
                            grid.Name = newTagString;
                            GridsDictionary.Add(grid.Name, grid);
                            GridsDictionary.Remove(strOldName);
                            GridsDictionary.Remove(foundGridId);
                            wasFoundGrid.Name = strOldName;
                            GridsDictionary.Add(strOldName, wasFoundGrid);

                        }
                    // After a swap the key exists, so this branch runs only when no grid had the
                    // target name yet.
                    if (!GridsDictionary.ContainsKey(newTagString))
                        if (strOldName != newTagString)
                        {
                            GridsDictionary.Remove(strOldName);
                            grid.Name = newTagString;
                            GridsDictionary.Add(grid.Name, grid);
                        }

                    // Regenerating and refreshing after each pick shows the new name before the
                    // next pick prompt.
                    I++;
                    doc.Regenerate();
                    _commandData.Application.ActiveUIDocument.RefreshActiveView();


                }



            }

        }
        /// <summary>
        /// Set renumber parameter on selected family instance
        /// </summary>
        /// <param name="e">elements family symbol</param>
        /// <param name="param">type parameter</param>
        /// <param name="iStart">Start number</param>
        /// <param name="picked">The picked family instance - used to get instance parameter</param>
        private void SetPickedInstanceElement(Element e, Parameter param, int iStart, FamilyInstance picked)

        {
            // By instance, duplicates are judged per instance; by type, per family type. In type
            // mode, picking a second instance of an already numbered type is skipped and does not
            // advance the counter.
            if (ByInstance)
            {
                CurrentElementId = picked.Id;
            }

            if (ByType)
            {
                CurrentElementId = e.Id;
            }

            if (!WasPicked(TypeWasPicked) && picked != null)
            {
                TypeWasPicked.Add(CurrentElementId);
                ElementNumber = (I + iStart - 1).ToString();

                // Type mode writes the type mark parameter passed in by PickNewTag, so every
                // instance of that type shows the number; instance mode writes the picked
                // instance's Mark.
                if (ByType)
                {
                    param.Set(newTagString);
                }

                if (ByInstance)
                {
                    picked.get_Parameter(BuiltInParameter.ALL_MODEL_MARK).Set(newTagString);
                }

                I++;
                doc.Regenerate();
                _commandData.Application.ActiveUIDocument.RefreshActiveView();


            }

        }
        /// <summary>
        ///  Renumbers an element selected manually by the user
        /// </summary>
        /// <param name="e">Revitelement</param>
        /// <param name="param">Element parameter</param>
        /// <param name="iStart">Starting number</param>
        private void SetPickedElement(Element e, Parameter param, int iStart)

        {
            // Used for floors and walls; param is the type mark of the floor or wall type, so in
            // type mode the number lands on the type.
            CurrentElementId = e.Id;
            if (!WasPicked(TypeWasPicked) && e != null)
            {
                TypeWasPicked.Add(CurrentElementId);
                // The counter is shared across all element kinds, so mixing walls, floors and
                // instances in one run keeps one continuous sequence.
                ElementNumber = (I + iStart - 1).ToString();



                if (ByType)
                {
                    param.Set(newTagString);
                }

                if (ByInstance)
                {
                    e.get_Parameter(BuiltInParameter.ALL_MODEL_MARK).Set(newTagString);
                }

                I++;
                doc.Regenerate();
                _commandData.Application.ActiveUIDocument.RefreshActiveView();


            }

        }
        /// <summary>
        /// Renumbers the type or the instance of a picked family instance
        /// </summary>
        /// <param name="uidoc">Revit UI Document</param>
        /// <param name="iStart">Starting number</param>
        private void PickNewTagType(UIDocument uidoc, int iStart)
        {

            // Unlike PickNewTag, duplicates are always keyed on the family type id. So even in
            // instance mode, only the first picked instance of each type receives a mark.
            Reference r = uidoc.Selection.PickObject(ObjectType.Element, new ReturnCategoryFilter(), "Select element to change type");
            if (doc.GetElement(r).GetType().Name == "FamilyInstance")
            {
                FamilyInstance myFam = doc.GetElement(r) as FamilyInstance;
                FamilySymbol mySym = myFam.Symbol;
                CurrentElementId = mySym.Id;
                if (!WasPicked(TypeWasPicked) && myFam != null)
                {

                    TypeWasPicked.Add(CurrentElementId);
                    ElementNumber = (I + iStart - 1).ToString();

                    if (ByType)
                    {
                        mySym.get_Parameter(BuiltInParameter.WINDOW_TYPE_ID).Set(newTagString);
                    }

                    if (ByInstance)
                    {
                        myFam.get_Parameter(BuiltInParameter.ALL_MODEL_MARK).Set(newTagString);
                    }

                    I++;
                    doc.Regenerate();
                    _commandData.Application.ActiveUIDocument.RefreshActiveView();


                }



            }

        }
        /// <summary>
        /// Sets the type mark of unused family types to their element id
        /// </summary>
        /// <param name="commandData">Revit External command data</param>
        /// <param name="document">Revit document</param>
        private void SetUnusedElements(ExternalCommandData commandData, Document document)
        {
            UIDocument revitUiDocument = commandData.Application.ActiveUIDocument;
            // Cleared first because the list is static and would otherwise keep types from a
            // previous run.
            UnusedElementSymbols.Clear();
            var elementCollector = new FilteredElementCollector(document)
                .OfCategory(CurrentCategory)
                .OfClass(typeof(FamilySymbol));
            var symbols = new List<FamilySymbol>();
            var symbols2 = new List<FamilySymbol>();
            foreach (FamilySymbol fs in elementCollector)
            {
                symbols.Add(fs);
            }

            FilteredElementCollector collector =
                new FilteredElementCollector(document)
                    .OfCategory(CurrentCategory)
                    .OfClass(typeof(FamilyInstance));

            // Gathers the type of every placed instance of the category; a type is unused when
            // none of these ids matches it.
            foreach (FamilyInstance familyInstance in collector)
            {
                FamilySymbol fs = familyInstance.Symbol;
                symbols2.Add(fs);
            }


            // Nested comparison by id; the cost grows with types times instances.
            foreach (FamilySymbol fs in symbols)
            {
                bool found = false;

                foreach (FamilySymbol ef in symbols2)
                {
                    if (fs.Id == ef.Id)
                    {
                        found = true;
                        break;
                    }

                }
                if (found == false)
                {
                    UnusedElementSymbols.Add(fs);
                }
            }

            // Each unused type gets its own element id as type mark, for example a type with id
            // 345678 gets "345678".
            foreach (FamilySymbol symbol in UnusedElementSymbols)
            {
                symbol.get_Parameter(BuiltInParameter.WINDOW_TYPE_ID).Set(symbol.Id.ToString());
            }

        }


        /// <summary>
        ///  Load all grids in document and convert to dictionary
        /// </summary>
        /// <param name="doc">Revit document</param>
        public static Dictionary<string, Grid> GridInstancesToDictionary(Document doc)
        {
            // Filters by both class and the grids category, then keys each grid by its name;
            // ToDictionary throws if two grids share a name.
            var gridDictionary = from Grid gridInstance in new FilteredElementCollector(doc).WherePasses(new ElementClassFilter(typeof(Grid))).WherePasses(new ElementCategoryFilter(BuiltInCategory.OST_Grids))
                                 select gridInstance;
            return gridDictionary.ToDictionary(cField => cField.Name);
        }

        /// <summary>
        /// Used to determine if there are elements in the model to add view specific 
        /// elements such as tags and dimensions to.
        /// </summary>
        /// <param name="commandData">Revit External command data</param>
        private bool CheckForElements(ExternalCommandData commandData)
        {
            var result = false;
            // Shows the no-elements dialog and returns false when the active view holds no element
            // of the selected category, which makes Execute cancel before any transaction starts.
            if (RevitCategories.ViewContainsElements(commandData, ActiveView, RevitCategories.ReturnCategory()) == false)
            {
                MessageDialogs.ShowNoElementsDialog(frmGeneralNumber.CurrentCatString);
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }



        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {

            var application = commandData.Application;
            var activeDocument = application.ActiveUIDocument;
            revitApplication = application.Application;
            doc = activeDocument.Document;
            _commandData = commandData;
            UIDocument uidoc = new UIDocument(doc);

            // All options are copied into statics once per run, so later changes to the form do
            // not affect a run in progress.
            StartFrom = frmGeneralNumber.StartFrom;
            Prefix = frmGeneralNumber.Prefix;
            Suffix = frmGeneralNumber.Suffix;
            ByInstance = frmGeneralNumber.ByInstance;
            ByType = frmGeneralNumber.ByType;
            RenumberUnusedTypes = frmGeneralNumber.RenumberDuplicates;
            // SelectCategory must be set before ReturnCategory is read here and in
            // CheckForElements, which both depend on it.
            RevitCategories.SelectCategory = frmGeneralNumber.CurrentCategoryEnum;
            CurrentCategory = RevitCategories.ReturnCategory();
            // Needed because the grid map is static and survives between runs of the command.
            _wasPickedList.Clear();
            GridsDictionary.Clear();

            ActiveView = doc.ActiveView;
            I = 1;
            int iStart;
            // If StartFrom is not a whole number, TryParse leaves iStart at 0, so numbering starts
            // at 0.
            int.TryParse(StartFrom, out iStart);

            if (!CheckForElements(commandData))
                return Result.Cancelled;


            // The transaction is opened only when no other transaction is active and the model is
            // writable; the unused-type pass runs inside it, and only for type numbering with that
            // option on.
            if (doc.IsModifiable == false && doc.IsReadOnly == false)
            {
                StartTransaction(commandData, "Renumber General");
                if (ByType && RenumberUnusedTypes)
                    SetUnusedElements(commandData, doc);
            }
            else
            {
                string message1 = "The model is in 'Read Only' mode." +
                                        Environment.NewLine +
                                        "Re-load TALNELIA Tools and try the command again and don't open the model as read only!";
                const string title = "Model is in 'Read Only mode'";
                MessageDialogs.ShowProductDialog(title, message1);
                return Result.Cancelled;
            }

            

            try

            {

                // Loops until PickObject throws; each pass numbers at most one element.
                while (true)
                {
                    PickNewTag(commandData, uidoc, iStart);
                }
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                // Cancelling a pick is the normal end: the transaction is finished through the
                // base class with a dialog, and the view refreshed.
                FinishTransactionWithDialog(TransactionMgr.CurrentCommand.General);
                _commandData.Application.ActiveUIDocument.RefreshActiveView();
                return Result.Cancelled;
            }
            catch (Exception ex)
            {
                // Any other failure rolls back the whole transaction, so no numbers from this run
                // are kept, and the error text is returned to Revit.
                TransactionMgr.ActiveTransaction.RollBack();
                message = ex.Message;
                return Result.Failed;
            }
        }

    }






}
