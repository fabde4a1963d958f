using Autodesk.Revit.DB;

namespace BrinoLor.ElementUtils;

public static class CollectorUtils
{
    /// <summary>
    /// The document's elements that are of the given class or derive from it.
    /// </summary>
    public static List<Element> GetElementsOfCategoryClass(Document doc, Type type)
    {
        return new FilteredElementCollector(doc).OfClass(type).ToElements().ToList();
    }
}
