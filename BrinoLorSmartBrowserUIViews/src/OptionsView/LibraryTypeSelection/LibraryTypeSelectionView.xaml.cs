/*
 * Code-behind for a UserControl with no logic of its own; its constructor only loads the XAML
 * markup.
 */
namespace BrinoLor.SmartBrowser.UI.Views.OptionsView.LibraryTypeSelection;

using System.Windows.Controls;

/// <summary>
/// Interaction logic for LibraryTypeSelectionView.xaml
/// </summary>
public partial class LibraryTypeSelectionView : UserControl
{
    public LibraryTypeSelectionView()
    {
        InitializeComponent();
    }
}
