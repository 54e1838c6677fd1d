/*
 * Copies each master port's hardware configuration to its backup port and writes the result to the
 * cards, using a chain of asynchronous TG protocol requests on the server proxy. SendReduInfo
 * first marks each master port. The reply to the last mark starts reading every master card's
 * parameter, 32-port, screen size, loaded, position and optional free-routing tables, one card at
 * a time. SetSlaveInfo and CopyPortInfo then mirror each master port's slices into slave buffers,
 * SendSpecfySenderInfo writes them, and a hardware backup table and sync data are written last.
 * RequestComplete picks the next step from each reply's tag, and every SendReduInfo call resets
 * the shared instance state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 带有冗余功能的接收卡硬件参数访问器。
    /// 一个冗余关系，必须包含两个接收卡 + 相应端口的信息才可以确认；也就是确定了冗余的出入口关系。
    /// </summary>
    public class ReduCofigAccessor : HWConfigAccessorBase
    {
        private const char SPLIT_CHAR = '-';
        /// <summary>
        /// Used only as the first argument of the CustomTransform.Delay pause after each
        /// master/slave mark in SendReduInfo.
        /// </summary>
        private const int SM_CYVSCROLL = 20;
        private const int LEFTOFFSET = 5;

        /// <summary>
        /// 计算机的物理站址计数（Computer）。
        /// </summary>
        private const byte COMPUTER_ADDR = 254;

        #region - 旧接收卡硬件参数及信息的访问器常量定义 -
        /// <summary>
        /// 接收卡参数的基础偏移地址。
        /// </summary>
        private const UInt32 PARAMETER_BASE_ADDR = 0x02000000;

        /// <summary>
        /// 端口硬件参数表长度。
        /// </summary>
        private const int PARAMETER_LENGHT = 256;

        /// <summary>
        /// 接收卡参数的基础偏移地址。
        /// </summary>
        private const UInt32 PARAMETER16_BASE_ADDR = 0x02000100;


        /// <summary>
        /// 端口硬件参数表长度。
        /// </summary>
        private const int PARAMETER16_LENGHT = 256;
        /// <summary>
        /// 接收卡箱体位置（大小）和箱体扫描板载入的参数数据的基础偏移坐标。
        /// </summary>
        private const UInt32 LOADED_CARDNUM_BASE_ADDR = 0x03100000;

        /// <summary>
        /// 接收卡端口载入参数的数据长度。
        /// </summary>
        private const int LOADED_CARDNUM_LENGHT = 512;

        /// <summary>
        /// 计数位置扫描的基础偏移地址。
        /// </summary>
        private const UInt32 FreedCount_Addr = 0x02030000;

        /// <summary>
        /// 线路顺序扫描的基础偏移地址。
        /// </summary>
        private const UInt32 FreedLoad_Addr = 0x03200000;


        /// <summary>
        /// 读取和写入端口是否载入DVI的命令基础偏移坐标。
        /// </summary>
        private const UInt32 LOADED_DVI_PORT_ADDR = 0x020001B7;
        /// <summary>
        /// Also used as the port-count threshold. Ports 0 to 15 live in the older parameter, loaded
        /// and flag tables, and ports 16 and up use the 32-port redundancy and offset buffers. For
        /// example, port 18 is stored at index 18 - 16 = 2 of those buffers.
        /// </summary>
        private const int LOADED_DVI_PORT_LENGHT = 16;

        /// <summary>
        /// 写入该接收卡的宽度和高度信息标识。
        /// </summary>
        private const uint SCREEN_WH_ADDR = 0x020001EC;

        /// <summary>
        /// 接收卡端口载入参数的数据长度。
        /// </summary>
        private const int LOADED_CARDNUM_LENGHT16 = 768;

        /// <summary>
        /// 接收卡端口载入参数的数据长度。
        /// </summary>
        private const int LOADED_CARDNUM_LENGHT32 = 1280;


        /// <summary>
        /// 接收卡的箱体扫描板位置（大小）、扫描板坐标、左上角为的箱体组号、RGB顺序等的映射关系数据的基础偏移地址。
        /// </summary>
        private const UInt32 POSITION_BASE_ADDR = 0x03000000;

        /// <summary>
        /// 接收卡的箱体扫描板位置（大小）、扫描板坐标、左上角为的箱体组号、RGB顺序等的映射关系数据；每个接收卡端口的数据长度。
        /// </summary>
        private const int POSITION_DATA_LEN = 4096;
        #endregion

        #region - 冗余操作过程的通信过程标识定义 -


        /// <summary>
        /// 读取所有端口的载入参数信息。
        /// </summary>
        private const string _readRedu32Tag = "ReadSender32ReduInfo";

        /// <summary>
        /// 读取32端口的硬件参数和信息。
        /// </summary>
        private const string _port32InfoTag = "Port32Info";

        /// <summary>
        /// 写入 32 端口的冗余信息。
        /// </summary>
        private const string _writeRedu32Tag = "WriteRedu32Tag";

        /// <summary>
        /// 写入 32 端口的芯片转移信息。
        /// </summary>
        private const string _writeport32InfoTag = "Writeport32InfoTag";

        /// <summary>
        /// 回读接收卡硬件配置参数的共享内存的长度。
        /// </summary>
        private const int PARAMETER32_LENGHT = 80;

        /// <summary>
        /// 读取32端口接收卡端口硬件参数命令的基础偏移坐标。
        /// </summary>
        private const UInt32 PARAMETER32_Port_ADDR = 0x02010240;

        /// <summary>
        /// 读取和写入 32 端口冗余信息的基础偏移坐标。
        /// </summary>
        private const UInt32 PARAMETER32_BASE_ADDR = 0x02010040;
        /// <summary>
        /// Read length of the 32-port offset table. GetPortLocSizeStartIndex places 9 bytes per
        /// port from port 16 onward, so port 31 ends at (31-16)*9+9 = 144 bytes, well inside 512.
        /// </summary>
        private const int PARAMETER32Port_LENGHT = 512;

        /// <summary>
        /// 读取所有端口的硬件参数标识。
        /// </summary>
        private const string _readParamsTag = "ReadSenderParameters";


        /// <summary>
        /// 读取所有16端口的硬件参数标识
        /// </summary>
        private const string _readParams16Tag = "ReadSender16Parameters";

        /// <summary>
        /// 读取所有端口的载入参数信息标识。
        /// </summary>
        private const string _readLoadedTag = "ReadSenderLoadedInfo";


        /// <summary>
        /// 读取所有端口的Dvi 或者 Port信息。
        /// </summary>
        private const string _readDVIorPortTag = "ReadDVIorPortInfo";

        /// <summary>
        /// 读取所有端口的扫描板的坐标映射 以及扫描板的载入参数数据的信息。
        /// </summary>
        private const string _readPositionTag = "ReadScannerPositionInfo";

        /// <summary>
        /// 读取freed扫描计数信息
        /// </summary>
        private const string _readFreedInfoTag1 = "ReadFreedInfoTag1";

        /// <summary>
        /// 读取freed扫描线路信息
        /// </summary>
        private const string _readFreedInfoTag2 = "ReadFreedInfoTag2";

        /// <summary>
        /// 写入该接收卡的宽度和高度信息。
        /// </summary>
        private const string _readScreenWHTag = "ReadScreenWHTag";


        /// <summary>
        /// 写入freed计数信息
        /// </summary>
        private const string _writeFreedInfoTag1 = "WriteFreedInfoTag1";

        /// <summary>
        ///  写入freed扫描线路线路
        /// </summary>
        private const string _writeFreedInfoTag2 = "WriteFreedInfoTag2";

        /// <summary>
        /// 写入所有端口的硬件参数。
        /// </summary>
        private const string _writeParamsTag = "WriteSenderParameters";


        /// <summary>
        /// 写入所有16端口的硬件参数。
        /// </summary>
        private const string _writeParams16Tag = "WriteSender16Parameters";

        /// <summary>
        /// 写入所有端口的载入参数信息。
        /// </summary>
        private const string _writeLoadedTag = "WriteSenderLoadedInfo";

        /// <summary>
        ///  写入所有端口的扫描板的坐标映射。
        /// </summary>
        private const string _writePositionTag = "WriteScannerPositionInfo";
        /// <summary>
        ///  冗余完成标识。
        /// </summary>
        private const string _writeReduComplete = "WriteReduComplete";

        /// <summary>
        /// master的冗余操作标识。
        /// </summary>
        private const string _writeMasterFlag = "WriteMasterFlag";

        /// <summary>
        /// 最后一个master的冗余操作标识。
        /// </summary>
        private const string _writeMasterFlagComplete = "WriteMasterFlagComplete";

        /// <summary>
        /// 硬件备份信息下发完成
        /// </summary>
        private const string _WriteHardWareBackupFlagComplete = "WriteHardWareBackupFlagComplete";

        /// <summary>
        /// 写入该接收卡的宽度和高度信息
        /// </summary>
        private const string _writeScreenWHTag = "_writeScreenWHTag";
        /// <summary>
        /// 在恢复的过程中， 将包含冗余功能的接收卡的冗余标识都复位到没有冗余的器件状态
        /// Tag=ResetReduFlag
        /// Len=2
        /// Param[0] = {0x00,0x00}
        /// </summary>
        private const string _resetReduFlag = "ResetReduFlag";

        /// <summary>
        /// 在恢复的过程中， 将包含冗余功能的接收卡的冗余标识都复位到没有冗余的器件状态完成
        /// </summary>
        private const string _resetReduFlagComplete = "ResetReduFlagComplete";
        #endregion

        #region - 冗余操作过程的重要数据和方法 -
        /// <summary>
        /// Queue of master card indices still to be read. The head is the card whose replies are
        /// currently arriving, and every read handler stores into _senderList[0]. The head is
        /// removed only after that card's last read.
        /// </summary>
        private List<byte> _senderList = new List<byte>();
        /// <summary>
        /// Buffers read from each distinct master card, keyed by card index. Rebuilt by
        /// SendSlaveReduInfo.
        /// </summary>
        private Dictionary<byte, SenderHWInfo> _masterSenderInfoDict = new Dictionary<byte, SenderHWInfo>();
        /// <summary>
        /// Buffers to be written to each distinct slave card. They start empty and are filled from
        /// master data by SetSlaveInfo.
        /// </summary>
        private Dictionary<byte, SenderHWInfo> _slaveSenderInfoDict = new Dictionary<byte, SenderHWInfo>();
        /// <summary>
        /// The redundancy pairs of the current run. SendHareWareBackupInfos sorts this list in
        /// place.
        /// </summary>
        private List<SenderRedundancyInfo> _senderReduInfoList = null;
        /// <summary>
        /// Receives the outcome of the run. It may be null, and InvokeCallBack then does nothing.
        /// </summary>
        private CompleteWriteConfig _callBack = null;
        /// <summary>
        /// Set when a tracked request fails. A later _writeReduComplete reply then stops and does
        /// not start the backup table write.
        /// </summary>
        private bool _hasWriteError = false;
        /// <summary>
        /// Decides whether the free-routing count and topology tables are read, copied and written.
        /// Fixed at the start of each SendReduInfo call.
        /// </summary>
        bool _isFreeRouting = false;     // 是否是是freed标识
        //是否使用阀门状态
        private bool _isUseScreenState = false;
        //屏的拉线状态
        private bool _isScreenFreeRouteState = false;
        /// <summary>
        /// Port role values. 0x80 is the same byte CopyPortInfo writes into a slave port's
        /// hot-backup flag.
        /// </summary>
        private enum ReduType
        {
            Master = 0x00,
            Slave = 0x80
        }


        /// <summary>
        /// Per-card buffers, each null until its read reply arrives or SetSlaveInfo fills it.
        /// ParametsInfo grows from 256 to 512 bytes when the 16-port parameter read is appended.
        /// </summary>
        class SenderHWInfo
        {
            /// <summary>
            /// 读取所有接收卡端口硬件参数命令基础偏移坐标。
            /// </summary>
            public byte[] ParametsInfo;

            /// <summary>
            /// 读取载入参数信息命令的偏移坐标。
            /// </summary>
            public byte[] LoadedInfo;

            /// <summary>
            /// 读取接收卡箱体扫描板位置和坐标映射命令的基础偏移坐标。
            /// </summary>
            public byte[] PositionInfo;

            /// <summary>
            /// 读取 所有接收卡端口的 Dvi Or Port的信息。
            /// </summary>
            public byte[] DviOfPortInfo;

            /// <summary>
            /// 读取 32端口的冗余信息。
            /// </summary>
            public byte[] Redu32Info;
            /// <summary>
            ///  读取 32端口的转移信息。
            /// </summary>
            public byte[] Offset32Info;
            /// <summary>
            /// F计数卡读取 32端口的计数信息。
            /// </summary>
            public byte[] FreedScanCountInfo;

            /// <summary>
            /// F计数卡读取 线路信息
            /// </summary>
            public byte[] FreedTopologyInfo;

            /// <summary>
            /// F计数卡读取 宽度高度信息
            /// </summary>
            public byte[] ScreenWHInfo;
        }
        #endregion

        /// <summary>
        /// The isFreeRouting argument takes effect only when isUseScreenState is true. Otherwise
        /// the free-routing state is queried from the device on each SendReduInfo call.
        /// </summary>
        public ReduCofigAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName, bool isFreeRouting = false, bool isUseScreenState = false)
            : base(serverProxy, selectedPortName)
        {
            // Stored separately from _isFreeRouting, which SendReduInfo overwrites on every run.
            _isScreenFreeRouteState = isFreeRouting;
            _isUseScreenState = isUseScreenState;
        }
        /// <summary>
        /// 发送冗余信息。
        /// </summary>
        /// <param name="reduInfoList">冗余的出入关系的集合。</param>
        public void SendReduInfo(List<SenderRedundancyInfo> reduInfoList, CompleteWriteConfig callBack)
        {
            // Run state is replaced here, so a new call discards whatever an unfinished earlier
            // run left behind.
            _senderReduInfoList = reduInfoList;
            _callBack = callBack;
            _hasWriteError = false;

            // An empty list reports success at once and sends nothing. Later steps rely on this,
            // for example SendSlaveReduInfo reading _senderList[0].
            if (reduInfoList.Count == 0)
            {
                InvokeCallBack(WriteConfigRes.Succeed);
                return;
            }
            // With isUseScreenState the caller's flag is used. Otherwise GetFreedState blocks on a
            // device query before any mark is sent.
            if (_isUseScreenState)
            {
                _isFreeRouting = _isScreenFreeRouteState;

            }
            else
            {
                _isFreeRouting = GetFreedState();
            }

            // Every entry but the last is tagged _writeMasterFlag. Only the last reply
            // (_writeMasterFlagComplete) moves the run on to reading master data. For three
            // entries, the tags are flag, flag, complete.
            string tag = _writeMasterFlag;
            for (int index = 0; index < reduInfoList.Count; index++)
            {
                if (index == reduInfoList.Count - 1)
                {
                    tag = _writeMasterFlagComplete;
                }
                SenderRedundancyInfo masterInfo = reduInfoList[index];
                // Marks the master card and port of this pair. The slave side is not marked here;
                // CopyPortInfo sets the slave's flag byte inside the copied parameters.
                PackageRequestWriteData req = TGProtocolParser.SetMasterOrSlave(_selectedPortName,
                    masterInfo.MasterSenderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    tag,
                    false,
                    (int)masterInfo.MasterPortIndex,
                    true,
                    BeginRequestDealing,
                    CompleteRequestDealing,
                     false,
                "MasterOrBackUpSateConfig");
                // A failure of any mark reaches RequestComplete through CompleteRequestDealing and
                // ends the run with CommunicateError.
                _serverProxy.SendRequestWriteData(req);

                //这里配置为接收卡主备之后，再去操作读取数据会出错，导致冗余配置结束并没有将数据写入到设备成功
                //所以这里用短暂延时的方法保证配置成功
                CustomTransform.Delay(SM_CYVSCROLL, 1);
            }
        }

        /// <summary>
        /// 请求操作的发送事件处理。
        /// </summary>
        /// <param name="sender">调用者。</param>
        /// <param name="e">请求事件的参数。</param>
        private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
            // 暂不进行请求包的发送成功确认。
        }

        /// <summary>
        /// 请求操作的完成事件处理。
        /// </summary>
        /// <param name="sender">调用者。</param>
        /// <param name="e">请求事件的参数。</param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Every reply, including reads forwarded by the local handlers, funnels through here
            // into RequestComplete.
            if (e.Request != null)
            {
                string tag = e.Request.Tag;
                // AckCode is an int on the request and is cast to AckResults so one comparison
                // covers ack, communication and packing results.
                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, tag, e.Request);
            }

        }

        /// <summary>
        /// 请求操作的完成事件处理。
        /// </summary>
        /// <param name="e">请求事件的参数。</param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // A reply fails if any of the three results is not OK.
            if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.OK)
            {
                // Only these tags report failure here. _readRedu32Tag, _port32InfoTag and
                // _readScreenWHTag are not listed; their requests use the handler in
                // ReadSpecifySenderInfo, which reports failure itself and does not forward it.
                if (strTag == _readLoadedTag ||
                    strTag == _readParamsTag ||
                    strTag == _readParams16Tag ||
                    strTag == _writeLoadedTag ||
                    strTag == _writeParamsTag ||
                    strTag == _writeParams16Tag ||
                    strTag == _writeReduComplete ||
                    strTag == _writeMasterFlag ||
                    strTag == _writeMasterFlagComplete ||
                    strTag == _writePositionTag ||
                    strTag == _writeRedu32Tag ||
                    strTag == _writeport32InfoTag ||
                    strTag == _readPositionTag ||
                    strTag == _WriteHardWareBackupFlagComplete ||
                    strTag == _readDVIorPortTag ||
                    strTag == _writeFreedInfoTag1 ||
                    strTag == _writeFreedInfoTag2 ||
                    strTag == _readFreedInfoTag1 ||
                    strTag == _readFreedInfoTag2 || strTag == _writeScreenWHTag)
                {
                    // Recording the error lets the later _writeReduComplete reply know not to
                    // start the backup write.
                    _hasWriteError = true;
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                }
            }
            else
            {
                // The last master mark succeeded, so reading of master card data begins.
                if (strTag == _writeMasterFlagComplete)
                {
                    //获取redu信息
                    SendSlaveReduInfo();
                }
                else if (strTag == _readParamsTag)
                {
                    // Stores a private copy of the first 256 parameter bytes for the current head
                    // card.
                    PackageRequestReadData packReq = (PackageRequestReadData)request;
                    byte[] tempData = new byte[packReq.DataLength];
                    Array.Copy(packReq.Data, tempData, packReq.DataLength);
                    _masterSenderInfoDict[_senderList[0]].ParametsInfo = tempData;
                }
                else if (strTag == _readParams16Tag)
                {
                    PackageRequestReadData packReq = (PackageRequestReadData)request;
                    // Appends the 16-port half behind the 256 bytes already stored. This requires
                    // the _readParamsTag reply to have been handled first; the read is sent first
                    // in ReadSpecifySenderInfo. Example: 256 + 256 gives a 512-byte buffer.
                    int baseAddr = _masterSenderInfoDict[_senderList[0]].ParametsInfo.Length;
                    int arrLen = baseAddr + packReq.DataLength;
                    Array.Resize(ref _masterSenderInfoDict[_senderList[0]].ParametsInfo, arrLen);
                    Array.Copy(packReq.Data, 0, _masterSenderInfoDict[_senderList[0]].ParametsInfo, baseAddr, packReq.DataLength);
                }
                else if (strTag == _readDVIorPortTag)
                {
                    // Unlike the other reads, this stores the reply's own Data array rather than a
                    // copy.
                    PackageRequestReadData packReq = (PackageRequestReadData)request;
                    byte[] tempData = new byte[packReq.DataLength];
                    tempData = packReq.Data;
                    _masterSenderInfoDict[_senderList[0]].DviOfPortInfo = tempData;
                }
                else if (strTag == _readLoadedTag)
                {
                    // The loaded-info read is the last request ReadSpecifySenderInfo sends for a
                    // card. Its reply is what moves the same card on to the position read.
                    PackageRequestReadData packReq = (PackageRequestReadData)request;
                    byte[] tempData = new byte[packReq.DataLength];
                    Array.Copy(packReq.Data, tempData, packReq.DataLength);
                    _masterSenderInfoDict[_senderList[0]].LoadedInfo = tempData;

                    ReadScannerPositionInfo(_senderList[0]);

                }
                else if (strTag == _readRedu32Tag) //读取32offSet信息
                {
                    // Data for ports 16 and up. It is present only when the card reports more than
                    // 16 ports.
                    PackageRequestReadData packReq = (PackageRequestReadData)request;
                    byte[] tempData = new byte[packReq.DataLength];
                    Array.Copy(packReq.Data, tempData, packReq.DataLength);
                    _masterSenderInfoDict[_senderList[0]].Redu32Info = tempData;
                }
                else if (strTag == _port32InfoTag)  // 读取offSet信息
                {
                    PackageRequestReadData packReq = (PackageRequestReadData)request;
                    byte[] tempData = new byte[packReq.DataLength];
                    Array.Copy(packReq.Data, tempData, packReq.DataLength);
                    _masterSenderInfoDict[_senderList[0]].Offset32Info = tempData;
                }
                else if (strTag == _readScreenWHTag)
                {
                    // Four bytes read at SCREEN_WH_ADDR. SendSpecfySenderInfo writes them back to
                    // the slave unchanged.
                    PackageRequestReadData packReq = (PackageRequestReadData)request;
                    byte[] tempData = new byte[packReq.DataLength];
                    Array.Copy(packReq.Data, tempData, packReq.DataLength);
                    _masterSenderInfoDict[_senderList[0]].ScreenWHInfo = tempData;
                }
                else if (strTag == _readPositionTag)
                {
                    // The position table is the last common read for a card. What follows depends
                    // on whether free-routing tables are still to be read.
                    PackageRequestReadData packReq = (PackageRequestReadData)request;
                    byte[] tempData = new byte[packReq.DataLength];
                    Array.Copy(packReq.Data, tempData, packReq.DataLength);
                    _masterSenderInfoDict[_senderList[0]].PositionInfo = tempData;


                    // In free-routing mode the card stays at the head of the queue until the count
                    // and topology reads finish.
                    if (_isFreeRouting)
                    {
                        ReadFreedRouteCountInfo(_senderList[0]);
                    }
                    else
                    {

                        // The current card is done. The next master card, if any, is read with the
                        // same sequence.
                        _senderList.RemoveAt(0);

                        if (_senderList.Count > 0)
                        {
                            ReadSpecifySenderInfo(_senderList[0]);
                        }
                        else
                        {
                            // All master data is in hand, so slave buffers are built. A false
                            // result ends the run with CommunicateError and nothing is written.
                            if (!SetSlaveInfo(_masterSenderInfoDict, ref _slaveSenderInfoDict))
                            {
                                InvokeCallBack(WriteConfigRes.CommunicateError);
                                return;
                            }

                            // Writes each slave card in turn. Only the last card's final write
                            // carries _writeReduComplete, and that reply triggers the backup table
                            // write.
                            int index = 0;
                            foreach (byte senderIndex in _slaveSenderInfoDict.Keys)
                            {
                                bool isLast = false;
                                if (index == _slaveSenderInfoDict.Count - 1)
                                {
                                    isLast = true;
                                }
                                SendSpecfySenderInfo(senderIndex, _slaveSenderInfoDict, isLast);
                                index++;
                            }
                        }
                    }

                }
                else if (strTag == _readFreedInfoTag1) //读取FreedCount信息
                {
                    // Stores the free-routing count table, then reads the topology table for the
                    // same head card.
                    PackageRequestReadData packReq = (PackageRequestReadData)request;
                    byte[] tempData = new byte[packReq.DataLength];
                    Array.Copy(packReq.Data, tempData, packReq.DataLength);
                    _masterSenderInfoDict[_senderList[0]].FreedScanCountInfo = tempData;
                    ReadFreedRouteLoadInfo(_senderList[0]);
                }
                else if (strTag == _readFreedInfoTag2)  // 读取Freed扫描信息
                {
                    PackageRequestReadData packReq = (PackageRequestReadData)request;
                    byte[] tempData = new byte[packReq.DataLength];
                    Array.Copy(packReq.Data, tempData, packReq.DataLength);
                    _masterSenderInfoDict[_senderList[0]].FreedTopologyInfo = tempData;

                    // Last read for this card in free-routing mode. The queue step and slave write
                    // mirror the non-free-routing branch above.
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

                        int index = 0;
                        foreach (byte senderIndex in _slaveSenderInfoDict.Keys)
                        {
                            bool isLast = false;
                            if (index == _slaveSenderInfoDict.Count - 1)
                            {
                                isLast = true;
                            }
                            SendSpecfySenderInfo(senderIndex, _slaveSenderInfoDict, isLast);
                            index++;
                        }
                    }
                }

                else if (strTag == _writeReduComplete)
                {
                    // The backup table write carries _WriteHardWareBackupFlagComplete, whose
                    // completion reports the final result.
                    if (_hasWriteError)
                    {
                        return;
                    }
                    // Reached only when the last slave's loaded-info write succeeded and no
                    // tracked write failed. The backup table write's reply then delivers the final
                    // result.
                    SendHareWareBackupInfos(_senderReduInfoList);
                }
                // 硬件备份信息值发送完成
                else if (strTag == _WriteHardWareBackupFlagComplete)
                {
                    // The final success report of the whole chain.
                    InvokeCallBack(WriteConfigRes.Succeed);
                }

            }
        }

        /// <summary>
        ///  发送硬件备份信息
        /// </summary>
        /// <param name="senderReduInfoList">冗余信息列表</param>
        private void SendHareWareBackupInfos(List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Sorted in place by master card, then master port, so the last entry carries the
            // highest master card index used below. Both SendHareWareBackupInfo and the run list
            // pass their own list here.
            if (senderReduInfoList != null)
            {
                senderReduInfoList.Sort(delegate (SenderRedundancyInfo info1, SenderRedundancyInfo info2)
                {
                    if (info1.MasterSenderIndex > info2.MasterSenderIndex)
                    {
                        return 1;
                    }
                    else if (info1.MasterSenderIndex == info2.MasterSenderIndex)
                    {
                        if (info1.MasterPortIndex > info2.MasterPortIndex)
                        {
                            return 1;
                        }
                        else if (info1.MasterPortIndex == info2.MasterPortIndex)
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
                });
            }
            else
            {
                senderReduInfoList = new List<SenderRedundancyInfo>();
            }
            int masterCount = 0;
            // The record count normally comes from the equipment table. Otherwise it is derived
            // from the highest sorted master index, e.g. 3 gives 4 cards.
            if (_serverProxy.EquipmentTable.ContainsKey(this._selectedPortName))
            {
                masterCount = this._serverProxy.EquipmentTable[this._selectedPortName].EquipTypeCount;
            }
            else
            {
                //出现这种情况是因为，当配置冗余关系的时候使用的协议和BLL扫描所用的方式一致(对象和扫描得到对象都是ScanDetectResult.cs其中定义的变量)
                //但是imc硬件配置的时候，使用的是主备的协议（配置所用的对象和主备协议用到的对象都是DataClass下的EquipmentObject），上面是部分数据
                //没办法获取，这个问题出现在：只有两个主备接收卡都出错的时候，没办法
                masterCount = senderReduInfoList[senderReduInfoList.Count - 1].MasterSenderIndex + 1;
            }
            // Header of 3 bytes plus 3 bytes per card. GetMasterSenderBackupCount then adds 4
            // bytes for each pair per card it matches.
            int dataLength = 3 + masterCount * 3;
            // Example: 2 cards and one pair from card 0 to card 1. The length is 3+6 = 9, card 0's
            // records start at 9 and card 1's at 13, and the total is 17. The pair appears under
            // both cards because master and slave indexes both match.
            List<BackupCountInfo> masterSenderBackupInfos = this.GetMasterSenderBackupCount(masterCount, senderReduInfoList, ref dataLength);
            int currAddr = 3;
            // With no pairs, the count is forced to 0 and no per-card records are written. The
            // buffer keeps its computed size, with only the header set and the rest zero.
            if (senderReduInfoList == null || senderReduInfoList.Count == 0)
            {
                masterCount = 0;
                masterSenderBackupInfos.Clear();
            }
            else
            {
                currAddr = 3 + masterCount * 3;
            }
            // The length variable is reused as the write cursor from here on.
            byte[] requestParam = new byte[dataLength];
            dataLength = 0;
            // Header: a fixed first byte, then the card count in little-endian order.
            requestParam[dataLength++] = 0x9A;
            requestParam[dataLength++] = (byte)masterCount;
            requestParam[dataLength++] = (byte)(masterCount >> 8);
            // Per card: 2-byte little-endian offset of its records, then its record count. The
            // records themselves go at currAddr, which starts right after the per-card headers.
            for (int index = 0; index < masterSenderBackupInfos.Count; index++)
            {
                requestParam[dataLength++] = (byte)(masterSenderBackupInfos[index].SenderPosition);
                requestParam[dataLength++] = (byte)((masterSenderBackupInfos[index].SenderPosition) >> 8);
                requestParam[dataLength++] = (byte)masterSenderBackupInfos[index].BackupCount;
                // currAddr advances by 4 per record, in the same order GetMasterSenderBackupCount
                // used, so each stored offset points at its own records.
                this.SetReduInfoToData(masterSenderBackupInfos[index].SenderReduInfoList, ref currAddr, ref requestParam);
            }
            // Sent to card address 255. The _WriteHardWareBackupFlagComplete tag makes its reply
            // report the run's final result through RequestComplete.
            PackageRequestWriteData req = TGProtocolParser.SetSender_HardWareBackupInfos(this._selectedPortName,
                                (byte)255,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                _WriteHardWareBackupFlagComplete,
                                false,
                                requestParam,
                                BeginRequestDealing,
                                CompleteRequestDealing);
            // A refused send gets no reply, so its failure is reported here.
            if (!this._serverProxy.SendRequestWriteData(req))
            {
                InvokeCallBack(WriteConfigRes.CommunicateError);
            }

            // Also writes 5 bytes of sync data, taken from offsets 212 to 216 of stored parameter
            // buffers. These requests pass no handlers, so their results never reach
            // RequestComplete.
            if (_serverProxy != null
                && _serverProxy.EquipmentTable != null
                && _serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                int modelID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                NSCardType cardType = CustomTransform.ModelIdToNSCarType(modelID);
                byte[] freedSendTime = new byte[5];
                // If the queue head is a nonzero card index, that master's bytes are broadcast to
                // address 255. Otherwise each slave card gets bytes from its own parameter buffer.
                if (_masterSenderInfoDict != null
                    && _masterSenderInfoDict.Count > 0
                    && _senderList != null
                    && _senderList.Count > 0
                    && _senderList[0] > 0)
                {
                    // Requires ParametsInfo to hold at least 217 bytes; one 256-byte parameter
                    // read is enough.
                    byte[] tempBuffer = _masterSenderInfoDict[_senderList[0]].ParametsInfo;
                    freedSendTime[0] = tempBuffer[212];
                    freedSendTime[1] = tempBuffer[213];
                    freedSendTime[2] = tempBuffer[214];
                    freedSendTime[3] = tempBuffer[215];
                    freedSendTime[4] = tempBuffer[216];
                    PackageRequestWriteData req1 = TGProtocolParser.SetSender_EnableSyncAndTotalData(this._selectedPortName,
                        (byte)255,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        _WriteHardWareBackupFlagComplete,
                        false,
                        freedSendTime,
                        null,
                        null);
                    this._serverProxy.SendRequestWriteData(req1);
                }
                else
                {
                    // The key check inside the loop always holds, because keys come from the same
                    // dictionary.
                    int index = 0;
                    foreach (byte senderIndex in this._slaveSenderInfoDict.Keys)
                    {
                        if (!this._slaveSenderInfoDict.ContainsKey(senderIndex))
                        {
                            return;
                        }
                        byte[] tempBuffer = this._slaveSenderInfoDict[senderIndex].ParametsInfo;
                        freedSendTime[0] = tempBuffer[212];
                        freedSendTime[1] = tempBuffer[213];
                        freedSendTime[2] = tempBuffer[214];
                        freedSendTime[3] = tempBuffer[215];
                        freedSendTime[4] = tempBuffer[216];
                        PackageRequestWriteData req2 = TGProtocolParser.SetSender_EnableSyncAndTotalData(this._selectedPortName,
                            senderIndex,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            _WriteHardWareBackupFlagComplete,
                            false,
                            freedSendTime,
                            null,
                            null);
                        this._serverProxy.SendRequestWriteData(req2);
                        index++;
                    }
                }
            }
            // Short pause after queuing the writes; the arguments are passed to
            // CustomTransform.Delay as they stand.
            SyveTra.GigabitSystem.Common.CustomTransform.Delay(10, 1);

        }

        /// <summary>
        /// 发送公共对象的硬件备份信息
        /// </summary>
        /// <param name="senderReduInfoList">冗余信息列表</param>
        public void SendHareWareBackupInfo(List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Public entry for writing only the backup table. Each pair is cloned so the in-place
            // sort does not reorder the caller's list or its objects.
            List<SenderRedundancyInfo> sendObj = new List<SenderRedundancyInfo>();
            if (senderReduInfoList != null && senderReduInfoList.Count > 0)
            {
                foreach (SenderRedundancyInfo item in senderReduInfoList)
                {
                    // Clone returns object, hence the cast.
                    sendObj.Add((SenderRedundancyInfo)item.Clone());
                }
            }
            SendHareWareBackupInfos(sendObj);
        }

        /// <summary>
        /// 设置冗余数据到byte数组中
        /// </summary>
        /// <param name="senderReduInfoList">冗余信息</param>
        /// <param name="dataAddr">数据存储的地址</param>
        /// <param name="data">数据信息</param>
        private void SetReduInfoToData(List<SenderRedundancyInfo> senderReduInfoList, ref int dataAddr, ref byte[] data)
        {
            // Each pair becomes 4 bytes in this order: master card, master port, slave card, slave
            // port. dataAddr is shared across calls, so records of successive cards follow each
            // other.
            for (int index = 0; index < senderReduInfoList.Count; index++)
            {
                data[dataAddr++] = senderReduInfoList[index].MasterSenderIndex;
                data[dataAddr++] = senderReduInfoList[index].MasterPortIndex;
                data[dataAddr++] = senderReduInfoList[index].SlaveSenderIndex;
                data[dataAddr++] = senderReduInfoList[index].SlavePortIndex;
            }

        }

        /// <summary>
        /// 获取master下的备份信息
        /// </summary>
        /// <param name="equipCount">设备总数</param>
        /// <param name="senderReduInfoList">冗余信息列表</param>
        /// <param name="baseAddr">偏移地址指针（根据冗余个数的增加计算而来）</param>
        /// <returns>主接收卡列表</returns>
        private List<BackupCountInfo> GetMasterSenderBackupCount(int equipCount, List<SenderRedundancyInfo> senderReduInfoList, ref int baseAddr)
        {
            // One entry per card index 0 to equipCount-1, including cards with no pairs (count 0,
            // no record bytes).
            List<BackupCountInfo> backCountInfos = new List<BackupCountInfo>();
            for (int senderIndex = 0; senderIndex < equipCount; senderIndex++)
            {
                BackupCountInfo tempInfo = new BackupCountInfo()
                {
                    SenderIndex = senderIndex,
                    SenderReduInfoList = this.GetSenderIndexRedundancyInfos(senderIndex, senderReduInfoList)
                };
                // A pair counts for a card when that card is its master or its slave.
                tempInfo.BackupCount = tempInfo.SenderReduInfoList.Count;
                // Records the running byte offset before adding this card's records. The caller
                // writes it into the per-card header.
                tempInfo.SenderPosition = baseAddr;
                // baseAddr ends as the total buffer length the caller allocates.
                baseAddr += 4 * tempInfo.BackupCount;
                backCountInfos.Add(tempInfo);
            }
            return backCountInfos;
        }

        /// <summary>
        /// 获取主备接收卡下的冗余信息
        /// </summary>
        /// <param name="senderIndex">主备接收卡号</param>
        /// <param name="senderReduInfoList">冗余信息列表</param>
        /// <returns>冗余信息列表</returns>
        private List<SenderRedundancyInfo> GetSenderIndexRedundancyInfos(int senderIndex, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // FindAll keeps the sorted order of the source list, so record order matches the order
            // used when writing.
            return senderReduInfoList.FindAll(delegate (SenderRedundancyInfo info)
            {
                return info.MasterSenderIndex == senderIndex || info.SlaveSenderIndex == senderIndex;
            });
        }

        /// <summary>
        /// 获取指定发送卡下的冗余信息条数
        /// </summary>
        /// <param name="senderIndex">发送卡号</param>
        /// <param name="senderReduInfoList">冗余信息列表</param>
        /// <returns>发送卡冗余信息条数</returns>
        private int GetOneSenderBackupCount(int senderIndex, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Same match rule as GetSenderIndexRedundancyInfos: master or slave index.
            return this.GetSenderIndexRedundancyInfos(senderIndex, senderReduInfoList).Count;
        }
        /// <summary>
        /// 读取指定的接收卡硬件配置参数。
        /// </summary>
        private void ReadScannerPositionInfo(byte senderIndex)
        {
            // Without an equipment entry for the port the run cannot size the read, so it ends
            // with CommunicateError.
            if (!_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                InvokeCallBack(WriteConfigRes.CommunicateError);
                return;
            }
            // One 4096-byte position block per port. For example, a maxPort of 4 reads 16384
            // bytes. For module 0x7302 the count is fixed at 2.
            int maxPort = CustomTransform.GetMaxPortBySenderDic(_serverProxy, _selectedPortName);
            // 根据不同的芯片来获取每个发送卡的端口数
            if (_serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7302)
            {
                maxPort = 2;
            }
            // 768 in the extended-offset slot equals 0x0300, the upper half of POSITION_BASE_ADDR
            // 0x03000000. Its lower half is 0.
            PackageRequestReadData req = new PackageRequestReadData(
                _selectedPortName,
                COMPUTER_ADDR,
                senderIndex,
                0,
                0,
                0,
                (UInt16)LOADED_CARDNUM_LENGHT16,
                0,
                0,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                _readPositionTag,
                POSITION_DATA_LEN * maxPort,
                BeginRequestDealing,
                CompleteRequestDealing);
            // The reply arrives tagged _readPositionTag and continues in RequestComplete.
            _serverProxy.SendRequestReadData(req);
        }

        /// <summary>
        /// 读取接收卡配置硬件信息。
        /// </summary>
        private void ReadSpecifySenderInfo(byte senderIndex)
        {
            // Shared by every read below. A failed reply ends the run with CommunicateError;
            // otherwise it is passed to CompleteRequestDealing. This covers tags that
            // RequestComplete's failure list omits.
            CompletePackageRequestEventHandler handle = delegate (object sender, CompletePackageRequestEventArgs e)
            {
                if (e.Request.AckCode != (int)AckResults.OK || e.Request.CommResult != CommResults.OK || e.Request.PackResult != PackageResults.OK)
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                    return;
                }
                else
                {
                    CompleteRequestDealing(sender, e);
                }
            };
            // Basic 256-byte parameter read. 512 in the offset slot equals 0x0200, the upper half
            // of PARAMETER_BASE_ADDR 0x02000000. It is sent first, because the 16-port reply is
            // appended to its result.
            PackageRequestReadData req = new PackageRequestReadData(
            _selectedPortName,
            COMPUTER_ADDR,
            senderIndex,
            0,
            0,
            0, // 绝对偏移地址的高 16 位
            (UInt16)(LOADED_CARDNUM_LENGHT), // 绝对偏移地址的低 16 位，此处为扩展型的标识
            0,
            0,
            3000,
            _readParamsTag,
            PARAMETER_LENGHT,
            BeginRequestDealing, handle);
            // All requests for one card are queued without waiting. The code relies on each reply
            // tag, not arrival order, except that the parameter reply must precede the 16-port
            // reply.
            _serverProxy.SendRequestReadData(req);

            // Defaults used when the equipment table has no entry. maxPort 0 then selects the
            // 512-byte loaded read.
            bool isSupportOver8Port = false;
            bool isSupportOver16Port = false;
            int maxPort = 0;

            lock (_serverProxy.EquimentObject)
            {
                if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                {
                    maxPort = CustomTransform.GetMaxPortBySenderDic(_serverProxy, _selectedPortName);
                    if (maxPort > 8)  // 设备是否超过 8 个端口
                    {
                        isSupportOver8Port = true;
                    }
                    if (maxPort > LOADED_DVI_PORT_LENGHT)  // 设备是否超过 16 个端口
                    {
                        isSupportOver16Port = true;
                    }
                }
            }
            // These module IDs always get the second parameter half, whatever their reported port
            // count.
            if (_serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x1105 ||
                _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x1302 ||
                _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7B46 ||
                _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7B48 ||
                _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7505 ||
                _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7647 ||
                _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7648)
            {
                isSupportOver8Port = true;
            }
            // The second 256 bytes at 0x0200/0x0100, i.e. PARAMETER16_BASE_ADDR 0x02000100. They
            // hold the per-port fields that index helpers place at 256 and above.
            if (isSupportOver8Port)
            {
                req = new PackageRequestReadData(
                _selectedPortName,
                COMPUTER_ADDR,
                senderIndex,
                0,
                0,
                0, // 绝对偏移地址的高 16 位
                (UInt16)(LOADED_CARDNUM_LENGHT), // 绝对偏移地址的低 16 位，此处为扩展型的标识
                (UInt16)PARAMETER16_LENGHT,
                0,
                3000,
                _readParams16Tag,
                PARAMETER16_LENGHT,
                BeginRequestDealing, handle);
                _serverProxy.SendRequestReadData(req);
            }
            // Only cards with more than 16 ports have the 32-port redundancy and offset tables.
            if (isSupportOver16Port)
            {
                // 0x02010040 splits into 0x0201 and 0x0040 for the two offset slots.
                req = new PackageRequestReadData(
                   _selectedPortName,
                   COMPUTER_ADDR,
                   senderIndex,
                   0,
                   0,
                   0, // 绝对偏移地址的高 16 位
                   (UInt16)(PARAMETER32_BASE_ADDR >> 16), // 绝对偏移地址的低 16 位，此处为扩展型的标识
                   (UInt16)(PARAMETER32_BASE_ADDR & 0xFFFF),
                   0,
                   1000,
                   _readRedu32Tag,
                   PARAMETER32_LENGHT,
                   BeginRequestDealing, handle);
                _serverProxy.SendRequestReadData(req);

                // 0x02010240 splits into 0x0201 and 0x0240. The reply fills Offset32Info.
                req = new PackageRequestReadData(
                  _selectedPortName,
                  COMPUTER_ADDR,
                  senderIndex,
                  0,
                  0,
                  0, // 绝对偏移地址的高 16 位
                  (UInt16)(PARAMETER32_Port_ADDR >> 16), // 绝对偏移地址的低 16 位，此处为扩展型的标识
                  (UInt16)(PARAMETER32_Port_ADDR & 0xFFFF),
                  0,
                  1000,
                  _port32InfoTag,
                  PARAMETER32Port_LENGHT,
                  BeginRequestDealing, handle);
                _serverProxy.SendRequestReadData(req);
            }

            #region 读取屏幕长宽信息
            // 0x020001EC splits into 0x0200 and 0x01EC. Four bytes are read.
            req = new PackageRequestReadData(
              _selectedPortName,
              COMPUTER_ADDR,
              senderIndex,
              0,
              0,
              0, // 绝对偏移地址的高 16 位
              (UInt16)(SCREEN_WH_ADDR >> 16), // 扩展） 绝对偏移地址的低 16 位，此处为扩展型的标识
              (UInt16)(SCREEN_WH_ADDR & 0xFFFF),
              0,
              CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
              _readScreenWHTag,
              4,
              BeginRequestDealing, handle);
            _serverProxy.SendRequestReadData(req);
            #endregion
            // 定义接收缓冲区的基础偏移坐标和，每个数据块的长度。
            int loadLen = 512;
            // Loaded length grows with port count: up to 8 ports reads 512, up to 16 reads 768,
            // and more reads 1280. GetCardNumberStartIndex's layout fits these: port 15 ends at
            // 512+7*32+32 = 768, and port 31 ends at 512+23*32+32 = 1280.
            if (maxPort <= 8)
            {
                loadLen = 512;
            }
            else if (maxPort <= LOADED_DVI_PORT_LENGHT)
            {
                loadLen = LOADED_CARDNUM_LENGHT16;
            }
            else
            {
                loadLen = LOADED_CARDNUM_LENGHT32;
            }

            // 读取扫描板载入参数数据的命令。
            req = new PackageRequestReadData(
                _selectedPortName,
                COMPUTER_ADDR,
                senderIndex,
                0,
                0,
                0, // 绝对偏移地址的高 16 位
                (UInt16)(LOADED_CARDNUM_BASE_ADDR >> 16), // 扩展） 绝对偏移地址的低 16 位，此处为扩展型的标识
                (UInt16)(LOADED_CARDNUM_BASE_ADDR & 0xFFFF),
                0,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                _readLoadedTag,
                loadLen,
                BeginRequestDealing, handle);
            // Sent last, because its reply is what moves the card on to the position read.
            _serverProxy.SendRequestReadData(req);
        }

        /// <summary>
        /// 读取接收卡配置freed扫描次数信息。
        /// </summary>
        private void ReadFreedRouteCountInfo(byte senderIndex)
        {
            // Same failure handling as the read handler in ReadSpecifySenderInfo.
            CompletePackageRequestEventHandler handle = delegate (object sender, CompletePackageRequestEventArgs e)
            {
                if (e.Request.AckCode != (int)AckResults.OK || e.Request.CommResult != CommResults.OK || e.Request.PackResult != PackageResults.OK)
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                    return;
                }
                else
                {
                    CompleteRequestDealing(sender, e);
                }
            };
            // 256 bytes at 0x02030000. GetFreedCountStartIndex uses 2 bytes per port within this
            // table. The request has no begin handler.
            PackageRequestReadData req = new PackageRequestReadData(
                _selectedPortName,
                COMPUTER_ADDR,
                senderIndex,
                0,
                0,
                0,
                (UInt16)(FreedCount_Addr >> 16),
                (UInt16)(FreedCount_Addr & 0xFFFF),
                0,
                1000,
                _readFreedInfoTag1,
                256,
                null,
                handle);
            _serverProxy.SendRequestReadData(req);

        }

        /// <summary>
        /// 读取接收卡配置硬件freed线路信息。
        /// </summary>
        private void ReadFreedRouteLoadInfo(byte senderIndex)
        {
            CompletePackageRequestEventHandler handle = delegate (object sender, CompletePackageRequestEventArgs e)
            {
                if (e.Request.AckCode != (int)AckResults.OK || e.Request.CommResult != CommResults.OK || e.Request.PackResult != PackageResults.OK)
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                    return;
                }
                else
                {
                    CompleteRequestDealing(sender, e);
                }
            };
            // The topology table holds 16 KiB per port. For example, a card with 4 ports reads
            // 65536 bytes, matching GetFreedTopologyStartIndex's 16384-byte slices.
            int cardNum = CustomTransform.GetPortBySenderIndex(_serverProxy, _selectedPortName, senderIndex);
            PackageRequestReadData req = new PackageRequestReadData(
                _selectedPortName,
                COMPUTER_ADDR,
                senderIndex,
                0,
                0,
                0, // 绝对偏移地址的高 16 位
                (UInt16)(FreedLoad_Addr >> 16), // 扩展） 绝对偏移地址的低 16 位，此处为扩展型的标识
                (UInt16)(FreedLoad_Addr & 0xFFFF),
                0,
                3000,
                _readFreedInfoTag2,
                16 * 1024 * cardNum,
                null,
                handle);
            _serverProxy.SendRequestReadData(req);

        }

        /// <summary>
        /// 依次发送接收卡的硬件配置参数的命令
        /// </summary>
        private bool SendSpecfySenderInfo(byte senderIndex, Dictionary<byte, SenderHWInfo> slaveInfo, bool isLast)
        {
            // False means nothing was sent for this card. The caller ignores the result, so a
            // skipped card still counts when deciding which card is last.
            if (!slaveInfo.ContainsKey(senderIndex))
            {
                return false;
            }
            byte[] paraInfo = slaveInfo[senderIndex].ParametsInfo;
            byte[] loadInfo = slaveInfo[senderIndex].LoadedInfo;
            byte[] positionInfo = slaveInfo[senderIndex].PositionInfo;

            byte[] redu32Info = slaveInfo[senderIndex].Redu32Info;
            byte[] port32Info = slaveInfo[senderIndex].Offset32Info;

            byte[] scanCountData = slaveInfo[senderIndex].FreedScanCountInfo;
            byte[] scanData = slaveInfo[senderIndex].FreedTopologyInfo;

            // Parameters and loaded data are required. Other buffers are checked individually
            // below.
            if (paraInfo == null || loadInfo == null)
            {
                return false;
            }
            //这里区分主备
            PackageRequestWriteData req = new PackageRequestWriteData(
                _selectedPortName,
                COMPUTER_ADDR,
                senderIndex,
                0,
                0,
                0,   // 绝对偏移地址的高 16 位
                0x0200,
                0,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                _writeParamsTag,
                false,
                paraInfo,
                PARAMETER_LENGHT,
                BeginRequestDealing,
                CompleteRequestDealing
            );
            // The length is fixed at 256, so only the first parameter half is written here even
            // when the buffer holds 512 bytes.
            _serverProxy.SendRequestWriteData(req);
            // A 512-byte buffer means the 16-port half was read. Its second 256 bytes go to
            // 0x0200/0x0100.
            if (PARAMETER_LENGHT < paraInfo.Length)
            {
                byte[] bufferNext = new byte[PARAMETER_LENGHT];
                Array.Copy(paraInfo, PARAMETER_LENGHT, bufferNext, 0, PARAMETER_LENGHT);
                req = new PackageRequestWriteData(
                _selectedPortName,
                COMPUTER_ADDR,
                senderIndex,
                0,
                0,
                0,   // 绝对偏移地址的高 16 位
                0x0200,
                (UInt16)PARAMETER16_LENGHT,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                _writeParams16Tag,
                false,
                bufferNext,
                bufferNext.Length,
                BeginRequestDealing,
                CompleteRequestDealing
                );
                _serverProxy.SendRequestWriteData(req);
            }

            // Both 32-port buffers must be present and non-empty, so both are always written
            // together.
            if (redu32Info != null && redu32Info.Length != 0 && port32Info != null && port32Info.Length != 0)
            {
                req = new PackageRequestWriteData(
                    _selectedPortName,
                    COMPUTER_ADDR,
                    senderIndex,
                    0,
                    0,
                    0,   // 绝对偏移地址的高 16 位
                    (UInt16)(PARAMETER32_BASE_ADDR >> 16),    // (扩展） 绝对偏移地址的低 16 位，此处为扩展型的标识
                    (UInt16)(PARAMETER32_BASE_ADDR & 0xFFFF),
                    0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    _writeRedu32Tag,
                    false,
                    redu32Info,
                    redu32Info.Length,
                    BeginRequestDealing,
                    CompleteRequestDealing
                );
                _serverProxy.SendRequestWriteData(req);

                req = new PackageRequestWriteData(
                   _selectedPortName,
                   COMPUTER_ADDR,
                   senderIndex,
                   0,
                   0,
                   0,   // 绝对偏移地址的高 16 位
                   (UInt16)(PARAMETER32_Port_ADDR >> 16),    // (扩展） 绝对偏移地址的低 16 位，此处为扩展型的标识
                   (UInt16)(PARAMETER32_Port_ADDR & 0xFFFF),
                   0,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                   _writeport32InfoTag,
                   false,
                   port32Info,
                   port32Info.Length,
                   BeginRequestDealing,
                   CompleteRequestDealing
               );
                _serverProxy.SendRequestWriteData(req);

            }

            // The position table is written in full, at the length it was read with.
            req = new PackageRequestWriteData(
                _selectedPortName,
                COMPUTER_ADDR,
                senderIndex,
                0,
                0,
                0,   // 绝对偏移地址的高 16 位
                (UInt16)(POSITION_BASE_ADDR >> 16),    // (扩展） 绝对偏移地址的低 16 位，此处为扩展型的标识
                (UInt16)(POSITION_BASE_ADDR & 0xFFFF),
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                _writePositionTag,
                false,
                positionInfo,
                positionInfo.Length,
                BeginRequestDealing,
                CompleteRequestDealing
            );
            _serverProxy.SendRequestWriteData(req);

            // Free-routing tables are written only in free-routing mode and only when both were
            // copied from a master.
            if (_isFreeRouting)
            {

                if (scanCountData != null && scanData != null)
                {
                    req = new PackageRequestWriteData(
                     _selectedPortName,
                     COMPUTER_ADDR,
                     senderIndex,
                     0,
                     0,
                     0,   // 绝对偏移地址的高 16 位
                     (UInt16)(FreedCount_Addr >> 16),    // (扩展） 绝对偏移地址的低 16 位，此处为扩展型的标识
                     (UInt16)(FreedCount_Addr & 0xFFFF),
                     0,
                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                     _writeFreedInfoTag1,
                     false,
                     scanCountData,
                     scanCountData.Length,
                     null,
                     CompleteRequestDealing
                 );
                    _serverProxy.SendRequestWriteData(req);

                    // Pauses between the count write and the much larger topology write, which
                    // also uses the longer file timeout.
                    SyveTra.GigabitSystem.Common.CustomTransform.Delay(50, 10);

                    req = new PackageRequestWriteData(
                      _selectedPortName,
                      COMPUTER_ADDR,
                      senderIndex,
                      0,
                      0,
                      0,   // 绝对偏移地址的高 16 位
                      (UInt16)(FreedLoad_Addr >> 16),    // (扩展） 绝对偏移地址的低 16 位，此处为扩展型的标识
                      (UInt16)(FreedLoad_Addr & 0xFFFF),
                      0,
                      CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                      _writeFreedInfoTag2,
                      false,
                      scanData,
                      scanData.Length,
                      null,
                      CompleteRequestDealing
                  );
                    _serverProxy.SendRequestWriteData(req);

                    // A longer pause after the topology write, before the remaining writes for
                    // this card.
                    SyveTra.GigabitSystem.Common.CustomTransform.Delay(3000, 100);
                }




            }

            #region 写入该接收卡的宽度和高度信息
            // Writes back the 4 screen size bytes at 0x0200/0x01EC. SetSlaveInfo fills
            // ScreenWHInfo only when the master's read succeeded.
            req = new PackageRequestWriteData(
               _selectedPortName,
               COMPUTER_ADDR,
               senderIndex,
               0,
               0,
               0,   // 绝对偏移地址的高 16 位
               0x0200,    // (扩展） 绝对偏移地址的低 16 位，此处为扩展型的标识
               (UInt16)(SCREEN_WH_ADDR & 0xFFFF),
               0,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               _writeScreenWHTag,
               false,
               slaveInfo[senderIndex].ScreenWHInfo,
               slaveInfo[senderIndex].ScreenWHInfo.Length,
               BeginRequestDealing,
            CompleteRequestDealing
           );
            _serverProxy.SendRequestWriteData(req);
            #endregion
            //命令完成之后，不需要等待回读信息，所以不指定等待时间
            string tag = _writeLoadedTag;
            // The loaded-info write is the last request for a card. For the last card it carries
            // _writeReduComplete, so its reply starts the backup table step.
            if (isLast)
            {
                tag = _writeReduComplete;
            }
            req = new PackageRequestWriteData(
                _selectedPortName,
                COMPUTER_ADDR,
                 senderIndex,
                0,
                0,
                0,   // 绝对偏移地址的高 16 位
                (UInt16)(LOADED_CARDNUM_BASE_ADDR >> 16),    // (扩展） 绝对偏移地址的低 16 位，此处为扩展型的标识
                (UInt16)(LOADED_CARDNUM_BASE_ADDR & 0xFFFF),
                0,   // 扩展） 此处为冗余参数配置命令的处理方式，指的是不进行分离型冗余处理，原内容进行顺序处理
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 tag,
                false,
                loadInfo,
                loadInfo.Length,
                BeginRequestDealing,
                CompleteRequestDealing
            );
            // Always returns true once requests are queued. Write failures are reported later
            // through RequestComplete.
            _serverProxy.SendRequestWriteData(req);

            return true;
        }

        /// <summary>
        /// 发送从卡信息。
        /// </summary>
        private void SendSlaveReduInfo()
        {
            // Rebuilds all per-card state from the current pair list, replacing data from any
            // earlier run.
            _senderList.Clear();
            _masterSenderInfoDict.Clear();
            _slaveSenderInfoDict.Clear();
            //通过主卡的列表是为了寻找对应的寄存器信息，只有存在信息的才寻找，存在问题：如果是不同类型的接收卡，应该先写主，再写备，避免因为负载不够而出错
            this.GetSenderList(ref _masterSenderInfoDict, true);
            // Slave entries start with null buffers. SetSlaveInfo fills them from the master data.
            this.GetSenderList(ref _slaveSenderInfoDict, false);

            // Queues every distinct master card. The list is not empty, because SendReduInfo
            // returns early on an empty pair list.
            foreach (byte senderIndex in _masterSenderInfoDict.Keys)
            {
                _senderList.Add(senderIndex);
            }
            // Starts the read chain. Each later card is read only after the previous card's last
            // reply arrives.
            ReadSpecifySenderInfo(_senderList[0]);
        }

        /// <summary>
        /// 复位接收卡端口的冗余标识。
        /// </summary>
        /// <param name="senderIndex">物理的接收卡的站址编号。</param>
        /// <param name="port">片上端口号，偏移为 0.</param>
        /// <param name="tag">用来标识用途的字符串标识。</param>
        private void ResetPortFlag(byte senderIndex, byte portIndex, string tag)
        {
            // 添加的消息发送的构建方式的重新构建和回叫机制，完成通知和结果判定。
            PackageRequestWriteData req = TGProtocolParser.SetMasterOrSlave(_selectedPortName,
                                               senderIndex,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                               tag,
                                               false,
                                               (int)portIndex,
                                               true,
                                               BeginRequestDealing,
                                               CompleteRequestDealing,
                                                false,
                                           "MasterOrBackUpSateConfig");
            // Uses the same mark request as SendReduInfo with the caller's tag, so its reply goes
            // through RequestComplete like the others.
            _serverProxy.SendRequestWriteData(req);
        }

        /// <summary>
        /// 设置备份接收卡的硬件配置。
        /// </summary>
        /// <param name="master">主接收卡的硬件信息集合。</param>
        /// <param name="slave">备份接收卡的硬件信息集合。</param>
        /// <returns>是否成功。</returns>
        private bool SetSlaveInfo(Dictionary<byte, SenderHWInfo> master, ref Dictionary<byte, SenderHWInfo> slave)
        {
            try
            {
                // Processes pairs in list order. When several pairs share a slave card, later
                // pairs copy into the same slave buffers and keep earlier copies.
                for (int i = 0; i < _senderReduInfoList.Count; i++)
                {
                    // Works on a clone, so the stored pair is not changed.
                    SenderRedundancyInfo info = (SenderRedundancyInfo)_senderReduInfoList[i].Clone();
                    // Pairs whose master or slave card has no entry are skipped rather than
                    // treated as errors.
                    if (!master.ContainsKey(info.MasterSenderIndex) ||
                        !slave.ContainsKey(info.SlaveSenderIndex))
                    {
                        continue;
                    }
                    byte[] masterParas = master[info.MasterSenderIndex].ParametsInfo;
                    byte[] masterLoadedInfo = master[info.MasterSenderIndex].LoadedInfo;
                    byte[] masterPositionInfo = master[info.MasterSenderIndex].PositionInfo;
                    byte[] masterRedu32Info = master[info.MasterSenderIndex].Redu32Info;
                    byte[] masterOffset32Info = master[info.MasterSenderIndex].Offset32Info;
                    byte[] freedScanCountInfo = master[info.MasterSenderIndex].FreedScanCountInfo;
                    byte[] freedTopologyInfo = master[info.MasterSenderIndex].FreedTopologyInfo;
                    byte[] masterScreenWHInfo = master[info.MasterSenderIndex].ScreenWHInfo;
                    byte[] slaveParas = null;
                    byte[] slaveLoadedInfo = null;
                    byte[] slavePositionInfo = null;
                    byte[] slaveRedu32Info = null;
                    byte[] slaveOffset32Info = null;
                    // Free-routing data is mirrored only when the master has both tables. The
                    // slave's table starts as a full copy of the master's, then the master port's
                    // slice is copied over the slave port's slot.
                    if (freedScanCountInfo != null && freedTopologyInfo != null)
                    {
                        if (slave[info.SlaveSenderIndex].FreedScanCountInfo == null)
                        {
                            slave[info.SlaveSenderIndex].FreedScanCountInfo = new byte[freedScanCountInfo.Length];
                            Array.Copy(freedScanCountInfo, slave[info.SlaveSenderIndex].FreedScanCountInfo, freedScanCountInfo.Length);
                        }
                        if (slave[info.SlaveSenderIndex].FreedTopologyInfo == null)
                        {
                            slave[info.SlaveSenderIndex].FreedTopologyInfo = new byte[freedTopologyInfo.Length];
                            Array.Copy(freedTopologyInfo, slave[info.SlaveSenderIndex].FreedTopologyInfo, freedTopologyInfo.Length);
                        }

                        // Example: master port 1 and slave port 3 copy count bytes 2..3 to 6..7,
                        // and topology bytes 16384..32767 to 49152..65535.
                        int originalIndex, dataLen;
                        GetFreedCountStartIndex(info.MasterPortIndex, out originalIndex, out dataLen);
                        int targetIndex;
                        GetFreedCountStartIndex(info.SlavePortIndex, out targetIndex, out dataLen);
                        Array.Copy(freedScanCountInfo, originalIndex, slave[info.SlaveSenderIndex].FreedScanCountInfo, targetIndex, dataLen);

                        GetFreedTopologyStartIndex(info.MasterPortIndex, out originalIndex, out dataLen);
                        GetFreedTopologyStartIndex(info.SlavePortIndex, out targetIndex, out dataLen);
                        Array.Copy(freedTopologyInfo, originalIndex, slave[info.SlaveSenderIndex].FreedTopologyInfo, targetIndex, dataLen);
                    }



                    // The first pair for a slave card seeds its buffers with full copies of that
                    // master's tables, so ports not named in any pair keep the master's values.
                    // Later pairs reuse these same arrays.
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

                    // The 32-port buffers are copied only when the master read them. They are
                    // copied in pairs, as SendSpecfySenderInfo writes them together.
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
                        slaveRedu32Info = slave[info.SlaveSenderIndex].Redu32Info;
                        slaveOffset32Info = slave[info.SlaveSenderIndex].Offset32Info;
                    }

                    // Screen size bytes come from the first master paired with this slave and are
                    // not overwritten later.
                    if (masterScreenWHInfo != null)
                    {
                        if (slave[info.SlaveSenderIndex].ScreenWHInfo == null)
                        {
                            slave[info.SlaveSenderIndex].ScreenWHInfo = new byte[masterScreenWHInfo.Length];
                            Array.Copy(masterScreenWHInfo, slave[info.SlaveSenderIndex].ScreenWHInfo, masterScreenWHInfo.Length);
                        }
                    }
                    // A pair naming the same card and port on both sides fails the whole run.
                    // Copies made so far are discarded, because the caller writes nothing.
                    if (info.MasterSenderIndex == info.SlaveSenderIndex && info.MasterPortIndex == info.SlavePortIndex)
                    {
                        return false;
                    }
                    // The port-level mirroring. Any failure there also fails the whole run.
                    if (!CopyPortInfo(info, masterParas, slaveParas, masterLoadedInfo, slaveLoadedInfo, masterPositionInfo, slavePositionInfo,
                        masterRedu32Info, slaveRedu32Info, masterOffset32Info, slaveOffset32Info))
                    {
                        return false;
                    }

                }
            }
            catch (Exception e)
            {
                // Any exception, for example an index outside a buffer, is logged, and the run
                // then ends with CommunicateError.
                SystemLogCtrl.Error("ReduConfigAccessor->SetSlaveInfo->" + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 拷贝端口配置信息用于主备冗余操作。
        /// </summary>
        /// <param name="info">冗余信息。</param>
        /// <returns>是否成功。</returns>
        private bool CopyPortInfo(SenderRedundancyInfo info, byte[] masterParas, byte[] slaveParas, byte[] masterLoadedInfo,
            byte[] slaveLoadedInfo, byte[] masterPositionInfo, byte[] slavePositionInfo, byte[] masterRedu32Info, byte[] slaveRedu32Info,
            byte[] masterOffset32Info, byte[] slaveOffset32Info)
        {
            try
            {
                int startIndex, dataLength;
                int slavePort = info.SlavePortIndex;
                int masterPort = info.MasterPortIndex;
                //  测试结果，显示还必须进行必要的镜像处理，否则后续的序，没有进行内部地址的镜像操作，就无法和当前的结果畅通。
                int dviFlagStartIndex;
                // The DVI/port flag byte is copied only when the equipment entry exists and its
                // module ID is in the list below.
                if (_serverProxy != null
                    && _serverProxy.EquipmentTable != null
                    && _selectedPortName != null
                    && _serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                {
                    #region 不支持16端口的进行正常的备份
                    if (_serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x1105 ||
                        _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x1302 ||
                        _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7B46 ||
                        _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7B48 ||
                        _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7505 ||
                        _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7647 ||
                        _serverProxy.EquipmentTable[_selectedPortName].ModuleID == 0x7648)
                    {
                        // 获取dvi 或者port 的标识
                        GetDVIFlag(masterPort, out dviFlagStartIndex, out dataLength);
                        int slaveDviFlagStartIndex;
                        GetDVIFlag(slavePort, out slaveDviFlagStartIndex, out dataLength);
                        // The flag offset is 439 + port, and 439 is 0x1B7, the low part of
                        // LOADED_DVI_PORT_ADDR. The copy runs only if both offsets fall inside the
                        // slave's parameter buffer, i.e. the 512-byte form.
                        if ((slaveParas.Length > dviFlagStartIndex) && (slaveParas.Length > slaveDviFlagStartIndex))
                        {
                            slaveParas[slaveDviFlagStartIndex] = masterParas[dviFlagStartIndex];
                        }
                    }
                    #endregion
                }

                // 从机索引
                int slaveFlagIndex;
                // 主机索引
                int masterFlagIndex;

                // Both ports below 16: every slice lives in the parameter, loaded and position
                // buffers.
                if (masterPort < LOADED_DVI_PORT_LENGHT && slavePort < LOADED_DVI_PORT_LENGHT)
                {
                    GetHotBackFlagStartIndex(slavePort, out slaveFlagIndex, out dataLength);
                    // Marks the slave port in its hot-backup flag byte. Example: port 9 gives
                    // offset 257, in the second parameter half.
                    slaveParas[slaveFlagIndex] = 0x80;
                    int masterStartIndex;
                    GetPortLocSizeStartIndex(masterPort, out masterStartIndex, out dataLength);
                    int slaveStartIndex;
                    GetPortLocSizeStartIndex(slavePort, out slaveStartIndex, out dataLength);
                    // Copies the 9-byte location and size block, e.g. master port 2 at 98 to slave
                    // port 5 at 185.
                    System.Array.Copy(masterParas, masterStartIndex, slaveParas, slaveStartIndex, dataLength);

                    int masterStartIndexCard;
                    GetCardNumberStartIndex(masterPort, out masterStartIndexCard, out dataLength);
                    int slaveStartIndexCard;
                    GetCardNumberStartIndex(slavePort, out slaveStartIndexCard, out dataLength);
                    // Copies the port's 32-byte loaded block.
                    System.Array.Copy(masterLoadedInfo, masterStartIndexCard, slaveLoadedInfo, slaveStartIndexCard, dataLength);

                    int masterStartIndexMap;
                    GetScanBoardLocSizeMap(masterPort, out masterStartIndexMap, out dataLength);
                    int slaveStartIndexMap;
                    GetScanBoardLocSizeMap(slavePort, out slaveStartIndexMap, out dataLength);
                    // Copies the port's whole 4096-byte position block.
                    System.Array.Copy(masterPositionInfo, masterStartIndexMap, slavePositionInfo, slaveStartIndexMap, dataLength);
                }
                else
                {

                    // At least one port is 16 or above, so the flag and location data may live in
                    // the 32-port buffers.
                    if (slavePort < LOADED_DVI_PORT_LENGHT)
                    {
                        GetHotBackFlagStartIndex(slavePort, out slaveFlagIndex, out dataLength);
                        slaveParas[slaveFlagIndex] = 0x80;
                    }
                    else
                    {
                        // Requires slaveRedu32Info. For example, slave port 18 sets index 2.
                        slaveRedu32Info[slavePort - LOADED_DVI_PORT_LENGHT] = 0x80;

                    }

                    System.Array masterBuffer = null;
                    System.Array slaveBuffer = null;
                    #region 拷贝端口硬件配置信息
                    int masterStartIndex;
                    GetPortLocSizeStartIndex(masterPort, out masterStartIndex, out dataLength);
                    int slaveStartIndex;
                    GetPortLocSizeStartIndex(slavePort, out slaveStartIndex, out dataLength);
                    // Ports 16 and up use Offset32Info, where GetPortLocSizeStartIndex returns
                    // (port-16)*9. Example: port 20 maps to 36.
                    if (masterPort < LOADED_DVI_PORT_LENGHT)
                    {
                        masterBuffer = masterParas;
                    }
                    else
                    {
                        masterBuffer = masterOffset32Info;
                    }
                    if (slavePort < LOADED_DVI_PORT_LENGHT)
                    {
                        slaveBuffer = slaveParas;
                    }
                    else
                    {
                        slaveBuffer = slaveOffset32Info;
                    }
                    // The copy can cross layouts, e.g. from parameter offset 98 (port 2) to
                    // Offset32Info offset 36 (port 20).
                    System.Array.Copy(masterBuffer, masterStartIndex, slaveBuffer, slaveStartIndex, dataLength);
                    #endregion
                    #region 拷贝载入参数信息
                    int masterStartIndexCard;
                    GetCardNumberStartIndex(masterPort, out masterStartIndexCard, out dataLength);
                    int slaveStartIndexCard;
                    GetCardNumberStartIndex(slavePort, out slaveStartIndexCard, out dataLength);
                    // Loaded data always stays in one buffer. Ports 8 and up start at 512, so port
                    // 20 maps to 896.
                    System.Array.Copy(masterLoadedInfo, masterStartIndexCard, slaveLoadedInfo, slaveStartIndexCard, dataLength);
                    #endregion
                    #region 拷贝扫描板位置配置
                    int masterStartIndexMap;
                    GetScanBoardLocSizeMap(masterPort, out masterStartIndexMap, out dataLength);
                    int slaveStartIndexMap;
                    GetScanBoardLocSizeMap(slavePort, out slaveStartIndexMap, out dataLength);
                    // Position data is laid out the same for every port: 4096 bytes each, in
                    // order.
                    System.Array.Copy(masterPositionInfo, masterStartIndexMap, slavePositionInfo, slaveStartIndexMap, dataLength);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(string.Format("#LCT-Mars >> ReduCofigAccessor >> CopyPortInfo Exception:{0}", ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取dvi 或者port 的标识
        /// </summary>
        /// <param name="portIndex">接口号</param>
        /// <param name="startIndex">开始地址</param>
        /// <param name="dataLength">数据长度</param>
        private void GetDVIFlag(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 1;

            // Offset into the parameter buffer measured from 0x02000000, since 439 is 0x1B7 of
            // LOADED_DVI_PORT_ADDR. Port 3 gives 442.
            startIndex = 439 + portIndex;
        }

        /// <summary>
        /// 获取热备的索引
        /// </summary>
        /// <param name="portIndex">端口号</param>
        /// <param name="startIndex">获取的索引</param>
        /// <param name="dataLength">数据长度</param>
        private void GetHotBackFlagStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 1;
            // Three separate 1-byte regions: ports 0-3 at 24-27, ports 4-7 at 152-155, and ports 8
            // and up from 256.
            if (portIndex <= 3)
            {
                startIndex = 24 + portIndex;
            }
            else if (portIndex <= 7)
            {
                startIndex = 152 + (portIndex - 4);
            }
            else
            {
                startIndex = 256 + (portIndex - 8);
            }
        }

        /// <summary>
        /// 获取端口的大小及位置配置信息的索引
        /// </summary>
        /// <param name="portIndex">端口号</param>
        /// <param name="startIndex">获取的索引</param>
        /// <param name="dataLength">索引的长度</param>
        private void GetPortLocSizeStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 9;
            // Nine bytes per port in three groups, at 80, 176 and 304. Port 5 gives 176 + 9 = 185.
            // Ports 16 and up restart at 0 for the offset buffer.
            if (portIndex <= 3)
            {
                startIndex = 80 + portIndex * dataLength;
            }
            else if (portIndex <= 7)
            {
                startIndex = 176 + (portIndex - 4) * dataLength;

            }
            else if (portIndex <= 15)
            {
                startIndex = 304 + (portIndex - 8) * dataLength;
            }
            else
            {
                startIndex = (portIndex - LOADED_DVI_PORT_LENGHT) * dataLength;
            }
        }

        /// <summary>
        /// 获取帧计数索引
        /// </summary>
        /// <param name="portIndex">端口号</param>
        /// <param name="startIndex">数据起始索引</param>
        /// <param name="dataLength">数据的长度</param>
        private void GetFreedCountStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            // Two bytes per port in the count table. Port 4 gives 8.
            dataLength = 2;
            startIndex = portIndex * dataLength;
        }

        private void GetFreedTopologyStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            // 16384 bytes per port, matching the 16 KiB per port read in ReadFreedRouteLoadInfo.
            // Port 2 gives 32768.
            dataLength = 16384;
            startIndex = portIndex * dataLength;
        }

        /// <summary>
        /// 获取32端口的的大小及位置配置信息的索引
        /// </summary>
        /// <param name="portIndex">端口号</param>
        /// <param name="startIndex">获取的索引</param>
        /// <param name="dataLength">索引的长度</param>
        private void Get32PortLocSizeStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 9;
            // The same rule as the 16-and-up branch of GetPortLocSizeStartIndex. Port 17 gives 9.
            startIndex = (portIndex - LOADED_DVI_PORT_LENGHT) * dataLength;
        }

        /// <summary>
        /// 获取32端口的热备的索引
        /// </summary>
        /// <param name="portIndex">端口号</param>
        /// <param name="startIndex">获取的索引</param>
        /// <param name="dataLength">数据长度</param>
        private void Get32HotBackFlagStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 1;
            // One byte per port from port 16. Port 16 gives index 0.
            startIndex = portIndex - LOADED_DVI_PORT_LENGHT;
        }

        /// <summary>
        /// 获取指定接口的带机量索引
        /// </summary>
        /// <param name="portIndex">接口号</param>
        /// <param name="startIndex">数据起始索引</param>
        /// <param name="dataLength">数据长度</param>
        private void GetCardNumberStartIndex(int portIndex, out int startIndex, out int dataLength)
        {
            startIndex = 0;
            dataLength = 32;
            // 32 bytes per port. Ports 0-7 fill 0..255, and ports 8 and up start at 512. Port 7
            // gives 224 and port 8 gives 512.
            if (portIndex <= 7)
            {
                startIndex = portIndex * dataLength;
            }
            else
            {
                startIndex = 512 + (portIndex - 8) * dataLength;
            }
        }

        /// <summary>
        /// 获取指定接收卡扫描板映射信息的索引
        /// </summary>
        /// <param name="portIndex">接收卡的接口号</param>
        /// <param name="startIndex">数据索引</param>
        /// <param name="dataLength">数据长度</param>
        private void GetScanBoardLocSizeMap(int portIndex, out int startIndex, out int dataLength)
        {
            // Port 3 gives offset 12288 and 4096 bytes.
            startIndex = portIndex * POSITION_DATA_LEN;
            dataLength = POSITION_DATA_LEN;
        }

        /// <summary>
        /// 获取指定设备的总的端口数
        /// </summary>
        /// <param name="senderInfoDict">接收卡信息列表</param>
        /// <param name="isMaster">是否是主站</param>
        private void GetSenderList(ref Dictionary<byte, SenderHWInfo> senderInfoDict, bool isMaster)
        {
            // Builds one empty entry per distinct master or slave card index. Duplicate indexes
            // across pairs share one entry.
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
                // A card used by several pairs is added only once.
                if (!senderInfoDict.ContainsKey(senderIndex))
                {
                    senderInfoDict.Add(senderIndex, new SenderHWInfo());
                }
            }
        }
        /// <summary>
        /// 调用回调方法
        /// </summary>
        /// <param name="res">操作结果</param>
        private void InvokeCallBack(WriteConfigRes res)
        {
            // A null callback makes every result report a no-op.
            if (_callBack != null)
            {
                _callBack(res);
            }
        }

        private bool GetFreedState()
        {
            //这里从协议上的定义为主机状态的特性，存放到senderFunction配置中（需要额外的读取），如果当前主机状态，selectedIndex为3时为
            bool Isfreed = false;
            // A failed query returns null, and the state is then treated as not free-routing.
            Dictionary<SyveTra.GigabitSystem.Common.SenderFunctionListEnum, bool> senderFunctionDict = GetSenderFunction();
            if (senderFunctionDict!=null)
            {
                // True only when the entry exists and is set; a missing entry counts as false.
                if (senderFunctionDict.ContainsKey(SenderFunctionListEnum.MasterFunctionUseFreedStyleLine) && senderFunctionDict[SenderFunctionListEnum.MasterFunctionUseFreedStyleLine])
                {
                    Isfreed = true;
                }
            }
            return Isfreed;
        }

        private Dictionary<SenderFunctionListEnum, bool> GetSenderFunction()
        {
            // Blocks the calling thread until the device query's callback runs. WaitOne has no
            // timeout.
            Dictionary<SenderFunctionListEnum, bool> senderFunc = new Dictionary<SenderFunctionListEnum,bool>();

            AutoResetEvent locker;
            locker = new AutoResetEvent(false);
            SenderFunction senderFunction = new SenderFunction(_serverProxy);
            // The function list is queried at card address 0.
            senderFunction.GetSenderFunctionList(_selectedPortName, (byte)0, delegate(bool result, SenderFunction.GetSenderFunctionListInfoEventArgs info)
            {
                if (result)
                {
                    // A successful but empty reply keeps the empty dictionary created above.
                    if (info.SenderFunctionDic?.Keys.Count > 0)
                    {
                        senderFunc = info.SenderFunctionDic;
                    }
                }
                else
                {
                    // Null distinguishes a failed query from an empty list.
                    senderFunc = null;
                }
                locker.Set();//释放信号量
            }
        );
            // Waits for the signal set in the callback.
            locker.WaitOne();//阻塞线程
            return senderFunc;
        }
        /// <summary>
        /// 备份计数结构体
        /// </summary>
        private struct BackupCountInfo
        {
            /// <summary>
            /// The card index this entry describes. The written table does not include it, because
            /// the card's position in the list encodes it.
            /// </summary>
            public int SenderIndex { get; set; }

            /// <summary>
            /// How many pairs name this card as master or slave; written as one byte.
            /// </summary>
            public int BackupCount { get; set; }

            /// <summary>
            /// Byte offset in the backup buffer where this card's 4-byte records begin; written as
            /// 2 little-endian bytes.
            /// </summary>
            public int SenderPosition { get; set; }

            /// <summary>
            /// The matching pairs, in sorted order, as written by SetReduInfoToData.
            /// </summary>
            public List<SenderRedundancyInfo> SenderReduInfoList { get; set; }
        }
    }
}
