/*
 * Helpers for building sender write packages: one maps a port index to the start address of its
 * region-info block, and the other wraps a register address and data buffer into a
 * PackageRequestWriteData for a given sender.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Assistant;


namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.Message.Common;
    /// <summary>
    /// 负责申请网口内的数据包对象的工厂
    /// </summary>
    internal class TPortRegionInfoGProtocolFactory
    {
        /// <summary>
        /// 获取网口区域信息的起始地址
        /// </summary>
        internal static uint GetMasterRegionInfoAddr(byte portIndex)
        {
            // Port ranges are tested from the highest threshold down, so each port lands in
            // exactly one tier. Within a tier, the address is that tier's base plus PortOccupancy
            // times the port's offset from the tier threshold. Ports below NewPortOccupancy use
            // PortEnableAddr plus PortOccupancy times the port index. Testing the thresholds in
            // another order would send high ports to a lower tier's base.
            if (portIndex >= AddressMapping.New32PortOccupancy)
            {
                return (uint)(AddressMapping.PortEnableNext32Addr + AddressMapping.PortOccupancy * (portIndex - AddressMapping.New32PortOccupancy));
            }
            else if (portIndex >= AddressMapping.New16PortOccupancy)
            {
                return (uint)(AddressMapping.PortEnableNext16Addr + AddressMapping.PortOccupancy * (portIndex - AddressMapping.New16PortOccupancy));
            }
            else if (portIndex >= AddressMapping.NewPortOccupancy)
            {
                return (uint)(AddressMapping.PortEnableNextAddr + AddressMapping.PortOccupancy * (portIndex - AddressMapping.NewPortOccupancy));
            }
            else
            {
                return (uint)(AddressMapping.PortEnableAddr + AddressMapping.PortOccupancy * portIndex);
            }
        }
        
        /// <summary>
        /// 再次封装通讯调用的数据包对象
        /// </summary>
        internal static PackageRequestWriteData GetPackageRequestWriteData(SenderAddr senderAddr,
                                                                            WriteDataStruct writeDataStruct)
        {
            // Targets the port name and sender index from senderAddr and writes the whole Data
            // buffer at the register's high/low address. The length comes from Data.Length, so
            // Data must not be null. The remaining arguments are fixed, including the
            // simple-command timeout.
            PackageRequestWriteData result;
            result = new PackageRequestWriteData(
                                                    senderAddr.PortName,
                                                    254,
                                                    senderAddr.SenderIndex,
                                                    0x00,
                                                    0x00,
                                                    0x00,
                                                    writeDataStruct.RegisterHighAddr,
                                                    writeDataStruct.RegisterLowAddr,
                                                    0,
                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                    "GetOneportInfoWriteDatas",
                                                    false,
                                                    writeDataStruct.Data,
                                                    writeDataStruct.Data.Length,
                                                    null,
                                                    null);
            return result;
        }
    }
}
