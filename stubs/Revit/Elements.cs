// Stand-in for Autodesk Revit's API (RevitAPI.dll): the document, its elements and ids, only
// the members that this add-in calls. It is not Revit: a caller creates a document and fills it.
namespace Autodesk.Revit.DB;

public class ElementId
{
    public ElementId(long id) { Value = id; }
    public long Value { get; }
    public override string ToString() => Value.ToString();
    public override bool Equals(object obj) => obj is ElementId other && other.Value == Value;
    public override int GetHashCode() => Value.GetHashCode();
}

public class Element
{
    public ElementId Id { get; set; }
    public string UniqueId { get; set; } = Guid.NewGuid().ToString();
    public virtual string Name { get; set; }
    public Document Document { get; set; }
    public List<Parameter> Parameters { get; } = new();
}

public class Family : Element
{
    public Category FamilyCategory { get; set; }
}

public class FamilySymbol : Element
{
    public Family Family { get; set; }
}

public class Category
{
    public ElementId Id { get; set; }
    public string Name { get; set; }
}

/// <summary>A document holding its elements in memory; the caller adds them.</summary>
public partial class Document
{
    public string Title { get; set; }
    public string PathName { get; set; }
    public bool IsClosed { get; set; }

    public List<Element> Elements { get; } = new();

    public T Add<T>(T element) where T : Element
    {
        element.Id ??= new ElementId(Elements.Count + 1);
        element.Document = this;
        Elements.Add(element);
        return element;
    }
}

public class FilteredElementCollector
{
    private IEnumerable<Element> _elements;

    public FilteredElementCollector(Document document) { _elements = document.Elements; }

    public FilteredElementCollector OfClass(Type type)
    {
        _elements = _elements.Where(type.IsInstanceOfType);
        return this;
    }

    public IList<Element> ToElements() => _elements.ToList();
}
