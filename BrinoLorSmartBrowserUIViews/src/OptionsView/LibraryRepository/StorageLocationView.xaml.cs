using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView.LibraryRepository;

/// <summary>
/// Interaction logic for StorageLocationView.xaml
/// </summary>
public partial class StorageLocationView
{
    /// <summary>
    /// Builds the control tree declared in StorageLocationView.xaml.
    /// </summary>
    public StorageLocationView()
    {
        InitializeComponent();
    }
}
