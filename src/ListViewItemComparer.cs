using System;
using System.Collections;
using System.Windows.Forms;

namespace SessionOne
{
    /// <summary>
    /// Sorts the tag list on one column. Cells whose Tag holds comparable values of one type (counts,
    /// RSSI, times) compare by value; other cells compare by their text.
    /// </summary>
    class ListViewItemComparer : IComparer
    {
        private int m_Column;
        private SortOrder m_Order;

        public ListViewItemComparer(int column, SortOrder order)
        {
            m_Column = column;
            m_Order = order;
        }

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            // Rows added from the tag match list have only the EPC cell.
            ListViewItem.ListViewSubItem cellX = m_Column < itemX.SubItems.Count ? itemX.SubItems[m_Column] : null;
            ListViewItem.ListViewSubItem cellY = m_Column < itemY.SubItems.Count ? itemY.SubItems[m_Column] : null;
            int result;
            if (cellX == null || cellY == null)
            {
                result = (cellX == null ? 0 : 1) - (cellY == null ? 0 : 1);
            }
            else if (cellX.Tag is IComparable && cellY.Tag != null && cellX.Tag.GetType() == cellY.Tag.GetType())
            {
                result = ((IComparable)cellX.Tag).CompareTo(cellY.Tag);
            }
            else
            {
                result = string.Compare(cellX.Text, cellY.Text, StringComparison.OrdinalIgnoreCase);
            }
            return m_Order == SortOrder.Descending ? -result : result;
        }
    }
}
