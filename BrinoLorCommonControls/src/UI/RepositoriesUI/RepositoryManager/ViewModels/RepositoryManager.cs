using System.Collections.ObjectModel;
using BrinoLor.Repository.Repositories.Interfaces;
using BrinoLor.Wpf.Extensions.Base;
using Prism.Events;

namespace BrinoLor.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;

/// <summary>
/// Published when the user picks another item of a repository manager.
/// </summary>
public class RepositoryItemSelectedEvent : PubSubEvent
{
}

/// <summary>
/// The saved items of a store that the user picks from, adds to and deletes from; each change is
/// saved at once. A filter may hide some items, which are kept when the store is saved.
/// </summary>
public class RepositoryManager<T> : BindableBase
{
    private readonly IRepository<List<T>> _repository;
    private readonly IEventAggregator _eventAggregator;
    private readonly List<T> _allItems;
    private T _selectedItem;

    public RepositoryManager(IRepository<List<T>> repository, IEventAggregator eventAggregator, Predicate<T> filter = null)
    {
        _repository = repository;
        _eventAggregator = eventAggregator;
        _allItems = repository.Load();
        Items = new ObservableCollection<T>(filter == null ? _allItems : _allItems.FindAll(filter));
    }

    public ObservableCollection<T> Items { get; }

    public T SelectedItem
    {
        get => _selectedItem;
        set
        {
            if (SetProperty(ref _selectedItem, value))
                _eventAggregator.GetEvent<RepositoryItemSelectedEvent>().Publish();
        }
    }

    public void Add(T item)
    {
        _allItems.Add(item);
        _repository.Save(_allItems);
        Items.Add(item);
        SelectedItem = item;
    }

    public void Delete(T item)
    {
        _allItems.Remove(item);
        _repository.Save(_allItems);
        Items.Remove(item);
        if (Equals(SelectedItem, item))
            SelectedItem = default;
    }
}
