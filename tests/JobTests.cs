/*
 * Drives the running program's main window through App to check each user-facing job end to end:
 * searching by device class, clearing, copying, sorting, hovering, settings, the context menu and
 * its device commands, acknowledgement boxes and the FTP upgrade. Every test works on its own main
 * window, which the App field opens and Dispose closes. Tests that change shared state, such as
 * saved settings or a device's address, put it back in a finally block. Device commands are
 * checked by counting lines in the lab's device log before and after the click, and list contents
 * by reading columns on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using IPDiscovery.Properties;
using Xunit;

namespace IPDiscovery.Tests
{
    // One test for each job of the program, run in the lab against the devices of stubs/devices.json
    public class JobTests : IDisposable
    {
        /// <summary>
        /// MAC addresses of the lab devices: two IP series, two VIP series and one 3G series; list
        /// columns and device-log lines are compared against these.
        /// </summary>
        private const string Ip1 = "00:1A:2B:00:00:09";
        private const string Ip2 = "00:1A:2B:00:00:10";
        private const string Vip1 = "00:1A:2B:00:01:00";
        private const string Vip2 = "00:1A:2B:00:01:01";
        private const string Threeg = "00:1A:2B:00:02:00";

        /// <summary>
        /// xUnit builds a new instance for each test, so this initializer opens a fresh main window
        /// before every test and blocks until it is visible.
        /// </summary>
        private readonly App _app = new App();

        public void Dispose()
        {
            this._app.Dispose();
        }

        /// <summary>
        /// After a search each header carries its count, as in "IP Series (2)"; before any search
        /// it is the bare name.
        /// </summary>
        private string[] Headers()
        {
            return this._app.Ui(() => this._app.Get<ListView>("lvResults").Groups.Cast<ListViewGroup>().Select(g => g.Header).ToArray());
        }

        private void Click(string menuItem)
        {
            this._app.Ui(() => this._app.Get<ToolStripMenuItem>(menuItem).PerformClick());
        }

        // Runs the action and waits until the device stand-in prints the line once more.
        private static void ExpectDeviceLine(string line, Action action)
        {
            // Counting first means a line left in the log by an earlier test or command cannot
            // satisfy the wait. Escaping keeps the dots of an address from matching any character.
            // For example, if the log already holds the reboot line twice, the wait needs a third.
            int before = Regex.Matches(App.DeviceLog(), Regex.Escape(line)).Count;
            action();
            // The whole log is read again on every poll; WaitUntil fails the test after its
            // default 10 seconds.
            App.WaitUntil(() => Regex.Matches(App.DeviceLog(), Regex.Escape(line)).Count > before);
        }

        [Fact]
        public void Start_OpensMainWindowWithIconListGroupsAndButtons()
        {
            Assert.Equal(16, this._app.Form.Icon.Width);
            Assert.Equal(2, this._app.Ui(() => this._app.Get<ImageList>("imageList").Images.Count));
            // Read before any search, so the headers carry no counts yet.
            Assert.Equal(new[] { "IP Series", "VIP Series", "3G Series" }, this.Headers());
            // Sorting ordinally makes the check independent of the order in which the buttons were
            // added to the form.
            Assert.Equal(
                new[] { "3G", "All", "Clear", "Copy All", "IP", "Settings", "VIP" },
                this._app.Ui(() => this._app.Form.Controls.OfType<Button>().Select(b => b.Text).OrderBy(t => t, StringComparer.Ordinal).ToArray()));
        }

        [Fact]
        public void Discover_ListsEachClassInItsGroupOncePerMac()
        {
            // Searches add to the list rather than replacing it: the 3G device is appended after
            // the two VIP devices.
            this._app.Search("btnVip");
            Assert.Equal(new[] { Vip1, Vip2 }, this._app.Column(0));
            this._app.Search("btn3g");
            Assert.Equal(new[] { Vip1, Vip2, Threeg }, this._app.Column(0));
            this._app.Search("btnIp");
            // The search of all classes answers again for every device, and each stays in the list once.
            this._app.Search("btnAll");

            // Although the IP devices were found last, the expected order puts them first, group
            // by group.
            Assert.Equal(new[] { Ip1, Ip2, Vip1, Vip2, Threeg }, this._app.Column(0));
            // The counts stay at one per MAC even though the IP, VIP and 3G devices each answered
            // two searches.
            Assert.Equal(new[] { "IP Series (2)", "VIP Series (2)", "3G Series (1)" }, this.Headers());
        }

        [Fact]
        public void Clear_EmptiesTheList()
        {
            this._app.Search("btnAll");
            // Clicked right after a full search, so the list holds all five devices before it is
            // emptied.
            this._app.Ui(() => this._app.Get<Button>("btnClear").PerformClick());

            Assert.Empty(this._app.Column(0));
        }

        [Fact]
        public void CopyAll_PutsEveryDeviceOnTheClipboardGroupByGroup()
        {
            this._app.Search("btnAll");
            this._app.Ui(() => this._app.Get<Button>("btnCopy").PerformClick());

            string[] expected =
            {
                "[IP Series (2)]",
                "- MAC: 00:1A:2B:00:00:09  IP:       10.77.0.9  UA:   101  DESC: Office modem|IP-100|2.1.0|Router|office|R1.4|A|",
                "- MAC: 00:1A:2B:00:00:10  IP:      10.77.0.10  UA:   102  DESC: Lab modem|IP-200|2.2.1|Bridge|lab|R1.5|B|",
                "[VIP Series (2)]",
                "- MAC: 00:1A:2B:00:01:00  IP:     10.77.0.100  UA:     7  DESC: Warehouse VIP|VIP-10|5.0.3|Master|warehouse|R2.0|C|",
                "- MAC: 00:1A:2B:00:01:01  IP:     10.77.0.101  UA:     8  DESC: Yard VIP|VIP-10|5.0.4|Slave|yard|R2.1|D|",
                "[3G Series (1)]",
                "- MAC: 00:1A:2B:00:02:00  IP:      10.77.0.20  UA:     3  DESC: Field 3G|3G-1|1.0.7|Remote|-|R3.1|E|",
            };
            // Every line, the last included, ends with a newline.
            Assert.Equal(string.Join(Environment.NewLine, expected) + Environment.NewLine, this._app.Ui(() => Clipboard.GetText()));
        }

        [Fact]
        public void Copy_PutsTheSelectedDevicesOnTheClipboard()
        {
            this._app.Search("btnAll");
            // The selection order is 3G before VIP, but the copied text follows the list order and
            // has no group headers.
            this._app.Select(Threeg, Vip2);
            this.Click("toolStripMenuItemCopy");

            Assert.Equal(
                "- MAC: 00:1A:2B:00:01:01  IP:     10.77.0.101  UA:     8  DESC: Yard VIP|VIP-10|5.0.4|Slave|yard|R2.1|D|" + Environment.NewLine +
                "- MAC: 00:1A:2B:00:02:00  IP:      10.77.0.20  UA:     3  DESC: Field 3G|3G-1|1.0.7|Remote|-|R3.1|E|" + Environment.NewLine,
                this._app.Ui(() => Clipboard.GetText()));
        }

        [Fact]
        public void Sort_HeaderClickSortsIpAddressesAndSecondClickReverses()
        {
            this._app.Search("btnAll");
            ListView list = this._app.Get<ListView>("lvResults");
            // Invoking the protected OnColumnClick raises ColumnClick as a header click would,
            // without a real mouse event.
            MethodInfo onColumnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            string[] ascending = { "10.77.0.9", "10.77.0.10", "10.77.0.20", "10.77.0.100", "10.77.0.101" };

            this._app.Ui(() => onColumnClick.Invoke(list, new object[] { new ColumnClickEventArgs(1) }));
            Assert.Equal(ascending, this._app.Column(1));
            // The sorted column's header gains an up arrow; a second click on the same column
            // reverses the order and shows a down arrow.
            Assert.Equal("IP Address \u25B2", this._app.Ui(() => list.Columns[1].Text));

            this._app.Ui(() => onColumnClick.Invoke(list, new object[] { new ColumnClickEventArgs(1) }));
            Assert.Equal(ascending.Reverse(), this._app.Column(1));
            Assert.Equal("IP Address \u25BC", this._app.Ui(() => list.Columns[1].Text));
            // The unsorted MAC column keeps its header text without an arrow.
            Assert.Equal("MAC Address", this._app.Ui(() => list.Columns[0].Text));
        }

        [Fact]
        public void WebPage_HoverOverIpShowsHandCursorAndLaunchTip()
        {
            this._app.Search("btnAll");
            ListView list = this._app.Get<ListView>("lvResults");
            MethodInfo onMouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
            // ToolTip's private window field is read through reflection so the test can check the
            // tip's text and visibility directly.
            Control tip = (Control)typeof(ToolTip).GetField("tooltip_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this._app.Get<ToolTip>("toolTip"));

            System.Drawing.Rectangle ip = this._app.Ui(() => list.Items[0].SubItems[1].Bounds);
            // Five pixels inside the cell's bounds, so the point lands in the IP cell of the first
            // row and not on its border.
            this._app.Ui(() => onMouseMove.Invoke(list, new object[] { new MouseEventArgs(MouseButtons.None, 0, ip.X + 5, ip.Y + 5, 0) }));
            Assert.Equal(Cursors.Hand, this._app.Ui(() => this._app.Form.Cursor));
            Assert.Equal("Launch WebUI", this._app.Ui(() => tip.Text));
            Assert.True(this._app.Ui(() => tip.Visible));

            System.Drawing.Rectangle mac = this._app.Ui(() => list.Items[0].SubItems[0].Bounds);
            this._app.Ui(() => onMouseMove.Invoke(list, new object[] { new MouseEventArgs(MouseButtons.None, 0, mac.X + 5, mac.Y + 5, 0) }));
            // Moving to the MAC cell of the same row sets the cursor back to the default.
            Assert.Equal(Cursors.Default, this._app.Ui(() => this._app.Form.Cursor));
        }

        [Fact]
        public void Settings_PortsAndColumnsAreKeptAfterARestart()
        {
            try
            {
                // BeginInvoke because the click opens a modal dialog; Invoke would block until it
                // closed, so the test thread finds the dialog by polling instead.
                this._app.Form.BeginInvoke((Action)(() => this._app.Get<Button>("btnSettings").PerformClick()));
                Form dialog = App.WaitForForm(f => f is frmSettings && f.Visible);
                dialog.Invoke((Action)(() =>
                {
                    // Typed into the box, as a user does, and not yet validated
                    dialog.Controls["nudPortIp"].Text = "20011";
                    ((CheckBox)dialog.Controls["chkShowChDhp"]).Checked = false;
                    ((Button)dialog.Controls["btnOk"]).PerformClick();
                }));
                // Dispose then closes the main window and waits for the entry point to return, so
                // the first run ends before the restart.
                App.WaitUntil(() => dialog.IsDisposed || !dialog.Visible);
                this._app.Dispose();

                // Reload drops the in-memory values of this process and reads what was stored,
                // since both runs share Settings.Default.
                Settings.Default.Reload();
                using (App restarted = new App())
                {
                    Assert.Equal(20011, Settings.Default.PortIp);
                    // The port reaches the first modem class, the one the IP port applies to.
                    Assert.Equal(20011, restarted.Get<List<ModemClass>>("_modemClasses")[0].Port);
                    // The unit address column keeps its width of 80, and the hidden column comes
                    // back with width 0.
                    Assert.Equal(new[] { 80, 0 }, restarted.Ui(() => new[] { restarted.Get<ColumnHeader>("chUa").Width, restarted.Get<ColumnHeader>("chDhp").Width }));
                }
            }
            finally
            {
                // Reset keeps later tests from starting with port 20011. The disposal at the end
                // of the test repeats Dispose, which App skips for a form that is already
                // disposed.
                Settings.Default.Reset();
            }
        }

        [Fact]
        public void ContextMenu_OffersCommandsForAConfigurableVipDevice()
        {
            this._app.Search("btnAll");
            this._app.Select(Vip1);
            // The Opening handler is called directly on the UI thread, with no menu shown; the
            // Available flags it sets are then read.
            this._app.Call("contextMenuStrip_Opening", this._app.Get<ContextMenuStrip>("contextMenuStrip"), new System.ComponentModel.CancelEventArgs());

            foreach (string item in new[] { "rebootDeviceToolStripMenuItem", "enableDHCPToolStripMenuItem", "setStaticIPToolStripMenuItem", "flashLedsToolStripMenuItem" })
                Assert.True(this._app.Ui(() => this._app.Get<ToolStripItem>(item).Available), item);
        }

        [Fact]
        public void Reboot_ReachesTheDevice()
        {
            // A search must come first so that the device is in the list and can be selected by
            // its MAC.
            this._app.Search("btnIp");
            this._app.Select(Ip1);
            ExpectDeviceLine(Ip1 + ": reboot", () => this.Click("rebootDeviceToolStripMenuItem"));
        }

        [Fact]
        public void EnableDhcp_ReachesTheDevice()
        {
            this._app.Search("btnVip");
            this._app.Select(Vip1);
            ExpectDeviceLine(Vip1 + ": DHCP enabled", () => this.Click("enableDHCPToolStripMenuItem"));
        }

        [Fact]
        public void StaticIp_IsShownOnTheNextSearch()
        {
            this._app.Search("btnIp");
            // SetStaticIp returns only after the device logs the new address.
            this.SetStaticIp(Ip1, "10.77.0.50");
            try
            {
                this._app.Search("btnIp");
                // The device's row shows its new address instead of gaining a second row, and the
                // other IP device keeps its own.
                Assert.Equal(new[] { "10.77.0.50", "10.77.0.10" }, this._app.Column(1));
            }
            finally
            {
                // Other tests expect the device at the address of stubs/devices.json.
                this.SetStaticIp(Ip1, "10.77.0.9");
            }
        }

        private void SetStaticIp(string mac, string ip)
        {
            this._app.Select(mac);
            // BeginInvoke because the menu command opens a modal dialog.
            this._app.Form.BeginInvoke((Action)(() => this.Click("setStaticIPToolStripMenuItem")));
            Form dialog = App.WaitForForm(f => f is frmStaticIp && f.Visible);
            // The dialog is filled and confirmed inside the action, so the log count is taken
            // before the command is sent.
            ExpectDeviceLine(mac + ": static IP " + ip + " mask 255.255.255.0 gateway 10.77.0.1", () => dialog.Invoke((Action)(() =>
            {
                dialog.Controls["txtStaticIp"].Text = ip;
                dialog.Controls["txtSubnetMask"].Text = "255.255.255.0";
                dialog.Controls["txtDefaultGateway"].Text = "10.77.0.1";
                ((Button)dialog.Controls["btnOk"]).PerformClick();
            })));
        }

        [Fact]
        public void FlashLeds_ReachesEachSelectedVipDevice()
        {
            this._app.Search("btnVip");
            this._app.Select(Vip1, Vip2);
            // Nested waits: the outer one counts the second device's lines, the inner one counts
            // the first device's lines and then clicks once, so a single click must reach both
            // devices.
            ExpectDeviceLine(Vip2 + ": flash LEDs", () => ExpectDeviceLine(Vip1 + ": flash LEDs", () => this.Click("flashLedsToolStripMenuItem")));
        }

        [Fact]
        public void Acknowledgement_IsShownOncePerMacWhileASearchListens()
        {
            // The listener thread must not touch the form's handle, as .NET checks under a debugger.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // Clicked without waiting for the search to end, so the commands are sent while
                // the search is still listening.
                this._app.Ui(() => this._app.Get<Button>("btnVip").PerformClick());
                App.WaitUntil(() => this._app.Column(0).Contains(Vip1));
                this._app.Select(Vip1);
                // Two commands in a row: the device acknowledges each of them.
                this.Click("enableDHCPToolStripMenuItem");
                // Two acknowledgements arrive from one MAC, yet the test expects a single message
                // box.
                this.Click("enableDHCPToolStripMenuItem");

                // The message box is found by its type name, and its text is read from a private
                // field through reflection.
                Form box = App.WaitForForm(f => f.GetType().Name == "MessageBoxForm");
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                Assert.Equal("Command acknowledged from " + Vip1 + ".", text);
                box.Invoke((Action)(() => box.Close()));

                // The pause gives a second box time to appear; the check that none did is only as
                // strong as this wait.
                Thread.Sleep(1000);
                Assert.DoesNotContain(App.OpenForms(), f => f.GetType().Name == "MessageBoxForm");
            }
            finally
            {
                // The flag is static, so it is reset for the tests that follow.
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void FtpUpgrade_SendsTheFileToEachDeviceAndShowsErrors()
        {
            this._app.Search("btnVip");
            // Each row's Tag holds the device's DiscoveryInfo, which frmFtpUpgrade takes as its
            // device list.
            List<DiscoveryInfo> devices = this._app.Ui(() => this._app.Get<ListView>("lvResults").Items.Cast<ListViewItem>().Select(x => (DiscoveryInfo)x.Tag).ToList());
            // An address where no FTP server answers, between the two devices
            devices.Insert(1, new DiscoveryInfo("00:00:00:00:00:01", 2, "127.0.0.1", "", 0, "", "", "", "", "", ""));
            // A unique file name keeps the uploads of separate runs apart.
            string firmware = Path.Combine(Path.GetTempPath(), "ipd-test-" + Guid.NewGuid().ToString("N") + ".bin");
            byte[] data = new byte[100000];
            // A fixed seed gives the same 100000 bytes on every run.
            new Random(7).NextBytes(data);
            File.WriteAllBytes(firmware, data);

            frmFtpUpgrade f = null;
            // ShowDialog blocks the UI thread, so it is queued with BeginInvoke, and the test
            // polls until f is assigned and visible.
            this._app.Form.BeginInvoke((Action)(() =>
            {
                f = new frmFtpUpgrade(firmware, devices);
                f.ShowDialog(this._app.Form);
            }));
            App.WaitUntil(() => f != null && f.Visible);
            ListView list = (ListView)f.Controls["lvDevices"];
            // The third column of the upgrade list holds each device's status, read on the
            // dialog's thread.
            Func<string[]> statuses = () => (string[])f.Invoke((Func<string[]>)(() => list.Items.Cast<ListViewItem>().Select(x => x.SubItems[2].Text).ToArray()));
            // The wait ends on the third row, the second VIP device, which comes after the
            // unreachable entry.
            App.WaitUntil(() => statuses()[2] == "Done", 30000);

            string[] final = statuses();
            f.Invoke((Action)(() => f.Close()));
            Assert.Equal("Done", final[0]);
            Assert.NotEqual("Done", final[1]);
            // The unreachable row ends in neither Done nor the in-progress text, so it shows
            // something else.
            Assert.NotEqual("Uploading...", final[1]);
            foreach (string mac in new[] { Vip1, Vip2 })
            {
                // Each upload lands in the lab's ftp folder under the MAC with dashes, as
                // 00-1A-2B-00-01-00, and must match the sent bytes exactly.
                string uploaded = Path.Combine(Environment.GetEnvironmentVariable("IPD_LAB_DIR"), "ftp", mac.Replace(':', '-'), Path.GetFileName(firmware));
                Assert.Equal(data, File.ReadAllBytes(uploaded));
            }
        }
    }
}
