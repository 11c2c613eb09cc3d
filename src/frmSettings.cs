using System.Collections.Generic;
using System.Windows.Forms;

namespace IPDiscovery
{
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            this.InitializeComponent();
        }

        // The modem classes come in the RadioGroup order of frmIpDiscovery: IP, VIP, 3G.
        public void Init(List<ModemClass> modemClasses, bool showChUa, bool showChRadioFirmwareVer, bool showChDhp)
        {
            this.nudPortIp.Value = modemClasses[0].Port;
            this.nudPortVip.Value = modemClasses[1].Port;
            this.nudPort3g.Value = modemClasses[2].Port;

            this.chkShowChUa.Checked = showChUa;
            this.chkShowChRadioFirmwareVer.Checked = showChRadioFirmwareVer;
            this.chkShowChDhp.Checked = showChDhp;
        }

        // 2013-08-09 Fix Bug 105029 IP port definition parameter from NetDiscovery not taking any input
        // Value also takes a port that was typed and not yet validated.
        public int PortIp
        {
            get { return (int)this.nudPortIp.Value; }
        }

        public int PortVip
        {
            get { return (int)this.nudPortVip.Value; }
        }

        public int Port3g
        {
            get { return (int)this.nudPort3g.Value; }
        }

        public bool ShowChUa
        {
            get { return this.chkShowChUa.Checked; }
        }

        public bool ShowChRadioFirmwareVer
        {
            get { return this.chkShowChRadioFirmwareVer.Checked; }
        }

        public bool ShowChDhp
        {
            get { return this.chkShowChDhp.Checked; }
        }
    }
}
