namespace BrinoLor.Revit.SmartBrowser.CgTraderWeb
{
    public static class Functions
    {
        /// <summary>
        /// The date to the minute, as "yyyyMMdd_HHmm" for a file name, else "yyyy-MM-dd HH:mm".
        /// </summary>
        public static string GetTimestampWithHoursAndMinutes(DateTime date, bool forFileName)
        {
            return date.ToString(forFileName ? "yyyyMMdd_HHmm" : "yyyy-MM-dd HH:mm");
        }
    }
}
