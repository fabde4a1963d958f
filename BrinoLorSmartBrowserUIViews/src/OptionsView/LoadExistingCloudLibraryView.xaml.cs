using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView;

/// <summary>
/// Interaction logic for LoadExistingCloudLibraryView.xaml
/// </summary>
public partial class LoadExistingCloudLibraryView
{
    /// <summary>
    /// Builds the control tree declared in LoadExistingCloudLibraryView.xaml.
    /// </summary>
    public LoadExistingCloudLibraryView()
    {
        InitializeComponent();
    }
}
