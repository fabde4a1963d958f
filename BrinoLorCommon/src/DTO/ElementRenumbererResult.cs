namespace BrinoLor.Common.DTO;

/// <summary>
/// The elements that a renumbering marked, each with its calculated mark.
/// </summary>
public class ElementRenumbererResult<T>
{
    public List<T> MarkedItems { get; } = new List<T>();
}

public class ElementAndCalculatedNumber<T>
{
    public ElementAndCalculatedNumber(T element, string calculatedMark)
    {
        Element = element;
        CalculatedMark = calculatedMark;
    }

    public T Element { get; }
    public string CalculatedMark { get; }
}
