/*
 * Pairs a ListViewItem with its current position, default position and check flag.
 */
using System.Windows.Forms;

namespace BrinoLor.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsOrderListClass
    {
        public ListViewItem clone;
        public int currentIndex;
        /// <summary>
        /// This is the only key that ListViewItemSorterForDefaultIndexes compares when it sorts
        /// these entries.
        /// </summary>
        public int defaultIndex;
        public bool check;

        public ListViewFieldsOrderListClass(ListViewItem clone, int currentIndex, int defaultIndex, bool check)
        {
            this.clone = clone;
            this.currentIndex = currentIndex;
            this.defaultIndex = defaultIndex;
            this.check = check;
        }
    }
}
