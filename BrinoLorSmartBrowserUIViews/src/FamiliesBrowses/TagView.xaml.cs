using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.FamiliesBrowses;

/// <summary>
/// Interaction logic for TagView.xaml
/// </summary>
public partial class TagView : UserControl
{
    public TagView()
    {
        // Builds the tree from TagView.xaml; touch elements only after this call.
        InitializeComponent();
    }
}
