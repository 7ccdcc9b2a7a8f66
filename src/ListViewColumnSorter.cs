/*
 * Compares two ListViewItems by the text of the sub-item at SortColumn, so a ListView can sort by
 * that column. Order sets the direction, and None makes all items compare as equal.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Preisplatteln
{
    /// <summary>
    /// Sortiert die Einträge einer ListView nach einer Spalte. Zahlen werden als Zahlen
    /// verglichen, alles andere als Text.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private int sortColumn = 0;
        private SortOrder order = SortOrder.None;

        public int SortColumn
        {
            get { return sortColumn; }
            set { sortColumn = value; }
        }

        public SortOrder Order
        {
            get { return order; }
            set { order = value; }
        }

        public int Compare(object x, object y)
        {
            string textX = ((ListViewItem)x).SubItems[sortColumn].Text;
            string textY = ((ListViewItem)y).SubItems[sortColumn].Text;
            decimal numberX, numberY;
            int result;

            // Numbers compare by value only when both texts parse, so 9 comes before 10. If either
            // text fails to parse, both compare as text, where "10" sorts before "9".
            if (Decimal.TryParse(textX, out numberX) && Decimal.TryParse(textY, out numberY))
            {
                result = numberX.CompareTo(numberY);
            }
            else
            {
                result = String.Compare(textX, textY);
            }

            if (order == SortOrder.Ascending)
            {
                return result;
            }
            else if (order == SortOrder.Descending)
            {
                return -result;
            }
            // SortOrder.None returns 0, so no item counts as coming before another.
            return 0;
        }
    }
}
