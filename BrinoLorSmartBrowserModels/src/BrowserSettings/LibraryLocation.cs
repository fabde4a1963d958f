namespace BrinoLor.SmartBrowser.Models.BrowserSettings
{
    /// <summary>
    /// Where the families of a library are stored.
    /// </summary>
    public enum LibraryStorageType
    {
        Local,
        Company,
        Cloud
    }

    /// <summary>
    /// A library that the browser knows, as the options' library tree shows it.
    /// </summary>
    public class LibraryLocation
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public LibraryStorageType StorageType { get; set; }
    }
}
