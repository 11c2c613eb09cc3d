/*
 * Carries one discovered device's fields as a record: the constructor sets each property once, and
 * the private setters let no outside code change them afterwards.
 */
namespace IPDiscovery
{
    // One device as parsed from a discovery response by ParseNetworkDiscovery
    public class DiscoveryInfo
    {
        /// <summary>
        /// Takes its eleven arguments in the same order as the properties below and stores them as
        /// given, with no null or format check, so an empty MAC or IP reaches the list unchanged.
        /// </summary>
        public DiscoveryInfo(
            string mac, int discoveryOption, string ip, string description, ushort ua,
            string productName, string firmwareVer, string mode, string ssid,
            string radioFirmwareVer, string downHopPattern)
        {
            this.MAC = mac;
            this.DiscoveryOption = discoveryOption;
            this.IP = ip;
            this.Description = description;
            this.UA = ua;
            this.ProductName = productName;
            this.FirmwareVer = firmwareVer;
            this.Mode = mode;
            this.SSID = ssid;
            this.RadioFirmwareVer = radioFirmwareVer;
            this.DownHopPattern = downHopPattern;
        }

        public string MAC { get; private set; }
        public int DiscoveryOption { get; private set; }
        public string IP { get; private set; }
        public string Description { get; private set; }
        public ushort UA { get; private set; }
        public string ProductName { get; private set; }
        public string FirmwareVer { get; private set; }
        public string Mode { get; private set; }
        public string SSID { get; private set; }
        public string RadioFirmwareVer { get; private set; }
        public string DownHopPattern { get; private set; }
    }
}
