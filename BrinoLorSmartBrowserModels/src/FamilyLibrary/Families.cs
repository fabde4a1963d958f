namespace BrinoLor.SmartBrowser.Models.FamilyLibrary
{
    /// <summary>
    /// A family library: its family files.
    /// </summary>
    public class Families
    {
        public List<oFamily> Family { get; set; } = new List<oFamily>();
    }
}
