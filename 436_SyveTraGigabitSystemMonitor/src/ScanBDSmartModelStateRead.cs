/*
 * Reads the general monitor area, then waits and reads the module data area sized from the latest
 * flash topology, and publishes a ScanBDMonitorState and a ScanBDSmartModelState each call. The
 * topology is delivered through FlashTopology_OnFlashTopologyComplate, whose signature matches
 * FlashTopologyRead's event. With no topology yet, the wait is 1000 ms, the read is 22 bytes, and
 * the module item's FromPackage returns false. The wait and the module read run only when the
 * first read verifies; otherwise the module item goes out without a result of its own. The return
 * value covers only the first read.
 */
using System.Threading;
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using ServerProxy;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 智能模块读取
    /// </summary>
    class ScanBDSmartModelStateRead : MonitorItemReaderBase
    {
        public ScanBDSmartModelStateRead(MonitorItemReaderBase nextread)
            : base(nextread)
        {
        }
        public ScanBDSmartModelStateRead()
            : this(null)
        {

        }

        /// <summary>
        /// Shared between the event handler and ReadItem. Whichever topology arrived last is the
        /// one used.
        /// </summary>
        private FlashTopology _flashPTopology;
        public void FlashTopology_OnFlashTopologyComplate(object sender, FlashTopology flashPTopology)
        {
            _flashPTopology = flashPTopology;
        }

        protected override bool ReadItem(ScanBDReadRegionAddress readaddress)
        {
            // The general monitor read uses a 3000 timeout.
            var requestdata = PackageReadPackage(readaddress, (uint)AddressMapping.Scanner_AllMonitorDataAddr, AddressMapping.Scanner_AllMonitorDataOccupancy, 3000);  //专用 监控帧
            var data = ServiceProxyExpansion.ReadDataSynchronize(Proxy, requestdata);
            {
                //解析数据包并保存
                ScanBDMonitorState monitorstate = new ScanBDMonitorState();
                ScanBDSmartModelState smodelData = new ScanBDSmartModelState();


                monitorstate.SetResult(data.Result);
                if (ServiceProxyExpansion.RequestResultVerify(data.Result))
                {
                    monitorstate.FromPackage(data);
                    //智能模块等待闪烁
                    var waitInteval = GetDelayTime(_flashPTopology);
                    // Sleeps on the calling thread for a time that scales with the topology entry
                    // count.
                    Thread.Sleep(waitInteval);

                    // The module read uses a 6000 timeout, and its length is computed from the
                    // same topology that FromPackage uses to split the reply.
                    var requestdata1 = PackageReadPackage(readaddress, AddressMapping.Scanner_AllMonitorModuelDataAddr, GetReadLength(_flashPTopology), 6000);  //专用 监控帧
                    var data1 = ServiceProxyExpansion.ReadDataSynchronize(Proxy, requestdata1);

                    // Must be the topology that sized the request, or the record offsets will not
                    // match the reply.
                    smodelData.InitFlashTopologyConfig(_flashPTopology);

                    smodelData.SetResult(data1.Result);
                    if (ServiceProxyExpansion.RequestResultVerify(data1.Result))
                    {
                        smodelData.FromPackage(data1);
                        
                    }
                }
                monitorstate.Address = readaddress;
                NotifyReadResult(monitorstate);

                smodelData.Address = readaddress;
                NotifyReadResult(smodelData);
            }
            return ServiceProxyExpansion.RequestResultVerify(data.Result);
        }

        //数据长度可根据 扫卡的闪烁拓扑图解析
        private int GetDelayTime(FlashTopology flashPTopology)
        {
            // A null topology or null list waits 1000 ms. Otherwise it is 20 ms per entry, so 25
            // entries wait 500 ms and zero entries wait 0.
            if (flashPTopology == null) return 1000;
            int waitTime = 1000;
            if (flashPTopology != null && flashPTopology.FlashTopologyAndMeaasges != null)
            {
                waitTime = flashPTopology.FlashTopologyAndMeaasges.Count * 20;
            }
            return waitTime;
        }

        private int GetReadLength(FlashTopology flashPTopology)
        {
            // With no topology, 22 bytes are requested, a single record header.
            if (flashPTopology == null) return 22;

            //然后读取每个接口的监控数据
            int readLength = 0;
            if (flashPTopology != null && flashPTopology.FlashTopologyAndMeaasges != null)
            {
                for (int i = 0; i < flashPTopology.FlashTopologyAndMeaasges.Count; i++)
                {
                    // For example, entries with 1 and 3 groups give (22+2)+(22+6) = 52 bytes.
                    readLength += 22 + 2 * flashPTopology.FlashTopologyAndMeaasges[i].GroupNumInModule;
                }
            }
            if (readLength == 0)
            {
                // An empty or null entry list falls back to 256 bytes.
                return 256;
            }
            return readLength;
        }
    }
}
