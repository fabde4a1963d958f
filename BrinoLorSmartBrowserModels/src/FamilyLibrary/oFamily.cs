namespace BrinoLor.SmartBrowser.Models.FamilyLibrary
{
    /// <summary>
    /// A family file of a library.
    /// </summary>
    public class oFamily
    {
        public string FamilyName { get; set; }
        public string Path { get; set; }
    }
}
