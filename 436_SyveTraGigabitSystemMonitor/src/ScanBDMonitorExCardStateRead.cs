/*
 * A chain reader that makes one synchronous read of the full monitor data area and derives two
 * items from the reply: a ScanBDMonitorState and a ScanBDMonitorExCardState. Each item first gets
 * the request result, is parsed only when that result verifies, and is then sent through
 * NotifyReadResult, so failures still publish both items with their defaults. ReadItem returns
 * true regardless of the outcome.
 */
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using ServerProxy;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 扫描板-监控拓展卡
    /// 读取监控拓展卡状态
    /// </summary>
    class ScanBDMonitorExCardStateRead : MonitorItemReaderBase
    {
        public ScanBDMonitorExCardStateRead(MonitorItemReaderBase nextread) : base(nextread)
        {
        }
        public ScanBDMonitorExCardStateRead() : this(null)
        {

        }
        /// <summary>
        /// 读取扫描板监控拓展卡状态
        /// </summary>
        /// <param name="readaddress"></param>
        protected override bool ReadItem(ScanBDReadRegionAddress readaddress)
        {
            // Reads the whole monitor data area with a 1000 timeout.
            var requestdata = PackageReadPackage(readaddress, (uint)AddressMapping.Scanner_AllMonitorDataAddr, AddressMapping.Scanner_AllMonitorDataOccupancy, 1000);  //专用 监控帧
            var Data = ServiceProxyExpansion.ReadDataSynchronize(Proxy, requestdata);
            {
                //解析数据包并保存
                ScanBDMonitorState monitorstate = new ScanBDMonitorState();
                monitorstate.SetResult(Data.Result);
                if (ServiceProxyExpansion.RequestResultVerify(Data.Result))
                {
                    monitorstate.FromPackage(Data);
                }
                // The requested address is attached here. ScanBDMonitorDataContainer later maps it
                // to the entry's source region.
                monitorstate.Address = readaddress;
                NotifyReadResult(monitorstate);


                //解析监控拓展卡数据
                ScanBDMonitorExCardState monitorExCardState = new ScanBDMonitorExCardState();
                // The extension card item reuses the same reply, so no second request is made.
                monitorExCardState.SetResult(Data.Result);
                if (ServiceProxyExpansion.RequestResultVerify(Data.Result))
                {
                    monitorExCardState.FromPackage(Data);
                }
                monitorExCardState.Address = readaddress;
                NotifyReadResult(monitorExCardState);
            }
            return true;
        }
    }
}
