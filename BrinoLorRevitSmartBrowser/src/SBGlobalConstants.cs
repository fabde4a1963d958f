using System.IO;

namespace BrinoLor.Revit.SmartBrowser
{
    public static class SBGlobalConstants
    {
        /// <summary>
        /// The version of the library's XML that this add-in writes.
        /// </summary>
        public const string XML_Version = "1.0";

        /// <summary>
        /// This add-in's folder of the user's application data; a setting, so that it can point
        /// elsewhere.
        /// </summary>
        public static string AddInDataFolder { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BrinoLor", "SmartBrowser");
    }
}
