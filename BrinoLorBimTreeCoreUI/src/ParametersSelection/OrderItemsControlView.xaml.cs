/*
 * Code-behind for a user control with no logic of its own, only loading its XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace BrinoLor.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for OrderItemsControlView.xaml
    /// </summary>
    public partial class OrderItemsControlView : UserControl
    {
        public OrderItemsControlView()
        {
            InitializeComponent();
        }
    }
}
