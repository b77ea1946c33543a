using System;
using System.Collections;
using System.Windows.Forms;

namespace quarania.solviza.common
{
    /// <summary>
    /// Sorts list-view rows by one column: as numbers when both cells are numbers, else as text.
    /// Until a column is clicked (Order None) rows keep the order they were put in.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }
        public SortOrder Order { get; set; } = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None) return 0;
            ListViewItem a = (ListViewItem)x, b = (ListViewItem)y;
            string sa = SortColumn < a.SubItems.Count ? a.SubItems[SortColumn].Text : string.Empty;
            string sb = SortColumn < b.SubItems.Count ? b.SubItems[SortColumn].Text : string.Empty;
            double da, db;
            int result = double.TryParse(sa, out da) && double.TryParse(sb, out db) ? da.CompareTo(db) : string.Compare(sa, sb, StringComparison.CurrentCulture);
            return Order == SortOrder.Ascending ? result : -result;
        }
    }

    public static class ListViewHelper
    {
        /// <summary>
        /// Column-header click of a list view whose ListViewItemSorter is a ListViewColumnSorter:
        /// a new column sorts ascending, the same column again flips the order.
        /// </summary>
        public static void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView listView = (ListView)sender;
            ListViewColumnSorter sorter = (ListViewColumnSorter)listView.ListViewItemSorter;
            if (e.Column == sorter.SortColumn && sorter.Order == SortOrder.Ascending)
                sorter.Order = SortOrder.Descending;
            else
                sorter.Order = SortOrder.Ascending;
            sorter.SortColumn = e.Column;
            listView.Sort();
        }
    }
}
