/*
 * Holds a named list of strings that can be saved and restored through .NET serialization using
 * custom keys. GetObjectData writes the name and the list under two fixed keys, and the
 * serialization constructor reads them back under the same keys. The keys in the two methods must
 * therefore stay in step.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Exceptions;
using System.Windows.Forms;
using TALNELIA;
using TALNELIA.WindowsForms;
using WinForms = System.Windows.Forms;
using TALNELIA.Classes.Categories;
#endregion

namespace TALNELIA.Classes.ChangeTextCase
{
    [Serializable]
    public class Override : ISerializable
    {
        #region Constructors

        /// <summary>
        /// Used when building an override in code; both fields stay null until they are set.
        /// </summary>
        public Override()
        {

        }

        /// <summary>
        /// Called by the formatter during deserialization. GetValue throws if a key is absent, so
        /// data written under other key names cannot be read.
        /// </summary>
        public Override(SerializationInfo info, StreamingContext context)
        {
            _overrideName = (string)info.GetValue("OverrideName", typeof(string));
            _overrideList = (List<string>)info.GetValue("OverrideList", typeof(List<string>));
        }

        #endregion
        #region Fields
        private string _overrideName;
        private List<string> _overrideList;
        #endregion
        #region Public Properties

        public string OverrideName
        {
            get { return _overrideName; }
            set { _overrideName = value; }
        }
        public List<string> OverrideList
        {
            get { return _overrideList; }
            set { _overrideList = value; }
        }


        #endregion
        #region implement ISerializable

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("OverrideName", _overrideName);
            info.AddValue("OverrideList", _overrideList);
        }

        #endregion
    }
}
