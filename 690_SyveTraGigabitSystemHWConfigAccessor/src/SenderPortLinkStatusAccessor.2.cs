/*
 * Reads the link state of each port on the sender cards attached to one or more COM entries of the
 * server's equipment table, and picks a scan board of a screen that sits behind a linked port.
 * Each public Get…Status method builds a list holding one SenderPortStatus per selected sender
 * card, with every port marked unlinked. It then hands that list to ReadSenderPortStatus, which
 * sends asynchronous read requests. ReadComplate parses each reply into the matching entry and
 * calls the stored callback once the request flagged as last completes. The callback, the list
 * being read and the results are held in fields, so a new read replaces the previous one.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Holds one read at a time: the callback, the entries and the results live in instance fields
    /// that every Get…Status call overwrites.
    /// </summary>
    public class SenderPortLinkStatusAccessor : HWConfigAccessorBase
    {
        #region 读取数据
        /// <summary>
        /// Set by every public Get…Status call and invoked by NotifyReadComplate, so only the
        /// callback of the most recent call is ever reached.
        /// </summary>
        private Action<List<SenderPortStatus>> _curReadCallback;
        /// <summary>
        /// Base register address of the main link-state read; ReadSenderPortStatus splits it into
        /// 0x0200 (high word) and 0x0000 (low word).
        /// </summary>
        private readonly int SenderLinkAddress = 0x02000000;
        /// <summary>
        /// Byte count of the main read; PraceSenderLinkState parses a reply only when its length
        /// equals this, 512 bytes.
        /// </summary>
        private readonly int LinkStateLength = 0x200;
        /// <summary>
        /// Offsets inside the 512-byte reply; the low four bits of each of these four bytes give
        /// four port states, 16 in total.
        /// </summary>
        private readonly int FristGroupLinkIndex = 0x1F;
        private readonly int SecondGroupLinkIndex = 0x9F;
        private readonly int ThirdGroupLinkIndex= 0x126;
        private readonly int FourthGroupLinkIndex= 0x127;

        /// <summary>
        /// Offsets where PraceSenderMasterOrSlaveState reads 4, 4 and 8 consecutive bytes.
        /// </summary>
        private readonly int FristGroupMasterOrSlaveIndex = 0x18;
        private readonly int SecondGroupMasterOrSlaveIndex = 0x98;
        private readonly int ThirdGroupMasterOrSlaveIndex = 0x100;

        /// <summary>
        /// Results handed to the callback; ReadComplate writes into these entries, and every read
        /// assigns it the same list object as _curReadList.
        /// </summary>
        private List<SenderPortStatus> _curAllStatus = new List<SenderPortStatus>();
        /// <summary>
        /// The list of the last read sent; completions of earlier reads are ignored.
        /// </summary>
        private List<SenderPortStatus> _curReadList = null;
        private byte _packLockID = 0x00;                                        // 保存数据锁ID(保存配置数据时使用，由UI层模仿颜色屏读取数据操作传递参数：扭动锁身返回值，该值需要在锁开锁成功时被保存，断开连接时置0，写数据时作为final参数传递，最终保障整屏只有一ID，如果断线重连或其他锁ID原因，不能保存和写屏，只能读屏)
        public byte PackLockID
        {
            get { return _packLockID; }
            set { _packLockID = value; }
        }
        public SenderPortLinkStatusAccessor(SyveTra.Message.Client.ILCTServerBaseProxy proxy):base(proxy, "")
        {
        }
        /// <summary>
        /// Queues a read for every sender card of every COM in the equipment table. Returns false
        /// if the server check fails, if there is nothing to read or if a send fails; true means
        /// only that all requests went out, and the statuses arrive later through callbackHandle.
        /// </summary>
        public bool GetAllSenderPortStatus(Action<List<SenderPortStatus>> callbackHandle)
        {
            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(this._serverProxy))
            {
                return false;
            }
            this._curReadCallback = callbackHandle;
            _curAllStatus = new List<SenderPortStatus>();
            List<SenderPortStatus> tmpLinkList = new List<SenderPortStatus>();
            int senderInComIndex = 0;
            // Table keys are COM names; each element of a COM's EquipmentInfoList counts as one
            // sender card, and its position in the list becomes the sender index.
            foreach (var equipmentInfo in this.ServerProxy.EquipmentTable)
            {
                //Com
                senderInComIndex = 0;
                List<SenderPortStatus> linkList = new List<SenderPortStatus>();
                if (equipmentInfo.Value.EquipmentInfoList != null && equipmentInfo.Value.EquipmentInfoList.Count > 0)
                {
                    foreach (var einfo in equipmentInfo.Value.EquipmentInfoList)
                    {
                        // Port count and cable type come from the table entry's value rather than
                        // from einfo, so every index of one COM gets the same port count and type.
                        linkList = MakeSenderPortLinkList(equipmentInfo.Value, senderInComIndex, equipmentInfo.Key);
                        if(linkList!=null&&linkList.Count>0)
                        {
                            tmpLinkList.AddRange(linkList);     
                        }
                        senderInComIndex++;
                    }
                }
            }
            this._curAllStatus = tmpLinkList;
            // Reading the same list object that was stored in _curAllStatus lets ReadComplate
            // update the results in place.
            return ReadSenderPortStatus(tmpLinkList);

        }
        /// <summary>
        /// 获取某个串口的连线状态
        /// </summary>
        /// <param name="com"></param>
        /// <param name="callbackHandle"></param>
        /// <returns></returns>
        public bool GetSenderPortStatusByCom(string com, Action<List<SenderPortStatus>> callbackHandle)
        {
            // Same as GetAllSenderPortStatus, but only entries whose key equals com are read; an
            // unknown com leaves the list empty, so the method returns false and the callback is
            // never called.
            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(this._serverProxy))
            {
                return false;
            }
            this._curReadCallback = callbackHandle;
            _curAllStatus = new List<SenderPortStatus>();
            List<SenderPortStatus> tmpLinkList = new List<SenderPortStatus>();
            int senderInComIndex = 0;
            foreach (var equipmentInfo in this.ServerProxy.EquipmentTable)
            {
                if(equipmentInfo.Key!=com)
                {
                    continue;
                }
                //Com
                senderInComIndex = 0;
                List<SenderPortStatus> linkList = new List<SenderPortStatus>();
                if (equipmentInfo.Value.EquipmentInfoList != null && equipmentInfo.Value.EquipmentInfoList.Count > 0)
                {
                    foreach (var einfo in equipmentInfo.Value.EquipmentInfoList)
                    {
                        linkList = MakeSenderPortLinkList(equipmentInfo.Value, senderInComIndex, equipmentInfo.Key);
                        if (linkList != null && linkList.Count > 0)
                        {
                            tmpLinkList.AddRange(linkList);
                        }
                        senderInComIndex++;
                    }
                }
            }
            this._curAllStatus = tmpLinkList;
            return ReadSenderPortStatus(tmpLinkList);

        }

        /// <summary>
        /// 获取某屏用到的发送卡的连线状态
        /// </summary>
        /// <param name="com"></param>
        /// <param name="screenInfoList"></param>
        /// <param name="callbackHandle"></param>
        /// <returns></returns>
        public bool GetScreenSenderPortStatus(string com ,List<Common.ILEDDisplayInfo> screenInfoList, Action<List<SenderPortStatus>> callbackHandle)
        {
            // A null or empty screen list fails at once, before the callback or the result list is
            // replaced.
            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(this._serverProxy) || screenInfoList == null || screenInfoList.Count <= 0)
            {
                return false;
            }
            this._curReadCallback = callbackHandle;
            _curAllStatus = new List<SenderPortStatus>();
            List<SenderPortStatus> tmpLinkList = new List<SenderPortStatus>();
            List<byte> senderindexList = new List<byte>();

            foreach (var screenInfo in screenInfoList)
            {
                List<ScreenSenderAddrInfo> screenAddrList = new List<ScreenSenderAddrInfo>();
                screenInfo.GetScreenSenderAddrInfo(out screenAddrList);

                // Collects the distinct SenderIndex values of the screens' sender addresses; only
                // those sender cards are read.
                var opeartorSenderAddrInfoGroups = from s in screenAddrList group s by s.SenderIndex into g select g;
               var storagePanelGroupsIndex = from s in opeartorSenderAddrInfoGroups   select s.Key;
               foreach (var gindex in storagePanelGroupsIndex)
               {
                   if (!senderindexList.Contains(gindex))
                   {
                       senderindexList.Add(gindex);
                   }
               }
            }
           
              
            List<SenderPortStatus> linkList = new List<SenderPortStatus>();
            foreach (var equipmentInfo in this.ServerProxy.EquipmentTable)
            {
                if (equipmentInfo.Key != com)
                {
                    continue;
                }
                linkList.Clear();
                if (equipmentInfo.Value.EquipmentInfoList != null && equipmentInfo.Value.EquipmentInfoList.Count > 0)
                {
                    foreach (var einfo in equipmentInfo.Value.EquipmentInfoList)
                    {
                        // IndexOf returns the first element equal to einfo, and the result is cast
                        // to byte to match the collected indexes, so a position above 255 wraps;
                        // for example 256 becomes 0.
                        int num = equipmentInfo.Value.EquipmentInfoList.IndexOf(einfo);
                        if(!senderindexList.Contains((byte)num))
                        {
                            continue;
                        }
                        linkList = MakeSenderPortLinkList(equipmentInfo.Value, num, equipmentInfo.Key);
                        if (linkList != null && linkList.Count > 0)
                        {
                            tmpLinkList.AddRange(linkList);
                        }
                    }
                }
            }
            this._curAllStatus = tmpLinkList;
            return ReadSenderPortStatus(tmpLinkList);
        }

        /// <summary>
        /// 获取某个com某个发送卡连接状态
        /// </summary>
        /// <param name="com"></param>
        /// <param name="senderindex"></param>
        /// <param name="callbackHandle"></param>
        /// <returns></returns>
        public bool GetSenderPortLinkStateByComSenderIndex(string com,int senderindex,Action<List<SenderPortStatus>> callbackHandle)
        {
            // Reads only the sender card at position senderindex of com; an index past the end of
            // the list gives an empty list, a false return and no callback.
            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(this._serverProxy))
            {
                return false;
            }
            this._curReadCallback = callbackHandle;
            _curAllStatus = new List<SenderPortStatus>();
            List<SenderPortStatus> tmpLinkList = new List<SenderPortStatus>();
            int senderInComIndex = 0;
            foreach (var equipmentInfo in this.ServerProxy.EquipmentTable)
            {
                if (equipmentInfo.Key != com)
                {
                    continue;
                }
                //Com
                senderInComIndex = 0;
                List<SenderPortStatus> linkList = new List<SenderPortStatus>();
                if (equipmentInfo.Value.EquipmentInfoList != null && equipmentInfo.Value.EquipmentInfoList.Count > 0)
                {
                    foreach (var einfo in equipmentInfo.Value.EquipmentInfoList)
                    {
                        if (senderInComIndex == senderindex)
                        {
                            linkList = MakeSenderPortLinkList(equipmentInfo.Value, senderInComIndex, equipmentInfo.Key);
                            if (linkList != null && linkList.Count > 0)
                            {
                                tmpLinkList.AddRange(linkList);
                            }
                        }
                        senderInComIndex++;
                    }
                }
            }
            this._curAllStatus = tmpLinkList;
            return ReadSenderPortStatus(tmpLinkList);

        }

        /// <summary>
        /// Looks for the first scan board of the screen, ordered by sender, then port, then
        /// connection index, whose port is marked linked in senderPortStatusList. Returns false
        /// with a null result when the status list is null or empty or when no board is linked.
        /// </summary>
        public bool GetScreenScanInfo(Common.ILEDDisplayInfo screenInfo, List<SenderPortStatus> senderPortStatusList ,out ScanBoardRegionInfo scanBoardRegionInfo)
        {
            scanBoardRegionInfo = null;
            List<ScanBoardRegionInfo> linkScanInfoList = new List<ScanBoardRegionInfo>();
            GetOneScreenScanners(screenInfo, out linkScanInfoList);
           

            if (senderPortStatusList!=null&&senderPortStatusList.Count>0)
            {
                // Pairs every board with every status entry of the same SenderIndex, keeping the
                // pair only if the board's PortIndex is true in that entry's LinkList; the COM is
                // not compared.
                var a = from scanBordRegion in linkScanInfoList
                        from linkPort in senderPortStatusList
                        where linkPort.SenderIndex == scanBordRegion.SenderIndex && linkPort.LinkList[scanBordRegion.PortIndex]
                        select scanBordRegion;
                linkScanInfoList = a.ToList();
            }
            else
            {
                return false;
            }
          

            if (linkScanInfoList.Count > 0)
            {
                // Sorting puts the board with the lowest sender, port and connection index first,
                // so [0] is that board.
                linkScanInfoList = SortScanBoadList(linkScanInfoList);
                scanBoardRegionInfo = linkScanInfoList[0];

                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 找取某屏的一个扫描板
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <param name="senderPortStatusList"></param>
        /// <returns></returns>
        public ScanBoardRegionInfo GetScreenScanInfo(Common.ILEDDisplayInfo screenInfo, List<SenderPortStatus> senderPortStatusList)
        {
            List<ScanBoardRegionInfo> linkScanInfoList = new List<ScanBoardRegionInfo>();
            ScanBoardRegionInfo scanBoardRegionInfo = null;
            GetOneScreenScanners(screenInfo, out linkScanInfoList);

            if (senderPortStatusList != null && senderPortStatusList.Count > 0)
            {
                var a = from scanBordRegion in linkScanInfoList
                        from linkPort in senderPortStatusList
                        where linkPort.SenderIndex == scanBordRegion.SenderIndex && linkPort.LinkList[scanBordRegion.PortIndex]
                        select scanBordRegion;
                linkScanInfoList = a.ToList();
                if (linkScanInfoList.Count > 0)
                {
                    linkScanInfoList = SortScanBoadList(linkScanInfoList);
                    scanBoardRegionInfo = linkScanInfoList[0];
                }
                else
                {
                    screenInfo.GetFirstScanBoardInList(out scanBoardRegionInfo);
                }
            }
            else
            {
                screenInfo.GetFirstScanBoardInList(out scanBoardRegionInfo);
            }
            return scanBoardRegionInfo;
        }
        /// <summary>
        /// Walks the screen's scan-board chain: GetFirstScanBoardInList gives a start index and
        /// GetNextScanBoardInList the next one, until -1. A null screen yields an empty list and
        /// false.
        /// </summary>
        private bool GetOneScreenScanners(ILEDDisplayInfo screenInfo, out List<ScanBoardRegionInfo> scanLis)
        {
            scanLis = new List<ScanBoardRegionInfo>();
            if (screenInfo == null)
            {
                return false; 
            }

            ScanBoardRegionInfo scanBoardRegionInfo = null;
            int scanBoardIndex = screenInfo.GetFirstScanBoardInList(out scanBoardRegionInfo);
            while (scanBoardIndex != -1)
            {
                scanLis.Add(scanBoardRegionInfo);
                scanBoardIndex = screenInfo.GetNextScanBoardInList(scanBoardIndex, out scanBoardRegionInfo);
            }

            return true;

           
        }
        /// <summary>
        /// Sorts the given list in place and returns that same list. Example: boards (sender 1,
        /// port 0), (0, 3), (0, 1) end up as (0, 1), (0, 3), (1, 0); ConnectIndex breaks ties.
        /// </summary>
        private List<ScanBoardRegionInfo> SortScanBoadList(List<ScanBoardRegionInfo> scanBoardRegionInfoList)
        {
            scanBoardRegionInfoList.Sort((first, second) =>
            {
                if (first.SenderIndex > second.SenderIndex)
                {
                    return 1;
                }
                else if (first.SenderIndex < second.SenderIndex)
                {
                    return -1;
                }
                else
                {
                    if (first.PortIndex > second.PortIndex)
                    {
                        return 1;
                    }
                    else if (first.PortIndex < second.PortIndex)
                    {
                        return -1;
                    }
                    else
                    {
                        if (first.ConnectIndex > second.ConnectIndex)
                        {
                            return 1;
                        }
                        else if (first.ConnectIndex < second.ConnectIndex)
                        {
                            return -1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }

            }
                );
            return scanBoardRegionInfoList;
        }
        /// <summary>
        /// 获取某些com某屏用到的发送卡的连线状态
        /// </summary>
        /// <param name="screenInfoLists"></param>
        /// <param name="callbackHandle"></param>
        /// <returns></returns>
        public bool GetScreenSenderPortStatus(Dictionary<string, List<Common.ILEDDisplayInfo>> screenInfoLists, Action<List<SenderPortStatus>> callbackHandle)
        {
            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(this._serverProxy) || screenInfoLists == null || screenInfoLists.Count <= 0)
            {
                return false;
            }
            this._curReadCallback = callbackHandle;
            _curAllStatus = new List<SenderPortStatus>();
            List<SenderPortStatus> tmpLinkList = new List<SenderPortStatus>();
            Dictionary<string ,List<byte>> senderindexListDic = new Dictionary<string, List<byte>>();
            
            foreach (var screenInfoListPair in screenInfoLists)
            {
                List<byte> psendindex=new List<byte> ();
               
                foreach (var screenInfo in screenInfoListPair.Value)
                {
                    List<ScreenSenderAddrInfo> screenAddrList = new List<ScreenSenderAddrInfo>();
                    screenInfo.GetScreenSenderAddrInfo(out screenAddrList);
                    var opeartorSenderAddrInfoGroups = from s in screenAddrList group s by s.SenderIndex into g select g;
                    // A COM whose screens yield no sender index is left out of senderindexListDic,
                    // so the loop below skips it.
                    if (opeartorSenderAddrInfoGroups != null && opeartorSenderAddrInfoGroups.Count() > 0)
                    {
                        var storagePanelGroupsIndex = from s in opeartorSenderAddrInfoGroups select s.Key;
                        if (storagePanelGroupsIndex != null && storagePanelGroupsIndex.Count() > 0)
                        {
                            foreach (var gindex in storagePanelGroupsIndex)
                            {
                                if (!psendindex.Contains(gindex))
                                {
                                    psendindex.Add(gindex);
                                }
                            }
                        }
                    }
                }
                if (psendindex.Count > 0)
                {
                    senderindexListDic.Add(screenInfoListPair.Key,psendindex);
                }
            }


            foreach (var equipmentInfo in this.ServerProxy.EquipmentTable)
            {
                // Requires the COM in both dictionaries; the second check alone would suffice,
                // because senderindexListDic keys come from screenInfoLists.
                if (!screenInfoLists.ContainsKey(equipmentInfo.Key) || !senderindexListDic.ContainsKey(equipmentInfo.Key))
                {
                    continue;
                }
                
                List<SenderPortStatus> linkList = new List<SenderPortStatus>();
                int num = 0;
                if (equipmentInfo.Value.EquipmentInfoList != null && equipmentInfo.Value.EquipmentInfoList.Count > 0)
                {
                    foreach (var einfo in equipmentInfo.Value.EquipmentInfoList)
                    {
                        // num counts positions in the list and must advance on every element,
                        // skipped or not, so that it keeps matching the position; as above, the
                        // cast to byte wraps past 255.
                        if (!senderindexListDic[equipmentInfo.Key].Contains((byte)num))
                        {
                            num++;
                            continue;
                        }
                        linkList = MakeSenderPortLinkList(equipmentInfo.Value, num, equipmentInfo.Key);
                        if (linkList != null && linkList.Count > 0)
                        {
                            tmpLinkList.AddRange(linkList);
                        }
                        num++;
                    }
                }
            }
            this._curAllStatus = tmpLinkList;
            return ReadSenderPortStatus(tmpLinkList);
        }
        
        /// <summary>
        /// Always returns exactly one entry: the given COM and index, one false flag per port, and
        /// the cable type. Example: a card reporting 8 ports gives a LinkList of 8 false values.
        /// </summary>
        private List<SenderPortStatus> MakeSenderPortLinkList(EquipmentInfo einfo,int sendindex,string com)
        {
            List<SenderPortStatus> linkList = new List<SenderPortStatus>();
            int module = GetSenderPortCount(einfo);
            CoaxialType ctype = GetSenderCoaxialType(einfo);
            int i = 0;
            List<bool> lb = new List<bool>();
            for(i=0;i<module;i++)
            {
                lb.Add(false);
            }
            linkList.Add(new SenderPortStatus() { Com = com, SenderIndex = sendindex, LinkList = lb , CoaxialType = ctype});

            return linkList;
        }
        /// <summary>
        /// 根据发送卡ID获取发送卡
        /// </summary>
        /// <returns></returns>
        private int GetSenderPortCount(EquipmentInfo einfo)
        {
            {
                // Module 0x7302 is given 2 ports directly; every other module's port count comes
                // from CustomTransform.GetPortNumber.
                if (einfo.ModuleID == (ushort)0x7302)
                {
                    return 2;
                }

                return CustomTransform.GetPortNumber((int)einfo.ModuleID);
            }
        }

        /// <summary>
        /// Only modules 0x1101 and 0x7302 count as coaxial; ReadComplate marks every port of a
        /// coaxial card as linked once its main read succeeds.
        /// </summary>
        private CoaxialType GetSenderCoaxialType(EquipmentInfo einfo)
        {
            if (einfo.ModuleID == (ushort)0x1101 || einfo.ModuleID == (ushort)0x7302)
                return CoaxialType.Coaxial;
            else
                return CoaxialType.Network;
        }
        /// <summary>
        /// 读取发送卡网口连接状态
        /// </summary>
        /// <param name="readSendList"></param>
        /// <returns></returns>
        private bool ReadSenderPortStatus(List<SenderPortStatus> readSendList)
        {
            // Stored before anything is sent, so completions of any earlier read, whose entries
            // are not in this list, are ignored by ReadComplate.
            _curReadList = readSendList;
            if (readSendList != null && readSendList.Count > 0)
            {
                ushort readAddrMSB = (ushort)(this.SenderLinkAddress >> 16);
                ushort readAddrLSB = (ushort)(this.SenderLinkAddress);

                int linkcount = 0;
                foreach (var s in readSendList)
                {
                    bool islast = false;
                    string tag = "ReadLinkTag";
                    linkcount++;
                    // Only the final entry of the list is tagged "ReadLinkTag_Complate";
                    // ReadComplate handles both tags the same way.
                    if (linkcount == readSendList.Count)
                    {
                        islast = true;
                        tag = "ReadLinkTag_Complate";
                    }
                    bool hasMorelink = false;
                    int morePort = 0;
                    // The main reply holds 16 port states. Example: 20 ports gives morePort = 4,
                    // and the second read below asks for 4/4+1 = 2 bytes.
                    if (s.LinkList?.Count > 16)
                    {
                        hasMorelink = true;
                        morePort = s.LinkList.Count - 16;
                    }
                    PackageRequestReadData request = new PackageRequestReadData(s.Com, 
                                                                      (byte)0xFE, 
                                                                      (byte)s.SenderIndex, 
                                                                      0x00, 
                                                                      (byte)0x00, 
                                                                      (ushort)0x00,
                                                                      readAddrMSB,
                                                                      readAddrLSB,
                                                                      PackLockID,
                                                                      1000,
                                                                      tag,                                                                     
                                                                      LinkStateLength,
                                                                      null,
                                                                      new CompletePackageRequestEventHandler(ReadComplate));
                    // When a second read follows for the final entry, the main read is not flagged
                    // last; the flag moves to that second read, so the callback waits for the
                    // request sent last.
                    bool islastcomm = false;
                    if(islast&&(!hasMorelink))
                    {
                        islastcomm = true;
                    }
                    request.UserToken = new LinkStateUserToken() { IsLast = islastcomm, PortStatus = s };
                    
                    if (!this.ServerProxy.SendRequestReadData(request))
                    {
                        return false;
                    }
                    if(hasMorelink)
                    {
                        // The second read targets address 0x0201/0x0000 with one byte per four
                        // ports, plus one; each byte again yields four states from its low bits.
                        request = new PackageRequestReadData(s.Com, 
                            (byte)0xFE,
                            (byte)s.SenderIndex,
                            0x00,
                            (byte)0x00,
                            (ushort)0x00,
                            (ushort)0x0201,
                            (ushort)0x0000,
                            PackLockID,
                            1000,
                            "ReadMoreLinkTag",
                            (morePort/4+1),
                            null,
                            new CompletePackageRequestEventHandler(ReadComplate));
                        // MoreLinkPort tells ReadComplate how many of the parsed flags to keep,
                        // since the last byte may carry unused bits.
                        request.UserToken = new LinkStateUserToken() { MoreLinkPort = morePort,IsLast = islast, PortStatus = s };

                        if (!this.ServerProxy.SendRequestReadData(request))
                        {
                            return false;
                        }
                    }
                   
                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// Completion handler for both kinds of read. It finds the target entry and fills in its
        /// LinkList and Result, then fires the callback when the request carries IsLast. A timeout
        /// or error still reaches the IsLast check, so the callback fires even when the last read
        /// fails.
        /// </summary>
        private void ReadComplate(object sender, CompletePackageRequestEventArgs e)
        {
            LinkStateUserToken tok = e.Request.UserToken as LinkStateUserToken;
            if (tok == null)
            {
                return;
            }
            // The token carries the entry that was sent. A read started earlier, whose entry is not
            // in the list of the last read, is ignored.
            List<SenderPortStatus> readList = _curReadList;
            // Checks by reference, so an entry equal in COM and index but built by an earlier call
            // does not count.
            if (readList == null || !readList.Any(s => ReferenceEquals(s, tok.PortStatus)))
            {
                return;
            }
            // Searched by COM and sender index; in practice this is the same object as
            // tok.PortStatus, because both lists are the same list.
            SenderPortStatus port = this._curAllStatus.Find((s) =>
                 {
                     if (s.Com == tok.PortStatus.Com && s.SenderIndex == tok.PortStatus.SenderIndex)
                     {
                         return true;
                     }
                     return false;
                 });
            if (port == null)
            {
                return;
            }
            // Any failed stage (packing, transport or a non-zero ack) sets TimeOut and leaves
            // LinkList as it was, all false for a card not yet read.
            if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != Nova.IO.Port.CommResults.Success || e.Request.AckCode!=0)
            {
                port.Result = ReadResultCode.TimeOut;
            }
            else if(e.Request.Tag== "ReadMoreLinkTag")
            {
                PackageRequestReadData req = e.Request as PackageRequestReadData;
                // Parses every byte, four flags each, then keeps MoreLinkPort of them. Example: 2
                // bytes give 8 flags, and Take(4) keeps 4. Result is not set here; it comes from
                // the main read.
                byte[] num = (e.Request as PackageRequestReadData).Data;
                if (num != null)
                {
                    List<bool> readed = new List<bool>();
                    for(int i=0;i<num.Length;i++)
                    {
                        readed.AddRange(PraseOneGroupLinkState(num[i]));
                    }
                    // Coaxial cards ignore the extra ports, since their list is set to all true by
                    // the main read.
                    if (tok.PortStatus.CoaxialType != CoaxialType.Coaxial)
                    {
                        // Keeps the first 16 flags before appending, so a second completion does
                        // not add the extra ports twice.
                        int keep = Math.Min(port.LinkList.Count, 16);
                        port.LinkList.RemoveRange(keep, port.LinkList.Count - keep);
                        port.LinkList.AddRange(readed.Take(tok.MoreLinkPort));
                    }
                }
            }
            else
            {
                PackageRequestReadData req = e.Request as PackageRequestReadData;
                if (req != null)
                {
                    // An empty result, from a null reply or a reply whose length is not 512, marks
                    // the entry as Error.
                    List<bool> ldata = PraceSenderLinkState(req.Data);
                    if (ldata != null && ldata.Count > 0)
                    {
                        port.Result = ReadResultCode.Sucess;
                        // The previous count is the card's port count, so it limits how many of
                        // the 16 parsed flags are copied. Example: 8 ports keeps the first 8.
                        int temp = port.LinkList.Count;
                        port.LinkList.Clear();
                        if (tok.PortStatus.CoaxialType == CoaxialType.Coaxial)
                        {
                            List<bool> lb = new List<bool>();
                            for(int i=0;i<temp;i++)
                            {
                                lb.Add(true);
                            }
                            port.LinkList.AddRange(lb);
                        }
                        else
                        {
                            port.LinkList.AddRange(ldata.Take(temp));
                        }
                    }
                    else
                    {
                        port.Result = ReadResultCode.Error;
                    }
                }
            }
            
            // Only one request per read carries IsLast, the last one sent; the callback gets
            // _curAllStatus as it stands when that request completes.
            if(tok.IsLast)
            {
                //全部读完
                NotifyReadComplate();
            } 
            
        }
        /// <summary>
        /// Does nothing when the caller passed a null callback.
        /// </summary>
        private void NotifyReadComplate()
        {
            if (this._curReadCallback != null)
            {
                this._curReadCallback(this._curAllStatus);
            }
        }
        /// <summary>
        /// Reads the low nibble of the bytes at 0x1F, 0x9F, 0x126 and 0x127 in that order, so ports
        /// 1–4 come from offset 0x1F, ports 5–8 from 0x9F, and so on.
        /// </summary>
        private List<bool> PraceSenderLinkState(byte[] redata)
        {
            List<bool> tempLinkList = new List<bool>();
            if (redata != null && redata.Length == LinkStateLength)
            {        
                byte firstgroupdata = redata[FristGroupLinkIndex];
                byte secondgroupdata = redata[SecondGroupLinkIndex];
                byte thirdgroupdata = redata[ThirdGroupLinkIndex];
                byte fourthgroupdata = redata[FourthGroupLinkIndex];
                

                tempLinkList.AddRange(PraseOneGroupLinkState(firstgroupdata));
                tempLinkList.AddRange(PraseOneGroupLinkState(secondgroupdata));
                tempLinkList.AddRange(PraseOneGroupLinkState(thirdgroupdata));
                tempLinkList.AddRange(PraseOneGroupLinkState(fourthgroupdata));
            }
            return tempLinkList;
        }

        /// <summary>
        /// Bit 0 comes first and the high nibble is ignored. Example: 0x0B (binary 1011) gives
        /// true, true, false, true.
        /// </summary>
        private List<bool> PraseOneGroupLinkState(byte onelink)
        {
            List<bool> linklist = new List<bool>();
            int firstdata = onelink & 0x0F;
            for (int miniindex = 0; miniindex < 4; miniindex++)
            {
                if (((firstdata >> miniindex) & 0x01) == 0x01)
                {
                    linklist.Add(true);
                }
                else
                {
                    linklist.Add(false);
                }
            }
            return linklist;
        }
        /// <summary>
        /// Builds 16 flags from 4 + 4 + 8 consecutive bytes starting at the three offsets; any
        /// reply whose length is not 512 gives an empty list.
        /// </summary>
        private List<bool> PraceSenderMasterOrSlaveState(byte[] redata)
        {
           List<bool> mastersalveList = new List<bool>();
            //只取组一组二组三作为主从模式数据,第24字节、第152字节、第256字节
            if (redata != null && redata.Length == this.LinkStateLength)
            {
                //第一组
                mastersalveList.AddRange(PraseOneGroupMasterOrSlaveState(redata, this.FristGroupMasterOrSlaveIndex, 4));
                mastersalveList.AddRange(PraseOneGroupMasterOrSlaveState(redata, this.SecondGroupMasterOrSlaveIndex, 4));
                mastersalveList.AddRange(PraseOneGroupMasterOrSlaveState(redata, this.ThirdGroupMasterOrSlaveIndex, 8));
            }
            return mastersalveList;

        }
        /// <summary>
        /// A byte with bit 7 set gives false and any other byte gives true. Example: 0x80 gives
        /// false and 0x7F gives true. Any exception while reading, such as an offset past the end
        /// of data, returns null.
        /// </summary>
        private List<bool> PraseOneGroupMasterOrSlaveState(byte[] data, int startIndex, int oneGroupLen)
        {
            try
            {
                List<bool> onelist = new List<bool>();

                for (int oneIndex = 0; oneIndex < oneGroupLen; oneIndex++)
                {
                    if ((data[startIndex + oneIndex] & 0x80) == 0x80)
                    {
                        onelist.Add(false);
                    }
                    else
                    {
                        onelist.Add(true);
                    }
                }
                return onelist;
            }
            catch(Exception err)
            {
                err.ToString();
                return null;
            }
        }
        #endregion
    }
}
