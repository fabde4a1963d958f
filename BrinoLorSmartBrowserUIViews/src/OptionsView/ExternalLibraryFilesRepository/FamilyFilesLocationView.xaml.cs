using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView.ExternalLibraryFilesRepository;

/// <summary>
/// Interaction logic for FamilyFilesLocationView.xaml
/// </summary>
public partial class FamilyFilesLocationView
{
    /// <summary>
    /// Builds the control tree declared in FamilyFilesLocationView.xaml.
    /// </summary>
    public FamilyFilesLocationView()
    {
        InitializeComponent();
    }
}
