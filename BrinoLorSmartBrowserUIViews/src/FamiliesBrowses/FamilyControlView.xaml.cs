using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.FamiliesBrowses;

/// <summary>
/// Interaction logic for FamilyControlView.xaml
/// </summary>
public partial class FamilyControlView : UserControl
{
    public FamilyControlView()
    {
        // Builds the tree from FamilyControlView.xaml; touch elements only after this call.
        InitializeComponent();
    }
}
