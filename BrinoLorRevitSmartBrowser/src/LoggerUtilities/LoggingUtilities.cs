using System.IO;

namespace BrinoLor.Revit.SmartBrowser.LoggerUtilities
{
    public static class LoggingUtilities
    {
        /// <summary>
        /// Appends the text, with the time, to this add-in's log file in its data folder.
        /// </summary>
        public static void WriteToLogFile(string text)
        {
            Directory.CreateDirectory(SBGlobalConstants.AddInDataFolder);
            File.AppendAllText(Path.Combine(SBGlobalConstants.AddInDataFolder, "SmartBrowser.log"), $"{DateTime.Now:s} {text}{Environment.NewLine}");
        }
    }
}
