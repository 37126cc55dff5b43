using System;
using System.Collections;
using System.Windows.Forms;

namespace IxdeLix
{
    /// <summary>
    /// Sorts the items of a ListView by the text of one column (frmMain.lvVms_ColumnClick).
    /// </summary>
    public class ListViewSorter : IComparer
    {
        public enum EnumSortOrder
        {
            Ascending,
            Descending
        }

        private readonly int m_Column;
        private readonly EnumSortOrder m_Order;

        public ListViewSorter(int column, EnumSortOrder order)
        {
            m_Column = column;
            m_Order = order;
        }

        public int Compare(object x, object y)
        {
            ListViewItem a = (ListViewItem)x;
            ListViewItem b = (ListViewItem)y;
            string ta = m_Column < a.SubItems.Count ? a.SubItems[m_Column].Text : "";
            string tb = m_Column < b.SubItems.Count ? b.SubItems[m_Column].Text : "";
            int r = string.Compare(ta, tb, StringComparison.CurrentCultureIgnoreCase);
            return m_Order == EnumSortOrder.Descending ? -r : r;
        }
    }
}
