namespace IPDiscovery
{
    partial class frmIpDiscovery
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("IP Series", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("VIP Series", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("3G Series", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPDiscovery.frmIpDiscovery));
            this.btnIp = new System.Windows.Forms.Button();
            this.btnVip = new System.Windows.Forms.Button();
            this.btn3g = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lvResults = new System.Windows.Forms.ListView();
            this.chMac = new System.Windows.Forms.ColumnHeader();
            this.chIp = new System.Windows.Forms.ColumnHeader();
            this.chUa = new System.Windows.Forms.ColumnHeader();
            this.chDesc = new System.Windows.Forms.ColumnHeader();
            this.chProductName = new System.Windows.Forms.ColumnHeader();
            this.chFirmwareVer = new System.Windows.Forms.ColumnHeader();
            this.chMode = new System.Windows.Forms.ColumnHeader();
            this.chSsid = new System.Windows.Forms.ColumnHeader();
            this.chRadioFirmwareVer = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fTPUpgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableDHCPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setStaticIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flashLedsToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.flashLedsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnCopy = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnSettings = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.chDhp = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnIp
            // 
            this.btnIp.Location = new System.Drawing.Point(93, 12);
            this.btnIp.Name = "btnIp";
            this.btnIp.Size = new System.Drawing.Size(75, 23);
            this.btnIp.TabIndex = 0;
            this.btnIp.Text = "IP";
            this.btnIp.UseVisualStyleBackColor = true;
            this.btnIp.Click += new System.EventHandler(this.btnIp_Click);
            // 
            // btnVip
            // 
            this.btnVip.Location = new System.Drawing.Point(174, 12);
            this.btnVip.Name = "btnVip";
            this.btnVip.Size = new System.Drawing.Size(75, 23);
            this.btnVip.TabIndex = 1;
            this.btnVip.Text = "VIP";
            this.btnVip.UseVisualStyleBackColor = true;
            this.btnVip.Click += new System.EventHandler(this.btnVip_Click);
            // 
            // btn3g
            // 
            this.btn3g.Location = new System.Drawing.Point(255, 12);
            this.btn3g.Name = "btn3g";
            this.btn3g.Size = new System.Drawing.Size(75, 23);
            this.btn3g.TabIndex = 2;
            this.btn3g.Text = "3G";
            this.btn3g.UseVisualStyleBackColor = true;
            this.btn3g.Click += new System.EventHandler(this.btn3g_Click);
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(336, 12);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(75, 23);
            this.btnAll.TabIndex = 3;
            this.btnAll.Text = "All";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(927, 12);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lvResults
            // 
            this.lvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMac,
            this.chIp,
            this.chUa,
            this.chDesc,
            this.chProductName,
            this.chFirmwareVer,
            this.chMode,
            this.chSsid,
            this.chRadioFirmwareVer,
            this.chDhp});
            this.lvResults.ContextMenuStrip = this.contextMenuStrip;
            this.lvResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvResults.FullRowSelect = true;
            this.lvResults.GridLines = true;
            listViewGroup4.Header = "IP Series";
            listViewGroup4.Name = "lvgIp";
            listViewGroup5.Header = "VIP Series";
            listViewGroup5.Name = "lvgVip";
            listViewGroup6.Header = "3G Series";
            listViewGroup6.Name = "lvg3g";
            this.lvResults.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup4,
            listViewGroup5,
            listViewGroup6});
            this.lvResults.LabelWrap = false;
            this.lvResults.Location = new System.Drawing.Point(12, 41);
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(990, 309);
            this.lvResults.SmallImageList = this.imageList;
            this.lvResults.TabIndex = 6;
            this.lvResults.TileSize = new System.Drawing.Size(168, 30);
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Details;
            this.lvResults.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvResults_MouseClick);
            this.lvResults.DoubleClick += new System.EventHandler(this.lvResults_DoubleClick);
            this.lvResults.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvResults_ColumnClick);
            this.lvResults.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvResults_MouseMove);
            // 
            // chMac
            // 
            this.chMac.Text = "MAC Address";
            this.chMac.Width = 120;
            // 
            // chIp
            // 
            this.chIp.Text = "IP Address";
            this.chIp.Width = 120;
            // 
            // chUa
            // 
            this.chUa.Text = "Unit Address";
            this.chUa.Width = 80;
            // 
            // chDesc
            // 
            this.chDesc.Text = "Description";
            this.chDesc.Width = 120;
            // 
            // chProductName
            // 
            this.chProductName.Text = "Product Name";
            this.chProductName.Width = 90;
            // 
            // chFirmwareVer
            // 
            this.chFirmwareVer.Text = "Firmware Ver.";
            this.chFirmwareVer.Width = 80;
            // 
            // chMode
            // 
            this.chMode.DisplayIndex = 7;
            this.chMode.Text = "Mode";
            this.chMode.Width = 120;
            // 
            // chSsid
            // 
            this.chSsid.DisplayIndex = 8;
            this.chSsid.Text = "SSID";
            this.chSsid.Width = 120;
            // 
            // chRadioFirmwareVer
            // 
            this.chRadioFirmwareVer.DisplayIndex = 6;
            this.chRadioFirmwareVer.Text = "Radio Ver.";
            this.chRadioFirmwareVer.Width = 80;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCopy,
            this.copyToolStripSeparator,
            this.fTPUpgradeToolStripMenuItem,
            this.rebootDeviceToolStripMenuItem,
            this.enableDHCPToolStripMenuItem,
            this.setStaticIPToolStripMenuItem,
            this.flashLedsToolStripSeparator,
            this.flashLedsToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(152, 148);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItemCopy.Text = "Copy";
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            // 
            // copyToolStripSeparator
            // 
            this.copyToolStripSeparator.Name = "copyToolStripSeparator";
            this.copyToolStripSeparator.Size = new System.Drawing.Size(148, 6);
            // 
            // fTPUpgradeToolStripMenuItem
            // 
            this.fTPUpgradeToolStripMenuItem.Name = "fTPUpgradeToolStripMenuItem";
            this.fTPUpgradeToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.fTPUpgradeToolStripMenuItem.Text = "FTP Upgrade...";
            this.fTPUpgradeToolStripMenuItem.Click += new System.EventHandler(this.fTPUpgradeToolStripMenuItem_Click);
            // 
            // rebootDeviceToolStripMenuItem
            // 
            this.rebootDeviceToolStripMenuItem.Name = "rebootDeviceToolStripMenuItem";
            this.rebootDeviceToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.rebootDeviceToolStripMenuItem.Text = "Reboot Device";
            this.rebootDeviceToolStripMenuItem.Click += new System.EventHandler(this.rebootDeviceToolStripMenuItem_Click);
            // 
            // enableDHCPToolStripMenuItem
            // 
            this.enableDHCPToolStripMenuItem.Name = "enableDHCPToolStripMenuItem";
            this.enableDHCPToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.enableDHCPToolStripMenuItem.Text = "Enable DHCP";
            this.enableDHCPToolStripMenuItem.Click += new System.EventHandler(this.enableDHCPToolStripMenuItem_Click);
            // 
            // setStaticIPToolStripMenuItem
            // 
            this.setStaticIPToolStripMenuItem.Name = "setStaticIPToolStripMenuItem";
            this.setStaticIPToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.setStaticIPToolStripMenuItem.Text = "Set Static IP...";
            this.setStaticIPToolStripMenuItem.Click += new System.EventHandler(this.setStaticIPToolStripMenuItem_Click);
            // 
            // flashLedsToolStripSeparator
            // 
            this.flashLedsToolStripSeparator.Name = "flashLedsToolStripSeparator";
            this.flashLedsToolStripSeparator.Size = new System.Drawing.Size(148, 6);
            // 
            // flashLedsToolStripMenuItem
            // 
            this.flashLedsToolStripMenuItem.Name = "flashLedsToolStripMenuItem";
            this.flashLedsToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.flashLedsToolStripMenuItem.Text = "Flash LEDs";
            this.flashLedsToolStripMenuItem.Click += new System.EventHandler(this.flashLedsToolStripMenuItem_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Search-icon.png");
            this.imageList.Images.SetKeyName(1, "Edit-icon.png");
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.Location = new System.Drawing.Point(846, 12);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 4;
            this.btnCopy.Text = "Copy All";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(12, 12);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 7;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Firmware files|*.bin;*.pkg;*.mhx";
            // 
            // chDhp
            // 
            this.chDhp.Text = "DHP";
            this.chDhp.Width = 40;
            // 
            // frmIpDiscovery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 362);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.lvResults);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.btn3g);
            this.Controls.Add(this.btnVip);
            this.Controls.Add(this.btnIp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "frmIpDiscovery";
            this.Text = "IP Discovery";
            this.Load += new System.EventHandler(this.frmIpDiscovery_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIpDiscovery_FormClosing);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnIp;
        private System.Windows.Forms.Button btnVip;
        private System.Windows.Forms.Button btn3g;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ListView lvResults;
        private System.Windows.Forms.ColumnHeader chMac;
        private System.Windows.Forms.ColumnHeader chIp;
        private System.Windows.Forms.ColumnHeader chUa;
        private System.Windows.Forms.ColumnHeader chDesc;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem flashLedsToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader chProductName;
        private System.Windows.Forms.ColumnHeader chFirmwareVer;
        private System.Windows.Forms.ColumnHeader chMode;
        private System.Windows.Forms.ColumnHeader chSsid;
        private System.Windows.Forms.ToolStripMenuItem enableDHCPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setStaticIPToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.ToolStripMenuItem rebootDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator copyToolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator flashLedsToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem fTPUpgradeToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ColumnHeader chRadioFirmwareVer;
        private System.Windows.Forms.ColumnHeader chDhp;
    }
}
