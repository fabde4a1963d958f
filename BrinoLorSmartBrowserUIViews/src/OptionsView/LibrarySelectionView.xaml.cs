using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView;

/// <summary>
/// Interaction logic for LibrarySelectionView.xaml
/// </summary>
public partial class LibrarySelectionView
{
    /// <summary>
    /// Builds the control tree declared in LibrarySelectionView.xaml.
    /// </summary>
    public LibrarySelectionView()
    {
        InitializeComponent();
    }
}
