using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BrinoLor.Utilities;
using BrinoLor.Wpf.Extensions.Base;

namespace BrinoLor.CommonControls.LoadFamilies;

/// <summary>
/// Логика взаимодействия для MultiSelectItemsControl.xaml
/// </summary>
public partial class MultiSelectItemsControl : UserControl
{
    #region Ctor

    public MultiSelectItemsControl()
    {
        InitializeComponent();
    }

    #endregion
}

public class MultiSelectItemsWithColumnCaptions<T> : BindableBase
{
    public string SelectColumnCaption { get; set; }
    public string SelectWebColumnCaption { get; set; }
    public string DisplayColumnCaption { get; set; }

    /// <summary>
    /// Starts empty rather than null, so bindings see no rows until Items is set.
    /// </summary>
    private List<SelectItemModel<T>> _items = new List<SelectItemModel<T>>();

    public List<SelectItemModel<T>> Items
    {
        get
        {
            return _items;
        }

        // Only replacing the list notifies; List<T> raises no events when items are added or
        // removed.
        set
        {
            _items = value;
            OnPropertyChanged("Items");
        }
    }
}
