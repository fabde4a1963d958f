using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView;

/// <summary>
/// Interaction logic for ManageLibrarySelectionView.xaml
/// </summary>
public partial class ManageLibrarySelectionView
{
    /// <summary>
    /// Builds the control tree declared in ManageLibrarySelectionView.xaml.
    /// </summary>
    public ManageLibrarySelectionView()
    {
        InitializeComponent();
    }
}
