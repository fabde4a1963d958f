using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.FamiliesBrowses;

/// <summary>
/// Interaction logic for TopFamiliesBySizeView.xaml
/// </summary>
public partial class TopFamiliesBySizeView : UserControl
{
    public TopFamiliesBySizeView()
    {
        // Loads the XAML; the FamilyDataGrid field stays null until this call returns.
        InitializeComponent();
    }
}
