using Autodesk.Revit.DB;

namespace BrinoLor.ElementExtentions.StorageClasses
{
    /// <summary>
    /// One pair: the element that another was inserted into, and the inserted element.
    /// </summary>
    public class InsertedElementDataItem
    {
        public Element RelatedElement;
        public Element InsertedElement;
    }
}
