using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView;

/// <summary>
/// Interaction logic for OptionSelectionView.xaml
/// </summary>
public partial class OptionSelectionView
{
    /// <summary>
    /// Builds the control tree declared in OptionSelectionView.xaml.
    /// </summary>
    public OptionSelectionView()
    {
        InitializeComponent();
    }
}
