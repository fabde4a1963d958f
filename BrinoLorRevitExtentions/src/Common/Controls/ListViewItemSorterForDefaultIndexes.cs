/*
 * Compares ListViewFieldsOrderListClass entries by defaultIndex, so sorting a list with it gives
 * ascending defaultIndex order; entries with equal indexes compare as equal.
 */
using System;
using System.Collections.Generic;

namespace BrinoLor.Revit.Extentions.Common.Controls
{
    public class ListViewItemSorterForDefaultIndexes : IComparer<ListViewFieldsOrderListClass>
    {
        public int Compare(ListViewFieldsOrderListClass index1, ListViewFieldsOrderListClass index2)
        {
            return index1.defaultIndex.CompareTo(index2.defaultIndex);
        }
    }
}
