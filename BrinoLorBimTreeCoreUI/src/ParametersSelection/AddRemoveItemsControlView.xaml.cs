/*
 * Code-behind for a user control with no logic of its own beyond loading its XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;


namespace BrinoLor.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for AddRemoveItemsControlView.xaml
    /// </summary>
    public partial class AddRemoveItemsControlView : UserControl
    {
        public AddRemoveItemsControlView()
        {
            InitializeComponent();
        }
    }
}
