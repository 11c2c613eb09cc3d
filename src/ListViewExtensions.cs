using System.Windows.Forms;

namespace IPDiscovery
{
    public static class ListViewExtensions
    {
        private const string ASCENDING_ARROW = " \u25B2";
        private const string DESCENDING_ARROW = " \u25BC";

        // Marks the sort direction at the end of the sorted column's header text and clears it
        // from every other header. Mono has no header sort icons, so the arrow is part of the text.
        public static void SetSortIcon(this ListView listView, int columnIndex, SortOrder order)
        {
            foreach (ColumnHeader column in listView.Columns)
            {
                string text = column.Text;
                if (text.EndsWith(ASCENDING_ARROW) || text.EndsWith(DESCENDING_ARROW))
                    text = text.Substring(0, text.Length - ASCENDING_ARROW.Length);

                if (column.Index == columnIndex && order == SortOrder.Ascending)
                    text += ASCENDING_ARROW;
                else if (column.Index == columnIndex && order == SortOrder.Descending)
                    text += DESCENDING_ARROW;

                column.Text = text;
            }
        }
    }
}
