namespace BrinoLor.Repository.Repositories.Interfaces;

/// <summary>
/// A store of one item.
/// </summary>
public interface IRepository<T>
{
    T Load();
    void Save(T item);
}
