/*
 * Fixed values for equipment scanning: two adapter description strings, two periods of 600000, and
 * 65535 as the broadcast device index.
 */
namespace Nova.DMLayer.Object
{
    public class EquipmentScanConstants
    {
        public const string TargetAdapterDescription = "Aquantia USB Ethernet Adapter Driver";

        public const string TargetAdapterDescription2 = "QNAP QNA-UC5G1T USB to 5GbE Adapter";
        
        public const int ReceiverCardScanPeriod = 600000;

        public const int XxControllerGetInfoPeriod = 600000;

        public const ushort BroadcastDeviceIndex = 65535;
    }
}
