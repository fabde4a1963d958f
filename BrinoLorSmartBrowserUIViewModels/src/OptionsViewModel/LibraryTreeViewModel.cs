using BrinoLor.SmartBrowser.Models.BrowserSettings;
using BrinoLor.Wpf.Extensions.Base;

namespace BrinoLor.SmartBrowser.UI.ViewModels.OptionsViewModel
{
    /// <summary>
    /// The options' library tree: one node a storage type, holding its libraries.
    /// </summary>
    public class LibraryTreeViewModel : BindableBase
    {
        public LibraryTreeViewModel(OptionsMainViewModel optionsMainVm, IEnumerable<LibraryLocation> libraries)
        {
            OptionsMainVm = optionsMainVm;
            StorageLocations = libraries.GroupBy(l => l.StorageType)
                                        .Select(g => new StorageLoacationViewModel(g.Key, g.ToList()))
                                        .ToList();
        }

        public OptionsMainViewModel OptionsMainVm { get; }

        public List<StorageLoacationViewModel> StorageLocations { get; }

        public void SetActiveLibraryLocation(LibraryLocation libraryLocation)
        {
            OptionsMainVm.ActiveLibrary = libraryLocation;
        }
    }

    /// <summary>
    /// A node of the library tree grouping the libraries of one storage type.
    /// </summary>
    public class StorageLoacationViewModel : BindableBase
    {
        public StorageLoacationViewModel(LibraryStorageType storageType, List<LibraryLocation> libraries)
        {
            StorageType = storageType;
            Libraries = libraries;
        }

        public LibraryStorageType StorageType { get; }
        public string Name => StorageType.ToString();
        public List<LibraryLocation> Libraries { get; }
    }
}
