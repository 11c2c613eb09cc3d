using System.Collections.Generic;
using System.Windows.Forms;

namespace IPDiscovery
{
    // A class of devices (IP, VIP or 3G): the UDP port it answers on, its group in lvResults, its
    // search button and the devices found so far
    public class ModemClass
    {
        public ModemClass(string modemType, int port, int groupIndex, Button button)
        {
            this.ModemType = modemType;
            this.Port = port;
            this.GroupIndex = groupIndex;
            this.Button = button;
            this.Modems = new List<DiscoveryInfo>();
        }

        public string ModemType { get; private set; }
        public int Port { get; set; }
        public int GroupIndex { get; private set; }
        public Button Button { get; private set; }

        // Callers lock this list while they read or change it
        public List<DiscoveryInfo> Modems { get; private set; }
    }
}
