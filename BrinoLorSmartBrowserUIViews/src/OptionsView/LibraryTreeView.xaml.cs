/*
 * Turns selection changes in a library tree into button and visibility state on the options main
 * view model, which is reached through the tree's LibraryTreeViewModel data context. Selecting a
 * LibraryLocation makes it the active location and enables the options. Selecting a
 * StorageLoacationViewModel node disables them. After either case, the quick update and manage
 * buttons are recomputed from the flags set here.
 */
using BrinoLor.SmartBrowser.Models.BrowserSettings;
using System.Windows;
using System.Windows.Controls;
using BrinoLor.SmartBrowser.UI.ViewModels.OptionsViewModel;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView;

/// <summary>
/// Interaction logic for LibraryTreeView.xaml
/// </summary>
public partial class LibraryTreeView
{
    public LibraryTreeView()
    {
        InitializeComponent();
    }

    private void TreeViewSelectionChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        var viewModel = DataContext as ViewModels.OptionsViewModel.LibraryTreeViewModel;
        if (e.NewValue is LibraryLocation libraryLocation)
        {
            viewModel.SetActiveLibraryLocation(libraryLocation);
            // The option button depends on CanManageLibrary, called with null, while the
            // information button and IfNullEnableOptionButton are switched on for any location.
            viewModel.OptionsMainVm.EnableOptionButton = viewModel.OptionsMainVm.CanManageLibrary(null);
            viewModel.OptionsMainVm.EnableInformationButton = true;
            viewModel.OptionsMainVm.IfNullEnableOptionButton = true;
            // Cloud locations show the share-cloud removal action and hide the local one; every
            // other storage type does the reverse.
            if (libraryLocation.StorageType == LibraryStorageType.Cloud)
            {
                viewModel.OptionsMainVm.RemoveLocalFromListVisibility = Visibility.Collapsed;
                viewModel.OptionsMainVm.RemoveShareCloudVisibility = Visibility.Visible;
            }
            else
            {
                viewModel.OptionsMainVm.RemoveLocalFromListVisibility = Visibility.Visible;
                viewModel.OptionsMainVm.RemoveShareCloudVisibility = Visibility.Collapsed;
            }
        }
        else if (e.NewValue is StorageLoacationViewModel)
        {
            viewModel.OptionsMainVm.EnableOptionButton = false;
            viewModel.OptionsMainVm.IfNullEnableOptionButton = false;
            viewModel.OptionsMainVm.EnableInformationButton = false;
            viewModel.OptionsMainVm.EnableOptionButtonIfNotCloud = false;
        }

        // This runs for any new selection. Both buttons need IfNullEnableOptionButton, and also
        // IsLoggedIn when IsCloud is true; for example, a cloud library while logged out gives
        // false.
        if(viewModel?.OptionsMainVm != null)
        {
            viewModel.OptionsMainVm.EnabledQuickUpdateButton =
                viewModel.OptionsMainVm.IfNullEnableOptionButton &&
                (!viewModel.OptionsMainVm.IsCloud || viewModel.OptionsMainVm.IsLoggedIn);
            viewModel.OptionsMainVm.EnabledManageButton =
                viewModel.OptionsMainVm.IfNullEnableOptionButton &&
                (!viewModel.OptionsMainVm.IsCloud || viewModel.OptionsMainVm.IsLoggedIn);
        }
    }
}
