namespace BrinoLor.Common.Model;

/// <summary>
/// A value as a list shows it: an id and a name.
/// </summary>
public class DisplayModel<T>
{
    public DisplayModel(string id, string name, T value)
    {
        Id = id;
        Name = name;
        Value = value;
    }

    public string Id { get; }
    public string Name { get; }
    public T Value { get; }
}
