/*
 * Code-behind for a control with two data grids whose PreviewKeyDown handlers pass the pressed key
 * to the SelectRowByKeyPress extension, so each grid gets the key before its own handling.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using BrinoLor.Common.ExtensionMethods;

namespace BrinoLor.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for SelectedParameterView.xaml
    /// </summary>
    public partial class SelectedParameterView : UserControl
    {
        public SelectedParameterView()
        {
            InitializeComponent();
        }

        private void AvailableParametersDatagrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from the key handling is swallowed so it never escapes the key event,
            // and e.Handled is left unset, so the key still reaches the grid.
            try
            {
                if (sender is DataGrid dataGrid)
                {
                    dataGrid.SelectRowByKeyPress(e.Key);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void SelectedParametersDatagrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender is DataGrid dataGrid)
                {
                    dataGrid.SelectRowByKeyPress(e.Key);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }
}
