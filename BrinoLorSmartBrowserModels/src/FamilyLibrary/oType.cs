namespace BrinoLor.SmartBrowser.Models.FamilyLibrary
{
    /// <summary>
    /// A family type of a library's family.
    /// </summary>
    public class oType
    {
        public string Name { get; set; }
        public oFamily Family { get; set; }
    }
}
