/*
 * Writes an LED screen layout to sending and receiving cards as a long series of asynchronous
 * register and file write requests. A HardwareDistributionCaculator built from the DVI port info
 * turns the screen list into DVI, port, scan-board and port-area region lists. SendScreenInfoToHW
 * then queues writes in a fixed order: virtual mode, 3D offsets, DVI and port geometry, optional
 * free-route data, scanner coordinate files, scaling and scan-board sizes. Responses come back
 * through OnWriteCompleteRequest, which records failures in _bWriteFailed and deletes temporary
 * coordinate files. The response to the request tagged SetControlHeight_Complete starts
 * recalculation, and the answer to that request ends the run through the CompleteWriteConfig
 * callback. Redundancy entries make many of these writes repeat for a backup sender or port.
 */
using Nova.IO.Port;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Drawing;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper;
using RSG;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 屏幕配置访问器,该类的大部分函数会访问硬件
    /// </summary>
    public class ScreenCofigAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// Supplies DviSelect and ModalID when a run starts. ModalID is cast to NSCardType to
        /// choose the card-specific branches, and the whole object is handed to
        /// ScreenConfigAccessorFactory to decide whether a separate accessor takes over the DVI and
        /// port writes.
        /// </summary>
        private SenderProperty _senderProp = null;
        /// <summary>
        /// DVI port info that the region calculator is built from. The GraphicsDVIInfo setter
        /// replaces this field and the calculator together, so they always describe the same ports.
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDviInf = null;
        /// <summary>
        /// Timeout given only to the SetRecaculateParameter request in SendRecaculateParameters.
        /// The other requests in this class use the fixed CommandTimeOut constants or 1000.
        /// </summary>
        private int _sendRecaculateTimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
        /// <summary>
        /// When true, the 3D offset helpers use Y + Height of each DVI region instead of X + Width.
        /// The value is also passed to the accessor created by ScreenConfigAccessorFactory.
        /// </summary>
        private bool _isSend3D1600Height = false;
        /// <summary>
        /// 计算屏幕规格
        /// </summary>
        private HardwareDistributionCaculator _ledDisplayCaculator = null;

        /// <summary>
        /// 下发屏参过程中,硬件失败标识
        /// </summary>
        private bool _bWriteFailed = false;

        /// <summary>
        /// Receives the final WriteConfigRes of a run. InvokeCallBack skips it when it is null, and
        /// SendScreenInfoToHW also hands it to the factory-made accessor.
        /// </summary>
        private CompleteWriteConfig _callBack = null;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="senderProp"></param>
        /// <param name="graphicsDviInf"></param>
        public ScreenCofigAccessor(ILCTServerBaseProxy serverProxy, SenderProperty senderProp, GraphicsDVIPortInfo graphicsDviInf, string selectedPortName, CompleteWriteConfig callBack)
            : base(serverProxy, selectedPortName)
        {
            // The proxy and the port name go to the base class. Every request built here is sent
            // through _serverProxy and addressed with _selectedPortName.
            _senderProp = senderProp;
            _graphicsDviInf = graphicsDviInf;
            _callBack = callBack;

            // The calculator keeps the DVI info that is passed here. Setting GraphicsDVIInfo later
            // builds a new calculator from the new info.
            _ledDisplayCaculator = new HardwareDistributionCaculator(_graphicsDviInf);
        }

        /// <summary>
        /// 发送Sender属性
        /// </summary>
        public SenderProperty SenderProp
        {
            // A new sender property takes effect at the next SendScreenInfoToHW or
            // GetScreen3DOffset call, because both read DviSelect and ModalID at their start.
            set
            {
                _senderProp = value;
            }
            get { return _senderProp; }
        }

        /// <summary>
        /// 流控服务器属性
        /// </summary>
        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            // Setting new DVI info also drops the old calculator, so region lists computed after
            // this point come from the new info.
            set
            {
                _graphicsDviInf = value;
                _ledDisplayCaculator = new HardwareDistributionCaculator(_graphicsDviInf);
            }
            get { return _graphicsDviInf; }
        }

        /// <summary>
        /// 发送重算屏参时,最大通讯延时(单位毫秒)
        /// </summary>
        public int SendRecaculateTimeOut { set { _sendRecaculateTimeOut = value; } get { return _sendRecaculateTimeOut; } }

        /// <summary>
        /// 1600卡三屏异显时 发400 是否发送偏移值（Y）
        /// </summary>
        public bool IsSend3D1600Height { set { _isSend3D1600Height = value; } get { return _isSend3D1600Height; } }

        /// <summary>
        /// 把屏幕属性参数信息存储到筛选卡
        /// </summary>
        /// <param name="screenInfoList">屏信息列表</param>
        /// <param name="senderReduInfoList">冗余方案</param>
        /// <param name="isSupportFreeRout">是否支持自由线径</param>
        public void SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList, bool isSupportFreeRout = false)
        {
            // Computes every region list once from the current calculator and passes all of them
            // on, so the private overload and each helper it calls work from the same layout.
            List<SenderDVIRegionInfo> dviRegionList;
            List<ScanBoardRegionInfo> scanBdRegionList;
            List<SenderDVIRegionInfo> realDviRegionList;
            List<SenderPortRegionInfo> distributePortRegionLists;
            List<ScreenPortAreaInfo> screenPortAreaInfoList;

            // The calculator fills five outputs: DVI regions, real-size DVI regions, per-port
            // regions, per-scan-board regions and per-port load areas. Each of them feeds a later
            // step of the private overload.
            _ledDisplayCaculator.GetSenderAllRegionInfo(screenInfoList, out dviRegionList, out realDviRegionList, out distributePortRegionLists, out scanBdRegionList, out screenPortAreaInfoList);
            //执行保存操作
            SendScreenInfoToHW(screenInfoList, senderReduInfoList, dviRegionList, realDviRegionList, distributePortRegionLists, scanBdRegionList, screenPortAreaInfoList, isSupportFreeRout);
        }

        /// <summary>
        /// 获取3d情况下为了屏体不重复发送的存储信息
        /// </summary>
        /// <param name="screenInfoList">屏信息列表</param>
        /// <returns></returns>
        public List<DVI3DOffSet> GetScreen3DOffset(List<ILEDDisplayInfo> screenInfoList)
        {
            // Runs the same region calculation as SendScreenInfoToHW but sends nothing. It only
            // returns the 3D end offsets that Set3DDVIOffset computes from the same card type and
            // DVI regions.
            List<SenderDVIRegionInfo> dviRegionList;
            List<ScanBoardRegionInfo> scanBdRegionList;
            List<SenderDVIRegionInfo> realDviRegionList;
            List<SenderPortRegionInfo> distributePortRegionLists;
            List<ScreenPortAreaInfo> screenPortAreaInfoList;
            _ledDisplayCaculator.GetSenderAllRegionInfo(screenInfoList, out dviRegionList, out realDviRegionList, out distributePortRegionLists, out scanBdRegionList, out screenPortAreaInfoList);

            return  Get3DDviOffset(screenInfoList, dviRegionList, realDviRegionList, distributePortRegionLists, scanBdRegionList, screenPortAreaInfoList);
        }

        private List<DVI3DOffSet> Get3DDviOffset(List<ILEDDisplayInfo> screenInfoList, List<SenderDVIRegionInfo> dviRegionList,
            List<SenderDVIRegionInfo> realDviRegionList, List<SenderPortRegionInfo> distributePortRegionLists,
            List<ScanBoardRegionInfo> scanBdRegionList, List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // An empty screen list gives an empty offset list before SenderProp is read.
            if (screenInfoList.Count == 0)
            {
                return new List<DVI3DOffSet>();
            }
            DviSelectMode dviSelectMode = SenderProp.DviSelect;
            // ModalID is cast straight to NSCardType, so the card-type switch in Get3DDVIOffset
            // matches only when it holds one of that enum's values.
            NSCardType nsCardType = (NSCardType)SenderProp.ModalID;         //带载方式

            List<SenderPortRegionInfo> portRegionList = new List<SenderPortRegionInfo>();
            List<int> senderIDList = null;
            portRegionList = distributePortRegionLists;
            senderIDList = new List<int>();
            for (int portCounter = 0; portCounter < portRegionList.Count; portCounter++)
            {
                SenderPortRegionInfo prinf = portRegionList[portCounter];
                if (!senderIDList.Contains(prinf.SenderIndex))
                {
                    senderIDList.Add(prinf.SenderIndex);
                }
            }
            Dictionary<byte, VirtualModeData> virtualDic = new Dictionary<byte, VirtualModeData>();

            // Card types outside the switch in Get3DDVIOffset give an empty list.
            return  Get3DDVIOffset(nsCardType, dviRegionList, screenPortAreaInfoList);
        }


        /// <summary>
        /// Queues all writes of one configuration run. Each send only queues a request and results
        /// come back later through OnWriteCompleteRequest, so this method returns before the
        /// hardware has answered. The order of the steps below is the order in which the requests
        /// are queued.
        /// </summary>
        private void SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList,
            List<SenderDVIRegionInfo> dviRegionList, List<SenderDVIRegionInfo> realDviRegionList, 
            List<SenderPortRegionInfo> distributePortRegionLists,
            List<ScanBoardRegionInfo> scanBdRegionList,List<ScreenPortAreaInfo> screenPortAreaInfoList, bool isSupportFreeRout=false)
        {            
            // With no screens, nothing is written and the caller gets Succeed at once, without the
            // recalculation step.
            if (screenInfoList.Count == 0)
            {
                InvokeCallBack(WriteConfigRes.Succeed);
                return;
            }
            DviSelectMode dviSelectMode = SenderProp.DviSelect;
            // The card type chosen here controls several branches further down: the reset write
            // below, the DVI writer, the scanner-point layout and the 3D offsets.
            NSCardType nsCardType = (NSCardType)SenderProp.ModalID;         //带载方式
            // For this card type a single zero byte is written before any other request of the
            // run. The request has no completion handler, so its result never reaches
            // OnWriteCompleteRequest or _bWriteFailed.
            if (nsCardType == NSCardType.CARD_MCTRL300)
            {
                //MCTRL300需要重置带载
                byte[] writeData = { 0 };
                uint address = (uint)MCtrl300CfgParamPropertyName.CARD_CONNECT_MODULE;
                // The 32-bit property address is split the same way SetWriteData splits its
                // address: register type from the high 16 bits and register index from the low 16
                // bits.
                ushort regtype = (ushort)(address >> 16);
                ushort regindex = (ushort)(address & 0x0000FFFF);
                var pack = new PackageRequestWriteData(_selectedPortName, 254, 255,
                                                       0, 0, 0, regtype, regindex, 0,
                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, writeData, writeData.Length);
                _serverProxy.SendRequestWriteData(pack);
            }

            List<PropertyData> senderProlist = new List<PropertyData>();
            List<PropertyData> portProlist = new List<PropertyData>();
            List<PropertyData> scanProlist = new List<PropertyData>();

            List<SenderPortRegionInfo> portRegionList = new List<SenderPortRegionInfo>();
            List<int> senderIDList = null;
            portRegionList = distributePortRegionLists;
            senderIDList = new List<int>();
            // Collects the distinct sender indexes in first-seen order; ports on senders 0, 0 and
            // 1 give the list 0, 1.
            for (int portCounter = 0; portCounter < portRegionList.Count; portCounter++)
            {
                SenderPortRegionInfo prinf = portRegionList[portCounter];
                if (!senderIDList.Contains(prinf.SenderIndex))
                {
                    senderIDList.Add(prinf.SenderIndex);
                }
            }

            // The failure flag is cleared before the first request that reports to
            // OnWriteCompleteRequest is queued, so a failure from an earlier run cannot fail this
            // one.
            _bWriteFailed = false;
            //发送复杂发送卡方式改变命令
            if (IsSendComplexCfgCmd())
            {
                // Only cards that IsSendComplexCfgCmd accepts get the complex-screen flag. Each
                // sender reached by any screen gets one write, set to true when at least one
                // ComplexLEDDisplayInfo screen uses it.
                Dictionary<byte, bool> threeDFlag = new Dictionary<byte, bool>();
                GetSenderCardThreeD(screenInfoList, ref threeDFlag);
                foreach (KeyValuePair<byte, bool> item in threeDFlag)
                {
                    // Null is passed as the completion handler, so these writes are not seen by
                    // OnWriteCompleteRequest and do not set _bWriteFailed.
                    SetComplexCfgScreenFlag(item.Key, item.Value, null);
                }
            }

            //重置虚拟模式及虚拟种类
            //设置接收卡异显状态
            SetHWVirtualState(255, VirtualModeType.None, OnWriteCompleteRequest);
            //设置发送卡异显状态
            Dictionary<byte, VirtualModeData> virtualDic = new Dictionary<byte, VirtualModeData>();
            // After the reset write to index 255 with None, each sender that carries a virtual
            // screen gets its own mode. GetSenderCardVirtualList leaves out None and LEDJet
            // screens, so senders used only by those screens keep the reset state.
            GetSenderCardVirtualList(screenInfoList, ref virtualDic);
            foreach (var item in virtualDic.Keys)
            {
                SetHWVirtualState(item, virtualDic[item].virtualModeType, OnWriteCompleteRequest);
                if (virtualDic[item].virtualModeType != VirtualModeType.None)
                {
                    SetHWVirtualMap(item, virtualDic[item].virtualMap, OnWriteCompleteRequest);
                }
                byte backupSender;
                // When this sender is the master in a redundancy entry, its backup sender gets the
                // same mode and map.
                if (IsReduContainSender(item, senderReduInfoList, out backupSender))
                {
                    SetHWVirtualState(backupSender, virtualDic[item].virtualModeType, OnWriteCompleteRequest);
                    if (virtualDic[item].virtualModeType != VirtualModeType.None)
                    {
                        SetHWVirtualMap(backupSender, virtualDic[item].virtualMap, OnWriteCompleteRequest);
                    }
                }
            }

            // Set3DDVIOffset writes the 3D end offsets, and for two of its card types also the
            // load areas, through SetWriteData. Those results are reported to promises, not to
            // OnWriteCompleteRequest, so they never change _bWriteFailed.
            Set3DDVIOffset(nsCardType, dviRegionList, screenPortAreaInfoList);

            // When the factory has an accessor for this sender property, that accessor takes over
            // the DVI and port writes. On both paths this method then goes on with free-route
            // data, scanner coordinates, scaling and scan-board sizes.
            var ledAccessor = ScreenConfigAccessorFactory.GetScreenConfigAccessor(SenderProp);
            if (ledAccessor != null)
            {
                // The accessor gets the same port, proxy, 3D height flag and callback that this
                // instance holds.
                ledAccessor.Init(_selectedPortName, _serverProxy, _isSend3D1600Height, _callBack);
                ledAccessor.SendScreenInfoToHW(screenInfoList, senderReduInfoList);
                // After the accessor's writes, only the DVI height and the unrounded real width
                // from realDviRegionList are sent here, with copies for redundant backup senders.
                Set1600RealDVIInfo(realDviRegionList, dviRegionList, senderReduInfoList);
            }
            else
            {
                //发送双绿，RV9后面的版本都传视频DVI的方式。
                if (nsCardType == NSCardType.CARD_MRV412 || nsCardType == NSCardType.CARD_MRV416 || nsCardType == NSCardType.CARD_MRV460 || nsCardType == NSCardType.CARD_MRV660 || nsCardType == NSCardType.CARD_MRV332 || nsCardType == NSCardType.CARD_MRV316)
                {
                    // These card types first resize the DVI regions from the extents of the
                    // standard screens and then send them the way SetDVIInfo does. All other card
                    // types send the calculated regions unchanged.
                    SetVideoDVIInfo(dviRegionList, senderReduInfoList, screenInfoList);
                }
                else
                {
                    SetDVIInfo(dviRegionList, senderReduInfoList);
                }
                // Each port region gets offset X, offset Y, width, height, scan-board count and a
                // port-enable byte on its master port. A redundant backup port then gets the same
                // geometry and count, but no enable write.
                for (int portCounter = 0; portCounter < portRegionList.Count; portCounter++)
                {
                    PackageRequestWriteData writePack;
                    bool isReduInfo = false;
                    byte backupSenderIndex;
                    byte backupPortIndex;

                    // The backup sender and port come from the first redundancy entry whose master
                    // sender and master port both match this region.
                    if (IsContainReduInfo(portRegionList[portCounter].SenderIndex, portRegionList[portCounter].PortIndex, senderReduInfoList, out backupSenderIndex, out backupPortIndex))
                    {
                        isReduInfo = true;
                    }
                    // OnWriteCompleteRequest matches none of the tags used in this loop by name.
                    // Their responses matter only by setting _bWriteFailed when they fail.
                    writePack = TGProtocol.TGProtocolParser.SetPortOffsetX(_selectedPortName, portRegionList[portCounter].SenderIndex, 
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOffsetX", false, 
                        portRegionList[portCounter].PortIndex, portRegionList[portCounter].X, 
                        BeginRequestDealing, OnWriteCompleteRequest);
                    // OutputDebugInfo has an empty body, so this message is built and then
                    // dropped.
                    OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "的网口 " + (portRegionList[portCounter].PortIndex).ToString()
                        + "的SetPortOffsetX = " + portRegionList[portCounter].X.ToString());
                    // Debug.Assert is compiled only into debug builds, so this check has no effect
                    // in release builds.
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);
                    writePack = TGProtocol.TGProtocolParser.SetPortOffsetY(_selectedPortName, portRegionList[portCounter].SenderIndex, 
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOffsetY", false, 
                        portRegionList[portCounter].PortIndex, portRegionList[portCounter].Y, 
                        BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "的网口 " + (portRegionList[portCounter].PortIndex).ToString()
                        + "的SetPortOffsetY = " + portRegionList[portCounter].Y.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);
                    writePack = TGProtocol.TGProtocolParser.SetPortWidth(_selectedPortName,portRegionList[portCounter].SenderIndex, 
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortWidth", false,
                        portRegionList[portCounter].PortIndex, portRegionList[portCounter].Width, 
                        BeginRequestDealing, OnWriteCompleteRequest);
                    
                    OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "的网口 " + (portRegionList[portCounter].PortIndex).ToString()
                        + "的SetPortWidth = " + portRegionList[portCounter].Width.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);

                    writePack = TGProtocol.TGProtocolParser.SetPortHeight(_selectedPortName,portRegionList[portCounter].SenderIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortHeight", false,
                        portRegionList[portCounter].PortIndex, portRegionList[portCounter].Height,
                        BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "的网口 " + (portRegionList[portCounter].PortIndex).ToString()
                        + "的SetPortHeight = " + portRegionList[portCounter].Height.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);

                    writePack = TGProtocol.TGProtocolParser.SetNumberOfCardOrScanBoardInPort(_selectedPortName, portRegionList[portCounter].SenderIndex, 
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetNumberOfCardOrScanBoardInPort", false,
                        portRegionList[portCounter].PortIndex, CardType.SCAN_BOARD, portRegionList[portCounter].LoadScanBoardCount,
                        BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() 
                        + "的网口 " + (portRegionList[portCounter].PortIndex).ToString() 
                        + "的带载个数 = " + portRegionList[portCounter].LoadScanBoardCount.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);

                    //设置主从
                    byte[] writeData = {0};
                     // A single zero byte is the port-enable data. The debug text marks the port
                     // as the master port.
                     writePack = TGProtocol.TGProtocolParser.SetPortEnable(_selectedPortName, portRegionList[portCounter].SenderIndex, 
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMasterOrSlave", false,
                        portRegionList[portCounter].PortIndex, writeData, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "," 
                        + (portRegionList[portCounter].PortIndex).ToString()+ "为主网口");
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);

                    // The backup copies reuse the master region's X, Y, width, height and board
                    // count, and change only the sender and port indexes.
                    if (isReduInfo)
                    {
                         writePack = TGProtocol.TGProtocolParser.SetPortOffsetX(_selectedPortName, backupSenderIndex,
                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOffsetX", false,
                             backupPortIndex, portRegionList[portCounter].X, BeginRequestDealing, OnWriteCompleteRequest);
                         OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "的网口 " + (portRegionList[portCounter].PortIndex).ToString()
                             + "的SetPortOffsetX = " + portRegionList[portCounter].X.ToString());
                         Debug.Assert(writePack != null);
                         _serverProxy.SendRequestWriteData(writePack);
                         writePack = TGProtocol.TGProtocolParser.SetPortOffsetY(_selectedPortName, backupSenderIndex,
                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOffsetY", false,
                             backupPortIndex, portRegionList[portCounter].Y, BeginRequestDealing, OnWriteCompleteRequest);
                         OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "的网口 " + (portRegionList[portCounter].PortIndex).ToString()
                             + "的SetPortOffsetY = " + portRegionList[portCounter].Y.ToString());
                         Debug.Assert(writePack != null);
                         _serverProxy.SendRequestWriteData(writePack);

                        writePack = TGProtocol.TGProtocolParser.SetPortWidth(_selectedPortName, backupSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                            , "SetPortWidth", false,
                            backupPortIndex, portRegionList[portCounter].Width, BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "的网口 " + (portRegionList[portCounter].PortIndex).ToString()
                            + "的SetPortWidth = " + portRegionList[portCounter].Width.ToString());
                        Debug.Assert(writePack != null);
                        _serverProxy.SendRequestWriteData(writePack);

                        writePack = TGProtocol.TGProtocolParser.SetPortHeight(_selectedPortName, backupSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                            , "SetPortHeight", false,
                            backupPortIndex, portRegionList[portCounter].Height, BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "的网口 " + (portRegionList[portCounter].PortIndex).ToString()
                            + "的SetPortHeight = " + portRegionList[portCounter].Height.ToString());
                        Debug.Assert(writePack != null);
                        _serverProxy.SendRequestWriteData(writePack);

                        writePack = TGProtocol.TGProtocolParser.SetNumberOfCardOrScanBoardInPort(_selectedPortName, backupSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                            , "SetNumberOfCardOrScanBoardInPort", false,
                            backupPortIndex, CardType.SCAN_BOARD, portRegionList[portCounter].LoadScanBoardCount,
                            BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "的网口 " + (portRegionList[portCounter].PortIndex).ToString()
                            + "的带载个数 = " + portRegionList[portCounter].LoadScanBoardCount.ToString());
                        Debug.Assert(writePack != null);
                        _serverProxy.SendRequestWriteData(writePack);
                    }
                }
            }
            // Free-route mode sends the rectangle of each scan board and a virtual-port layout.
            // The else branch instead sends coordinate files for the calculated port list.
            if (isSupportFreeRout )
            {
                //发送自由线径
                //获取所有接收卡区域列表.传入ScreenInfoList,返回接收卡的XY,WIDTH,HEIGHT列表
                List<ScanBoardRegionInfo> scanBdRegionOfAllList = new List<ScanBoardRegionInfo>();
                // This list collects the adjusted boards of every screen. It is used for the
                // per-port counts and the widest-board copies below.
                List<ScanBoardRegionInfo> freeRoutInfosOfAllList = new List<ScanBoardRegionInfo>();
                for (int screenIndex = 0; screenIndex < screenInfoList.Count; screenIndex++)
                {
                    List<ScanBoardRegionInfo> scanBdRegionList3;
                    List<ScanBoardRegionInfo> freeRoutInfoList;
                    // Each screen returns two lists. The first is adjusted below and gathered into
                    // freeRoutInfosOfAllList. The second is gathered unchanged into
                    // scanBdRegionOfAllList, and the coordinate files are built from it.
                    screenInfoList[screenIndex].GeFreeRoutScanBoardInfos(out scanBdRegionList3, out freeRoutInfoList);
                    //2016-07-26--显卡bug  把边框的层级调成与接收卡一样
                    for (int i = 0; i < scanBdRegionList3.Count; i++)
                    {
                        var item = scanBdRegionList3[i];
                        // Every rectangle that lies fully inside rectangle i, including i itself,
                        // is overwritten with the geometry of i. With A at 0,0,128,128 and B at
                        // 32,32,64,64, B becomes 0,0,128,128. The changes are made in place, so
                        // later passes of the outer loop see the enlarged rectangles.
                        Rectangle current = new Rectangle(item.X, item.Y, item.Width, item.Height);
                        //过滤每一个item区域里面的所有边框中的每一个边框
                        for (int j = 0; j < scanBdRegionList3.Count; j++)
                        {
                            Rectangle currentTemp = new Rectangle(scanBdRegionList3[j].X, scanBdRegionList3[j].Y,
                                                                  scanBdRegionList3[j].Width, scanBdRegionList3[j].Height);
                            if (current.Contains(currentTemp))
                            {
                                scanBdRegionList3[j].X = scanBdRegionList3[i].X;
                                scanBdRegionList3[j].Y = scanBdRegionList3[i].Y;
                                scanBdRegionList3[j].Width = scanBdRegionList3[i].Width;
                                scanBdRegionList3[j].Height = scanBdRegionList3[i].Height;
                            }
                        }
                    }

                    // Both lists are appended per screen, so boards of earlier screens come first
                    // in each combined list.
                    scanBdRegionOfAllList.AddRange(freeRoutInfoList);
                    freeRoutInfosOfAllList.AddRange(scanBdRegionList3);

                    //在判断带载大于64的时候，现在应用程序会自动生成原先的接收卡信息存储的虚拟网口的最大的矩形区域。存储为虚拟网口的信息，过滤虚拟网口即为发往硬件的网口信息
                    List<ScreenPortAddrInfo> screenPortAddrInfoList;
                    // Port addresses are read per screen. If the list is null, the lifted
                    // comparison i < null is false and the loop does not run.
                    screenInfoList[screenIndex].GetScreenPortAddrInfo(out screenPortAddrInfoList);
                    for (int i = 0; i < screenPortAddrInfoList?.Count; i++)
                    {
                        // FindAll returns a new list, so adding the widest entry to it below does
                        // not change scanBdRegionList3.
                        List<ScanBoardRegionInfo> scanRegionInfoList = scanBdRegionList3.FindAll(c => c.SenderIndex == screenPortAddrInfoList[i].SenderIndex && c.PortIndex == screenPortAddrInfoList[i].PortIndex);
                        // A port with no adjusted boards skips the widest-board step, and the
                        // write loop below then runs zero times.
                        if (scanRegionInfoList?.Count > 0)
                        {
                            //判断当前接收卡中 是否异常接收卡
                            //如果有重叠的接收卡 则保留外边框的，内边框的所有接收卡删除
                            //获取区域最大的区域
                            ScanBoardRegionInfo maxSbRegion = new ScanBoardRegionInfo();
                            // Each board gets its position within the port as FreeRoutConnect. The
                            // first board with the largest width is copied into a new entry,
                            // because only a strictly larger width replaces the current copy.
                            for (int j = 0; j < scanRegionInfoList.Count; j++)
                            {
                                scanRegionInfoList[j].FreeRoutConnect = (ushort)j;
                                if (scanRegionInfoList[j].Width > maxSbRegion.Width)
                                {
                                    scanRegionInfoList[j].CopyTo(maxSbRegion);
                                }
                            }
                            //把最大区域的虚拟网口 存储到FreeRoutConnect中
                            maxSbRegion.FreeRoutConnect = (ushort)scanRegionInfoList.Count;
                            // The copy is numbered after the last real board, for example 3 for
                            // boards 0, 1 and 2. It is added both to this port's list and to the
                            // all-ports list that the virtual-port counts are built from.
                            freeRoutInfosOfAllList.Add(maxSbRegion);
                            scanRegionInfoList.Add(maxSbRegion);
                        }

                        for (int j = 0; j < scanRegionInfoList.Count; j++)
                        {
                            // Each entry, the added copy included, gets one 16-byte write with
                            // index j. Byte 0 is zero, and bytes 1 to 8 hold width, height, X and
                            // Y as low byte then high byte, so a width of 300 gives 44 and 1. The
                            // remaining bytes stay zero.
                            byte[] writeData = new byte[16];
                            //使能
                            writeData[0] = 0;
                            //10320008	08	接收卡宽度	uint16	
                            writeData[1] = (byte)scanRegionInfoList[j].Width;
                            writeData[2] = (byte)(scanRegionInfoList[j].Width >> 8);
                            ////10320009	09	接收卡高度	uint16	
                            writeData[3] = (byte)scanRegionInfoList[j].Height;
                            writeData[4] = (byte)(scanRegionInfoList[j].Height >> 8);
                            ////1032000A	0A	接收卡X起始坐标	uint16	
                            writeData[5] = (byte)scanRegionInfoList[j].X;
                            writeData[6] = (byte)(scanRegionInfoList[j].X >> 8);
                            ////1032000B	0B	接收卡Y起始坐标	uint16	
                            writeData[7] = (byte)scanRegionInfoList[j].Y;
                            writeData[8] = (byte)(scanRegionInfoList[j].Y >> 8);
                            //使用自由拼接
                            string retag = "SenderAreaFreeRout";
                            // SetFreeSenderPorts requests report to OnWriteCompleteRequest under
                            // the SenderAreaFreeRout tag, which it matches only through the
                            // general failure flag.
                            var writePack = TGProtocol.TGProtocolParser.SetFreeSenderPorts(_selectedPortName, scanRegionInfoList[j].SenderIndex,
                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, retag, false,
                                  scanRegionInfoList[j].PortIndex, j,writeData, BeginRequestDealing, OnWriteCompleteRequest);
                            _serverProxy.SendRequestWriteData(writePack);
                        }
                    }

                }

                //发送网口信息

                List<SenderPortRegionInfo> SenderPortOfAllList = new List<SenderPortRegionInfo>();
                foreach (var info in freeRoutInfosOfAllList)
                {
                    // Groups the adjusted boards by sender and port. The first board seen fixes X,
                    // Y, width, height and DVI index, and each further board only raises
                    // LoadScanBoardCount, so three boards on one port give a count of 3.
                    SenderPortRegionInfo spinfo = SenderPortOfAllList.Find(
                        c => c.SenderIndex == info.SenderIndex && c.PortIndex == info.PortIndex);

                    if (spinfo == null)
                    {
                        spinfo = new SenderPortRegionInfo();
                        spinfo.SenderIndex = info.SenderIndex;
                        spinfo.PortIndex = info.PortIndex;
                        spinfo.X = info.X;
                        spinfo.Y = info.Y;
                        spinfo.Width = info.Width;
                        spinfo.Height = info.Height;
                        spinfo.LoadScanBoardCount = 1;
                        spinfo.DVIIndex = info.DVIIndex;
                        SenderPortOfAllList.Add(spinfo);
                    }
                    else
                    {
                        spinfo.LoadScanBoardCount += 1;
                    }
                }
                for (int index = 0; index < SenderPortOfAllList.Count; index++)
                {
                    string tag = "SenderPortCount";
                    // One virtual-port count is sent per group, and the last group's write carries
                    // SenderPortCountComp instead of SenderPortCount.
                    if (index == SenderPortOfAllList.Count - 1)
                    {
                        tag = "SenderPortCountComp";
                    }
                    var writePack = TGProtocol.TGProtocolParser.SetFreeVirtualNetworkPort(_selectedPortName,
                        SenderPortOfAllList[index].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag,false, SenderPortOfAllList[index].PortIndex, SenderPortOfAllList[index].LoadScanBoardCount,
                        BeginRequestDealing, OnWriteCompleteRequest);
                    _serverProxy.SendRequestWriteData(writePack);
                }

                //发送接收卡XY坐标文件

                //1.如果直接发送虚拟网口的起始XY坐标，网口及每个网口对应扫描板的个数按虚拟网口分开发送。
                List<SenderPortRegionInfo> realSenderPortInfos = new List<SenderPortRegionInfo>();
                // The calculator rebuilds port regions from the unadjusted second lists, and the
                // coordinate files below are sent for those ports.
                _ledDisplayCaculator.GetSenderPortRegionList(scanBdRegionOfAllList, out realSenderPortInfos);
                for (int index = 0; index < realSenderPortInfos.Count; index++)
                {
                    bool isReduInfo = false;
                    byte backupSenderIndex;
                    byte backupPortIndex;

                    // A redundant backup port for this master port gets its own copy of the
                    // coordinate file.
                    if (IsContainReduInfo(realSenderPortInfos[index].SenderIndex, realSenderPortInfos[index].PortIndex, senderReduInfoList, out backupSenderIndex, out backupPortIndex))
                    {
                        isReduInfo = true;
                    }
                    List<ScanBoardRegionInfo> sbRegionList = null;

                    PackageRequestWriteFile writeFile = null;
                    Byte sIndex = realSenderPortInfos[index].SenderIndex;
                    Byte pIndex = realSenderPortInfos[index].PortIndex;

                    // Selects the unadjusted boards of this port by sender index and port index.
                    sbRegionList = scanBdRegionOfAllList.FindAll((info) => { int pi = info.PortIndex; return info.SenderIndex == sIndex && pi == pIndex; });

                    // Sorting uses the comparison defined on ScanBoardRegionInfo, so the order of
                    // points in the file follows that comparison.
                    sbRegionList.Sort();
                    List<Point> sbRegionPoints = new List<Point>();
                    // For the listed card types, each point is a board position relative to the
                    // smallest X and smallest Y among the port's boards, so boards at 256,64 and
                    // 384,64 become 0,0 and 128,0. Other card types use each board's XInPort and
                    // YInPort as given.
                    switch (nsCardType)
                    {
                        case NSCardType.CARD_MRV412:
                        case NSCardType.CARD_MRV416:
                        case NSCardType.CARD_RV9:
                        case NSCardType.CARD_RV9V:
                        case NSCardType.CARD_RV9X:
                            {
                                //RV9及以上版本，自由拼接中发送Port坐标使用的是虚拟网口的起始坐标+宽+高的方法。所以虚拟网口的起始坐标就成了0，0.
                                SenderPortRegionInfo spinfo = realSenderPortInfos[index];
                                int tempX = 0, tempY = 0, tempv1 = 0;
                                int portLoadSb = 0;
                                int topX = 0;
                                int topY = 0;
                                // The minimum starts from the first board and is then lowered by
                                // every board, the first one included.
                                if (sbRegionList.Count > 0)
                                {
                                    topX = sbRegionList[0].X;
                                    topY = sbRegionList[0].Y;
                                }
                                sbRegionList.ForEach(s =>
                                {
                                    topX = Math.Min(topX, s.X);
                                    topY = Math.Min(topY, s.Y);
                                });
                                portLoadSb = sbRegionList.Count;
                                // The file always holds MAX_PORT_LOADED_COUNT points. Boards
                                // repeat in turn through i % count, so with 3 boards the entries
                                // are 0, 1, 2, 0, 1, 2 and so on.
                                for (int i = 0; i < MaxValue.MAX_PORT_LOADED_COUNT; i++)
                                {
                                    tempv1 = i % portLoadSb;
                                    tempX = sbRegionList[tempv1].X - topX;
                                    tempY = sbRegionList[tempv1].Y - topY;
                                    sbRegionPoints.Add(new Point(tempX, tempY));                                    
                                }
                            }
                            break;
                        default:
                            {
                                // Same cycling as above, but the points are taken from the
                                // port-relative XInPort and YInPort values.
                                int count = sbRegionList.Count;
                                for (int i = 0; i < MaxValue.MAX_PORT_LOADED_COUNT; i++)
                                {
                                    int j = i % count;//2016-05-16 BUG号126152屏参问题 增加网口带载个数之外接收卡种类数的判断范围
                                    sbRegionPoints.Add(new Point(sbRegionList[j].XInPort, sbRegionList[j].YInPort));
                                }
                            }
                            break;
                    }
                    // Each file gets a new GUID name in the temp folder. OnWriteCompleteRequest
                    // deletes it when its request answers, whether the request succeeded or
                    // failed.
                    Guid scannerPosFile = Guid.NewGuid();
                    string fileNameWithPath = ConstValue.TEMP_FOLDER + "\\" + scannerPosFile.ToString() + ".sp";
                    ScannerPositionFileCreator.WriteScannerPositionFile(fileNameWithPath, sbRegionPoints, true);
                    string taconst = string.Empty;
                    // Only the last port's write carries the _Complete tag. Both tags lead to the
                    // same file deletion in OnWriteCompleteRequest, and neither starts
                    // recalculation.
                    if (index == realSenderPortInfos.Count - 1)
                    {
                        taconst = "SetEthernetPortScannerXY_Complete";
                    }
                    else
                    {
                        taconst = "SetEthernetPortScannerXY";
                    }
                    // File writes use the file timeout constant rather than the simple-command
                    // timeout used by the data writes.
                    writeFile = TGProtocol.TGProtocolParser.SetEthernetPortScannerXY(_selectedPortName, realSenderPortInfos[index].SenderIndex,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, taconst, false, (realSenderPortInfos[index].PortIndex), fileNameWithPath, 0,
                        BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + realSenderPortInfos[index].SenderIndex.ToString() + "的Port = " + (realSenderPortInfos[index].PortIndex).ToString()
                        + "的接收卡的坐标：" + fileNameWithPath);
                    Debug.Assert(writeFile != null);
                    _serverProxy.SendRequestWriteFile(writeFile);

                    if (isReduInfo)
                    {
                        // The backup port gets a second file with the same points. Each completion
                        // deletes only the file of its own request, so the two requests never
                        // share a file.
                        scannerPosFile = Guid.NewGuid();
                        fileNameWithPath = ConstValue.TEMP_FOLDER + "\\" + scannerPosFile.ToString() + ".sp";
                        ScannerPositionFileCreator.WriteScannerPositionFile(fileNameWithPath, sbRegionPoints, true);
                        taconst = string.Empty;
                        if (index == realSenderPortInfos.Count - 1)
                        {
                            taconst = "SetEthernetPortScannerXY_Complete";
                        }
                        else
                        {
                            taconst = "SetEthernetPortScannerXY";
                        }
                        writeFile = TGProtocol.TGProtocolParser.SetEthernetPortScannerXY(_selectedPortName, backupSenderIndex,
                            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,taconst, false, (backupPortIndex), fileNameWithPath, 0,
                            BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + realSenderPortInfos[index].SenderIndex.ToString() + "的Port = " + (realSenderPortInfos[index].PortIndex).ToString()
                            + "的接收卡的坐标：" + fileNameWithPath);
                        Debug.Assert(writeFile != null);
                        _serverProxy.SendRequestWriteFile(writeFile);
                    }
                }
            }
            else
            {
                //自由线径要求发往硬件的网口为传统网口。自由线径使用的是虚拟网口。
                #region  2.发送传统网口的起始XY，网口带载个数，每个网口的扫描板对应的扫描板个数。

                for (int portCounter = 0; portCounter < portRegionList.Count; portCounter++)
                {
                    // Without free-route, coordinate files are sent per calculated port region and
                    // built from the plain scan-board list. Point building, file naming, tags and
                    // backup copies work as in the free-route branch.
                    PackageRequestWriteFile writeFile;
                    bool isReduInfo = false;
                    byte backupSenderIndex;
                    byte backupPortIndex;

                    if (IsContainReduInfo(portRegionList[portCounter].SenderIndex, portRegionList[portCounter].PortIndex, senderReduInfoList, out backupSenderIndex, out backupPortIndex))
                    {
                        isReduInfo = true;
                    }
                    List<ScanBoardRegionInfo> sbRegionList = null;
                    writeFile = null;
                    // The lambda reads portCounter directly. It still sees this iteration's value,
                    // because FindAll finishes before the loop advances.
                    sbRegionList = scanBdRegionList.FindAll((info) => 
                    { int pi = info.PortIndex; return info.SenderIndex == portRegionList[portCounter].SenderIndex && pi == portRegionList[portCounter].PortIndex; });

                    sbRegionList.Sort();
                    List<Point> sbRegionPoints = new List<Point>();
                    switch (nsCardType)
                    {
                        case NSCardType.CARD_MRV412:
                        case NSCardType.CARD_MRV416:
                        case NSCardType.CARD_RV9:
                        case NSCardType.CARD_RV9V:
                        case NSCardType.CARD_RV9X:
                            {
                                //RV9及以上版本，自由拼接中发送Port坐标使用的是虚拟网口的起始坐标+宽+高的方法。所以虚拟网口的起始坐标就成了0，0.
                                SenderPortRegionInfo spinfo = portRegionList[portCounter];
                                int tempX = 0, tempY = 0, tempv1 = 0;
                                int portLoadSb = 0;
                                int topX = 0;
                                int topY = 0;
                                // Relative points for the listed card types: for a port whose
                                // boards start at 512,128, a board at 640,128 is written as 128,0.
                                if (sbRegionList.Count > 0)
                                {
                                    topX = sbRegionList[0].X;
                                    topY = sbRegionList[0].Y;
                                }
                                sbRegionList.ForEach(s =>
                                {
                                    topX = Math.Min(topX, s.X);
                                    topY = Math.Min(topY, s.Y);
                                });
                                portLoadSb = sbRegionList.Count;
                                for (int i = 0; i < MaxValue.MAX_PORT_LOADED_COUNT; i++)
                                {
                                    tempv1 = i % portLoadSb;
                                    tempX = sbRegionList[tempv1].X - topX;
                                    tempY = sbRegionList[tempv1].Y - topY;
                                    sbRegionPoints.Add(new Point(tempX, tempY));
                                }
                            }
                            break;
                        default:
                            {
                                // Other card types write XInPort and YInPort, repeated in turn up
                                // to MAX_PORT_LOADED_COUNT entries.
                                int count = sbRegionList.Count;
                                for (int i = 0; i < MaxValue.MAX_PORT_LOADED_COUNT; i++)
                                {
                                    int j = i % count;
                                    //2016-05-16 BUG号126152屏参问题 增加网口带载个数之外接收卡种类数的判断范围
                                    sbRegionPoints.Add(new Point(sbRegionList[j].XInPort, sbRegionList[j].YInPort));
                                }
                            }
                            break;
                    }
                    Guid scannerPosFile = Guid.NewGuid();
                    string fileNameWithPath = ConstValue.TEMP_FOLDER + "\\" + scannerPosFile.ToString() + ".sp";
                    ScannerPositionFileCreator.WriteScannerPositionFile(fileNameWithPath, sbRegionPoints, true);
                    string taconst = string.Empty;
                    // As in the free-route branch, the last port's file write is tagged
                    // SetEthernetPortScannerXY_Complete.
                    if (portCounter == portRegionList.Count - 1)
                    {
                        taconst = "SetEthernetPortScannerXY_Complete";
                    }
                    else
                    {
                        taconst = "SetEthernetPortScannerXY";
                    }
                    writeFile = TGProtocol.TGProtocolParser.SetEthernetPortScannerXY(_selectedPortName, portRegionList[portCounter].SenderIndex,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, taconst, false, (portRegionList[portCounter].PortIndex), fileNameWithPath, 0,
                        BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "的Port = " + (portRegionList[portCounter].PortIndex).ToString()
                        + "的接收卡的坐标：" + fileNameWithPath);
                    Debug.Assert(writeFile != null);
                    _serverProxy.SendRequestWriteFile(writeFile);
                    // The backup port again gets its own file, so each file is deleted by its own
                    // request's response.
                    if (isReduInfo)
                    {
                        scannerPosFile = Guid.NewGuid();
                        fileNameWithPath = ConstValue.TEMP_FOLDER + "\\" + scannerPosFile.ToString() + ".sp";
                        ScannerPositionFileCreator.WriteScannerPositionFile(fileNameWithPath, sbRegionPoints, true);
                        taconst = string.Empty;
                        if (portCounter == portRegionList.Count - 1)
                        {
                            taconst = "SetEthernetPortScannerXY_Complete";
                        }
                        else
                        {
                            taconst = "SetEthernetPortScannerXY";
                        }
                        writeFile = TGProtocol.TGProtocolParser.SetEthernetPortScannerXY(_selectedPortName, backupSenderIndex,
                            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, taconst, false, (backupPortIndex), fileNameWithPath, 0,
                            BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + portRegionList[portCounter].SenderIndex.ToString() + "的Port = " + (portRegionList[portCounter].PortIndex).ToString()
                            + "的接收卡的坐标：" + fileNameWithPath);
                        Debug.Assert(writeFile != null);
                        _serverProxy.SendRequestWriteFile(writeFile);
                    }
                }
            }
            #endregion

            #region 发送缩放，接收卡宽高

            //发送缩放
            byte controlFlag = 0;

            // Scale flags are rebuilt for each screen. X zoom adds 16, Y zoom adds 64 and either
            // one adds 5, so X zoom alone gives 21, both give 85, and no zoom gives 0.
            for (int screenIndex = 0; screenIndex < screenInfoList.Count; screenIndex++)
            {
                bool isOuter = false;
                // The reset per screen keeps one screen's zoom flags from carrying over to the
                // next screen.
                controlFlag = 0;
                ILEDDisplayInfo ledDisplayInfo = screenInfoList[screenIndex];
                if (ledDisplayInfo.ScrAdjustParams.ScreenXZoomType != ZOOMXType.OFF)
                {
                    isOuter = true;
                    controlFlag |= 16;
                }
                if (ledDisplayInfo.ScrAdjustParams.ScreenYZoomType != ZOOMYType.OFF)
                {
                    isOuter = true;
                    controlFlag |= 64;
                }
                if (isOuter)
                {
                    controlFlag |= 5;
                }

                ILEDDisplayInfo ledInfo = screenInfoList[screenIndex];
                List<ScreenPortAddrInfo> portAddrInfoList;
                ledInfo.GetScreenPortAddrInfo(out portAddrInfoList);
                // The flag is written to every port of the screen at the scan-board broadcast
                // address, once per port entry.
                for (int portAddrCounter = 0; portAddrCounter < portAddrInfoList.Count; portAddrCounter++)
                {
                    ScreenPortAddrInfo portInfo = portAddrInfoList[portAddrCounter];
                    PackageRequestWriteData writePack;
                    writePack = TGProtocol.TGProtocolParser.SetScaleInfo(_selectedPortName, portInfo.SenderIndex, portInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                        , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScaleInfo", false, controlFlag, BeginRequestDealing, OnWriteCompleteRequest);
                    _serverProxy.SendRequestWriteData(writePack);
                }
            }

            //发送接收卡的宽高
            for (int scannerCounter = 0; scannerCounter < scanBdRegionList.Count; scannerCounter++)
            {
                // Width and height are written for every board in the calculated scan-board list.
                // The height write for the last board carries SetControlHeight_Complete, and the
                // response to that single request is what starts recalculation in
                // OnWriteCompleteRequest.
                PackageRequestWriteData writePack = TGProtocol.TGProtocolParser.SetControlWidth(_selectedPortName, scanBdRegionList[scannerCounter].SenderIndex, scanBdRegionList[scannerCounter].PortIndex, scanBdRegionList[scannerCounter].ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                    , "SetControlWidth", false
                    , scanBdRegionList[scannerCounter].Width
                    , BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + scanBdRegionList[scannerCounter].SenderIndex.ToString() + "的网口 " + scanBdRegionList[scannerCounter].PortIndex.ToString() + "的接收卡" + scanBdRegionList[scannerCounter].ConnectIndex.ToString() + "的SetControlWidth = " + scanBdRegionList[scannerCounter].Width.ToString());
                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);
                string callBackTage = string.Empty;
                // With 4 boards, only index 3 gets the _Complete tag; the height writes for boards
                // 0 to 2 use the plain SetControlHeight tag.
                if (scannerCounter == scanBdRegionList.Count - 1)
                {
                    callBackTage = "SetControlHeight_Complete";
                }
                else
                {
                    callBackTage = "SetControlHeight";
                }
                writePack = TGProtocol.TGProtocolParser.SetControlHeight(_selectedPortName, scanBdRegionList[scannerCounter].SenderIndex, scanBdRegionList[scannerCounter].PortIndex, scanBdRegionList[scannerCounter].ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                    , callBackTage, false
                    , scanBdRegionList[scannerCounter].Height
                    , BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + scanBdRegionList[scannerCounter].SenderIndex.ToString() + "的网口 " + scanBdRegionList[scannerCounter].PortIndex.ToString() + "的接收卡" + scanBdRegionList[scannerCounter].ConnectIndex.ToString() + "的SetControlHeight = " + scanBdRegionList[scannerCounter].Height.ToString());
                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);
            }

            #endregion


        }

        /// <summary>
        /// 设置板级分配口多方式的参数
        /// </summary>
        /// <param name="senderModulationInfoList"></param>
        /// <returns>是否有板级分配口调制方式</returns>
        private bool SetSenderDistributePortSeting(List<SenderModulationInfo> senderModulationInfoList)
        {
            // Packs each sender's per-port modulation modes into two bytes at two bits per port:
            // ports 0 to 3 fill byte 0 and ports 4 to 7 fill byte 1. DualColor is 1, Capsule is 2
            // and any other mode is 0, so port 0 DualColor with port 1 Capsule gives byte 0 = 1 |
            // 2 << 2 = 9. A null list sends nothing, and an empty list sends one all-zero write to
            // sender index 255. The result is true when any sender has IsUseDistributor set.
            bool isDp = false;
            if (senderModulationInfoList != null)
            {
                if (senderModulationInfoList.Count > 0)
                {
                    for (int i = 0; i < senderModulationInfoList.Count; i++)
                    {
                        byte[] writeData = new byte[2];
                        // Once one sender reports a distributor, the flag stays true for the rest
                        // of the loop.
                        if (!isDp)
                        {
                            isDp = senderModulationInfoList[i].IsUseDistributor;
                        }
                        SenderModulationInfo senderInfo = senderModulationInfoList[i];
                        for (int j = 0; j < senderInfo.ModulationModeTypeInfoList.Count; j++)
                        {
                            byte temp = 0;
                            if (j < 4)
                            {
                                if (senderInfo.ModulationModeTypeInfoList[j] == ModulationModeType.MM_DualColor)
                                {
                                    temp = 1;
                                }
                                else if (senderInfo.ModulationModeTypeInfoList[j] == (ModulationModeType.MM_Capsule))
                                {
                                    temp = 2;
                                }
                                // Port j of the first byte sits at bit 2 * j, so port 3 occupies
                                // bits 6 and 7.
                                writeData[0] = (byte)(writeData[0] | (temp << 2 * j));
                            }
                            else
                            {
                                if (senderInfo.ModulationModeTypeInfoList[j] == ModulationModeType.MM_DualColor)
                                {
                                    temp = 1;
                                }
                                else if (senderInfo.ModulationModeTypeInfoList[j] == (ModulationModeType.MM_Capsule))
                                {
                                    temp = 2;
                                }
                                // Ports from 4 onward restart the shift at bit 0 of the second
                                // byte, so port 5 occupies bits 2 and 3.
                                writeData[1] = (byte)(writeData[1] | (temp << 2 * (j - 4)));
                            }
                        }
                        // If this tag fails, OnWriteCompleteRequest reports CommunicateError
                        // directly. The write is sent per sender, so each failing sender calls the
                        // callback again.
                        PackageRequestWriteData writePack = TGProtocol.TGProtocolParser.SetSender_DistributePortSeting(_selectedPortName, senderInfo.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSender_DistributePortSeting", false, writeData, BeginRequestDealing, OnWriteCompleteRequest);
                        _serverProxy.SendRequestWriteData(writePack);
                    }
                }
                else
                {
                    byte[] writeData = new byte[2];
                    byte brocate = 255;
                    PackageRequestWriteData writePack = TGProtocol.TGProtocolParser.SetSender_DistributePortSeting(_selectedPortName, brocate, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSender_DistributePortSeting", false, writeData, BeginRequestDealing, OnWriteCompleteRequest);
                    _serverProxy.SendRequestWriteData(writePack);
                }
            }
            return isDp;
        }

        /// <summary>
        /// 解析虚拟种类，并生成屏体关联发卡信息列表
        /// </summary>
        /// <param name="screenInfoList">屏列表</param>
        /// <param name="screenSenderList">屏关联发送卡列表，以发送卡编号为索引</param>
        private static void GetSenderCardVirtualList(List<ILEDDisplayInfo> screenInfoList, ref Dictionary<byte, VirtualModeData> screenSenderList)
        {
            // Maps each sender index to the virtual mode and map of the first virtual screen that
            // has a scan board on that sender. None and LEDJet screens are skipped, and later
            // screens on the same sender are ignored. The dictionary is cleared first, so a reused
            // dictionary holds only this call's entries.
            screenSenderList.Clear();
            VirtualModeData item = null;
            for (int i = 0; i < screenInfoList.Count; i++)
            {
                ILEDDisplayInfo screenInfo = screenInfoList[i];
                VirtualModeType virtualType = screenInfo.VirtualMode;
                int virtualMap = screenInfo.ScrAdjustParams.VirtualMap;
                if (virtualType != VirtualModeType.None && virtualType != VirtualModeType.LEDJet)
                {
                    for (int index = 0; index < screenInfo.ScannerCount; index++)
                    {
                        // A new VirtualModeData is made for every scan board, but only the one for
                        // a sender's first board is kept.
                        item = new VirtualModeData();
                        ScanBoardRegionInfo regionInfo = screenInfo[index];
                        item.virtualMap = virtualMap;
                        item.virtualModeType = virtualType;

                        if (!screenSenderList.ContainsKey(regionInfo.SenderIndex))
                        {
                            screenSenderList.Add(regionInfo.SenderIndex, item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置屏体是否三维显示
        /// </summary>
        /// <param name="screenInfoList"></param>
        /// <param name="threeD"></param>
        private void GetSenderCardThreeD(List<ILEDDisplayInfo> screenInfoList, ref Dictionary<byte, bool> threeD)
        {
            // Adds every sender reached by any screen with a default of false, then marks it true
            // when a ComplexLEDDisplayInfo screen uses it. A later plain screen on the same sender
            // never clears the mark. A screen whose sender address list comes back null adds
            // nothing.
            threeD.Clear();
            List<ScreenSenderAddrInfo> ladder13DSet = null;
            foreach (var item in screenInfoList)
            {
                item.GetScreenSenderAddrInfo(out ladder13DSet);
                if (ladder13DSet != null)
                {
                    foreach (var send in ladder13DSet)
                    {
                        if (!threeD.ContainsKey(send.SenderIndex))
                        {
                            threeD.Add(send.SenderIndex, false);
                        }
                        if (item is ComplexLEDDisplayInfo)
                        {
                            threeD[send.SenderIndex] = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when the selected port is in the equipment table and the card type derived
        /// from its ModuleID is one that CustomTransform.IsSaveScreenCfgToHW accepts. A port
        /// missing from the table gives false.
        /// </summary>
        private bool IsSendComplexCfgCmd()
        {
            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                NSCardType senderNSCardType = (NSCardType)CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[_selectedPortName].ModuleID);
                if (CustomTransform.IsSaveScreenCfgToHW(senderNSCardType))//旧卡型不需要存储
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 通过主发送卡网口索引，检索冗余方案信息列表，查看是否该主发送卡网口，含有冗余发送网口。
        /// </summary>
        /// <param name="masterSender">主发送卡索引</param>
        /// <param name="masterPort">主网口索引</param>
        /// <param name="reduInfoList">冗余方案信息列表</param>
        /// <param name="slaveSender">备份Sender网口</param>
        /// <param name="slavePort">备份网口</param>
        /// <returns>查询结果</returns>
        public bool IsContainReduInfo(byte masterSender, byte masterPort, List<SenderRedundancyInfo> reduInfoList, out byte slaveSender, out byte slavePort)
        {
            // Both outputs are zero when nothing matches, so callers test the return value before
            // using them. Only the first entry whose master sender and master port both match is
            // used.
            slaveSender = default(byte);
            slavePort = default(byte);
            if (reduInfoList == null || reduInfoList.Count == 0)
            {
                return false;
            }
            SenderRedundancyInfo redundancyInfo = reduInfoList.Find(temp =>
            {
                if (temp.MasterSenderIndex == masterSender && temp.MasterPortIndex == masterPort)
                {
                    return true;
                }
                return false;
            });
            if (redundancyInfo != null)
            {
                slaveSender = redundancyInfo.SlaveSenderIndex;
                slavePort = redundancyInfo.SlavePortIndex;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通过主发送卡编号，检索冗余方案信息列表，查看是否该主发送卡为网口主，含有冗余发送网口。
        /// </summary>
        /// <param name="masterSender">是否含有冗余网口信息</param>
        /// <param name="reduInfoList"></param>
        /// <param name="slaveSender"></param>
        /// <returns></returns>
        public bool IsReduContainSender(byte masterSender, List<SenderRedundancyInfo> reduInfoList, out byte slaveSender)
        {
            // Matches on the master sender alone, so for a sender with several redundant ports the
            // slave sender of the first entry is returned. The output is zero when nothing matches
            // or when the list is null or empty.
            slaveSender = default(byte);
            if (reduInfoList == null || reduInfoList.Count == 0)
            {
                return false;
            }
            SenderRedundancyInfo redundancyInfo = reduInfoList.Find(
                temp =>
                {
                    if (temp.MasterSenderIndex == masterSender)
                    {
                        return true;
                    }
                    return false;
                });
            if (redundancyInfo != null)
            {
                slaveSender = redundancyInfo.SlaveSenderIndex;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passed as the start callback of the protocol requests; a request that starts triggers
        /// nothing here.
        /// </summary>
        private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
        }

        /// <summary>
        /// 1600卡下发屏参信息
        /// </summary>
        /// <param name="realDviRegionList">Dvi区域信息列表(实际尺寸)</param>
        /// <param name="senderReduInfoList">冗余信息列表</param>
        /// <param name="dviRegionList">Dvi区域信息列表(不带载)</param>
        private void Set1600DVIInfo(List<SenderDVIRegionInfo> realDviRegionList, List<SenderRedundancyInfo> senderReduInfoList, List<SenderDVIRegionInfo> dviRegionList)
        {
            // For each real-size DVI region this sends the width rounded up to a multiple of 8,
            // the height and the unrounded real width. Then, for each assigned DVI region, it
            // sends the region's X and Y through the DVI-indexed offset write. Redundant backup
            // senders get the same values.
            byte backupSenderIndex;
            PackageRequestWriteData writePack;

            //下发实际区域 装载扫描板区域
            for (int senderCounter = 0; senderCounter < realDviRegionList.Count; senderCounter++)
            {
                bool isReduInfo = false;
                if (IsReduContainSender(realDviRegionList[senderCounter].SenderIndex, senderReduInfoList, out backupSenderIndex))
                {
                    isReduInfo = true;
                }

                int SendWidth = 0;
                // Width rounding: 1920 stays 1920, while 1921 becomes (240 + 1) * 8 = 1928, so the
                // DVI width written is never below the real width.
                if (realDviRegionList[senderCounter].Width % 8 == 0)
                {
                    SendWidth = realDviRegionList[senderCounter].Width;
                }
                else
                {
                    SendWidth = (realDviRegionList[senderCounter].Width / 8 + 1) * 8;
                }

                writePack = TGProtocol.TGProtocolParser.SetDviWidth(_selectedPortName, realDviRegionList[senderCounter].SenderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviWidth", false,
                    0, SendWidth, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + realDviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviWidth = " + SendWidth.ToString());
                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);


                writePack = TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, realDviRegionList[senderCounter].SenderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight", false,
                    0, realDviRegionList[senderCounter].Height, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + realDviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviHeight = " + realDviRegionList[senderCounter].Height.ToString());
                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);


                // The real-width write keeps the exact width, so the card receives both the padded
                // value and the true value.
                writePack = TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, realDviRegionList[senderCounter].SenderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth", false,
                    realDviRegionList[senderCounter].Width, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + realDviRegionList[senderCounter].SenderIndex.ToString() + "的SetRealDviWidth = " + SendWidth.ToString());

                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);

                if (isReduInfo)
                {
                    if (realDviRegionList[senderCounter].Width % 8 == 0)
                    {
                        SendWidth = realDviRegionList[senderCounter].Width;
                    }
                    else
                    {
                        SendWidth = (realDviRegionList[senderCounter].Width / 8 + 1) * 8;
                    }

                    writePack = TGProtocol.TGProtocolParser.SetDviWidth(_selectedPortName, backupSenderIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviWidth", false,
                        0, SendWidth, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + realDviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviWidth = " + SendWidth.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);


                    writePack = TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, backupSenderIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight", false,
                        0, realDviRegionList[senderCounter].Height, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + realDviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviHeight = " + realDviRegionList[senderCounter].Height.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);

                    writePack = TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, backupSenderIndex,  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth", false,
                        realDviRegionList[senderCounter].Width, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + realDviRegionList[senderCounter].SenderIndex.ToString() + "的SetRealDviWidth = " + SendWidth.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);
                }
            }

            // 2016-10-31 -- BUG号122337，由于1060卡以下，经多次沟通，协议中写入“每个发送卡的DVI从带载接口开始带载DVI输出区域”。
            // 实际接口的区域绝对值确实可能超过屏参绝对值，即如果还是地址一直往下排，会因为接口尺寸不够用，影响到下个发送卡的地址。
            // 故此处判定可保证发送卡间地址不会互相影响，按此逻辑处理
            // 1600卡协议中说：每个发送卡的DVI独立偏移和重映射。发送卡偏移和RGB重映射指令。&区分每个DVI端口的偏移,偏移之间独立，
            // OFFSETINFOADDR为起始地址， DVI01OFFSETADDR为DVI0对应的起始地址，DVI23OFFSETINFOADDR为DVI1对应的起始地址，
            // 以次类推。
            for (int screenDviIndex = 0; screenDviIndex < dviRegionList.Count; screenDviIndex++)
            {
                if (dviRegionList[screenDviIndex].DVIIndex == 0)//0号DVI区域代表未分配的DVI区域，不传
                {
                    continue;
                }
                bool isReduInfo = false;
                // The offsets are the region's X and Y in the screen and are sent together with
                // its DVIIndex, so each DVI of a sender gets its own offset.
                int dviOffsetXInScreen = dviRegionList[screenDviIndex].X;
                int dviOffsetYInScreen = dviRegionList[screenDviIndex].Y;
                if (IsReduContainSender(dviRegionList[screenDviIndex].SenderIndex, senderReduInfoList, out backupSenderIndex))
                {
                    isReduInfo = true;
                }

                writePack = TGProtocol.TGProtocolParser.WriteDviOf1600OffestInfo(_selectedPortName, dviRegionList[screenDviIndex].SenderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteDviOf1600OffestInfo", false,
                    dviOffsetXInScreen, dviOffsetYInScreen, dviRegionList[screenDviIndex].DVIIndex,
                    BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + dviRegionList[screenDviIndex].SenderIndex.ToString() + "的SetDviOffsetX = " + dviRegionList[screenDviIndex].X.ToString());
                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);

                if (isReduInfo)
                {
                    writePack = TGProtocol.TGProtocolParser.WriteDviOf1600OffestInfo(_selectedPortName, backupSenderIndex, 
                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteDviOf1600OffestInfo", false,
                        dviOffsetXInScreen, dviOffsetYInScreen, dviRegionList[screenDviIndex].DVIIndex,
                        BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[screenDviIndex].SenderIndex.ToString() + "的SetDviOffsetX = " + dviRegionList[screenDviIndex].X.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);
                }

            }

        }

        /// <summary>
        /// 1600卡下发偏移
        /// </summary>
        /// <param name="realDviRegionList">Dvi区域列表(实际尺寸)</param>
        /// <param name="dviRegionList">不带载的Dvi列表</param>
        /// <param name="senderReduInfoList">冗余信息列表</param>
        private void Set1600RealDVIInfo(List<SenderDVIRegionInfo> realDviRegionList, List<SenderDVIRegionInfo> dviRegionList, List<SenderRedundancyInfo> senderReduInfoList)
        {//下发实际区域 装载扫描板区域
            // Used after a factory accessor has run. For each real-size DVI region only the height
            // and the unrounded real width are sent, and the same two values go to a redundant
            // backup sender.
            byte backupSenderIndex;
            PackageRequestWriteData writePack;

            for (int senderCounter = 0; senderCounter < realDviRegionList.Count; senderCounter++)
            {
                bool isReduInfo = false;
                if (IsReduContainSender(realDviRegionList[senderCounter].SenderIndex, senderReduInfoList, out backupSenderIndex))
                {
                    isReduInfo = true;
                }

                writePack = TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, realDviRegionList[senderCounter].SenderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight", false,
                    0, realDviRegionList[senderCounter].Height, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + realDviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviHeight = " + realDviRegionList[senderCounter].Height.ToString());
                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);


                writePack = TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, realDviRegionList[senderCounter].SenderIndex,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth", false,
                 realDviRegionList[senderCounter].Width, BeginRequestDealing, OnWriteCompleteRequest);
                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);


                if (isReduInfo)
                {


                    writePack = TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, backupSenderIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight", false,
                        0, realDviRegionList[senderCounter].Height, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + realDviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviHeight = " + realDviRegionList[senderCounter].Height.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);

                    writePack = TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, backupSenderIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth", false,
                        realDviRegionList[senderCounter].Width, BeginRequestDealing, OnWriteCompleteRequest);
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);
                }
            }

        }

        /// <summary>
        /// 设置Dvi信息
        /// </summary>
        /// <param name="dviRegionList">Dvi列表信息</param>
        /// <param name="senderReduInfoList">冗余信息列表</param>
        private void SetDVIInfo(List<SenderDVIRegionInfo> dviRegionList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // For each DVI region this writes offset X, offset Y, the width rounded up to a
            // multiple of 8, the height and the unrounded real width, all with DVI argument 0. The
            // five writes are repeated for a redundant backup sender. A width of 1000 is sent as
            // 1000, and 1003 as (125 + 1) * 8 = 1008.
            byte backupSenderIndex;
            PackageRequestWriteData writePack;

            for (int senderCounter = 0; senderCounter < dviRegionList.Count; senderCounter++)
            {
                bool isReduInfo = false;

                if (IsReduContainSender(dviRegionList[senderCounter].SenderIndex, senderReduInfoList, out backupSenderIndex))
                {
                    isReduInfo = true;
                }

                writePack = TGProtocol.TGProtocolParser.SetDviOffsetX(_selectedPortName, dviRegionList[senderCounter].SenderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviOffsetX", false,
                    0, dviRegionList[senderCounter].X, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + dviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviOffsetX = " + dviRegionList[senderCounter].X.ToString());
                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);

                writePack = TGProtocol.TGProtocolParser.SetDviOffsetY(_selectedPortName, dviRegionList[senderCounter].SenderIndex, 
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviOffsetY", false,
                    0, dviRegionList[senderCounter].Y, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + dviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviOffsetY = " + dviRegionList[senderCounter].Y.ToString());
                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);

                int SendWidth = 0;
                if (dviRegionList[senderCounter].Width % 8 == 0)
                {
                    SendWidth = dviRegionList[senderCounter].Width;
                }
                else
                {
                    SendWidth = (dviRegionList[senderCounter].Width / 8 + 1) * 8;
                }

                writePack = TGProtocol.TGProtocolParser.SetDviWidth(_selectedPortName, dviRegionList[senderCounter].SenderIndex, 
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviWidth", false,
                     0, SendWidth, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + dviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviWidth = " + SendWidth.ToString());
                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);


                writePack = TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, dviRegionList[senderCounter].SenderIndex, 
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight", false,
                    0, dviRegionList[senderCounter].Height, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + dviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviHeight = " + dviRegionList[senderCounter].Height.ToString());
                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);


                writePack = TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, dviRegionList[senderCounter].SenderIndex, 
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth", false,
                    dviRegionList[senderCounter].Width, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + dviRegionList[senderCounter].SenderIndex.ToString() + "的SetRealDviWidth = " + SendWidth.ToString());

                Debug.Assert(writePack != null);
                _serverProxy.SendRequestWriteData(writePack);

                if (isReduInfo)
                {
                    writePack = TGProtocol.TGProtocolParser.SetDviOffsetX(_selectedPortName, backupSenderIndex, 
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviOffsetX", false,
                        0, dviRegionList[senderCounter].X, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviOffsetX = " + dviRegionList[senderCounter].X.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);

                    writePack = TGProtocol.TGProtocolParser.SetDviOffsetY(_selectedPortName, backupSenderIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviOffsetY", false,
                        0, dviRegionList[senderCounter].Y, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviOffsetY = " + dviRegionList[senderCounter].Y.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);

                    if (dviRegionList[senderCounter].Width % 8 == 0)
                    {
                        SendWidth = dviRegionList[senderCounter].Width;
                    }
                    else
                    {
                        SendWidth = (dviRegionList[senderCounter].Width / 8 + 1) * 8;
                    }

                    writePack = TGProtocol.TGProtocolParser.SetDviWidth(_selectedPortName, backupSenderIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviWidth", false,
                         0, SendWidth, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviWidth = " + SendWidth.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);


                    writePack = TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, backupSenderIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight", false,
                        0, dviRegionList[senderCounter].Height, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[senderCounter].SenderIndex.ToString() + "的SetDviHeight = " + dviRegionList[senderCounter].Height.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);

                    writePack = TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, backupSenderIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth", false,
                        dviRegionList[senderCounter].Width, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[senderCounter].SenderIndex.ToString() + "的SetRealDviWidth = " + SendWidth.ToString());
                    Debug.Assert(writePack != null);
                    _serverProxy.SendRequestWriteData(writePack);
                }
            }
        }

        /// <summary>
        /// 设置Dvi信息
        /// </summary>
        /// <param name="dviRegionList">Dvi列表信息</param>
        /// <param name="senderReduInfoList">冗余信息列表</param>
        /// <param name="screenInfoList">屏信息列表</param>
        private void SetVideoDVIInfo(List<SenderDVIRegionInfo> dviRegionList,List<SenderRedundancyInfo>senderReduInfoList, List<ILEDDisplayInfo> screenInfoList)
        {
            //根据屏信息列表获取DVI长宽列表数据
            ResetDviRegionList(dviRegionList, screenInfoList);
            // The regions are resized in place first, so the SenderDVIRegionInfo objects the
            // caller holds are already changed when SetDVIInfo sends them.
            SetDVIInfo(dviRegionList, senderReduInfoList);
        }

        /// <summary>
        /// 视频双面发送总是出错，跨越区域宽度超长，想办法解决
        /// 根据屏参信息获取DviRegionList
        /// </summary>
        /// <param name="dviRegionList"></param>
        private void ResetDviRegionList(List<SenderDVIRegionInfo> dviRegionList, List<ILEDDisplayInfo> screenInfoList)
        {
            // For each standard screen, height is the lowest bottom edge of its scanner regions
            // minus the screen's Y, and width is the furthest right edge minus the screen's X,
            // both cast to ushort. A screen at X 100 whose rightmost region ends at 1380 gives a
            // width of 1280. Each DVI region whose sender appears in any of those screens takes
            // the largest height and the largest width among them. Simple and complex screens add
            // nothing.
            try
            {
                List<VideoDVISize> videoDviSizeList = new List<VideoDVISize>();
                screenInfoList.ForEach(screen =>
                {
                    //针对不同的屏体形态获取高宽列表
                    if (screen is SimpleLEDDisplayInfo)
                    {
                        //普通屏和简单屏返回null
                    }
                    else if (screen is StandardLEDDisplayInfo)
                    {
                        //标准屏：计算高宽和关联发送卡
                        var info = screen as StandardLEDDisplayInfo;
                        // Max throws on an empty scanner list; the catch below swallows any
                        // exception, and regions changed before that point keep their new sizes.
                        var height = (ushort)(info.ScannerRegionList.Max(w => w.Y + w.Height) - info.Y);
                        var width = (ushort)(info.ScannerRegionList.Max(w => w.X + w.Width) - info.X);
                        VideoDVISize item = new VideoDVISize(height, width);
                        // Senders keeps one entry per scanner region, duplicates included; only
                        // Contains is used on it.
                        item.Senders = info.ScannerRegionList.Select(w => w.SenderIndex).ToList();
                        videoDviSizeList.Add(item);
                    }
                    else if (screen is ComplexLEDDisplayInfo)
                    {

                    }


                });
                // A sender used by no standard screen has an empty list and keeps its size.
                dviRegionList.ForEach(sender =>
                {
                    var list = videoDviSizeList.FindAll(w => w.Senders.Contains(sender.SenderIndex));
                    if (list.Count == 0)
                    {
                        return;
                    }
                    // With two standard screens on one sender, 1280 and 1536 wide, the region gets
                    // a width of 1536.
                    sender.Height = list.Max(w => w.Height);
                    sender.Width = list.Max(w => w.Width);
                });
            }
            catch { }
        }
        /// <summary>
        /// Size of one standard screen and the senders its scanner regions use, filled by
        /// ResetDviRegionList.
        /// </summary>
        public class VideoDVISize
        {
            public VideoDVISize(ushort height, ushort width)
            {
                Height = height;
                Width = width;
            }
            public ushort Height = 0;
            public ushort Width = 0;
            public List<byte> Senders = new List<byte>();
        }
        /// <summary>
        /// Per-sender virtual mode and map collected by GetSenderCardVirtualList. Both fields are
        /// set there before an entry is stored, so the LEDJet default does not reach the hardware
        /// through that method.
        /// </summary>
        public class VirtualModeData
        {
            /// <summary>
            /// 虚拟种类
            /// </summary>
            public VirtualModeType virtualModeType = VirtualModeType.LEDJet;
            /// <summary>
            /// 虚拟关系
            /// </summary>
            public int virtualMap = 0;
        }
        #region 3D设置帮助函数

        /// <summary>
        /// Computes the same values as Set3DDVIOffset but returns them instead of writing them. For
        /// the listed card types, each DVI region adds one DVI3DOffSet with Y set to Y + Height
        /// when _isSend3D1600Height is true, or X set to X + Width otherwise. A region at X 0 with
        /// width 1920 gives X 1920. Regions whose DVIIndex is not 0 to 4 add an entry left at its
        /// defaults, and other card types give an empty list.
        /// </summary>
        private List<DVI3DOffSet> Get3DDVIOffset(NSCardType nsCardType, List<SenderDVIRegionInfo> dviRegionList, List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            List<DVI3DOffSet> DviOffSetsList = new List<DVI3DOffSet>();
            switch (nsCardType)
            {
                case NSCardType.CARD_B30:
                case NSCardType.CARD_MSD300:
                case NSCardType.CARD_MSD300_II:
                case NSCardType.CARD_MRV300:
                case NSCardType.CARD_MRV330:
                case NSCardType.CARD_MCTRL600:
                case NSCardType.CARD_MCTRL660:
                case NSCardType.CARD_MSD300H:
                case NSCardType.CARD_MCTRL500:
                case NSCardType.CARD_MCTRL505:
                case NSCardType.CARD_MRV412:
                case NSCardType.CARD_MRV416:
                    {
                        int dvioffsetX1 = 0;
                        int dvioffsetX2 = 0;
                        int dvioffsetX3 = 0;
                        int dvioffsetX4 = 0;
                        for (int dviRegionCounter = 0; dviRegionCounter < dviRegionList.Count; dviRegionCounter++)
                        {
                            DVI3DOffSet offSetItem = new DVI3DOffSet();
                            // DVIIndex 0 is handled together with DVIIndex 1.
                            if (dviRegionList[dviRegionCounter].DVIIndex == 1 || dviRegionList[dviRegionCounter].DVIIndex == 0)
                            {
                                if (_isSend3D1600Height)
                                {
                                    offSetItem.Y = dvioffsetX1 = dviRegionList[dviRegionCounter].Height + dviRegionList[dviRegionCounter].Y;
                                }
                                else
                                {
                                    offSetItem.X = dvioffsetX1 = dviRegionList[dviRegionCounter].Width + dviRegionList[dviRegionCounter].X;
                                }
                                
                            }
                            else if (dviRegionList[dviRegionCounter].DVIIndex == 2)
                            {
                                if (_isSend3D1600Height)
                                {
                                    offSetItem.Y = dvioffsetX2 = dviRegionList[dviRegionCounter].Height + dviRegionList[dviRegionCounter].Y;
                                }
                                else
                                {
                                    offSetItem.X = dvioffsetX2 = dviRegionList[dviRegionCounter].Width + dviRegionList[dviRegionCounter].X;
                                }
                            }
                            else if (dviRegionList[dviRegionCounter].DVIIndex == 3)
                            {
                                if (_isSend3D1600Height)
                                {
                                    offSetItem.Y = dvioffsetX3 = dviRegionList[dviRegionCounter].Height + dviRegionList[dviRegionCounter].Y;
                                }
                                else
                                {
                                    offSetItem.X = dvioffsetX3 = dviRegionList[dviRegionCounter].Width + dviRegionList[dviRegionCounter].X;
                                }
                            }
                            else if (dviRegionList[dviRegionCounter].DVIIndex == 4)
                            {
                                if (_isSend3D1600Height)
                                {
                                    offSetItem.Y = dvioffsetX4 = dviRegionList[dviRegionCounter].Height + dviRegionList[dviRegionCounter].Y;
                                }
                                else
                                {
                                    offSetItem.X = dvioffsetX4 = dviRegionList[dviRegionCounter].Width + dviRegionList[dviRegionCounter].X;
                                }
                                
                            }
                            // One entry is added per region, so the result lines up index for
                            // index with dviRegionList.
                            DviOffSetsList.Add(offSetItem);
                        }
                        
                    }
                    break;
                default:
                    break;
            }
            return DviOffSetsList;
        }

        /// <summary>
        /// DVI偏移及异形
        /// </summary>
        /// <param name="nsCardType">发送卡类型</param>
        /// <param name="dviRegionList">dvi的布局信息</param>
        /// <param name="screenPortAreaInfoList">网口带载区域信息</param>
        private void Set3DDVIOffset(NSCardType nsCardType, List<SenderDVIRegionInfo> dviRegionList, List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // For the listed card types this keeps one end offset per DVI slot, with DVIIndex 0
            // and 1 sharing slot 1. Each offset is X + Width, or Y + Height when
            // _isSend3D1600Height is true. A later region in the same slot overwrites an earlier
            // one, and unused slots stay 0. The four values go out in one SetDviOffset write.
            switch (nsCardType)
            {
                case NSCardType.CARD_B30:
                case NSCardType.CARD_MSD300:
                case NSCardType.CARD_MSD300_II:
                case NSCardType.CARD_MRV300:
                case NSCardType.CARD_MRV330:
                case NSCardType.CARD_MCTRL600:
                case NSCardType.CARD_MCTRL660:
                case NSCardType.CARD_MSD300H:
                case NSCardType.CARD_MCTRL500:
                case NSCardType.CARD_MCTRL505:
                case NSCardType.CARD_MRV412:
                case NSCardType.CARD_MRV416:
                    {
                        //需要从DVI中区分不同的区域
                        int dvioffsetX1 = 0;
                        int dvioffsetX2 = 0;
                        int dvioffsetX3 = 0;
                        int dvioffsetX4 = 0;
                        for (int dviRegionCounter = 0; dviRegionCounter < dviRegionList.Count; dviRegionCounter++)
                        {
                            if (dviRegionList[dviRegionCounter].DVIIndex == 1 || dviRegionList[dviRegionCounter].DVIIndex == 0)
                            {
                                if (_isSend3D1600Height)
                                {
                                    dvioffsetX1 = dviRegionList[dviRegionCounter].Height + dviRegionList[dviRegionCounter].Y;
                                }
                                else
                                {
                                    dvioffsetX1 = dviRegionList[dviRegionCounter].Width + dviRegionList[dviRegionCounter].X;
                                }
                                
                            }
                            else if (dviRegionList[dviRegionCounter].DVIIndex == 2)
                            {
                                if (_isSend3D1600Height)
                                {
                                    dvioffsetX2 = dviRegionList[dviRegionCounter].Height + dviRegionList[dviRegionCounter].Y;
                                }
                                else
                                {
                                    dvioffsetX2 = dviRegionList[dviRegionCounter].Width + dviRegionList[dviRegionCounter].X;
                                }
                            }
                            else if (dviRegionList[dviRegionCounter].DVIIndex == 3)
                            {
                                if (_isSend3D1600Height)
                                {
                                    dvioffsetX3 = dviRegionList[dviRegionCounter].Height + dviRegionList[dviRegionCounter].Y;
                                }
                                else
                                {
                                    dvioffsetX3 = dviRegionList[dviRegionCounter].Width + dviRegionList[dviRegionCounter].X;
                                }
                            }
                            else if (dviRegionList[dviRegionCounter].DVIIndex == 4)
                            {

                                if (_isSend3D1600Height)
                                {
                                    dvioffsetX4 = dviRegionList[dviRegionCounter].Height + dviRegionList[dviRegionCounter].Y;
                                }
                                else
                                {
                                    dvioffsetX4 = dviRegionList[dviRegionCounter].Width + dviRegionList[dviRegionCounter].X;
                                }
                            }
                        }
                        // Regions on DVI 1 ending at 1920 and on DVI 2 ending at 3840 send 1920,
                        // 3840, 0 and 0.
                        SetDviOffset(dvioffsetX1, dvioffsetX2, dvioffsetX3, dvioffsetX4);
                    }
                    break;
                default:
                    break;
            }

            // Only two of the card types above also get per-DVI load areas written.
            switch (nsCardType)
            {
                case NSCardType.CARD_MRV412:
                case NSCardType.CARD_MRV416:
                     SetDviArea(screenPortAreaInfoList);
                    break;
                default:
                    break;
            }
            
        }

        /// <summary>
        /// Merges port areas by sender and DVI index into one bounding box each, widening the min
        /// and max of X and Y. Each box is written as four 16-bit little-endian values: min X plus
        /// DeviationX, min Y plus DeviationY, then width and height as max minus min. Each DVI
        /// index moves the register by 0x0A, so DVI 1 uses the base address and DVI 3 uses the base
        /// plus 0x14.
        /// </summary>
        private void SetDviArea(List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            List<ScreenPortAreaInfo> chooseAreaList = new List<ScreenPortAreaInfo>();
            foreach (ScreenPortAreaInfo info in screenPortAreaInfoList)
            {
                ScreenPortAreaInfo item = chooseAreaList.Find(c => c.SenderIndex == info.SenderIndex && c.DviIndex == info.DviIndex);
                if (item == null)
                {
                    item = new ScreenPortAreaInfo();
                    // The first area of a group is copied into a new item, and merging then
                    // changes only that item, not the input entry.
                    info.CopyTo(item);
                    chooseAreaList.Add(item);
                }
                else
                {
                    item.LoadMinX = Math.Min(item.LoadMinX, info.LoadMinX);
                    item.LoadMinY = Math.Min(item.LoadMinY, info.LoadMinY);
                    item.LoadMaxX = Math.Max(item.LoadMaxX, info.LoadMaxX);
                    item.LoadMaxY = Math.Max(item.LoadMaxY, info.LoadMaxY);
                }
            }

            //下发DVI设置实际带载扫描板区域范围重叠的区域尺寸            
            foreach (ScreenPortAreaInfo info in chooseAreaList)
            {
                uint address = 0x0200017C;
                byte[] writeData = new byte[8];
                // % 256 gives the low byte and / 256 the high byte: a min X of 300 with a
                // deviation of 20 gives 320, stored as 64 and 1.
                writeData[0] = (byte)((info.LoadMinX + info.DeviationX)% 256);
                writeData[1] = (byte)((info.LoadMinX + info.DeviationX)/256);
                writeData[2] = (byte)((info.LoadMinY + info.DeviationY)%256);
                writeData[3] = (byte)((info.LoadMinY + info.DeviationY)/256);
                writeData[4] = (byte)((info.LoadMaxX - info.LoadMinX)%256);
                writeData[5] = (byte)((info.LoadMaxX - info.LoadMinX)/256);
                writeData[6] = (byte)((info.LoadMaxY - info.LoadMinY)%256);
                writeData[7] = (byte)((info.LoadMaxY - info.LoadMinY)/256);
                address = address + ((uint)(info.DviIndex - 1)) * 0x0A;
                // Each box is written to its own sender and port index through the overload that
                // takes them. The returned promise is not kept.
                SetWriteData(address, writeData, info.SenderIndex, info.PortIndex);
            }
        }

        /// <summary>
        /// Packs four end offsets as 16-bit little-endian values into 8 bytes and writes them in
        /// one request through the overload with fixed sender and port 255. A value of 1920 is
        /// stored as 128 then 7.
        /// </summary>
        private RSG.IPromise<bool> SetDviOffset(int d1, int d2, int d3, int d4)
        {
            uint address = 0x02000089;
            byte[] writeData = new byte[8];
            writeData[0] = (byte)(d1 % 256);
            writeData[1] = (byte)(d1 / 256);
            writeData[2] = (byte)(d2 % 256);
            writeData[3] = (byte)(d2 / 256);
            writeData[4] = (byte)(d3 % 256);
            writeData[5] = (byte)(d3 / 256);
            writeData[6] = (byte)(d4 % 256);
            writeData[7] = (byte)(d4 / 256);
            return SetWriteData(address, writeData);
        }

        /// <summary>
        /// 监测当前的通讯端口的连接状态
        /// </summary>
        ///  <param name="commPortName">当前选中的通讯端口</param>
        /// <returns>通讯端口通讯状态正常true,异常false</returns>
        private bool DetectServerIsValid(string commPortName)
        {
            // Returns false without touching the proxy when it is null. Otherwise, under the
            // proxy's EquimentObject lock, the port is valid only when the proxy is registered,
            // the equipment table is non-empty and lists this port, and that entry reports at
            // least one equipment type.
            if (_serverProxy == null)
            {
                return false;
            }
            else
            {
                lock (_serverProxy.EquimentObject)
                {
                    if ((!_serverProxy.IsRegisted) || _serverProxy.EquipmentTable == null || _serverProxy.EquipmentTable.Count <=0 || (!_serverProxy.EquipmentTable.ContainsKey(commPortName) || _serverProxy.EquipmentTable[commPortName].EquipTypeCount <= 0 ))
                    {
                        return false;
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// 下发设置信息
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private IPromise<bool> SetWriteData(uint address, byte[] data, byte senderIndex, byte portIndex)
        {            
            // The promise resolves false at once when the port is not valid, and false when the
            // proxy refuses the request. Otherwise it resolves true or false in the completion
            // handler through VerifyRequestPackageIsOk. The request goes to the given sender and
            // port with a timeout of 1000 and does not pass through OnWriteCompleteRequest, so its
            // result never affects _bWriteFailed.
            Promise<bool> repromise = new Promise<bool>();
            if (!DetectServerIsValid(_selectedPortName))
            {
                repromise.Resolve(false);
                return repromise;
            }
            else
            {
                // Register type is the address's high 16 bits and register index its low 16 bits;
                // an address of 0x00120034 gives type 0x0012 and index 0x0034.
                ushort regtype = (ushort)(address >> 16);
                ushort regindex = (ushort)(address & 0x0000FFFF);
                var pack = new PackageRequestWriteData(_selectedPortName, 254, senderIndex,
                                                       0, portIndex, 65535, regtype, regindex, 0,
                                                       1000, "", false, data, data.Length,
                                                       null,
                                                       (object sender, CompletePackageRequestEventArgs e) =>
                                                       {
                                                           if (VerifyRequestPackageIsOk(e.Request))
                                                           {
                                                               repromise.Resolve(true);
                                                           }
                                                           else
                                                           {
                                                               repromise.Resolve(false);
                                                           }
                                                       });

                if (!_serverProxy.SendRequestWriteData(pack))
                {
                    repromise.Resolve(false);
                }
                return repromise;
            }
        }

        /// <summary>
        /// 下发设置信息
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private IPromise<bool> SetWriteData(uint address, byte[] data)
        {
            // Works like the overload above, except that sender and port are both fixed at 255
            // instead of being given by the caller.
            Promise<bool> repromise = new Promise<bool>();
            if (!DetectServerIsValid(_selectedPortName))
            {
                repromise.Resolve(false);
                return repromise;
            }
            else
            {
                ushort regtype = (ushort)(address >> 16);
                ushort regindex = (ushort)(address & 0x0000FFFF);
                var pack = new PackageRequestWriteData(_selectedPortName, 254, 255,
                                                       0, 255, 65535, regtype, regindex, 0,
                                                       1000, "", false, data, data.Length,
                                                       null,
                                                       (object sender, CompletePackageRequestEventArgs e) =>
                                                       {
                                                           if (VerifyRequestPackageIsOk(e.Request))
                                                           {
                                                               repromise.Resolve(true);
                                                           }
                                                           else
                                                           {
                                                               repromise.Resolve(false);
                                                           }
                                                       });

                if (!_serverProxy.SendRequestWriteData(pack))
                {
                    repromise.Resolve(false);
                }
                return repromise;
            }
        }

        /// <summary>
        /// 验证数据写入是否成功
        /// </summary>
        /// <param name="requestpack">写入包请求</param>
        /// <returns>验证结果</returns>
        private bool VerifyRequestPackageIsOk(PackageBase requestpack)
        {
            // Checks only the package result and the communication result; unlike
            // OnWriteCompleteRequest, it does not look at the ack code.
            if (requestpack.PackResult == PackageResults.PackageOk && requestpack.CommResult == CommResults.CommOK)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 下发回调

        /// <summary>
        /// Single completion handler for the tracked writes of a run. Any response whose ack,
        /// communication or package result is not OK sets _bWriteFailed, and the tag then decides
        /// any further action. A successful SetControlHeight_Complete starts recalculation unless a
        /// failure was recorded. A successful SetRecaculateParameter ends the special-package state
        /// and reports Succeed.
        /// </summary>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            AckResults writeRes = (AckResults)(e.Request.AckCode);
            string tag = e.Request.Tag;
            // All three results must be OK to count as success; a good ack with a communication
            // error still counts as a failure.
            if (!(writeRes == AckResults.CMD_ACK_OK && e.Request.CommResult == CommResults.CommOK && e.Request.PackResult == PackageResults.PackageOk))
            {
                // The flag is read only when the SetControlHeight_Complete response arrives, so
                // only failures whose responses come back before it stop recalculation.
                _bWriteFailed = true;
                //回复失败
                if (tag == "SetRecaculateParameter")
                {
                    //如果下发SetRecaculateParameter失败，并且此时没有设置屏亮度，重新计算会失败
                    //等待屏参属性计时后，发送关机命令，通知LCT服务提示硬件漏下关机。
                    Thread.Sleep(SpecialPackTimeOut.RECACULATE_PARAMS * 1000);
                    // After the blocking wait above, the special-package state started by
                    // SendRecaculateParameters is ended, and then the error is reported.
                    int orderMsgAmount;
                    SpecialPackageRequest pack = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, SpecialPackTimeOut.RECACULATE_PARAMS);
                    _serverProxy.SendEndRequestSpecialPacke(pack, out orderMsgAmount);
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                else if (tag == "SetControlHeight_Complete" || tag == "SetSender_DistributePortSeting")
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                }//增加自由线径的设置判断
                else if (tag == "SetEthernetPortScannerXY" ||
                    tag == "SetEthernetPortScannerXY_Complete")
                {
                    //并发送XY坐标数据失败，删除临时区域文件。
                    PackageRequestWriteFile packageRequestWriteFile = (PackageRequestWriteFile)e.Request;
                    // The failed request is cast to PackageRequestWriteFile because these two tags
                    // are used only on file writes in this class. A delete that throws is only
                    // written to the debug output.
                    try
                    {
                        if (File.Exists(packageRequestWriteFile.FileNameWithPath))
                        {
                            File.Delete(packageRequestWriteFile.FileNameWithPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.Message);
                    }
                }
            } 
            else
            {
                //应答成功
                if (tag == "SetEthernetPortScannerXY_Complete"||
                    tag == "SetEthernetPortScannerXY")
                {
                    //写入成功后，删除临时区域文件。
                    PackageRequestWriteFile packageRequestWriteFile = (PackageRequestWriteFile)e.Request;
                    // On success the temporary coordinate file is deleted as well, so these files
                    // are removed whatever the outcome.
                    try
                    {
                        if (File.Exists(packageRequestWriteFile.FileNameWithPath))
                        {
                            File.Delete(packageRequestWriteFile.FileNameWithPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.Message);
                    }
                }
                //如果包从最后一块区域传往硬件
                if (tag == "SetControlHeight_Complete")
                {
                    ////判断是否有之前写入失败过
                    if (_bWriteFailed)
                    {
                        // A failure recorded earlier in the run turns the final height response
                        // into CommunicateError, and recalculation is not sent.
                        InvokeCallBack(WriteConfigRes.CommunicateError);
                        return;
                    }

                    // SendRecaculateParameters returns false only when the special-package start
                    // is refused; the response to the recalculation request arrives later through
                    // this handler.
                    bool result = SendRecaculateParameters();
                    if (result == false)
                    {
                        InvokeCallBack(WriteConfigRes.CommunicateError);
                        return;
                    }                
                }

                //当重算包回复，那么认为发送完毕
                if (tag == "SetRecaculateParameter")
                {
                    //等待硬件回复重算完成
                    CustomTransform.Delay(SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);

                    // After the delay above, the special-package state is ended and then Succeed
                    // is reported to the caller.
                    int orderMsgAmount;
                    SpecialPackageRequest pack = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, SpecialPackTimeOut.RECACULATE_PARAMS);
                    _serverProxy.SendEndRequestSpecialPacke(pack, out orderMsgAmount);
                    InvokeCallBack(WriteConfigRes.Succeed);

                }

            }
        }
        #endregion

        /// <summary>
        /// 发送重算屏参
        /// </summary>
        /// <returns></returns>
        private bool SendRecaculateParameters()
        {
            //开启禁止下发其他命令状态
            SpecialPackageRequest pack = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, SpecialPackTimeOut.RECACULATE_PARAMS);
            // Starts the special-package state first and returns false without sending anything if
            // that start fails. Otherwise one SetRecaculateParameter write goes to the sender,
            // port and scan-board broadcast addresses with the configurable timeout.
            int orderMsgAmount;
            bool res = _serverProxy.SendStartRequestSpecialPacke(pack, out orderMsgAmount);
            if (res == false)
            {
                return false;
            }
            PackageRequestWriteData writePack = TGProtocol.TGProtocolParser.SetRecaculateParameter(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, _sendRecaculateTimeOut, "SetRecaculateParameter", false,
                170, BeginRequestDealing, OnWriteCompleteRequest);//增加带载扫描板数量间隔，一块接收卡的数量

            // Reserved2 gets the same special-package ID that the start and end requests use.
            writePack.Reserved2 = SpecialPackID.RECACULATE_PARAMS_ID;
            _serverProxy.SendRequestWriteData(writePack);

            OutputDebugInfo("发送重算命令！");
            // True means the request was queued; its result is handled later in
            // OnWriteCompleteRequest under the SetRecaculateParameter tag.
            return true;
        }

        /// <summary>
        /// 写Debug信息
        /// </summary>
        /// <param name="info">Debug信息</param>
        public void OutputDebugInfo(string info)
        {
        }

        #region 设置虚拟的状态已经虚拟地址映射
        /// <summary>
        /// Writes one sender's virtual mode with no start callback. SendScreenInfoToHW passes
        /// OnWriteCompleteRequest as the completion handler, so failures here count toward
        /// _bWriteFailed.
        /// </summary>
        private void SetHWVirtualState(byte senderIndex, VirtualModeType virtualMode, CompletePackageRequestEventHandler completeCallBack)
        {
            PackageRequestWriteData writePack = TGProtocol.TGProtocolParser.SetVirtualEnable(_selectedPortName, senderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetVirtualEnable", false,
                virtualMode, null, completeCallBack);
            _serverProxy.SendRequestWriteData(writePack);
        }

        /// <summary>
        /// Writes the virtual map value as given. SendScreenInfoToHW calls it only when the mode is
        /// not None.
        /// </summary>
        private void SetHWVirtualMap(byte senderIndex, int virtualMap, CompletePackageRequestEventHandler completeCallBack)
        {
            PackageRequestWriteData writePack = TGProtocol.TGProtocolParser.SetVirtualMap(_selectedPortName, senderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetVirtualMap", false,
                virtualMap, null, completeCallBack);
            _serverProxy.SendRequestWriteData(writePack);
        }
        #endregion

        #region 复杂发送卡配置命令

        /// <summary>
        /// Writes the complex-screen flag for one sender. SendScreenInfoToHW passes null as the
        /// completion handler, so the results are not observed.
        /// </summary>
        private void SetComplexCfgScreenFlag(byte senderIndex, bool IsComplexCfgScreenFlag, CompletePackageRequestEventHandler completeCallBack)
        {
            PackageRequestWriteData writePack = TGProtocol.TGProtocolParser.SetSender_ComplexCfgScreenFlagSpace(_selectedPortName, senderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSender_ComplexCfgScreenFlagSpace", false,
                IsComplexCfgScreenFlag, null, completeCallBack);
            _serverProxy.SendRequestWriteData(writePack);
        }
        #endregion

        /// <summary>
        /// 执行回调函数
        /// </summary>
        /// <param name="res">回调结果</param>
        private void InvokeCallBack(WriteConfigRes res)
        {
            // With no callback set, every result of the run is dropped here.
            if (_callBack != null)
            {
                _callBack(res);
            }
        }
    }

}
