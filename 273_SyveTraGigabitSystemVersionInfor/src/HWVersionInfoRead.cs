using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.VersionInformation;

namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// One instance holds one read session's state in its fields, so a second
    /// ReadVersionInformation started while replies of the first are still arriving shares the same
    /// cursors, counters and item list.
    /// </summary>
    public class HWVersionInfoRead
    {
        /// <summary>
        /// The VersionCont passed to handlers is this instance's shared buffer, and the list is
        /// cleared as soon as the handlers return, so a handler must copy any items it wants to
        /// keep.
        /// </summary>
        public delegate void ReadInfoEventHandler(SenderInfo senderInfo, VersionCont versionCont);
        /// <summary>
        /// Raised synchronously with one reply's items: a single sender, scanner or 3D entry, or
        /// every valid module board of one module reply; a sender FPGA item is only buffered and
        /// travels with whichever raise comes next.
        /// </summary>
        public event ReadInfoEventHandler ReadVersionResEvent;
        /// <summary>
        /// Source of the equipment table per port, of the lock object used by IsEquipmentConnected,
        /// and the channel for every read and write request sent here.
        /// </summary>
        private readonly ILCTServerBaseProxy _serverProxy;
        #region 变量接口

        /// <summary>
        /// Sender index that ReadVersionInformation copies into every cursor set; with IsRefreshAll
        /// false every first request of a session is aimed at it.
        /// </summary>
        public byte SenderAddr   //发送卡的站点
        {
            get { return _sendAddr; }
            set { _sendAddr = value; }
        }

        /// <summary>
        /// Port index seeded into every cursor set; with IsRefreshAll false it is the port the
        /// scanner, module and 3D reads use.
        /// </summary>
        public byte PortAddr  //发送卡的网口
        {
            get { return _portAddr; }
            set { _portAddr = value; }
        }

        /// <summary>
        /// Scanner index seeded into every cursor set; with IsRefreshAll false it is the scanner
        /// address of the scanner, module and 3D requests.
        /// </summary>
        public ushort ScanderAddr //接收卡的站点
        {
            get { return _scanderAddr; }
            set { _scanderAddr = value; }
        }

        /// <summary>
        /// True by default: each chain then walks on to the next scanner, port and sender after
        /// every reply. When false, each chain sends at most one request at the seeded addresses
        /// and then stops or hands over.
        /// </summary>
        public bool IsRefreshAll  //刷新全部卡
        {
            get { return _isRefreshAll; }
            set { _isRefreshAll = value; }
        }

        /// <summary>
        /// When true, ReadVersionInformation first sends a broadcast module command and waits, and
        /// a module-board read chain runs beside the scanner FPGA and MCU chains; the module
        /// failure branch also checks it before advancing.
        /// </summary>
        public bool IsReadModuleMCUFile   //刷新所有灯板的MCU
        {
            get { return _isReadModuleMCUFile; }
            set { _isReadModuleMCUFile = value; }
        }

        /// <summary>
        /// When true, a sender whose type byte is not 0x55 gets an FPGA version request sent just
        /// before its MCU version request; otherwise only the MCU version and remark are read for
        /// that sender.
        /// </summary>
        public bool IsReadSenderFPGAVersionInfo
        {
            get { return _isReadSenderFPGAVersionInfo; }
            set { _isReadSenderFPGAVersionInfo = value; }
        }

        /// <summary>
        /// Steers the route: MCTRL300 reads sender types without the link-status step and never
        /// starts 3D reads; M10 is handled like the asynchronous mode, which skips sender reads and
        /// link status.
        /// </summary>
        public NSCardType nSCardType     //刷新NSCARD类型 MRV336 MCTRL300
        {
            get { return _nSCardType; }
            set { _nSCardType = value; }
        }

        /// <summary>
        /// When true, ReadVersionInformation starts the scanner chains at once without link status
        /// or sender reads, and the chains advance port by port without looking up links.
        /// </summary>
        public bool IsAsynchronous   //刷新异步卡类型
        {
            get { return _isAsynchronous; }
            set { _isAsynchronous = value; }
        }

        #endregion

        #region 事件接口

        /// <summary>
        /// Raised through BeginInvoke after a card or module reply parses, carrying the program
        /// type and the sender, port and scanner it came from.
        /// </summary>
        public event ReadHWProstionInfoEventHander ReadPositionInfoEvent;  //读MCU和FPGA的位置信息
        /// <summary>
        /// Raised through BeginInvoke when a session ends or cannot continue; other chains of the
        /// same session may still be waiting for replies when it fires.
        /// </summary>
        public event CompletedMcuResultEventHandler OnCompletedReadAllResultEvent;  //读取所有结束事件


        #endregion

        #region 变量
        /// <summary>
        /// Tags attached to every request; CompleteGetSenderContent compares the reply's Tag with
        /// these constants to choose a parser or the next step, so each value must stay distinct.
        /// </summary>
        private const string STRTAG_SENDER_REFRESH = "Str_Sender_Refresh_Way";
        private const string STRTAG_SENDER_MCUEDIT = "Str_Sender_MCUEdit_Old";
        private const string STRTAG_SENDER_FPGAEDIT = "Str_Sender_FPGAEdit_Old";
        private const string STRTAG_SENDER_NMCUEDIT = "Str_Sender_MCUEdit_New";
        private const string STRTAG_SENDER_MCUREMARK = "Str_Sender_MCURemark_Old";
        private const string STRTAG_SENDER_FPGAREMARK = "Str_Sender_FPGARemark_Old";

        /// <summary>
        /// Replies carrying these two tags drive the scanner-level cursor advance, on success and
        /// on failure alike.
        /// </summary>
        private const string STRTAG_SCANDER_MCUEDIT = "Str_Scander_MCUEdit";
        private const string STRTAG_SCANDER_FPGAEDIT = "Str_Scander_FPGAEdit";
        /// <summary>
        /// Tag of the module-board reads sent by ReadModuleMcuInfo.
        /// </summary>
        private const string STRTAG_MOUDLEMCU = "ReadModuleConfigInfo";

        //3D FPGA and MCU
        private const string STRTAG_SENDER3D_MCUEDIT = "Str_Sender3D_MCUEdit";
        private const string STRTAG_SENDER3D_FPGAEDIT = "Str_Sender3D_FPGAEdit";

        /// <summary>
        /// Byte count requested by NewSendReadSender_VersionInfo for a sender whose type byte is
        /// 0x55.
        /// </summary>
        private const int MAX_PACK_SIZE = 256;
        /// <summary>
        /// Module reply layout: 32 buses × 16 boards × 68-byte records = 34816 bytes, which equals
        /// the 34 * 1024 length that ReadModuleMcuInfo requests.
        /// </summary>
        private const int BUS_MAX_COUNT = 32;
        private const int EVERYBUS_MAX_COUNT = 16;
        private const int PACKAGE_DATA_MAX = 68;

        /// <summary>
        /// First argument passed to CustomTransform.Delay after the module broadcast command,
        /// before any read chain starts.
        /// </summary>
        private const int WAITETIMEFORMOUDELVERSION = 5000;

        /// <summary>
        /// Port every request is built for; IsEquipmentConnected may set it, and
        /// ReadVersionInformation then overwrites it with the caller's port.
        /// </summary>
        private string _strCurrentComPort;   //更新固件串口，发送数据设置的串口

        //发送卡的版本命令
        private uint sendType = 0x1f;
        /// <summary>
        /// Each of these register values is split into a high and a low ushort for the read packet:
        /// sendType 0x1f gives 0x0000 and 0x001f; sendAddress 0x18201000 gives 0x1820 and 0x1000.
        /// </summary>
        private uint sendAddress = 0x18201000;

        /// <summary>
        /// Five cursor sets, one for each chain (module, scanner MCU, scanner FPGA, 3D FPGA, 3D
        /// MCU), each holding the sender, port and scanner of that chain's next request. The chains
        /// run side by side, so each reply moves only its own set.
        /// </summary>
        private byte _byteSendModule = 0;
        private byte _bytePortModule = 0;
        private ushort _byteScanderModule = 0;

        private byte _byteSendMcu = 0;
        private byte _bytePortMcu = 0;
        private ushort _byteScanderMcu = 0;

        private byte _byteSendFPGA = 0;
        private byte _bytePortFPGA = 0;
        private ushort _byteScanderFPGA = 0;

        /// <summary>
        /// The 3D cursors are moved by FindFirstLinkedPort when the scanner MCU chain runs out of
        /// ports, and the 3D MCU pair is copied from the 3D FPGA pair at that point.
        /// </summary>
        private byte _byteSend3DFPGA = 0;
        private byte _bytePort3DFPGA = 0;
        private ushort _byteScander3DFPGA = 0;

        private byte _byteSend3DMcu = 0;
        private byte _bytePort3DMcu = 0;
        private ushort _byteScander3DMcu = 0;

        /// <summary>
        /// Bounds for advancing. A chain moves to a new port only while the failed reply's PortAddr
        /// is below portCount - 1, and to a new sender only while its sender cursor is below
        /// _senderCount - 1; with portCount 4, a failure on port 2 goes to port 3, and a failure on
        /// port 3 goes to the next sender.
        /// </summary>
        private int _senderCount = 0;
        private int portCount = 0;
        /// <summary>
        /// Link statuses kept by CompleteReadLinkStatus, indexed by sender and then by port through
        /// LinkList; null until the first link-status result with entries arrives.
        /// </summary>
        private List<SenderPortStatus> _senderPortLinkStatus; //发送卡网口的link状态
        /// <summary>
        /// Shared item buffer: parsers add to it, ReadVersionResEvent reports it and the list is
        /// cleared straight after, so between raises it holds only the items of the reply being
        /// handled plus any buffered sender FPGA item.
        /// </summary>
        private VersionCont versionCont = new VersionCont();
        /// <summary>
        /// Checked by IsEquipmentConnected: while true, that method leaves _strCurrentComPort as it
        /// is.
        /// </summary>
        private bool IsUpdateProgramNow = false;

        /// <summary>
        /// Version strings kept from a sender version reply until its remark reply builds the item;
        /// a failed version parse leaves the value from the previous sender in place.
        /// </summary>
        private string _strSenderMcuVersion = "";
        private string _strSenderFPGAVersion = "";
        /// <summary>
        /// Failure counters for the scanner chains: the first failure at a scanner skips to the
        /// next scanner index, and a second failure in a row moves the chain to the next port.
        /// </summary>
        private int _scanderFPGAReadFailCount = 0;
        private int _scanderMCUReadFailCount = 0;
        //全局属性接口
        private byte _sendAddr;
        private byte _portAddr;
        private ushort _scanderAddr;
        /// <summary>
        /// Defaults: refresh everything, no module boards, no sender FPGA reads, card type MRV336,
        /// synchronous mode.
        /// </summary>
        private bool _isRefreshAll = true;
        private bool _isReadModuleMCUFile = false;
        private bool _isReadSenderFPGAVersionInfo = false;
        private NSCardType _nSCardType = NSCardType.MRV336;
        private bool _isAsynchronous = false;
        #endregion

        #region 发送卡，接收卡的版本部分

        /// <summary>
        /// Stores the proxy only; nothing is sent until ReadVersionInformation is called.
        /// </summary>
        public HWVersionInfoRead(ILCTServerBaseProxy proxy)
        {
            _serverProxy = proxy;            
        }


        /// <summary>
        /// 读取固件版本信息
        /// </summary>
        /// <param name="comPort">串口号</param>
        public void ReadVersionInformation(string comPort)
        {
            // With no port holding a sender in the equipment table, this returns with no request
            // and no event; IsEquipmentConnected may also set _strCurrentComPort, which the next
            // line replaces.
            if (!IsEquipmentConnected())
            {
                return ;
            }

            _strCurrentComPort = comPort;

            // Every chain starts from the same configured sender, port and scanner; later branches
            // may move single cursor sets to a linked port.
            _byteSendModule = _sendAddr;
            _bytePortModule = _portAddr;
            _byteScanderModule = _scanderAddr;

            _byteSendMcu = _sendAddr;
            _bytePortMcu = _portAddr;
            _byteScanderMcu = _scanderAddr;
            // Reset so that the first scanner MCU failure of this session counts only as a skip.
            _scanderMCUReadFailCount = 0;

            _byteSendFPGA = _sendAddr;
            _bytePortFPGA = _portAddr;
            _byteScanderFPGA = _scanderAddr;

            _byteSend3DFPGA = _sendAddr;
            _bytePort3DFPGA = _portAddr;
            _byteScander3DFPGA = _scanderAddr;

            _byteSend3DMcu = _sendAddr;
            _bytePort3DMcu = _portAddr;
            _byteScander3DMcu = _scanderAddr;

            // The shared list is emptied so items left over from an earlier session are not raised
            // again.
            if (versionCont.VersionList == null)
            {
                versionCont.VersionList = new List<VersionItem>();
            }
            versionCont.VersionList.Clear();

            // Both bounds come from the port's equipment entry. A port missing from the table ends
            // the session at once with a completion event and no read request.
            if (_serverProxy.EquipmentTable.ContainsKey(_strCurrentComPort))
            {
                UInt16 id = _serverProxy.EquipmentTable[_strCurrentComPort].ModuleID;
                portCount = CustomTransform.GetMaxPortBySenderDic(_serverProxy, _strCurrentComPort);
                _senderCount = _serverProxy.EquipmentTable[_strCurrentComPort].EquipTypeCount;
            }
            else
            {
                SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> ReadVersionInformation() >> : Com口异常",
                ""));

                OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                return;
            }

            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> ReadVersionInformation() >> : 开始刷新固件版本信息，com:{0} >>",
                                comPort));
            //新加灯板MCUfile的升级和读取
            if (_isReadModuleMCUFile)
            {
                SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> ReadVersionInformation() >> : 写入读取灯板MCU的命令 >>",
                                                     ""));
                // Broadcast write built with sender 0xFF and the broadcast port and scanner
                // addresses, carrying MakeModuleMcuData(0, 4, IntToBytes(64)), which is 00 00 FF
                // FF FF 04 00 10 00 40 00. It is sent with SendRequestWriteData, and no step here
                // waits on its reply.
                PackageRequestWriteData writeModuleMcuVersionMoudeleMCU = TGProtocolParser.ModuleOperCmd(_strCurrentComPort, 0xFF, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT ,
                                                                                                        "ModuleOperCmd", false, this.MakeModuleMcuData(0, 4, IntToBytes(64)), null, null);
                _serverProxy.SendRequestWriteData(writeModuleMcuVersionMoudeleMCU);
                // Convert.ToInt32(60 * 1000 / 1000) evaluates to 60; this call runs before any
                // read chain is started.
                CustomTransform.Delay(WAITETIMEFORMOUDELVERSION, Convert.ToInt32(60 * 1000 / 1000));
            }

            //升级刷新方式
            if (_isRefreshAll)
            {
                // MCTRL300 reads the first sender's type directly. Other types in synchronous mode
                // read link status first, and its callback starts the same sender-type read.
                if (_nSCardType == NSCardType.MCTRL300)
                {
                    this.ReadSenderVersionType(0);
                }
                else
                {
                    if (_isAsynchronous == false && _nSCardType != NSCardType.M10)
                    {
                        // On a false return the session ends with a completion event; on true,
                        // CompleteReadLinkStatus continues the session once the statuses arrive.
                        if (!GetPortLinkStatus())
                        {
                            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> GetPortLinkStatus() >> : 获取发送卡的Link状态失败！",
                                                                 ""));
                            OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                        }
                    }
                    else
                    {
                        // Asynchronous mode and M10 skip both sender reads and link status: the
                        // scanner FPGA, module and scanner MCU chains start together at sender 0,
                        // port 0, scanner 0, and each goes on through its own replies.
                        SendReadScander_FPGAProgramInfo(this._strCurrentComPort, 0, 0, 0);
                        if (_isReadModuleMCUFile)
                        {
                            ReadModuleMcuInfo(this._strCurrentComPort, 0, 0, 0);
                        }
                        SendReadScander_McuProgramInfo(this._strCurrentComPort, 0, 0, 0);                       
                    }                
                }
            }
            else
            {
                // Same routing as above, but aimed at the configured sender and, on the direct
                // scanner path, at the seeded cursors.
                if (_nSCardType == NSCardType.MCTRL300)
                {
                    this.ReadSenderVersionType(_sendAddr);
                }
                else
                {
                    if (_isAsynchronous == false && _nSCardType != NSCardType.M10)
                    {
                        if (!GetPortLinkStatus())
                        {
                            OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                        }
                    }
                    else
                    {
                        SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, _byteScanderFPGA);
                        if (_isReadModuleMCUFile)
                        {
                            ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, _byteScanderModule);
                        }
                        SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, _byteScanderMcu);                       
                    }
                }
            }

            
        }

        //all done
        private void CompleteGetSenderContent(object sender, CompletePackageRequestEventArgs e)
        {
            // Single callback for every read request in this class. A reply counts as failed
            // unless its pack, communication and ack results are all OK, and both halves then
            // dispatch on the request Tag.
            SenderInfo senderInfo = e.Request.UserToken as SenderInfo;
            //查询失败
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.OK || e.Request.AckCode != AckCodes.OK)
            {
                SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> CompleteGetSenderContent() >>回包有问题,e.Request.PackResult:{0},e.Request.CommResult:{1},e.Request.AckCode:{2},e.Request.Tag: {3}",
                                                   e.Request.PackResult.ToString(), e.Request.CommResult.ToString(), e.Request.AckCode.ToString(), e.Request.Tag));

                // A failed sender-type read skips that sender: with IsRefreshAll and more senders
                // in the table, the next sender's type is read; otherwise the session completes
                // without reading any scanner.
                if (e.Request.Tag.Equals(STRTAG_SENDER_REFRESH)) //获取发送卡类型失败
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_strCurrentComPort) &&
                        _serverProxy.EquipmentTable[_strCurrentComPort].EquipTypeCount > (e.Request.DesAddr + 1) && _isRefreshAll)
                    {
                        //继续更新其他发送卡
                        ReadSenderVersionType((byte)(e.Request.DesAddr + 1));
                    }
                    else//更新完成
                    {
                        OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                    }

                }
                else if (e.Request.Tag.Equals(STRTAG_SCANDER_MCUEDIT))//获取接收卡的MCU版本失败，接着读下一个接收卡的MCU
                {
                    // Worked example: scanners 0 and 1 answer, scanner 2 fails, so scanner 3 is
                    // tried with the counter at 1; if scanner 3 also fails, the chain moves to the
                    // next port at scanner 0, then to the next sender, and finally to the 3D
                    // reads.
                    if (_isRefreshAll && _scanderMCUReadFailCount < 1)
                    {
                        SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu,
                            _bytePortMcu, ++_byteScanderMcu);
                        _scanderMCUReadFailCount++;
                    }
                    else if (_isRefreshAll && e.Request.PortAddr < (this.portCount - 1))
                    {
                        // Moving to the next port resets the scanner index and the failure counter
                        // before the request or the link lookup.
                        _scanderMCUReadFailCount = 0;
                        _byteScanderMcu = 0;
                        _bytePortMcu++;
                        // Link status is consulted only in synchronous, non-M10 mode; there
                        // FindFirstLinkedPort moves the MCU sender and port cursors forward to the
                        // next linked port, possibly onto a later sender.
                        if (!(_isAsynchronous == false && nSCardType != NSCardType.M10) || _nSCardType == NSCardType.MCTRL300)
                        {
                            SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, _byteScanderMcu);
                        }
                        else
                        {
                            if (FindFirstLinkedPort(ref this._byteSendMcu, ref this._bytePortMcu))
                            {
                                SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, _byteScanderMcu);         
                            }
                            else
                            {
                                if (_nSCardType == NSCardType.MCTRL300)
                                {
                                    this.OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                                }
                                else
                                {
                                    // No linked port is left for scanner MCU reads, so the 3D
                                    // reads start at the first linked port found from the 3D FPGA
                                    // cursors. The 3D MCU cursors are copied from that result, and
                                    // both 3D chains start together.
                                    if (FindFirstLinkedPort(ref this._byteSend3DFPGA, ref this._bytePort3DFPGA))
                                    {
                                        _byteSend3DMcu = _byteSend3DFPGA;
                                        _bytePort3DMcu = _bytePort3DFPGA;
                                        //去获取发送卡的3D版本信息  退出刷新模式
                                        this.SendReadSender3D_FPGAProgramInfo(this._strCurrentComPort, _byteSend3DFPGA, _bytePort3DFPGA, _byteScander3DFPGA);
                                        this.SendReadSender3D_McuProgramInfo(this._strCurrentComPort, _byteSend3DMcu, _bytePort3DMcu, _byteScander3DMcu);
                                    }
                                    else
                                    {
                                        OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                                    }
                                }
                            }
                        }
                    }
                    //读完当前设备所有灯板====》重新寻找下一个设备
                    else if (IsRefreshAll && _byteSendMcu < _senderCount - 1)
                    {
                        // Next sender: the port and scanner go back to 0 and the counter is reset
                        // before the request or the link lookup.
                        _bytePortMcu = 0;
                        _byteScanderMcu = 0;
                        _byteSendMcu++;
                        _scanderMCUReadFailCount = 0;

                        if (!(_isAsynchronous == false && nSCardType != NSCardType.M10) || _nSCardType == NSCardType.MCTRL300)
                        {
                            SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, _byteScanderMcu);
                        }
                        else
                        {
                            if (FindFirstLinkedPort(ref this._byteSendMcu, ref this._bytePortMcu))
                            {
                                SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, _byteScanderMcu); 
                            }
                            else
                            {
                                if (_nSCardType == NSCardType.MCTRL300)
                                {
                                    this.OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                                }
                                else
                                {
                                    if (FindFirstLinkedPort(ref this._byteSend3DFPGA, ref this._bytePort3DFPGA))
                                    {
                                        _byteSend3DMcu = _byteSend3DFPGA;
                                        _bytePort3DMcu = _bytePort3DFPGA;
                                        //去获取发送卡的3D版本信息  退出刷新模式
                                        this.SendReadSender3D_FPGAProgramInfo(this._strCurrentComPort, _byteSend3DFPGA, _bytePort3DFPGA, _byteScander3DFPGA); //sendRe3DFPGA
                                        this.SendReadSender3D_McuProgramInfo(this._strCurrentComPort, _byteSend3DMcu, _bytePort3DMcu, _byteScander3DMcu); //sendRe3DMCU
                                    }
                                    else
                                    {
                                        this.OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                                    }
                                }    
                            }                            
                        }
                    }
                    else
                    {
                        // No port or sender is left, so the scanner MCU chain ends here. Except
                        // for MCTRL300, it hands over to the 3D chains.
                        if (IsRefreshAll)
                        {
                            if (_nSCardType == NSCardType.MCTRL300)
                            {
                                OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                            }
                            else
                            {
                                if (FindFirstLinkedPort(ref this._byteSend3DFPGA, ref this._bytePort3DFPGA))
                                {
                                    _byteSend3DMcu = _byteSend3DFPGA;
                                    _bytePort3DMcu = _bytePort3DFPGA;
                                    //去获取发送卡的3D版本信息  退出刷新模式
                                    this.SendReadSender3D_FPGAProgramInfo(this._strCurrentComPort, _byteSend3DFPGA, _bytePort3DFPGA, _byteScander3DFPGA);
                                    this.SendReadSender3D_McuProgramInfo(this._strCurrentComPort, _byteSend3DMcu, _bytePort3DMcu, _byteScander3DMcu);
                                }
                                else
                                {
                                    OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                                }
                            }
                        }
                        else
                        {
                            if (_nSCardType == NSCardType.MCTRL300)
                            {
                                OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                            }
                            else
                            {
                                // With IsRefreshAll false, the 3D reads use the seeded cursors
                                // without a link check.
                                this.SendReadSender3D_FPGAProgramInfo(this._strCurrentComPort, _byteSend3DFPGA, _bytePort3DFPGA, _byteScander3DFPGA); 
                                this.SendReadSender3D_McuProgramInfo(this._strCurrentComPort, _byteSend3DMcu, _bytePort3DMcu, _byteScander3DMcu); 
                            }
                        }
                        
                    }
                }
                else if (e.Request.Tag.Equals(STRTAG_SCANDER_FPGAEDIT))//获取接收卡的FPGA版本失败，接着读下一个接收卡FPGA
                {
                    // The FPGA chain follows the same steps as the MCU chain (skip one scanner,
                    // then the next port, then the next sender), using its own cursors and
                    // counter.
                    if (_isRefreshAll && _scanderFPGAReadFailCount < 1)
                    {
                        SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA,
                            _bytePortFPGA, ++_byteScanderFPGA);
                        _scanderFPGAReadFailCount++;
                    }
                    else if (_isRefreshAll && e.Request.PortAddr < (this.portCount - 1))
                    {
                        _byteScanderFPGA = 0;
                        _bytePortFPGA++;
                        _scanderFPGAReadFailCount = 0;
                        if (!(_isAsynchronous == false && nSCardType != NSCardType.M10) || _nSCardType == NSCardType.MCTRL300)
                        {
                            SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, _byteScanderFPGA);
                        }
                        else
                        {
                            // When no linked port is found, the FPGA chain stops without raising
                            // any event.
                            if (FindFirstLinkedPort(ref this._byteSendFPGA, ref this._bytePortFPGA))
                            {
                                SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, _byteScanderFPGA); 
                            }
                           
                        }
                    }
                    ////读完当前设备所有网口====》重新寻找下一个设备
                    else if (IsRefreshAll && _byteSendFPGA < _senderCount - 1)
                    {
                        _bytePortFPGA = 0;
                        _byteScanderFPGA = 0;
                        _byteSendFPGA++;
                        _scanderFPGAReadFailCount = 0;
                        if (!(_isAsynchronous == false && nSCardType != NSCardType.M10) || _nSCardType == NSCardType.MCTRL300)
                        {
                            SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, _byteScanderFPGA);
                        }
                        else
                        {
                            if (FindFirstLinkedPort(ref this._byteSendFPGA, ref this._bytePortFPGA))
                            {
                                SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, _byteScanderFPGA); 
                            }
                            
                        }
                    }
                    else
                    {
                        //Log: 接收卡所有网口读取失败，退出广播, 上报
                        if (ReadVersionResEvent != null)
                        {
                            // End of the FPGA chain: whatever versionCont holds is reported and
                            // cleared, and completion is left to the other chains.
                            ReadVersionResEvent(senderInfo, versionCont);
                        }
                        versionCont.VersionList.Clear();
                    }
                }
                else if (e.Request.Tag.Equals(STRTAG_SENDER3D_FPGAEDIT))
                {
                    // 3D FPGA failures move on to the next port or sender; once neither bound
                    // allows a move, this chain stops with no event.
                    if (IsRefreshAll && e.Request.PortAddr < portCount-1)
                    {
                        _byteScander3DFPGA = 0;
                        _bytePort3DFPGA++;
                        // Asynchronous mode or M10 moves straight to the next port; otherwise the
                        // next linked port is looked up from the incremented cursors.
                        if (_isAsynchronous || nSCardType == NSCardType.M10)
                        {
                            this.SendReadSender3D_FPGAProgramInfo(_strCurrentComPort, _byteSend3DFPGA, _bytePort3DFPGA, _byteScander3DFPGA);
                        }
                        else
                        {
                            if (this.FindFirstLinkedPort(ref this._byteSend3DFPGA, ref this._bytePort3DFPGA))
                            {
                                this.SendReadSender3D_FPGAProgramInfo(this._strCurrentComPort, _byteSend3DFPGA, _bytePort3DFPGA, _byteScander3DFPGA); 
                            }                             
                        }
                    }
                    else if (IsRefreshAll && _byteSend3DFPGA < _senderCount - 1)
                    {
                        _bytePort3DFPGA = 0;
                        _byteScander3DFPGA = 0;
                        _byteSend3DFPGA++;
                        if (_isAsynchronous || nSCardType == NSCardType.M10)
                        {
                            this.SendReadSender3D_FPGAProgramInfo(_strCurrentComPort, _byteSend3DFPGA, _bytePort3DFPGA, _byteScander3DFPGA);
                        }
                        else
                        {
                            if (this.FindFirstLinkedPort(ref this._byteSend3DFPGA, ref this._bytePort3DFPGA))
                            {
                                this.SendReadSender3D_FPGAProgramInfo(this._strCurrentComPort, _byteSend3DFPGA, _bytePort3DFPGA, _byteScander3DFPGA);
                            }

                        }
                    }
                }
                else if (e.Request.Tag.Equals(STRTAG_SENDER3D_MCUEDIT))
                {
                    // 3D MCU failures advance like the 3D FPGA chain, but a missing linked port,
                    // or reaching both bounds, ends the session with a completion event.
                    if (IsRefreshAll && e.Request.PortAddr < this.portCount - 1)
                    {
                        _byteScander3DMcu = 0;
                        _bytePort3DMcu++;
                        if (_isAsynchronous || nSCardType == NSCardType.M10)
                        {
                            this.SendReadSender3D_McuProgramInfo(this._strCurrentComPort, _byteSend3DMcu, _bytePort3DMcu, _byteScander3DMcu); 
                        }
                        else
                        {
                            if (this.FindFirstLinkedPort(ref this._byteSend3DMcu, ref this._bytePort3DMcu))
                            {
                                this.SendReadSender3D_McuProgramInfo(this._strCurrentComPort, _byteSend3DMcu, _bytePort3DMcu, _byteScander3DMcu);
                            }
                            else
                            {
                                OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                            }
                        }
                        
                    }
                    else if (IsRefreshAll && _byteSend3DMcu < _senderCount - 1)
                    {
                        _bytePort3DMcu = 0;
                        _byteScander3DMcu = 0;
                        _byteSend3DMcu++;
                        if (_isAsynchronous || nSCardType == NSCardType.M10)
                        {
                            this.SendReadSender3D_McuProgramInfo(this._strCurrentComPort, _byteSend3DMcu, _bytePort3DMcu, _byteScander3DMcu); 
                        }
                        else
                        {
                            if (this.FindFirstLinkedPort(ref this._byteSend3DMcu, ref this._bytePort3DMcu))
                            {
                                this.SendReadSender3D_McuProgramInfo(this._strCurrentComPort, _byteSend3DMcu, _bytePort3DMcu, _byteScander3DMcu);                                
                            }
                            else
                            {
                                OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                            }
                        }
                       
                    }
                    else
                    {
                        // End of the 3D MCU chain and of a refresh-all session: report what is
                        // buffered, clear it, then raise completion.
                        if (ReadVersionResEvent != null)
                        {
                            ReadVersionResEvent(senderInfo, versionCont);
                        }
                        versionCont.VersionList.Clear();
                        OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                    }
                }
                else if(e.Request.Tag.Equals(STRTAG_SENDER_NMCUEDIT)||e.Request.Tag.Equals(STRTAG_SENDER_MCUEDIT))
                {
                    //判断数据链路上是否有设备
                    if(e.Request.DesAddr <= 0)
                    {
                        // A failed sender MCU read with DesAddr at or below 0 ends the session
                        // with completion. A failure on a later sender starts the scanner reads
                        // instead.
                        OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                        return;
                    }
                    if (_isRefreshAll)
                    {
                        // Scanner reads start at the first linked port found from sender 0, port
                        // 0, and the FPGA, MCU and module cursors are all set there. The module
                        // and MCU calls take each other's port field, and both hold the same value
                        // here.
                        byte testIndex = 0;
                        byte testPort = 0;
                        if (this.FindFirstLinkedPort(ref testIndex, ref testPort))
                        {
                            _byteSendFPGA = testIndex;
                            _bytePortFPGA = testPort;
                            _byteSendMcu = testIndex;
                            _bytePortMcu = testPort;
                            _byteSendModule = testIndex;
                            _bytePortModule = testPort;
                            this.SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, 0);
                            if (_isReadModuleMCUFile)
                            {
                                this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortMcu, 0);
                            }
                            this.SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortModule, 0);
                        }
                        else
                        {
                            OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                        }
                    }
                    else
                    {
                        // Single-sender mode reads the scanners only when the seeded sender and
                        // port are marked linked; otherwise the session completes.
                        if (CheckCurrentPortLinkStatus(this._byteSendFPGA, this._bytePortFPGA))
                        {
                            this.SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, _byteScanderFPGA);
                            if (_isReadModuleMCUFile)
                            {
                                this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, _byteScanderModule);
                            }
                            this.SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, _byteScanderMcu);
                        }
                        else
                        {
                            OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                        }
                    }
                }
                else if(e.Request.Tag.Equals(STRTAG_MOUDLEMCU))
                {
                    // Module failures advance only when IsRefreshAll and IsReadModuleMCUFile are
                    // both set. A failure at the last port of the last sender stops the module
                    // chain with no event.
                    if (_isRefreshAll && e.Request.PortAddr < (this.portCount - 1) && _isReadModuleMCUFile)
                    {
                        _byteScanderModule = 0;
                        _bytePortModule++;
                        if (!(_isAsynchronous == false && _nSCardType != NSCardType.M10) || _nSCardType == NSCardType.MCTRL300)
                        {
                            this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, _byteScanderModule);
                        }
                        else
                        {
                            if (FindFirstLinkedPort(ref this._byteSendModule, ref this._bytePortModule))
                            {
                                this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, _byteScanderModule);
                            }
                           
                        }
                    }
                    else if (IsRefreshAll && _byteSendModule < _senderCount - 1 && _isReadModuleMCUFile)
                    {
                        _byteScanderModule = 0;
                        _bytePortModule = 0;
                        _byteSendModule++;

                        if (!(_isAsynchronous == false && _nSCardType != NSCardType.M10) || _nSCardType == NSCardType.MCTRL300)
                        {
                            this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, _byteScanderModule);
                        }
                        else
                        {
                            if (FindFirstLinkedPort(ref this._byteSendModule, ref this._bytePortModule))
                            {
                                this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, _byteScanderModule);
                            }
                        }
                    }
                }
            }
            else//查询成功
            {
                //读取站点类型回包
                if (string.Equals(e.Request.Tag, STRTAG_SENDER_REFRESH))
                {
                    // The type reply is expected to be a single byte; a reply of any other length
                    // leaves this sender with no further request.
                    PackageRequestReadData newE = e.Request as PackageRequestReadData;
                    //send first get version typr,if is new card end operation
                    if (newE != null && newE.Data != null && newE.Data.Length == 1)
                    {
                        // A type byte of 0x55 selects the one-request read at sendAddress. Any
                        // other value selects the two-step sequence of a version read followed by
                        // a remark read.
                        if (newE.Data[0] == 0x55)
                        {
                            NewSendReadSender_VersionInfo(this._strCurrentComPort, e.Request.DesAddr);
                        }
                        else
                        {
                            //first read moudle or Android card version of is fpga
                            if (this._isReadSenderFPGAVersionInfo)
                            {
                                // When enabled, the FPGA request is sent just before the MCU
                                // request and both are outstanding together. The FPGA item built
                                // from its remark waits in versionCont.
                                SendReadSender_FPGAVersion(_strCurrentComPort, e.Request.DesAddr);
                            }
                            
                            SendReadSender_McuVersion(_strCurrentComPort, e.Request.DesAddr);
                        }                        
                    }                                   
                }
                else if (e.Request.Tag.Equals(STRTAG_SENDER_MCUEDIT))//发送卡 读取发送卡MCU版本回包
                {
                    int sendVersion = 0;
                    // The parsed version is kept in a field because the item is built only when
                    // the remark reply arrives.
                    if (TGProtocolParser.ParseSender_McuProgramEdition((PackageRequestReadData)e.Request, out sendVersion))
                    {
                        _strSenderMcuVersion = this.GetVerInfo(sendVersion);                       
                    }

                    // The remark request is sent whether or not the version parsed, so the chain
                    // continues either way.
                    SendReadSender_McuRemarks(_strCurrentComPort, e.Request.DesAddr);

                }
                else if (e.Request.Tag.Equals(STRTAG_SENDER_MCUREMARK))
                {
                    OldReadSenderMcuInfo(e);
                }
                else if (e.Request.Tag.Equals(STRTAG_SENDER_NMCUEDIT))
                {                    
                    NewReadSenderMcuInfo(e);                    
                }
                else if (e.Request.Tag.Equals(STRTAG_SENDER_FPGAEDIT))//发送卡 版本读取发送卡FPGA版本回包
                {
                    int sendVersion = 0;
                    if (TGProtocolParser.ParseSender_FPGAProgramEdition((PackageRequestReadData)e.Request, out sendVersion))
                    {
                        _strSenderFPGAVersion = this.GetVerInfo(sendVersion);                     
                    }

                    // As on the MCU side, the FPGA remark is requested even when the version
                    // failed to parse.
                    SendReadSender_FPGARemarks(_strCurrentComPort, e.Request.DesAddr);
                }
                else if (e.Request.Tag.Equals(STRTAG_SENDER_FPGAREMARK))
                {
                    OldReadSenderFPGAInfo(e);
                }
                else if (e.Request.Tag.Equals(STRTAG_SCANDER_FPGAEDIT))//读取接收卡FPGA软件版本号回应
                {
                    ParseScanderFPGAInfo(e);
                }
                else if (e.Request.Tag.Equals(STRTAG_SCANDER_MCUEDIT))//读取接收卡MCU软件版本号回应
                {
                    ParseScanderMcuInfo(e);
                }
                else if (e.Request.Tag.Equals(STRTAG_SENDER3D_FPGAEDIT))//读取3D FPGA软件版本号回应
                {
                    ParseSender3DFPGAInfo(e);
                }
                else if (e.Request.Tag.Equals(STRTAG_SENDER3D_MCUEDIT))//读取3D MCU软件版本号回应
                {
                    ParseSender3DMcuInfo(e);
                }
                else if (e.Request.Tag.Equals(STRTAG_MOUDLEMCU))//读取灯板MCU软件版本号回应
                {
                    GetModuleMcuInfo(e);
                }
                else
                {
                    // A reply with an unrecognized Tag ends the session.
                    OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                }
            }
        }

        /// <summary>
        /// 获取发送卡网口link状态
        /// </summary>
        /// <returns></returns>
        private bool GetPortLinkStatus()
        {
            // A new accessor is created on each call, and the status list comes back later through
            // CompleteReadLinkStatus.
            SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(_serverProxy);
            Action<List<SenderPortStatus>> portStatusAction = CompleteReadLinkStatus;
            // The returned bool is the accessor's own result; ReadVersionInformation treats false
            // as a failure and completes.
            return senderPortLinkStatusAccessor.GetSenderPortStatusByCom(this._strCurrentComPort, portStatusAction);
        }

        /// <summary>
        /// 获取发送卡Link状态后接着发送读取发送卡的命令
        /// </summary>
        /// <param name="portLinkStatusList"></param>
        private void CompleteReadLinkStatus(List<SenderPortStatus> portLinkStatusList)
        {
            // Only entries whose Result is OK are kept. A null or empty list leaves the stored
            // statuses as they were.
            if (portLinkStatusList != null && portLinkStatusList.Count > 0)
            {
                if (_senderPortLinkStatus == null)
                {
                    _senderPortLinkStatus = new List<SenderPortStatus>();
                }
                _senderPortLinkStatus.Clear();
                for (int i = 0; i < portLinkStatusList.Count; i++)
                {
                    if (portLinkStatusList[i].Result == ReadResultCode.OK)
                    {
                        _senderPortLinkStatus.Add(portLinkStatusList[i]);
                    }
                }
            }

            // After link status, the sender-level chain starts at sender 0 in refresh-all mode or
            // at the configured sender otherwise.
            if (_isRefreshAll)
            {
                this.ReadSenderVersionType(0);
            }
            else
            {
                this.ReadSenderVersionType(_sendAddr);
            }
        }

        /// <summary>
        /// True only when the entry exists and the port is linked. A null list or an out-of-range
        /// index throws, is caught, and reads as not linked.
        /// </summary>
        private bool CheckCurrentPortLinkStatus(byte sender, byte port)
        {
            try
            {
                return _senderPortLinkStatus[sender].LinkList[port];
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Scans forward from (sender, port) for the first linked port and writes the match back
        /// through the refs: the first sender is searched from the given port, later senders from
        /// port 0. Example: links [[F,T,F],[F,T]] searched from (0,2): port 2 is unlinked, so
        /// sender 1 is scanned from port 0, giving (1,1) and true.
        /// </summary>
        private bool FindFirstLinkedPort(ref byte sender, ref byte port)
        {
            bool isFind = false;
            bool isSenderIncrease = false;

            #region 检查参数
            // A null status list, a sender past the end, or a port past the end of the sender
            // being scanned returns false without searching further.
            if (_senderPortLinkStatus == null)
            {
                return isFind;
            }
            if (sender >= _senderPortLinkStatus.Count)
            {
                return false;
            }
            #endregion

            try
            {
                for (int i = sender; i < _senderPortLinkStatus.Count; i++)
                {
                    // Once the scan has left the first sender, port is reset through the ref, so a
                    // failed search can still leave the caller's port at 0.
                    if (isSenderIncrease)
                    {
                        port = 0;
                    }
                    if (port >= _senderPortLinkStatus[i].LinkList.Count)
                    {
                        return false;
                    }
                    for (int j = port; j < _senderPortLinkStatus[i].LinkList.Count; j++)
                    {
                        if (_senderPortLinkStatus[i].LinkList[j])
                        {
                            sender = (byte)i;
                            port = (byte)j;
                            isFind = true;
                            break;
                        }
                    }
                    if (isFind)
                    {
                        break;
                    }
                    isSenderIncrease = true;
                }
                return isFind;
            }
            catch
            {
                // Any exception during the scan reads as not found.
                return false;
            }
        }
        /// <summary>
        /// 先读取发送卡的类型
        /// </summary>
        private void ReadSenderVersionType(byte sendAddr)
        {
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> ReadSenderVersionType() >> : 读取发送卡的版本类型 >>senderIndex:{0}",
                                                 sendAddr));
            // 0x1f shifted right by 16 is 0x0000, and its low half is 0x001f. One byte is
            // requested, and CompleteGetSenderContent compares that byte with 0x55.
            ushort btype = (ushort)(sendType >> 16);
            ushort ltype = (ushort)(sendType);
            // Only the sender address changes between calls; the reply comes back tagged
            // STRTAG_SENDER_REFRESH.
            PackageRequestReadData RefreshSendVersionPacket = new PackageRequestReadData(this._strCurrentComPort,
                0xFE,
                sendAddr, 0, 0, 0, btype, ltype, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SENDER_REFRESH, 1, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }


        /// <summary>
        /// 新发送卡的读取所有程序，包括MCU 和FPGA   新方式，不再区分发送卡类型
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="addr"></param>
        private void NewSendReadSender_VersionInfo(string comPort, byte addr)
        {

            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> NewSendReadSender_VersionInfo() >> : 读取发送卡的版本 >>com:{0}>>senderIndex",comPort, addr));
            // 0x18201000 splits into 0x1820 and 0x1000. NewReadSenderMcuInfo reads the 256-byte
            // reply as a version at bytes 4 to 7 and a remark from byte 8.
            ushort btype = (ushort)(sendAddress >> 16);
            ushort ltype = (ushort)(sendAddress);
            PackageRequestReadData RefreshSendVersionPacket = new PackageRequestReadData(comPort,
                0xFE,
                addr, 0, 0, 0, btype, ltype, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SENDER_NMCUEDIT, MAX_PACK_SIZE, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }
        /// <summary>
        /// 读取发送卡MCU的版本号
        /// </summary>
        private void SendReadSender_McuProgramInfo(string comPort, byte addr)
        {
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> SendReadSender_McuProgramInfo() >> : 读取发送卡的版本 >>com:{0}>>senderIndex",
                comPort, addr));
            // Tagged STRTAG_SENDER_MCUEDIT, so CompleteGetSenderContent parses the reply as a
            // sender MCU version and then requests the remark.
            PackageRequestReadData RefreshSendVersionPacket = TGProtocolParser.ReadSender_McuProgramInfo(comPort,
                    addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SENDER_MCUEDIT, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }

        /// <summary>
        /// 读取发送卡FPGA的版本号
        /// </summary>
        private void SendReadSender_FPGAProgramInfo(string comPort, byte addr)
        {
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> SendReadSender_FPGAProgramInfo() >> : 读取发送卡的FPGA >>com:{0}>>senderIndex",
                                               comPort, addr));
            // Tagged STRTAG_SENDER_FPGAEDIT, so the reply is parsed as a sender FPGA version and
            // followed by a remark request.
            PackageRequestReadData RefreshSendVersionPacket = TGProtocolParser.ReadSender_FPGAProgramInfo(comPort,
                   addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SENDER_FPGAEDIT, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }

        /// <summary>
        /// 读取发送卡MCU的版本
        /// </summary>
        private void SendReadSender_McuVersion(string comPort, byte addr)
        {
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> SendReadSender_McuVersion() >> : 读取发送卡的MCUd的版本 >>com:{0}>>senderIndex",
                                               comPort, addr));
            // This is the MCU request used by the two-step path; its reply stores
            // _strSenderMcuVersion and triggers SendReadSender_McuRemarks.
            PackageRequestReadData RefreshSendVersionPacket = TGProtocolParser.ReadSender_McuProgramEdition(comPort,
                   addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SENDER_MCUEDIT, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }
        private void SendReadSender_McuRemarks(string comPort, byte addr)
        {
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> SendReadSender_McuRemarks() >> : 读取发送卡的MCUd的备注 >>com:{0}>>senderIndex",
                                               comPort, addr));
            // The remark reply goes to OldReadSenderMcuInfo, which builds the item and moves on to
            // the next sender or to the scanner chains.
            PackageRequestReadData RefreshSendVersionPacket = TGProtocolParser.ReadSender_McuProgramRemarks(comPort,
                   addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SENDER_MCUREMARK, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }

        /// <summary>
        /// 读取发送卡的FPGA 的版本
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="addr"></param>
        private void SendReadSender_FPGAVersion(string comPort, byte addr)
        {
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> SendReadSender_FPGAVersion() >> : 读取发送卡的FPGA的版本 >>com:{0}>>senderIndex",
                                               comPort, addr));
            PackageRequestReadData RefreshSendVersionPacket = TGProtocolParser.ReadSender_FPGAProgramEdition(comPort,
                   addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SENDER_FPGAEDIT, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }
        private void SendReadSender_FPGARemarks(string comPort, byte addr)
        {
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> SendReadSender_FPGARemarks() >> : 读取发送卡的FPGA的备注 >>com:{0}>>senderIndex",
                                              comPort, addr));
            // The remark reply goes to OldReadSenderFPGAInfo, which only buffers the item and
            // sends nothing further.
            PackageRequestReadData RefreshSendVersionPacket = TGProtocolParser.ReadSender_FPGAProgramRemarks(comPort,
                   addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SENDER_FPGAREMARK, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }
        /// <summary>
        /// 获取接收卡FPGA的版本
        /// </summary>
        private void SendReadScander_FPGAProgramInfo(string comPort, byte byteSend, byte bytePort, ushort byteScander)
        {
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> SendReadScander_FPGAProgramInfo() >> : 获取接收卡的FPGA，com:{0} >>senderIndex:{1}>>portIndex:{2})>>scanIndex:{3}",
                                               comPort,  byteSend,  bytePort, byteScander));
            // Every scanner FPGA reply, good or failed, makes CompleteGetSenderContent decide and
            // send this chain's next request.
            PackageRequestReadData RefreshSendVersionPacket = TGProtocolParser.ReadScanner_FPGAProgramInfo(comPort, byteSend, bytePort,
                byteScander, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SCANDER_FPGAEDIT, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }

        /// <summary>
        /// 获取接收卡MCU的版本
        /// </summary>
        /// <param name="comPort">串口</param>
        private void SendReadScander_McuProgramInfo(string comPort, byte byteSend, byte bytePort, ushort byteScander)
        {
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> SendReadScander_McuProgramInfo() >> : 获取接收卡的MCU，com:{0} >>senderIndex:{1}>>portIndex:{2})>>scanIndex:{3}",
                                              comPort,  byteSend,  bytePort, byteScander));
            // Every scanner MCU reply, good or failed, drives the next step of the scanner MCU
            // chain, which ends in the 3D reads or in completion.
            PackageRequestReadData RefreshSendVersionPacket = TGProtocolParser.ReadScanner_McuProgramInfo(comPort, byteSend, bytePort, byteScander,   
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SCANDER_MCUEDIT, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }

        /// <summary>
        ///读取3D FPGA的版本
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="byteSend"></param>
        /// <param name="bytePort"></param>
        /// <param name="byteScander"></param>
        private void SendReadSender3D_FPGAProgramInfo(string comPort, byte byteSend, byte bytePort, ushort byteScander)
        {
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> SendReadSender3D_FPGAProgramInfo() >> : 获取3D发射器的FPGA，com:{0} >>senderIndex:{1}>>portIndex:{2})>>scanIndex:{3}",
                                             comPort, byteSend, bytePort, byteScander));
            // 3D requests are addressed by sender, port and scanner in the same way as the scanner
            // reads, each with its own cursor set.
            PackageRequestReadData RefreshSendVersionPacket = TGProtocolParser.ReadSender3D_FPGAProgramInfo(comPort, byteSend, bytePort, byteScander,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SENDER3D_FPGAEDIT, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }

        /// <summary>
        /// 读取3D MCU 的版本
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="byteSend"></param>
        /// <param name="bytePort"></param>
        /// <param name="byteScander"></param>
        private void SendReadSender3D_McuProgramInfo(string comPort, byte byteSend, byte bytePort, ushort byteScander)
        {
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> SendReadSender3D_McuProgramInfo() >> : 获取3D发射器的MCU，com:{0} >>senderIndex:{1}>>portIndex:{2})>>scanIndex:{3}",
                                            comPort, byteSend, bytePort, byteScander));
            PackageRequestReadData RefreshSendVersionPacket = TGProtocolParser.ReadSender3D_McuProgramInfo(comPort, byteSend, bytePort, byteScander,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STRTAG_SENDER3D_MCUEDIT, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(RefreshSendVersionPacket);
        }

        private void ReadModuleMcuInfo(string port, byte sendAddr, byte portAddr, ushort scanAddr)
        {
            // Asks for 34 * 1024 = 34816 bytes, the size of the 32 × 16 × 68 layout that
            // ParseModuleInfo walks.
            SystemLogCtrl.Error(string.Format("#kiro >> HWVersionInfoRead >> ReadModuleMcuInfo() >> : 获取灯板的MCU，com:{0} >>senderIndex:{1}>>portIndex:{2})>>scanIndex:{3}",
                                              port, sendAddr, portAddr, scanAddr));
            //读取灯板的数据
            PackageRequestReadData readModuleMcuVersionPacket = TGProtocolParser.ReadModuleConfigInfo(port, sendAddr, portAddr, scanAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT ,
                                                                                              34 * 1024, STRTAG_MOUDLEMCU, null, CompleteGetSenderContent);
            _serverProxy.SendRequestReadData(readModuleMcuVersionPacket);
        }

        #region 解析接收卡 发送卡版本信息与备注

        /// <summary>
        /// Builds the sender MCU item from the remark reply and the stored version string and
        /// reports it, then reads the next sender's type or starts the scanner chains.
        /// </summary>
        private void OldReadSenderMcuInfo(CompletePackageRequestEventArgs e)
        {
            SenderInfo senderInfo = e.Request.UserToken as SenderInfo;
            int verValue;
            byte[] remarkRecv;
            byte[] recvCardVerValueBuff = new byte[4];            
            CardPositionInfo.ReadProgramType resultType = CardPositionInfo.ReadProgramType.SenderMcu;
            if (TGProtocolParser.ParseSender_McuProgramRemarks((PackageRequestReadData)e.Request, out remarkRecv, out verValue))
            {
                VersionItem item = new VersionItem();
                item.SendName = (e.Request.DesAddr + 1).ToString();
                item.NetName = (e.Request.PortAddr + 1).ToString();
                item.ScannerName = (e.Request.ScanBoardAddr + 1).ToString();
                item.VersionType = EVersionType.SenderMcu;
                // The remark is decoded as ASCII, for the byte count the parser returns in
                // verValue.
                item.Remark = Encoding.ASCII.GetString(remarkRecv, 0, verValue);
                item.VersionName = _strSenderMcuVersion;
                item.IsMainVersion = false;
                versionCont.VersionList.Add(item);

                if (ReadVersionResEvent != null)
                {
                    ReadVersionResEvent(senderInfo, versionCont);
                }
                versionCont.VersionList.Clear();

                // A position event is raised only when the remark parsed; the chain below
                // continues either way.
                OnReadProstionInfoEventComplete(this, new CardPositionInfo(resultType, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, true)); //读取发送卡，接收卡位置信息
            }

            if (_isRefreshAll)
            {
                // More senders remain while EquipTypeCount exceeds DesAddr + 1. With 3 senders,
                // the reply from sender 1 leads to sender 2, and the reply from sender 2 starts
                // the scanner chains.
                if (_serverProxy.EquipmentTable.ContainsKey(_strCurrentComPort) &&
                    _serverProxy.EquipmentTable[_strCurrentComPort].EquipTypeCount > (e.Request.DesAddr + 1))
                {
                    //发送卡继续寻找设备
                    ReadSenderVersionType((byte)(e.Request.DesAddr + 1));
                }
                else        //所有URPC设备寻找完毕，开始寻找接收卡设备
                {
                    // MCTRL300 starts all scanner chains at their current cursors with scanner 0,
                    // without a link check.
                    if (_nSCardType == NSCardType.MCTRL300)
                    {
                        this.SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, 0);
                        if (_isReadModuleMCUFile)
                        {
                            this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, 0);
                        }
                        this.SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, 0);
                    }
                    else 
                    {
                        // Other types start the chains at the first linked port found from sender
                        // 0. If the reply's PortAddr is not below portCount, nothing is started
                        // and no event is raised.
                        if (e.Request.PortAddr < portCount)//若是发送卡的网口未遍历完
                        {
                            byte testIndex = 0;
                            byte testPort = 0;
                            if (this.FindFirstLinkedPort(ref testIndex, ref testPort))
                            {
                                _byteSendFPGA = testIndex;
                                _bytePortFPGA = testPort;
                                _byteSendMcu = testIndex;
                                _bytePortMcu = testPort;
                                _byteSendModule = testIndex;
                                _bytePortModule = testPort;
                                this.SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, 0);
                                if (_isReadModuleMCUFile)
                                {
                                    this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, 0);
                                }
                                this.SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, 0);
                            }
                            else
                            {
                                OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                            }
                        }
                    }
                }
            }
            else
            {
                // Single-sender mode reads the scanners at the seeded cursors.
                if (_nSCardType == NSCardType.MCTRL300)
                {
                    this.SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, _byteScanderFPGA);
                    if (_isReadModuleMCUFile)
                    {
                        this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, _byteScanderModule);
                    }
                    this.SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, _byteScanderMcu);
                }
                else
                {
                    if (CheckCurrentPortLinkStatus(this._byteSendFPGA, this._bytePortFPGA))
                    {
                        this.SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, _byteScanderFPGA);
                        if (_isReadModuleMCUFile)
                        {
                            this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, _byteScanderModule);
                        }
                        this.SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, _byteScanderMcu);
                    }
                    else
                    {
                        // The seeded port is not linked: report what is buffered, clear it, and
                        // complete.
                        if (ReadVersionResEvent != null)
                        {
                            ReadVersionResEvent(senderInfo, versionCont);
                        }
                        versionCont.VersionList.Clear();
                        OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                    }
                }
                
            }
        }

        /// <summary>
        /// Builds the sender FPGA item and adds it to versionCont without raising it or sending
        /// another request; the next ReadVersionResEvent raise reports it.
        /// </summary>
        private void OldReadSenderFPGAInfo(CompletePackageRequestEventArgs e)
        {
            SenderInfo senderInfo = e.Request.UserToken as SenderInfo;
            int verValue;
            byte[] remarkRecv;
            if (TGProtocolParser.ParseSender_FPGAProgramRemarks((PackageRequestReadData)e.Request, out remarkRecv, out verValue))
            {
                VersionItem item = new VersionItem();
                item.SendName = (e.Request.DesAddr + 1).ToString();
                item.NetName = (e.Request.PortAddr + 1).ToString();
                item.ScannerName = (e.Request.ScanBoardAddr + 1).ToString();
                item.VersionType = EVersionType.SenderFpga;
                item.Remark = Encoding.ASCII.GetString(remarkRecv, 0, verValue);
                item.VersionName = _strSenderFPGAVersion;
                item.IsMainVersion = false;
                versionCont.VersionList.Add(item);
            }
        }

        /// <summary>
        /// Handles the reply of the one-request sender read: the version comes from bytes 4 to 7
        /// and the remark from byte 8, the item is marked IsMainVersion, and the method then
        /// continues like OldReadSenderMcuInfo.
        /// </summary>
        private void NewReadSenderMcuInfo(CompletePackageRequestEventArgs e)
        {
            SenderInfo senderInfo = e.Request.UserToken as SenderInfo;
            PackageRequestReadData newE = e.Request as PackageRequestReadData;
            VersionItem item = new VersionItem();

            CardPositionInfo.ReadProgramType resultType = CardPositionInfo.ReadProgramType.SenderMcu;            
            byte[] recvCardVerValueBuff = new byte[4];
            // The data must be longer than 8 bytes. A shorter reply builds no item, but the chain
            // still moves on below.
            if (newE != null && newE.Data.Length > 8)
            {
                Array.Copy(newE.Data, 4, recvCardVerValueBuff, 0, recvCardVerValueBuff.Length);// 读取发送卡MCU版本值

                // The remark is decoded as UTF-8 from byte 8 to the end, and NUL characters are
                // trimmed from both ends.
                item.Remark = Encoding.UTF8.GetString(newE.Data, 8, newE.Data.Length - 8).Trim('\0');
                // Little-endian: bytes 01 02 03 04 give 0x04030201, which GetVerInfo shows as
                // 1.2.3.4.
                item.VersionName = this.GetVerInfo(this.BytesToInt(recvCardVerValueBuff));
                item.SendName = (e.Request.DesAddr + 1).ToString();
                item.NetName = (e.Request.PortAddr + 1).ToString();
                item.ScannerName = (e.Request.ScanBoardAddr + 1).ToString();
                item.VersionType = EVersionType.SenderMcu;
                item.IsMainVersion = true;
                versionCont.VersionList.Add(item);
                if (ReadVersionResEvent != null)
                {
                    ReadVersionResEvent(senderInfo, versionCont);
                }
                versionCont.VersionList.Clear();

                OnReadProstionInfoEventComplete(this,
                    new CardPositionInfo(resultType, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, true)); //读取发送卡，接收卡位置信息
            }

            if (_isRefreshAll)
            {
                if (_serverProxy.EquipmentTable.ContainsKey(_strCurrentComPort) &&
                    _serverProxy.EquipmentTable[_strCurrentComPort].EquipTypeCount > (e.Request.DesAddr + 1))
                {
                    //发送卡继续寻找设备
                    ReadSenderVersionType((byte)(e.Request.DesAddr + 1));
                }
                else        //所有URPC设备寻找完毕，开始寻找接收卡设备
                {
                    if (_nSCardType == NSCardType.MCTRL300)
                    {
                        this.SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, 0);
                        if (_isReadModuleMCUFile)
                        {
                            this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, 0);
                        }
                        this.SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, 0);
                    }
                    else
                    {
                        if (e.Request.PortAddr < portCount)//若是发送卡的网口未遍历完
                        {
                            byte testIndex = 0;
                            byte testPort = 0;
                            if (this.FindFirstLinkedPort(ref testIndex, ref testPort))
                            {
                                _byteSendFPGA = testIndex;
                                _bytePortFPGA = testPort;
                                _byteSendMcu = testIndex;
                                _bytePortMcu = testPort;
                                _byteSendModule = testIndex;
                                _bytePortModule = testPort;
                                this.SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, 0);
                                if (_isReadModuleMCUFile)
                                {
                                    this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, 0);
                                }
                                this.SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, 0);
                            }
                            else
                            {
                                // Without a linked port, this path reports versionCont before
                                // raising completion.
                                if (ReadVersionResEvent != null)
                                {
                                    ReadVersionResEvent(senderInfo, versionCont);
                                }
                                versionCont.VersionList.Clear();

                                OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                            }
                        }
                    }
                }
            }
            else
            {
                if (_nSCardType == NSCardType.MCTRL300)
                {
                    this.SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, _byteScanderFPGA);
                    if (_isReadModuleMCUFile)
                    {
                        this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, _byteScanderModule);
                    }
                    this.SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, _byteScanderMcu);
                }
                else
                {
                    // In single-card mode the chosen port must be linked. This check goes through
                    // CheckCurrentPortLinkStatus.
                    if (CheckCurrentPortLinkStatus(this._byteSendFPGA, this._bytePortFPGA))
                    {
                        this.SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, _byteScanderFPGA);
                        if (_isReadModuleMCUFile)
                        {
                            this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, _byteScanderModule);
                        }
                        this.SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, _byteScanderMcu);
                    }
                    else
                    {
                        if (ReadVersionResEvent != null)
                        {
                            ReadVersionResEvent(senderInfo, versionCont);
                        }
                        versionCont.VersionList.Clear();
                        OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                    }
                }               
            }
        }
        /// <summary>
        /// 解析接收卡MCU的回包
        /// </summary>
        /// <param name="e"></param>
        private void ParseScanderMcuInfo(CompletePackageRequestEventArgs e)
        {
            // Reply layout as read here: version at bytes 4 to 7, and a remark in the 122 bytes
            // from 8 to 129, decoded as UTF-8 with NULs trimmed.
            SenderInfo senderInfo = e.Request.UserToken as SenderInfo;
            CardPositionInfo.ReadProgramType resultType = CardPositionInfo.ReadProgramType.ScannerMcu;
            byte[] recvData;
            byte[] recvCardVerValueBuff = new byte[4];
            int length;
            if (TGProtocolParser.ParseScanner_McuProgramInfo((PackageRequestReadData)e.Request, out recvData, out length))
            {
                Array.Copy(recvData, 4, recvCardVerValueBuff, 0, recvCardVerValueBuff.Length);// 读取接收卡MCU版本值

                VersionItem item = new VersionItem();
                item.SendName = (e.Request.DesAddr + 1).ToString();
                item.NetName = (e.Request.PortAddr + 1).ToString();
                item.ScannerName = (e.Request.ScanBoardAddr + 1).ToString();
                item.VersionType = EVersionType.ScannerMcu;
                item.Remark = Encoding.UTF8.GetString(recvData, 8, 122).Trim('\0');
                item.VersionName = this.GetVerInfo(this.BytesToInt(recvCardVerValueBuff));
                item.IsMainVersion = false;
                versionCont.VersionList.Add(item);
                if (ReadVersionResEvent != null)
                {
                    ReadVersionResEvent(senderInfo, versionCont);
                }
                versionCont.VersionList.Clear();

                // The position event takes the chain's sender cursor, while the item takes the
                // reply's DesAddr.
                OnReadProstionInfoEventComplete(this,
                    new CardPositionInfo(resultType, _byteSendMcu, e.Request.PortAddr, e.Request.ScanBoardAddr, true)); //读取发送卡，接收卡位置信息
            }
            if (_isRefreshAll)
            {
                // A success clears the failure counter, so a later single failure is again only a
                // skip. The next scanner index is requested, and the chain ends only through the
                // failure branch.
                _scanderMCUReadFailCount = 0;
                this.SendReadScander_McuProgramInfo(this._strCurrentComPort, _byteSendMcu, _bytePortMcu, ++_byteScanderMcu);
            }
            else
            {
                // Single-scanner mode: MCTRL300 completes here, and other types go on to both 3D
                // reads at the seeded cursors.
                if (_nSCardType == NSCardType.MCTRL300)
                {
                    OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                }
                else
                {
                    this.SendReadSender3D_FPGAProgramInfo(this._strCurrentComPort, _byteSend3DFPGA, _bytePort3DFPGA, _byteScander3DFPGA);//sendRe3DFPGA
                    this.SendReadSender3D_McuProgramInfo(this._strCurrentComPort, _byteSend3DMcu, _bytePort3DMcu, _byteScander3DMcu);//sendRe3DMCU
                }                
            }
        }
        /// <summary>
        /// 解析接收卡FPGA的信息
        /// </summary>
        /// <param name="e"></param>
        private void ParseScanderFPGAInfo(CompletePackageRequestEventArgs e)
        {
            // Same layout, item fields and reporting as the scanner MCU reply, with the FPGA
            // program type.
            SenderInfo senderInfo = e.Request.UserToken as SenderInfo;
            CardPositionInfo.ReadProgramType resultType = CardPositionInfo.ReadProgramType.ScannerFpga;
            byte[] recvData;
            byte[] recvCardVerValueBuff = new byte[4];
            int length;
            if (TGProtocolParser.ParseScanner_FPGAProgramInfo((PackageRequestReadData)e.Request, out recvData, out length))
            {
                Array.Copy(recvData, 4, recvCardVerValueBuff, 0, recvCardVerValueBuff.Length);// 读取接收卡FPGA版本值

                VersionItem item = new VersionItem();
                item.SendName = (e.Request.DesAddr + 1).ToString();
                item.NetName = (e.Request.PortAddr + 1).ToString();
                item.ScannerName = (e.Request.ScanBoardAddr + 1).ToString();
                item.VersionType = EVersionType.ScannerFpga;
                item.Remark = Encoding.UTF8.GetString(recvData, 8, 122).Trim('\0');
                item.VersionName = this.GetVerInfo(this.BytesToInt(recvCardVerValueBuff));
                item.IsMainVersion = false;
                versionCont.VersionList.Add(item);
                if (ReadVersionResEvent != null)
                {
                    ReadVersionResEvent(senderInfo, versionCont);
                }
                versionCont.VersionList.Clear();

                OnReadProstionInfoEventComplete(this,
                    new CardPositionInfo(resultType, _byteSendFPGA, e.Request.PortAddr, e.Request.ScanBoardAddr, true)); //读取发送卡，接收卡位置信息
            }
            if (_isRefreshAll)
            {
                // In refresh-all mode the next scanner index is requested; in single mode the FPGA
                // chain stops after this reply.
                this.SendReadScander_FPGAProgramInfo(this._strCurrentComPort, _byteSendFPGA, _bytePortFPGA, ++_byteScanderFPGA);
            }
        }

        /// <summary>
        /// 读3D FPGA 的回包
        /// </summary>
        /// <param name="e"></param>
        private void ParseSender3DFPGAInfo(CompletePackageRequestEventArgs e)
        {
            // 3D FPGA reply handled with the same 4-byte version and 122-byte remark layout as the
            // scanner replies.
            SenderInfo senderInfo = e.Request.UserToken as SenderInfo;
            CardPositionInfo.ReadProgramType resultType = CardPositionInfo.ReadProgramType.Sender3DFpga;
            byte[] recvData;
            byte[] recvCardVerValueBuff = new byte[4];
            int length;
            if (TGProtocolParser.ParseSender3D_FPGAProgramInfo((PackageRequestReadData)e.Request, out recvData, out length))
            {
                Array.Copy(recvData, 4, recvCardVerValueBuff, 0, recvCardVerValueBuff.Length);// 读取3D FPGA版本值

                VersionItem item = new VersionItem();
                item.SendName = (e.Request.DesAddr + 1).ToString();
                item.NetName = (e.Request.PortAddr + 1).ToString();
                item.ScannerName = (e.Request.ScanBoardAddr + 1).ToString();
                item.VersionType = EVersionType.Sender3DFpga;
                item.Remark = Encoding.UTF8.GetString(recvData, 8, 122).Trim('\0');
                item.VersionName = this.GetVerInfo(this.BytesToInt(recvCardVerValueBuff));
                item.IsMainVersion = false;
                versionCont.VersionList.Add(item);
                if (ReadVersionResEvent != null)
                {
                    ReadVersionResEvent(senderInfo, versionCont);
                }
                versionCont.VersionList.Clear();

                OnReadProstionInfoEventComplete(this,
                    new CardPositionInfo(resultType, _byteSend3DFPGA, e.Request.PortAddr, e.Request.ScanBoardAddr, true)); //读取发送卡，接收卡位置信息
            }
            if (_isRefreshAll)
            {
                // Keeps stepping the 3D scanner index until a read fails, which hands control to
                // the failure branch.
                this.SendReadSender3D_FPGAProgramInfo(this._strCurrentComPort, _byteSend3DFPGA, _bytePort3DFPGA, ++_byteScander3DFPGA);
            }
        }

        /// <summary>
        /// 读3D MCU 的回包
        /// </summary>
        /// <param name="e"></param>
        private void ParseSender3DMcuInfo(CompletePackageRequestEventArgs e)
        {
            // 3D MCU reply, with the same layout; in single mode this reply ends the session.
            SenderInfo senderInfo = e.Request.UserToken as SenderInfo;
            CardPositionInfo.ReadProgramType resultType = CardPositionInfo.ReadProgramType.Sender3DMcu;
            byte[] recvData;
            byte[] recvCardVerValueBuff = new byte[4];
            int length;

            if (TGProtocolParser.ParseSender3D_McuProgramInfo((PackageRequestReadData)e.Request, out recvData, out length))
            {
                Array.Copy(recvData, 4, recvCardVerValueBuff, 0, recvCardVerValueBuff.Length);// 读取3D MCU版本值

                

                VersionItem item = new VersionItem();
                item.SendName = (e.Request.DesAddr + 1).ToString();
                item.NetName = (e.Request.PortAddr + 1).ToString();
                item.ScannerName = (e.Request.ScanBoardAddr + 1).ToString();
                item.VersionType = EVersionType.Sender3DMcu;
                item.Remark = Encoding.UTF8.GetString(recvData, 8, 122).Trim('\0');
                item.VersionName = this.GetVerInfo(this.BytesToInt(recvCardVerValueBuff));
				item.IsMainVersion = false;
                versionCont.VersionList.Add(item);
                if (ReadVersionResEvent != null)
                {
                    ReadVersionResEvent(senderInfo, versionCont);
                }
                versionCont.VersionList.Clear();

                OnReadProstionInfoEventComplete(this,
                    new CardPositionInfo(resultType, _byteSend3DMcu, e.Request.PortAddr, e.Request.ScanBoardAddr, true)); //读取发送卡，接收卡位置信息
            }
            if (_isRefreshAll)
            {
                this.SendReadSender3D_McuProgramInfo(this._strCurrentComPort, _byteSend3DMcu, _bytePort3DMcu, ++_byteScander3DMcu);
            }
            else
            {
                OnCompletedReadAllEvent(this, new CompletedMcuResultEventArgs());
                return;
            }
        }

        #endregion

        #endregion

        #region 灯板的MCU文件信息的读取
        /// <summary>
        /// 构造灯板MCU的发送的数据
        /// </summary>
        /// <param name="readOrWrite"></param>
        /// <param name="offset"></param>
        /// <param name="fileLenBytes"></param>
        /// <returns></returns>
        private byte[] MakeModuleMcuData(byte readOrWrite, byte offset, byte[] fileLenBytes)
        {
            // Fixed 11-byte payload: [0] is the read or write flag, [5] the offset, and [9] and
            // [10] the two low bytes of the length; the other bytes are constants. fileLenBytes
            // needs at least two bytes.
            byte[] mcuUpdateData = new byte[11];
            mcuUpdateData[0] = readOrWrite;
            mcuUpdateData[1] = 0x00;
            mcuUpdateData[2] = 0xff;
            mcuUpdateData[3] = 0xff;
            mcuUpdateData[4] = 0xff;
            mcuUpdateData[5] = offset;
            mcuUpdateData[6] = 0x00;
            mcuUpdateData[7] = 16;
            mcuUpdateData[8] = 0x00;
            mcuUpdateData[9] = fileLenBytes[0];
            mcuUpdateData[10] = fileLenBytes[1];

            return mcuUpdateData;
        }

        private void GetModuleMcuInfo(CompletePackageRequestEventArgs e)
        {
            byte[] dataMoudeleConfigInfo = new byte[BUS_MAX_COUNT * EVERYBUS_MAX_COUNT * PACKAGE_DATA_MAX];
            int len;
            // A parse failure stops the module chain here with no event. On success, every valid
            // board of the reply is reported, and in refresh-all mode the next scanner's module
            // read follows.
            if (TGProtocolParser.ParseModuleConfigInfo((PackageRequestReadData)e.Request, out dataMoudeleConfigInfo, out len))
            {
                this.ParseModuleInfo(dataMoudeleConfigInfo, e);

                if (_isRefreshAll && _isReadModuleMCUFile)
                {
                    this.ReadModuleMcuInfo(this._strCurrentComPort, _byteSendModule, _bytePortModule, ++_byteScanderModule);
                }
            }
        }
        /// <summary>
        /// Walks the reply as 32 buses of 16 records of 68 bytes each: [0] 0x5a, [1] 0xa5, [2] bus,
        /// [3] board number, [4..7] version, [8..67] remark.
        /// </summary>
        private void ParseModuleInfo(byte[] dataMoudeleConfigInfo, CompletePackageRequestEventArgs e)
        {
            SenderInfo senderInfo = e.Request.UserToken as SenderInfo;
            bool verValueOk = false;
            CardPositionInfo.ReadProgramType resultType = CardPositionInfo.ReadProgramType.ModuleMcu;
            byte perBus, perNum;
            byte[] verValueBuff;
            byte[] recvCardVer = new byte[4];
            byte[] remark = new byte[60];
            int index = 0;
            for (int i = 0; i < BUS_MAX_COUNT; i++)     //共32条排线
            {
                for (int j = 0; j < EVERYBUS_MAX_COUNT; j++)        //每条排线最大16个灯板
                {
                    #region 循环读取每个灯板的MCU解析
                    // Stops the current bus when the buffer is shorter than the full layout.
                    if (index >= dataMoudeleConfigInfo.Length)
                    {
                        break;
                    }
                    bool hasDevice = dataMoudeleConfigInfo[index] == 0x5a;
                    if (!hasDevice)      //检查有无设备，未检测到设备直接跳步
                    {
                        // A missing board ends its bus: the index jumps to the start of the next
                        // bus, (i + 1) × 1088. Example: a gap at bus 2, board 5 (index 2×1088 +
                        // 5×68 = 2516) resumes at bus 3, index 3264.
                        index = (i + 1) * EVERYBUS_MAX_COUNT * PACKAGE_DATA_MAX;
                        break;
                    }
                    this.ParseDataFromMoudelMcuInfo(dataMoudeleConfigInfo, index, out perBus, out perNum, out verValueBuff);
                    Array.Copy(verValueBuff, 0, recvCardVer, 0, recvCardVer.Length);
                    // The version and the 60-byte remark are copied before the 0xa5 check, which
                    // decides whether they are used.
                    Array.Copy(verValueBuff, 4, remark, 0, remark.Length);//读取灯板的版本备注值

                    // Byte 0 is already known to be 0x5a. Byte 1 must be 0xa5 for the record to
                    // become an item; otherwise it is passed over and the next record is read.
                    if (dataMoudeleConfigInfo[index] == 0x5a && dataMoudeleConfigInfo[index + 1] == 0xa5)
                    {
                        verValueOk = true;
                        VersionItem item = new VersionItem();
                        item.SendName = (e.Request.DesAddr + 1).ToString();
                        item.NetName = (e.Request.PortAddr + 1).ToString();
                        item.ScannerName = (e.Request.ScanBoardAddr + 1).ToString();
                        item.VersionType = EVersionType.ModuleMcu;
                        item.BusIndex = perBus;
                        item.PerNumberIndex = perNum;
                        // The 60-byte remark is decoded as UTF-8, then trimmed of NULs and then of
                        // whitespace.
                        item.Remark = Encoding.UTF8.GetString(remark, 0, remark.Length).Trim('\0').Trim();
                        item.VersionName = this.GetVerInfo(this.BytesToInt(recvCardVer));
                        item.IsMainVersion = false;
                        versionCont.VersionList.Add(item);
                    }
                    index = index + PACKAGE_DATA_MAX;
                    #endregion
                }
                   
            }

            // Raised once per module reply, even when no board matched, in which case the list is
            // empty.
            if (ReadVersionResEvent != null)
            {
                ReadVersionResEvent(senderInfo, versionCont);
            }
            versionCont.VersionList.Clear();

            // At most one position event per reply, and only when at least one board item was
            // built.
            if (verValueOk)
            {
                OnReadProstionInfoEventComplete(this,
             new CardPositionInfo(resultType, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, true)); //读取发送卡，接收卡位置信息
            }         
        }
    
        /// <summary>
        /// 从灯板MCU的信息中解析出内容
        /// </summary>
        /// <param name="info"></param>
        /// <param name="index"></param>
        /// <param name="bus"></param>
        /// <param name="num"></param>
        /// <param name="moudelMcuInfo"></param>
        private void ParseDataFromMoudelMcuInfo(byte[] info, int index, out byte bus, out byte num, out byte[] moudelMcuInfo)
        {
            // Reads the bus and board number from record bytes 2 and 3, then copies 64 bytes from
            // byte 4: the 4-byte version followed by the 60-byte remark.
            bus = 0;
            num = 0;
            moudelMcuInfo = new byte[4 + 60]; //灯板的MCU文件版本最大是4个字节
            bus = info[2 + index];
            num = info[3 + index];

            Array.Copy(info, index + 4, moudelMcuInfo, 0, moudelMcuInfo.Length);
        }
        #endregion
        //转换
        private int BytesToInt(byte[] bytesData)
        {
            // Assembles the first four bytes little-endian. A top byte of 0x80 or more gives a
            // negative int, which GetVerInfo still splits back into the same four bytes.
            int val = 0;
            for (int i = 0; i < 4; i++)
            {
                val += bytesData[i] << (8 * i);
            }
            return val;
        }
        /// <summary>
        /// Little-endian inverse of BytesToInt: 64 gives 40 00 00 00.
        /// </summary>
        private byte[] IntToBytes(int data)
        {
            byte[] intBuf = new byte[4];

            for (int i = 0; i < 4; i++)
            {
                intBuf[i] = (byte)(data >> (i * 8));
            }

            return intBuf;
        }
        /// <summary>
        /// Formats the four bytes, lowest first, as hex joined by dots without leading zeros:
        /// 0x0A1B0201 gives 1.2.1B.A.
        /// </summary>
        public string GetVerInfo(int ver)
        {
            string gVerInfoStr = "";

            byte[] verBuff = new byte[4];
            int tmpF = 0;

            for (int i = 0; i < 4; i++)
            {
                verBuff[i] = (byte)(ver >> tmpF);
                tmpF += 8;
                // Values up to 15 print as one hex digit, and larger values as two.
                if (verBuff[i] <= 15)
                {
                    gVerInfoStr += verBuff[i].ToString("X1") + ".";
                }
                else
                {
                    gVerInfoStr += verBuff[i].ToString("X2") + ".";
                }
            }
            // Four parts are always appended, so this always removes the trailing dot.
            if (gVerInfoStr.Length > 0)
            {
                gVerInfoStr = gVerInfoStr.Remove(gVerInfoStr.Length - 1);
            }
            return gVerInfoStr;
        }
        /// <summary>
        /// 检查是否有连接的设备
        /// </summary>
        /// <returns></returns>
        private bool IsEquipmentConnected()
        {
            // Enumerates the table under the proxy's equipment lock and returns true at the first
            // port with at least one sender.
            lock (_serverProxy.EquimentObject)
            {
                if (_serverProxy.EquipmentTable.Keys.Count > 0)
                {
                    foreach (string key in _serverProxy.EquipmentTable.Keys)
                    {
                        //判断设备是否已经断开
                        NSCardType cardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[key].ModuleID);
                        if (_serverProxy.EquipmentTable[key].EquipTypeCount > 0)
                        {
                            // The found port is recorded only while IsUpdateProgramNow is false.
                            if (!this.IsUpdateProgramNow)
                            {
                                _strCurrentComPort = key;
                            }
                            return true;
                        }
                    }
                }
            }
            
            return false;
        }
        
        #region 触发事件
        /// <summary>
        /// Handlers run through BeginInvoke, so the reply callback does not wait for them; delegate
        /// BeginInvoke requires an event with a single subscriber.
        /// </summary>
        private void OnReadProstionInfoEventComplete(object sender, CardPositionInfo info)
        {
            if (ReadPositionInfoEvent != null)
            {
                ReadPositionInfoEvent.BeginInvoke(sender, info, null, null);
            }
        }
        private void OnCompletedReadAllEvent(object sender, CompletedMcuResultEventArgs e)
        {
            if (OnCompletedReadAllResultEvent != null)
            {
                // Completion is also asynchronous, so the handler can receive it while other
                // chains of the session are still handling replies.
                OnCompletedReadAllResultEvent.BeginInvoke(sender, e, null, null);
            }
        }
        #endregion

        /// <summary>
        /// 读取指定发送卡的版本信息：从该发送卡开始读取串口上的版本
        /// </summary>
        public void GetSenderBySenderIndex(string comPort, byte senderIndex)
        {
            // ReadVersionInformation copies the index into every cursor set; with IsRefreshAll
            // true, the sender-level reads still begin at sender 0.
            SenderAddr = senderIndex;
            ReadVersionInformation(comPort);
        }
    }
}
