namespace TALNELIA.Common
{
    /// <summary>
    /// Registry key and value names of the Change Case overrides dialog.
    /// </summary>
    public static class TALNELIA_Command_ChangeTextCase
    {
        /// <summary>
        /// These are persisted registry names. Renaming the path or a value name leaves values
        /// already written under the old name unread.
        /// </summary>
        public const string RegKeyPath = "Software\\TALNELIA\\RevitTools\\3.0.0\\ChangeCaseOverrides";
        public const string RegUnitsKeyLeft = "Left";
        public const string RegUnitsKeyTop = "Top";
        public const string RegUnitsKeyPreferredTab = "PreferredTab";
        public const string RegUnitsKeyInitializeLists = "InitializeLists";
    }
}
