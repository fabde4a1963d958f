/*
 * Code-behind for a XAML view; its constructor only loads the markup and adds no logic.
 */
using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView.CompanyLibraryRepository;

/// <summary>
/// Interaction logic for CompanyStorageLocationView.xaml
/// </summary>
public partial class CompanyStorageLocationView
{
    public CompanyStorageLocationView()
    {
        InitializeComponent();
    }
}
