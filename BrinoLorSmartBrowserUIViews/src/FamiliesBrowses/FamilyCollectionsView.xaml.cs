using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.FamiliesBrowses;

/// <summary>
/// Interaction logic for FamilyCollectionsView.xaml
/// </summary>
public partial class FamilyCollectionsView : UserControl
{
    public FamilyCollectionsView()
    {
        // Creates cbLibraryRepository and UnselectedText1; both fields are null before this call.
        InitializeComponent();
    }
}
