using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IPDiscovery.Properties;

namespace IPDiscovery
{
    public partial class frmIpDiscovery : Form
    {
        private enum RadioGroup { Ip = 0, Vip = 1, Threeg = 2 }
        private const int OK_HISTORY_PERIOD = 5;

        private List<ArrayList> _okHistory = null;

        private ListViewColumnSorter _lvwColumnSorter = null;

        private List<ModemClass> _modemClasses = null;

        private List<IPAddress> _ipAddresses = null;
        private List<ModemClass> _queryModemClasses = null;

        // 2013-07-09 Fix Bug 103828 FW upgrade request, NetDiscovery doesn't check the response from modem
        private enum FunctionCode : byte
        {
            DeviceSearch = 0,
            DeviceSearchResponse = 1,
            NetworkConfig = 2,
            NetworkConfigResponse = 3,
            DeviceReboot = 4,
            DeviceRebootResponse = 5,
            EmissionControl = 6,
            EmissionControlResponse = 7,
            DeviceFullSearch = 32,  // 0x20
            DeviceFullSearchResponse = 33,  // 0x21
            FlashLed = 128,    // 0x80
        }

        // Dispatch time thread
        private int _tick;
        private object _tickLock = new object();
        private bool _exit;

        // Previous position of mouse
        private int _prevX = -1, _prevY = -1;

        // Network interface IP address
        private IPAddress _interfaceUsed = IPAddress.Any;

        // Underlined font of the IP column, shared by every list rebuild
        private Font _hlFont;

        public frmIpDiscovery()
        {
            this.InitializeComponent();

            this._okHistory = new List<ArrayList>();

            this._lvwColumnSorter = new ListViewColumnSorter();
            this.lvResults.ListViewItemSorter = this._lvwColumnSorter;
            this._hlFont = new Font(this.lvResults.Font, FontStyle.Underline);

            this._modemClasses = new List<ModemClass>();
            // The order of these adds must match the RadioGroup values and the lvResults group
            // order (IP, VIP, 3G). Both are used as indices here, in btnSettings_Click and in
            // DisplayResults.
            this._modemClasses.Add(new ModemClass("IP", Settings.Default.PortIp, (int)RadioGroup.Ip, this.btnIp));
            this._modemClasses.Add(new ModemClass("VIP", Settings.Default.PortVip, (int)RadioGroup.Vip, this.btnVip));
            this._modemClasses.Add(new ModemClass("3G", Settings.Default.Port3g, (int)RadioGroup.Threeg, this.btn3g));

            this._ipAddresses = new List<IPAddress>();
            this._queryModemClasses = new List<ModemClass>();
        }

        // Event handlers

        private void frmIpDiscovery_Load(object sender, EventArgs e)
        {
            this.UpdateColumnsWidth();
        }

        // 2014-10-28 CQ 114227 UC-One IP Phone Discovery
        private void frmIpDiscovery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form sets the same flag, so listener loops that are still running end
            // and close their sockets.
            this._exit = true;
        }

        private void UpdateColumnsWidth()
        {
            // A width of 0 hides the column without removing it.
            this.chUa.Width = Settings.Default.ShowChUa ? 80 : 0;
            this.chRadioFirmwareVer.Width = Settings.Default.ShowChRadioFirmwareVer ? 80 : 0;
            this.chDhp.Width = Settings.Default.ShowChDhp ? 40 : 0;
        }

