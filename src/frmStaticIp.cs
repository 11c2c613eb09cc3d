using System.Windows.Forms;

namespace IPDiscovery
{
    public partial class frmStaticIp : Form
    {
        // 2013-09-30 Fix Bug 106520 Confusing messages showing up in popped up setup window
        // The device's MAC and current IP address are shown for reference.
        public frmStaticIp(string mac, string currentIp)
        {
            this.InitializeComponent();

            this.lblMacValue.Text = mac;
            this.lblCurrentIpValue.Text = currentIp;
        }

        public string StaticIp
        {
            get { return this.txtStaticIp.Text; }
        }

        public string SubnetMask
        {
            get { return this.txtSubnetMask.Text; }
        }

        public string DefaultGateway
        {
            get { return this.txtDefaultGateway.Text; }
        }
    }
}
