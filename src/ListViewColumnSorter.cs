/*
 * Orders ListView rows by the text of one column, comparing as IPv4 addresses when both cells are
 * dotted quads and otherwise case-insensitively; SortColumn and Order are read on every
 * comparison.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace IPDiscovery
{
    // Compares two ListViewItems by the text of one column, for lvResults.ListViewItemSorter
    public class ListViewColumnSorter : IComparer
    {
        public ListViewColumnSorter()
        {
            this.SortColumn = 0;
            this.Order = SortOrder.None;
        }

        public int SortColumn { get; set; }
        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            // With no order set, every pair compares equal.
            if (this.Order == SortOrder.None)
                return 0;

            string textX = ((ListViewItem)x).SubItems[this.SortColumn].Text;
            string textY = ((ListViewItem)y).SubItems[this.SortColumn].Text;

            // 2013-07-24 Fix Bug 104792 IP address not being sorted on NetDiscovery
            // Two IPv4 addresses compare byte by byte, so 10.0.0.9 comes before 10.0.0.10.
            int result;
            IPAddress ipX, ipY;
            // If only one cell is an address, both cells fall back to text order.
            if (IsIPv4(textX, out ipX) && IsIPv4(textY, out ipY))
            {
                byte[] bytesX = ipX.GetAddressBytes();
                byte[] bytesY = ipY.GetAddressBytes();
                result = 0;
                for (int i = 0; i < bytesX.Length && result == 0; ++i)
                    result = bytesX[i].CompareTo(bytesY[i]);
            }
            else
            {
                result = string.Compare(textX, textY, StringComparison.OrdinalIgnoreCase);
            }

            return this.Order == SortOrder.Ascending ? result : -result;
        }

        private static bool IsIPv4(string text, out IPAddress address)
        {
            // The four-part split rejects short forms that TryParse accepts, such as "10.1", so
            // they sort as text.
            return IPAddress.TryParse(text, out address) &&
                address.AddressFamily == AddressFamily.InterNetwork &&
                text.Split('.').Length == 4;
        }
    }
}
