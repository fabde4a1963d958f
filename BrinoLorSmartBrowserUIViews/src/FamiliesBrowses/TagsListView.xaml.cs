using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.FamiliesBrowses;

/// <summary>
/// Interaction logic for TagsListView.xaml
/// </summary>
public partial class TagsListView : UserControl
{
    public TagsListView()
    {
        // Loads TagsListView.xaml; the listBox field stays null until this call returns.
        InitializeComponent();
    }
}
