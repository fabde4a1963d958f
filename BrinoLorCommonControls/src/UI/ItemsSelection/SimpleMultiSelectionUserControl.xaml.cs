/*
 * WPF user control code-behind; its constructor builds the visual tree declared in the paired
 * XAML.
 */
using System.Windows.Controls;

namespace BrinoLor.CommonControls.UI.ItemsSelection;

/// <summary>
/// Interaction logic for SimpleMultiSelectionUserControl.xaml
/// </summary>
public partial class SimpleMultiSelectionUserControl : UserControl
{
    public SimpleMultiSelectionUserControl()
    {
        // Named XAML elements stay null until this generated call has run.
        InitializeComponent();
    }
}
