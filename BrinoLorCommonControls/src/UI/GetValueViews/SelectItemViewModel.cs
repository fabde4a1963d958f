using BrinoLor.Common.Model;
using BrinoLor.Wpf.Extensions.Base;

namespace BrinoLor.CommonControls.UI.GetValueViews;

/// <summary>
/// A list of items to choose one from.
/// </summary>
public class SelectItemViewModel<T> : ViewModelBase
{
    private DisplayModel<T> _selectedItem;

    public SelectItemViewModel(List<DisplayModel<T>> items)
    {
        Items = items;
    }

    public List<DisplayModel<T>> Items { get; }

    public DisplayModel<T> SelectedItem
    {
        get => _selectedItem;
        set => SetProperty(ref _selectedItem, value);
    }
}

/// <summary>
/// Asks the user for one item in a dialog that lists the items by name.
/// </summary>
public class SelectItemWithListViewShower<T>
{
    private readonly SelectItemViewModel<T> _viewModel;
    private readonly string _title;

    public SelectItemWithListViewShower(SelectItemViewModel<T> viewModel, string title)
    {
        _viewModel = viewModel;
        _title = title;
    }

    /// <summary>
    /// The chosen item's value; the default when the user cancels or chooses nothing.
    /// </summary>
    public T Show()
    {
        var view = new SelectItemWithListView { Title = _title, DataContext = _viewModel };
        return view.ShowDialog() == true && _viewModel.SelectedItem != null ? _viewModel.SelectedItem.Value : default;
    }
}
