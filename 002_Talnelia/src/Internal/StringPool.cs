/*
 * Looks up the licensing UI's strings by integer id and supplies blank bitmaps for the banner.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Talnelia.Licensing.Internal
{
    /// <summary>
    /// The strings of the licensing forms and controls, by id.
    /// </summary>
    internal static class StringPool
    {
        /// <summary>
        /// The ids are not consecutive, and only the listed ids exist.
        /// </summary>
        private static readonly Dictionary<int, string> Strings = new Dictionary<int, string>
        {
            { 4787, "LicenseControl" },
            { 4816, "License" },
            { 4831, "License Status" },
            { 4860, "webBrowser" },
            { 4883, "about:blank" },
            { 4916, "closeButton" },
            { 4933, "Close" },
            { 4944, "Microsoft Sans Serif" },
            { 4985, "descriptionLabel" },
            { 5028, "Product Description" },
            { 5067, "messageLabel" },
            { 5100, "infoLabel" },
            { 5129, "Please contact support@vendor.example to renew your license." },
            { 5254, "banner" },
            { 5277, "LicenseMessage" },
            { 5306, "https://vendor.example" },
            { 5345, "piPoweredByTalnelia" },
            { 5382, "Powered by Talnelia" },
            { 5447, "piBlocks" },
            { 5484, "bannerPanel" },
            { 5517, "TalneliaBanner" }
        };

        public static string ReadString(int id)
        {
            // An id that is not in the table throws KeyNotFoundException.
            return Strings[id];
        }
    }

    /// <summary>
    /// The banner's pictures: blank placeholders of the size the banner shows them.
    /// </summary>
    internal static class Images
    {
        public static Image TalneliaText
        {
            // Each read makes a new, fully transparent 76 by 33 bitmap, so two reads give two
            // separate objects.
            get { return new Bitmap(76, 33); }
        }

        public static Image TalneliaBlocks
        {
            get { return new Bitmap(25, 30); }
        }
    }
}
