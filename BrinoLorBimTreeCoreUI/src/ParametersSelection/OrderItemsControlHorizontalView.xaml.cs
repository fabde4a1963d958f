/*
 * Code-behind for a horizontal user control that holds no logic, only loading its XAML content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace BrinoLor.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for OrderItemsControlHorizontalView.xaml
    /// </summary>
    public partial class OrderItemsControlHorizontalView : UserControl
    {
        public OrderItemsControlHorizontalView()
        {
            InitializeComponent();
        }
    }
}
