using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView;

/// <summary>
/// Interaction logic for LoadExistingLibraryView.xaml
/// </summary>
public partial class LoadExistingLibraryView
{
    /// <summary>
    /// Builds the control tree declared in LoadExistingLibraryView.xaml.
    /// </summary>
    public LoadExistingLibraryView()
    {
        InitializeComponent();
    }
}
