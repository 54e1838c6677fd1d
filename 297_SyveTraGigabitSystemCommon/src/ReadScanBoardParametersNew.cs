/*
 * Reads one scan board's parameter set over a comm port as a chain of asynchronous requests, all
 * of which report back to ReadOneScanBoardParamtersComplete. Each Begin method first builds
 * _readParamtersList, an ordered list of (sender, port, scan board) routes. It then raises
 * BeginReadScanBoardParamtersEvent with the first route and that callback, so a subscriber can
 * send the opening read. The callback dispatches on each reply's Tag, parses the reply into the
 * shared _scanBDprop and sends the next read: chip registers, then optionally the red, green and
 * blue gamma tables and the module scan sequence, before CompleteScanBoardParamtersEvent. A failed
 * reply raises the begin event again for the next route, and running out of routes raises a failed
 * completion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Per-read state lives in fields shared by all callbacks. Only the route list and route index
    /// are reset by a Begin call, so _scanBDprop keeps values from earlier reads and earlier routes
    /// until a later reply overwrites them.
    /// </summary>
    public class ReadScanBoardParametersNew
    {
        /// <summary>
        /// One candidate route to a scan board; duplicate checks in the list builders compare all
        /// four fields.
        /// </summary>
        private class ScanBoardAddrInfo
        {
            /// <summary>
            /// The builders always fill this from _portName, so within one list it never tells two
            /// entries apart.
            /// </summary>
            public String CommPort = "";
            public byte SenderAddr = 0;
            public byte PortAddr = 0;
            /// <summary>
            /// The builders use 0 for each port's entry and 1 upward only for further boards on the
            /// first port entry.
            /// </summary>
            public ushort ScanBoardAddr = 0;

            public ScanBoardAddrInfo()
            {
            }
        }

        #region Event

        /// <summary>
        /// Nothing in this class sends the first read of a route. This event hands a subscriber the
        /// route together with ReadOneScanBoardParamtersComplete, so the request it sends feeds its
        /// reply into the chain. It is raised once per Begin call and again for each fallback route
        /// after a failed reply.
        /// </summary>
        public event BeginReadSBParametersEventHandlerNew BeginReadScanBoardParamtersEvent;
        /// <summary>
        /// Raised with a success flag, the request whose reply ended the chain, and _scanBDprop.
        /// The flag is false when a parameter block fails to parse or when every route has failed.
        /// </summary>
        public event CompleteReadSBParametersEventHandlerNew CompleteScanBoardParamtersEvent;
        #region Tag

        public string stringTag { get; set; }
        #endregion
        #endregion
        #region Fields

        /// <summary>
        /// Its EquimentObject is locked while the equipment table is checked, and every follow-up
        /// read in the chain is sent through it.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// Source of the screen port list that both route builders read.
        /// </summary>
        private ILEDDisplayInfo _screenInfo = null;
        /// <summary>
        /// Master-to-slave sender/port pairs. A route on a master port gets a copy on the slave
        /// port appended to the list; null skips that step.
        /// </summary>
        private List<SenderRedundancyInfo> _senderRedundancyInfo = null;
        /// <summary>
        /// Points into _readParamtersList. Each failed reply moves it on by one, to the next route.
        /// </summary>
        private int _curReadParametersIndex = 0;

        /// <summary>
        /// Comm port used by every route and request, and the key looked up in the server's
        /// equipment table.
        /// </summary>
        private String _portName = "";
        /// <summary>
        /// Set only by Dispose. It is checked at the start of both Begin methods and of every
        /// callback.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Ordered routes tried one after another. Each Begin call rebuilds it, and element 0 is
        /// always the first route offered.
        /// </summary>
        private List<ScanBoardAddrInfo> _readParamtersList = null;//表示已经读取过参数的扫描板
        /// <summary>
        /// Candidate route under construction. It is kept in a field because the anonymous Find
        /// predicates in the builders read it.
        /// </summary>
        private ScanBoardAddrInfo _oneScanBoardAddrTemp = null;
        /// <summary>
        /// Request whose reply last entered the callback; it is passed in every completion event.
        /// </summary>
        private PackageBase _requestData = null;
        /// <summary>
        /// Collects everything parsed from the replies. It is created once with the object and
        /// never cleared, so fields a later read does not overwrite keep their earlier values.
        /// </summary>
        private ScanBoardProperty _scanBDprop = new ScanBoardProperty();
        /// <summary>
        /// When false, every chain ends with a successful completion right after the chip-register
        /// stage, skipping the gamma tables and the module scan sequence.
        /// </summary>
        private bool _IsNeedReadGammaTable = true;

        /// <summary>
        /// Cap on routes gathered from the screen port list. Redundancy slave routes are appended
        /// after the cap is checked, so the final list can be longer.
        /// </summary>
        private static int MaxReadParamtersSBCount = 64;

        /// <summary>
        /// Request tag that routes a special-group register reply back to its branch in the
        /// callback.
        /// </summary>
        private readonly string STR_TAG_ISpecialRegister = "ReadSpecialRegister";
        /// <summary>
        /// Request tag that routes an LS chip parameter register reply back to its branch in the
        /// callback.
        /// </summary>
        private readonly string STR_TAG_ILSChipParamRegister = "ILSChipParamRegister";
        #endregion

        #region Ctor
        /// <summary>
        /// Leaves gamma reading on, which is the field's default.
        /// </summary>
        public ReadScanBoardParametersNew(ILCTServerBaseProxy serverProxy, String commPortName, ILEDDisplayInfo screenInfo, List<SenderRedundancyInfo> senderRedundancyInfo)
        {
            _serverProxy = serverProxy;
            _portName = commPortName;
            _screenInfo = screenInfo;
            _senderRedundancyInfo = senderRedundancyInfo;
            _isDisposed = false;
        }

        /// <summary>
        /// Same as the other constructor, except that IsNeedReadGammaTable decides whether the
        /// gamma tables and module scan sequence are read.
        /// </summary>
        public ReadScanBoardParametersNew(ILCTServerBaseProxy serverProxy, String commPortName, ILEDDisplayInfo screenInfo, List<SenderRedundancyInfo> senderRedundancyInfo,bool IsNeedReadGammaTable)
        {
            _serverProxy = serverProxy;
            _portName = commPortName;
            _screenInfo = screenInfo;
            _senderRedundancyInfo = senderRedundancyInfo;
            _isDisposed = false;
            _IsNeedReadGammaTable = IsNeedReadGammaTable;
        }
        #endregion
    
        #region IDisposable 成员

        /// <summary>
        /// Requests already sent are not cancelled. Their replies are dropped on arrival, so a
        /// chain in progress never raises its completion event.
        /// </summary>
        public void Dispose()
        {
            _isDisposed = true;
        }

        #endregion
       
        #region Interface
        public ReadScanBoardParametersResult BeginReadScanBoardParamters()
        {
            // Checked first, so a disposed object reports ObjIsDispose even when the server proxy
            // is also missing.
            if (_isDisposed)
            {
                return ReadScanBoardParametersResult.ObjIsDispose;
            }
            if (null == _serverProxy)
            {
                return ReadScanBoardParametersResult.ServerIsInvalid;
            }

            // The lock covers only the equipment-table check; the read that follows runs outside
            // it.
            lock (_serverProxy.EquimentObject)
            {
                // The port must be in the table with at least one equipment type; otherwise the
                // server counts as invalid.
                if (!((_serverProxy.EquipmentTable != null)
                    && _serverProxy.EquipmentTable.ContainsKey(_portName)
                    && (_serverProxy.EquipmentTable[_portName].EquipTypeCount>0)))
                {
                    return ReadScanBoardParametersResult.ServerIsInvalid;
                }
            }

            // A non-OK result from the builder is passed straight through to the caller, and no
            // event is raised.
            ReadScanBoardParametersResult res = GetScanBoardAddrListForRead();
            if(ReadScanBoardParametersResult.OK!=res)
            {
                return res;
            }

            if ((null==_readParamtersList)||!(_readParamtersList.Count>0))
            {
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }
            // Each new read starts from the first route, so failures from an earlier read do not
            // carry over.
            _curReadParametersIndex = 0;

            if (null != BeginReadScanBoardParamtersEvent)
            {
                // Only the first route is offered here; the callback offers each later route after
                // a failed reply.
                BeginReadScanBoardParamtersEvent(this, new BeginReadScanBoardParametersArgsNew(_portName, _readParamtersList[0].SenderAddr, _readParamtersList[0].PortAddr, _readParamtersList[0].ScanBoardAddr, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete)));
            }
            // OK is returned even when no begin handler is attached, in which case nothing starts.
            // The real outcome arrives later through CompleteScanBoardParamtersEvent.
            return ReadScanBoardParametersResult.OK;
        }

        /// <summary>
        /// Works like BeginReadScanBoardParamters, but takes its routes from
        /// GetOneScreenScanBoardAddrListForRead: scan board 0 on each port plus redundancy copies,
        /// without the first port's further boards.
        /// </summary>
        public ReadScanBoardParametersResult BeginReadOneScreenScanBoardParamters()
        {
            if (_isDisposed)
            {
                return ReadScanBoardParametersResult.ObjIsDispose;
            }
            if (null == _serverProxy)
            {
                return ReadScanBoardParametersResult.ServerIsInvalid;
            }

            lock (_serverProxy.EquimentObject)
            {
                if (!((_serverProxy.EquipmentTable != null)
                    && _serverProxy.EquipmentTable.ContainsKey(_portName)
                    && (_serverProxy.EquipmentTable[_portName].EquipTypeCount > 0)))
                {
                    return ReadScanBoardParametersResult.ServerIsInvalid;
                }
            }

            ReadScanBoardParametersResult res = GetOneScreenScanBoardAddrListForRead();
            if (ReadScanBoardParametersResult.OK != res)
            {
                return res;
            }

            if ((null == _readParamtersList) || !(_readParamtersList.Count > 0))
            {
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }
            _curReadParametersIndex = 0;

            if (null != BeginReadScanBoardParamtersEvent)
            {
                BeginReadScanBoardParamtersEvent(this, new BeginReadScanBoardParametersArgsNew(_portName, _readParamtersList[0].SenderAddr, _readParamtersList[0].PortAddr, _readParamtersList[0].ScanBoardAddr, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete)));
            }
            return ReadScanBoardParametersResult.OK;
        }

        /// <summary>
        /// First gamma stage. The table is requested into the file ConstValue.TEMP_GAMMA_FILE, and
        /// its reply, tagged ReadRedGammaTable, triggers the green read.
        /// </summary>
        private void ReadScanBoardGarmma(byte senderAddr, byte portAddr, ushort scanBoardAddr)
        {
            PackageRequestReadFile request = TGProtocolParser.ReadRedGammaTable(_portName, senderAddr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadRedGammaTable", ConstValue.TEMP_GAMMA_FILE, null, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete),false);
            _serverProxy.SendRequestReadFile(request);
        }

        /// <summary>
        /// Second gamma stage, reached from the red-gamma reply. It writes to its own temporary
        /// file, and its reply triggers the blue read.
        /// </summary>
        private void ReadScanBoardGreenGarmma(byte senderAddr, byte portAddr, ushort scanBoardAddr)
        {
            PackageRequestReadFile request = TGProtocolParser.ReadGreenGammaTable(_portName, senderAddr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadGreenGammaTable", ConstValue.TEMP_GREEN_GAMMA_FILE, null, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete), false);
            _serverProxy.SendRequestReadFile(request);
        }

        /// <summary>
        /// Third gamma stage; its reply leads to the module scan sequence read.
        /// </summary>
        private void ReadScanBoardBlueGarmma(byte senderAddr, byte portAddr, ushort scanBoardAddr)
        {
            PackageRequestReadFile request = TGProtocolParser.ReadBlueGammaTable(_portName, senderAddr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadBlueGammaTable", ConstValue.TEMP_BLUE_GAMMA_FILE, null, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete), false);
            _serverProxy.SendRequestReadFile(request);
        }

        /// <summary>
        /// Last stage of a chain that reads gamma tables. Its reply, tagged ReadNewScanABCDCode,
        /// raises the successful completion.
        /// </summary>
        private void ReadModuleScanSequence(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData request = TGProtocolParser.ReadModuleScanSequenceInfo(_portName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadNewScanABCDCode", null, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete));
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Its reply, tagged Read0X1BForOnePackageSBParameters, is decoded by
        /// Parse2055Or2065ToUshort before the gamma stage or completion.
        /// </summary>
        private void ReadScanBoardParamFor0X1B(byte senderAddr, byte portAddr, ushort scanBoardAddr)
        {
            PackageRequestReadData request = TGProtocolParser.Read2055RegisterData(_portName, senderAddr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "Read0X1BForOnePackageSBParameters", null, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete));
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Its reply, tagged Read2200RegValue, goes to the branch of that name, which continues
        /// with the gamma stage or completion.
        /// </summary>
        private void ReadScanBoard2200RegValue(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData request = TGProtocolParser.Read2200RegisterData(_portName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "Read2200RegValue", null, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete));
            _serverProxy.SendRequestReadData(request);
        }
        #endregion
        #region 读取接口卡特殊寄存器
        /// <summary>
        /// 读取接口卡特殊寄存器
        /// </summary>
        public void ReadScanner_SpecialGroupRegister(byte senderAddr, byte portAddr, ushort scanBdAddr, int dataLength,uint RegistorAddr)
        {
            // The 32-bit register address is split into high and low 16-bit words, so 0x12345678
            // becomes 0x1234 and 0x5678. The ReadSpecialRegister tag sends the reply back to the
            // special-group branch of the callback.
            PackageRequestReadData request = new PackageRequestReadData(_portName, 254, senderAddr,
                    1, portAddr, scanBdAddr, (UInt16)(RegistorAddr >> 16 & 0xffff),
                    (UInt16)(RegistorAddr & 0xffff), 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_ISpecialRegister, dataLength, null, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete));
            _serverProxy.SendRequestReadData(request);
        }
        #endregion
        #region 回调函数
        /// <summary>
        /// Single completion handler for every request in the chain. A reply counts as good only
        /// when the package result, communication result and ack code are all OK; the request's Tag
        /// then picks how to parse it and which read comes next. Every branch either sends exactly
        /// one follow-up request or raises one event, never both, so a chain advances one request
        /// at a time.
        /// </summary>
        private void ReadOneScanBoardParamtersComplete(object sender, CompletePackageRequestEventArgs e)
        {
            // After Dispose the reply is dropped and no event is raised.
            if (_isDisposed)
            {
                return;
            }

            // Recorded before any branch runs, so every completion event carries the request whose
            // reply ended the chain.
            _requestData = e.Request;
            if ((PackageResults.ok == e.Request.PackResult)
                && (CommResults.OK == e.Request.CommResult) && (0 == e.Request.AckCode))
            {
                if (e.Request.Tag == "ReadRedGammaTable")
                {
                    string fileName = "";
                    byte[] buff = null;
                    // The parser supplies, through fileName, the file the table is loaded from.
                    TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)e.Request, out fileName);
                    // A missing file is not an error: the table keeps its previous contents and
                    // the chain still moves on to green.
                    if (File.Exists(fileName))
                    {
                        try
                        {
                            // FileShare.ReadWrite lets the file open even while another handle
                            // still has it open for writing.
                            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                buff = new byte[fs.Length];
                                fs.Read(buff, 0, (int)fs.Length);
                                // Only the first RedGammaTable.Length bytes are used. A shorter
                                // file makes Array.Copy throw before copying, the catch swallows
                                // it, and the table is left unchanged.
                                Array.Copy(buff, _scanBDprop.RedGammaTable, _scanBDprop.RedGammaTable.Length);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            ex.ToString();
                        }
                    }
                    // The green read follows whether or not the red table loaded, using the
                    // sender, port and scan board taken from this reply.
                    ReadScanBoardGreenGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                    return;
                }
                // Mirrors the red branch: it fills GreenGammaTable, then requests the blue table.
                if (e.Request.Tag == "ReadGreenGammaTable")
                {
                    string fileName = "";
                    byte[] buff = null;
                    TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)e.Request, out fileName);
                    if (File.Exists(fileName))
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                buff = new byte[fs.Length];
                                fs.Read(buff, 0, (int)fs.Length);
                                Array.Copy(buff, _scanBDprop.GreenGammaTable, _scanBDprop.GreenGammaTable.Length);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            ex.ToString();
                        }
                    }
                    ReadScanBoardBlueGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                    return;
                }
                // Mirrors the red branch for BlueGammaTable, except that a load failure is written
                // to debug output; the module scan sequence is requested next.
                if (e.Request.Tag == "ReadBlueGammaTable")
                {
                    string fileName = "";
                    byte[] buff = null;
                    TGProtocolParser.ParseBlueGammaTable((PackageRequestReadFile)e.Request, out fileName);
                    if (File.Exists(fileName))
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                buff = new byte[fs.Length];
                                fs.Read(buff, 0, (int)fs.Length);
                                Array.Copy(buff, _scanBDprop.BlueGammaTable, _scanBDprop.BlueGammaTable.Length);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.ToString());
                        }

                    }
                    ReadModuleScanSequence(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                    return;
                }
                else if (e.Request.Tag == "ReadNewScanABCDCode")
                {
                    // Module scan sequence reply; only the first DataLength bytes of Data are
                    // used.
                    PackageRequestReadData request = e.Request as PackageRequestReadData;
                    byte[] buff = new byte[request.DataLength];
                    Array.Copy(request.Data, buff, buff.Length);
                    // If the first point position is not valid for the module's scan type,
                    // NewScanABCDCode becomes a MaxValue.MAX_SCAN_NEW byte array holding the
                    // current ScanABCDCode, with any bytes beyond it left zero. Otherwise it is
                    // rebuilt from the point list.
                    if (!CommonCaculator.FirstPointPosInScanIsValid(buff, _scanBDprop.StandardLedModuleProp.ScanType))
                    {
                        _scanBDprop.StandardLedModuleProp.NewScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
                        Array.Copy(_scanBDprop.StandardLedModuleProp.ScanABCDCode, _scanBDprop.StandardLedModuleProp.NewScanABCDCode, _scanBDprop.StandardLedModuleProp.ScanABCDCode.Length);
                    }
                    else
                    {
                        _scanBDprop.StandardLedModuleProp.NewScanABCDCode = CommonCaculator.GetNewScanABCDCodeFromPointList(_scanBDprop.StandardLedModuleProp, buff);
                    }
                    if (null != CompleteScanBoardParamtersEvent)
                    {
                        if (_requestData == null)
                        {
                            Debug.WriteLine("Event 1");
                        }
                        // Normal successful end of a chain that reads the gamma tables.
                        CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgsNew(true, _requestData, _scanBDprop));
                    }
                }
                else if (e.Request.Tag == "DispalyAdjustment#ReadOnePackageSBParameters")
                {
                    // Parameter block reply: the whole board property set is loaded from the
                    // parsed bytes, and the chip property, if there is one, then loads its own
                    // part from the same bytes.
                    byte[] buff = null;
                    // When the block fails to parse, a failed completion is raised and the chain
                    // stops there.
                    if (TGProtocolParser.ParseOnePackageSBParameters((PackageRequestReadData)e.Request, out buff))
                    {
                        _scanBDprop.FromArray(buff);
                        if (_scanBDprop.ChipPropey != null)
                        {
                            _scanBDprop.ChipPropey.FromArray(buff,ref _scanBDprop);
                        }
                    }
                    else
                    {
                        if (null != CompleteScanBoardParamtersEvent)
                        {
                            CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgsNew(false, _requestData, _scanBDprop));
                        }
                        return;
                    }
                    // The chip property's type picks the next stage: a special-group register
                    // read, an LS chip parameter register read, or straight on to gamma or
                    // completion. The special-group test comes first, so a chip implementing both
                    // interfaces takes that path.
                    if ((_scanBDprop.ChipPropey != null)&&(_scanBDprop.ChipPropey is ISpecialGroupRegistor))
                    {
                        int Len = ((ISpecialGroupRegistor)_scanBDprop.ChipPropey).SpecialDataLen;
                        if(_scanBDprop.StandardLedModuleProp.DriverChipType==ChipType.Chip_MBI5850)
                        {
                            // For the MBI5850 driver the length is recomputed from the IC count;
                            // with ICNumber 16 it is 48 + 64 + 4 = 116 bytes.
                            Len=48+_scanBDprop.ICNumber*4+4;
                        }

                        uint registerAddr = ((ISpecialGroupRegistor)_scanBDprop.ChipPropey).SpecialRegisterAddr;
                        ReadScanner_SpecialGroupRegister(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, Len, registerAddr);
                    }
                    else if ((_scanBDprop.ChipPropey != null) && (_scanBDprop.ChipPropey is ILSChipParamRegistor))
                    {
                        int Len = ((ILSChipParamRegistor)_scanBDprop.ChipPropey).ReadPMDataLen;
                        uint registerAddr = ((ILSChipParamRegistor)_scanBDprop.ChipPropey).ReadPMDataRegisterAddr;
                         // Built the same way as ReadScanner_SpecialGroupRegister, with the
                         // address split into high and low words, but tagged for the LS chip
                         // branch and sized by ReadPMDataLen.
                         PackageRequestReadData request = new PackageRequestReadData(_portName, 254, e.Request.DesAddr,
                                1, e.Request.PortAddr, e.Request.ScanBoardAddr, (UInt16)(registerAddr >> 16 & 0xffff),
                                (UInt16)(registerAddr & 0xffff), 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_ILSChipParamRegister, Len, null, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete));
                         _serverProxy.SendRequestReadData(request);
                    }
                    else
                    {
                        // With no register stage, the chain goes straight to the gamma tables, or
                        // completes successfully if they are not wanted.
                        if (_IsNeedReadGammaTable)
                        {
                            _requestData = e.Request;
                            ReadScanBoardGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                        }
                        else
                        {
                            if (null != CompleteScanBoardParamtersEvent)
                            {
                                CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgsNew(true, _requestData, _scanBDprop));
                            }
                        }
                    }
                }
                else if (e.Request.Tag == "Read0X1BForOnePackageSBParameters")
                {
                    // Reply of the 0X1B read; DataLength bytes are copied out before decoding.
                    PackageRequestReadData request = e.Request as PackageRequestReadData;
                    byte[] data = new byte[request.DataLength];
                    Array.Copy(request.Data, data, data.Length);

                    // Only the ICND2055 and ICN2065 drivers are decoded; for any other driver type
                    // the data leaves _scanBDprop unchanged and the chain continues.
                    Parse2055Or2065ToUshort(data);
                    if (_IsNeedReadGammaTable)
                    {
                        _requestData = e.Request;
                        ReadScanBoardGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                    }
                    else
                    {
                        if (null != CompleteScanBoardParamtersEvent)
                        {
                            CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgsNew(true, _requestData, _scanBDprop));
                        }
                    }
                }
                else if (e.Request.Tag == "Read2200RegValue")
                {
                    PackageRequestReadData request = e.Request as PackageRequestReadData;
                    byte[] data = new byte[request.DataLength];
                    Array.Copy(request.Data, data, data.Length);
                    // From here the chain continues exactly as in the other register branches.
                    if (_IsNeedReadGammaTable)
                    {
                        _requestData = e.Request;
                        ReadScanBoardGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                    }
                    else
                    {
                        if (null != CompleteScanBoardParamtersEvent)
                        {
                            CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgsNew(true, _requestData, _scanBDprop));
                        }
                    }
                }
                else if (e.Request.Tag == STR_TAG_ISpecialRegister)
                {
                    // Special-group register reply; the raw Data goes to the chip property, which
                    // decodes it itself.
                    byte[] buff = (e.Request as PackageRequestReadData).Data;
                    if ((_scanBDprop.ChipPropey != null) && (_scanBDprop.ChipPropey is ISpecialGroupRegistor))
                    {
                        ((ISpecialGroupRegistor)_scanBDprop.ChipPropey).FromSpecialGroupBytes(buff);
                    }
                    // A special-group chain joins the gamma stage here, or completes successfully.
                    if (_IsNeedReadGammaTable)
                    {
                        ReadScanBoardGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                    }
                    else
                    {
                        if (null != CompleteScanBoardParamtersEvent)
                        {
                            CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgsNew(true, _requestData, _scanBDprop));
                        }
                    }
                }
                else if (e.Request.Tag == STR_TAG_ILSChipParamRegister)
                {
                    // LS chip register reply; decoding it also needs the module's DecType.
                    byte[] buff = (e.Request as PackageRequestReadData).Data;
                    if ((_scanBDprop.ChipPropey != null) && (_scanBDprop.ChipPropey is ILSChipParamRegistor))
                    {
                        ((ILSChipParamRegistor)_scanBDprop.ChipPropey).FromLSChipPMDataBytes(buff,_scanBDprop.StandardLedModuleProp.DecType);
                    }
                    if (_IsNeedReadGammaTable)
                    {
                        ReadScanBoardGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                    }
                    else
                    {
                        if (null != CompleteScanBoardParamtersEvent)
                        {
                            CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgsNew(true, _requestData, _scanBDprop));
                        }
                    }
                }
                else
                {
                    // Any tag not matched above is treated as a one-package parameter block and
                    // handled exactly like the DispalyAdjustment#ReadOnePackageSBParameters
                    // branch, including its parse-failure exit and its choice of register stage.
                    byte[] buff = null;
                    if (TGProtocolParser.ParseOnePackageSBParameters((PackageRequestReadData)e.Request, out buff))
                    {
                        _scanBDprop.FromArray(buff);
                        if (_scanBDprop.ChipPropey != null)
                        {
                            _scanBDprop.ChipPropey.FromArray(buff,ref _scanBDprop);
                        }
                    }
                    else
                    {
                        if (null != CompleteScanBoardParamtersEvent)
                        {
                            CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgsNew(false, _requestData, _scanBDprop));
                        }
                        return;
                    }
                    if ((_scanBDprop.ChipPropey != null) && (_scanBDprop.ChipPropey is ISpecialGroupRegistor))
                    {
                        int Len = ((ISpecialGroupRegistor)_scanBDprop.ChipPropey).SpecialDataLen;
                        if (_scanBDprop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
                        {
                            Len = 48 + _scanBDprop.ICNumber * 4 + 4;
                        }
                        uint registerAddr = ((ISpecialGroupRegistor)_scanBDprop.ChipPropey).SpecialRegisterAddr;
                        ReadScanner_SpecialGroupRegister(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, Len, registerAddr);
                    }
                    else if ((_scanBDprop.ChipPropey != null) && (_scanBDprop.ChipPropey is ILSChipParamRegistor))
                    {
                        int Len = ((ILSChipParamRegistor)_scanBDprop.ChipPropey).ReadPMDataLen;
                        uint registerAddr = ((ILSChipParamRegistor)_scanBDprop.ChipPropey).ReadPMDataRegisterAddr;
                        PackageRequestReadData request = new PackageRequestReadData(_portName, 254, e.Request.DesAddr,
                               1, e.Request.PortAddr, e.Request.ScanBoardAddr, (UInt16)(registerAddr >> 16 & 0xffff),
                               (UInt16)(registerAddr & 0xffff), 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_ILSChipParamRegister, Len, null, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete));
                        _serverProxy.SendRequestReadData(request);
                    }
                    else
                    {
                        if (_IsNeedReadGammaTable)
                        {
                            _requestData = e.Request;
                            ReadScanBoardGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                        }
                        else
                        {
                            if (null != CompleteScanBoardParamtersEvent)
                            {
                                CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgsNew(true, _requestData, _scanBDprop));
                            }
                        }
                    }
                }
            }
            else//读取数据出错
            {
                // A failed reply at any stage, gamma and register reads included, moves to the
                // next route and raises the begin event again. Values already parsed into
                // _scanBDprop are kept.
                _curReadParametersIndex++;
                // With three routes, failures move the index 0 → 1 → 2 → 3. The third failure
                // raises the failed completion because 3 is not below the count.
                if (_curReadParametersIndex < _readParamtersList.Count)
                {
                    if (null != BeginReadScanBoardParamtersEvent)
                    {
                        BeginReadScanBoardParamtersEvent(this, new BeginReadScanBoardParametersArgsNew(_portName, _readParamtersList[_curReadParametersIndex].SenderAddr, _readParamtersList[_curReadParametersIndex].PortAddr, _readParamtersList[_curReadParametersIndex].ScanBoardAddr, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete)));
                    }
                }
                else
                {
                    // If no completion handler is attached, running out of routes ends the read
                    // without any event.
                    if (null != CompleteScanBoardParamtersEvent)
                    {
                        if (null == _requestData)
                        {
                            _requestData = e.Request;
                        }
                        // Every route has failed, so the event reports false together with the
                        // last failed request.
                        CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgsNew(false, _requestData, _scanBDprop));
                    }
                }
            }

        }

        /// <summary>
        /// Picks the decoder by driver chip type; any other type leaves _scanBDprop unchanged.
        /// </summary>
        private void Parse2055Or2065ToUshort(byte[] data)
        {
            if (_scanBDprop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
            {
                Parse2055RegToUshort(data);
            }
            else if (_scanBDprop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
            {
                Parse2065RegToUshort(data);
            }
        }

        /// <summary>
        /// Decodes the ICND2055 register dump. Register index i takes the eight bytes starting at
        /// i*8: red at offsets 0-1, green at 2-3, blue at 4-5 and VRedProperty at 6-7, each a
        /// little-endian 16-bit value. The data must hold at least RegLength*8 bytes and reach
        /// index 222.
        /// </summary>
        private void Parse2055RegToUshort(byte[] data)
        {
            // Unlike the ICN2065 decoder, a missing chip property makes this return with nothing
            // decoded. ChipPropey must otherwise be a ChipICND2055RGBVExtendProperty, or the as
            // casts below yield null and the first access throws.
            if ((_scanBDprop == null) || (_scanBDprop.ChipPropey == null))
            {
                return;
            }
            ushort[] tmp;

            // VRedProperty's registers come from offsets 6 and 7 of each eight-byte group.
            tmp = new ushort[ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
            {
                // The low byte comes first: bytes 0x34 then 0x12 give 0x1234.
                tmp[i] = data[i * 8 + 6];
                tmp[i] = (ushort)(tmp[i] + (ushort)((data[i * 8 + 7]) << 8));
            }

            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).VRedProperty.RegValue = tmp;
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).VRedProperty.IsAdvancedMode = true;

            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[198]);
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[206]);
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable = GetCompensationEnable(data[214]);

            // The dark compensation flags set just above come from bit 1 of bytes 198, 206 and
            // 214, which is offset 6 of register groups 24, 25 and 26. This loop takes the red
            // values from offsets 0-1.
            tmp = new ushort[ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
            {
                tmp[i] = data[i * 8];
                tmp[i] = (ushort)(tmp[i] + (ushort)((data[i * 8 + 1]) << 8));
            }
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.IsAdvancedMode = true;
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.RegValue = tmp;

            // Green values come from offsets 2-3 of each group.
            tmp = new ushort[ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
            {
                tmp[i] = data[i * 8 + 2];
                tmp[i] = (ushort)(tmp[i] + (ushort)((data[i * 8 + 3]) << 8));
            }
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.IsAdvancedMode = true;
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.RegValue = tmp;

            // Blue values come from offsets 4-5 of each group.
            tmp = new ushort[ChipICND2055ExtendProperty.RegLength];
            for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
            {
                tmp[i] = data[i * 8 + 4];
                tmp[i] = (ushort)(tmp[i] + (ushort)((data[i * 8 + 5]) << 8));
            }
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.IsAdvancedMode = true;
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.RegValue = tmp;

            // All four channels have advanced mode forced on while ConvertDataAndProp derives
            // board values from them. Afterwards every channel's mode is set from bit 0 of byte
            // 222, the same bit for all four.
            ConvertDataAndProp();

            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);
            (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).VRedProperty.IsAdvancedMode = GetIsAdcancedMode(data[222]);
        }

        /// <summary>
        /// Decodes the ICN2065 register dump using the same eight-byte layout as the ICND2055
        /// decoder. A missing chip property is replaced by a new ChipICN2065RGBVExtendProperty; an
        /// existing one of another type makes the as casts yield null, and the first access throws.
        /// Unlike the 2055 decoder, no compensation or mode bits are read from the data.
        /// </summary>
        private void Parse2065RegToUshort(byte[] data)
        {
            if (_scanBDprop.ChipPropey == null)
            {
                _scanBDprop.ChipPropey = new ChipICN2065RGBVExtendProperty();
            }
            ushort[] tmp;

            tmp = new ushort[ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
            {
                tmp[i] = data[i * 8];
                tmp[i] = (ushort)(tmp[i] + (ushort)((data[i * 8 + 1]) << 8));
            }

            // Red's mode before decoding is saved and, after conversion, applied to all four
            // channels. The data never changes the mode, and green, blue and VRed take red's
            // value.
            bool IsAdvancedMode = (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.IsAdvancedMode;

            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.IsAdvancedMode = true;
            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.RegValue = tmp;

            tmp = new ushort[ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
            {
                tmp[i] = data[i * 8 + 2];
                tmp[i] = (ushort)(tmp[i] + (ushort)((data[i * 8 + 3]) << 8));
            }
            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.RegValue = tmp;
            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.IsAdvancedMode = true;

            tmp = new ushort[ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
            {
                tmp[i] = data[i * 8 + 4];
                tmp[i] = (ushort)(tmp[i] + (ushort)((data[i * 8 + 5]) << 8));
            }
            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.RegValue = tmp;
            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.IsAdvancedMode = true;

            tmp = new ushort[ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
            {
                tmp[i] = data[i * 8 + 6];
                tmp[i] = (ushort)(tmp[i] + (ushort)((data[i * 8 + 7]) << 8));
            }
            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).VRedProperty.RegValue = tmp;
            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).VRedProperty.IsAdvancedMode = true;

            // Runs while every channel is still forced into advanced mode, before the saved mode
            // is put back.
            ConvertDataAndProp();

            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.IsAdvancedMode = IsAdvancedMode;
            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.IsAdvancedMode = IsAdvancedMode;
            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.IsAdvancedMode = IsAdvancedMode;
            (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).VRedProperty.IsAdvancedMode = IsAdvancedMode;
        }

        /// <summary>
        /// Returns bit 1: 0x02 and 0x03 give true, while 0x01 and 0x04 give false.
        /// </summary>
        private bool GetCompensationEnable(byte data)
        {
            if (((data & 0x02) >> 1) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns bit 0: 0x01 and 0xFF give true, while 0x02 gives false.
        /// </summary>
        private bool GetIsAdcancedMode(byte data)
        {
            if ((data & 0x01) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Copies clock and timing values derived from the decoded channel registers into
        /// _scanBDprop, for the ICND2055 and ICN2065 drivers only. Both drivers store into the
        /// fields named for 2055, and red's clock values stand for all channels.
        /// </summary>
        private void ConvertDataAndProp()
        {

            if ((_scanBDprop != null) && (_scanBDprop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055))
            {
                _scanBDprop.GclkFreqP = (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkFreqP;
                _scanBDprop.GclkFreqM = (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkFreqM;
                _scanBDprop.GclkFreqN = (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkFreqN;
                _scanBDprop.RefNumPerVs = (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.Group_Num;
                // Worked example: DclkUnitCycle 5, P 4, M 2 and N 1 give 125.0 / 5 * 4 / (2 * 1) =
                // 50. The 125.0 literal makes the division floating-point, so a zero divisor gives
                // infinity or NaN rather than an exception.
                _scanBDprop.GCLKRate2055 = (float)(125.0 / _scanBDprop.DclkUnitCycle * _scanBDprop.GclkFreqP / (_scanBDprop.GclkFreqM * _scanBDprop.GclkFreqN));
                _scanBDprop.GclkNumFor2055 = (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkNum;

                // Takes the largest DclkNumPerScanRegPart of red, green and blue and adds
                // RowChangePoint; 100, 120 and 110 with RowChangePoint 8 give 128.
                int Temp = (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.DclkNumPerScanRegPart
                    > (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.DclkNumPerScanRegPart
                    ? (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.DclkNumPerScanRegPart
                    : (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.DclkNumPerScanRegPart;

                Temp = Temp > (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.DclkNumPerScanRegPart
                    ? Temp
                    : (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.DclkNumPerScanRegPart;

                _scanBDprop.DclkNumFor2055 = Temp + _scanBDprop.RowChangePoint;

                ushort RedValue31 = 0;
                ushort GreenValue31 = 0;
                ushort BlueValue31 = 0;

                // Each channel's TwentyNineRegValue is passed to TwentyEightRegValueConvert. The
                // value written to the last argument becomes that channel's gain, both on the
                // board and on the channel property.
                ushort RedTemp = (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.TwentyNineRegValue;
                (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.TwentyEightRegValueConvert(true, ref RedTemp, ref RedValue31);

                ushort GreenTemp = (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.TwentyNineRegValue;
                (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.TwentyEightRegValueConvert(true, ref GreenTemp, ref GreenValue31);

                ushort BlueTemp = (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.TwentyNineRegValue;
                (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.TwentyEightRegValueConvert(true, ref BlueTemp, ref BlueValue31);

                _scanBDprop.RedGain = RedValue31;
                _scanBDprop.GreenGain = GreenValue31;
                _scanBDprop.BlueGain = BlueValue31;

                (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.Gain = RedValue31;
                (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.Gain = GreenValue31;
                (_scanBDprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.Gain = BlueValue31;

            }
            else if ((_scanBDprop != null) && (_scanBDprop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065))
            {
                // Same derivation as the ICND2055 branch, read from the ICN2065 property type.
                _scanBDprop.GclkFreqP = (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkFreqP;
                _scanBDprop.GclkFreqM = (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkFreqM;
                _scanBDprop.GclkFreqN = (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkFreqN;
                _scanBDprop.RefNumPerVs = (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Group_Num;
                _scanBDprop.GCLKRate2055 = (float)(125.0 / _scanBDprop.DclkUnitCycle * _scanBDprop.GclkFreqP / (_scanBDprop.GclkFreqM * _scanBDprop.GclkFreqN));
                _scanBDprop.GclkNumFor2055 = (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkNum;

                int Temp = (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.DclkNumPerScanRegPart
                    > (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.DclkNumPerScanRegPart
                    ? (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.DclkNumPerScanRegPart
                    : (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.DclkNumPerScanRegPart;

                Temp = Temp > (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.DclkNumPerScanRegPart
                    ? Temp
                    : (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.DclkNumPerScanRegPart;

                _scanBDprop.DclkNumFor2055 = Temp + _scanBDprop.RowChangePoint;

                ushort RedValue31 = 0;
                ushort GreenValue31 = 0;
                ushort BlueValue31 = 0;

                ushort RedTemp = (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.TwentyNineRegValue;
                (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.TwentyEightRegValueConvert(true, ref RedTemp, ref RedValue31);

                ushort GreenTemp = (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.TwentyNineRegValue;
                (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.TwentyEightRegValueConvert(true, ref GreenTemp, ref GreenValue31);

                ushort BlueTemp = (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.TwentyNineRegValue;
                (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.TwentyEightRegValueConvert(true, ref BlueTemp, ref BlueValue31);

                _scanBDprop.RedGain = RedValue31;
                _scanBDprop.GreenGain = GreenValue31;
                _scanBDprop.BlueGain = BlueValue31;

                (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Gain = RedValue31;
                (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.Gain = GreenValue31;
                (_scanBDprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.Gain = BlueValue31;
            }
        }



        /// <summary>
        /// Builds the full route list in stages, skipping duplicates of all four fields: scan board
        /// 0 on each port of the screen, then boards 1 to LoadScannerCount - 1 on the first port
        /// entry only, then redundancy slave copies. Example: entries (sender 0, port 0, three
        /// boards) and (sender 0, port 1) give (0,0,0), (0,1,0), (0,0,1) and (0,0,2). A pair with
        /// master (0,0) and slave (1,0) then appends (1,0,0), (1,0,1) and (1,0,2).
        /// </summary>
        private ReadScanBoardParametersResult GetScanBoardAddrListForRead()
        {
            if(null==_screenInfo)
            {
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }

            List<ScreenPortAddrInfo> screenPortAddrList;
            // A screen with no port entries returns ScreenInfoInvalid.
            _screenInfo.GetScreenPortAddrInfo(out screenPortAddrList);
            if((null==screenPortAddrList)||(0==screenPortAddrList.Count))
            {
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }

            _readParamtersList = new List<ScanBoardAddrInfo>();
            for (int i = 0; i < screenPortAddrList.Count; i++ )
            {
                if(_readParamtersList.Count>=MaxReadParamtersSBCount)
                {
                    break;
                }
                // Entries with sender index 255 are skipped.
                if(255==screenPortAddrList[i].SenderIndex)
                {
                    continue;
                }

                _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                _oneScanBoardAddrTemp.CommPort = _portName;
                _oneScanBoardAddrTemp.SenderAddr = screenPortAddrList[i].SenderIndex;
                _oneScanBoardAddrTemp.PortAddr = screenPortAddrList[i].PortIndex;
                _oneScanBoardAddrTemp.ScanBoardAddr = 0;
                ScanBoardAddrInfo temp = _readParamtersList.Find(delegate(ScanBoardAddrInfo a)
                    {
                        if ((a.CommPort == _oneScanBoardAddrTemp.CommPort) 
                            && (a.PortAddr == _oneScanBoardAddrTemp.PortAddr) 
                            && (a.ScanBoardAddr == _oneScanBoardAddrTemp.ScanBoardAddr) 
                            && (a.SenderAddr == _oneScanBoardAddrTemp.SenderAddr))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                        
                    });
                if (null == temp)
                {
                    _readParamtersList.Add(_oneScanBoardAddrTemp);
                }
            }

            if (_readParamtersList.Count < MaxReadParamtersSBCount)
            {
                // Extra boards are added only for screenPortAddrList[0]. Starting at 1 avoids
                // repeating board 0, which the first stage already added, and if that entry's
                // sender index is 255 this loop adds nothing.
                for (int i = 1; i < screenPortAddrList[0].LoadScannerCount; i++)
                {
                    if (_readParamtersList.Count >= MaxReadParamtersSBCount)
                    {
                        break;
                    }
                    if (255 == screenPortAddrList[0].SenderIndex)
                    {
                        continue;
                    }

                    _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                    _oneScanBoardAddrTemp.CommPort = _portName;
                    _oneScanBoardAddrTemp.SenderAddr = screenPortAddrList[0].SenderIndex;
                    _oneScanBoardAddrTemp.PortAddr = screenPortAddrList[0].PortIndex;
                    _oneScanBoardAddrTemp.ScanBoardAddr = (ushort)i;
                    ScanBoardAddrInfo temp = _readParamtersList.Find(delegate(ScanBoardAddrInfo a)
                    {
                        if ((a.CommPort == _oneScanBoardAddrTemp.CommPort)
                            && (a.PortAddr == _oneScanBoardAddrTemp.PortAddr)
                            && (a.ScanBoardAddr == _oneScanBoardAddrTemp.ScanBoardAddr)
                            && (a.SenderAddr == _oneScanBoardAddrTemp.SenderAddr))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    });
                    if (null == temp)
                    {
                        _readParamtersList.Add(_oneScanBoardAddrTemp);
                    }
                }
            }
            
            // An empty list here, for example when every entry had sender index 255, ends the
            // build with ScreenInfoInvalid.
            if (_readParamtersList.Count < MaxReadParamtersSBCount)
            {
                if (!(_readParamtersList.Count > 0))
                {
                    return ReadScanBoardParametersResult.ScreenInfoInvalid;
                }

                for (int i = 0; i < MaxReadParamtersSBCount; i++)
                {
                    if (_readParamtersList.Count >= MaxReadParamtersSBCount)
                    {
                        break;
                    }

                    _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                    _oneScanBoardAddrTemp.CommPort = _portName;
                    _oneScanBoardAddrTemp.SenderAddr = _readParamtersList[0].SenderAddr;
                    _oneScanBoardAddrTemp.PortAddr = _readParamtersList[0].PortAddr;
                    _oneScanBoardAddrTemp.ScanBoardAddr = _readParamtersList[0].ScanBoardAddr;
                    ScanBoardAddrInfo temp = _readParamtersList.Find(delegate(ScanBoardAddrInfo a)
                    {
                        if ((a.CommPort == _oneScanBoardAddrTemp.CommPort)
                            && (a.PortAddr == _oneScanBoardAddrTemp.PortAddr)
                            && (a.ScanBoardAddr == _oneScanBoardAddrTemp.ScanBoardAddr)
                            && (a.SenderAddr == _oneScanBoardAddrTemp.SenderAddr))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    });
                    if (null == temp)
                    {
                        _readParamtersList.Add(_oneScanBoardAddrTemp);
                    }
                }
            }

            // Redundancy stage: each route whose sender and port match a master gets a slave copy
            // with the same scan board appended. The loop bound is re-read on every pass, so
            // appended copies are scanned too, and this stage does not check
            // MaxReadParamtersSBCount.
            if (null != _senderRedundancyInfo)
            {
                for (int i = 0; i < _readParamtersList.Count; i++)
                {
                    for (int j = 0; j < _senderRedundancyInfo.Count; j++)
                    {
                        if (_senderRedundancyInfo[j].MasterSenderIndex == _readParamtersList[i].SenderAddr
                            && _senderRedundancyInfo[j].MasterPortIndex == _readParamtersList[i].PortAddr)
                        {
                            _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                            _oneScanBoardAddrTemp.CommPort = _portName;
                            _oneScanBoardAddrTemp.SenderAddr = _senderRedundancyInfo[j].SlaveSenderIndex;
                            _oneScanBoardAddrTemp.PortAddr = _senderRedundancyInfo[j].SlavePortIndex;
                            _oneScanBoardAddrTemp.ScanBoardAddr = _readParamtersList[i].ScanBoardAddr;
                            ScanBoardAddrInfo temp = _readParamtersList.Find(delegate(ScanBoardAddrInfo a)
                            {
                                if ((a.CommPort == _oneScanBoardAddrTemp.CommPort)
                                    && (a.PortAddr == _oneScanBoardAddrTemp.PortAddr)
                                    && (a.ScanBoardAddr == _oneScanBoardAddrTemp.ScanBoardAddr)
                                    && (a.SenderAddr == _oneScanBoardAddrTemp.SenderAddr))
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }

                            });
                            if (null == temp)
                            {
                                _readParamtersList.Add(_oneScanBoardAddrTemp);
                            }
                            // Only the first matching redundancy pair is used for each route.
                            break;
                        }
                    }
                }
            }
            return ReadScanBoardParametersResult.OK;
        }

        /// <summary>
        /// Lighter route list: scan board 0 on each port of the screen, capped and deduplicated as
        /// in GetScanBoardAddrListForRead, then redundancy slave copies.
        /// </summary>
        private ReadScanBoardParametersResult GetOneScreenScanBoardAddrListForRead()
        {
            if (null == _screenInfo)
            {
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }

            List<ScreenPortAddrInfo> screenPortAddrList;
            _screenInfo.GetScreenPortAddrInfo(out screenPortAddrList);
            if ((null == screenPortAddrList) || (0 == screenPortAddrList.Count))
            {
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }

            _readParamtersList = new List<ScanBoardAddrInfo>();
            for (int i = 0; i < screenPortAddrList.Count; i++)
            {
                if (_readParamtersList.Count >= MaxReadParamtersSBCount)
                {
                    break;
                }
                if (255 == screenPortAddrList[i].SenderIndex)
                {
                    continue;
                }

                _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                _oneScanBoardAddrTemp.CommPort = _portName;
                _oneScanBoardAddrTemp.SenderAddr = screenPortAddrList[i].SenderIndex;
                _oneScanBoardAddrTemp.PortAddr = screenPortAddrList[i].PortIndex;
                _oneScanBoardAddrTemp.ScanBoardAddr = 0;
                ScanBoardAddrInfo temp = _readParamtersList.Find(delegate(ScanBoardAddrInfo a)
                {
                    if ((a.CommPort == _oneScanBoardAddrTemp.CommPort)
                        && (a.PortAddr == _oneScanBoardAddrTemp.PortAddr)
                        && (a.ScanBoardAddr == _oneScanBoardAddrTemp.ScanBoardAddr)
                        && (a.SenderAddr == _oneScanBoardAddrTemp.SenderAddr))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                });
                if (null == temp)
                {
                    _readParamtersList.Add(_oneScanBoardAddrTemp);
                }
            }

            // An empty list returns ScreenInfoInvalid.
            if (_readParamtersList.Count < MaxReadParamtersSBCount)
            {
                if (!(_readParamtersList.Count > 0))
                {
                    return ReadScanBoardParametersResult.ScreenInfoInvalid;
                }
            }

            if (null != _senderRedundancyInfo)
            {
                for (int i = 0; i < _readParamtersList.Count; i++)
                {
                    for (int j = 0; j < _senderRedundancyInfo.Count; j++)
                    {
                        if (_senderRedundancyInfo[j].MasterSenderIndex == _readParamtersList[i].SenderAddr
                            && _senderRedundancyInfo[j].MasterPortIndex == _readParamtersList[i].PortAddr)
                        {
                            _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                            _oneScanBoardAddrTemp.CommPort = _portName;
                            _oneScanBoardAddrTemp.SenderAddr = _senderRedundancyInfo[j].SlaveSenderIndex;
                            _oneScanBoardAddrTemp.PortAddr = _senderRedundancyInfo[j].SlavePortIndex;
                            _oneScanBoardAddrTemp.ScanBoardAddr = _readParamtersList[i].ScanBoardAddr;

                            // Unlike the full builder, slave copies are appended without a
                            // duplicate check, so two masters mapped to the same slave produce
                            // repeated routes.
                            _readParamtersList.Add(_oneScanBoardAddrTemp);
                            break;
                        }
                    }
                }
            }
            return ReadScanBoardParametersResult.OK;
        }

        /// <summary>
        /// Formats a route as a dash-joined key; "COM3", 1, 2 and 5 give "COM3-1-2-5".
        /// </summary>
        private String GetScanBoardAddrStr(String commPort, byte senderIndex, byte portIndex, uint scanBoardIndex)
        {
            return commPort + "-" + senderIndex.ToString() + "-" + portIndex.ToString() + "-" + scanBoardIndex.ToString();
        }
        #endregion
    }
}
