using System.Windows;
using BrinoLor.SmartBrowser.Models.BrowserSettings;
using BrinoLor.Wpf.Extensions.Base;

namespace BrinoLor.SmartBrowser.UI.ViewModels.OptionsViewModel
{
    /// <summary>
    /// The options window's state: its library tree, the library chosen in it, and which option
    /// buttons and remove actions the window offers for that library.
    /// </summary>
    public class OptionsMainViewModel : ViewModelBase
    {
        private bool _enableOptionButton;
        private bool _enableInformationButton;
        private bool _ifNullEnableOptionButton;
        private bool _enableOptionButtonIfNotCloud;
        private bool _enabledQuickUpdateButton;
        private bool _enabledManageButton;
        private bool _isLoggedIn;
        private Visibility _removeLocalFromListVisibility = Visibility.Visible;
        private Visibility _removeShareCloudVisibility = Visibility.Collapsed;
        private LibraryLocation _activeLibrary;

        public OptionsMainViewModel(IEnumerable<LibraryLocation> libraries)
        {
            LibraryTreeViewModel = new LibraryTreeViewModel(this, libraries);
        }

        public LibraryTreeViewModel LibraryTreeViewModel { get; }

        public LibraryLocation ActiveLibrary
        {
            get => _activeLibrary;
            set
            {
                SetProperty(ref _activeLibrary, value);
                OnPropertyChanged(nameof(IsCloud));
            }
        }

        public bool IsCloud => ActiveLibrary?.StorageType == LibraryStorageType.Cloud;

        /// <summary>
        /// Cloud sign-in is not part of these libraries: false unless the host sets it.
        /// </summary>
        public bool IsLoggedIn { get => _isLoggedIn; set => SetProperty(ref _isLoggedIn, value); }

        public bool EnableOptionButton { get => _enableOptionButton; set => SetProperty(ref _enableOptionButton, value); }
        public bool EnableInformationButton { get => _enableInformationButton; set => SetProperty(ref _enableInformationButton, value); }
        public bool IfNullEnableOptionButton { get => _ifNullEnableOptionButton; set => SetProperty(ref _ifNullEnableOptionButton, value); }
        public bool EnableOptionButtonIfNotCloud { get => _enableOptionButtonIfNotCloud; set => SetProperty(ref _enableOptionButtonIfNotCloud, value); }
        public bool EnabledQuickUpdateButton { get => _enabledQuickUpdateButton; set => SetProperty(ref _enabledQuickUpdateButton, value); }
        public bool EnabledManageButton { get => _enabledManageButton; set => SetProperty(ref _enabledManageButton, value); }
        public Visibility RemoveLocalFromListVisibility { get => _removeLocalFromListVisibility; set => SetProperty(ref _removeLocalFromListVisibility, value); }
        public Visibility RemoveShareCloudVisibility { get => _removeShareCloudVisibility; set => SetProperty(ref _removeShareCloudVisibility, value); }

        /// <summary>
        /// A library is chosen, and a cloud one only for a signed-in user.
        /// </summary>
        public bool CanManageLibrary(object parameter)
        {
            return ActiveLibrary != null && (!IsCloud || IsLoggedIn);
        }
    }
}
