using System.Collections.Generic;
using System.Windows.Forms;

namespace IPDiscovery
{
    // A class of devices (IP, VIP or 3G): the UDP port it answers on, its group in lvResults and
    // the devices found so far. The class's search button is passed in, but nothing reads it back.
    public class ModemClass
    {
        public ModemClass(string modemType, int port, int groupIndex, Button button)
        {
            this.ModemType = modemType;
            this.Port = port;
            this.GroupIndex = groupIndex;
            this.Modems = new List<DiscoveryInfo>();
        }

        public string ModemType { get; private set; }
        public int Port { get; set; }
        public int GroupIndex { get; private set; }

        // Callers lock this list while they read or change it
        public List<DiscoveryInfo> Modems { get; private set; }
    }
}
