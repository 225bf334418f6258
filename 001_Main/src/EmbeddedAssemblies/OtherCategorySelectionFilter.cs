/*
 * Acts as a Revit selection filter so that an interactive pick accepts only text note elements.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace EmbeddedAssemblies
{
    internal class OtherCategorySelectionFilter: ISelectionFilter
    {
        public OtherCategorySelectionFilter()
        {
        }

        bool ISelectionFilter.AllowElement(Element element)
        {
            // The category id's integer is compared with the built-in category value, and a null
            // category short-circuits to false.
            if (element.Category != null && element.Category.Id.IntegerValue.Equals((int)BuiltInCategory.OST_TextNotes))
            {
                return true;
            }
            return false;
        }

        bool ISelectionFilter.AllowReference(Reference reference, XYZ position)
        {
            return false;
        }
    }
}
