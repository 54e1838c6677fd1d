/*
 * Reads the link state of each output port on sender devices reachable through the server proxy,
 * then picks scan boards that sit behind linked ports. Each public Get...Status method chooses
 * which senders to poll: all of them, one COM, one sender position, or those used by given
 * screens. It builds one SenderPortStatus per sender with an all-false LinkList sized to its port
 * count and hands the list to ReadSenderPortStatus. That method sends one or two asynchronous
 * reads per sender, and ReadComplate fills in the shared status objects as replies arrive,
 * invoking the stored callback when the reply marked last comes in. Only one read is tracked at a
 * time, because every Get call replaces the callback and the status lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 发送卡设备
    /// </summary>
    public class SenderPortLinkStatusAccessor : HWConfigAccessorBase
    {

        #region 私有变量

        /// <summary>
        /// Register address for the main link-state read; ReadSenderPortStatus sends its upper 16
        /// bits (0x0200) and lower 16 bits (0x0000) as separate request fields.
        /// </summary>
        private readonly int SenderLinkAddress = 0x02000000;
        /// <summary>
        /// Byte count requested by the main read; PraceSenderLinkState parses only replies of
        /// exactly this length.
        /// </summary>
        private readonly int LinkStateLength = 512;
        /// <summary>
        /// Offsets in the 512-byte reply of the four bytes whose low nibbles hold four port link
        /// bits each, giving 16 ports in the order first, second, third, fourth.
        /// </summary>
        private readonly int FristGroupLinkIndex = 0x1F;
        private readonly int SecondGroupLinkIndex = 0x9F;
        private readonly int ThirdGroupLinkIndex = 0x126;
        private readonly int FourthGroupLinkIndex = 0x127;

        /// <summary>
        /// Start offsets of the byte groups read by PraceSenderMasterOrSlaveState, which takes 4, 4
        /// and 8 bytes from them respectively.
        /// </summary>
        private readonly int FristGroupMasterOrSlaveIndex = 0x18;
        private readonly int SecondGroupMasterOrSlaveIndex = 0x98;
        private readonly int ThirdGroupMasterOrSlaveIndex = 0x100;
        /// <summary>
        /// 委托回调函数
        /// </summary>
        private Action<List<SenderPortStatus>> _curReadCallback = null;

        /// <summary>
        /// BLOCK包锁定ID，0-255，主要用于区分不通应用程序的读写包
        /// </summary>
        private byte _packLockID = 0;

        /// <summary>
        /// 读取的所有发送卡状态集合
        /// </summary>
        private List<SenderPortStatus> _curAllStatus = new List<SenderPortStatus>();

        /// <summary>
        /// 最近一次发送读取请求的集合
        /// </summary>
        private List<SenderPortStatus> _curReadList = null;
        #endregion

        #region 构造函数
        public SenderPortLinkStatusAccessor(ILCTServerBaseProxy proxy)
            : base(proxy, "")
        {
        }
        #endregion

        #region 外部属性和方法
        /// <summary>
        /// Copied into every request ReadSenderPortStatus builds, so set it before starting a read;
        /// changing it later does not alter requests already sent.
        /// </summary>
        public byte PackLockID
        {
            get { return _packLockID; }
            set { _packLockID = value; }
        }

        /// <summary>
        /// Polls every sender of every COM in the equipment table. Returns false when the server
        /// check fails, when the table yields no senders, or when a request fails to send; true
        /// means the requests were sent, not that replies arrived, and the callback runs later from
        /// ReadComplate.
        /// </summary>
        public bool GetAllSenderPortStatus(Action<List<SenderPortStatus>> callbackHandle)
        {
            if (!Global.VerifyLCTServer(_serverProxy))
            {
                return false;
            }
            // Starting any read replaces the callback and the status list that pending completions
            // update. Completions still outstanding from an earlier read are ignored once the
            // new read is sent.
            _curReadCallback = callbackHandle;
            _curAllStatus = new List<SenderPortStatus>();
            List<SenderPortStatus> tempList = new List<SenderPortStatus>();
            // Position of the sender within its COM's equipment list; it becomes SenderIndex and
            // is sent as a byte in the read request.
            int sendindex = 0;
            foreach (var item in ServerProxy.EquipmentTable)
            {
                sendindex = 0;
                var result = new List<SenderPortStatus>();
                if (item.Value.EquipmentInfoList != null && item.Value.EquipmentInfoList.Count > 0)
                {
                    foreach (var e in item.Value.EquipmentInfoList)
                    {
                        // Port count and coaxial type come from item.Value, the table entry passed
                        // in, while the position is the only argument that changes on each pass.
                        result = MakeSenderPortLinkList(item.Value, sendindex, item.Key);
                        if (result != null && result.Count > 0)
                        {
                            tempList.AddRange(result);
                        }
                        sendindex++;
                    }
                }
            }
            // _curAllStatus and the list given to ReadSenderPortStatus are the same object, so
            // replies update the very objects the callback later receives.
            _curAllStatus = tempList;
            return ReadSenderPortStatus(tempList);
        }

        /// <summary>
        /// Same as GetAllSenderPortStatus but limited to the table entry whose key equals com; an
        /// unknown com leaves the list empty, so the read returns false.
        /// </summary>
        public bool GetSenderPortStatusByCom(string com, Action<List<SenderPortStatus>> callbackHandle)
        {
            if (!Global.VerifyLCTServer(_serverProxy))
            {
                SystemLogCtrl.Error("GetSenderPortStatusByCom >> VerifyLCTServer is False");
                return false;
            }
            _curReadCallback = callbackHandle;
            _curAllStatus = new List<SenderPortStatus>();
            List<SenderPortStatus> tempList = new List<SenderPortStatus>();
            int sendindex = 0;
            foreach (var item in ServerProxy.EquipmentTable)
            {
                if (item.Key != com)
                {
                    continue;
                }
                sendindex = 0;
                var result = new List<SenderPortStatus>();
                if (item.Value.EquipmentInfoList != null && item.Value.EquipmentInfoList.Count > 0)
                {
                    foreach (var e in item.Value.EquipmentInfoList)
                    {
                        result = MakeSenderPortLinkList(item.Value, sendindex, item.Key);
                        if (result != null && result.Count > 0)
                        {
                            tempList.AddRange(result);
                        }
                        sendindex++;
                    }
                }
            }
            _curAllStatus = tempList;
            return ReadSenderPortStatus(tempList);
        }

        /// <summary>
        /// Polls only those senders on com that the given screens use. Example: if two screens
        /// report sender indexes {0,1} and {1,3}, the set becomes {0,1,3}, and only list positions
        /// 0, 1 and 3 under com are read.
        /// </summary>
        public bool GetScreenSenderPortStatus(string com, List<ILEDDisplayInfo> screenInfoList, Action<List<SenderPortStatus>> callbackHandle)
        {
            if (!Global.VerifyLCTServer(_serverProxy)||screenInfoList==null || screenInfoList.Count <= 0)
            {
                return false;
            }
            _curReadCallback = callbackHandle;
            _curAllStatus = new List<SenderPortStatus>();
            List<SenderPortStatus> tempList = new List<SenderPortStatus>();
            // Distinct sender indexes used by any screen; GroupBy yields one key per index, and
            // Contains skips keys already seen from earlier screens.
            List<byte> sendIndexList = new List<byte>();
            foreach (var item in screenInfoList)
            {
                List<ScreenSenderAddrInfo> scrSenderList = new List<ScreenSenderAddrInfo>();
                item.GetScreenSenderAddrInfo(out scrSenderList);
                foreach (var otwKey in scrSenderList.GroupBy(c => c.SenderIndex).Select(g => g).Select(s => s.Key))
                {
                    if (!sendIndexList.Contains(otwKey))
                    {
                        sendIndexList.Add(otwKey);
                    }
                }
            }
            int sendindex = 0;
            foreach (var item in ServerProxy.EquipmentTable)
            {
                if (item.Key != com)
                {
                    continue;
                }
                var result = new List<SenderPortStatus>();
                if (item.Value.EquipmentInfoList != null && item.Value.EquipmentInfoList.Count > 0)
                {
                    foreach (var e in item.Value.EquipmentInfoList)
                    {
                        // Position of e in the list, compared with the byte sender indexes
                        // collected above, so it is cast to byte for the lookup.
                        sendindex = item.Value.EquipmentInfoList.IndexOf(e);
                        if (!sendIndexList.Contains((byte)sendindex))
                        {
                            continue;
                        }
                        else
                        {
                            result = MakeSenderPortLinkList(item.Value, sendindex, item.Key);
                            if (result != null && result.Count > 0)
                            {
                                tempList.AddRange(result);
                            }
                        }
                    }
                }
            }
            _curAllStatus = tempList;
            return ReadSenderPortStatus(tempList);
        }

        /// <summary>
        /// Polls one sender, the one at position senderindex in com's list; a position outside the
        /// list leaves nothing to read, so the call returns false.
        /// </summary>
        public bool GetSenderPortLinkStateByComSenderIndex(string com, int senderindex, Action<List<SenderPortStatus>> callbackHandle)
        {
            if (!Global.VerifyLCTServer(_serverProxy))
            {
                return false;
            }
            _curReadCallback = callbackHandle;
            _curAllStatus = new List<SenderPortStatus>();
            List<SenderPortStatus> tempList = new List<SenderPortStatus>();
            int sendindex = 0;
            foreach (var item in ServerProxy.EquipmentTable)
            {
                if (item.Key != com)
                {
                    continue;
                }
                sendindex = 0;
                var result = new List<SenderPortStatus>();
                if (item.Value.EquipmentInfoList != null && item.Value.EquipmentInfoList.Count > 0)
                {
                    foreach (var e in item.Value.EquipmentInfoList)
                    {
                        if (sendindex == senderindex)
                        {
                            result = MakeSenderPortLinkList(item.Value, sendindex, item.Key);
                            if (result != null && result.Count > 0)
                            {
                                tempList.AddRange(result);
                            }
                        }
                        sendindex++;
                    }
                }
            }
            _curAllStatus = tempList;
            return ReadSenderPortStatus(tempList);
        }

        /// <summary>
        /// Finds the first scan board of screenInfo whose sender port is linked. Returns false with
        /// a null result when no status list is given or no board matches; the overload below
        /// differs only in those two cases.
        /// </summary>
        public bool GetScreenScanInfo(ILEDDisplayInfo screenInfo, List<SenderPortStatus> senderPortStatusList,out ScanBoardRegionInfo scanBoardRegionInfo)
        {
            scanBoardRegionInfo = null;
            List<ScanBoardRegionInfo> scanLis = new List<ScanBoardRegionInfo>();
            GetOneScreenScanners(screenInfo, out scanLis);
            // The boards are already collected at this point. The query that follows keeps a board
            // once for each status with the same SenderIndex whose LinkList entry at the board's
            // PortIndex is true; matching ignores Com, and a PortIndex at or beyond LinkList.Count
            // makes the indexer throw.
            if (senderPortStatusList == null || senderPortStatusList.Count == 0)
            {
                return false;
            }
            //查找符合条件的 scaninfo
            scanLis = (from scanBordRegion in scanLis from linkPort in senderPortStatusList where linkPort.SenderIndex == scanBordRegion.SenderIndex && linkPort.LinkList[scanBordRegion.PortIndex] select scanBordRegion).ToList();
            //根据端口序号进行排序，考虑到硬件端口序号可能不是从0开始
            if (scanLis.Count > 0)
            {
                // Sorting by sender, then port, then connect index makes element 0 the
                // lowest-numbered linked board; for example, (0,1,2) comes before (1,0,0).
                scanLis = SortScanBoadList(scanLis);
                scanBoardRegionInfo = scanLis[0];
                return true;
            }
            return false;
        }
        /// <summary>
        /// Makes the same choice as the overload above, but when no status list is given or no
        /// board passes the filter it falls back to whatever screenInfo.GetFirstScanBoardInList
        /// yields.
        /// </summary>
        public ScanBoardRegionInfo GetScreenScanInfo(ILEDDisplayInfo screenInfo, List<SenderPortStatus> senderPortStatusList)
        {
            ScanBoardRegionInfo scanBoardRegionInfo = null;
            List<ScanBoardRegionInfo> scanLis = new List<ScanBoardRegionInfo>();
            GetOneScreenScanners(screenInfo, out scanLis);
            if (senderPortStatusList == null || senderPortStatusList.Count == 0)
            {
                screenInfo.GetFirstScanBoardInList(out scanBoardRegionInfo);
                return scanBoardRegionInfo;
            }
            //查找符合条件的 scaninfo
            scanLis = (from scanBordRegion in scanLis from linkPort in senderPortStatusList where linkPort.SenderIndex == scanBordRegion.SenderIndex && linkPort.LinkList[scanBordRegion.PortIndex] select scanBordRegion).ToList();
            //根据端口序号进行排序，考虑到硬件端口序号可能不是从0开始
            if (scanLis.Count > 0)
            {
                scanLis = SortScanBoadList(scanLis);
                scanBoardRegionInfo = scanLis[0];
            }
            else
            {
                screenInfo.GetFirstScanBoardInList(out scanBoardRegionInfo);
            }
            return scanBoardRegionInfo;
        }

        /// <summary>
        /// Walks the screen's boards with GetFirstScanBoardInList and GetNextScanBoardInList,
        /// passing each returned index back to get the next board, until -1 is returned. A null
        /// screen gives an empty list and false.
        /// </summary>
        private bool GetOneScreenScanners(ILEDDisplayInfo screenInfo, out List<ScanBoardRegionInfo> scanLis)
        {
            scanLis = new List<ScanBoardRegionInfo>();
            if (screenInfo == null)
            {
                return false;
            }
            /*查找符合条件的 scaninfo*/
            ScanBoardRegionInfo templinePort;
            int index = screenInfo.GetFirstScanBoardInList(out templinePort);
            while (index != -1)
            {
                scanLis.Add(templinePort);
                index = screenInfo.GetNextScanBoardInList(index, out templinePort);
            }
            return true;
        }

        /// <summary>
        /// Sorts in place and returns the same list instance, ascending by SenderIndex, then
        /// PortIndex, then ConnectIndex. Boards equal on all three compare as 0, and List.Sort does
        /// not keep their original relative order.
        /// </summary>
        private List<ScanBoardRegionInfo> SortScanBoadList(List<ScanBoardRegionInfo> scanBoardRegionInfoList)
        {
            scanBoardRegionInfoList.Sort((first, second) =>
            {
                if (first.SenderIndex > second.SenderIndex)
                {
                    return 1;
                }
                else if (first.SenderIndex == second.SenderIndex)
                {
                    if (first.PortIndex > second.PortIndex)
                    {
                        return 1;
                    }
                    else if (first.PortIndex == second.PortIndex)
                    {
                        if (first.ConnectIndex > second.ConnectIndex)
                        {
                            return 1;
                        }
                        else if (first.ConnectIndex == second.ConnectIndex)
                        {
                            return 0;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            });
            return scanBoardRegionInfoList;
        }

        /// <summary>
        /// Multi-COM form of the screen read, where keys are COM names mapped to their screens. A
        /// COM is polled only if it is in the equipment table and its screens use at least one
        /// sender index, and positions outside that COM's set are skipped.
        /// </summary>
        public bool GetScreenSenderPortStatus(Dictionary<string,List<ILEDDisplayInfo>> screenInfoLists, Action<List<SenderPortStatus>> callbackHandle)
        {
            if (!Global.VerifyLCTServer(_serverProxy) || screenInfoLists == null || screenInfoLists.Count <= 0)
            {
                return false;
            }
            _curReadCallback = callbackHandle;
            _curAllStatus = new List<SenderPortStatus>();
            List<SenderPortStatus> tempList = new List<SenderPortStatus>();
            Dictionary<string, List<byte>> sendIndexs = new Dictionary<string, List<byte>>();
            foreach (var item in screenInfoLists)
            {
                List<byte> comIndexes = new List<byte>();
                foreach (var inItem in item.Value)
                {
                    List<ScreenSenderAddrInfo> scrSenderList = new List<ScreenSenderAddrInfo>();
                    inItem.GetScreenSenderAddrInfo(out scrSenderList);

                    var groupIndexs = scrSenderList.GroupBy(c => c.SenderIndex).Select(g => g).Select(s => s);

                    if (groupIndexs != null && groupIndexs.Count() > 0)
                    {
                        var ids = groupIndexs.Select(s => s.Key);
                        if (ids != null && ids.Count() > 0)
                        {
                            foreach (var id in ids)
                            {
                                if (!comIndexes.Contains(id))
                                {
                                    comIndexes.Add(id);
                                }
                            }
                        }
                    }
                }
                // COMs whose screens yield no sender index are left out of sendIndexs, so the
                // equipment loop below skips them.
                if (comIndexes.Count > 0)
                {
                    sendIndexs.Add(item.Key, comIndexes);
                }
            }
            int sendindex = 0;
            foreach (var equipInfoKV in ServerProxy.EquipmentTable)
            {
                if (!screenInfoLists.ContainsKey(equipInfoKV.Key) || !sendIndexs.ContainsKey(equipInfoKV.Key))
                {
                    continue;
                }
                sendindex = 0;
                var result = new List<SenderPortStatus>();
                if (equipInfoKV.Value.EquipmentInfoList != null && equipInfoKV.Value.EquipmentInfoList.Count > 0)
                {
                    foreach (var e in equipInfoKV.Value.EquipmentInfoList)
                    {
                        // sendindex must advance on both branches to stay equal to the element's
                        // position, which is why the skip branch increments it before continue.
                        if (!sendIndexs[equipInfoKV.Key].Contains((byte)sendindex))
                        {
                            sendindex++;
                            continue;
                        }
                        else
                        {
                            result = MakeSenderPortLinkList(equipInfoKV.Value, sendindex, equipInfoKV.Key);
                            if (result != null && result.Count > 0)
                            {
                                tempList.AddRange(result);
                            }
                        }
                        sendindex++;
                    }
                }
            }
            _curAllStatus = tempList;
            return ReadSenderPortStatus(tempList);
        }

        #endregion

        #region 详细参数读写
        /// <summary>
        /// Builds a one-element list holding a status for this sender whose LinkList has one false
        /// per port. ReadSenderPortStatus adds an extra read when that length exceeds 16, and
        /// ReadComplate keeps at most that many parsed bits.
        /// </summary>
        private List<SenderPortStatus> MakeSenderPortLinkList(EquipmentInfo einfo, int sendindex, string com)
        {
            List<SenderPortStatus> tagList = new List<SenderPortStatus>();
            int portcount = GetSenderPortCount(einfo);
            var coaxialtype = GetSenderCoaxialType(einfo);
            List<bool> linkstateinfo = new List<bool>();
            for (int i = 0; i < portcount; i++)
            {
                linkstateinfo.Add(false);
            }
            tagList.Add(new SenderPortStatus() { Com = com, SenderIndex = sendindex, LinkList = linkstateinfo,CoaxialType = coaxialtype });
            return tagList;

        }
        private int GetSenderPortCount(EquipmentInfo einfo)
        {
            // Module ID 29442 is given 2 ports here instead of the CustomTransform lookup; it is
            // also one of the two IDs treated as coaxial below.
            if (einfo.ModuleID == 29442)
            {
                return 2;
            }
            return CustomTransform.GetPortNumber(einfo.ModuleID);
        }
        /// <summary>
        /// Only module IDs 4354 and 29442 count as coaxial; for a coaxial sender, ReadComplate
        /// marks every port as linked instead of using the parsed bits.
        /// </summary>
        private CoaxialType GetSenderCoaxialType(EquipmentInfo einfo)
        {
            if ((einfo.ModuleID == 4354)
                || (einfo.ModuleID == 29442))
            {
                return CoaxialType.Coaxial;
            }
            return CoaxialType.Network;
        }
        #endregion

        #region 读取链式口状态
        /// <summary>
        /// 读取发送卡连接状态
        /// </summary>
        public bool ReadSenderPortStatus(List<SenderPortStatus> readSendList)
        {
            // Recorded before anything is sent, so ReadComplate can reject replies whose status
            // object is not in this list. Each sender gets one 512-byte read, plus a second read
            // when it has more than 16 ports, and the method returns once requests are sent.
            _curReadList = readSendList;
            if (readSendList != null && readSendList.Count > 0)
            {
                ushort fristaddress = (ushort)(SenderLinkAddress >> 16);
                ushort secondaddress = (ushort)SenderLinkAddress;

                int senderindex = 0;
                foreach (var item in readSendList)
                {
                    bool isReadContinue = false;
                    string tag = "ReadLinkTag";
                    // After this increment the counter is 1-based, so it equals Count only on the
                    // final item, which gets the completion tag and may carry the IsLast flag.
                    senderindex++;
                    if (senderindex == readSendList.Count)
                    {
                        isReadContinue = true;
                        tag = "ReadLinkTag_Complate";
                    }
                    bool isReadMore = false;
                    int bytemorecount = 0;
                    // Ports beyond 16 are read separately. For example, 20 ports gives
                    // bytemorecount 4 and a read length of 4/4+1 = 2 bytes, which ReadComplate
                    // parses into 8 bits and trims to 4.
                    if (item.LinkList?.Count > 16)
                    {
                        isReadMore = true;
                        bytemorecount = item.LinkList.Count - 16;
                    }
                    PackageRequestReadData senderReq = new PackageRequestReadData(item.Com, 0xFE, (byte)item.SenderIndex, 0x00, 0x00, 0x0000, fristaddress, secondaddress, _packLockID, 1000, tag, LinkStateLength, null, ReadComplate);

                    bool isend = false;
                    // When the final sender also needs the extra read, IsLast moves to that extra
                    // request instead, so the callback waits for it.
                    if (isReadContinue && !isReadMore)
                    {
                        isend = true;
                    }
                    senderReq.UserToken = new LinkStateUserToken() { IsLast = isend, PortStatus = item };
                    SystemLogCtrl.Error(string.Format("ReadSenderPortStatus >> {0} >> {1} >> {2} >> {3}", tag, item.Com, item.SenderIndex, item.LinkList.Count));
                    //读取状态
                    bool reslut = ServerProxy.SendRequestReadData(senderReq);
                    // A send failure returns at once; requests already sent for earlier senders
                    // stay outstanding, and their replies still update the status objects.
                    if (!reslut)
                    {
                        SystemLogCtrl.Error("ReadSenderPortStatus >> " + tag + " >> SendRequestReadData is False");
                        return false;
                    }

                    if (isReadMore)
                    {
                        // Second read at upper address 0x201, lower 0x000, with a length that
                        // scales with the port count above 16; the token's MoreLinkPort tells
                        // ReadComplate how many parsed bits to append.
                        PackageRequestReadData senderReq1 = new PackageRequestReadData(item.Com, 0xFE, (byte)item.SenderIndex, 0x00, 0x00, 0x0000, 0x201, 0x000, _packLockID, 1000, "ReadMoreLinkTag", bytemorecount / 4 + 1, null, ReadComplate);
                        senderReq1.UserToken = new LinkStateUserToken()
                        {
                            MoreLinkPort = bytemorecount,
                            IsLast = isReadContinue,
                            PortStatus = item
                        };
                        bool reslut1 = ServerProxy.SendRequestReadData(senderReq1);
                        if (!reslut1)
                        {
                            SystemLogCtrl.Error("ReadSenderPortStatus >> ReadMoreLinkTag >> SendRequestReadData is False");
                            return false;
                        }
                    }
                    else
                    {
                        SystemLogCtrl.Error("ReadSenderPortStatus >> isReadContinue is False");
                    }


                }
                return true;
            }
            SystemLogCtrl.Error(string.Format("ReadSenderPortStatus >> {0}", readSendList == null));
            return false;
        }

        /// <summary>
        /// Handles replies to both read kinds. Each reply is checked by reference against the
        /// current read list, then matched by Com and SenderIndex in _curAllStatus, and the first
        /// match found is updated. The callback runs when a reply whose token has IsLast arrives;
        /// replies are not counted, so any arriving later are applied after it has run.
        /// </summary>
        private void ReadComplate(object sender, CompletePackageRequestEventArgs e)
        {
            LinkStateUserToken token = e.Request.UserToken as LinkStateUserToken;
            if (token == null)
            {
                SystemLogCtrl.Error("ReadComplate >> userToken == null");
                return;
            }

            // Read once into a local so the membership check uses a single list even if a new read
            // replaces the field.
            List<SenderPortStatus> readList = _curReadList;
            if (readList == null || !readList.Any(i => ReferenceEquals(i, token.PortStatus)))
            {
                SystemLogCtrl.Error("ReadComplate >> request is not in current read");
                return;
            }

            SenderPortStatus finditem = _curAllStatus.Find(i=>
            {
                if (i.Com == token.PortStatus.Com && i.SenderIndex == token.PortStatus.SenderIndex)
                {
                    return true;
                }
                SystemLogCtrl.Error(string.Format("ReadComplate >> {0} >> {1}",i.Com == token.PortStatus.Com,i.SenderIndex == token.PortStatus.SenderIndex));
                return false;
            });

            if (finditem == null)
            {
                SystemLogCtrl.Error("ReadComplate >> finditem is null");
                return;
            }
            //读取连接状态
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != Nova.IO.Port.CommResults.Success || e.Request.AckCode != 0x00)
            {
                // Any package, communication or ACK failure is recorded as TimeOut for that
                // sender, and LinkList keeps its previous values.
                finditem.Result = ReadResultCode.TimeOut;
                SystemLogCtrl.Error(String.Format("SenderPortLinkStatusAccessor >> ReadComplate >> 获取发送卡有效link失败PackResult【{0}】CommResult【{1}】AckCode【{2}】"
                , e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
            }
            else if (e.Request.Tag == "ReadMoreLinkTag")//大于16个网口
            {
                var redata = (e.Request as PackageRequestReadData).Data;
                if (redata != null)
                {
                    SystemLogCtrl.Error("SenderPortLinkStatusAccessor >> ReadComplate >> 16网口以后的link数据：" + string.Join(" ", redata));
                    List<bool> linkstate = new List<bool>();
                    for (int i = 0; i < redata.Length; i++)
                    {
                        linkstate.AddRange(PraseOneGroupLinkState(redata[i]));
                    }
                    // For network senders, LinkList is cut back to its first 16 entries and the
                    // first MoreLinkPort parsed bits are appended. These survive only if the main
                    // reply was already applied, because the main branch rebuilds LinkList from at
                    // most 16 bits. This branch never sets Result.
                    if (token.PortStatus.CoaxialType != CoaxialType.Coaxial)
                    {
                        int keep = Math.Min(finditem.LinkList.Count, 16);
                        finditem.LinkList.RemoveRange(keep, finditem.LinkList.Count - keep);
                        finditem.LinkList.AddRange(linkstate.Take(token.MoreLinkPort));
                    }
                }
                else
                {
                    SystemLogCtrl.Error("SenderPortLinkStatusAccessor >> ReadComplate >> ReadMoreLinkTag >> redata is null");
                }
            }
            else
            {
                PackageRequestReadData redata = e.Request as PackageRequestReadData;
                if (redata != null)
                {
                    SystemLogCtrl.Error("SenderPortLinkStatusAccessor >> ReadComplate >> 16网口以内的link数据：" + string.Join(" ", redata.Data));
                    // Parsing yields 16 bits for a 512-byte reply and an empty list otherwise; an
                    // empty list leads to Error.
                    List<bool> linkstate = PraceSenderLinkState(redata.Data);
                    if (linkstate != null && linkstate.Count > 0)
                    {
                        finditem.Result = ReadResultCode.Sucess;
                        // count is the current LinkList length, normally the port count from
                        // MakeSenderPortLinkList, so Take(count) keeps one bit per port but never
                        // more than the 16 parsed.
                        int count = finditem.LinkList.Count;
                        finditem.LinkList.Clear();
                        if (token.PortStatus.CoaxialType == CoaxialType.Coaxial)
                        {
                            List<bool> tmplinkstate = new List<bool>();
                            for (int i = 0; i < count; i++)
                            {
                                tmplinkstate.Add(true);
                            }
                            finditem.LinkList.AddRange(tmplinkstate);
                        }
                        else
                        {
                            finditem.LinkList.AddRange(linkstate.Take(count));
                        }
                    }
                    else
                    {
                        finditem.Result = ReadResultCode.Error;
                    }
                }
                else
                {
                    SystemLogCtrl.Error("SenderPortLinkStatusAccessor >> ReadComplate >> redata is null");
                }
            }
            // Only the request flagged last in ReadSenderPortStatus triggers the callback; other
            // replies just update their status object.
            if (token.IsLast)
            {
                NotifyReadComplate();
            }
        }

        /// <summary>
        /// Passes the _curAllStatus list itself, so the callback holds the same objects that later
        /// replies may still modify.
        /// </summary>
        private void NotifyReadComplate()
        {
            if (_curReadCallback != null)
            {
                _curReadCallback(_curAllStatus);
            }
        }

        /// <summary>
        /// Returns 16 link bits, four from each byte at the four group offsets in order, or an
        /// empty list when the data is null or not exactly LinkStateLength bytes long.
        /// </summary>
        private List<bool> PraceSenderLinkState(byte[] redata)
        {
            List<bool> linkstate = new List<bool>();
            if (redata != null && redata.Length == LinkStateLength)
            {
                byte fristlink = redata[FristGroupLinkIndex];
                byte secondlink = redata[SecondGroupLinkIndex];
                byte thirdlink = redata[ThirdGroupLinkIndex];
                byte fourthlink = redata[FourthGroupLinkIndex];

                List<bool> linkstate1 = PraseOneGroupLinkState(fristlink);
                List<bool> linkstate2 = PraseOneGroupLinkState(secondlink);
                List<bool> linkstate3 = PraseOneGroupLinkState(thirdlink);
                List<bool> linkstate4 = PraseOneGroupLinkState(fourthlink);

                linkstate.AddRange(linkstate1);
                linkstate.AddRange(linkstate2);
                linkstate.AddRange(linkstate3);
                linkstate.AddRange(linkstate4);
            }
            return linkstate;
        }

        /// <summary>
        /// Expands the low nibble into four flags, bit 0 first, and ignores the high nibble. For
        /// example, 0x3B has low nibble 1011, giving true, true, false, true.
        /// </summary>
        private List<bool> PraseOneGroupLinkState(byte onelink)
        {
            List<bool> linkstate = new List<bool>();
            short newlink = (short)(onelink & 0x0F);
            for (int i = 0; i < 4; i++)
            {
                if (((newlink) >> i & 0x01) == 0x01)
                {
                    linkstate.Add(true);
                }
                else
                {
                    linkstate.Add(false);
                }
            }
            return linkstate;
        }
        #endregion

        #region 扩展主从状态解析
        /// <summary>
        /// Builds 16 flags, one per byte, from three groups: 4 bytes at 0x18, 4 at 0x98 and 8 at
        /// 0x100. Returns an empty list unless the data is exactly LinkStateLength bytes.
        /// </summary>
        private List<bool> PraceSenderMasterOrSlaveState(byte[] redata)
        {
            List<bool> linkstate = new List<bool>();
            if (redata != null && redata.Length == LinkStateLength)
            {
                List<bool> group1states = PraseOneGroupMasterOrSlaveState(redata, FristGroupMasterOrSlaveIndex, 4);//4 子卡
                List<bool> group2states = PraseOneGroupMasterOrSlaveState(redata, SecondGroupMasterOrSlaveIndex, 4);//4 子卡
                List<bool> group3states = PraseOneGroupMasterOrSlaveState(redata, ThirdGroupMasterOrSlaveIndex, 8);//8 子卡

                linkstate.AddRange(group1states);
                linkstate.AddRange(group2states);
                linkstate.AddRange(group3states);
            }
            return linkstate;
        }

        /// <summary>
        /// One flag per byte from startIndex: bit 0x80 set gives false and clear gives true, so
        /// 0x81 gives false and 0x01 gives true. An out-of-range read is caught and logged, and the
        /// method then returns null.
        /// </summary>
        private List<bool> PraseOneGroupMasterOrSlaveState(byte[] data, int startIndex, int oneGroupLen)
        {
            try
            {
                List<bool> linkstate = new List<bool>();
                for (int i = 0; i < oneGroupLen; i++)
                {
                    if ((data[startIndex + i] & 0x80) == 0x80)
                    {
                        linkstate.Add(false);//主机
                    }
                    else
                    {
                        linkstate.Add(true);//从机
                    }
                }
                return linkstate;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("SenderPortLinkStatusAccessor >> PraseOneGroupMasterOrSlaveState >> " + ex.ToString());
                return null;
            }

        }
        #endregion
    }
}