        // UDP discovery server as thread task
        private void RunServer(object obj)
        {
            ArrayList a = obj as ArrayList;
            ModemClass mc = a[0] as ModemClass;
            IPAddress ipAddr = a[1] as IPAddress;
            Socket s = null;

            try
            {
                // Create server socket and wait for client request
                IPEndPoint ipepServer = new IPEndPoint(ipAddr, 0);
                s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                // Binding to the interface address with port 0 picks a free local port. The
                // broadcast leaves through that adapter, and the replies come back to this same
                // socket.
                s.Bind(ipepServer);

                Console.WriteLine(string.Format("{0} Server listening on port {1}", mc.ModemType, ((IPEndPoint)s.LocalEndPoint).Port));

                IPEndPoint ipepModem = new IPEndPoint(IPAddress.Broadcast, mc.Port);

                // 2013-07-09 Fix Bug 103828 FW upgrade request, NetDiscovery doesn't check the response from modem
                byte[] broadcast = new byte[] { 0x70, 0x63, 0x00, 0x06, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                s.SendTo(broadcast, ipepModem);

                // Listen dummy clients forever
                EndPoint epDummyClient = new IPEndPoint(IPAddress.Any, 0);

                // Continue loop until user stop or timeout without respond (2 sec)
                while (!this._exit)
                {
                    // When nothing is waiting, the loop sleeps 10 ms instead of blocking in
                    // ReceiveFrom. Blocking there would stop the loop from seeing _exit.
                    if (s.Available > 0)
                    {
                        lock (this._tickLock)
                        {
                            // Every datagram received pushes the idle deadline forward. Execute
                            // keeps all listeners alive until 2 seconds pass with no traffic on
                            // any interface.
                            this._tick = Environment.TickCount;
                        }

                        byte[] buffer = new byte[1024];
                        int l = s.ReceiveFrom(buffer, ref epDummyClient);

                        string mac = string.Empty;
                        int discoveryOption = 0;
                        string ip = string.Empty;
                        string desc = string.Empty;
                        ushort ua = 0;
                        string productName = string.Empty;
                        string firmwareVer = string.Empty;
                        string mode = string.Empty;
                        string ssid = string.Empty;
                        string radioFirmwareVer = string.Empty;
                        string downHopPattern = string.Empty;
                        if (this.ParseNetworkDiscovery(buffer, l,
                            ref mac, ref discoveryOption, ref ip, ref desc, ref ua,
                            ref productName, ref firmwareVer, ref mode, ref ssid,
                            ref radioFirmwareVer, ref downHopPattern))
                        {
                            // This lock guards the modem list against the other listener threads
                            // and against DisplayResults, which reads the list under the same
                            // lock.
                            lock (mc.Modems)
                            {
                                // Devices are keyed by MAC. A repeat response from the same MAC
                                // replaces the stored entry, so each device stays in the list once
                                // with its latest details.
                                int index = mc.Modems.FindIndex(x => x.MAC == mac);
                                if (index == -1)
                                {
                                    DiscoveryInfo info = new DiscoveryInfo(
                                        mac, discoveryOption, ip, desc, ua,
                                        productName, firmwareVer, mode, ssid,
                                        radioFirmwareVer, downHopPattern);
                                    mc.Modems.Add(info);
                                }
                                else
                                {
                                    DiscoveryInfo info = new DiscoveryInfo(
                                        mac, discoveryOption, ip, desc, ua,
                                        productName, firmwareVer, mode, ssid,
                                        radioFirmwareVer, downHopPattern);
                                    mc.Modems[index] = info;
                                }
                            }

                            // This runs on a separate thread so the receive loop goes back to
                            // reading straight away. DisplayResults moves itself onto the UI
                            // thread through Invoke.
                            Thread th = new Thread(this.DisplayResults);
                            th.Start();
                        }
                        else if (this.ParseOk(buffer, l, ref mac))
                        {
                            bool isNew = true;

                            lock (this._okHistory)
                            {
                                // Remove unwanted history
                                for (int i = this._okHistory.Count - 1; i >= 0; --i)
                                {
                                    DateTime dt = DateTime.Now;
                                    TimeSpan ts = dt.Subtract((DateTime)this._okHistory[i][1]);
                                    if (ts.TotalSeconds > OK_HISTORY_PERIOD)
                                        this._okHistory.RemoveAt(i);
                                }

                                // Is this mac already committed?
                                foreach (ArrayList am in this._okHistory)
                                {
                                    string macAddress = (string)am[0];
                                    if (macAddress == mac)
                                    {
                                        isNew = false;
                                    }
                                }
                            }

                            // The message box is shown outside the lock, so other listener threads
                            // are not blocked on _okHistory while the modal box is open. It is shown
                            // on the UI thread, which owns the form's handle.
                            if (isNew)
                            {
                                // Show message box
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    MessageBox.Show(
                                        this,
                                        string.Format("Command acknowledged from {0}.", mac),
                                        "IP Discovery",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                }));

                                lock (this._okHistory)
                                {
                                    // Keep this alert entry for preventing another alert
                                    this._okHistory.Add(new ArrayList() { mac, DateTime.Now });
                                }
                            }
                        }
                    }
                    else
                    {
                        // Terminate idle thread for letting interface usable
                        Thread.Sleep(10);
                        Application.DoEvents();
                    }

                }

                // Terminate all connections
                s.Close();
                Console.WriteLine(string.Format("{0} Server Closed", mc.ModemType));
            }
            catch (Exception x)
            {
                if (s != null)
                {
                    s.Close();
                }
                MessageBox.Show(x.Message + Environment.NewLine + ipAddr.ToString());
            }
        }

        private void EnableButton(Button btn)
        {
            if (btn.InvokeRequired)
            {
                btn.Invoke((MethodInvoker)(() =>
                {
                    this.EnableButton(btn);
                }));
                return;
            }

            btn.Enabled = true;
            // The All button is enabled only while all three class buttons are enabled.
            this.btnAll.Enabled = this.btnIp.Enabled & this.btnVip.Enabled & this.btn3g.Enabled;
        }

        private void DisableButton(Button btn)
        {
            btn.Enabled = false;
            this.btnAll.Enabled = this.btnIp.Enabled & this.btnVip.Enabled & this.btn3g.Enabled;
        }

        private void EnableButtons()
        {
            if (this.lvResults.InvokeRequired)
            {
                this.lvResults.Invoke((MethodInvoker)(() =>
                {
                    this.EnableButtons();
                }));
                return;
            }

            this.btnIp.Enabled = this.btnVip.Enabled = this.btn3g.Enabled = this.btnAll.Enabled = true;
        }

        private void DisableButtons()
        {
            if (this.lvResults.InvokeRequired)
            {
                this.lvResults.Invoke((MethodInvoker)(() =>
                {
                    this.DisableButtons();
                }));
                return;
            }

            this.btnIp.Enabled = this.btnVip.Enabled = this.btn3g.Enabled = this.btnAll.Enabled = false;
        }

        // List out all connected interfaces
        private void QueryInterfaces()
        {
            lock (this._ipAddresses)
            {
                this._ipAddresses = new List<IPAddress>();

                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface ni in nics)
                {
                    // Only adapters that are up and of Ethernet type are scanned. For each one,
                    // just the first non-loopback IPv4 address is used, so each adapter gets one
                    // listener per modem class.
                    if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet &&
                        ni.OperationalStatus == OperationalStatus.Up)
                    {
                        IPInterfaceProperties prop = ni.GetIPProperties();
                        foreach (IPAddressInformation ipInfo in prop.UnicastAddresses)
                        {
                            if (!IPAddress.IsLoopback(ipInfo.Address) && ipInfo.Address.AddressFamily != AddressFamily.InterNetworkV6)
                            {
                                this._ipAddresses.Add(ipInfo.Address);
                                break;
                            }
                        }
                    }
                }
            }
        }

        // 2013-07-09 Fix Bug 103828 FW upgrade request, NetDiscovery doesn't check the response from modem
        private void SendCmd(EndPoint clientEndPoint, byte[] cmd)
        {
            try
            {
                IPEndPoint ipepServer = new IPEndPoint(IPAddress.Any, 0);
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                s.Bind(ipepServer);

                // The send is fire-and-forget. Any reply is an OK datagram that only a running
                // RunServer listener on the class port can pick up.
                s.SendTo(cmd, clientEndPoint);

                s.Close();
            }
            catch
            {
            }
        }

        // Controls event handlers
        #region Controls event handlers
        private void btnSettings_Click(object sender, EventArgs e)
        {
            frmSettings f = new frmSettings();
            f.Init(this._modemClasses, Settings.Default.ShowChUa, Settings.Default.ShowChRadioFirmwareVer, Settings.Default.ShowChDhp);
            if (DialogResult.OK == f.ShowDialog())
            {
                // 2013-08-09 Fix Bug 105029 IP port definition parameter from NetDiscovery not taking any input
                this._modemClasses[(int)RadioGroup.Ip].Port = f.PortIp;
                this._modemClasses[(int)RadioGroup.Vip].Port = f.PortVip;
                this._modemClasses[(int)RadioGroup.Threeg].Port = f.Port3g;

                Settings.Default.PortIp = f.PortIp;
                Settings.Default.PortVip = f.PortVip;
                Settings.Default.Port3g = f.Port3g;
                Settings.Default.ShowChUa = f.ShowChUa;
                Settings.Default.ShowChRadioFirmwareVer = f.ShowChRadioFirmwareVer;
                Settings.Default.ShowChDhp = f.ShowChDhp;
                Settings.Default.Save();

                this.UpdateColumnsWidth();
            }
        }

        // Query IP address
        private void Execute()
        {
            lock (this._tickLock)
            {
                this._tick = Environment.TickCount;
            }

            // This must be cleared before the listener threads start. If it were still true from
            // the last run, every RunServer loop would end at once.
            this._exit = false;
            this.DisableButtons();

            lock (this._ipAddresses)
            {
                foreach (ModemClass mc in this._queryModemClasses)
                {
                    foreach (IPAddress ipAddress in this._ipAddresses)
                    {
                        // One listener thread is started for each pair of modem class and
                        // interface address. For example, "All" on two adapters starts six
                        // threads.
                        ArrayList a = new ArrayList();               // Start new thread to monitor modems in this interface
                        a.Add(mc);
                        a.Add(ipAddress);

                        Thread th = new Thread(this.RunServer);    // Start listening
                        th.Start(a);
                    }
                }
            }

            while (true)
            {
                Thread.Sleep(100);
                lock (this._tickLock)
                {
                    // The subtraction is done in unchecked int arithmetic, so the elapsed time
                    // stays correct when Environment.TickCount wraps. For example, a tick taken
                    // just before the wrap and a count taken just after still give a small
                    // positive difference.
                    if (Environment.TickCount - this._tick > 2000)
                        break;
                }
            }

            // Every RunServer thread for every interface and modem class watches this one flag.
            // Setting it closes all of their sockets together.
            this._exit = true;
            this.EnableButtons();
        }

        #region Toolstrip commands
        private void btnIp_Click(object sender, EventArgs e)
        {
            this.QueryInterfaces();

            lock (this._queryModemClasses)
            {
                this._queryModemClasses.Clear();
                this._queryModemClasses.Add(this._modemClasses[(int)RadioGroup.Ip]);

                Thread th = new Thread(this.Execute);    // Start listening
                th.Start();

            }
        }

        private void btnVip_Click(object sender, EventArgs e)
        {
            this.QueryInterfaces();

            lock (this._queryModemClasses)
            {
                this._queryModemClasses.Clear();
                this._queryModemClasses.Add(this._modemClasses[(int)RadioGroup.Vip]);

                Thread th = new Thread(this.Execute);    // Start listening
                th.Start();
            }
        }

        private void btn3g_Click(object sender, EventArgs e)
        {
            this.QueryInterfaces();

            lock (this._queryModemClasses)
            {
                this._queryModemClasses.Clear();
                this._queryModemClasses.Add(this._modemClasses[(int)RadioGroup.Threeg]);

                Thread th = new Thread(this.Execute);    // Start listening
                th.Start();
            }
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            this.QueryInterfaces();

            lock (this._queryModemClasses)
            {
                this._queryModemClasses.Clear();
                this._queryModemClasses.Add(this._modemClasses[(int)RadioGroup.Ip]);
                this._queryModemClasses.Add(this._modemClasses[(int)RadioGroup.Vip]);
                this._queryModemClasses.Add(this._modemClasses[(int)RadioGroup.Threeg]);

                Thread th = new Thread(this.Execute);    // Start listening
                th.Start();
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            foreach (ListViewGroup group in this.lvResults.Groups)
            {
                if (group.Items.Count > 0)
                {
                    // 2013-07-24 Fix Bug 104392 The status of "Copy All" buttom on NetDiscovery
                    sb.AppendFormat("[{0}]{1}", group.Header, Environment.NewLine);

                    // The outer loop over item indices emits each group's devices in the list's
                    // current sorted order. Walking group.Items directly would give insertion
                    // order instead.
                    for (int i=0; i<this.lvResults.Items.Count; ++i)
                    {
                        foreach (ListViewItem item in group.Items)
                        {
                            if (item.Index == i)
                            {
                                sb.AppendFormat(
                                    "- MAC: {0,17}  IP: {1,15}  UA: {2,5}  DESC: {3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}",
                                    item.SubItems[0].Text,
                                    item.SubItems[1].Text,
                                    item.SubItems[2].Text,
                                    item.SubItems[3].Text,
                                    item.SubItems[4].Text,
                                    item.SubItems[5].Text,
                                    item.SubItems[6].Text,
                                    item.SubItems[7].Text,
                                    item.SubItems[8].Text,
                                    item.SubItems[9].Text,
                                    Environment.NewLine);
                                break;
                            }
                        }
                    }
                }
            }

            // The clipboard is set only when there is text, since Clipboard.SetText throws on an
            // empty string.
            if (sb.Length > 0)
                Clipboard.SetText(sb.ToString());
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            foreach (ModemClass mc in this._modemClasses)
            {
                lock (mc.Modems)
                {
                    mc.Modems.Clear();
                }
            }

            // 2014-05-08 CQ 112973 BIP Network Discovery: Search results duplicated after clearing search
            this.lvResults.Items.Clear();
        }

        #endregion

        /// <summary>
        /// 2013-08-13 Fix Bug 105374 Cannot click the MAC address on NetDiscovery
        /// Add event handler to capture mouse single click to activate hyperlink
        /// </summary>
        private void lvResults_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListViewHitTestInfo info = this.lvResults.HitTest(e.X, e.Y);

                if (info.SubItem != null)
                {
                    if ((string)info.SubItem.Tag == "Link")
                    {
                        try
                        {
                            System.Diagnostics.Process.Start(string.Format("http://{0}", info.SubItem.Text));
                        }
                        catch (Exception x)
                        {
                            MessageBox.Show(x.ToString(), "Error");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 2013-08-13 Fix Bug 105374 Cannot click the MAC address on NetDiscovery
        /// Add event handler to capture mouse moving over the item to activate hyperlink
        /// </summary>
        private void lvResults_MouseMove(object sender, MouseEventArgs e)
        {
            // The hit test and tooltip update are skipped when the mouse has not moved, because
            // showing the tooltip can fire MouseMove again at the same point.
            if (e.X != this._prevX || e.Y != this._prevY)
            {
                ListViewHitTestInfo info = this.lvResults.HitTest(e.X, e.Y);

                // 2013-09-23 Fix Bug 106223 discovery cannot detect Primacy 3rd gen
                if (info.SubItem != null)
                {
                    if ((string)info.SubItem.Tag == "Link")
                    {
                        this.Cursor = Cursors.Hand;
                        this.toolTip.Show("Launch WebUI", this.lvResults, e.X + 16, e.Y + 16);
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        this.toolTip.Hide(this.lvResults);
                    }
                }
                // 2013-09-23 Fix Bug 106223 discovery cannot detect Primacy 3rd gen
                else
                {
                    this.Cursor = Cursors.Default;
                    this.toolTip.Hide(this.lvResults);
                }
            }

            this._prevX = e.X;
            this._prevY = e.Y;
        }

        /// <summary>
        /// 2014-05-10 IP Discovery spec [2]:
        /// Upon double click on a IP address, the tool shall launch web browser "http://IPaddr".
        /// </summary>
        private void lvResults_DoubleClick(object sender, EventArgs e)
        {
            // The web page opens only for a single selection and uses the IP column.
            if (this.lvResults.SelectedItems.Count == 1)
            {
                ListViewItem lvi = this.lvResults.SelectedItems[0];

                try
                {
                    System.Diagnostics.Process.Start(string.Format("http://{0}", lvi.SubItems[this.chIp.Index].Text));
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.ToString(), "Error");
                }
            }
        }

        /// <summary>
        /// Event handler for sorting algorithm
        /// 2013-07-24 Fix Bug 104792 IP address not being sorted on NetDiscovery
        /// </summary>
        private void lvResults_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Do we need to switch order?
            if (e.Column == this._lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column
                if (this._lvwColumnSorter.Order == SortOrder.Ascending)
                    this._lvwColumnSorter.Order = SortOrder.Descending;
                else
                    this._lvwColumnSorter.Order = SortOrder.Ascending;
            }
            else
            {
                // Set the column number that is to be sorted and the default sort order
                this._lvwColumnSorter.SortColumn = e.Column;
                // A new column always starts ascending. Clicking the same column again flips the
                // direction.
                this._lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Update icon
            this.lvResults.SetSortIcon(e.Column, this._lvwColumnSorter.Order);

            // Perform the sort with these new sorting parameters
            this.lvResults.BeginUpdate();
            this.lvResults.Sort();
            this.lvResults.EndUpdate();
        }

        private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            foreach (ListViewItem item in this.lvResults.SelectedItems)
            {
                // 2014-05-10 IP Discovery spec [3.1]:
                // Upon selecting an item and click copy, IP Discovery will copy the information to the clip board with the exact same format as "Copy All".
                sb.AppendFormat(
                    "- MAC: {0,17}  IP: {1,15}  UA: {2,5}  DESC: {3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}",
                    item.SubItems[0].Text,
                    item.SubItems[1].Text,
                    item.SubItems[2].Text,
                    item.SubItems[3].Text,
                    item.SubItems[4].Text,
                    item.SubItems[5].Text,
                    item.SubItems[6].Text,
                    item.SubItems[7].Text,
                    item.SubItems[8].Text,
                    item.SubItems[9].Text,
                    Environment.NewLine);
            }

            if (sb.Length > 0)
                Clipboard.SetText(sb.ToString());
        }

        private void flashLedsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 2013-09-24 Fix Bug 106300 Selecting IP modem in NetDiscovery does not send proper flash req command
            // IP and 3G are disabled for flash Led.
            foreach (ListViewItem item in this.lvResults.SelectedItems)
            {
                // Ignore for 3G modems
                switch (item.Group.Name)
                {
                    case "lvgVip":
                        ModemClass mc = this._modemClasses[(int)RadioGroup.Vip];

                        EndPoint epClient = new IPEndPoint(IPAddress.Broadcast, mc.Port);

                        // 2014-05-10 IP Discovery spec [1.1]:
                        // The command "Toggle LED" payload: "70 63 80 06 aa bb cc dd ee ff"
                        byte[] cmd = new byte[] { 0x70, 0x63, 0x80, 0x06, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                        string[] s = item.SubItems[this.chMac.Index].Text.Split(new char[] { ':' });
                        if ( s.Length == 6)
                        {
                            for (int i = 0; i < s.Length; ++i)
                                cmd[4 + i] = Convert.ToByte(s[i], 16);
                        }

                        // Send flash LED command
                        this.SendCmd(epClient, cmd);
                        break;

                    case "lvg3g":
                        break;
                }
            }
        }

        private void rebootDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.lvResults.SelectedItems)
            {
                switch (item.Group.Name)
                {
                    case "lvgIp":
                        ModemClass mc = this._modemClasses[(int)RadioGroup.Ip];

                        EndPoint epClient = new IPEndPoint(IPAddress.Broadcast, mc.Port);

                        // 2014-05-10 IP Discovery spec [1.1]:
                        // The command "Reboot: payload: "70 63 04 06 aa bb cc dd ee ff"
                        byte[] cmd = new byte[] { 0x70, 0x63, 0x04, 0x06, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                        string[] s = item.SubItems[this.chMac.Index].Text.Split(new char[] { ':' });
                        if ( s.Length == 6)
                        {
                            for (int i = 0; i < s.Length; ++i)
                                cmd[4 + i] = Convert.ToByte(s[i], 16);
                        }

                        // Send reboot command
                        this.SendCmd(epClient, cmd);
                        break;

                    case "lvgVip":
                        mc = this._modemClasses[(int)RadioGroup.Vip];

                        epClient = new IPEndPoint(IPAddress.Broadcast, mc.Port);

                        // 2014-05-10 IP Discovery spec [1.1]:
                        // The command "Reboot: payload: "70 63 04 06 aa bb cc dd ee ff"
                        cmd = new byte[] { 0x70, 0x63, 0x04, 0x06, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                        s = item.SubItems[this.chMac.Index].Text.Split(new char[] { ':' });
                        if ( s.Length == 6)
                        {
                            for (int i = 0; i < s.Length; ++i)
                                cmd[4 + i] = Convert.ToByte(s[i], 16);
                        }

                        // Send reboot command
                        this.SendCmd(epClient, cmd);
                        break;

                    case "lvg3g":
                        mc = this._modemClasses[(int)RadioGroup.Threeg];

                        epClient = new IPEndPoint(IPAddress.Broadcast, mc.Port);

                        // The command "Reboot: payload: "70 63 04 06 aa bb cc dd ee ff"
                        cmd = new byte[] { 0x70, 0x63, 0x04, 0x06, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                        s = item.SubItems[this.chMac.Index].Text.Split(new char[] { ':' });
                        if ( s.Length == 6)
                        {
                            for (int i = 0; i < s.Length; ++i)
                                cmd[4 + i] = Convert.ToByte(s[i], 16);
                        }

                        // Send reboot command
                        this.SendCmd(epClient, cmd);
                        break;
                }
            }
        }

        private void enableDHCPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Broadcast to force Primacy modem set with static IP to DHCP. Expected response back from modem.
            // 2013-09-24 Fix Bug 106300 Selecting IP modem in NetDiscovery does not send proper flash req command
            foreach (ListViewItem item in this.lvResults.SelectedItems)
            {
                // Ignore for 3G modems
                switch (item.Group.Name)
                {
                    case "lvgIp":
                        ModemClass mc = this._modemClasses[(int)RadioGroup.Ip];

                        EndPoint epClient = new IPEndPoint(IPAddress.Broadcast, mc.Port);

                        // 2014-05-10 IP Discovery spec [1.1]:
                        // The command "Switch to DHCP Mode: payload: "70 63 02 06 aa bb cc dd ee ff"
                        byte[] cmd = new byte[] { 0x70, 0x63, 0x02, 0x06, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                        string[] s = item.SubItems[this.chMac.Index].Text.Split(new char[] { ':' });
                        if (s.Length == 6)
                        {
                            for (int i = 0; i < s.Length; ++i)
                                cmd[4 + i] = Convert.ToByte(s[i], 16);
                        }

                        // Send DHCP command
                        this.SendCmd(epClient, cmd);
                        break;

                    case "lvgVip":
                        mc = this._modemClasses[(int)RadioGroup.Vip];

                        epClient = new IPEndPoint(IPAddress.Broadcast, mc.Port);

                        // 2014-05-10 IP Discovery spec [1.1]:
                        // The command "Switch to DHCP Mode: payload: "70 63 02 06 aa bb cc dd ee ff"
                        cmd = new byte[] { 0x70, 0x63, 0x02, 0x06, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                        s = item.SubItems[this.chMac.Index].Text.Split(new char[] { ':' });
                        if (s.Length == 6)
                        {
                            for (int i = 0; i < s.Length; ++i)
                                cmd[4 + i] = Convert.ToByte(s[i], 16);
                        }

                        // Send DHCP command
                        this.SendCmd(epClient, cmd);
                        break;

                    case "lvg3g":
                        break;
                }
            }
        }

        private void setStaticIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Broadcast to force Primacy modem set with static IP. Expected response back from modem.
            // 2013-09-24 Fix Bug 106300 Selecting IP modem in NetDiscovery does not send proper flash req command
            ListViewItem item = this.lvResults.SelectedItems[0];

            // Ignore for 3G modems
            switch (item.Group.Name)
            {
                case "lvgIp":
                    ModemClass mc = this._modemClasses[(int)RadioGroup.Ip];

                    // 2013-09-30 Fix Bug 106520 Confusing messages showing up in popped up setup window
                    // Add current IP address for reference
                    frmStaticIp f = new frmStaticIp(item.SubItems[this.chMac.Index].Text, item.SubItems[this.chIp.Index].Text);
                    if (DialogResult.OK == f.ShowDialog())
                    {
                        EndPoint epClient = new IPEndPoint(IPAddress.Broadcast, mc.Port);

                        // 2014-05-10 IP Discovery spec [1.1]:
                        // The command "Set static IP: payload: "70 63 02 12 aa bb cc dd ee ff 11 22 33 44 55 66 77 88 99 00 aa bb cc dd"
                        byte[] cmd = new byte[] { 0x70, 0x63, 0x02, 0x12, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0x00, 0x00, 0x00, 0x00 };
                        string[] s = item.SubItems[this.chMac.Index].Text.Split(new char[] { ':' });
                        if (s.Length == 6)
                        {
                            for (int i = 0; i < s.Length; ++i)
                                cmd[4 + i] = Convert.ToByte(s[i], 16);
                        }
                        // Convert.ToByte throws for parts that are not numeric or are above 255.
                        // Nothing here catches that, so no command is sent in that case.
                        string[] ip = f.StaticIp.Split(new char[] { '.' });
                        if (ip.Length == 4)
                        {
                            for (int i = 0; i < ip.Length; ++i)
                                cmd[10 + i] = Convert.ToByte(ip[i]);
                        }
                        ip = f.SubnetMask.Split(new char[] { '.' });
                        if (ip.Length == 4)
                        {
                            for (int i = 0; i < ip.Length; ++i)
                                cmd[14 + i] = Convert.ToByte(ip[i]);
                        }
                        ip = f.DefaultGateway.Split(new char[] { '.' });
                        if (ip.Length == 4)
                        {
                            for (int i = 0; i < ip.Length; ++i)
                                cmd[18 + i] = Convert.ToByte(ip[i]);
                        }

                        // Send static IP command
                        this.SendCmd(epClient, cmd);
                    }

                    break;

                case "lvgVip":
                    mc = this._modemClasses[(int)RadioGroup.Vip];

                    // 2013-09-30 Fix Bug 106520 Confusing messages showing up in popped up setup window
                    // Add current IP address for reference
                    f = new frmStaticIp(item.SubItems[this.chMac.Index].Text, item.SubItems[this.chIp.Index].Text);
                    if (DialogResult.OK == f.ShowDialog())
                    {
                        EndPoint epClient = new IPEndPoint(IPAddress.Broadcast, mc.Port);

                        // 2014-05-10 IP Discovery spec [1.1]:
                        // The command "Set static IP: payload: "70 63 02 12 aa bb cc dd ee ff 11 22 33 44 55 66 77 88 99 00 aa bb cc dd"
                        byte[] cmd = new byte[] { 0x70, 0x63, 0x02, 0x12, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0x00, 0x00, 0x00, 0x00 };
                        string[] s = item.SubItems[this.chMac.Index].Text.Split(new char[] { ':' });
                        if (s.Length == 6)
                        {
                            for (int i = 0; i < s.Length; ++i)
                                cmd[4 + i] = Convert.ToByte(s[i], 16);
                        }
                        string[] ip = f.StaticIp.Split(new char[] { '.' });
                        if (ip.Length == 4)
                        {
                            for (int i = 0; i < ip.Length; ++i)
                                cmd[10 + i] = Convert.ToByte(ip[i]);
                        }
                        ip = f.SubnetMask.Split(new char[] { '.' });
                        if (ip.Length == 4)
                        {
                            for (int i = 0; i < ip.Length; ++i)
                                cmd[14 + i] = Convert.ToByte(ip[i]);
                        }
                        ip = f.DefaultGateway.Split(new char[] { '.' });
                        if (ip.Length == 4)
                        {
                            for (int i = 0; i < ip.Length; ++i)
                                cmd[18 + i] = Convert.ToByte(ip[i]);
                        }

                        // Send static IP command
                        this.SendCmd(epClient, cmd);
                    }

                    break;

                case "lvg3g":
                    break;
            }
        }

        /// <summary>
        /// 2014-05-01 CQ 104727 NetDiscovery FTP upgrade integration
        /// </summary>
        private void fTPUpgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<DiscoveryInfo> dis = new List<DiscoveryInfo>(this.lvResults.SelectedItems.Count);

            foreach (ListViewItem item in this.lvResults.SelectedItems)
            {
                // Each item's Tag holds the DiscoveryInfo set in DisplayCategoryResults, so the
                // upgrade dialog receives the parsed device records rather than the displayed
                // text.
                dis.Add((DiscoveryInfo) item.Tag);
            }

            if (DialogResult.OK == this.openFileDialog.ShowDialog())
            {
                frmFtpUpgrade f = new frmFtpUpgrade(this.openFileDialog.FileName, dis);
                f.ShowDialog();
            }
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling here stops the menu from opening when nothing is selected, so the command
            // handlers can assume there is at least one selection.
            if (this.lvResults.SelectedItems.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            // If only one device is selected, show control commands only for configurable devices.
            if (this.lvResults.SelectedItems.Count == 1)
            {
                // All enabled menu items present applicable for select one item.
                this.rebootDeviceToolStripMenuItem.Visible = false;
                this.setStaticIPToolStripMenuItem.Visible = false;
                this.enableDHCPToolStripMenuItem.Visible = false;

                // 2013-09-24 Fix Bug 106300 Selecting IP modem in NetDiscovery does not send proper flash req command
                // IP and 3G are disabled for flash Led.
                bool showFlashLed = true;

                ListViewItem item = this.lvResults.SelectedItems[0];
                // Flash LEDs is shown only for VIP devices, which matches the handler, since it
                // sends the command for the "lvgVip" group only.
                if (item.Group.Name != "lvgVip")
                    showFlashLed = false;

                this.flashLedsToolStripSeparator.Visible = showFlashLed;
                this.flashLedsToolStripMenuItem.Visible = showFlashLed;

                // Image index 1 comes from DiscoveryOption 2 in DisplayCategoryResults. Only
                // devices with that icon are offered reboot, static IP and DHCP.
                if (item.ImageIndex == 1)
                {
                    this.rebootDeviceToolStripMenuItem.Visible = true;
                    this.setStaticIPToolStripMenuItem.Visible = true;
                    this.enableDHCPToolStripMenuItem.Visible = true;
                }
            }
            else
            {
                // Control commands apply to a single item only.
                this.rebootDeviceToolStripMenuItem.Visible = false;
                this.setStaticIPToolStripMenuItem.Visible = false;
                this.enableDHCPToolStripMenuItem.Visible = false;

                // By default, show flash Led
                bool showFlashLed = true;

                // Check whether all items are Vip so that all show flash Led
                foreach (ListViewItem item in this.lvResults.SelectedItems)
                {
                    if (item.Group.Name != "lvgVip")
                    {
                        showFlashLed = false;
                        break;
                    }
                }

                this.flashLedsToolStripSeparator.Visible = showFlashLed;
                this.flashLedsToolStripMenuItem.Visible = showFlashLed;
            }
        }

        #endregion

        // Parsors
        #region Parsors

        // Parse a network discovery response (2013-12-10 Fix response to grab 0-terminating string instead of fixed length due to variable FW_VER length on older modems
        private bool ParseNetworkDiscovery(
            byte[] data, int dataLength,
            ref string mac, ref int discoveryOption, ref string ip,
            ref string desc, ref ushort ua, ref string productName,
            ref string firmwareVer, ref string mode, ref string ssid,
            ref string radioFirmwareVer, ref string downHopPattern)
        {
            bool returnValue = false;
            int i = 0;

            // The response must start with FunctionCode.DeviceSearchResponse.
            // The next byte is a length, and the datagram must be longer than that length. After
            // it come the MAC in bytes 2 to 7, the option byte in byte 8, and the IPv4 address in
            // bytes 9 to 12. Zero-terminated text fields follow from byte 13.
            if (data[i++] == (byte)FunctionCode.DeviceSearchResponse)
            {
                int dataLen = data[i++];
                if (dataLength > dataLen)
                {
                    mac = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", data[i++], data[i++], data[i++], data[i++], data[i++], data[i++]);
                    discoveryOption = data[i++];

                    // 2013-07-06 CQ 104068 IP Discovery bug located and source identified
                    ip = string.Format("{0}.{1}.{2}.{3}", data[i++], data[i++], data[i++], data[i++]);
                    
                    // Description
                    byte c;
                    // Each text field loop stops at dataLength as well as at a zero byte. A short
                    // datagram therefore leaves the later fields as empty strings instead of
                    // failing, and those fields show as "-" in the list.
                    while (i < dataLength)
                    {
                        c = data[i++];
                        if (c == 0)
                            break;

                        desc += (char)c;
                    }

                    // Unit Address
                    string str = string.Empty;
                    while (i < dataLength)
                    {
                        c = data[i++];
                        if (c == 0)
                            break;

                        str += (char)c;
                    }
                    // A unit address that is not numeric, or that falls outside 0 to 65535,
                    // becomes 0. DisplayCategoryResults shows 0 as "-".
                    if (!ushort.TryParse(str, out ua))
                        ua = 0;


                    // Product Name
                    while (i < dataLength)
                    {
                        c = data[i++];
                        if (c == 0)
                            break;

                        productName += (char)c;
                    }

                    // Firmware version
                    while (i < dataLength)
                    {
                        c = data[i++];
                        if (c == 0)
                            break;

                        firmwareVer += (char)c;
                    }

                    // Mode
                    while (i < dataLength)
                    {
                        c = data[i++];
                        if (c == 0)
                            break;

                        mode += (char)c;
                    }

                    // SSID
                    while (i < dataLength)
                    {
                        c = data[i++];
                        if (c == 0)
                            break;

                        ssid += (char)c;
                    }

                    // Radio firmware version
                    while (i < dataLength)
                    {
                        c = data[i++];
                        if (c == 0)
                            break;

                        radioFirmwareVer += (char)c;
                    }

                    // Down Hop Pattern
                    while (i < dataLength)
                    {
                        c = data[i++];
                        if (c == 0)
                            break;

                        downHopPattern += (char)c;
                    }

                    // Always success for now
                    returnValue = true;
                }
            }

            return returnValue;
        }

        // Parse a modem ok response
        private bool ParseOk(byte[] data, int dataLength, ref string mac)
        {
            bool returnValue = false;
            int i = 0;

            // An acknowledgement starts with FunctionCode.NetworkConfigResponse. Its length byte
            // must be exactly 8: six MAC bytes followed by the ASCII characters 'O' and 'K'.
            if (data[i++] == (byte)FunctionCode.NetworkConfigResponse)
            {
                int dataLen = data[i++];
                if (dataLen == 8)
                {
                    // This builds the MAC in the same upper-case, colon-separated format as
                    // discovery results, so it can be matched against MACs already held in
                    // _okHistory.
                    mac = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", data[i++], data[i++], data[i++], data[i++], data[i++], data[i++]);
                    if (data[i++] == 'O')
                    {
                        if (data[i++] == 'K')
                        {
                            returnValue = true;
                        }
                    }
                }
            }

            return returnValue;
        }

        #endregion

        // Put results to tilemode control
        private void DisplayResults()
        {
            if (this.lvResults.InvokeRequired)
            {
                this.lvResults.Invoke((MethodInvoker)(() =>
                {
                    this.DisplayResults();
                }));
                return;
            }

            this.lvResults.BeginUpdate();
            // The list is rebuilt from all modem lists on every call. This keeps it in step with
            // MAC de-duplication and with Clear.
            this.lvResults.Items.Clear();

            foreach (ModemClass mc in this._modemClasses)
            {
                try
                {
                    lock (mc.Modems)
                    {
                        this.DisplayCategoryResults(mc.Modems, mc.GroupIndex);
                        // The group header count is taken after the group has been filled, so it
                        // shows the number of devices currently listed.
                        this.lvResults.Groups[mc.GroupIndex].Header = string.Format("{0} Series ({1})", mc.ModemType, this.lvResults.Groups[mc.GroupIndex].Items.Count);
                    }
                }
                catch { }
            }

            this.lvResults.EndUpdate();
        }

        private void DisplayCategoryResults(List<DiscoveryInfo> modems, int groupIndex)
        {
            foreach (DiscoveryInfo m in modems)
            {
                Color backColor = this.lvResults.BackColor;

                // The image index is DiscoveryOption minus 1, clamped at 0. An option of 0 or 1
                // shows image 0, and an option of 2 shows image 1.
                ListViewItem item = new ListViewItem(m.MAC, Math.Max(0, m.DiscoveryOption - 1));
                ListViewItem.ListViewSubItem subItem = item.SubItems.Add(m.IP, Color.Blue, backColor, this._hlFont);
                subItem.Tag = "Link";
                // A unit address of 0 means none was parsed and is shown as "-". Empty text fields
                // show "-" the same way, so the copy formats never contain blank fields.
                item.SubItems.Add(m.UA == 0 ? "-" : m.UA.ToString());
                item.SubItems.Add(m.Description == string.Empty ? "-" : m.Description);
                item.SubItems.Add(m.ProductName == string.Empty ? "-" : m.ProductName);
                item.SubItems.Add(m.FirmwareVer == string.Empty ? "-" : m.FirmwareVer);
                item.SubItems.Add(m.Mode == string.Empty ? "-" : m.Mode);
                item.SubItems.Add(m.SSID == string.Empty ? "-" : m.SSID);
                item.SubItems.Add(m.RadioFirmwareVer == string.Empty ? "-" : m.RadioFirmwareVer);
                item.SubItems.Add(m.DownHopPattern == string.Empty ? "-" : m.DownHopPattern);
                item.UseItemStyleForSubItems = false;
                item.Group = this.lvResults.Groups[groupIndex];
                // The fTPUpgradeToolStripMenuItem_Click handler reads this tag back.
                item.Tag = m;
                this.lvResults.Items.Add(item);
            }
        }
    }
}
