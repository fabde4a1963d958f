using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView;

/// <summary>
/// Interaction logic for LibraryLoadSelectionView.xaml
/// </summary>
public partial class LibraryLoadSelectionView
{
    /// <summary>
    /// Builds the control tree declared in LibraryLoadSelectionView.xaml.
    /// </summary>
    public LibraryLoadSelectionView()
    {
        InitializeComponent();
    }
}
