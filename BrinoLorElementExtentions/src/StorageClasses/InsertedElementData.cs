/*
 * Keeps a list of pairs, each linking a related Revit element to an element inserted for it; pairs
 * are added through either AddItem overload and removed by the inserted element's UniqueId.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace BrinoLor.ElementExtentions.StorageClasses
{
    public class InsertedElementData
    {
        public List<InsertedElementDataItem> Items;
        #region Constructors

        public InsertedElementData()
        {
            Items = new List<InsertedElementDataItem>();
        }
        #endregion Constructors


        public InsertedElementDataItem AddItem(Element RelatedElement, Element InsertedElement)
        {
            InsertedElementDataItem thisItem = new InsertedElementDataItem();
            thisItem.RelatedElement = RelatedElement;
            thisItem.InsertedElement = InsertedElement;
            // Passing through the other overload means the null-list guard also covers this path.
            AddItem(thisItem);
            return thisItem;
        }


        public void AddItem(InsertedElementDataItem item)
        {
            // Items is a public field, so outside code may have set it to null.
            if (Items == null)
            {
                Items = new List<InsertedElementDataItem>();
            }
            Items.Add(item);
        }
    
        public void Delete(Element Inserted)
        {
            if (Items != null)
            {
                foreach (InsertedElementDataItem item in Items)
                {
                    // Only the first pair with a matching UniqueId is removed; any duplicates
                    // remain.
                    if (item.InsertedElement.UniqueId == Inserted.UniqueId)
                    {
                        Items.Remove(item);
                        // Leaving the loop right after Remove matters, because continuing a
                        // foreach over a list that was just changed throws
                        // InvalidOperationException.
                        break;
                    }
                }
            }
        }
    }
}
