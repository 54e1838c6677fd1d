/*
 * A chain reader that does one synchronous read of the hub monitor area, turns the reply into a
 * ScanBDMonitorHUBState, and publishes that item whatever the outcome. It returns whether the
 * request result verified.
 */
using Monitor.HWAccesser.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using ServerProxy;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 扫描板-监控拓展卡
    /// 读取监控拓展卡状态
    /// </summary>
    class ScanBDMonitorHUBStateRead : MonitorItemReaderBase
    {
        public ScanBDMonitorHUBStateRead(MonitorItemReaderBase nextread) : base(nextread)
        {
        }
        public ScanBDMonitorHUBStateRead() : this(null)
        {

        }
        /// <summary>
        /// 读取扫描板监控拓展卡状态
        /// </summary>
        /// <param name="readaddress"></param>
        protected override bool ReadItem(ScanBDReadRegionAddress readaddress)
        {
            // Reads the full hub occupancy with a 1000 timeout.
            var requestdata = PackageReadPackage(readaddress, (uint)AddressMapping.Scanner_HubMonitorAllDataAddr, AddressMapping.Scanner_HubMonitorDataOccupancy, 1000);  //专用 监控帧
            var Data = ServiceProxyExpansion.ReadDataSynchronize(Proxy, requestdata);
            {
                ScanBDMonitorHUBState monitorstate = new ScanBDMonitorHUBState();
                monitorstate.SetResult(Data.Result);
                if (ServiceProxyExpansion.RequestResultVerify(Data.Result))
                {
                    monitorstate.FromPackage(Data);
                }
                monitorstate.Address = readaddress;
                NotifyReadResult(monitorstate);
            }
            // The result is verified again to produce the return value.
            return ServiceProxyExpansion.RequestResultVerify(Data.Result);
        }
    }
}
