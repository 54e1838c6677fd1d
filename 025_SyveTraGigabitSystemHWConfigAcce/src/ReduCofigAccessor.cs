/*
 * Copies port settings from master sender cards onto their paired slave sender cards, then writes
 * a backup table that describes each pairing. SendReduInfo sends one master/slave flag write per
 * SenderRedundancyInfo entry. When the last of these succeeds, RequestComplete starts a read
 * chain: it pulls each master's parameter, port, position and scanner-count blocks, plus the
 * free-routing and virtual-pixel blocks when enabled, into SenderHWInfo buffers, one sender at a
 * time from the head of _senderList. Once every master has been read, SetSlaveInfo builds the
 * slave buffers from those blocks and SendSpecfySenderInfo writes them to each slave; the final
 * write carries the tag that triggers SendHareWareBackupInfos. Each step after the flag writes is
 * chosen by the tag of the reply that just arrived, so the handlers share the class fields and
 * must run in this order, and the caller learns the outcome only through the CompleteWriteConfig
 * callback.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.DataClass;
using System.Threading;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Uses _serverProxy and _selectedPortName from HWConfigAccessorBase for every device request.
    /// All progress of a run is kept in instance fields rather than passed along, so one instance
    /// carries one run at a time.
    /// </summary>
    public class ReduCofigAccessor : HWConfigAccessorBase
    {
        #region 变量字段
        /// <summary>
        /// Passed as the second argument of every PackageRequestReadData and
        /// PackageRequestWriteData built directly in this class; the TGProtocolParser helpers take
        /// no such value.
        /// </summary>
        private const byte COMPUTER_ADDR = 0xFE;
        /// <summary>
        /// Block addresses are written as 32-bit values whose upper and lower 16 bits match the
        /// pair of values the requests below pass. For example, PARAMETER16_BASE_ADDR 0x02000100
        /// matches the second parameter read at 0x0200 with offset 256.
        /// </summary>
        private const uint PARAMETER_BASE_ADDR = 0x02000000;
        private const uint PARAMETER16_BASE_ADDR = 0x02000100;
        /// <summary>
        /// 256 bytes, the size of each parameter block read and written. ParametsInfo holds one
        /// block, or two (512 bytes) when the second block is also read.
        /// </summary>
        private const int PARAMETER_LENGHT = 0x100;
        private const uint PARAMETER32_BASE_ADDR = 0x02010040;
        /// <summary>
        /// 80 bytes of the 32-port state block. GetPortLocSizeStartIndex also uses this value as
        /// the start offset for ports 0 to 3 in the parameter block, so port 0 starts at 80 and
        /// port 3 at 107.
        /// </summary>
        private const int PARAMETER32_LENGHT = 0x50;
        private const uint PARAMETER32_PortDVI_ADDR = 0x02010140;
        /// <summary>
        /// 192 bytes read into B16PortDVIInfo, which UpdatePortDVIInfo indexes by port minus 16.
        /// </summary>
        private const int PARAMETER32PortDVI_LENGHT = 0xC0;
        private const uint PARAMETER32_Port_ADDR = 0x02010240;
        /// <summary>
        /// 512 bytes read into Offset32Info, where ports 16 and up keep 9-byte entries starting at
        /// offset 0.
        /// </summary>
        private const int PARAMETER32Port_LENGHT = 0x200;

        /// <summary>
        /// The high word 0x0310 is the block ReadScannerNumInfo reads; the length it requests grows
        /// past 0x200 when there are more than 8 ports.
        /// </summary>
        private const uint LOADED_CARDNUM_BASE_ADDR = 0x3100000;
        private const int LOADED_CARDNUM_LENGHT = 0x200;
        /// <summary>
        /// 4096 bytes of position data per port. Reads request this times the port count, and
        /// GetScanBoardLocSizeMap places port n at n * 4096.
        /// </summary>
        private const uint POSITION_BASE_ADDR = 0x3000000;
        private const int POSITION_DATA_LEN = 4096;
        /// <summary>
        /// 256 bytes of freed count data, read at 0x0203 by ReadFreedRouteCountInfo, with 2 bytes
        /// per port.
        /// </summary>
        private const uint FREEDCOUNT_ADDR = 0x02030000;
        private const int FREEDCOUNT_LEN = 0x100;
        /// <summary>
        /// 16384 bytes of freed topology per port. Reads request this times the sender's port
        /// count, and GetFreedTopologyStartIndex places port n at n * 16384.
        /// </summary>
        private const uint FREEDLOAD_ADDR = 0x03200000;
        private const int FREEDLOAD_LEN = 0x4000;

        /// <summary>
        /// Low word 0x01EC is 492, the offset used for the 4-byte ScreenWHInfo read and write.
        /// </summary>
        private const uint SCREEN_WH_ADDR = 0x020001EC;

        /// <summary>
        /// Low word 0 is where the 1-byte VirtualPixelMode is read and written.
        /// </summary>
        private const uint VIRTUALPIXEL_ADDR = 0x02820000;
        private const int VIRTUALPIXEL_LEN = 1;

        /// <summary>
        /// Offsets 0x241 to 0x244 in block 0x0282 hold the four 1-byte VP light values that
        /// ReadVirtualPixelInfo reads and SendSpecfySenderInfo writes back.
        /// </summary>
        private const uint VIRTUALPIXEL4L_ADDR = 0x02820241;
        private const uint VIRTUALPIXEL3L_ADDR = 0x02820242;
        private const uint VIRTUALPIXEL6L_ADDR = 0x02820243;
        private const uint VIRTUALPIXEL8L_ADDR = 0x02820244;

        /// <summary>
        /// Slave equals 128, i.e. 0x80, the same byte CopyPortInfo writes into a slave port's flag
        /// position.
        /// </summary>
        private enum ReduType
        {
            Master = 0,
            Slave = 128
        }
        

        //读取冗余配置信息
        private const string _readRedu32Tag = "ReadSender32ReduInfo";
        /// <summary>
        /// Each request carries one of these tag strings, and RequestComplete picks its next step
        /// by comparing the reply's tag, so every tag value must stay distinct.
        /// </summary>
        private const string _port32InfoTag = "Port32Info";
        private const string _portDVIInfoTag = "ReadPortDVIInfo";

        //写冗余信息
        private const string _writeRedu32Tag = "WriteRedu32Tag";
        /// <summary>
        /// Write tags for the 32-port blocks. Their success needs no follow-up; only their failure
        /// is handled.
        /// </summary>
        private const string _writeport32InfoTag = "Writeport32InfoTag";
        private const string _writePortDVIInfoTag = "WritePortDVIInfo";

        //读取发送卡硬件配置信息--
        private const string _readParamsTag = "ReadSenderParameters";
        /// <summary>
        /// _readParamsTag drives the read chain for a sender, while _readParams16Tag only appends
        /// the second 256 bytes to ParametsInfo.
        /// </summary>
        private const string _readParams16Tag = "ReadSender16Parameters";
        private const string _readLoadedNumTag = "ReadSenderLoadedInfo";
        private const string _readPositionTag = "ReadScannerPositionInfo";
        /// <summary>
        /// The two freed reads run only when _isFreeRouting is set, after the position read.
        /// </summary>
        private const string _readFreedInfoTag1 = "ReadFreedInfoTag1";
        private const string _readFreedInfoTag2 = "ReadFreedInfoTag2";
        /// <summary>
        /// The four light reads and the mode read are sent together, and only the mode reply
        /// advances the chain.
        /// </summary>
        private const string _readVP4LightTag = "ReadVP4LightTag";
        private const string _readVP3LightTag = "ReadVP3LightTag";
        private const string _readVP6LightTag = "ReadVP6LightTag";
        private const string _readVP8LightTag = "ReadVP8LightTag";
        private const string _readVirtualPixelTag = "ReadVirtualPixelTag";

        private const string _readScreenWHTag = "ReadScreenWHTag";

        //写入发送卡硬件配置信息--
        private const string _writeParamsTag = "WriteSenderParameters";
        private const string _writeParams16Tag = "WriteSender16Parameters";
        private const string _writeLoadedNumTag = "WriteSenderLoadedInfo";
        private const string _writePositionTag = "WriteScannerPositionInfo";
        private const string _writeFreedInfoTag1 = "WriteFreedInfoTag1";
        private const string _writeFreedInfoTag2 = "WriteFreedInfoTag2";

        /// <summary>
        /// Every flag write except the last uses _writeMasterFlag. Only the last uses
        /// _writeMasterFlagComplete, whose success starts the read phase.
        /// </summary>
        private const string _writeMasterFlag = "WriteMasterFlag";
        private const string _writeMasterFlagComplete = "WriteMasterFlagComplete";
        /// <summary>
        /// Carried by the loaded-info write of the last slave; its success starts the backup table
        /// write.
        /// </summary>
        private const string _writeReduComplete = "WriteReduComplete";
        /// <summary>
        /// Tag of the backup table write, whose success reports Succeed. The follow-up writes in
        /// SendHareWareBackupInfos reuse it but have no completion handler.
        /// </summary>
        private const string _WriteHardWareBackupFlagComplete = "WriteHardWareBackupFlagComplete";

        private const string _writeScreenWHTag = "_writeScreenWHTag";

        private const string _writeVirtualPixelTag = "WriteVirtualPixelTag";
        private const string _writeVP4LightTag = "WriteVP4LightTag";
        private const string _writeVP3LightTag = "WriteVP3LightTag";
        private const string _writeVP6LightTag = "WriteVP6LightTag";
        private const string _writeVP8LightTag = "WriteVP8LightTag";

        /// <summary>
        /// Entries of the current run, stored by reference from SendReduInfo. SetSlaveInfo and
        /// GetSenderList read it, and SendHareWareBackupInfos sorts it in place, so the caller's
        /// list ends up ordered by master sender and port.
        /// </summary>
        List<SenderRedundancyInfo> _senderReduInfoList;
        //结束回调
        CompleteWriteConfig _callBack;
        /// <summary>
        /// Reset at the start of each run and set by any failed tagged request. It is checked only
        /// when the _writeReduComplete reply arrives, to skip the backup table.
        /// </summary>
        bool _hasWriteError = false;

        /// <summary>
        /// Queue of master sender indexes still to be read. Element 0 is the sender whose replies
        /// are being stored, and it is removed once its last block arrives.
        /// </summary>
        List<byte> _senderList = new List<byte>();
        /// <summary>
        /// Blocks read from each master sender, keyed by sender index and filled as replies for
        /// _senderList[0] arrive.
        /// </summary>
        Dictionary<byte, SenderHWInfo> _masterSenderInfoDict = new Dictionary<byte, SenderHWInfo>();
        /// <summary>
        /// Buffers for each slave sender; SetSlaveInfo builds them from master copies and
        /// SendSpecfySenderInfo writes them.
        /// </summary>
        Dictionary<byte, SenderHWInfo> _slaveSenderInfoDict = new Dictionary<byte, SenderHWInfo>();

        /// <summary>
        /// Set by SendReduInfo from the screen state or from the sender function list. When true,
        /// the freed blocks are read after the position block and are also written to the slaves.
        /// </summary>
        bool _isFreeRouting = false;
        /// <summary>
        /// Taken from the sender function list. When true, the virtual-pixel bytes are read from
        /// masters and written to slaves.
        /// </summary>
        bool _isSupportVirtualPixel = false;
        /// <summary>
        /// True when the maximum port count exceeds 16; it selects the three-read 32-port chain
        /// after the parameter read.
        /// </summary>
        bool _isReadAfter16Ports = false;
        /// <summary>
        /// Maximum port count found in ReadSpecifySenderInfo; ReadScannerNumInfo sizes the
        /// loaded-info read from it.
        /// </summary>
        int _maxPortNum = 0;

        /// <summary>
        /// When true, SendReduInfo takes the free-routing flag from _isScreenFreeRouteState instead
        /// of asking the sender.
        /// </summary>
        bool _isUseScreenState = false;
        bool _isScreenFreeRouteState = false;

        /// <summary>
        /// Result of GetSenderFunction; null when the query reported failure.
        /// </summary>
        Dictionary<SenderFunctionListEnum, bool> _senderFunc = null;
        #endregion

        #region 构造方法
        /// <summary>
        /// isFreeRouting is only stored here, and it takes effect only when isUseScreenState is
        /// also true.
        /// </summary>
        public ReduCofigAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName, bool isFreeRouting = false, bool isUseScreenState = false): base(serverProxy, selectedPortName)
        {
            this._isScreenFreeRouteState = isFreeRouting;
            this._isUseScreenState = isUseScreenState;
        }
        #endregion

        #region 发送冗余信息
        /// <summary>
        /// Starts a run. Only the function list query is waited on here; the rest of the work
        /// happens in reply handlers, and the outcome arrives through callBack.
        /// </summary>
        public void SendReduInfo(List<SenderRedundancyInfo> reduInfoList, CompleteWriteConfig callBack)
        {
            _senderReduInfoList = reduInfoList;
            _callBack = callBack;
            _hasWriteError = false;

            // An empty list reports Succeed at once, with no device traffic, and leaves the
            // feature flags unchanged.
            if (reduInfoList.Count == 0)
            {
                InvokeCallBack(WriteConfigRes.Succeed);
                return;
            }
            // GetSenderFunction blocks until the sender replies. It must come before
            // GetVirtualPixelState and GetFreedRouteState, which both read _senderFunc.
            _senderFunc = GetSenderFunction();
            _isSupportVirtualPixel = GetVirtualPixelState();
            if (this._isUseScreenState)
            {
                this._isFreeRouting = this._isScreenFreeRouteState;
            }
            else
            {
                this._isFreeRouting = GetFreedRouteState();
            }
           
            // Example: with three entries, entries 0 and 1 go out with _writeMasterFlag and entry
            // 2 with _writeMasterFlagComplete, so only the last reply starts the slave phase.
            string writeMaster = _writeMasterFlag;
            for (int i = 0; i < reduInfoList.Count; i++)
            {
                if (i == (reduInfoList.Count - 1))
                {
                    writeMaster = _writeMasterFlagComplete;
                }
                SenderRedundancyInfo reduInfo = reduInfoList[i];
                // Builds the flag write for the entry's master sender and port through
                // TGProtocolParser.SetMasterOrSlave, passing this class's handlers so that the
                // reply reaches RequestComplete.
                PackageRequestWriteData request = TGProtocolParser.SetMasterOrSlave(_selectedPortName, reduInfo.MasterSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, writeMaster, false, reduInfo.MasterPortIndex, true, BeginRequestDealing, CompleteRequestDealing, false, "MasterOrBackUpSateConfig");
                _serverProxy.SendRequestWriteData(request);

                CustomTransform.Delay(20, 1);
            }
        }

        /// <summary>
        /// Passed wherever a begin handler is needed; it does nothing.
        /// </summary>
        void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
        }

        /// <summary>
        /// Forwards the reply's results and tag to RequestComplete and ignores a reply that has no
        /// request. The lambda handlers in the read methods also end here after their own check.
        /// </summary>
        void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request != null)
            {
                string tag = e.Request.Tag;
                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, tag, e.Request);
            }
        }

        /// <summary>
        /// Central dispatcher. On success it stores the reply's data for the head of _senderList
        /// and issues the next request of the chain. On failure of any known tag it logs, sets
        /// _hasWriteError and reports CommunicateError.
        /// </summary>
        void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            if ((ackType == AckResults.CMD_SUCCESS) && (comRes == CommResults.RESULT_OK) && (packageRes == PackageResults.ok))
            {
                // Only the last flag write leads anywhere; success of the earlier ones needs no
                // action.
                if (strTag == _writeMasterFlagComplete)
                {
                    SendSlaveReduInfo();
                }
                else if (strTag == _readParamsTag)
                {
                    // Copies the first DataLength bytes of Data into a new array, so the stored
                    // block has exactly the reply's length.
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] parameters = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, parameters, readRequest.DataLength);
                    _masterSenderInfoDict[_senderList[0]].ParametsInfo = parameters;

                    // Picks the next step. More than 16 ports starts the 32-port chain, which
                    // later joins the virtual-pixel or scanner-count read. Otherwise,
                    // virtual-pixel support goes to ReadVirtualPixelInfo, and without it the chain
                    // goes straight to ReadScannerNumInfo.
                    if (_isReadAfter16Ports)
                    {
                        ReadAfter16PortState(_senderList[0]);
                    }
                    else if (_isSupportVirtualPixel)
                    {
                        ReadVirtualPixelInfo(_senderList[0]);
                    }
                    else
                    {
                        ReadScannerNumInfo(_senderList[0]);
                    }
                }
                else if (strTag == _readParams16Tag)
                {
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;

                    // Appends the second block after the first; for example, 256 + 256 gives a
                    // 512-byte ParametsInfo with these bytes at 256..511. ParametsInfo must
                    // already hold the first block when this reply arrives, since the two reads
                    // are sent back to back. This branch does not advance the chain.
                    int offset = _masterSenderInfoDict[_senderList[0]].ParametsInfo.Length;
                    int dataSizeLen = offset + readRequest.DataLength;
                    Array.Resize(ref _masterSenderInfoDict[_senderList[0]].ParametsInfo, dataSizeLen);
                    Array.Copy(readRequest.Data, 0, _masterSenderInfoDict[_senderList[0]].ParametsInfo, offset, readRequest.DataLength);
                }
                else if (strTag == _readScreenWHTag)
                {
                    // Stored only; the chain is driven by the parameter read, not by this reply.
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] readScreenWHData = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, readScreenWHData, readRequest.DataLength);
                    _masterSenderInfoDict[_senderList[0]].ScreenWHInfo = readScreenWHData;
                }
                else if (strTag == _readRedu32Tag)
                {
                    // First of the 32-port reads; it continues with the DVI block.
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    _masterSenderInfoDict[_senderList[0]].Redu32Info = data;
                    ReadAfter16PortDVI(_senderList[0]);
                }
                else if (strTag == _portDVIInfoTag)
                {
                    // Continues with the port block, the last of the 32-port reads.
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    _masterSenderInfoDict[_senderList[0]].B16PortDVIInfo = data;
                    ReadAfter16PortAddr(_senderList[0]);
                }
                else if (strTag == _port32InfoTag)

                {
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    // After the 32-port blocks, the chain joins the same path as the case without
                    // them.
                    _masterSenderInfoDict[_senderList[0]].Offset32Info = data;

                    if (_isSupportVirtualPixel)
                    {
                        ReadVirtualPixelInfo(_senderList[0]);
                    }
                    else
                    {
                        ReadScannerNumInfo(_senderList[0]);
                    }
                }

                else if (strTag == _readVP4LightTag)
                {
                    // The four light replies are stored without advancing the chain. The mode
                    // read, which ReadVirtualPixelInfo sends last, is what moves it on.
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    _masterSenderInfoDict[_senderList[0]].VP4Light = data;
                }
                else if (strTag == _readVP3LightTag)
                {
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    _masterSenderInfoDict[_senderList[0]].VP3Light = data;
                }
                else if (strTag == _readVP6LightTag)
                {
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    _masterSenderInfoDict[_senderList[0]].VP6Light = data;
                }
                else if (strTag == _readVP8LightTag)
                {
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    _masterSenderInfoDict[_senderList[0]].VP8Light = data;
                }
                else if (strTag == _readVirtualPixelTag)
                {
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    // The mode reply closes the virtual-pixel step and continues with the
                    // scanner-count read.
                    _masterSenderInfoDict[_senderList[0]].VirtualPixelMode = data;

                    ReadScannerNumInfo(_senderList[0]);
                }

                else if (strTag == _readLoadedNumTag)
                {
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    // The scanner-count reply continues with the position read.
                    _masterSenderInfoDict[_senderList[0]].LoadedInfo = data;

                    ReadScannerPositionInfo(_senderList[0]);
                }
                else if (strTag == _readPositionTag)
                {
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    _masterSenderInfoDict[_senderList[0]].PositionInfo = data;
                    //如果是媒介发送卡，有两个异型信息，继续读取，否则

                    if (_isFreeRouting)
                    {
                        // With free routing, two more reads follow before this sender is done, and
                        // the queue then advances in the _readFreedInfoTag2 branch instead.
                        ReadFreedRouteCountInfo(_senderList[0]);
                    }
                    else
                    {
                        // The head sender is complete, so it is dropped and the next is read. Once
                        // the queue is empty, every slave is built and written.
                        _senderList.RemoveAt(0);
                        if (_senderList.Count > 0)
                        {
                            ReadSpecifySenderInfo(_senderList[0]);

                        }
                        else
                        {
                            // If the slave data cannot be built, nothing is written to the slaves
                            // and CommunicateError is reported.
                            if (!SetSlaveInfo(_masterSenderInfoDict, ref _slaveSenderInfoDict))
                            {
                                InvokeCallBack(WriteConfigRes.CommunicateError);
                                return;
                            }
                            // Marks the final slave so its last write carries _writeReduComplete;
                            // for example, slaves 5 and 7 give isLast false for 5 and true for 7.
                            int i = 0;
                            foreach (byte senderIndex in _slaveSenderInfoDict.Keys)
                            {
                                bool isLast = false;
                                if (i == (_slaveSenderInfoDict.Count - 1))
                                {
                                    isLast = true;
                                }
                                SendSpecfySenderInfo(senderIndex, _slaveSenderInfoDict, isLast);
                                i++;
                            }
                        }
                    }
                }
                else if (strTag == _readFreedInfoTag1)
                {
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    // The freed count reply continues with the freed topology read.
                    _masterSenderInfoDict[_senderList[0]].FreedScanCountInfo = data;
                    ReadFreedRouteLoadInfo(_senderList[0]);
                }
                else if (strTag == _readFreedInfoTag2)
                {
                    PackageRequestReadData readRequest = (PackageRequestReadData)request;
                    byte[] data = new byte[readRequest.DataLength];
                    Array.Copy(readRequest.Data, data, readRequest.DataLength);
                    _masterSenderInfoDict[_senderList[0]].FreedTopologyInfo = data;

                    // Same completion step as the position branch without free routing.
                    _senderList.RemoveAt(0);
                    if (_senderList.Count > 0)
                    {
                        ReadSpecifySenderInfo(_senderList[0]);

                    }
                    else
                    {
                        if (!SetSlaveInfo(_masterSenderInfoDict, ref _slaveSenderInfoDict))
                        {
                            InvokeCallBack(WriteConfigRes.CommunicateError);
                            return;
                        }
                        int i = 0;
                        foreach (byte senderIndex in _slaveSenderInfoDict.Keys)
                        {
                            bool isLast = false;
                            if (i == (_slaveSenderInfoDict.Count - 1))
                            {
                                isLast = true;
                            }
                            SendSpecfySenderInfo(senderIndex, _slaveSenderInfoDict, isLast);
                            i++;
                        }
                    }
                }
                else if (strTag == _writeReduComplete)
                {
                    // After a failed write the error has been reported, so no backup table
                    // follows. Otherwise the backup table write, tagged
                    // _WriteHardWareBackupFlagComplete, reports the final result.
                    if (_hasWriteError)
                    {
                        return;
                    }
                    SendHareWareBackupInfos(_senderReduInfoList);
                }
                else if (strTag == _WriteHardWareBackupFlagComplete)
                {
                    // Final step of a run. The follow-up writes in SendHareWareBackupInfos reuse
                    // this tag but are built with null handlers instead of CompleteRequestDealing.
                    InvokeCallBack(WriteConfigRes.Succeed);
                }
            }
            else if ((strTag == _readLoadedNumTag) || (strTag == _readParamsTag) || (strTag == _readParams16Tag) || (strTag == _readPositionTag) ||
                (strTag == _readRedu32Tag) || (strTag == _port32InfoTag) || (strTag == _portDVIInfoTag) || (strTag == _readScreenWHTag)
                || (strTag == _readFreedInfoTag1) || (strTag == _readFreedInfoTag2) || (strTag == _readVirtualPixelTag)
                || (strTag == _readVP4LightTag) || (strTag == _readVP3LightTag) || (strTag == _readVP6LightTag) || (strTag == _readVP8LightTag)
                || (strTag == _writeMasterFlag) || (strTag == _writeMasterFlagComplete) || (strTag == _writeReduComplete) 
                ||(strTag == _WriteHardWareBackupFlagComplete)
                || (strTag == _writeLoadedNumTag) || (strTag == _writeParamsTag) || (strTag == _writePositionTag) || (strTag == _writeParams16Tag) 
                || (strTag == _writeRedu32Tag) || (strTag == _writeport32InfoTag) || (strTag == _writePortDVIInfoTag) || (strTag == _writeScreenWHTag)
                || (strTag == _writeFreedInfoTag1) || (strTag == _writeFreedInfoTag2) || (strTag == _writeVirtualPixelTag)
                || (strTag == _writeVP4LightTag) || (strTag == _writeVP3LightTag) || (strTag == _writeVP6LightTag) || (strTag == _writeVP8LightTag))
            {
                // Only the tags listed above count as failures. Failed reads sent with the lambda
                // handlers never get here, because the lambda reports CommunicateError itself and
                // returns.
                SystemLogCtrl.Error(string.Format("ReduCofigAccessor->RequestComplete->失败：AckResults：{0}，CommResults：{1}，PackageResults：{2}。Tag：{3}", ackType, comRes,packageRes, strTag));
                _hasWriteError = true;
                InvokeCallBack(WriteConfigRes.CommunicateError);
            }
        }

        /// <summary>
        /// Serialises all pairings into one table. The table has a 3-byte header, then a 3-byte
        /// entry per sender giving the offset and count of its records, then 4-byte records.
        /// </summary>
        void SendHareWareBackupInfos(List<SenderRedundancyInfo> senderReduInfoList)
        {
            if (senderReduInfoList != null)
            {
                // Sorts in place by master sender, then by master port; for example, (1,3), (0,5),
                // (1,0) becomes (0,5), (1,0), (1,3).
                senderReduInfoList.Sort(
                    (SenderRedundancyInfo info1, SenderRedundancyInfo info2) =>
                    {
                        if (info1.MasterSenderIndex > info2.MasterSenderIndex)
                        {
                            return 1;
                        }
                        else if (info1.MasterSenderIndex < info2.MasterSenderIndex)
                        {
                            return -1;
                        }
                        else
                        {
                            if (info1.MasterPortIndex > info2.MasterPortIndex)
                            {
                                return 1;
                            }
                            else if (info1.MasterPortIndex < info2.MasterPortIndex)
                            {
                                return -1;
                            }
                        }

                        return 0;
                    });
            }
            else
            { 
                senderReduInfoList = new List<SenderRedundancyInfo>();
            }
            int equipCount = 0;
            // The sender count comes from the equipment table when the port is known. Otherwise it
            // is the highest master index after sorting plus one; for example, a last master of 2
            // gives 3.
            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                equipCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
            }
            else
            {
                equipCount = senderReduInfoList[senderReduInfoList.Count - 1].MasterSenderIndex + 1;
            }
            // Records start after the header and one 3-byte entry per sender; for example, 2
            // senders put the first record at 3 + 6 = 9.
            int firstAddr = 3 + equipCount * 3;

            int baseAddr = firstAddr;
            // Returns per-sender record lists and advances baseAddr by 4 bytes per record, so
            // afterwards it equals the table length. An entry pairing sender 0 with sender 1 is
            // counted under both, so with two senders the table is 9 + 4 + 4 = 17 bytes.
            List<BackupCountInfo> countInfoList = GetMasterSenderBackupCount(equipCount, senderReduInfoList, ref baseAddr);

            int allRedusInfoBase = 3;
            // With no entries, the header reports zero senders and no entries follow. The array
            // keeps its computed size, for example 9 bytes for two senders, with bytes 3 to 8 left
            // zero.
            if ((senderReduInfoList == null) || (senderReduInfoList.Count ==0))
            {
                equipCount = 0;
                countInfoList.Clear();
            }
            else
            { 
                allRedusInfoBase = 3 + equipCount * 3;
            }

            // From here on, baseAddr is the write cursor rather than the table length.
            byte[] allRedusInfos = new byte[baseAddr];
            baseAddr = 0;
            // Header: the fixed byte 0x9A, then the sender count with the low byte first.
            allRedusInfos[baseAddr++] = 0x9A;
            allRedusInfos[baseAddr++] = (byte)equipCount;
            allRedusInfos[baseAddr++] = (byte)(equipCount >> 8);

            // allRedusInfoBase starts at the same offset as firstAddr and advances 4 bytes per
            // record, so each sender's records land at the SenderPosition written in its entry.
            for (int i = 0; i < countInfoList.Count; i++)
            {
                allRedusInfos[baseAddr++] = (byte)(countInfoList[i].SenderPosition);
                allRedusInfos[baseAddr++] = (byte)(countInfoList[i].SenderPosition >> 8);
                allRedusInfos[baseAddr++] = (byte)(countInfoList[i].BackupCount);
                SetReduInfoToData(countInfoList[i].SenderReduInfoList, ref allRedusInfoBase, ref allRedusInfos);
            }

            // Sent to sender index 255 with CompleteRequestDealing, so on success its reply
            // reaches the Succeed branch.
            PackageRequestWriteData request = TGProtocolParser.SetSender_HardWareBackupInfos(_selectedPortName, 255, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _WriteHardWareBackupFlagComplete, false, allRedusInfos, BeginRequestDealing, CompleteRequestDealing);
            // A refused send gets no reply, so its failure is reported here.
            if (!_serverProxy.SendRequestWriteData(request))
            {
                InvokeCallBack(WriteConfigRes.CommunicateError);
            }

            // Next, writes 5 bytes taken from offsets 212..216 of a parameter block. In a run
            // started by SendReduInfo, _senderList is empty by now, so the per-slave branch runs
            // and each slave gets its own bytes.
            if ((_serverProxy != null) && (_serverProxy.EquipmentTable != null) && (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName)))
            {
               byte[] writeByets = new byte[5];

                if ((this._masterSenderInfoDict != null) && (this._masterSenderInfoDict.Count > 0)
                    && (_senderList != null) && (_senderList.Count > 0) && (_senderList[0] > 0))
                {
                    byte[] tmp = this._masterSenderInfoDict[this._senderList[0]].ParametsInfo;
                    // Offsets 212..216 lie inside the first 256-byte parameter block, which every
                    // sender that was read has.
                    writeByets[0] = tmp[212];
                    writeByets[1] = tmp[213];
                    writeByets[2] = tmp[214];
                    writeByets[3] = tmp[215];
                    writeByets[4] = tmp[216];

                    request = TGProtocolParser.SetSender_EnableSyncAndTotalData(_selectedPortName, 255, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _WriteHardWareBackupFlagComplete, false, writeByets, null, null);
                    _serverProxy.SendRequestWriteData(request);
                }
                else
                {
                    int index = 0;
                    foreach (var slaveIndex in this._slaveSenderInfoDict.Keys)
                    {
                        if (!this._slaveSenderInfoDict.ContainsKey(slaveIndex))
                        {
                            return;
                        }
                        byte[] tmp = this._slaveSenderInfoDict[slaveIndex].ParametsInfo;
                        writeByets[0] = tmp[212];
                        writeByets[1] = tmp[213];
                        writeByets[2] = tmp[214];
                        writeByets[3] = tmp[215];
                        writeByets[4] = tmp[216];

                        // One write per slave, addressed to that slave's index, with no handlers.
                        request = TGProtocolParser.SetSender_EnableSyncAndTotalData(_selectedPortName, slaveIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _WriteHardWareBackupFlagComplete, false, writeByets, null, null);
                        _serverProxy.SendRequestWriteData(request);
                        index++;
                    }
                }
            }
            CustomTransform.Delay(10,1);
        }

        /// <summary>
        /// Public entry for writing only the backup table. Entries are cloned so that the in-place
        /// sort leaves the caller's list alone, and null or empty input becomes an empty list. The
        /// result goes to whichever callback the last SendReduInfo set.
        /// </summary>
        public void SendHareWareBackupInfo(List<SenderRedundancyInfo> senderReduInfoList)
        {
            List<SenderRedundancyInfo> temList = new List<SenderRedundancyInfo>();
            if ((senderReduInfoList != null) && (senderReduInfoList.Count >0))
            {
                foreach (var senderReduInfo in senderReduInfoList)
                {
                    temList.Add((SenderRedundancyInfo)senderReduInfo.Clone());
                }
            }
            SendHareWareBackupInfos(temList);
        }

        /// <summary>
        /// Appends 4 bytes per record (master sender, master port, slave sender, slave port) at
        /// dataAddr and leaves dataAddr just after the last one.
        /// </summary>
        void SetReduInfoToData(List<SenderRedundancyInfo> senderReduInfoList, ref int dataAddr, ref byte[] data)
        {
            for (int i = 0; i < senderReduInfoList.Count; i++)
            {
                data[dataAddr++] = senderReduInfoList[i].MasterSenderIndex;
                data[dataAddr++] = senderReduInfoList[i].MasterPortIndex;
                data[dataAddr++] = senderReduInfoList[i].SlaveSenderIndex;
                data[dataAddr++] = senderReduInfoList[i].SlavePortIndex;
            }
        }

        /// <summary>
        /// Builds one entry for each sender index from 0 to equipCount-1. Each entry's position is
        /// the current baseAddr, which then advances 4 bytes per record; for example, baseAddr 9
        /// with 2 records gives position 9 and leaves 17.
        /// </summary>
        List<BackupCountInfo> GetMasterSenderBackupCount(int equipCount, List<SenderRedundancyInfo> senderReduInfoList, ref int baseAddr)
        {
            List<BackupCountInfo> countInfos = new List<BackupCountInfo>();
            for (int i = 0; i < equipCount; i++)
            {
                BackupCountInfo info = new BackupCountInfo();
                info.SenderIndex = i;
                info.SenderReduInfoList = GetSenderIndexRedundancyInfos(i, senderReduInfoList);
                info.BackupCount = info.SenderReduInfoList.Count;
                info.SenderPosition = baseAddr;
                baseAddr += info.BackupCount * 4;
                countInfos.Add(info);
            }

            return countInfos;
        }

        /// <summary>
        /// A record belongs to a sender when that sender is its master or its slave. FindAll keeps
        /// the list's sorted order.
        /// </summary>
        List<SenderRedundancyInfo> GetSenderIndexRedundancyInfos(int senderIndex, List<SenderRedundancyInfo> senderReduInfoList)
        {
            return senderReduInfoList.FindAll((SenderRedundancyInfo info) => { return ((info.MasterSenderIndex == senderIndex) || (info.SlaveSenderIndex == senderIndex)); });
        }

        /// <summary>
        /// SenderPosition is the byte offset of the sender's records in the table; BackupCount is
        /// the number of 4-byte records there.
        /// </summary>
        struct BackupCountInfo
        {
            public int SenderIndex { get; set; }
            public int BackupCount { get; set; }
            public int SenderPosition { get; set; }
            public List<SenderRedundancyInfo> SenderReduInfoList { get; set; }
        }

        /// <summary>
        /// Raw blocks of one sender, each null until read or copied. SetSlaveInfo and
        /// SendSpecfySenderInfo treat null as absent.
        /// </summary>
        class SenderHWInfo
        {
            /// <summary>
            /// 256 or 512 bytes: the first parameter block, plus the second when need16Port was
            /// set.
            /// </summary>
            public byte[] ParametsInfo;
            /// <summary>
            /// Length set by ReadScannerNumInfo: 512 bytes, plus 32 per port above 8.
            /// </summary>
            public byte[] LoadedInfo;
            /// <summary>
            /// 4096 bytes per port.
            /// </summary>
            public byte[] PositionInfo;
            /// <summary>
            /// 32-port blocks, present only when more than 16 ports were read.
            /// </summary>
            public byte[] Redu32Info;
            public byte[] B16PortDVIInfo;
            public byte[] Offset32Info;
            /// <summary>
            /// Freed blocks, present only with free routing.
            /// </summary>
            public byte[] FreedScanCountInfo;
            public byte[] FreedTopologyInfo;
            /// <summary>
            /// 4-byte block at offset 492 of the parameter area.
            /// </summary>
            public byte[] ScreenWHInfo;
            /// <summary>
            /// Single-byte values from block 0x0282.
            /// </summary>
            public byte[] VirtualPixelMode;
            public byte[] VP4Light;
            public byte[] VP3Light;
            public byte[] VP6Light;
            public byte[] VP8Light;
        };
        #endregion

        #region 发送冗余方法
        /// <summary>
        /// Starts the read phase. It clears state left by any earlier run, creates an empty
        /// SenderHWInfo for each distinct master and slave index, queues the masters and reads the
        /// first. A sender that is master in one entry and slave in another gets separate objects
        /// in the two dictionaries.
        /// </summary>
        void SendSlaveReduInfo()
        {
            _senderList.Clear();
            _masterSenderInfoDict.Clear();
            _slaveSenderInfoDict.Clear();

            GetSenderList(ref _masterSenderInfoDict, true);
            GetSenderList(ref _slaveSenderInfoDict, false);

            foreach (byte senderIndex in _masterSenderInfoDict.Keys)
            {
                _senderList.Add(senderIndex);
            }
            // The queue is non-empty here because SendReduInfo returns early on an empty list.
            ReadSpecifySenderInfo(_senderList[0]);
        }

        /// <summary>
        /// Sends up to three reads at once for one sender: the first parameter block, optionally
        /// the second, and ScreenWHInfo. Replies go through a lambda that reports CommunicateError
        /// directly on failure, without logging or setting _hasWriteError; on success it forwards
        /// to CompleteRequestDealing.
        /// </summary>
        void ReadSpecifySenderInfo(byte senderIndex)
        {
            CompletePackageRequestEventHandler completeReadParamsHandle = (object sender, CompletePackageRequestEventArgs e) =>
            {
                if ((e.Request.AckCode != 0) || (e.Request.CommResult != CommResults.RESULT_OK) || (e.Request.PackResult != PackageResults.ok))
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                    return;
                }
                CompleteRequestDealing(sender, e);
            };

            // Example: 12 ports reads the second block but skips the 32-port chain, while 20 ports
            // reads both. _isReadAfter16Ports is reset on each call so an earlier value cannot
            // carry over.
            bool need16Port = false;
            _isReadAfter16Ports = false;
            // Holds EquimentObject while reading the equipment table.
            lock (this._serverProxy.EquimentObject)
            {
                if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                {
                    _maxPortNum = CustomTransform.GetMaxPortBySenderDic(_serverProxy, _selectedPortName);
                    if (_maxPortNum > 8)
                    {
                        need16Port = true;
                    }
                    if(_maxPortNum>16)
                    {
                        _isReadAfter16Ports = true;
                    }
                }
            }

            // These module IDs read the second block whatever the port count; ISHasDVIDevice uses
            // the same list.
            switch (_serverProxy.EquipmentTable[_selectedPortName].ModuleID)
            {
                case 0x1105:
                case 0x130E:
                case 0x110D:
                case 0x1115:
                case 0x130C:
                case 0x1302:
                case 0x7B46:
                case 0x9046:
                case 0x7B48:
                case 0x9048:
                case 0x7505:
                case 0x7647:
                case 0x7648:
                    need16Port = true;
                    break;
                default:
                    break;
            }
            // Completion of this read, tagged _readParamsTag, is what moves the chain on.
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0200, 0, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _readParamsTag, 0x100, null, completeReadParamsHandle);
            _serverProxy.SendRequestReadData(request);

            // Sent right after the first read; its reply is appended to the first block.
            if (need16Port)
            {
                //0200H-> 保留参数的起是地址
                //0100H-> 参数(参数需要) 的偏移地址
                request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0200, 256, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _readParams16Tag, 0x100, BeginRequestDealing, completeReadParamsHandle);
                _serverProxy.SendRequestReadData(request);
            }

            // Modules 0x6203 and 0x6206 skip the screen read. Their ScreenWHInfo stays null, so
            // the slaves copied from them skip that write.
            switch (_serverProxy.EquipmentTable[_selectedPortName].ModuleID)
            {
                case 0x6203:
                case 0x6206:
                    break;
                default:
                    request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0200, 492, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _readScreenWHTag, 4, BeginRequestDealing, completeReadParamsHandle);
                    _serverProxy.SendRequestReadData(request);
                    break;
            }
        }

        /// <summary>
        /// First of three chained reads for senders with more than 16 ports: state, DVI, then port
        /// blocks, each started by the previous reply. The guard makes each of them do nothing
        /// otherwise.
        /// </summary>
        void ReadAfter16PortState(byte senderIndex)
        {
            if (!_isReadAfter16Ports)
            {
                return;
            }
            //读取32端口的冗余状态
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0201, 0x40, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _readRedu32Tag, PARAMETER32_LENGHT, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestReadData(request);
        }
        void ReadAfter16PortDVI( byte senderIndex)
        {
            if (!_isReadAfter16Ports)
            {
                return;
            }
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0201, 0x140, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _portDVIInfoTag, PARAMETER32PortDVI_LENGHT, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestReadData(request);
        }
        void ReadAfter16PortAddr(byte senderIndex)
        {
            if (!_isReadAfter16Ports)
            {
                return;
            }
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0201, 0x240, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _port32InfoTag, PARAMETER32Port_LENGHT, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestReadData(request);
        }


        /// <summary>
        /// Sends five 1-byte reads at once. The mode read goes last because its reply is the one
        /// that advances the chain.
        /// </summary>
        void ReadVirtualPixelInfo(byte senderIndex)
        {
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0282, 0x241, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _readVP4LightTag, 1, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestReadData(request);

            request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0282, 0x242, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _readVP3LightTag, 1, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestReadData(request);

            request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0282, 0x243, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _readVP6LightTag, 1, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestReadData(request);

            request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0282, 0x244, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _readVP8LightTag, 1, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestReadData(request);

            request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0282, 0x000, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _readVirtualPixelTag, 1, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Reads scanner-count data at 32 bytes per port: 0x200 bytes for up to 8 ports, plus 32
        /// per extra port. For example, 16 ports gives 512 + 256 = 768, which ends exactly after
        /// port 15 at GetCardNumberStartIndex's 0x2E0.
        /// </summary>
        void ReadScannerNumInfo(byte senderIndex)
        {
            int dataLen;
            if (_maxPortNum <= 8)
            {
                dataLen = 0x200;
            }
            else
            {
                dataLen = 0x200 + 32 * (_maxPortNum - 8);
            }
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0310, 0x0000, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _readLoadedNumTag, dataLen, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestReadData(request);
        }
        /// <summary>
        /// Reads 4096 bytes per port with the longer file timeout; for example, 16 ports requests
        /// 65536 bytes. Module 0x7302 is fixed at 2 ports, and a port name missing from the
        /// equipment table reports CommunicateError.
        /// </summary>
        void ReadScannerPositionInfo(byte senderIndex)
        {
            if (!_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                InvokeCallBack(WriteConfigRes.CommunicateError);
                return;
            }
            int maxPort = CustomTransform.GetMaxPortBySenderDic(_serverProxy, _selectedPortName);
            if (_serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7302)
            {
                maxPort = 2;
            }
            // Uses CompleteRequestDealing directly, so a failure here is logged by
            // RequestComplete.
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0300, 0x0000, 0x00, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, _readPositionTag, POSITION_DATA_LEN * maxPort, BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Reads the 256-byte freed count block at 0x0203, from which GetFreedCountStartIndex takes
        /// 2 bytes per port.
        /// </summary>
        void ReadFreedRouteCountInfo(byte senderIndex)
        {
            CompletePackageRequestEventHandler completeReadParamsHandle = (object sender, CompletePackageRequestEventArgs e) =>
            {
                if ((e.Request.AckCode != 0) || (e.Request.CommResult != CommResults.RESULT_OK) || (e.Request.PackResult != PackageResults.ok))
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                    return;
                }
                CompleteRequestDealing(sender, e);
            };
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0203, 0x0000, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _readFreedInfoTag1, 0x100, null, completeReadParamsHandle);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Reads the freed topology block, sized by this sender's own port count rather than the
        /// maximum; for example, 4 ports requests 65536 bytes.
        /// </summary>
        void ReadFreedRouteLoadInfo(byte senderIndex)
        {
            CompletePackageRequestEventHandler completeReadParamsHandle = (object sender, CompletePackageRequestEventArgs e) =>
            {
                if ((e.Request.AckCode != 0) || (e.Request.CommResult != CommResults.RESULT_OK) || (e.Request.PackResult != PackageResults.ok))
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                    return;
                }
                CompleteRequestDealing(sender, e);
            };
            int maxPort = CustomTransform.GetPortBySenderIndex(_serverProxy, _selectedPortName, senderIndex);
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0320, 0x0000, 0x00, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, _readFreedInfoTag2, FREEDLOAD_LEN * maxPort, null, completeReadParamsHandle);
            _serverProxy.SendRequestReadData(request);
        }
        
        /// <summary>
        /// Writes one slave's buffers in this order: parameters, 32-port blocks, position, freed
        /// blocks, ScreenWHInfo, virtual-pixel bytes, and loaded info last, because when isLast is
        /// set that final write carries _writeReduComplete. Returns false without sending anything
        /// when the slave is unknown or its parameters or loaded info are missing.
        /// </summary>
        bool SendSpecfySenderInfo(byte senderIndex, Dictionary<byte, SenderHWInfo> slaveInfo, bool isLast)
        {
            if (!slaveInfo.ContainsKey(senderIndex))
            {
                return false;
            }
            byte[] senderInfo = slaveInfo[senderIndex].ParametsInfo;
            byte[] loadedInfo = slaveInfo[senderIndex].LoadedInfo;
            byte[] positionInfo = slaveInfo[senderIndex].PositionInfo;
            byte[] redu32Info = slaveInfo[senderIndex].Redu32Info;
            byte[] b16PortDVIInfo = slaveInfo[senderIndex].B16PortDVIInfo;
            byte[] offset32Info = slaveInfo[senderIndex].Offset32Info;
            byte[] freedScanCountInfo = slaveInfo[senderIndex].FreedScanCountInfo;
            byte[] freedTopologyInfo = slaveInfo[senderIndex].FreedTopologyInfo;
            if ((senderInfo == null || loadedInfo == null)) 
            {
                return false; 
            }

            // The first write is always a full 256 bytes, and a shorter block is zero-padded.
            byte[] infosBuffer = new byte[0x100];
            if (senderInfo.Length >= 0x100)
            {
                Array.Copy(senderInfo, 0, infosBuffer, 0, 0x100);
            }
            else
            {
                Array.Copy(senderInfo, 0, infosBuffer, 0, senderInfo.Length);
            }
            //0200H-> 保留参数的起是地址
            //0100H-> 参数(参数需要) 的偏移地址
            PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0200, 0, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _writeParamsTag, false, infosBuffer, 0x100, BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
            // A 512-byte block sends bytes 256..511 to offset 0x100 as a second write.
            if (0x100 < senderInfo.Length)//还有下一波参数需要发送
            {
                byte[] paramsInfo = new byte[0x100];
                Array.Copy(senderInfo, 0x100, paramsInfo, 0, 0x100);
                request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0200, 0x100, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _writeParams16Tag, false, paramsInfo, paramsInfo.Length, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(request);
            }

            // The three 32-port writes go together, and only when Redu32Info and Offset32Info both
            // hold data; B16PortDVIInfo is written along with them.
            if ((redu32Info != null) && (redu32Info.Length != 0) && (offset32Info != null) && (offset32Info.Length!= 0))
            {
                request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0201, 0x40, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _writeRedu32Tag, false, redu32Info, redu32Info.Length, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(request);

                request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0201, 0x140, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,_writePortDVIInfoTag, false, b16PortDVIInfo, b16PortDVIInfo.Length, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(request);

                request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0201, 0x240, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _writeport32InfoTag, false, offset32Info, offset32Info.Length, BeginRequestDealing, CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(request);
            }

            request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0300, 0x0000, 0x00, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, _writePositionTag, false, positionInfo, positionInfo.Length, BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);

            // Freed writes happen only when both blocks exist. Each is followed by a
            // CustomTransform.Delay, with the longer one after the large topology write.
            if (_isFreeRouting)
            {
                if ((freedScanCountInfo != null) && (freedTopologyInfo != null))
                {
                    request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0203, 0x0000, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, _writeFreedInfoTag1, false, freedScanCountInfo, freedScanCountInfo.Length,null, CompleteRequestDealing);
                    _serverProxy.SendRequestWriteData(request);
                    CustomTransform.Delay(50,10);
                    request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0320, 0x0000, 0x00, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, _writeFreedInfoTag2, false, freedTopologyInfo, freedTopologyInfo.Length,null, CompleteRequestDealing);
                    _serverProxy.SendRequestWriteData(request);
                    CustomTransform.Delay(3000, 100);
                }
            }
            if (slaveInfo[senderIndex].ScreenWHInfo != null)
            {
                // Sent with no completion handler, so its outcome does not reach RequestComplete.
                request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0200, 492, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _writeScreenWHTag, false, slaveInfo[senderIndex].ScreenWHInfo, slaveInfo[senderIndex].ScreenWHInfo.Length, BeginRequestDealing, null);
                _serverProxy.SendRequestWriteData(request);
            }

            // Each virtual-pixel byte is written only if it was copied from a master.
            if (_isSupportVirtualPixel)
            {
                if (slaveInfo[senderIndex].VP4Light != null)
                {
                    request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0282, 0x241, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _writeVP4LightTag, false, slaveInfo[senderIndex].VP4Light, slaveInfo[senderIndex].VP4Light.Length, null, CompleteRequestDealing);
                    _serverProxy.SendRequestWriteData(request);
                }

                if (slaveInfo[senderIndex].VP3Light != null)
                {
                    request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0282, 0x242, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _writeVP3LightTag, false, slaveInfo[senderIndex].VP3Light, slaveInfo[senderIndex].VP3Light.Length, null, CompleteRequestDealing);
                    _serverProxy.SendRequestWriteData(request);
                }

                if (slaveInfo[senderIndex].VP6Light != null)
                {
                    request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0282, 0x243, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _writeVP6LightTag, false, slaveInfo[senderIndex].VP6Light, slaveInfo[senderIndex].VP6Light.Length, null, CompleteRequestDealing);
                    _serverProxy.SendRequestWriteData(request);
                }

                if (slaveInfo[senderIndex].VP8Light != null)
                {
                    request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0282, 0x244, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _writeVP8LightTag, false, slaveInfo[senderIndex].VP8Light, slaveInfo[senderIndex].VP8Light.Length, null, CompleteRequestDealing);
                    _serverProxy.SendRequestWriteData(request);
                }

                if (slaveInfo[senderIndex].VirtualPixelMode != null)
                {
                    request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0282, 0x0000, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _writeVirtualPixelTag, false, slaveInfo[senderIndex].VirtualPixelMode, slaveInfo[senderIndex].VirtualPixelMode.Length, BeginRequestDealing, CompleteRequestDealing);
                    _serverProxy.SendRequestWriteData(request);
                }
            }
            // Only the final slave's loaded write uses _writeReduComplete.
            string writeLoaderTag = _writeLoadedNumTag;
            if (isLast)
            {
                writeLoaderTag = _writeReduComplete;
            }

            request = new PackageRequestWriteData(_selectedPortName, COMPUTER_ADDR, senderIndex, 0, 0x00, 0x0000, 0x0310, 0x0000, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, writeLoaderTag, false, loadedInfo, loadedInfo.Length, BeginRequestDealing, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);

            return true;
        }

        /// <summary>
        /// Builds slave buffers entry by entry. The first entry touching a slave seeds its buffers
        /// with full copies of its master's blocks; later entries for the same slave reuse them, so
        /// ports from several masters collect into one slave. Each entry then overwrites the slave
        /// port's own regions from the master port.
        /// </summary>
        bool SetSlaveInfo(Dictionary<byte, SenderHWInfo> master, ref Dictionary<byte, SenderHWInfo> slave)
        {
            try
            {
                for (int i = 0; i < _senderReduInfoList.Count; i++)
                {
                    SenderRedundancyInfo info = (SenderRedundancyInfo)_senderReduInfoList[i].Clone();
                    // Pairing a port with itself, for example sender 2 port 3 with sender 2 port
                    // 3, fails the whole call, which is then reported as CommunicateError.
                    if ((info.MasterSenderIndex == info.SlaveSenderIndex) && (info.MasterPortIndex == info.SlavePortIndex))
                    {
                        return false;
                    }
                    // Entries whose senders lack a dictionary entry are passed over.
                    if (master.ContainsKey(info.MasterSenderIndex) && slave.ContainsKey(info.SlaveSenderIndex))
                    {
                        byte[] masterParas = master[info.MasterSenderIndex].ParametsInfo;
                        byte[] masterLoadedInfo = master[info.MasterSenderIndex].LoadedInfo;
                        byte[] masterPositionInfo = master[info.MasterSenderIndex].PositionInfo;
                        byte[] masterRedu32Info = master[info.MasterSenderIndex].Redu32Info;
                        byte[] masterb16PortDVIInfo = master[info.MasterSenderIndex].B16PortDVIInfo;
                        byte[] masterOffset32Info = master[info.MasterSenderIndex].Offset32Info;

                        byte[] masterFreeScanCountInfo = master[info.MasterSenderIndex].FreedScanCountInfo;
                        byte[] masterFreeTopologyInfo = master[info.MasterSenderIndex].FreedTopologyInfo;
                        byte[] screenWHInfo = master[info.MasterSenderIndex].ScreenWHInfo;
                        byte[] slaveRedu32Info = null;
                        byte[] slaveb16PortDVIInfo = null;
                        byte[] slaveOffset32Info = null;
                        byte[] slaveParas = null;
                        byte[] slaveLoadedInfo = null;
                        byte[] slavePositionInfo = null;
                        // Freed data is seeded from the master once, then the port's region is
                        // copied. For example, master port 1 to slave port 3 copies count bytes
                        // 2..3 to 6..7, and topology bytes 16384..32767 to 49152..65535.
                        if ((masterFreeScanCountInfo != null) && (masterFreeTopologyInfo != null))
                        {
                            if (slave[info.SlaveSenderIndex].FreedScanCountInfo == null)
                            {
                                slave[info.SlaveSenderIndex].FreedScanCountInfo = new byte[masterFreeScanCountInfo.Length];
                                Array.Copy(masterFreeScanCountInfo, slave[info.SlaveSenderIndex].FreedScanCountInfo, masterFreeScanCountInfo.Length);
                            }
                            if (slave[info.SlaveSenderIndex].FreedTopologyInfo == null)
                            {
                                slave[info.SlaveSenderIndex].FreedTopologyInfo = new byte[masterFreeTopologyInfo.Length];
                                Array.Copy(masterFreeTopologyInfo, slave[info.SlaveSenderIndex].FreedTopologyInfo, masterFreeTopologyInfo.Length);
                            }
                            int dataLen;
                            int masterFreeCountStart;
                            int slaveFreeCountStart;
                            GetFreedCountStartIndex(info.MasterPortIndex, out masterFreeCountStart, out dataLen);
                            GetFreedCountStartIndex(info.SlavePortIndex, out slaveFreeCountStart, out dataLen);
                            Array.Copy(masterFreeScanCountInfo, masterFreeCountStart, slave[info.SlaveSenderIndex].FreedScanCountInfo, slaveFreeCountStart, dataLen);

                            int masterFreedTopologyStart;
                            int slaveFreedTopologyStart;
                            GetFreedTopologyStartIndex(info.MasterPortIndex, out masterFreedTopologyStart, out dataLen);
                            GetFreedTopologyStartIndex(info.SlavePortIndex, out slaveFreedTopologyStart, out dataLen);
                            Array.Copy(masterFreeTopologyInfo, masterFreedTopologyStart, slave[info.SlaveSenderIndex].FreedTopologyInfo, slaveFreedTopologyStart, dataLen);
                        }


                        // The three main buffers are seeded together, keyed on LoadedInfo being
                        // null.
                        if (slave[info.SlaveSenderIndex].LoadedInfo == null)
                        {
                            slaveParas = new byte[masterParas.Length];
                            slaveLoadedInfo = new byte[masterLoadedInfo.Length];
                            slavePositionInfo = new byte[masterPositionInfo.Length];

                            slave[info.SlaveSenderIndex].ParametsInfo = slaveParas;
                            slave[info.SlaveSenderIndex].LoadedInfo = slaveLoadedInfo;
                            slave[info.SlaveSenderIndex].PositionInfo = slavePositionInfo;

                            Array.Copy(masterParas, slaveParas, masterParas.Length);
                            Array.Copy(masterLoadedInfo, slaveLoadedInfo, masterLoadedInfo.Length);
                            Array.Copy(masterPositionInfo, slavePositionInfo, masterPositionInfo.Length);
                        }
                        else
                        {
                            slaveParas = slave[info.SlaveSenderIndex].ParametsInfo;
                            slaveLoadedInfo = slave[info.SlaveSenderIndex].LoadedInfo;
                            slavePositionInfo = slave[info.SlaveSenderIndex].PositionInfo;
                        }

                        // The 32-port buffers are seeded only when the master has them; otherwise
                        // the slave's existing ones, possibly null, are used.
                        if (slave[info.SlaveSenderIndex].Redu32Info == null && master[info.MasterSenderIndex].Redu32Info != null)
                        {
                           
                            slaveRedu32Info = new byte[masterRedu32Info.Length];
                            slaveOffset32Info = new byte[masterOffset32Info.Length];

                            slave[info.SlaveSenderIndex].Redu32Info = slaveRedu32Info;
                            slave[info.SlaveSenderIndex].Offset32Info = slaveOffset32Info;

                            Array.Copy(masterRedu32Info, slaveRedu32Info, masterRedu32Info.Length);
                            Array.Copy(masterOffset32Info, slaveOffset32Info, masterOffset32Info.Length);
                        }
                        else
                        {
                            slaveRedu32Info =  slave[info.SlaveSenderIndex].Redu32Info;
                            slaveOffset32Info = slave[info.SlaveSenderIndex].Offset32Info;
                        }

                        // B16PortDVIInfo follows the same seeding rule.
                        if (slave[info.SlaveSenderIndex].B16PortDVIInfo == null && master[info.MasterSenderIndex].B16PortDVIInfo != null)
                        {
                            slaveb16PortDVIInfo = new byte[masterb16PortDVIInfo.Length];
                            slave[info.SlaveSenderIndex].B16PortDVIInfo = slaveb16PortDVIInfo;
                            Array.Copy(masterb16PortDVIInfo, slaveb16PortDVIInfo, masterb16PortDVIInfo.Length);
                        }
                        else
                        {
                            slaveb16PortDVIInfo = slave[info.SlaveSenderIndex].B16PortDVIInfo;
                        }

                        // ScreenWHInfo is copied whole, since it has no per-port region.
                        if (screenWHInfo != null && slave[info.SlaveSenderIndex].ScreenWHInfo == null)
                        {
                            slave[info.SlaveSenderIndex].ScreenWHInfo = new byte[screenWHInfo.Length];
                            Array.Copy(screenWHInfo, slave[info.SlaveSenderIndex].ScreenWHInfo, screenWHInfo.Length);
                        }


                        // Virtual-pixel bytes and the DVI byte are handled before the port
                        // regions. A false from CopyPortInfo fails the whole call.
                        GetSlaveVirtualPixelInfo(info, master, ref slave);
                        UpdatePortDVIInfo(info, masterParas, slaveParas, masterb16PortDVIInfo, slaveb16PortDVIInfo);
                        if (!CopyPortInfo(info, masterParas, slaveParas, masterLoadedInfo, slaveLoadedInfo, masterPositionInfo, slavePositionInfo, masterRedu32Info, slaveRedu32Info, masterOffset32Info, slaveOffset32Info))
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception, such as a copy past a buffer's end, is logged and turned into
                // false.
                SystemLogCtrl.Error("ReduConfigAccessor->SetSlaveInfo->" + err.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies each master virtual-pixel byte only if the slave has none yet, so the first
        /// master paired with a slave sets them.
        /// </summary>
        void GetSlaveVirtualPixelInfo(SenderRedundancyInfo info, Dictionary<byte, SenderHWInfo> master, ref Dictionary<byte, SenderHWInfo> slave)
        {
            byte[] masterVirtualPixelMode = master[info.MasterSenderIndex].VirtualPixelMode;
            byte[] masterVP4Light = master[info.MasterSenderIndex].VP4Light;
            byte[] masterVP3Light = master[info.MasterSenderIndex].VP3Light;
            byte[] masterVP6Light = master[info.MasterSenderIndex].VP6Light;
            byte[] masterVP8Light = master[info.MasterSenderIndex].VP8Light;

            #region 虚拟点亮
            if (masterVirtualPixelMode != null && slave[info.SlaveSenderIndex].VirtualPixelMode == null)
            {
                slave[info.SlaveSenderIndex].VirtualPixelMode = new byte[masterVirtualPixelMode.Length];
                Array.Copy(masterVirtualPixelMode, slave[info.SlaveSenderIndex].VirtualPixelMode, masterVirtualPixelMode.Length);
            }

            if (masterVP4Light != null && slave[info.SlaveSenderIndex].VP4Light == null)
            {
                slave[info.SlaveSenderIndex].VP4Light = new byte[masterVP4Light.Length];
                Array.Copy(masterVP4Light, slave[info.SlaveSenderIndex].VP4Light, masterVP4Light.Length);
            }

            if (masterVP3Light != null && slave[info.SlaveSenderIndex].VP3Light == null)
            {
                slave[info.SlaveSenderIndex].VP3Light = new byte[masterVP3Light.Length];
                Array.Copy(masterVP3Light, slave[info.SlaveSenderIndex].VP3Light, masterVP3Light.Length);
            }

            if (masterVP6Light != null && slave[info.SlaveSenderIndex].VP6Light == null)
            {
                slave[info.SlaveSenderIndex].VP6Light = new byte[masterVP6Light.Length];
                Array.Copy(masterVP6Light, slave[info.SlaveSenderIndex].VP6Light, masterVP6Light.Length);
            }

            if (masterVP8Light != null && slave[info.SlaveSenderIndex].VP8Light == null)
            {
                slave[info.SlaveSenderIndex].VP8Light = new byte[masterVP8Light.Length];
                Array.Copy(masterVP8Light, slave[info.SlaveSenderIndex].VP8Light, masterVP8Light.Length);
            }

            #endregion
        }
        /// <summary>
        /// Marks the slave port with 0x80, then copies the master port's 9-byte entry, 32-byte
        /// scanner-count slice and 4096-byte position slice onto the slave port. Ports below 16 use
        /// the parameter block, and ports 16 and up use Redu32Info and Offset32Info. Exceptions are
        /// logged and return false.
        /// </summary>
        bool CopyPortInfo(SenderRedundancyInfo info,byte[] masterParas,byte[] slaveParas, byte[] masterLoadedInfo, byte[] slaveLoadedInfo, byte[] masterPositionInfo, byte[] slavePositionInfo,byte[] masterRedu32Info,byte[] slaveRedu32Info, byte[] masterOffset32Info, byte[] slaveOffset32Info)
        {
           
            try
            {
                int dataLen;
                int slavePort = info.SlavePortIndex;
                int masterPort = info.MasterPortIndex;
                if (masterPort < 16 && slavePort < 16)
                {
                    int slaveBackUpFlagIndex;
                    GetHotBackFlagStartIndex(slavePort, out slaveBackUpFlagIndex, out dataLen);
                    // Example: slave port 5 sets index 0x98 + 1 = 0x99.
                    slaveParas[slaveBackUpFlagIndex] = 0x80;
                    int masterPortLocSizeIndex;
                    GetPortLocSizeStartIndex(masterPort, out masterPortLocSizeIndex, out dataLen);
                    int slavePortLocSizeIndex;
                    GetPortLocSizeStartIndex(slavePort, out slavePortLocSizeIndex, out dataLen);
                    // Example: master port 2 copies bytes 80 + 18 = 98..106 to slave port 9 at
                    // 0x130 + 9 = 0x139.
                    Array.Copy(masterParas, masterPortLocSizeIndex, slaveParas, slavePortLocSizeIndex, dataLen);

                    int masterLoadedIndex;
                    GetCardNumberStartIndex(masterPort, out masterLoadedIndex, out dataLen);
                    int slaveLoadedIndex;
                    GetCardNumberStartIndex(slavePort, out slaveLoadedIndex, out dataLen);
                    // Example: port 2 covers bytes 64..95, and port 9 starts at 0x200 + 32 =
                    // 0x220.
                    Array.Copy(masterLoadedInfo, masterLoadedIndex, slaveLoadedInfo, slaveLoadedIndex, dataLen);

                    int masterPosLocSizeIndex;
                    GetScanBoardLocSizeMap(masterPort, out masterPosLocSizeIndex, out dataLen);
                    int slavePosLocSizeIndex;
                    GetScanBoardLocSizeMap(slavePort, out slavePosLocSizeIndex, out dataLen);
                    // Example: port 2 covers bytes 8192..12287.
                    Array.Copy(masterPositionInfo, masterPosLocSizeIndex, slavePositionInfo, slavePosLocSizeIndex, dataLen);
                }
                else
                {
                    if (slavePort < 16)
                    {
                        int slaveBackUpFlagIndex;
                        GetHotBackFlagStartIndex(slavePort, out slaveBackUpFlagIndex, out dataLen);
                        slaveParas[slaveBackUpFlagIndex] = 0x80;
                    }
                    else
                    {
                        // Example: slave port 20 sets Redu32Info[4].
                        slaveRedu32Info[slavePort-16] = 0x80;
                    }
                    Array masterPortSourceData = null;
                    Array slavePortTargerData = null;

                    int masterPortLocSizeIndex;
                    // Offsets for ports 16 and up index Offset32Info; for example, port 18 starts
                    // at 18. The source and target arrays are chosen separately below.
                    GetPortLocSizeStartIndex(masterPort, out masterPortLocSizeIndex, out dataLen);
                    int slavePortLocSizeIndex;
                    GetPortLocSizeStartIndex(slavePort, out slavePortLocSizeIndex, out dataLen);
                    if (masterPort < 16)
                    {
                        masterPortSourceData = masterParas;
                    }
                    else
                    {
                        masterPortSourceData = masterOffset32Info;
                    }
                    if (slavePort < 16)
                    {
                        slavePortTargerData = slaveParas;
                    }
                    else
                    {
                        slavePortTargerData = slaveOffset32Info;
                    }
                    Array.Copy(masterPortSourceData, masterPortLocSizeIndex, slavePortTargerData, slavePortLocSizeIndex, dataLen);

                    int masterLoadedIndex;
                    GetCardNumberStartIndex(masterPort, out masterLoadedIndex, out dataLen);
                    int slaveLoadedIndex;
                    GetCardNumberStartIndex(slavePort, out slaveLoadedIndex, out dataLen);
                    // Example: port 20 starts at 0x200 + 12 * 32 = 896.
                    Array.Copy(masterLoadedInfo, masterLoadedIndex, slaveLoadedInfo, slaveLoadedIndex, dataLen);

                    int masterPosLocSizeIndex;
                    GetScanBoardLocSizeMap(masterPort, out masterPosLocSizeIndex, out dataLen);
                    int slavePosLocSizeIndex;
                    GetScanBoardLocSizeMap(slavePort, out slavePosLocSizeIndex, out dataLen);
                    Array.Copy(masterPositionInfo, masterPosLocSizeIndex, slavePositionInfo, slavePosLocSizeIndex, dataLen);
                }
            }
            catch (Exception err)
            {
                SystemLogCtrl.Error(string.Format("#LCT-Mars >> ReduCofigAccessor >> CopyPortInfo Exception:{0}", err.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies a DVI byte from master port to slave port, but only for the DVI module IDs. Ports
        /// below 16 use offset 0x1B7 + port in the parameter block, and ports 16 and up use
        /// B16PortDVIInfo[port - 16]. When both ports are 16 or more, no branch applies.
        /// </summary>
        void UpdatePortDVIInfo(SenderRedundancyInfo info, byte[] masterParas,byte[] slaveParas, byte[] masterb16PortDVIInfo,  byte[] slaveb16PortDVIInfo)
        {
            int dataLen;

            int slavePort = info.SlavePortIndex;
            int masterPort = info.MasterPortIndex;

            #region
            bool hasDviDevice = ISHasDVIDevice();
            if (hasDviDevice)
            {
                if (masterPort < 16 && slavePort < 16)
                {
                    int masterDVI;
                    GetDVIFlag(masterPort, out masterDVI, out dataLen);
                    int slaveDVI;
                    GetDVIFlag(slavePort, out slaveDVI, out dataLen);
                    // Example: port 3 is offset 0x1BA = 442, past the first 256 bytes, so the copy
                    // happens only when the 512-byte block was read.
                    if (slaveParas.Length > masterDVI && slaveParas.Length > slaveDVI)
                    {
                        slaveParas[slaveDVI] = masterParas[masterDVI];
                    }
                }
                else if (masterPort >= 16 && slavePort < 16)
                {
                    int slaveDVI;
                    GetDVIFlag(slavePort, out slaveDVI, out dataLen);
                    if (slaveParas.Length > slaveDVI && masterb16PortDVIInfo.Length > masterPort - 16)
                        slaveParas[slaveDVI] = masterb16PortDVIInfo[masterPort - 16];
                }
                else if (masterPort < 16 && slavePort >= 16)
                { 
                    int masterDVI;
                    GetDVIFlag(masterPort, out masterDVI, out dataLen);
                    if (masterParas.Length > masterDVI && slaveb16PortDVIInfo.Length > slavePort - 16)
                        slaveb16PortDVIInfo[slavePort - 16] = masterParas[masterDVI];
                }
            }
            #endregion
        }

        /// <summary>
        /// True only for the listed module IDs; false when the proxy, the table or the port name is
        /// missing.
        /// </summary>
        bool ISHasDVIDevice()
        {
            if ((this._serverProxy != null) && (this._serverProxy.EquipmentTable != null) 
                && (this._selectedPortName != null)
                && (this._serverProxy.EquipmentTable.ContainsKey(this._selectedPortName)))
            {
                switch (this._serverProxy.EquipmentTable[this._selectedPortName].ModuleID)
                {
                    case 0x1105:
                    case 0x130E:
                    case 0x110D:
                    case 0x1115:
                    case 0x130C:
                    case 0x1302:
                    case 0x7B46:
                    case 0x9046:
                    case 0x7B48:
                    case 0x9048:
                    case 0x7505:
                    case 0x7647:
                    case 0x7648:
                        return true;
                    default:
                        break;
                }
            }
            return false;
        }

        #region 计算冗余操作需要的地址
        /// <summary>
        /// One byte per port at 0x1B7 + port; callers use it for ports below 16.
        /// </summary>
        private void GetDVIFlag(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 1;
            startIndex = 0x01B7 + portIndex;
        }

        /// <summary>
        /// Ports 0-3 map to 0x18..0x1B, ports 4-7 to 0x98..0x9B, and 8 and up to 0x100 + (port -
        /// 8). For example, port 10 gives 0x102, inside the second parameter block.
        /// </summary>
        void GetHotBackFlagStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 1;
            if (portIndex <= (4 - 1))
            {
                startIndex = 0x18 + portIndex;
                return;
            }
            if (portIndex <= (8 - 1))
            {
                startIndex = 0x98 + portIndex - 4;
                return;
            }
            startIndex = 0x0100 + portIndex - 8;
        }
        /// <summary>
        /// 9 bytes per port: ports 0-3 start from 80 (0x50), 4-7 from 0xB0 and 8-15 from 0x130, so
        /// port 15 gives 0x130 + 63 = 0x16F. Ports 16 and up start from 0 within Offset32Info.
        /// </summary>
        void GetPortLocSizeStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 9;
            if (portIndex <= (4 - 1))
            {
                startIndex = PARAMETER32_LENGHT + portIndex * dataLength;
                return;
            }
            if (portIndex <= (8 - 1))
            {
                startIndex = 0xB0 + (portIndex - 4) * dataLength;
                return;
            }
            if (portIndex <= (16 - 1))
            {
                startIndex = 0x0130 + (portIndex - 8) * dataLength;
                return;
            }
            startIndex = (portIndex - 16) * dataLength;
        }

        /// <summary>
        /// 2 bytes per port; for example, port 5 gives 10.
        /// </summary>
        void GetFreedCountStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            dataLength = 2;
            startIndex = portIndex * dataLength;
        }
        /// <summary>
        /// FREEDLOAD_LEN bytes per port; for example, port 2 gives 32768.
        /// </summary>
        void GetFreedTopologyStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            dataLength = FREEDLOAD_LEN;
            startIndex = portIndex * dataLength;
        }
        /// <summary>
        /// Same as the 16-and-up case of GetPortLocSizeStartIndex; port 16 gives 0.
        /// </summary>
        void Get32PortLocSizeStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 9;
            startIndex = (portIndex - 16) * dataLength;
        }
        /// <summary>
        /// Index into Redu32Info; port 16 gives 0.
        /// </summary>
        void Get32HotBackFlagStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 1;
            startIndex = portIndex - 16;
        }
        /// <summary>
        /// 32 bytes per port: port 7 covers 224..255 and port 8 starts at 512.
        /// </summary>
        void GetCardNumberStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 32;
            if (portIndex <= (8 - 1))
            {
                startIndex = portIndex * dataLength;
                return;
            }
            //跳过：256*2个空间
            startIndex = 0x0200 + (portIndex - 8) * dataLength;

        }
        /// <summary>
        /// Example: port 3 gives 12288, with length 4096.
        /// </summary>
        void GetScanBoardLocSizeMap(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = portIndex * POSITION_DATA_LEN;
            dataLength = POSITION_DATA_LEN;
        }
        #endregion
        /// <summary>
        /// Creates one empty SenderHWInfo for each distinct master or slave index in
        /// _senderReduInfoList; a repeated index keeps the first object.
        /// </summary>
        void GetSenderList(ref Dictionary<byte, SenderHWInfo> senderInfoDict, bool isMaster)
        {
            senderInfoDict.Clear();
            for (int i = 0; i < _senderReduInfoList.Count; i++)
            {
                SenderRedundancyInfo info = _senderReduInfoList[i];
                byte senderIndex = 0;
                if (isMaster)
                {
                    senderIndex = info.MasterSenderIndex;

                }
                else
                {
                    senderIndex = info.SlaveSenderIndex;
                }
                if (!senderInfoDict.ContainsKey(senderIndex))
                {
                    senderInfoDict.Add(senderIndex, new SenderHWInfo());
                }
            }
        }
        #endregion

        #region 常用方法
        /// <summary>
        /// Does nothing when no callback is set.
        /// </summary>
        private void InvokeCallBack(WriteConfigRes res)
        {
            if (_callBack != null)
            {
                _callBack.Invoke(res);
            }
        }

        bool GetFreedRouteState()
        {
            bool isFreedRouting = false;
            // A null function list, or one without this key, reads as no free routing.
            if ((_senderFunc != null) && _senderFunc.ContainsKey(SenderFunctionListEnum.Freedom_Enable_MsgId) && (_senderFunc[SenderFunctionListEnum.Freedom_Enable_MsgId]))
            {
                isFreedRouting = true;
            }
            return isFreedRouting;
        }

        /// <summary>
        /// Same rule as GetFreedRouteState, applied to the virtual-pixel flag.
        /// </summary>
        bool GetVirtualPixelState()
        {
            bool isVirtualPixelRouting = false;
            if ((_senderFunc != null) && _senderFunc.ContainsKey(SenderFunctionListEnum.Virtual_Pixel_Enable_MsgId) && (_senderFunc[SenderFunctionListEnum.Virtual_Pixel_Enable_MsgId]))
            {
                isVirtualPixelRouting = true;
            }
            return isVirtualPixelRouting;
        }

        /// <summary>
        /// Queries the sender function list and blocks until its callback runs. Failure returns
        /// null, and success with a missing or empty dictionary returns an empty dictionary.
        /// </summary>
        Dictionary<SenderFunctionListEnum, bool> GetSenderFunction()
        {
            Dictionary<SenderFunctionListEnum, bool> senderFunc = new Dictionary<SenderFunctionListEnum, bool>();

            AutoResetEvent locker = new AutoResetEvent(false);

            new SenderFunction(this._serverProxy).GetSenderFunctionList(
                this._selectedPortName, 
                0, 
                (result, info) => {
                    if (result)
                    {
                        if (info.SenderFunctionDic?.Keys.Count > 0)
                            senderFunc = info.SenderFunctionDic;
                    } else
                        senderFunc = null;

                    locker.Set();
                }
            );

            // WaitOne has no timeout, so this returns only after the callback sets the event.
            locker.WaitOne();

            return senderFunc;
        }

        #endregion
    }
}
