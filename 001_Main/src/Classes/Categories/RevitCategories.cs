/*
 * Maps a chosen model category to its Revit built-in category and tests whether a given view shows
 * any elements of it. The choice is held in the static SelectCategory, which must be set before
 * ReturnCategory or ViewContainsElements is called. ViewContainsElements picks one of the
 * ViewContains helpers based on that choice. Each helper collects the elements visible in the
 * view, filtered by the passed category and an element class, and returns true when at least one
 * matches.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Exceptions;
using TALNELIA;
using TALNELIA.WindowsForms;

using WinForms = System.Windows.Forms;


#endregion

namespace TALNELIA.Classes.Categories
{
    public class RevitCategories
    {
        #region Fields

        /// <summary>
        /// Static, so one choice is shared by every caller in the process; it defaults to the first
        /// enum member, Casework.
        /// </summary>
        static CategoryEnum _selectCategory;

        #endregion
        #region Enumerations
        /// <summary>
        /// Each member has a case in both ReturnCategory and ViewContainsElements. A member added
        /// without both cases falls into the default branches.
        /// </summary>
        public enum CategoryEnum
        {
            Casework,
            Electrical_Fixtures,
            Electrical_Equipment,
            Floors_Architectural,
            Furniture,
            Grids,
            Lighting_Fixtures,
            Parking,
            Specialty_Equipment,
            Structural_Columns,
            Walls,
            Windows
        };
        #endregion

        #region Properties
        public static CategoryEnum SelectCategory
        {
            get { return _selectCategory; }
            set { _selectCategory = value; }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Example: with SelectCategory set to Floors_Architectural this returns OST_Floors, and
        /// Specialty_Equipment returns OST_SpecialityEquipment. The default branch is reached only
        /// by a value outside the declared members, which then maps to OST_Windows.
        /// </summary>
        public static BuiltInCategory ReturnCategory()
        {
            switch (SelectCategory)
            {
                case CategoryEnum.Casework:
                    return BuiltInCategory.OST_Casework;
                case CategoryEnum.Electrical_Equipment:
                    return BuiltInCategory.OST_ElectricalEquipment;
                case CategoryEnum.Electrical_Fixtures:
                    return BuiltInCategory.OST_ElectricalFixtures;
                case CategoryEnum.Floors_Architectural:
                    return BuiltInCategory.OST_Floors;
                case CategoryEnum.Furniture:
                    return BuiltInCategory.OST_Furniture;
                case CategoryEnum.Grids:
                    return BuiltInCategory.OST_Grids;
                case CategoryEnum.Lighting_Fixtures:
                    return BuiltInCategory.OST_LightingFixtures;

                case CategoryEnum.Parking:
                    return BuiltInCategory.OST_Parking;
                case CategoryEnum.Specialty_Equipment:
                    return BuiltInCategory.OST_SpecialityEquipment;
                case CategoryEnum.Structural_Columns:
                    return BuiltInCategory.OST_StructuralColumns;
                
                case CategoryEnum.Walls:
                    return BuiltInCategory.OST_Walls;
                case CategoryEnum.Windows:
                    return BuiltInCategory.OST_Windows;


                default:
                    return BuiltInCategory.OST_Windows;
            }
        }

        /// <summary>
        /// The helper is chosen from SelectCategory, not from cat, so cat should match that choice,
        /// typically the result of ReturnCategory. Example: SelectCategory Walls with cat OST_Walls
        /// collects Wall elements and returns true if the view shows one. The same choice with cat
        /// OST_Windows finds no Wall in that category and returns false. The document comes from
        /// the active UI document, so one must be open.
        /// </summary>
        public static bool ViewContainsElements(ExternalCommandData commandData, View activeView, BuiltInCategory cat)
        {
            Document doc = commandData.Application.ActiveUIDocument.Document;
            bool result = false;
            switch (SelectCategory)
            {
                case CategoryEnum.Casework:
                    result = ViewContainsFamilyInstances(doc, activeView, cat);
                    return result;
                case CategoryEnum.Electrical_Equipment:
                    result = ViewContainsFamilyInstances(doc, activeView, cat);
                    return result;
                case CategoryEnum.Electrical_Fixtures:
                    result = ViewContainsFamilyInstances(doc, activeView, cat);
                    return result;
                // Floors, grids and walls are not family instances, so they use a class filter for
                // Floor, Grid or Wall instead of FamilyInstance.
                case CategoryEnum.Floors_Architectural:
                    result = ViewContainsArchFloors(doc, activeView, cat);
                    return result;
                case CategoryEnum.Furniture:
                    result = ViewContainsFamilyInstances(doc, activeView, cat);
                    return result;
                case CategoryEnum.Grids:
                    result = ViewContainsGrids(doc, activeView, cat);
                    return result;
                case CategoryEnum.Lighting_Fixtures:
                    result = ViewContainsFamilyInstances(doc, activeView, cat);
                    return result;
                
                case CategoryEnum.Parking:
                    result = ViewContainsFamilyInstances(doc, activeView, cat);
                    return result;
                case CategoryEnum.Specialty_Equipment:
                    result = ViewContainsFamilyInstances(doc, activeView, cat);
                    return result;
                case CategoryEnum.Structural_Columns:
                    result = ViewContainsFamilyInstances(doc, activeView, cat);
                    return result;
                case CategoryEnum.Walls:
                    result = ViewContainsArchWall(doc, activeView, cat);
                    return result;
                case CategoryEnum.Windows:
                    result = ViewContainsFamilyInstances(doc, activeView, cat);
                    return result;

                // Reachable only with an undeclared enum value; returns the initial false.
                default:
                    return result;
            }
        }

        /// <summary>
        /// Passing the view id limits the collector to elements visible in that view. Both filters
        /// apply together, so an element must be in cat and also be a FamilyInstance. For example,
        /// a windows category with this filter counts placed window instances.
        /// </summary>
        public static bool ViewContainsFamilyInstances(Document doc, View activeView, BuiltInCategory cat)
        {
            FilteredElementCollector viewFamilyInstanceCollector = new FilteredElementCollector(doc, activeView.Id).OfCategory(cat).OfClass(typeof(FamilyInstance));

            List<Element> viewFamilyInstanceList = new List<Element>();
            viewFamilyInstanceList = viewFamilyInstanceCollector.ToList();

            // Returns true as soon as the filtered list has any element; a view with none returns
            // false.
            if(viewFamilyInstanceList.ToList().Count() != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as the family-instance helper, but it counts Ceiling elements of cat.
        /// </summary>
        public static bool ViewContainsCeilings(Document doc, View activeView, BuiltInCategory cat)
        {
            FilteredElementCollector viewCeilingCollector = new FilteredElementCollector(doc, activeView.Id).OfCategory(cat).OfClass(typeof(Ceiling));

            List<Element> viewCeilingList = new List<Element>();
            viewCeilingList = viewCeilingCollector.ToList();

            if (viewCeilingList.ToList().Count() != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts Floor elements of cat that are visible in the view.
        /// </summary>
        public static bool ViewContainsArchFloors(Document doc, View activeView, BuiltInCategory cat)
        {
            FilteredElementCollector viewFloorCollector = new FilteredElementCollector(doc, activeView.Id).OfCategory(cat).OfClass(typeof(Floor));

            List<Element> viewFloorList = new List<Element>();
            viewFloorList = viewFloorCollector.ToList();

            if (viewFloorList.ToList().Count() != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts Grid elements of cat that are visible in the view.
        /// </summary>
        public static bool ViewContainsGrids(Document doc, View activeView, BuiltInCategory cat)
        {
            FilteredElementCollector viewFloorCollector = new FilteredElementCollector(doc, activeView.Id).OfCategory(cat).OfClass(typeof(Grid));

            List<Element> viewFloorList = new List<Element>();
            viewFloorList = viewFloorCollector.ToList();

            if (viewFloorList.ToList().Count() != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts Wall elements of cat that are visible in the view.
        /// </summary>
        public static bool ViewContainsArchWall(Document doc, View activeView, BuiltInCategory cat)
        {
            FilteredElementCollector viewWallCollector = new FilteredElementCollector(doc, activeView.Id).OfCategory(cat).OfClass(typeof(Wall));

            List<Element> viewWallist = new List<Element>();
            viewWallist = viewWallCollector.ToList();

            if (viewWallist.ToList().Count() != 0)
            {
                return true;
            }
            return false;
        }
        #endregion
    }

}
