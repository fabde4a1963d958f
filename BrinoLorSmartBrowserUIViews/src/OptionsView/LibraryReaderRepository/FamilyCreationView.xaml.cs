using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView.LibraryReaderRepository;

/// <summary>
/// Interaction logic for FamilyCreationView.xaml
/// </summary>
public partial class FamilyCreationView
{
    /// <summary>
    /// Builds the control tree declared in FamilyCreationView.xaml.
    /// </summary>
    public FamilyCreationView()
    {
        InitializeComponent();
    }
}
