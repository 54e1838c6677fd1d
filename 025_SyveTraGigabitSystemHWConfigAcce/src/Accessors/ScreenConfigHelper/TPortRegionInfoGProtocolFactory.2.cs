/*
 * Maps a port index to its master-region register address, and wraps a register write into a
 * request package for one sender. The address method chooses one of three address blocks by
 * comparing the index with two thresholds. The package method builds the write request from the
 * sender's port name and index, the register's high and low address, and the data.
 */
using System.Timers;

using Nova.Message.Common;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Log;
using Nova.Result;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Assistant;
using Nova.Lct.Framework.Log.DevLog;
using Nova.Equipment.Protocol.TGProtocol;

using Nova.Lct.Framework.Configuration;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 端口信息工厂类
    /// </summary>
    class TPortRegionInfoGProtocolFactory
    {
        /// <summary>
        /// 获取主区域打包时地址--对外端口主区域--32已经大于端口最大数量
        /// </summary>
        /// <param name="portIndex"></param>
        /// <returns></returns>
        internal static uint GetMasterRegionInfoAddr(byte portIndex)
        {
            // The New16PortOccupancy threshold is tested first, so an index meeting both
            // thresholds uses the PortEnableNext16Addr block. Within each block the offset counts
            // from that block's first index in steps of PortOccupancy. Example: index
            // NewPortOccupancy + 2, below the other threshold, maps to PortEnableNextAddr + 2 *
            // PortOccupancy.
            if (portIndex >= AddressMapping.New16PortOccupancy)
            {
                return AddressMapping.PortEnableNext16Addr + (uint)((portIndex - AddressMapping.New16PortOccupancy) * AddressMapping.PortOccupancy);
            }
            else if (portIndex >= AddressMapping.NewPortOccupancy)
            {
                return AddressMapping.PortEnableNextAddr + (uint)((portIndex - AddressMapping.NewPortOccupancy) * AddressMapping.PortOccupancy);
            }

            return AddressMapping.PortEnableAddr + (uint)(portIndex * AddressMapping.PortOccupancy);
        }

        #region 生成Package
        /// <summary>
        /// 获取打包的数据
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="writeDataStruct"></param>
        /// <returns></returns>
        internal static PackageRequestWriteData GetPackageRequestWriteData(SenderAddr senderAddr, WriteDataStruct writeDataStruct)
        {
            // Data is written whole with its own length, so it must not be null. The reply wait
            // uses the simple-command timeout.
            PackageRequestWriteData packageRequestWriteData = new PackageRequestWriteData(senderAddr.PortName, 254, senderAddr.SenderIndex, 0x00, 0x00, 0x00,
                writeDataStruct.RegisterHighAddr, writeDataStruct.RegisterLowAddr, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "GetOneportInfoWriteDatas", false, writeDataStruct.Data, writeDataStruct.Data.Length, null, null);
            return packageRequestWriteData;
        }
        #endregion
    }    
}
