/*
 * Writes an LED screen layout to the sender and receiving cards on one selected communication
 * port. A HardwareDistributionCaculator built from the graphics DVI info turns the screen list
 * into DVI, port, receiving card and port-area region lists. SendScreenInfoToHW then sends a fixed
 * order of write requests through the server proxy: an optional clear, complex-screen flags,
 * virtual mode, 3D DVI offsets, DVI and port regions (or a model-specific accessor), receiver
 * coordinate files, scale flags, and receiving card width and height. Most replies come back to
 * OnWriteCompleteRequest, which records failures, deletes temporary coordinate files and starts
 * the recalculation exchange. The outcome is reported through the CompleteWriteConfig callback.
 * Each master sender or port found in the redundancy list gets the same writes repeated on its
 * slave.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper;
using RSG;
using Equipment = Nova.Equipment;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Holds the sender property, the graphics DVI info and the region calculator built from it,
    /// plus the failure flag and completion callback used by one write sequence. _bWriteFailed is
    /// reset at the start of each SendScreenInfoToHW and read when that sequence's final receiving
    /// card reply arrives, so overlapping calls on one instance share that flag.
    /// </summary>
    public class ScreenCofigAccessor : HWConfigAccessorBase
    {

        /// <summary>
        /// Loaded size of one standard screen, with the sender index taken from each of its scanner
        /// regions. ResetDviRegionList uses it to find which screens a sender drives. Senders holds
        /// one entry per region, so the same index can appear many times.
        /// </summary>
        public class VideoDVISize
        {
            public UInt16 Height;
            public UInt16 Width;
            public List<byte> Senders = new List<byte>();
            /// <summary>
            /// Height comes before width in the parameter order, the reverse of the usual
            /// width-then-height order.
            /// </summary>
            public VideoDVISize(UInt16 height, UInt16 width)
            {
                Height = height;
                Width = width;
            }
        }

        #region 字段定义
        /// <summary>
        /// 发送卡属性
        /// </summary>
        private SenderProperty _senderProp = null;
        /// <summary>
        /// 显卡DVI属性
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDviInf = null;
        /// <summary>
        /// Timeout given only to the SetRecaculateParameter request built in
        /// SendRecaculateParameters; every other request here uses the fixed sender command or file
        /// timeouts.
        /// </summary>
        private int _sendRecaculateTimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
        /// <summary>
        /// 是否是1.6发送1600的高度：发送控制卡1600信息时，如果是1.6S则1600YH反之1600XW
        /// </summary>
        private bool _isSend3D1600Height = false;

        /// <summary>
        /// Turns screen lists into region lists. It is replaced whenever GraphicsDVIInfo is
        /// assigned, so results always follow the latest DVI info.
        /// </summary>
        private HardwareDistributionCaculator _ledDisplayCaculator = null;

        /// <summary>
        /// Set by any failing reply seen in OnWriteCompleteRequest and checked when the reply
        /// tagged SetControlHeight_Complete succeeds. This lets an earlier failure block the
        /// success path even though that last reply is good.
        /// </summary>
        private bool _bWriteFailed = false;

        /// <summary>
        /// Receives the final WriteConfigRes through InvokeCallBack; a null value means results are
        /// silently dropped. The same delegate is handed to the model-specific accessor.
        /// </summary>
        private CompleteWriteConfig _callBack;
        #endregion 字段定义

        #region 构造函数
        /// <summary>
        /// The base constructor receives the proxy and port name; _serverProxy and
        /// _selectedPortName, used by every request below, are inherited members.
        /// </summary>
        public ScreenCofigAccessor(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy,
            SenderProperty senderProp,
            GraphicsDVIPortInfo graphicsDviInf,
            string selectedPortName,
            CompleteWriteConfig callBack)
            : base(serverProxy, selectedPortName)
        {
            _senderProp = senderProp;
            _graphicsDviInf = graphicsDviInf;
            _callBack = callBack;
            // Setting GraphicsDVIInfo later builds a new calculator from the new info.
            _ledDisplayCaculator = new HardwareDistributionCaculator(_graphicsDviInf);
        }
        #endregion 构造函数

        #region 外部属性
        /// <summary>
        /// 重算命令发送的超时时间
        /// </summary>
        public int SendRecaculateTimeOut
        {
            get
            {
                return _sendRecaculateTimeOut;
            }
            set
            {
                // A new value takes effect the next time SendRecaculateParameters builds its
                // request; requests already sent keep their timeout.
                _sendRecaculateTimeOut = value;
            }
        }
        /// <summary>
        /// 发送发送控制卡1600信息高度时是否启用：1.6S的时候为TRUE，1.6的时候为FALSE
        /// </summary>
        public bool IsSend3D1600Height
        {
            get { return _isSend3D1600Height; }
            set { _isSend3D1600Height = value; }
        }

        /// <summary>
        /// SenderProp.ModalID, cast to NSCardType, selects every model-specific branch below and is
        /// also passed to ScreenConfigAccessorFactory. It must therefore be set before any send or
        /// offset query.
        /// </summary>
        public SenderProperty SenderProp
        {
            get { return _senderProp; }
            set { _senderProp = value; }
        }
        /// <summary>
        /// Changing this after construction rebuilds the region calculator from the new value.
        /// </summary>
        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            get { return _graphicsDviInf; }
            set { _graphicsDviInf = value; _ledDisplayCaculator = new HardwareDistributionCaculator(_graphicsDviInf); }
        } 
        #endregion 外部属性

        #region 外部方法

        /// <summary>
        /// 发送组屏信息给硬件
        /// </summary>
        /// <param name="screenInfoList"></param>
        /// <param name="senderReduInfoList"></param>
        /// <param name="isSupportFreeRout">网口线序无绑定信息，是否配置FreeRout信息</param>
        public void SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList,bool isSupportFreeRout = false)
        {
            // The five lists below are filled together by one calculator call and then passed
            // unchanged to the private overload.
            List<SenderDVIRegionInfo> dviRegionList;
            List<ScanBoardRegionInfo> scanBdRegionList;
            List<SenderDVIRegionInfo> distributeRealDviLists;
            List<SenderPortRegionInfo> distributePortRegionLists;
            List<ScreenPortAreaInfo> screenPortAreaInfoList;
            _ledDisplayCaculator.GetSenderAllRegionInfo(screenInfoList, out dviRegionList, out distributeRealDviLists, out distributePortRegionLists, out scanBdRegionList, out screenPortAreaInfoList);
            // All layout math happens in the call above; the overload only turns the resulting
            // lists into hardware requests.
            SendScreenInfoToHW(screenInfoList, senderReduInfoList, dviRegionList, distributeRealDviLists, distributePortRegionLists, scanBdRegionList, screenPortAreaInfoList,isSupportFreeRout);
        }

        /// <summary>
        /// Runs the same region calculation as SendScreenInfoToHW but sends nothing and only
        /// returns the 3D DVI end offsets. This lets a caller preview what Set3DDVIOffset would
        /// write.
        /// </summary>
        public List<DVI3DOffSet> GetScreen3DOffset(List<ILEDDisplayInfo> screenInfoList)
        {
            List<SenderDVIRegionInfo> dviRegionList;
            List<SenderDVIRegionInfo> distributeRealDviLists;
            List<SenderPortRegionInfo> distributePortRegionLists;
            List<ScanBoardRegionInfo> scanBdRegionList;
            List<ScreenPortAreaInfo> screenPortAreaInfoList;
            _ledDisplayCaculator.GetSenderAllRegionInfo(screenInfoList, out dviRegionList, out distributeRealDviLists, out distributePortRegionLists, out scanBdRegionList, out screenPortAreaInfoList);
            return Get3DDviOffset(screenInfoList, dviRegionList, distributeRealDviLists, distributePortRegionLists, scanBdRegionList, screenPortAreaInfoList);
        }

        /// <summary>
        /// An empty screen list gives an empty result without reading SenderProp. Only the model,
        /// the DVI list and the port area list reach Get3DDVIOffset; the other lists are accepted
        /// for symmetry with the send path.
        /// </summary>
        private List<DVI3DOffSet> Get3DDviOffset(List<ILEDDisplayInfo> screenInfoList,
            List<SenderDVIRegionInfo> dviRegionList,
            List<SenderDVIRegionInfo> realDviRegionList,
            List<SenderPortRegionInfo> distributePortRegionLists,
            List<ScanBoardRegionInfo> scanBdRegionList, 
            List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            if (screenInfoList.Count == 0)
            {
                return new List<DVI3DOffSet>();
            }
            // The model comes from SenderProp, not from the equipment table, so a SenderProp that
            // no longer matches the hardware changes which offsets are computed.
            NSCardType mdlType = (NSCardType)SenderProp.ModalID;
            return Get3DDVIOffset(mdlType, dviRegionList, screenPortAreaInfoList);
        }

        /// <summary>
        /// Issues the whole write sequence in a fixed order. Requests are queued on the proxy
        /// without waiting for replies. Success is decided later in OnWriteCompleteRequest, when
        /// the reply tagged SetControlHeight_Complete arrives. For that reason the receiving card
        /// loop at the end must stay last, and its tags must not be renamed.
        /// </summary>
        private void SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList,
            List<SenderDVIRegionInfo> dviRegionList,
            List<SenderDVIRegionInfo> realDviRegionList,
            List<SenderPortRegionInfo> distributePortRegionLists,
            List<ScanBoardRegionInfo> scanBdRegionList, 
            List<ScreenPortAreaInfo> screenPortAreaInfoList,bool isSupportFreeRout = false)
        {
            //没有任何屏减少写卡的次数,直接返回
            if (screenInfoList.Count == 0)
            {
                // With no screens, success is reported at once and no request is sent. This is the
                // only case where the callback fires from inside this method.
                InvokeCallBack(WriteConfigRes.Succeed);
                return;
            }
            NSCardType mdlType = (NSCardType)SenderProp.ModalID;

            //找出各类主网口的集合
            List<SenderPortRegionInfo> portRegionList = new List<SenderPortRegionInfo>();
            PackageRequestWriteData request;
            byte slaveSender;
            byte slaveReduPortIndex;

            // portRegionList now refers to the same list object the calculator produced, so
            // nothing is copied.
            portRegionList = distributePortRegionLists;

            //屏体信息清零
            if (mdlType == (NSCardType)0x1104)
            {
                // Only for model 0x1104: one zero byte is written to address 0x02700000, sent to
                // sender index 255, which elsewhere in this file addresses all senders. The
                // request has no completion handler, so its outcome never reaches _bWriteFailed.
                byte[] clearData = new byte[1];
                int clearAddress = 0x02700000;
                // The 32-bit address is split into two 16-bit halves: 0x02700000 gives a high part
                // of 0x0270 and a low part of 0x0000.
                ushort addrHigh = (ushort)((uint)clearAddress >> 16);
                ushort addrLow = (ushort)clearAddress;
                PackageRequestWriteData clearRequest = new PackageRequestWriteData(_selectedPortName, 254, 255, 0, 0, 0, addrHigh, addrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                    false, clearData, clearData.Length, null, null);
                _serverProxy.SendRequestWriteData(clearRequest);
            }
            // Cleared only after the empty-list check, so a call with no screens leaves any
            // earlier failure flag untouched.
            _bWriteFailed = false;

            // True only when the equipment registered on this port has a model for which
            // CustomTransform.IsSaveScreenCfgToHW holds. The complex-screen flags are sent before
            // the virtual mode commands.
            if (IsSendComplexCfgCmd())
            {
                //发复杂屏组合信息时（通过协议命令写要求重新上电），虚拟模式命令会失效，所以选择在发虚拟模式命令前发复杂屏信息
                //2017/09/25 提供SET_SENDER_COMPLEXCFGDATA_COMMAND的命令无法设置复杂屏信息，所以改为用模式编号确定是否为复杂屏信息
                Dictionary<byte, bool> senderList = new Dictionary<byte,bool>();
                // Each sender maps to true when any screen it drives is a ComplexLEDDisplayInfo,
                // and to false otherwise.
                GetSenderCardThreeD(screenInfoList, ref senderList);
                foreach (KeyValuePair<byte,bool> pair in senderList)
                {
                    // These flag writes pass no completion handler, so their failures do not set
                    // _bWriteFailed and do not reach the callback.
                    SetComplexCfgScreenFlag(pair.Key, pair.Value, null);
                }
            }
        
            //灭屏
            SetHWVirtualState(255, VirtualModeType.DISABLE, OnWriteCompleteRequest);
        
            //发送卡虚拟模式（一个发送卡一个模式，接收卡的关闭和点的叠加为收累加，镜像相互排斥，最后得模式为（关闭或点的叠加） 加 镜像 ）
            Dictionary<byte, VirtualModeData> screenSenderList = new Dictionary<byte, VirtualModeData>();
            // Virtual mode has just been disabled on sender 255, and is now turned back on per
            // sender. The dictionary holds only senders of screens whose mode is neither DISABLE
            // nor LIGHTENFULLFILL. When several screens share a sender, the first screen's mode
            // and map win.
            GetSenderCardVirtualList(screenInfoList, ref screenSenderList);
            foreach (byte key in screenSenderList.Keys)
            {
                //设置虚拟模式
                SetHWVirtualState(key, screenSenderList[key].virtualModeType, OnWriteCompleteRequest);
                // A virtual map is written only together with an active mode; a disabled sender
                // gets just the state write.
                if (screenSenderList[key].virtualModeType != VirtualModeType.DISABLE)
                {
                    SetHWVirtualMap(key, screenSenderList[key].virtualMap, OnWriteCompleteRequest);
                }
                // A slave sender, if any, gets the same state and map as its master; only the
                // first redundancy pair for the master sender is used.
                if (IsReduContainSender(key, senderReduInfoList, out slaveSender))
                {
                    SetHWVirtualState(slaveSender, screenSenderList[key].virtualModeType, OnWriteCompleteRequest);
                    if (screenSenderList[key].virtualModeType != VirtualModeType.DISABLE)
                    {
                        SetHWVirtualMap(slaveSender, screenSenderList[key].virtualMap, OnWriteCompleteRequest);
                    }
                }
            }

            //设置发送卡的DVI信息及显示宽度
                Set3DDVIOffset(mdlType, dviRegionList, screenPortAreaInfoList);

            //根据屏幕类型分类写屏信息给硬件
            var accessor = ScreenConfigAccessorFactory.GetScreenConfigAccessor(SenderProp);
            // When the factory has an accessor for this sender model, it writes the DVI and port
            // regions itself, and the generic DVI and port loop below is skipped. The coordinate,
            // scale and receiving card writes after this block still run in both cases.
            if (accessor != null)
            {
                // Init must come before the accessor's SendScreenInfoToHW, because it hands over
                // the port, proxy, 3D height mode and completion callback.
                accessor.Init(_selectedPortName, _serverProxy, _isSend3D1600Height, _callBack);
                accessor.SendScreenInfoToHW(screenInfoList, senderReduInfoList);
                // After the accessor runs, the real DVI height and real DVI width are written
                // again from the calculator's lists, for the master and for any redundant slave.
                Set1600RealDVIInfo(realDviRegionList, dviRegionList, senderReduInfoList);

            }
            else
            {
                // The listed models first have their DVI sizes recomputed from the loaded area of
                // standard screens (SetVideoDVIInfo). All other models write the calculator's DVI
                // regions unchanged.
                switch (mdlType)
                {
                    case (NSCardType)0x6204:
                    case (NSCardType)0x7B4A:
                    case (NSCardType)0x7B4F:
                    case (NSCardType)0x9141:
                    case (NSCardType)0x8200:
                    case (NSCardType)0x8201:
                    case (NSCardType)0x904A:
                    case (NSCardType)0x7B46:
                    case (NSCardType)0x9046:
                    case (NSCardType)0x7B48:
                    case (NSCardType)0x9048:
                    case (NSCardType)0x6209:
                    case (NSCardType)0x6205:
                        {
                            SetVideoDVIInfo(dviRegionList, senderReduInfoList, screenInfoList);
                        }
                        break;
                    default:
                        {
                            SetDVIInfo(dviRegionList, senderReduInfoList);
                        }
                        break;
                }

                //依次给每个发送卡设置网口区域参数
                for (int i = 0; i < portRegionList.Count; i++)
                {
                    // Each port region is written to its master port, then repeated on the slave
                    // sender and slave port when a redundancy pair matches both sender and port.
                    bool isContainReduInfo = false;
                    // The match needs both master sender and master port; the outputs are zero
                    // when no pair matches.
                    if (IsContainReduInfo(portRegionList[i].SenderIndex, portRegionList[i].PortIndex, senderReduInfoList, out slaveSender, out slaveReduPortIndex))
                    {
                        isContainReduInfo = true;
                    }

                    #region [先设置主卡信息]
                    // Master port writes go in this order: X offset, Y offset, width, height,
                    // loaded receiving card count, then the master flag. Each reply goes to
                    // OnWriteCompleteRequest, where a failure sets _bWriteFailed.
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetPortOffsetX(_selectedPortName, portRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOffsetX",
                        false, portRegionList[i].PortIndex, portRegionList[i].X, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的网口 " + portRegionList[i].PortIndex.ToString() + "的SetPortOffsetX = " + portRegionList[i].X.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetPortOffsetY(_selectedPortName, portRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOffsetY",
                        false, portRegionList[i].PortIndex, portRegionList[i].Y, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的网口 " + portRegionList[i].PortIndex.ToString() + "的SetPortOffsetY = " + portRegionList[i].Y.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetPortWidth(_selectedPortName, portRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortWidth",
                     false, portRegionList[i].PortIndex, portRegionList[i].Width, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的网口 " + portRegionList[i].PortIndex.ToString() + "的SetPortWidth = " + portRegionList[i].Width.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetPortHeight(_selectedPortName, portRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortHeight",
                        false, portRegionList[i].PortIndex, portRegionList[i].Height, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的网口 " + portRegionList[i].PortIndex.ToString() + "的SetPortHeight = " + portRegionList[i].Height.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    // The count is sent with CardType.NO_CARD; the count itself is the
                    // calculator's number of receiving cards on this port.
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetNumberOfCardOrScanBoardInPort(_selectedPortName, portRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetNumberOfCardOrScanBoardInPort",
                  false, portRegionList[i].PortIndex, CardType.NO_CARD, portRegionList[i].LoadScanBoardCount, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的网口 " + portRegionList[i].PortIndex.ToString() + "的带载个数 = " + portRegionList[i].LoadScanBoardCount.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    // A single 0x00 byte, tagged SetMasterOrSlave, marks this port as master. The
                    // slave port below gets the other five writes but not this one.
                    byte[] bData = new byte[1];
                    bData[0] = 0x00;
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetPortEnable(_selectedPortName, portRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMasterOrSlave",
                  false, portRegionList[i].PortIndex, bData, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "," + portRegionList[i].PortIndex.ToString() + "为主网口");
                    _serverProxy.SendRequestWriteData(request); 
                    #endregion

                    #region [再设置从卡信息]
                    // The slave gets the master's geometry and count unchanged, but is addressed
                    // by the slave sender and slave port from the redundancy pair.
                    if (isContainReduInfo)
                    {
                        request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetPortOffsetX(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOffsetX",
                            false, slaveReduPortIndex, portRegionList[i].X, BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的网口 " + portRegionList[i].PortIndex.ToString() + "的SetPortOffsetX = " + portRegionList[i].X.ToString());
                        _serverProxy.SendRequestWriteData(request);
                        request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetPortOffsetY(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOffsetY",
                            false, slaveReduPortIndex, portRegionList[i].Y, BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的网口 " + portRegionList[i].PortIndex.ToString() + "的SetPortOffsetY = " + portRegionList[i].Y.ToString());
                        _serverProxy.SendRequestWriteData(request);
                        request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetPortWidth(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortWidth",
                            false, slaveReduPortIndex, portRegionList[i].Width, BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的网口 " + portRegionList[i].PortIndex.ToString() + "的SetPortWidth = " + portRegionList[i].Width.ToString());
                        _serverProxy.SendRequestWriteData(request);
                        request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetPortHeight(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortHeight",
                            false, slaveReduPortIndex, portRegionList[i].Height, BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的网口 " + portRegionList[i].PortIndex.ToString() + "的SetPortHeight = " + portRegionList[i].Height.ToString());
                        _serverProxy.SendRequestWriteData(request);
                        request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetNumberOfCardOrScanBoardInPort(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetNumberOfCardOrScanBoardInPort",
                      false, slaveReduPortIndex, CardType.NO_CARD, portRegionList[i].LoadScanBoardCount, BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的网口 " + portRegionList[i].PortIndex.ToString() + "的带载个数 = " + portRegionList[i].LoadScanBoardCount.ToString());
                        _serverProxy.SendRequestWriteData(request); 
                    }
                    #endregion

                }
            }

            #region 版本:2.2 增加FreeRout接口实现
            // With FreeRout support, each screen's receiving cards are split into free-route and
            // normal entries. The free-route ones are sent as per-port region tables plus virtual
            // port counts. The coordinate files are then built only from the normal entries.
            if (isSupportFreeRout)
            {
                // tempInfo gathers the normal entries of all screens. freeRoutTempInfo gathers the
                // free-route entries plus one widest-entry copy added per sender and port.
                List<ScanBoardRegionInfo> tempInfo = new List<ScanBoardRegionInfo>();
                List<ScanBoardRegionInfo> freeRoutTempInfo = new List<ScanBoardRegionInfo>();
                for (int mIndex = 0; mIndex < screenInfoList.Count; mIndex++)
                {
                    List<ScanBoardRegionInfo> freeRoutLists;
                    List<ScanBoardRegionInfo> normalLists;
                    // Each screen splits its own receiving cards; the two out lists are fresh per
                    // screen.
                    screenInfoList[mIndex].GeFreeRoutScanBoardInfos(out freeRoutLists, out normalLists);
                    #region FREEROUT 错误数据处理（8,6位置关系）
                    // Any free-route entry whose rectangle lies inside another entry's rectangle
                    // takes that outer rectangle. Rectangle.Contains counts an equal rectangle as
                    // contained. Example: with outer (0,0,128,64) and inner (0,0,64,64), the inner
                    // becomes (0,0,128,64). Entries are changed in place while the loop runs, so
                    // their order affects the result.
                    for (int j = 0; j < freeRoutLists.Count; j++)
                    {
                        ScanBoardRegionInfo scanceMat = freeRoutLists[j];
                        Rectangle matCell = new Rectangle(scanceMat.X, scanceMat.Y, scanceMat.Width, scanceMat.Height);
                        for (int k = 0; k < freeRoutLists.Count; k++)
                        {
                            Rectangle tempCell = new Rectangle(freeRoutLists[k].X, freeRoutLists[k].Y, freeRoutLists[k].Width, freeRoutLists[k].Height);
                            if (matCell.Contains(tempCell))
                            {
                                freeRoutLists[k].X = freeRoutLists[j].X;
                                freeRoutLists[k].Y = freeRoutLists[j].Y;
                                freeRoutLists[k].Width = freeRoutLists[j].Width;
                                freeRoutLists[k].Height = freeRoutLists[j].Height;
                            }
                        }
                    }
                    #endregion
                    // Both lists are added after the rectangle adjustment, so they carry the
                    // adjusted geometry. ScanBoardRegionInfo is a reference type, because its
                    // fields are assigned through list indexers, so later edits also show up here.
                    tempInfo.AddRange(normalLists);
                    freeRoutTempInfo.AddRange(freeRoutLists);
                    List<ScreenPortAddrInfo> screenPortAddrInfoList;
                    // The null-conditional count makes a null address list run zero times instead
                    // of throwing.
                    screenInfoList[mIndex].GetScreenPortAddrInfo(out screenPortAddrInfoList);
                    for (int m = 0; m < screenPortAddrInfoList?.Count; m++)
                    {
                        // FindAll returns a new list but holds the same entry objects, so setting
                        // FreeRoutConnect below also changes the entries already in
                        // freeRoutTempInfo.
                        var findList = freeRoutLists.FindAll(c => c.SenderIndex == screenPortAddrInfoList[m].SenderIndex && c.PortIndex == screenPortAddrInfoList[m].PortIndex);
                        if (findList?.Count > 0)
                        {
                            // maxInfo keeps a copy of the widest entry; the strict greater-than
                            // keeps the first of equal widths. Example: widths 64, 128, 128 copy
                            // the second entry.
                            ScanBoardRegionInfo maxInfo = new ScanBoardRegionInfo();
                            for (int j = 0; j < findList.Count; j++)
                            {
                                // Entries are numbered 0 to n-1. The widest copy gets n and is
                                // appended, so three entries are numbered 0, 1, 2, the copy is
                                // numbered 3, and four tables are sent.
                                findList[j].FreeRoutConnect = (ushort)j;
                                if (findList[j].Width > maxInfo.Width)
                                {
                                    findList[j].CopyTo(maxInfo);
                                }
                            }
                            maxInfo.FreeRoutConnect = (ushort)findList.Count;
                            freeRoutTempInfo.Add(maxInfo);
                            findList.Add(maxInfo);
                        }
                        // This loop also runs when nothing matched, but then findList is empty and
                        // sends nothing.
                        for (int j = 0; j < findList.Count; j++)
                        {
                            // Sixteen bytes: byte 0 is zero, then width, height, X and Y as
                            // little-endian 16-bit values in bytes 1–8, and bytes 9–15 are zero.
                            // Example: width 300 gives bytes 0x2C, 0x01.
                            byte[] ary = new byte[16];
                            ary[0] = 0;
                            ary[1] = (byte)findList[j].Width;
                            ary[2] = (byte)(findList[j].Width >> 8);
                            ary[3] = (byte)findList[j].Height;
                            ary[4] = (byte)(findList[j].Height >> 8);
                            ary[5] = (byte)findList[j].X;
                            ary[6] = (byte)(findList[j].X >> 8);
                            ary[7] = (byte)findList[j].Y;
                            ary[8] = (byte)(findList[j].Y >> 8);
                            var result = "SenderAreaFreeRout";
                            // j is sent as the table slot on that port, matching the
                            // FreeRoutConnect number given above.
                            request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetFreeSenderPorts(_selectedPortName, findList[j].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, result,
                                false, findList[j].PortIndex, j, ary, BeginRequestDealing, OnWriteCompleteRequest);
                            _serverProxy.SendRequestWriteData(request);
                        }
                    }
                }

                // 硬件程序先判断虚拟网口是否存在，再计算个数
                List<SenderPortRegionInfo> ffports = new List<SenderPortRegionInfo>();
                // Groups the free-route entries by sender and port. Each group keeps the first
                // entry's geometry and counts all entries, including the added widest copy, so
                // three regions plus their copy give a count of 4.
                foreach (var item in freeRoutTempInfo)
                {
                    var find = ffports.Find(c => c.SenderIndex == item.SenderIndex && c.PortIndex == item.PortIndex);
                    if (find == null)
                    {
                        find = new SenderPortRegionInfo();
                        find.SenderIndex = item.SenderIndex;
                        find.PortIndex = item.PortIndex;
                        find.X = item.X;
                        find.Y = item.Y;
                        find.Width = item.Width;
                        find.Height = item.Height;
                        find.LoadScanBoardCount = 1;
                        find.DVIIndex = item.DVIIndex;
                        ffports.Add(find);
                    }
                    else
                    {
                        find.LoadScanBoardCount++;
                    }
                }
                // One virtual port count is sent per group; only the last one carries the tag
                // SenderPortCountComp.
                for (int i = 0; i < ffports.Count; i++)
                {
                    var result = "SenderPortCount";
                    if (i == ffports.Count - 1) result = "SenderPortCountComp";
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetFreeVirtualNetworkPort(_selectedPortName, ffports[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, result,
                         false, ffports[i].PortIndex, ffports[i].LoadScanBoardCount, BeginRequestDealing, OnWriteCompleteRequest);
                    _serverProxy.SendRequestWriteData(request);
                }

                // Port regions are recomputed from the normal entries only, so free-route
                // receiving cards get no coordinate file.
                var ledXyPortLists = new List<SenderPortRegionInfo>();
                _ledDisplayCaculator.GetSenderPortRegionList(tempInfo, out ledXyPortLists);
                for (int i = 0; i < ledXyPortLists.Count; i++)
                {
                    var isContainReducInfo = false;
                    if (IsContainReduInfo(ledXyPortLists[i].SenderIndex, ledXyPortLists[i].PortIndex, senderReduInfoList, out slaveSender, out slaveReduPortIndex))
                    {
                        isContainReducInfo = true;
                    }
                    // Normal entries on this sender and port, sorted with ScanBoardRegionInfo's
                    // own comparison so the coordinate order is fixed.
                    List<ScanBoardRegionInfo> searchInfo = null;
                    PackageRequestWriteFile request1_8 = null;
                    searchInfo = tempInfo.FindAll(r => { var temp = r.PortIndex; return r.SenderIndex == ledXyPortLists[i].SenderIndex && temp == ledXyPortLists[i].PortIndex; });
                    searchInfo.Sort();
                    List<Point> ledXYs = new List<Point>();
                    // For the listed models, coordinates are relative to the top-left corner of
                    // the port's receiving cards. Other models use the XInPort and YInPort values
                    // already held on each entry.
                    switch (mdlType)
                    {
                        case (NSCardType)0x1105:
                        case (NSCardType)0x130E:
                        case (NSCardType)0x110D:
                        case (NSCardType)0x130C:
                        case (NSCardType)0x1115:
                        case (NSCardType)0x1302:
                        case (NSCardType)0x7505:
                        case (NSCardType)0x7647:
                        case (NSCardType)0x7648:
                            {
                                // The corner starts at the first entry and is lowered to the
                                // smallest X and Y. Example: entries at (128,64) and (0,64) give a
                                // corner of (0,64) and points (128,0) and (0,0).
                                int topX, topY;
                                int tempX = 0;
                                int tempY = 0;
                                topX = topY = 0;
                                if (searchInfo.Count > 0)
                                {
                                    topX = searchInfo[0].X;
                                    topY = searchInfo[0].Y;
                                }
                                //查下找出左上角
                                searchInfo.ForEach(s =>
                                {
                                    topX = Math.Min(topX, s.X);
                                    topY = Math.Min(topY, s.Y);
                                });
                                int count = searchInfo.Count;
                                // Exactly MAX_PORT_LOADED_COUNT points are always written. Entries
                                // repeat in order through the modulo, so three entries give r0,
                                // r1, r2, r0, r1 and so on.
                                for (int j = 0; j < SyveTra.GigabitSystem.Common.MaxValue.MAX_PORT_LOADED_COUNT; j++)
                                {
                                    int index = j % count;
                                    tempX = searchInfo[index].X - topX;
                                    tempY = searchInfo[index].Y - topY;
                                    ledXYs.Add(new Point(tempX, tempY));
                                }
                            }
                            break;
                        default:
                            {
                                int count = searchInfo.Count;
                                for (int j = 0; j < SyveTra.GigabitSystem.Common.MaxValue.MAX_PORT_LOADED_COUNT; j++)
                                {
                                    int index = j % count;
                                    ledXYs.Add(new Point(searchInfo[index].XInPort, searchInfo[index].YInPort));
                                }
                            }
                            break;
                    }
                    // Each request gets its own temporary file, named by a new GUID in
                    // TEMP_FOLDER. OnWriteCompleteRequest deletes the file when that request's
                    // reply arrives, whether it succeeded or failed.
                    Guid id = Guid.NewGuid();
                    string filePath = Common.ConstValue.TEMP_FOLDER + "\\" + id.ToString() + ".sp";
                    ScannerPositionFileCreator.WriteScannerPositionFile(filePath, ledXYs, true);
                    var description = string.Empty;
                    // The last port's tag ends in _Complete. OnWriteCompleteRequest treats both
                    // tags the same way, so the suffix changes nothing in this class.
                    if (i == ledXyPortLists.Count - 1)
                    {
                        description = "SetEthernetPortScannerXY_Complete";
                    }
                    else
                        description = "SetEthernetPortScannerXY";
                    request1_8 = Equipment.Protocol.TGProtocol.TGProtocolParser.SetEthernetPortScannerXY(_selectedPortName, ledXyPortLists[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, description,
                          false, ledXyPortLists[i].PortIndex, filePath, 0, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + ledXyPortLists[i].SenderIndex.ToString() + "的Port = " + ledXyPortLists[i].PortIndex.ToString() + "的接收卡的坐标：" + filePath);
                    _serverProxy.SendRequestWriteFile(request1_8);
                    // The slave gets a separate file with the same points. Each request's file is
                    // deleted on its own reply, so one file cannot be shared between two requests.
                    if (isContainReducInfo)
                    {
                        id = Guid.NewGuid();
                        filePath = Common.ConstValue.TEMP_FOLDER + "\\" + id.ToString() + ".sp";
                        ScannerPositionFileCreator.WriteScannerPositionFile(filePath, ledXYs, true);
                        description = string.Empty;
                        if (i == ledXyPortLists.Count - 1)
                        {
                            description = "SetEthernetPortScannerXY_Complete";
                        }
                        else
                            description = "SetEthernetPortScannerXY";
                        request1_8 = Equipment.Protocol.TGProtocol.TGProtocolParser.SetEthernetPortScannerXY(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, description,
                              false, slaveReduPortIndex, filePath, 0, BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + ledXyPortLists[i].SenderIndex.ToString() + "的Port = " + ledXyPortLists[i].PortIndex.ToString() + "的接收卡的坐标：" + filePath);
                        _serverProxy.SendRequestWriteFile(request1_8);
                    }
                }
            }
            #endregion
            else
            {
                #region  [发送接收卡的坐标]
                // Without FreeRout, every port region from the calculator gets a coordinate file
                // built from the calculator's receiving card list. The model split and the cyclic
                // fill are the same as in the FreeRout branch.
                for (int i = 0; i < portRegionList.Count; i++)
                {
                    var isContainReducInfo = false;
                    if (IsContainReduInfo(portRegionList[i].SenderIndex, portRegionList[i].PortIndex, senderReduInfoList, out slaveSender, out slaveReduPortIndex))
                    {
                        isContainReducInfo = true;
                    }
                    PackageRequestWriteFile request1_8 = null;
                    // Entries are matched on sender and port, and the same comparison sort as
                    // above fixes their order.
                    var searchInfo = scanBdRegionList.FindAll(info => info.SenderIndex == portRegionList[i].SenderIndex && info.PortIndex == portRegionList[i].PortIndex);
                    searchInfo.Sort();
                    List<Point> ledXYs = new List<Point>();
                    switch (mdlType)
                    {
                        case (NSCardType)0x1105:
                        case (NSCardType)0x130E:
                        case (NSCardType)0x110D:
                        case (NSCardType)0x130C:
                        case (NSCardType)0x1115:
                        case (NSCardType)0x1302:
                        case (NSCardType)0x7505:
                        case (NSCardType)0x7647:
                        case (NSCardType)0x7648:
                            {
                                int topX, topY;
                                int tempX = 0;
                                int tempY = 0;
                                topX = topY = 0;
                                // The corner search starts at the first entry so that negative or
                                // large coordinates are handled the same way; an empty port keeps
                                // (0,0).
                                if (searchInfo.Count > 0)
                                {
                                    topX = searchInfo[0].X;
                                    topY = searchInfo[0].Y;
                                }
                                //查下找出左上角
                                searchInfo.ForEach(s =>
                                {
                                    topX = Math.Min(topX, s.X);
                                    topY = Math.Min(topY, s.Y);
                                });
                                int count = searchInfo.Count;
                                // The point list is padded to MAX_PORT_LOADED_COUNT by repeating
                                // entries, as in the FreeRout branch.
                                for (int j = 0; j < SyveTra.GigabitSystem.Common.MaxValue.MAX_PORT_LOADED_COUNT; j++)
                                {
                                    int index = j % count;
                                    tempX = searchInfo[index].X - topX;
                                    tempY = searchInfo[index].Y - topY;
                                    ledXYs.Add(new Point(tempX, tempY));
                                }
                            }
                            break;
                        default:
                            {
                                int count = searchInfo.Count;
                                for (int j = 0; j < SyveTra.GigabitSystem.Common.MaxValue.MAX_PORT_LOADED_COUNT; j++)
                                {
                                    int index = j % count;
                                    ledXYs.Add(new Point(searchInfo[index].XInPort, searchInfo[index].YInPort));
                                }
                            }
                            break;
                    }
                    Guid id = Guid.NewGuid();
                    // The same naming and deletion rules as the FreeRout branch apply to this
                    // file.
                    string filePath = Common.ConstValue.TEMP_FOLDER + "\\" + id.ToString() + ".sp";
                    ScannerPositionFileCreator.WriteScannerPositionFile(filePath, ledXYs, true);
                    var description = string.Empty;
                    if (i == portRegionList.Count - 1)
                    {
                        description = "SetEthernetPortScannerXY_Complete";
                    }
                    else
                        description = "SetEthernetPortScannerXY";
                    request1_8 = Equipment.Protocol.TGProtocol.TGProtocolParser.SetEthernetPortScannerXY(_selectedPortName, portRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, description,
                          false, portRegionList[i].PortIndex, filePath, 0, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的Port = " + portRegionList[i].PortIndex.ToString() + "的接收卡的坐标：" + filePath);
                    _serverProxy.SendRequestWriteFile(request1_8);
                    // The slave port's request reuses the master's points but writes them to a
                    // separate file.
                    if (isContainReducInfo)
                    {
                        id = Guid.NewGuid();
                        filePath = Common.ConstValue.TEMP_FOLDER + "\\" + id.ToString() + ".sp";
                        ScannerPositionFileCreator.WriteScannerPositionFile(filePath, ledXYs, true);
                        description = string.Empty;
                        if (i == portRegionList.Count - 1)
                        {
                            description = "SetEthernetPortScannerXY_Complete";
                        }
                        else
                            description = "SetEthernetPortScannerXY";
                        request1_8 = Equipment.Protocol.TGProtocol.TGProtocolParser.SetEthernetPortScannerXY(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, description,
                              false, slaveReduPortIndex, filePath, 0, BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "的Port = " + portRegionList[i].PortIndex.ToString() + "的接收卡的坐标：" + filePath);
                        _serverProxy.SendRequestWriteFile(request1_8);
                    }
                }
                #endregion
            }

            #region [设置逻辑幕信息]
            // One scale byte per screen is sent by broadcast to all receiving cards on each sender
            // and port the screen uses. Screens are processed in list order, so a port shared by
            // two screens keeps the later screen's value.
            byte byStartScalePoint = 0;
            for (int i = 0; i < screenInfoList.Count; i++)
            {
                bool isContainReducInfo = false;
                ILEDDisplayInfo screenInfo = screenInfoList[i];
                byStartScalePoint = 0;
                // X zoom sets bit 4 (0x10), Y zoom sets bit 6 (0x40), and any zoom also adds 0x05.
                // Both axes give 0x55, X only gives 0x15, and no zoom gives 0x00. In this loop
                // isContainReducInfo only means that some zoom is active.
                if (screenInfo.ScrAdjustParams.ScreenXZoomType != ZoomType.NO_ZOOM)
                {
                    isContainReducInfo = true;
                    byStartScalePoint |= 0x01 << 4;
                }
                if (screenInfo.ScrAdjustParams.ScreenYZoomType != ZoomType.NO_ZOOM)
                {
                    isContainReducInfo = true;
                    byStartScalePoint |= 0x01 << 6;
                }

                if (isContainReducInfo)
                {
                    byStartScalePoint |= 0x05;
                }
                List<ScreenPortAddrInfo> screenPortAddrInfoList;
                // Unlike the FreeRout loop above, this one reads Count directly, so it needs
                // GetScreenPortAddrInfo to return a list.
                screenInfoList[i].GetScreenPortAddrInfo(out screenPortAddrInfoList);
                for (int j = 0; j < screenPortAddrInfoList.Count; j++)
                {
                    ScreenPortAddrInfo addrInfo = screenPortAddrInfoList[j];
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetScaleInfo(_selectedPortName, addrInfo.SenderIndex, addrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScaleInfo",
                        false, byStartScalePoint, BeginRequestDealing, OnWriteCompleteRequest);
                    _serverProxy.SendRequestWriteData(request);
                }
            }
            #endregion

            #region [设置接收卡信息]
            // Width then height per receiving card. Only the last height is tagged
            // SetControlHeight_Complete, and its successful reply starts the recalculation. If
            // scanBdRegionList is empty, no request carries that tag, so this path never reaches
            // the recalculation or the success callback.
            for (int i = 0; i < scanBdRegionList.Count; i++)
            {
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetControlWidth(_selectedPortName, scanBdRegionList[i].SenderIndex, scanBdRegionList[i].PortIndex, scanBdRegionList[i].ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetControlWidth",
                    false, scanBdRegionList[i].Width, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + scanBdRegionList[i].SenderIndex.ToString() + "的网口 " + scanBdRegionList[i].PortIndex.ToString() + "的接收卡" + scanBdRegionList[i].ConnectIndex.ToString() + "的SetControlWidth = " + scanBdRegionList[i].Width.ToString());
                _serverProxy.SendRequestWriteData(request);
                var result = string.Empty;
                if (i == scanBdRegionList.Count - 1) result = "SetControlHeight_Complete";
                else
                    result = "SetControlHeight";
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetControlHeight(_selectedPortName, scanBdRegionList[i].SenderIndex, scanBdRegionList[i].PortIndex, scanBdRegionList[i].ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, result,
                    false, scanBdRegionList[i].Height, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + scanBdRegionList[i].SenderIndex.ToString() + "的网口 " + scanBdRegionList[i].PortIndex.ToString() + "的接收卡" + scanBdRegionList[i].ConnectIndex.ToString() + "的SetControlHeight = " + scanBdRegionList[i].Height.ToString());
                _serverProxy.SendRequestWriteData(request);
            }
            #endregion
        }

        /// <summary>
        /// 发送复制/互备通道的分配参数
        /// </summary>
        /// <returns>是否使用了复制/互备功能</returns>
        private bool SetSenderDistributePortSeting(List<SenderModulationInfo> senderModulationInfoList)
        {
            // Builds two bytes per sender with two bits per channel: REDUNDANCY is 1, COPY is 2
            // and any other mode is 0. Channels 0–3 go into byte 0 and channels 4–7 into byte 1.
            // Example: COPY, REDUNDANCY, other, COPY gives 0x02 | 0x04 | 0x00 | 0x80 = 0x86. A
            // null list sends nothing and returns false; an empty list sends one all-zero write to
            // sender 255.
            bool isUseModul = false;
            if (senderModulationInfoList != null)
            {
                if (senderModulationInfoList.Count > 0)
                {
                    for (int i = 0; i < senderModulationInfoList.Count; i++)
                    {

                        byte[] btArryData = new byte[2];
                        if (!isUseModul)
                        {
                            // The result becomes true once any sender reports IsUseDistributor and
                            // then stays true for the rest of the loop.
                            isUseModul = senderModulationInfoList[i].IsUseDistributor;
                        }
                        SenderModulationInfo senderModulationInfo = senderModulationInfoList[i];
                        for (int j = 0; j < senderModulationInfo.ModulationModeTypeInfoList.Count; j++)
                        {
                            byte value = 0x00;
                            if (j < 4)
                            {
                                if (senderModulationInfo.ModulationModeTypeInfoList[j] == ModulationModeType.REDUNDANCY)
                                    value = 0x01;
                                else if (senderModulationInfo.ModulationModeTypeInfoList[j] == ModulationModeType.COPY)
                                    value = 0x02;
                                btArryData[0] |= (byte)(value << (2 * j));
                            }
                            else
                            {
                                if (senderModulationInfo.ModulationModeTypeInfoList[j] == ModulationModeType.REDUNDANCY)
                                    value = 0x01;
                                else if (senderModulationInfo.ModulationModeTypeInfoList[j] == ModulationModeType.COPY)
                                    value = 0x02;
                                btArryData[1] |= (byte)(value << (2 * (j - 4)));
                            }
                        }
                        // A failed reply with this tag reports CommunicateError directly in
                        // OnWriteCompleteRequest, without waiting for the final receiving card
                        // reply.
                        PackageRequestWriteData request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_DistributePortSeting(_selectedPortName, senderModulationInfo.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSender_DistributePortSeting",
                        false, btArryData, BeginRequestDealing, OnWriteCompleteRequest);
                        _serverProxy.SendRequestWriteData(request);
                    }
                }
                else
                {
                    //发送模式设置，255发送卡地址代表全部发送卡
                    byte[] btArryData = new byte[2];
                    PackageRequestWriteData request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_DistributePortSeting(_selectedPortName, 255, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSender_DistributePortSeting",
                        false, btArryData, BeginRequestDealing, OnWriteCompleteRequest);
                    _serverProxy.SendRequestWriteData(request);
                }
            }
            return isUseModul;
        }

        private static void GetSenderCardVirtualList(List<ILEDDisplayInfo> screenInfoList, ref Dictionary<byte, VirtualModeData> screenSenderList)
        {
            // The dictionary is cleared first, so callers may pass one that already holds entries.
            screenSenderList.Clear();
            VirtualModeData virmap = null;
            for (int i = 0; i < screenInfoList.Count; i++)//遍历所有屏
            {
                ILEDDisplayInfo screen = screenInfoList[i];
                VirtualModeType virtualType = screen.VirtualMode;
                int virtualMap = screen.ScrAdjustParams.VirtualMap;
                // DISABLE and LIGHTENFULLFILL screens add no sender, so their senders stay in the
                // all-senders disabled state set before this is called.
                switch (virtualType)
                {
                    case VirtualModeType.DISABLE:
                    case VirtualModeType.LIGHTENFULLFILL:
                        {
                            continue;
                        }
                }
                for (int j = 0; j < screen.ScannerCount; j++)//对于每一个屏找到每张接收卡
                {
                    virmap = new VirtualModeData();
                    ScanBoardRegionInfo info = screen[j];
                    virmap.virtualMap = virtualMap;
                    virmap.virtualModeType = virtualType;
                    // The first screen that reaches a sender wins; later screens, and later
                    // receiving cards of the same screen, do not overwrite it. A new
                    // VirtualModeData is created per receiving card, but only the first per sender
                    // is stored.
                    if (!screenSenderList.ContainsKey(info.SenderIndex))
                    {
                        screenSenderList.Add(info.SenderIndex, virmap);
                    }
                }
            }
        }

        private void GetSenderCardThreeD(List<ILEDDisplayInfo> screenInfoList,ref Dictionary<byte,bool> threeD)
        {
            // Every sender listed by any screen gets an entry. It becomes true once any
            // ComplexLEDDisplayInfo screen lists it and is never set back to false.
            threeD.Clear();
            List<ScreenSenderAddrInfo> senderInfoList = null;
            foreach (ILEDDisplayInfo l in screenInfoList)
            {
                l.GetScreenSenderAddrInfo(out senderInfoList);
                if (senderInfoList == null)
                    continue;
                foreach (ScreenSenderAddrInfo info in senderInfoList)
                {
                    if (!threeD.ContainsKey(info.SenderIndex))
                    {
                        threeD.Add(info.SenderIndex, false);
                    }
                    if (l is ComplexLEDDisplayInfo)
                    {
                        threeD[info.SenderIndex] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Per-sender virtual settings. The default mode, LIGHTENFULLFILL, is always overwritten
        /// before an instance is stored by GetSenderCardVirtualList.
        /// </summary>
        public class VirtualModeData
        {
            public int virtualMap;
            public VirtualModeType virtualModeType = VirtualModeType.LIGHTENFULLFILL;
        }

        private bool IsSendComplexCfgCmd()
        {
            // A port missing from the equipment table gives false. Otherwise the registered module
            // ID is converted to NSCardType and checked by CustomTransform.
            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName) &&
                CustomTransform.IsSaveScreenCfgToHW(CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[_selectedPortName].ModuleID)))
            {
                return true;
            }
            return false;
        }

        #region DVI信息设置
        /// <summary>
        /// Writes the DVI width rounded up to a multiple of 8, the height and the unrounded real
        /// width for each real DVI region, with the same writes on a redundant slave. It then
        /// writes the X and Y offset of each DVI region whose index is not 0, through
        /// WriteDviOf1600OffestInfo.
        /// </summary>
        private void Set1600DVIInfo(List<SenderDVIRegionInfo> realDviRegionList, List<SenderRedundancyInfo> senderReduInfoList, List<SenderDVIRegionInfo> dviRegionList)
        {
            byte slaveSender;
            PackageRequestWriteData request;
            for (int i = 0; i < realDviRegionList.Count; i++)
            {
                bool isContainReduInfo = false;
                if (IsReduContainSender(realDviRegionList[i].SenderIndex, senderReduInfoList, out slaveSender))
                {
                    isContainReduInfo = true;
                }
                // Rounding up to a multiple of 8: a width of 1920 stays 1920, and 1921 gives (240
                // + 1) × 8 = 1928.
                int dviWidth = realDviRegionList[i].Width % 8 == 0 ? realDviRegionList[i].Width : (realDviRegionList[i].Width / 8 + 1) * 8;
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviWidth(_selectedPortName, realDviRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviWidth",
                    false, 0, dviWidth, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + realDviRegionList[i].SenderIndex.ToString() + "的SetDviWidth = " + dviWidth.ToString());
                _serverProxy.SendRequestWriteData(request);
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, realDviRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight",
                    false, 0, realDviRegionList[i].Height, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + realDviRegionList[i].SenderIndex.ToString() + "的SetDviHeight = " + realDviRegionList[i].Height.ToString());
                _serverProxy.SendRequestWriteData(request);
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, realDviRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth",
                    false, realDviRegionList[i].Width, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + realDviRegionList[i].SenderIndex.ToString() + "的SetRealDviWidth = " + dviWidth.ToString());
                _serverProxy.SendRequestWriteData(request);
                if (isContainReduInfo)
                {
                    dviWidth = realDviRegionList[i].Width % 8 == 0 ? realDviRegionList[i].Width : (realDviRegionList[i].Width / 8 + 1) * 8;
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviWidth(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviWidth",
                        false, 0, dviWidth, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + realDviRegionList[i].SenderIndex.ToString() + "的SetDviWidth = " + dviWidth.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight",
                        false, 0, realDviRegionList[i].Height, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + realDviRegionList[i].SenderIndex.ToString() + "的SetDviHeight = " + realDviRegionList[i].Height.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth",
                        false, realDviRegionList[i].Width, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + realDviRegionList[i].SenderIndex.ToString() + "的SetRealDviWidth = " + dviWidth.ToString());
                    _serverProxy.SendRequestWriteData(request);
                }
            }
            // Regions with DVIIndex 0 are skipped, so only indexed DVI inputs receive the offset
            // write. The slave sender, when present, gets the same offset.
            for (int j = 0; j < dviRegionList.Count; j++)
            {
                if (dviRegionList[j].DVIIndex != 0)
                {
                    bool isContainReduInfo = false;
                    int offsetX = dviRegionList[j].X;
                    int offsetY = dviRegionList[j].Y;
                    if (IsReduContainSender(dviRegionList[j].SenderIndex, senderReduInfoList, out slaveSender))
                    {
                        isContainReduInfo = true;
                    }
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.WriteDviOf1600OffestInfo(_selectedPortName, dviRegionList[j].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteDviOf1600OffestInfo",
                        false, offsetX, offsetY, dviRegionList[j].DVIIndex, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[j].SenderIndex.ToString() + "的SetDviOffsetX = " + dviRegionList[j].X.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    if (isContainReduInfo)
                    {
                        request = Equipment.Protocol.TGProtocol.TGProtocolParser.WriteDviOf1600OffestInfo(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteDviOf1600OffestInfo",
                            false, offsetX, offsetY, dviRegionList[j].DVIIndex, BeginRequestDealing, OnWriteCompleteRequest);
                        OutputDebugInfo("设置发送卡" + dviRegionList[j].SenderIndex.ToString() + "的SetDviOffsetX = " + dviRegionList[j].X.ToString());
                        _serverProxy.SendRequestWriteData(request);
                    }
                }
            }
        }

        /// <summary>
        /// Writes only the height and the unrounded real width per real DVI region. Neither offsets
        /// nor the rounded DVI width are sent, because in this path the accessor has already
        /// written them.
        /// </summary>
        private void Set1600RealDVIInfo(List<SenderDVIRegionInfo> realDviRegionList, List<SenderDVIRegionInfo> dviRegionList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            byte slaveSender;
            PackageRequestWriteData request;
            for (int i = 0; i < realDviRegionList.Count; i++)
            {
                bool isContainReduInfo = false;
                if (IsReduContainSender(realDviRegionList[i].SenderIndex, senderReduInfoList, out slaveSender))
                {
                    isContainReduInfo = true;
                }
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, realDviRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight",
                    false, 0, realDviRegionList[i].Height, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + realDviRegionList[i].SenderIndex.ToString() + "的SetDviHeight = " + realDviRegionList[i].Height.ToString());
                _serverProxy.SendRequestWriteData(request);
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, realDviRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth",
                    false, realDviRegionList[i].Width, BeginRequestDealing, OnWriteCompleteRequest);
                _serverProxy.SendRequestWriteData(request);
                if (isContainReduInfo)
                {
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight",
                        false, 0, realDviRegionList[i].Height, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + realDviRegionList[i].SenderIndex.ToString() + "的SetDviHeight = " + realDviRegionList[i].Height.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth",
                        false, realDviRegionList[i].Width, BeginRequestDealing, OnWriteCompleteRequest);
                    _serverProxy.SendRequestWriteData(request);
                }
            }
        }

        /// <summary>
        /// Writes each DVI region to DVI index 0 of its sender in this order: X offset, Y offset,
        /// width rounded up to a multiple of 8, height, then the unrounded real width. A redundant
        /// slave gets the same five values.
        /// </summary>
        private void SetDVIInfo(List<SenderDVIRegionInfo> dviRegionList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            byte slaveSender;
            PackageRequestWriteData request;
            for (int i = 0; i < dviRegionList.Count; i++)
            {
                bool isContainReduInfo = false;
                if (IsReduContainSender(dviRegionList[i].SenderIndex, senderReduInfoList, out slaveSender))
                {
                    isContainReduInfo = true;
                }
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviOffsetX(_selectedPortName, dviRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviOffsetX",
                    false, 0, dviRegionList[i].X, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + dviRegionList[i].SenderIndex.ToString() + "的SetDviOffsetX = " + dviRegionList[i].X.ToString());
                _serverProxy.SendRequestWriteData(request);
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviOffsetY(_selectedPortName, dviRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviOffsetY",
                    false, 0, dviRegionList[i].Y, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + dviRegionList[i].SenderIndex.ToString() + "的SetDviOffsetY = " + dviRegionList[i].Y.ToString());
                _serverProxy.SendRequestWriteData(request);
                // Example: a width of 1000 stays 1000, while 1003 gives (125 + 1) × 8 = 1008.
                int dviWidth = dviRegionList[i].Width % 8 == 0 ? dviRegionList[i].Width : (dviRegionList[i].Width / 8 + 1) * 8;
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviWidth(_selectedPortName, dviRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviWidth",
                    false, 0, dviWidth, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + dviRegionList[i].SenderIndex.ToString() + "的SetDviWidth = " + dviWidth.ToString());
                _serverProxy.SendRequestWriteData(request);
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, dviRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight",
                    false, 0, dviRegionList[i].Height, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + dviRegionList[i].SenderIndex.ToString() + "的SetDviHeight = " + dviRegionList[i].Height.ToString());
                _serverProxy.SendRequestWriteData(request);
                request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, dviRegionList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth",
                    false, dviRegionList[i].Width, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置发送卡" + dviRegionList[i].SenderIndex.ToString() + "的SetRealDviWidth = " + dviWidth.ToString());
                _serverProxy.SendRequestWriteData(request);
                if (isContainReduInfo)
                {
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviOffsetX(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviOffsetX",
                        false, 0, dviRegionList[i].X, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[i].SenderIndex.ToString() + "的SetDviOffsetX = " + dviRegionList[i].X.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviOffsetY(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviOffsetY",
                        false, 0, dviRegionList[i].Y, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[i].SenderIndex.ToString() + "的SetDviOffsetY = " + dviRegionList[i].Y.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    dviWidth = dviRegionList[i].Width % 8 == 0 ? dviRegionList[i].Width : (dviRegionList[i].Width / 8 + 1) * 8;
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviWidth(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviWidth",
                        false, 0, dviWidth, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[i].SenderIndex.ToString() + "的SetDviWidth = " + dviWidth.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetDviHeight(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight",
                        false, 0, dviRegionList[i].Height, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[i].SenderIndex.ToString() + "的SetDviHeight = " + dviRegionList[i].Height.ToString());
                    _serverProxy.SendRequestWriteData(request);
                    request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetRealDviWidth(_selectedPortName, slaveSender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth",
                        false, dviRegionList[i].Width, BeginRequestDealing, OnWriteCompleteRequest);
                    OutputDebugInfo("设置发送卡" + dviRegionList[i].SenderIndex.ToString() + "的SetRealDviWidth = " + dviWidth.ToString());
                    _serverProxy.SendRequestWriteData(request);
                }
            }
        }

        /// <summary>
        /// The DVI list is changed in place before it is written, so the caller's list holds the
        /// recomputed sizes afterwards.
        /// </summary>
        private void SetVideoDVIInfo(List<SenderDVIRegionInfo> dviRegionList, List<SenderRedundancyInfo> senderReduInfoList, List<ILEDDisplayInfo> screenInfoList)
        {
            ResetDviRegionList(dviRegionList, screenInfoList);
            SetDVIInfo(dviRegionList, senderReduInfoList);
        }

        /// <summary>
        /// 按标准屏的实际带载区域重新计算发送卡DVI的宽高
        /// </summary>
        private void ResetDviRegionList(List<SenderDVIRegionInfo> dviRegionList, List<ILEDDisplayInfo> screenInfoList)
        {
            // Any exception, such as Max on a screen whose ScannerRegionList is empty, ends the
            // method quietly; sizes already assigned stay in the list, and the rest keep the
            // calculator's values.
            try
            {
                List<VideoDVISize> videoDVISizes = new List<VideoDVISize>();
                screenInfoList.ForEach(screen =>
                {
                    // Only standard screens that are not SimpleLEDDisplayInfo take part; other
                    // screen kinds never change a sender's DVI size.
                    if (!(screen is SimpleLEDDisplayInfo) && screen is StandardLEDDisplayInfo)
                    {
                        StandardLEDDisplayInfo standardScreen = (StandardLEDDisplayInfo)screen;
                        // Height is the lowest bottom edge of the screen's regions minus the
                        // screen's own Y. Example: with screen Y 100 and bottom edges 164 and 228,
                        // the height is 128. Width is worked out the same way from X.
                        ushort height = (ushort)(standardScreen.ScannerRegionList.Max(w => w.Y + w.Height) - standardScreen.Y);
                        ushort width = (ushort)(standardScreen.ScannerRegionList.Max(w => w.X + w.Width) - standardScreen.X);
                        VideoDVISize size = new VideoDVISize(height, width);
                        size.Senders = standardScreen.ScannerRegionList.Select(w => w.SenderIndex).ToList();
                        videoDVISizes.Add(size);
                    }
                });
                dviRegionList.ForEach(sender =>
                {
                    // A sender's DVI size becomes the largest loaded area of all standard screens
                    // it drives. A sender that drives none keeps the calculator's values.
                    List<VideoDVISize> sizes = videoDVISizes.FindAll(w => w.Senders.Contains(sender.SenderIndex));
                    if (sizes.Count == 0)
                    {
                        return;
                    }
                    // Height and width are maximised separately. Example: sizes 128×256 and
                    // 192×128 (height × width) give a height of 192 and a width of 256.
                    sender.Height = sizes.Max(w => w.Height);
                    sender.Width = sizes.Max(w => w.Width);
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// For the listed models, one offset is returned per DVI region, in the same order. Regions
        /// with DVIIndex 0–4 get their end edge, chosen by _isSend3D1600Height; other indices get
        /// an offset left as constructed. Unlisted models return an empty list.
        /// </summary>
        private List<DVI3DOffSet> Get3DDVIOffset(NSCardType cardType, List<SenderDVIRegionInfo> dviRegionList, List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            List<DVI3DOffSet> offsetList = new List<DVI3DOffSet>();
            switch (cardType)
            {
                case (NSCardType)0x1105:
                case (NSCardType)0x130E:
                case (NSCardType)0x1115:
                case (NSCardType)0x1103:
                case (NSCardType)0x1302:
                case (NSCardType)0x7B46:
                case (NSCardType)0x7B48:
                case (NSCardType)0x9046:
                case (NSCardType)0x130C:
                case (NSCardType)0x110D:
                case (NSCardType)0x110A:
                case (NSCardType)0x2103:
                case (NSCardType)0x2104:
                case (NSCardType)0x2105:
                case (NSCardType)0x2112:
                case (NSCardType)0x1110:
                case (NSCardType)0x1112:
                case (NSCardType)0x1113:
                case (NSCardType)0x211D:
                    {
                        for (int i = 0; i < dviRegionList.Count; i++)
                        {
                            DVI3DOffSet offset = new DVI3DOffSet();
                            int dviIndex = dviRegionList[i].DVIIndex;
                            if (dviIndex == 0 || dviIndex == 1 || dviIndex == 2 || dviIndex == 3 || dviIndex == 4)
                            {
                                if (_isSend3D1600Height)
                                {
                                    // Example in height mode: a region with Y 0 and Height 1080
                                    // gives offset.Y 1080, and X stays as constructed.
                                    offset.Y = dviRegionList[i].Height + dviRegionList[i].Y;
                                }
                                else
                                {
                                    // Example in width mode: a region with X 1920 and Width 1920
                                    // gives offset.X 3840.
                                    offset.X = dviRegionList[i].Width + dviRegionList[i].X;
                                }
                            }
                            offsetList.Add(offset);
                        }
                    }
                    break;
            }
            return offsetList;
        }

        /// <summary>
        /// For the listed models, the end edge of each DVI region is gathered into four slots and
        /// written in one broadcast. A smaller set of models also writes per-DVI load areas. Other
        /// models send nothing from here.
        /// </summary>
        private void Set3DDVIOffset(NSCardType cardType, List<SenderDVIRegionInfo> dviRegionList, List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            switch (cardType)
            {
                case (NSCardType)0x1105:
                case (NSCardType)0x130E:
                case (NSCardType)0x110D:
                case (NSCardType)0x1115:
                case (NSCardType)0x1103:
                case (NSCardType)0x1302:
                case (NSCardType)0x130C:
                case (NSCardType)0x110A:
                case (NSCardType)0x2103:
                case (NSCardType)0x2104:
                case (NSCardType)0x2105:
                case (NSCardType)0x2112:
                case (NSCardType)0x1110:
                case (NSCardType)0x1112:
                case (NSCardType)0x1113:
                case (NSCardType)0x211D:
                    {
                        int offset1 = 0;
                        int offset2 = 0;
                        int offset3 = 0;
                        int offset4 = 0;
                        for (int i = 0; i < dviRegionList.Count; i++)
                        {
                            // The edge follows the same rule as Get3DDVIOffset: Y + Height in
                            // height mode, otherwise X + Width.
                            int offset = _isSend3D1600Height ? dviRegionList[i].Height + dviRegionList[i].Y : dviRegionList[i].Width + dviRegionList[i].X;
                            // Index 0 and index 1 share the first slot. When several regions share
                            // a slot, the last one in the list wins, and empty slots stay 0.
                            if (dviRegionList[i].DVIIndex == 1 || dviRegionList[i].DVIIndex == 0)
                            {
                                offset1 = offset;
                            }
                            else if (dviRegionList[i].DVIIndex == 2)
                            {
                                offset2 = offset;
                            }
                            else if (dviRegionList[i].DVIIndex == 3)
                            {
                                offset3 = offset;
                            }
                            else if (dviRegionList[i].DVIIndex == 4)
                            {
                                offset4 = offset;
                            }
                        }
                        // The returned promise is not awaited; the write is sent right away and
                        // its result does not reach _bWriteFailed.
                        SetDviOffset(offset1, offset2, offset3, offset4);
                    }
                    break;
            }
            switch (cardType)
            {
                case (NSCardType)0x1105:
                case (NSCardType)0x130E:
                case (NSCardType)0x110D:
                case (NSCardType)0x130C:
                case (NSCardType)0x1115:
                case (NSCardType)0x1302:
                    // The load areas are written only for these six models, after the offsets
                    // above.
                    SetDviArea(screenPortAreaInfoList);
                    break;
            }
        }

        /// <summary>
        /// 按发送卡和DVI合并网口带载区域并写入硬件
        /// </summary>
        private void SetDviArea(List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            List<ScreenPortAreaInfo> areaList = new List<ScreenPortAreaInfo>();
            foreach (ScreenPortAreaInfo item in screenPortAreaInfoList)
            {
                // Port areas are merged per sender and DVI index. The first area is copied, and
                // later ones only widen its minimum and maximum bounds, so the port index and
                // deviation come from the first area.
                ScreenPortAreaInfo area = areaList.Find(c => c.SenderIndex == item.SenderIndex && c.DviIndex == item.DviIndex);
                if (area == null)
                {
                    area = new ScreenPortAreaInfo();
                    item.CopyTo(area);
                    areaList.Add(area);
                }
                else
                {
                    area.LoadMinX = Math.Min(area.LoadMinX, item.LoadMinX);
                    area.LoadMinY = Math.Min(area.LoadMinY, item.LoadMinY);
                    area.LoadMaxX = Math.Max(area.LoadMaxX, item.LoadMaxX);
                    area.LoadMaxY = Math.Max(area.LoadMaxY, item.LoadMaxY);
                }
            }
            foreach (ScreenPortAreaInfo area in areaList)
            {
                uint address = 0x0200017C;
                byte[] data = new byte[8];
                // Eight bytes as four little-endian 16-bit values: min X plus DeviationX, min Y
                // plus DeviationY, width (max X − min X) and height (max Y − min Y). Example: min
                // X 300 with deviation 0 gives bytes 44 and 1.
                data[0] = (byte)((area.LoadMinX + area.DeviationX) % 256);
                data[1] = (byte)((area.LoadMinX + area.DeviationX) / 256);
                data[2] = (byte)((area.LoadMinY + area.DeviationY) % 256);
                data[3] = (byte)((area.LoadMinY + area.DeviationY) / 256);
                data[4] = (byte)((area.LoadMaxX - area.LoadMinX) % 256);
                data[5] = (byte)((area.LoadMaxX - area.LoadMinX) / 256);
                data[6] = (byte)((area.LoadMaxY - area.LoadMinY) % 256);
                data[7] = (byte)((area.LoadMaxY - area.LoadMinY) / 256);
                // Each DVI index has its own block, 10 addresses apart: index 1 uses 0x0200017C
                // and index 2 uses 0x02000186.
                address += (uint)((area.DviIndex - 1) * 10);
                SetWriteData(address, data, area.SenderIndex, area.PortIndex);
            }
        }

        private IPromise<bool> SetDviOffset(int d1, int d2, int d3, int d4)
        {
            // Packs the four end offsets as little-endian 16-bit values and writes them to all
            // senders and ports. Example: d1 = 1920 gives bytes 0x80 and 0x07.
            uint address = 0x02000089;
            byte[] data = new byte[8];
            data[0] = (byte)(d1 % 256);
            data[1] = (byte)(d1 / 256);
            data[2] = (byte)(d2 % 256);
            data[3] = (byte)(d2 / 256);
            data[4] = (byte)(d3 % 256);
            data[5] = (byte)(d3 / 256);
            data[6] = (byte)(d4 % 256);
            data[7] = (byte)(d4 / 256);
            return SetWriteData(address, data);
        }

        private bool DetectServerIsValid(string commPortName)
        {
            if (_serverProxy == null)
            {
                return false;
            }
            // The check runs under the proxy's equipment lock. It needs a registered proxy, a
            // non-empty equipment table holding this port, and a positive EquipTypeCount.
            lock (_serverProxy.EquimentObject)
            {
                if (!_serverProxy.IsRegisted || _serverProxy.EquipmentTable == null || _serverProxy.EquipmentTable.Count <= 0
                    || !_serverProxy.EquipmentTable.ContainsKey(commPortName) || _serverProxy.EquipmentTable[commPortName].EquipTypeCount <= 0)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns a promise that resolves false without sending when the server check fails, false
        /// if the proxy refuses the request, and otherwise true or false from the reply's results.
        /// This path uses its own handler, not OnWriteCompleteRequest, and a fixed 1000 timeout.
        /// </summary>
        private IPromise<bool> SetWriteData(uint address, byte[] data, byte senderIndex, byte portIndex)
        {
            Promise<bool> promise = new Promise<bool>();
            if (!DetectServerIsValid(_selectedPortName))
            {
                promise.Resolve(false);
                return promise;
            }
            // The address is split as in the clear write: 0x0200017C gives a high part of 0x0200
            // and a low part of 0x017C.
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;
            PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName, 254, senderIndex, 0, portIndex, 0xFFFF, addrHigh, addrLow, 0, 1000, "",
                false, data, data.Length, null, (sender, e) =>
                {
                    if (VerifyRequestPackageIsOk(e.Request))
                    {
                        promise.Resolve(true);
                        return;
                    }
                    promise.Resolve(false);
                });
            if (!_serverProxy.SendRequestWriteData(request))
            {
                promise.Resolve(false);
            }
            return promise;
        }

        private IPromise<bool> SetWriteData(uint address, byte[] data)
        {
            // Sender and port 255 address all senders and ports, matching the broadcast meaning
            // used elsewhere in this file.
            return SetWriteData(address, data, 255, 255);
        }

        private bool VerifyRequestPackageIsOk(PackageBase requestpack)
        {
            // Both results must be ok; the ack code is not checked here, unlike in
            // OnWriteCompleteRequest.
            if (requestpack.PackResult == PackageResults.ok && requestpack.CommResult == CommResults.RESULT_OK)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 冗余判断
        ///判断主卡网口是否有冗余
        public bool IsContainReduInfo(byte masterSender, byte masterPort, List<SenderRedundancyInfo> reduInfoList, out byte slaveSender, out byte slavePort)
        {
            // The outputs are zeroed first, so callers can read them even when no pair matches.
            // The first pair matching both master sender and master port wins.
            slaveSender = 0;
            slavePort = 0;
            if (reduInfoList == null || reduInfoList.Count == 0)
            {
                return false;
            }
            var t = reduInfoList.Find(temp =>
            {
                if (temp.MasterSenderIndex == masterSender && temp.MasterPortIndex == masterPort)
                {
                    return true;
                }
                return false;
            });
            if (t != null)
            {
                slaveSender = t.SlaveSenderIndex;
                slavePort = t.SlavePortIndex;
                return true;
            }
            return false;
        }

        ///判断主卡是否有冗余
        public bool IsReduContainSender(byte masterSender, List<SenderRedundancyInfo> reduInfoList, out byte slaveSender)
        {
            // Matches on the master sender only, so when one sender has several redundant port
            // pairs, the first pair's slave sender is returned. Example: pairs (1→2) and (1→3)
            // give 2.
            slaveSender = 0;
            if (reduInfoList == null || reduInfoList.Count == 0)
            {
                return false;
            }
            var t = reduInfoList.Find(temp =>
            {
                if (temp.MasterSenderIndex == masterSender)
                {
                    return true;
                }
                return false;
            });
            if (t != null)
            {
                slaveSender = t.SlaveSenderIndex;
                return true;
            }
            return false;
        }
        #endregion

        #region 发送者自身回调函数
        private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {

        }

        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // The Tag string set when each request was built is used as the routing key below, so
            // renaming a tag at the call site changes how its reply is handled.
            byte ackCode = e.Request.AckCode;
            string description = e.Request.Tag;
            // A reply counts as failed on a nonzero ack code or on any non-ok communication or
            // package result.
            if (ackCode != 0 || e.Request.CommResult != CommResults.RESULT_OK || e.Request.PackResult != PackageResults.ok)
            {
                #region [回复包错误]
                //错误标志置为true
                _bWriteFailed = true;
                // A failed recalculation still closes the special-packet exchange. The thread
                // first blocks for RECACULATE_PARAMS seconds, then ends the exchange and reports
                // CommunicateError.
                if (description == "SetRecaculateParameter")
                {
                    //发送停止重算信号
                    Thread.Sleep(SyveTra.GigabitSystem.Common.SpecialPackTimeOut.RECACULATE_PARAMS * 1000);
                    int value;
                    SpecialPackageRequest specialRequest = new SpecialPackageRequest(SyveTra.GigabitSystem.Common.SpecialPackID.RECACULATE_PARAMS_ID, SyveTra.GigabitSystem.Common.SpecialPackTimeOut.RECACULATE_PARAMS);
                    _serverProxy.SendEndRequestSpecialPacke(specialRequest, out value);
                        InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                else if (description == "SetControlHeight_Complete" || description == "SetSender_DistributePortSeting")//最后一个接收卡参数发送失败
                {
                    // A failure on these two tags reports the error at once. For other tags, the
                    // flag only delays the outcome until the final reply.
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                else if (description == "SetEthernetPortScannerXY"||description == "SetEthernetPortScannerXY_Complete")//发送组路由文件
                {
                    // Coordinate file requests are write-file packages; the temporary file is
                    // removed whether or not the write succeeded, and a deletion error is only
                    // logged.
                    PackageRequestWriteFile file = e.Request as PackageRequestWriteFile;
                    //删除临时文件
                    try
                    {
                        if (File.Exists(file.FileNameWithPath))
                        {
                            File.Delete(file.FileNameWithPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error(ex.Message);
                    }
                }
                #endregion
            }
            else
            {
                #region [回复包正确]
                if (description == "SetEthernetPortScannerXY_Complete" || description == "SetEthernetPortScannerXY")
                {
                    // The same cleanup as on failure: each coordinate file lives only until its
                    // own reply arrives.
                    PackageRequestWriteFile file = e.Request as PackageRequestWriteFile;
                    //删除临时文件
                    try
                    {
                        if (File.Exists(file.FileNameWithPath))
                        {
                            File.Delete(file.FileNameWithPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error(ex.Message);
                    }
                }
                if (description == "SetControlHeight_Complete")
                {
                    // Even when the last receiving card write succeeds, any earlier failure in
                    // this sequence turns the result into CommunicateError and stops the
                    // recalculation.
                    if (_bWriteFailed)
                    {
                        InvokeCallBack(WriteConfigRes.CommunicateError);
                        return;
                    }
                    //换成Set_Recaculate_Parameter命令
                    if (!SendRecaculateParameters())
                    {
                        InvokeCallBack(WriteConfigRes.CommunicateError);
                        return;
                    }
                }
                else if (description == "SetRecaculateParameter")
                {
                    //发送停止重算信号
                    CustomTransform.Delay(SyveTra.GigabitSystem.Common.SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);
                    // After a delay of RECACULATE_PARAMS seconds, the special-packet exchange is
                    // ended and success is reported. The value returned by ending the exchange is
                    // not examined.
                    int value;
                    SpecialPackageRequest specialRequest = new SpecialPackageRequest(SyveTra.GigabitSystem.Common.SpecialPackID.RECACULATE_PARAMS_ID, SyveTra.GigabitSystem.Common.SpecialPackTimeOut.RECACULATE_PARAMS);
                    _serverProxy.SendEndRequestSpecialPacke(specialRequest, out value);
                    InvokeCallBack(WriteConfigRes.Succeed);
                }
                #endregion
            }
        }
        #endregion 发送者自身回调函数

        #region 发送请求命令
        /// <summary>
        /// 重算命令发送
        /// </summary>
        /// <returns></returns>
        private bool SendRecaculateParameters()
        {
            // Opens the special-packet exchange first; if the proxy refuses, no request is sent
            // and the caller reports CommunicateError.
            SpecialPackageRequest specialRequest = new SpecialPackageRequest(SyveTra.GigabitSystem.Common.SpecialPackID.RECACULATE_PARAMS_ID, SyveTra.GigabitSystem.Common.SpecialPackTimeOut.RECACULATE_PARAMS);
            int value;
            if (!_serverProxy.SendStartRequestSpecialPacke(specialRequest, out value))
            {
                return false;
            }
            // The recalculation command goes by broadcast to all senders, ports and receiving
            // cards with the value 0xAA, using the adjustable timeout. Its reply is routed by the
            // tag SetRecaculateParameter.
            PackageRequestWriteData requestRecalParam = Equipment.Protocol.TGProtocol.TGProtocolParser.SetRecaculateParameter(_selectedPortName, SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS,
                SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, _sendRecaculateTimeOut, "SetRecaculateParameter",
                false, 0xAA, BeginRequestDealing, OnWriteCompleteRequest);
            // Reserved2 carries the same special-packet ID that opened the exchange, linking this
            // request to it.
            requestRecalParam.Reserved2 = SyveTra.GigabitSystem.Common.SpecialPackID.RECACULATE_PARAMS_ID;
            _serverProxy.SendRequestWriteData(requestRecalParam);
            OutputDebugInfo("发送重算命令！");
            return true;
        }
        #endregion 发送请求命令

        #region 调试输出信息
        public void OutputDebugInfo(string info)
        {
        }
        #endregion 调试输出信息

        /// <summary>
        /// 设置发送卡虚拟
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="virtualMode"></param>
        /// <param name="completeCallBack"></param>
        private void SetHWVirtualState(byte senderIndex,VirtualModeType virtualMode,CompletePackageRequestEventHandler completeCallBack)
        {
            // The request has no begin handler; completion goes to the handler given by the
            // caller.
            PackageRequestWriteData requestRecalParam = Equipment.Protocol.TGProtocol.TGProtocolParser.SetVirtualEnable(_selectedPortName, senderIndex,
                SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetVirtualEnable",
                false, virtualMode, null, completeCallBack);
            _serverProxy.SendRequestWriteData(requestRecalParam);
        }

        /// <summary>
        /// 设置虚拟映射
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="virtualMap"></param>
        /// <param name="completeCallBack"></param>
        private void SetHWVirtualMap(byte senderIndex, int virtualMap, CompletePackageRequestEventHandler completeCallBack)
        {
            // Writes the map value as given. Callers send it only when the mode is not DISABLE.
            PackageRequestWriteData requestRecalParam = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetVirtualMap(_selectedPortName, senderIndex,
                SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetVirtualMap",
                false, virtualMap, null, completeCallBack);
            _serverProxy.SendRequestWriteData(requestRecalParam);
        }
        /// <summary>
        /// 设置复杂配置命令(该命令设置复杂配置后需要重新启动反映到接收卡，所以此命令设置都在发控制卡信息前)
        /// </summary>
        private void SetComplexCfgScreenFlag(byte senderIndex,bool IsComplexCfgScreenFlag, CompletePackageRequestEventHandler completeCallBack)
        {
            // The callers here pass no completion handler, so nothing reports back about this
            // flag.
            PackageRequestWriteData requestRecalParam = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSender_ComplexCfgScreenFlagSpace(_selectedPortName, senderIndex,
                SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSender_ComplexCfgScreenFlagSpace",
                false, IsComplexCfgScreenFlag, null, completeCallBack);
            _serverProxy.SendRequestWriteData(requestRecalParam);
        }

        /// <summary>
        /// 回调
        /// </summary>
        private void InvokeCallBack(WriteConfigRes res)
        {
            // Callers may leave the callback null; results are then dropped without error.
            if (_callBack != null)
            {
                _callBack(res);
            }
        }
        #endregion 外部方法
    }
}
