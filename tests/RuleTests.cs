using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace IPDiscovery.Tests
{
    // The rules that the jobs rest on: the datagram parsers, the column sorter and the menu rules
    public class RuleTests : IDisposable
    {
        private readonly App _app = new App();

        public void Dispose()
        {
            this._app.Dispose();
        }

        // Calls ParseNetworkDiscovery with a receive buffer as RunServer's, and returns its ref values.
        private object[] ParseNetworkDiscovery(byte[] datagram, out bool parsed)
        {
            byte[] buffer = new byte[1024];
            datagram.CopyTo(buffer, 0);
            // Bytes past the datagram's end, left in the buffer from an earlier one
            System.Text.Encoding.ASCII.GetBytes("Stale").CopyTo(buffer, datagram.Length);
            object[] args = { buffer, datagram.Length, "", 0, "", "", (ushort)0, "", "", "", "", "", "" };
            parsed = (bool)this._app.Call("ParseNetworkDiscovery", args);
            return args;
        }

        [Fact]
        public void ParseNetworkDiscovery_RejectsOtherDatagramsAndStopsAtTheEndOfAShortOne()
        {
            bool parsed;
            // A search (function 0x70 0x63) and an acknowledgement are not discovery answers.
            this.ParseNetworkDiscovery(new byte[] { 0x70, 0x63, 0x00, 0x06, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff }, out parsed);
            Assert.False(parsed);
            // A length byte that is not less than the datagram's length
            this.ParseNetworkDiscovery(new byte[] { 1, 13, 0, 1, 2, 3, 4, 5, 2, 10, 0, 0, 1 }, out parsed);
            Assert.False(parsed);

            // The text fields end at the datagram's end; a unit address that is not a number is 0.
            object[] v = this.ParseNetworkDiscovery(new byte[] { 1, 15, 0, 0x1a, 0xff, 3, 4, 5, 2, 10, 0, 0, 9, (byte)'D', 0, (byte)'x', 0 }, out parsed);
            Assert.True(parsed);
            Assert.Equal(new object[] { "00:1A:FF:03:04:05", 2, "10.0.0.9", "D", (ushort)0, "", "", "", "", "", "" }, new ArraySegment<object>(v, 2, 11));
        }

        [Fact]
        public void ParseOk_TakesOnlyAnOkFromAMac()
        {
            Func<byte[], object[]> parse = d =>
            {
                object[] args = { d, d.Length, "" };
                return new[] { this._app.Call("ParseOk", args), args[2] };
            };

            Assert.Equal(new object[] { true, "00:1A:2B:00:01:00" }, parse(new byte[] { 3, 8, 0, 0x1a, 0x2b, 0, 1, 0, (byte)'O', (byte)'K' }));
            Assert.Equal(false, parse(new byte[] { 3, 8, 0, 0x1a, 0x2b, 0, 1, 0, (byte)'O', (byte)'X' })[0]);
            Assert.Equal(false, parse(new byte[] { 3, 6, 0, 0x1a, 0x2b, 0, 1, 0, (byte)'O', (byte)'K' })[0]);
            Assert.Equal(false, parse(new byte[] { 1, 8, 0, 0x1a, 0x2b, 0, 1, 0, (byte)'O', (byte)'K' })[0]);
        }

        [Fact]
        public void ColumnSorter_KeepsOrderWithNoneAndComparesTextIgnoringCase()
        {
            ListViewColumnSorter sorter = new ListViewColumnSorter();
            ListViewItem a = new ListViewItem(new[] { "b", "10.0.0.9" });
            ListViewItem b = new ListViewItem(new[] { "A", "-" });

            Assert.Equal(0, sorter.Compare(a, b));

            sorter.Order = SortOrder.Ascending;
            Assert.True(sorter.Compare(a, b) > 0);
            // An address beside text that is not one compares as text.
            sorter.SortColumn = 1;
            Assert.True(sorter.Compare(a, b) > 0);
            sorter.Order = SortOrder.Descending;
            Assert.True(sorter.Compare(a, b) < 0);
        }

        [Fact]
        public void ContextMenu_OffersOnlyWhatAppliesToTheSelection()
        {
            this._app.Search("btnAll");
            string[] items = { "rebootDeviceToolStripMenuItem", "enableDHCPToolStripMenuItem", "setStaticIPToolStripMenuItem", "flashLedsToolStripMenuItem" };
            Func<string[], bool[]> open = macs =>
            {
                this._app.Select(macs);
                CancelEventArgs e = new CancelEventArgs();
                this._app.Call("contextMenuStrip_Opening", this._app.Get<ContextMenuStrip>("contextMenuStrip"), e);
                return e.Cancel ? null : this._app.Ui(() => Array.ConvertAll(items, i => this._app.Get<ToolStripItem>(i).Available));
            };

            // Nothing selected: no menu
            Assert.Null(open(new string[0]));
            // One IP device of option 1: no commands and no Flash LEDs
            Assert.Equal(new[] { false, false, false, false }, open(new[] { "00:1A:2B:00:00:10" }));
            // Several devices: Flash LEDs only, and only when all are VIP
            Assert.Equal(new[] { false, false, false, true }, open(new[] { "00:1A:2B:00:01:00", "00:1A:2B:00:01:01" }));
            Assert.Equal(new[] { false, false, false, false }, open(new[] { "00:1A:2B:00:01:00", "00:1A:2B:00:02:00" }));
        }
    }
}
