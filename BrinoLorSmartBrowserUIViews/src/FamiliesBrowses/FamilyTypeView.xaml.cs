using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.FamiliesBrowses;

/// <summary>
/// Interaction logic for FamilyTypeView.xaml
/// </summary>
public partial class FamilyTypeView : UserControl
{
    public FamilyTypeView()
    {
        // Creates cbFamilyType and UnselectedText1; both fields are null before this call.
        InitializeComponent();
    }
}
