/*
 * Turns the display layout and the per-port backup sender map into the address lists the managers
 * send to. For each port, the board regions become scan board addresses. An address is paired with
 * a backup when a redundancy record names its sender and port as a master. ScreenManagerInfo then
 * derives a deduplicated list of broadcast addresses from those pairs, with masters first, and
 * from that list the distinct port and sender pairs. All of this runs once in the constructor, and
 * the results are stored in readonly fields.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.LCTCommandManager
{
    /// <summary>
    ///  管理器基础信息类
    /// </summary>
   internal class ManagerBaseInfo
    {
        private readonly PhysicalDisplayInfo _physicalDisplayInfo;
        private readonly Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic;
        /// <summary>
        /// Null when the display info is null or has no LED entries. Otherwise it is set, though
        /// its lists can be null.
        /// </summary>
        public readonly ScreenManagerInfo ScreenManagerInfos;

        public ManagerBaseInfo(PhysicalDisplayInfo physicalDisplayInfo,Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic=null)
        {
            _physicalDisplayInfo = physicalDisplayInfo;
            _senderRedundancyDic = senderRedundancyDic;
            ScreenManagerInfos = GetcreenManagerInfo(physicalDisplayInfo,senderRedundancyDic);
        }
        #region  全局信息搭建

        /// <summary>
        ///  生成Screen类信息
        /// </summary>
        private ScreenManagerInfo GetcreenManagerInfo(PhysicalDisplayInfo physicalDisplayInfo, Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic)
        {
            // Without LED info no ScreenManagerInfo is made at all, a case that
            // ManagerBase.ScannersBcastAddrs handles.
            if (physicalDisplayInfo == null || physicalDisplayInfo.LedInfoDic == null || physicalDisplayInfo.LedInfoDic.Count == 0)
            {
                return null;
            }

            var mSSannersAddrs = new List<ScreenManagerInfo.M_SSannersAddr>();
            foreach (var oneCom in physicalDisplayInfo.LedInfoDic)
            {
                string com = oneCom.Key;
                List<SenderRedundancyInfo> oneCom_SR = null;
                //获取该com下的主从关系
                if (senderRedundancyDic != null && senderRedundancyDic.Count != 0 &&
                    senderRedundancyDic.ContainsKey(com) && senderRedundancyDic[com] != null &&
                    senderRedundancyDic[com].Count != 0)
                {
                    // Only a non-empty list for exactly this port is used. Any other case leaves
                    // oneCom_SR null, and the port is built without backups.
                    oneCom_SR = senderRedundancyDic[com];
                }
                var list = GetOneComScreenManagerInfo(com, oneCom.Value, oneCom_SR);
                if (list != null && list.Count != 0)
                {
                    mSSannersAddrs.AddRange(list);
                }
            }
            // Even when no port yielded boards, a ScreenManagerInfo is returned, and its
            // constructor then leaves every list null.
            return new ScreenManagerInfo(mSSannersAddrs);
        }

        /// <summary>
        ///  根据某个com 生成ScreenManagerInfo，用于创建屏信息结构体
        /// </summary>
        private List<ScreenManagerInfo.M_SSannersAddr> GetOneComScreenManagerInfo(string com, List<ILEDDisplayInfo> ledDisplayInfos, List<SenderRedundancyInfo> senderRedundancy)
        {
            if (ledDisplayInfos == null || ledDisplayInfos.Count == 0)
            {
                return null;
            }
            var mSSannersAddrs = new List<ScreenManagerInfo.M_SSannersAddr>();
            var scannerAddrs = new List<ScannerAddr>();
            for (int i = 0; i < ledDisplayInfos.Count; i++)
            {
                if (ledDisplayInfos[i] != null && ledDisplayInfos[i].ScannerCount != 0)
                {
                    for (int j = 0; j < ledDisplayInfos[i].ScannerCount; j++)
                    {
                        // Each region gives one address, with its ConnectIndex used as the scan
                        // index on that sender and port.
                        var scanBoardRegionInfo = ledDisplayInfos[i][j];
                        scannerAddrs.Add(new ScannerAddr(com, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex));
                    }
                }
            }

            if (scannerAddrs == null || scannerAddrs.Count == 0)
            {
                return null;
            }

            if (senderRedundancy == null || senderRedundancy.Count == 0)
            {
                // Without redundancy every board becomes a master with no backup, except boards
                // with SenderIndex 255, which are left out.
                mSSannersAddrs = scannerAddrs.Where(one => one.SenderIndex != 255).Select(one => new ScreenManagerInfo.M_SSannersAddr(one, null)).ToList();
            }
            else
            {
                // With redundancy, boards named as a master in a record get a backup. Other boards
                // on this port are added without one.
                senderRedundancy.ForEach(w =>
                {
                    // Every board on the master sender and port is taken, each giving one entry.
                    // A record with no matching board is dropped.
                    var masterScannerAddrs = scannerAddrs.FindAll(scan => scan.SenderIndex == w.MasterSenderIndex && scan.PortIndex == w.MasterPortIndex);
                    // Example with one record, master 0/0 and slave 1/0, and boards (0,0,0),
                    // (0,0,1), (1,0,0) and (0,1,0) given as sender, port, scan. This step yields
                    // (0,0,0) backed by (1,0,0) and (0,0,1) backed by (1,0,1). Each record adds
                    // its own entries, so a master named in two records gets two entries.
                    masterScannerAddrs.ForEach(masterScannerAddr =>
                    {
                        // The backup keeps the master's scan index and takes only the sender and
                        // port from the record.
                        mSSannersAddrs.Add(new ScreenManagerInfo.M_SSannersAddr(masterScannerAddr, new ScannerAddr(com, w.SlaveSenderIndex, w.SlavePortIndex, masterScannerAddr.ScanIndex)));
                    });
                });
                // Boards on any master or slave port are skipped here. Continuing the example,
                // (1,0,0) is dropped because it sits on a slave port, and (0,1,0) is added with no
                // backup. The 255 filter applies only in this step, not to boards matched as
                // masters above.
                mSSannersAddrs.AddRange(scannerAddrs.Where(one => one.SenderIndex != 255 && !senderRedundancy.Any(w =>
                    (one.SenderIndex == w.MasterSenderIndex && one.PortIndex == w.MasterPortIndex) ||
                    (one.SenderIndex == w.SlaveSenderIndex && one.PortIndex == w.SlavePortIndex)))
                    .Select(one => new ScreenManagerInfo.M_SSannersAddr(one, null)));
            }

            // On the redundancy path this list may be empty but is not null. The caller skips both
            // cases.
            return mSSannersAddrs;
        }

        public class ScreenManagerInfo
        {
            public readonly List<M_SSannersAddr> ScannersAddrs;
            public readonly List<ScannerAddr> ScannersBcastAddrs;
            public readonly List<SenderAddr> SenderAddrs; 

            public ScreenManagerInfo(List<M_SSannersAddr> scannersAddrs)
            {
                // With no entries the constructor returns early, leaving all three lists null
                // rather than empty.
                if (scannersAddrs == null || scannersAddrs.Count == 0)
                {
                    return;
                }

                this.ScannersAddrs = scannersAddrs;
                this.ScannersBcastAddrs = GetScannersBcastAddrs(scannersAddrs);
                // SenderAddrs is built from the broadcast list, so backup senders are included as
                // well.
                this.SenderAddrs = GetSenderAddrs(ScannersBcastAddrs);
            }

            private List<SenderAddr> GetSenderAddrs(List<ScannerAddr> scannersBcastAddrs)
            {
                var strlist = new List<SenderAddr>();
                var list = scannersBcastAddrs.Where(o => o != null);
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        SenderAddr oneInfo = new SenderAddr(item.PortName, item.SenderIndex);
                        // Contains relies on SenderAddr equality to drop repeats, and the list
                        // keeps first-seen order.
                        if (!strlist.Contains(oneInfo))
                        {
                            strlist.Add(oneInfo);
                        }
                    }
                }
                return strlist;
            }

            private List<ScannerAddr> GetScannersBcastAddrs(List<M_SSannersAddr> scannersAddrs)
            {
                var strlist = new List<ScannerAddr>();
                //满足条件返回MasterScannerAddr/SlaveScannerAddr,但筛选时要注意去重，不能存在重复的
                var list = scannersAddrs.Where(o => o.MasterScannerAddr != null);
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        // The scan index is replaced by the broadcast address, so all boards on
                        // one sender port collapse into one entry. For example, masters (A,0,0,0)
                        // and (A,0,0,1) give the single entry (A,0,0,broadcast).
                        ScannerAddr oneInfo = new ScannerAddr(item.MasterScannerAddr.PortName,
                            item.MasterScannerAddr.SenderIndex, item.MasterScannerAddr.PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
                        if (!strlist.Contains(oneInfo))
                        {
                            strlist.Add(oneInfo);
                        }
                    }
                }

                // Backup ports are added after all master ports. This keeps masters ahead in the
                // list that FirstLinkedScanner filters per port.
                var withSlaveAddr = scannersAddrs.Where(o => o.SlaveScannerAddr != null);
                if (withSlaveAddr != null)
                {
                    foreach (var item in withSlaveAddr)
                    {
                        ScannerAddr oneInfo = new ScannerAddr(item.SlaveScannerAddr.PortName,
                            item.SlaveScannerAddr.SenderIndex, item.SlaveScannerAddr.PortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
                        // A slave port that already appears as a master port is not added again.
                        if (!strlist.Contains(oneInfo))
                        {
                            strlist.Add(oneInfo);
                        }
                    }
                }
                return strlist;
            }

            public class M_SSannersAddr
            {
                /// <summary>
                /// SlaveScannerAddr is null for a board with no backup sender.
                /// </summary>
                public ScannerAddr MasterScannerAddr;
                public ScannerAddr SlaveScannerAddr;

                public M_SSannersAddr(ScannerAddr masterScannerAddr, ScannerAddr slaveScannerAddr)
                {
                    MasterScannerAddr = masterScannerAddr;
                    SlaveScannerAddr = slaveScannerAddr;
                }
            }
        }

        #endregion
    }
}
