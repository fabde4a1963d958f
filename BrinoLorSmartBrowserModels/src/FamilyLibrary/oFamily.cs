namespace BrinoLor.SmartBrowser.Models.FamilyLibrary
{
    /// <summary>
    /// A family file of a library, with its category, its place in the library's folders and its
    /// types.
    /// </summary>
    public class oFamily
    {
        public string FamilyName { get; set; }
        public string Path { get; set; }
        public string PNGPath { get; set; }
        public string DWFXPath { get; set; }
        public long CategoryID { get; set; } = -1L;
        public string CategoryName { get; set; }
        public string RootFolder { get; set; }
        public string ParentFolderName { get; set; }
        public string FolderName { get; set; }
        public string DateModified { get; set; }
        public string XMLVersion { get; set; }
        public List<oType> Types { get; set; } = new List<oType>();
    }
}
