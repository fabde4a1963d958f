using System.Windows;

namespace BrinoLor.CommonControls.UI.GetValueViews;

/// <summary>
/// Interaction logic for SelectItemWithListView.xaml
/// </summary>
public partial class SelectItemWithListView : Window
{
    public SelectItemWithListView()
    {
        InitializeComponent();
    }

    private void OkButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
    }
}
