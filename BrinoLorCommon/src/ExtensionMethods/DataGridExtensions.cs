using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace BrinoLor.Common.ExtensionMethods;

public static class DataGridExtensions
{
    /// <summary>
    /// Selects, and scrolls to, the next row after the current one, wrapping round, whose first
    /// column's text starts with the typed letter or digit. Other keys change nothing.
    /// </summary>
    public static void SelectRowByKeyPress(this DataGrid dataGrid, Key key)
    {
        string typed = key >= Key.A && key <= Key.Z ? key.ToString()
            : key >= Key.D0 && key <= Key.D9 ? ((char)('0' + (key - Key.D0))).ToString()
            : key >= Key.NumPad0 && key <= Key.NumPad9 ? ((char)('0' + (key - Key.NumPad0))).ToString()
            : null;
        var items = dataGrid.Items.Cast<object>().ToList();
        if (typed == null || items.Count == 0 || dataGrid.Columns.Count == 0)
            return;

        for (int i = 1; i <= items.Count; i++)
        {
            var item = items[(dataGrid.SelectedIndex + i + items.Count) % items.Count];
            if (FirstColumnText(dataGrid, item)?.StartsWith(typed, StringComparison.OrdinalIgnoreCase) == true)
            {
                dataGrid.SelectedItem = item;
                dataGrid.ScrollIntoView(item);
                return;
            }
        }
    }

    private static string FirstColumnText(DataGrid dataGrid, object item)
    {
        var column = dataGrid.Columns[0];
        if ((column as DataGridBoundColumn)?.Binding is Binding binding && !string.IsNullOrEmpty(binding.Path?.Path))
            return item.GetType().GetProperty(binding.Path.Path)?.GetValue(item)?.ToString();
        return (column.GetCellContent(item) as TextBlock)?.Text;
    }
}
