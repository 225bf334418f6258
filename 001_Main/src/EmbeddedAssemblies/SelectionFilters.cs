/*
 * Two Revit selection filters limit interactive picking to whole elements of one category each,
 * compared by the category's integer id; references such as faces or edges are always refused.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using TALNELIA.Classes.Categories;

namespace EmbeddedAssemblies
{
    /// <summary>
    /// A single Element selection filter for Revit Categories.
    /// </summary>
    internal class ReturnCategoryFilter : ISelectionFilter
    {
        #region ISelectionFilter
        bool ISelectionFilter.AllowElement(Element element)
        {
            // An element without a category gives a null int?, and Equals on an empty Nullable
            // with a boxed int returns false, so such elements are rejected.
            var category = element.Category?.Id.IntegerValue;

            if (category.Equals((int)RevitCategories.ReturnCategory()))
                return true;

            return false;
        }

        bool ISelectionFilter.AllowReference(Reference reference, XYZ position)
        {
            return false;
        }
        #endregion
    }

    /// <summary>
    /// A single Element selection filter for doors.
    /// </summary>
    internal class DoorCategoryFilter : ISelectionFilter
    {
        #region ISelectionFilter
        bool ISelectionFilter.AllowElement(Element element)
        {
            var category = element.Category?.Id.IntegerValue;

            if (category.Equals((int)BuiltInCategory.OST_Doors))
                return true;

            return false;
        }

        bool ISelectionFilter.AllowReference(Reference reference, XYZ position)
        {
            return false;
        }
        #endregion
    }
}
