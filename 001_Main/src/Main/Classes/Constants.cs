namespace TALNELIA
{
    /// <summary>
    /// The Revit version the add-in is installed for, and where that version keeps its add-ins.
    /// </summary>
    public static class Constants
    {
        public static string RevitVersionCheck()
        {
            return "2016";
        }

        /// <summary>
        /// The add-ins folder of a Revit version, under the application data folder.
        /// </summary>
        public static string RevitVersionPath(string version)
        {
            return "\\Autodesk\\Revit\\Addins\\" + version + "\\";
        }
    }
}

namespace TALNELIA.Common
{
    /// <summary>
    /// Registry key and value names of the Change Case overrides dialog.
    /// </summary>
    public static class TALNELIA_Command_ChangeTextCase
    {
        public const string RegKeyPath = "Software\\TALNELIA\\RevitTools\\3.0.0\\ChangeCaseOverrides";
        public const string RegUnitsKeyLeft = "Left";
        public const string RegUnitsKeyTop = "Top";
        public const string RegUnitsKeyPreferredTab = "PreferredTab";
        public const string RegUnitsKeyInitializeLists = "InitializeLists";
    }
}
