namespace BRARARIO.ControllerMode._5G
{
    /// <summary>
    /// A 5GbE network adapter of this computer through which receiver cards are reached directly.
    /// </summary>
    public class FiveGbEAdapterInfo
    {
        /// <summary>
        /// The adapter's connection name (NetworkInterface.Name), also the pcap friendly name.
        /// </summary>
        public string AdapterName { get; private set; }

        public string AdapterDescription { get; private set; }

        public bool IsUp { get; private set; }

        public FiveGbEAdapterInfo(string adapterName, string adapterDescription, bool isUp)
        {
            AdapterName = adapterName;
            AdapterDescription = adapterDescription;
            IsUp = isUp;
        }

        public override string ToString()
        {
            return AdapterName + " (" + AdapterDescription + ")";
        }
    }
}
