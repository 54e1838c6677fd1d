/*
 * Reads the monitoring state of one scan board through a server proxy and stores it in a static
 * dictionary that all instances share, keyed by comm port and by a sender-port-board string.
 * ReaderOneScannerMonitorDataMain loads the per-board fields, makes sure an entry exists, runs
 * ReadMonitorDataMainFunc and then signals threadResetEvent. ReadScannerAllStatus sends a fixed
 * series of requests, each one blocking in CommonSendForReadData, and passes each answer to a
 * Parse method that updates the entry. On failure the main routine retries by calling itself, may
 * switch to the redundancy sender and port, or else writes a failure entry, and then raises the
 * completion event.
 */
#define Monitor_Debug

using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 读扫描板状态独立逻辑处理对象（用来多个扫描板状态同时读取）
    /// </summary>
    public class ReaderScannerDataHelper : IDisposable
    {
        #region 静态全局变量

        /// <summary>
        /// Shared by every instance. The outer key is the comm port and the inner key is
        /// "sender-port-board", so sender 0, port 1, board 5 gives "0-1-5". It starts as null and
        /// is dereferenced without a null check, so it must be assigned before any read or
        /// SetDefaultErrorSBStatus runs. Each Parse method either replaces or patches the inner
        /// entry for the current board.
        /// </summary>
        public static ConcurrentDictionary<string, ConcurrentDictionary<string, ScannerMonitorData>> AllScannerMonitorDataDic = null;
        /// <summary>
        /// Static, so every helper instance takes this one lock for its lookups in
        /// redundancyInfoDic, even when instances read boards on different ports.
        /// </summary>
        private static readonly object _redundancyInfoObj = new object();

        /// <summary>
        /// Byte count of the scan-board parameter read. It also sizes the parse buffer and fixes
        /// the kill-mode byte at index DataLength / 2 + 1, which is 257 for 512.
        /// </summary>
        private readonly int DataLength = 512;

        /// <summary>
        /// Number of values that the power-work-state read requests and its parse expects. Each
        /// call to ReaderOneScannerMonitorDataMain overwrites it, so the request and the parse
        /// always use the same value.
        /// </summary>
        private int PowerBackNumber = 2;

        /// <summary>
        /// Sender index that means "no sender". CommonCheck refuses to build a request when the
        /// sender it would use equals this: the board's own sender on the main path, or the passed
        /// sender on the redundancy path.
        /// </summary>
        private byte SenderEmptyAddr = 0xff;

        /// <summary>
        /// Number of times a failed read is repeated on the same address before the fallback is
        /// tried. With 1, the first failure triggers one repeat and the second failure goes on to
        /// the redundancy check. With 0, the first failure goes there directly.
        /// </summary>
        public int ReadFailedRetryTimes = 1;

        #endregion 静态全局变量

        #region 读设备相关的字符串

        /// <summary>
        /// These strings are used as the Tag of each request. ReadMonitorDataMainFunc compares the
        /// Tag of the failed package with them to choose how to treat the failure, so renaming one
        /// changes that handling.
        /// </summary>
        static readonly string ReadScaner_ScannerParamater = "ReadScaner_ScannerParamater";

        static readonly string ReadScaner_IrCabinetConfig = "ReadScaner_IrCabinetConfig";

        static readonly string ReadScaner_BackPowerWorkState = "ReadScaner_BackPowerWorkState";

        static readonly string ReadHubMonitor_MonitorCard = "ReadHubMonitor_MonitorCard";
        static readonly string ReadHubMonitor_SmartModule = "ReadHubMonitor_SmartModule";

        /// <summary>
        /// The Len82 status read and the variable-length module status read both use this tag. A
        /// failure in either one therefore carries the same Tag, and the two cannot be told apart
        /// by Tag alone.
        /// </summary>
        static readonly string Read_MC_SM_HWStatus = "Read_MC_SM_HWStatus";

        static readonly string ReadScaner_ModuleFlashTopology = "ReadScaner_ModuleFlashTopology";

        /// <summary>
        /// A failed read that carries this Tag is one of the cases where the failure branches set
        /// IsReadSuccess to false before the retry logic runs.
        /// </summary>
        static readonly string ReadMonitorCard_SmartModule_HWStatus_Len10 = "ReadMonitorCard_SmartModule_HWStatus_Len10";

        static readonly string ReadMonitorCard_SwapInfo = "ReadMonitorCard_SwapInfo";

        static readonly string ReadScaner_MCUVersion = "ReadScaner_MCUVersion";

        static readonly string ReadScaner_FpgaVersion = "ReadScaner_FpgaVersion";

        static readonly string ReadScaner_ScanerID = "ReadScaner_ScanerID";

        #endregion 读设备相关的字符串

        #region 变量

        /// <summary>
        /// 线程结束通知
        /// </summary>
        internal MutipleThreadResetEvent threadResetEvent;

        /// <summary>
        /// 读取是否成功
        /// </summary>
        private bool IsReadSuccess = false;

        /// <summary>
        /// 读取硬件状态失败次数
        /// </summary>
        private int _readHWStatusFailedCount = 0;

        /// <summary>
        /// 读取硬件状态读取硬件完成包
        /// </summary>
        private CompletePackageRequestEventArgs _readCompletePack;

        /// <summary>
        /// One-shot flag for CommonSendForReadData. Only the first successful completion on this
        /// instance is stored in _readCompletePack; later successes copy their result codes into
        /// that stored object.
        /// </summary>
        private bool _isGetCompletePack = true;

        /// <summary>
        /// Set to true at the start of each board read. While it is false, CommonCheck refuses to
        /// send, and the parse methods and the begin callback return without touching any data.
        /// </summary>
        public volatile bool MonitorHWThreadRunning = false;
        /// <summary>
        /// SignalReadFinished writes both flags at the end of a read. They are volatile, so a
        /// thread that reads them sees the latest written value.
        /// </summary>
        public volatile bool CurScannerReadSuccess = true;

        public volatile bool CurScannerReadFinished = false;

        #endregion 变量

        #region 应用变量

        /// <summary>
        /// Tcp连接的serverProxy
        /// </summary>
        private ILCTServerBaseProxy serverProxy;

        /// <summary>
        /// 当前读卡状态的串口
        /// </summary>
        private string curReadCommPort = "";

        /// <summary>
        /// Cast to byte when stored in ScreenIndex. In an unchecked context, values above 255 wrap,
        /// so 256 is stored as 0.
        /// </summary>
        private int curReadScreenIndex = 0;
        /// <summary>
        /// Starts as the caller's address type and is switched to RedundancyAddr when the read
        /// falls back to the backup sender. Later steps pass "is NormalAddr" as their mainDevice
        /// flag, and every stored entry's IsRedu is derived from this field.
        /// </summary>
        public ReadStatusAddrType curReadAddrType;

        /// <summary>
        /// Inner dictionary key of the board being read. It is first built from the board info,
        /// then rebuilt by CommonCheck from the address actually used. On the redundancy path, data
        /// is therefore stored under the slave sender and port.
        /// </summary>
        private string curScannerAddress = "";

        /// <summary>
        /// 当前扫描板的相关信息
        /// </summary>
        private ScanBoardRegionInfo curReadScanBordInfo = new ScanBoardRegionInfo();

        /// <summary>
        /// Holds the last hub-monitor response for this board and the IsSmartModuleTimeOut flag.
        /// The status parsers read HubMonitorCardPack from here, so the hub read must run before
        /// them.
        /// </summary>
        private HubMonitorInfo scannerHubMonitorData = new HubMonitorInfo();

        /// <summary>
        /// 当前读扫描板扫描特性
        /// </summary>
        public ScanBoardPropertyForMonitor TempScanBoardProperty;

        /// <summary>
        /// Address of the current request, filled in by CommonCheck. Requests are built from it,
        /// and ReadHWAllStatusBeginRequest ignores any begin event whose address does not match it.
        /// </summary>
        private SendPackAddr _sendPackAddrInfo = new SendPackAddr();

        /// <summary>
        /// Maps a comm port to a "sender-port" key (see GetRedundancyAddStr), which maps to the
        /// backup sender and port. It is looked up only while holding _redundancyInfoObj.
        /// </summary>
        private Dictionary<string, Dictionary<string, SenderRedundancyInfo>> redundancyInfoDic;

        #endregion 应用变量

        #region 外部

        /// <summary>
        /// Begin is raised from ReadHWAllStatusBeginRequest for matching requests. Complete is
        /// raised by SignalReadFinished with a null sender and _readCompletePack, which is still
        /// null if no request on this instance has succeeded yet.
        /// </summary>
        public event BeginReadSBMonitorInfoEventHandler BeginReadSBMonitorInfoEvent;
        public event CompleteReadSBMonitorInfoEventHandler CompleteReadSBMonitorInfoEvent;

        #endregion 外部

        #region 监控读卡信息相关函数

        /// <summary>
        /// 读单个扫描板的监控数据，每卡开一个线程，根据实际扫描卡网络情况控制总的并发数
        /// </summary>
        internal void ReaderOneScannerMonitorDataMain(ILCTServerBaseProxy _serverProxy, string _comPort, ReadStatusAddrType _curReadAddrType,
            Dictionary<string, Dictionary<string, SenderRedundancyInfo>> _redundancyInfoDic, int _curReadScreenIndex,
            ScanBoardRegionInfo curReadScanBordInfo, int _readFailedRetryTimes, int _powerBackNumber,
            bool mainDevice, byte senderAddr = 0, byte portAddr = 0)
        {
            // threadResetEvent and AllScannerMonitorDataDic must be set before this runs. Any
            // exception from the read sequence, including one thrown by a parse step, is caught
            // here and only logged. In that case SignalReadFinished is never called, so
            // CurScannerReadFinished keeps its previous value.
            try
            {
                serverProxy = _serverProxy;
                curReadCommPort = _comPort;
                curReadAddrType = _curReadAddrType;
                redundancyInfoDic = _redundancyInfoDic;
                curReadScreenIndex = _curReadScreenIndex;
                this.curReadScanBordInfo = curReadScanBordInfo;
                //读卡失败是否重试
                ReadFailedRetryTimes = _readFailedRetryTimes;
                //回读设置的返回值数量
                PowerBackNumber = _powerBackNumber;
                // Initial key; sender 2, port 0, board 12 gives "2-0-12". CommonCheck later
                // rebuilds it from the address each request actually uses.
                curScannerAddress = curReadScanBordInfo.SenderIndex + "-" + curReadScanBordInfo.PortIndex + "-" + curReadScanBordInfo.ConnectIndex;
                MonitorHWThreadRunning = true;
                //第一使用，初始化
                if (!AllScannerMonitorDataDic.ContainsKey(curReadCommPort))
                {
                    // TryAdd follows ContainsKey. If another thread adds the same port in between,
                    // TryAdd returns false and that thread's inner dictionary is kept.
                    AllScannerMonitorDataDic.TryAdd(curReadCommPort, new ConcurrentDictionary<string, ScannerMonitorData>());
                }
                // Covers an outer entry that exists but was set to null.
                if (AllScannerMonitorDataDic[curReadCommPort] == null)
                {
                    AllScannerMonitorDataDic[curReadCommPort] = new ConcurrentDictionary<string, ScannerMonitorData>();
                }
                if (!AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
                {
                    AllScannerMonitorDataDic[curReadCommPort].TryAdd(curScannerAddress, new ScannerMonitorData());
                    // Here IsRedu is set only when the entry is created; the parse methods set it
                    // again on every write.
                    AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].IsRedu = curReadAddrType == ReadStatusAddrType.RedundancyAddr;
                }

                //开始读卡
                ReadMonitorDataMainFunc(mainDevice, senderAddr, portAddr);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ReadMonitorDataMainFunc : Error:" + ex.ToString(), "Monitor_HWStatusMonitor_Single_Error");
            }
            finally
            {
                // Runs once per call whether the read succeeded, failed or threw, so a waiter
                // counting board threads always gets this thread's signal.
                threadResetEvent.SetOne();
            }
        }

        /// <summary>
        /// 重要函数，读扫描板状态
        /// </summary>
        private void ReadMonitorDataMainFunc(bool mainDevice, byte senderAddr, byte portAddr)
        {
            PackageRequestReadData readDataPack = null;

            // readDataPack comes back as the last request sent. It stays null when CommonCheck
            // rejected the first step before any package was built.
            if (ReadScannerAllStatus(mainDevice, senderAddr, portAddr, ref readDataPack))
            {
                //读取成功

                SignalReadFinished(true);
                return;
            }

            #region 读取失败处理

            // No package at all means the first step never sent anything (thread stopped, server
            // invalid or empty sender). There is nothing to retry, and no failure entry is
            // written.
            if (null == readDataPack)
            {
                SignalReadFinished(false);
                return;
            }

            // Only a package that arrived with PackResult ok, CommResult Ok and AckCode 1 is
            // inspected further; every other package goes to the last else branch. Inside, only
            // boards with smart modules whose failed step used one of the three tags below get the
            // extra hub-monitor read.
            if (readDataPack.PackResult == PackageResults.ok && readDataPack.CommResult == CommResults.Ok && readDataPack.AckCode == 1)
            {
                if (AllScannerMonitorDataDic.Count > 0)
                {
                    if (null != TempScanBoardProperty && TempScanBoardProperty.IsConnectSmartModule)
                    {
                        // These are the smart-module hub read, the flash topology read and the
                        // Len10 status read from ReadScannerAllStatus.
                        if (readDataPack.Tag == ReadHubMonitor_SmartModule || readDataPack.Tag == ReadScaner_ModuleFlashTopology
                          || readDataPack.Tag == ReadMonitorCard_SmartModule_HWStatus_Len10)
                        {
                            if (TempScanBoardProperty.IsConnectHubMonitor)
                            {
                                // Marks the smart-module hub data as timed out. Nothing in this
                                // class clears the flag, so later module-status parses on this
                                // instance take their error path.
                                scannerHubMonitorData.IsSmartModuleTimeOut = true;
                                // The monitor-card hub read goes to the failed package's own
                                // sender and port, with mainDevice true only on the normal path.
                                if (!ReadOneHubMonitorStatusForMonitorCard_0x0a100000_64(curReadScanBordInfo,
                                curReadAddrType == ReadStatusAddrType.NormalAddr, readDataPack.DesAddr, readDataPack.PortAddr, ref readDataPack))
                                {
                                    // A failed hub read returns at once and skips the retry, the
                                    // failure entry and the finish signal below.
                                    return;
                                }
                                // On success, the monitor-card hub data replaces
                                // HubMonitorCardPack, and control then falls through to the retry
                                // logic below.
                                Parse_ReadOneHubMonitorStatusForMonitorCard_0x0a100000_64(readDataPack);
                            }
                            else
                            {
                                RecordLog("ReadHWAllStatusCompleteRequest ~~~~ 读扫描卡的状态失败XXXXXXXXX:Tag为：" + readDataPack.Tag + " -- PackResult:" +
                                readDataPack.PackResult + " -- CommResult:" + readDataPack.CommResult + " -- AckCode:" + (AckResults)readDataPack.AckCode);

                                if (readDataPack.Tag == ReadMonitorCard_SmartModule_HWStatus_Len10)
                                {
                                    IsReadSuccess = false;
                                }
                            }
                        }
                        else
                        {
                            RecordLog("ReadHWAllStatusCompleteRequest ~~~~ 读扫描卡的状态失败XXXXXXXXX:Tag为：" + readDataPack.Tag + " -- PackResult:" +
                  readDataPack.PackResult + " -- CommResult:" + readDataPack.CommResult + " -- AckCode:" + (AckResults)readDataPack.AckCode);
                            if (readDataPack.Tag == ReadMonitorCard_SmartModule_HWStatus_Len10)
                            {
                                IsReadSuccess = false;
                            }
                        }
                    }
                    else
                    {
                        RecordLog("ReadHWAllStatusCompleteRequest ~~~~ 读扫描卡的状态失败XXXXXXXXX:Tag为：" + readDataPack.Tag + " -- PackResult:" +
                readDataPack.PackResult + " -- CommResult:" + readDataPack.CommResult + " -- AckCode:" + (AckResults)readDataPack.AckCode);

                        if (readDataPack.Tag == ReadMonitorCard_SmartModule_HWStatus_Len10)
                        {
                            IsReadSuccess = false;
                        }
                    }
                }
                else
                {
                    RecordLog("ReadHWAllStatusCompleteRequest ~~~~ 读扫描卡的状态失败XXXXXXXXX:Tag为：" + readDataPack.Tag + " -- PackResult:" +
                readDataPack.PackResult + " -- CommResult:" + readDataPack.CommResult + " -- AckCode:" + (AckResults)readDataPack.AckCode);
                    if (readDataPack.Tag == ReadMonitorCard_SmartModule_HWStatus_Len10)
                    {
                        IsReadSuccess = false;
                    }
                }
            }
            else
            {
                // Reached when the transfer itself failed or the ack code was not 1. Here a failed
                // parameter read also clears IsReadSuccess, not only a failed Len10 status read.
                RecordLog("ReadHWAllStatusCompleteRequest ~~~~ 读扫描卡的状态失败XXXXXXXXX:Tag为：" + readDataPack.Tag + " -- PackResult:" +
                readDataPack.PackResult + " -- CommResult:" + readDataPack.CommResult + " -- AckCode:" + (AckResults)readDataPack.AckCode);
                if (readDataPack.Tag == ReadMonitorCard_SmartModule_HWStatus_Len10 ||
                    readDataPack.Tag == ReadScaner_ScannerParamater )
                {
                    IsReadSuccess = false;
                }
            }

            if (!IsReadSuccess)
            {
                // Retries are exhausted. Only a read on the normal address switches to the
                // redundancy path, and only if redundancyInfoDic lists a backup for this sender
                // and port. Without such a switch, the failure status is written below.
                if (_readHWStatusFailedCount >= ReadFailedRetryTimes)
                {
                    // The counter is reset before the fallback, so a read on the redundancy
                    // address starts its own retry count from zero.
                    _readHWStatusFailedCount = 0;
                    if (curReadAddrType == ReadStatusAddrType.NormalAddr)
                    {
                        string redundAddStr = GetRedundancyAddStr(readDataPack.DesAddr, readDataPack.PortAddr);
                        lock (_redundancyInfoObj)
                        {
                            if (redundancyInfoDic.ContainsKey(readDataPack.PortName)
                                    && redundancyInfoDic[readDataPack.PortName].ContainsKey(redundAddStr))
                            {
                                curReadAddrType = ReadStatusAddrType.RedundancyAddr;
                                // Recursing with mainDevice false makes CommonCheck use the slave
                                // sender and port given here instead of the board's own. If this
                                // read also fails, curReadAddrType is no longer NormalAddr, so no
                                // second switch happens and the failure entry is written.
                                ReadMonitorDataMainFunc(false, redundancyInfoDic[curReadCommPort][redundAddStr].SlaveSenderIndex,
                                    redundancyInfoDic[curReadCommPort][redundAddStr].SlavePortIndex);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Each retry is a recursive call that runs the whole sequence again from the
                    // parameter read. The caller returns right after it, so the innermost call is
                    // the one that writes results and raises the finish signal.
                    ++_readHWStatusFailedCount;
                    if (curReadAddrType == ReadStatusAddrType.NormalAddr)
                    {

                        RecordLog("ReadHWAllStatusCompleteRequest ~~~~ 第" + _readHWStatusFailedCount + "次从正常地址重复读扫描板状态");
                        // The retry uses the sender and port of the failed package, so it goes to
                        // the same address that just failed.
                        ReadMonitorDataMainFunc(true, readDataPack.DesAddr, readDataPack.PortAddr);

                    }
                    else
                    {
                        RecordLog("ReadHWAllStatusCompleteRequest ~~~~ 第" + _readHWStatusFailedCount + "次从冗余地址重复读扫描板状态");
                        ReadMonitorDataMainFunc(false, readDataPack.DesAddr, readDataPack.PortAddr);
                    }
                    return;
                }
            }//读取失败，重新读取
            // Reached when IsReadSuccess is true, or when retries are exhausted with no backup
            // path. The card is recorded as failed; the previous entry is reused as the base in
            // SetReadFailedSBStatus only when IsReadSuccess is true.
            _readHWStatusFailedCount = 0;


            // Writes a failure entry for the board under curScannerAddress, which holds the
            // address of the last request sent.
            SetReadFailedSBStatus(readDataPack);

            SignalReadFinished(false);


            #endregion 读取失败处理
        }

        /// <summary>
        /// 发送结束信号：通知读取完成并记录成功或失败
        /// </summary>
        private void SignalReadFinished(bool success)
        {
            // The event fires with a null sender before the flags change, so handlers still see
            // the previous flag values.
            if (null != CompleteReadSBMonitorInfoEvent)
            {
                CompleteReadSBMonitorInfoEvent(null, _readCompletePack);
            }

            CurScannerReadFinished = true;
            CurScannerReadSuccess = success;
            LogHelper.WriteLog(curScannerAddress + (success ? " - 发送结束信号 - 成功" : " - 发送结束信号 - 失败"), "Monitor_HWStatusMonitor_Single_Result");
        }

        /// <summary>
        /// 依次读取并解析扫描板的各项状态，全部成功返回true
        /// </summary>
        private bool ReadScannerAllStatus(bool mainDevice, byte senderAddr, byte portAddr, ref PackageRequestReadData readDataPack)
        {
            // The parameter read must come first. Its parse sets TempScanBoardProperty, whose
            // flags choose every later branch, and its response supplies the DesAddr and PortAddr
            // that each later step is sent to.
            if (!ReadOneScanBdParameter_0x02000000_512(curReadScanBordInfo, mainDevice, senderAddr, portAddr, ref readDataPack))
            {
                return false;
            }
            Parse_ReadOneScanBdParameter_0x02000000_512(readDataPack);
            // ----------------- 读红外机柜配置信息（机柜ID，每组亮数）
            if (TempScanBoardProperty.IsIrRegular)
            {
                // A failure of the IR cabinet read does not stop the sequence. The parse runs
                // only when the read succeeds.
                if (ReadIrCabinetConfig_0x03004000_4096(curReadScanBordInfo,
                    curReadAddrType == ReadStatusAddrType.NormalAddr, readDataPack.DesAddr, readDataPack.PortAddr, ref readDataPack))
                {
                    Parse_ReadIrCabinetConfig_0x03004000_4096(readDataPack);
                }
            }
            // ----------------- 读上一次掉电的 数据（亮度校正值）

            if (!ReadOneScanBdBackPowerWork_0x14000420_Len8(curReadScanBordInfo,
                curReadAddrType == ReadStatusAddrType.NormalAddr, readDataPack.DesAddr, readDataPack.PortAddr, ref readDataPack))
            {
                return false;
            }
            Parse_ReadOneScanBdBackPowerWork_0x14000420_Len8(readDataPack);

            // With a hub monitor, the smart-module hub read and then the Len82 status read are
            // both required. If the board has no smart module, the else branch below reads and
            // parses Len82 a second time.
            if (TempScanBoardProperty.IsConnectHubMonitor)
            {
                if (!ReadOneHubMonitorStatusForSmartModule_0x0a100000_64(curReadScanBordInfo,
                    curReadAddrType == ReadStatusAddrType.NormalAddr, readDataPack.DesAddr, readDataPack.PortAddr, ref readDataPack))
                {
                    return false;
                }
                Parse_ReadOneHubMonitorStatusForSmartModule_0x0a100000_64(readDataPack);
                if (!ReadOneScanBordStatus_0x0a000000_Len82(curReadScanBordInfo,
                    curReadAddrType == ReadStatusAddrType.NormalAddr, readDataPack.DesAddr, readDataPack.PortAddr, ref readDataPack))
                {
                    return false;
                }
                Parse_ReadOneScanBordStatus_0x0a000000_Len82(readDataPack);
            }

            // Order matters here. The topology parse fills TempScanBoardProperty.FlashPTopology,
            // which GetReadLength then uses to size the module-status read.
            if (TempScanBoardProperty.IsConnectSmartModule)//如果是智能模块的话读取相关的状态
            {

                if (!ReadLightPlankFlashTopology_0x03002000(curReadScanBordInfo,
                    curReadAddrType == ReadStatusAddrType.NormalAddr, readDataPack.DesAddr, readDataPack.PortAddr, ref readDataPack))
                {
                    return false;
                }
                Parse_ReadLightPlankFlashTopology_0x03002000(readDataPack);

                // The Len10 read asks for 10 bytes. Its parse throws when parsing fails, instead
                // of returning.
                if (!ReadOneScanBordStatus_0x0a000000_Len10(curReadScanBordInfo, 10,
                    curReadAddrType == ReadStatusAddrType.NormalAddr, readDataPack.DesAddr, readDataPack.PortAddr, ref readDataPack))
                {
                    return false;
                }
                Parse_ReadOneScanBordStatus_0x0a000000_Len10(readDataPack);
                // GetReadLength returns 0 when the topology list is present but empty, and 256 is
                // then requested instead. ParseScModuelPackData recomputes the length and rejects
                // data whose size differs.
                int readLength = GetReadLength(TempScanBoardProperty);
                if (readLength == 0)
                {
                    readLength = 256;
                }
                if (!ReadOneScanBordModuelStatus_0x0a00000a_LenX(curReadScanBordInfo, readLength,
                    curReadAddrType == ReadStatusAddrType.NormalAddr, readDataPack.DesAddr, readDataPack.PortAddr, ref readDataPack))
                {
                    return false;
                }
                Parse_ReadOneScanBordModuelStatus_0x0a00000a_LenX(readDataPack);
            }
            else
            {
                // Boards without smart modules read the Len82 status and then the 68-byte swap
                // info.
                if (!ReadOneScanBordStatus_0x0a000000_Len82(curReadScanBordInfo,
                    curReadAddrType == ReadStatusAddrType.NormalAddr, readDataPack.DesAddr, readDataPack.PortAddr, ref readDataPack))
                {
                    return false;
                }
                Parse_ReadOneScanBordStatus_0x0a000000_Len82(readDataPack);

                if (!ReadMonitorDataSwapInfo_0x03000780_Len68(curReadScanBordInfo, readDataPack.DesAddr, readDataPack.PortAddr, ref readDataPack))
                {
                    return false;
                }
                Parse_ReadMonitorDataSwapInfo_0x03000780_Len68(readDataPack);
            }

            //读Scaner_MCU板程序版本
            if (!ReadScanner_MCUProgramVerion_0x09000004_len4(curReadCommPort, readDataPack.DesAddr, readDataPack.PortAddr, readDataPack.ScanBoardAddr, ref readDataPack))
            {
                return false;
            }
            Parse_ReadScanner_MCUProgramVerion_0x09000004_len4(readDataPack);

            if (!ReadScanner_FPGAProgramVerion_0x08000004_len4(curReadCommPort, readDataPack.DesAddr, readDataPack.PortAddr, readDataPack.ScanBoardAddr,
            ref readDataPack))
            {
                return false;
            }
            Parse_ReadScanner_FPGAProgramVerion_0x08000004_len4(readDataPack);

            if (!ReadScaner_ScanerID_0x00000000_len2(curReadCommPort, readDataPack.DesAddr, readDataPack.PortAddr, readDataPack.ScanBoardAddr, ref readDataPack))
            {
                return false;
            }
            Parse_ReadScaner_ScanerID_0x00000000_len2(readDataPack);
            return true;
        }

        /// <summary>
        /// 读取对应扫描卡参数配置信息
        /// </summary>
        /// <param name="scanBordInfo"></param>
        /// <returns></returns>
        private bool ReadOneScanBdParameter_0x02000000_512(ScanBoardRegionInfo scanBordInfo, bool mainDevice, byte senderAddr, byte portAddr, ref PackageRequestReadData readDataPack)
        {
            // This is the only request that passes ReadHWAllStatusBeginRequest to the parser; the
            // other reads pass null in that place.
            if (CommonCheck("ReadOneScanBdParameter_0x02000000_512", scanBordInfo, mainDevice, senderAddr, portAddr))
            {
                readDataPack = TGProtocolParser.ReadOnePackageSBParameters(curReadCommPort,
                _sendPackAddrInfo.SenderIndex, _sendPackAddrInfo.PortIndex,
                _sendPackAddrInfo.ScanBoardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadScaner_ScannerParamater, DataLength,
                ReadHWAllStatusBeginRequest, null);
                return CommonSendForReadData(ref readDataPack);
            }
            return (false);
        }

        /// <summary>
        /// 直接调用下层的数据转换
        /// </summary>
        /// <param name="readData"></param>
        private void Parse_ReadOneScanBdParameter_0x02000000_512(PackageRequestReadData readData)
        {
            byte[] monitorData = new byte[DataLength];
            if (TGProtocolParser.ParseOnePackageSBParameters(readData, DataLength, out monitorData))
            {
                // TempScanBoardProperty is replaced before FromArray runs. If FromArray fails, it
                // holds the partly filled object while the stored entry keeps its old property.
                TempScanBoardProperty = new ScanBoardPropertyForMonitor();
                if (TempScanBoardProperty.FromArray(monitorData))
                {
                    // Byte 257 (DataLength / 2 + 1) of the 512-byte block selects kill mode: 0
                    // means off and any other value means on.
                    TempScanBoardProperty.Exceed256DataIsValid = true;
                    //435数据超过256个字节判断是否在杀点模式
                    if (monitorData[DataLength / 2 + 1] == 0)
                    {
                        TempScanBoardProperty.IsKillMode = false;
                    }
                    else
                    {
                        TempScanBoardProperty.IsKillMode = true;
                    }
                    if (!AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
                    {
                        AllScannerMonitorDataDic[curReadCommPort].TryAdd(curScannerAddress, new ScannerMonitorData());
                    }
                    // The entry's ScanBdPorpertyInfo is set to the same object as
                    // TempScanBoardProperty. Changes made through one show in the other until a
                    // later parse replaces the entry.
                    AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBdPorpertyInfo = TempScanBoardProperty;
                    AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].IsRedu = curReadAddrType == ReadStatusAddrType.RedundancyAddr;
                }
            }
        }

        /// <summary>
        /// 读取对应扫描卡红外机柜配置信息
        /// </summary>
        /// <param name="scanBordInfo"></param>
        /// <returns></returns>
        private bool ReadIrCabinetConfig_0x03004000_4096(ScanBoardRegionInfo scanBordInfo, bool mainDevice, byte senderAddr,
            byte portAddr, ref PackageRequestReadData readDataPack)
        {
            if (CommonCheck("ReadIrCabinetConfig_0x03004000_4096", scanBordInfo, mainDevice, senderAddr, portAddr))
            {
                readDataPack = TGProtocolParser.ReadScannerIrCabientCfg(curReadCommPort, _sendPackAddrInfo.SenderIndex, _sendPackAddrInfo.PortIndex,
                scanBordInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadScaner_IrCabinetConfig, null, null);
                return CommonSendForReadData(ref readDataPack);
            }
            return (false);
        }

        private void Parse_ReadIrCabinetConfig_0x03004000_4096(PackageRequestReadData readData)
        {
            // Copies exactly DataLength bytes of the response. LoadIrCabinetPropFromData decides
            // whether they form a valid cabinet property.
            byte[] monitorData = new byte[readData.DataLength];
            Array.Copy(readData.Data, monitorData, monitorData.Length);
            IrRegularCabinetProperty property = null;
            try
            {
                if (CustomTransform.LoadIrCabinetPropFromData(monitorData, out property))
                {
                    if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
                    {
                        // Writes into the stored property object. Right after a successful
                        // parameter parse, that is the same object as TempScanBoardProperty.
                        AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBdPorpertyInfo.IrCabinetProp = property;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the conversion or the write is discarded here. An unreadable
                // IR config leaves the property unchanged, and the sequence goes on.
                ex.ToString();
            }
        }

        /// <summary>
        /// 读取扫描卡上一次掉电数据
        /// </summary>
        /// <param name="scanBordInfo"></param>
        /// <param name="mainDevice"></param>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <returns></returns>
        private bool ReadOneScanBdBackPowerWork_0x14000420_Len8(ScanBoardRegionInfo scanBordInfo, bool mainDevice, byte senderAddr, byte portAddr, ref PackageRequestReadData readDataPack)
        {
            if (CommonCheck("ReadOneScanBdBackPowerWork_0x14000420_Len8", scanBordInfo, mainDevice, senderAddr, portAddr))
            {
                readDataPack = TGProtocolParser.ReadPowerWorkState(curReadCommPort,
                _sendPackAddrInfo.SenderIndex, _sendPackAddrInfo.PortIndex, scanBordInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadScaner_BackPowerWorkState, PowerBackNumber, null, null);
                return CommonSendForReadData(ref readDataPack);
            }
            return (false);
        }

        private void Parse_ReadOneScanBdBackPowerWork_0x14000420_Len8(PackageRequestReadData readData)
        {
            byte[] data = null;
            // The parsed bytes are kept on the entry. Later status parses replace the entry
            // wholesale, and they copy these bytes into the new object.
            if (TGProtocolParser.ParsePowerWorkState(readData, out data, PowerBackNumber))
            {
                if (!AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
                {
                    AllScannerMonitorDataDic[curReadCommPort].TryAdd(curScannerAddress, new ScannerMonitorData());
                    AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].IsRedu = curReadAddrType == ReadStatusAddrType.RedundancyAddr;
                }
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].MonitorScanBdBackPowerDataBytes = data;
            }
        }

        /// <summary>
        /// 监控卡Hub板监控数据
        /// </summary>
        private bool ReadOneHubMonitorStatusForMonitorCard_0x0a100000_64(ScanBoardRegionInfo scanBordInfo, bool mainDevice, byte senderAddr, byte portAddr, ref PackageRequestReadData readDataPack)
        {
            if (CommonCheck("ReadOneHubMonitorStatusForMonitorCard_0x0a100000_64", scanBordInfo, mainDevice, senderAddr, portAddr))
            {
                readDataPack = TGProtocolParser.ReadHubMonitorStatus(curReadCommPort, _sendPackAddrInfo.SenderIndex,
                _sendPackAddrInfo.PortIndex, scanBordInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               ReadHubMonitor_MonitorCard, null, null);
                return CommonSendForReadData(ref readDataPack);
            }
            return (false);
        }

        //监控卡Hub板数据解析
        private void Parse_ReadOneHubMonitorStatusForMonitorCard_0x0a100000_64(PackageRequestReadData readData)
        {
            // Both hub parses store the whole response package rather than decoded values;
            // ParsePackData and ParseScModuelPackData decode it later.
            if (!MonitorHWThreadRunning)
            {
                return;
            }
            if (readData.Data != null)
            {
                scannerHubMonitorData.HubMonitorCardPack = readData;
            }
        }


        /// <summary>
        /// 智能模块Hub板监控数据
        /// </summary>
        private bool ReadOneHubMonitorStatusForSmartModule_0x0a100000_64(ScanBoardRegionInfo scanBordInfo, bool mainDevice, byte senderAddr, byte portAddr, ref PackageRequestReadData readDataPack)
        {
            if (CommonCheck("ReadOneHubMonitorStatusForSmartModule_0x0a100000_64", scanBordInfo, mainDevice, senderAddr, portAddr))
            {
                readDataPack = TGProtocolParser.ReadHubMonitorStatus(curReadCommPort, _sendPackAddrInfo.SenderIndex,
                _sendPackAddrInfo.PortIndex, scanBordInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               ReadHubMonitor_SmartModule, null, null);
                return CommonSendForReadData(ref readDataPack);
            }
            return (false);
        }

        //智能模块Hub板数据解析
        private void Parse_ReadOneHubMonitorStatusForSmartModule_0x0a100000_64(PackageRequestReadData readDataPack)
        {
            if (!MonitorHWThreadRunning)
            {
                return;
            }
            if (readDataPack.Data != null)
            {
                scannerHubMonitorData.HubMonitorCardPack = readDataPack;
            }
        }

        private bool ReadOneScanBordModuelStatus_0x0a00000a_LenX(ScanBoardRegionInfo scanBordInfo, int readLength, bool mainDevice, byte senderAddr, byte portAddr, ref PackageRequestReadData readDataPack)
        {

            if (CommonCheck("ReadOneScanBordModuelStatus_0x0a00000a_LenX", scanBordInfo, mainDevice, senderAddr, portAddr))
            {
                // This read's timeout is the save-params timeout plus 3000, longer than the
                // simple-command timeout used by most other reads.
                readDataPack = TGProtocolParser.ReadAllModuelStatus(curReadCommPort, _sendPackAddrInfo.SenderIndex,
             _sendPackAddrInfo.PortIndex, scanBordInfo.ConnectIndex, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT + 3000, Read_MC_SM_HWStatus,
             readLength, null, null);
                return CommonSendForReadData(ref readDataPack);
            }
            return (false);
        }



        private void Parse_ReadOneScanBordModuelStatus_0x0a00000a_LenX(PackageRequestReadData readData)
        {
            // Decoding runs only for smart-module boards whose hub read has not been marked as
            // timed out. Otherwise an error is logged and the entry keeps its previous module
            // data.
            if (AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBdPorpertyInfo.IsConnectSmartModule && !scannerHubMonitorData.IsSmartModuleTimeOut)
            {
                if (!ParseScModuelPackData(readData.Data))
                {
                    RecordLog("ReadHWAllStatusCompleteRequest ~~~~ 读到的数据解析错误");
                    return;
                }
            }
            else
            {
                RecordLog("ReadHWAllStatusCompleteRequest ~~~~ 读到的数据解析错误");
                return;
            }
        }

        private bool ReadOneScanBordStatus_0x0a000000_Len82(ScanBoardRegionInfo scanBordInfo, bool mainDevice, byte senderAddr, byte portAddr, ref PackageRequestReadData readDataPack)
        {
            if (CommonCheck("ReadOneScanBordStatus_0x0a000000_Len82", scanBordInfo, mainDevice, senderAddr, portAddr))
            {
                readDataPack = TGProtocolParser.ReadAllStatus(curReadCommPort, _sendPackAddrInfo.SenderIndex,
                   _sendPackAddrInfo.PortIndex, _sendPackAddrInfo.ScanBoardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, Read_MC_SM_HWStatus,
                   null, null);
                return CommonSendForReadData(ref readDataPack);
            }
            return (false);
        }

        private void Parse_ReadOneScanBordStatus_0x0a000000_Len82(PackageRequestReadData readData)
        {
            // TempScanBoardProperty is passed in and becomes ScanBdPorpertyInfo of the new entry.
            // A parse failure is only logged and does not stop ReadScannerAllStatus.
            if (!ParsePackData(readData, TempScanBoardProperty))
            {
                RecordLog("ReadHWAllStatusCompleteRequest ~~~~ 读到的数据解析错误");
                return;
            }
        }

        private bool ReadLightPlankFlashTopology_0x03002000(ScanBoardRegionInfo scanBordInfo, bool mainDevice, byte senderAddr, byte portAddr, ref PackageRequestReadData readDataPack)
        {
            if (CommonCheck("ReadLightPlankFlashTopology_0x03002000", scanBordInfo, mainDevice, senderAddr, portAddr))
            {
                readDataPack = TGProtocolParser.ReadLightPlankFlashTopology(
                 curReadCommPort, _sendPackAddrInfo.SenderIndex, _sendPackAddrInfo.PortIndex,
                  scanBordInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, ReadScaner_ModuleFlashTopology, null, null);
                return CommonSendForReadData(ref readDataPack);
            }
            return (false);
        }

        private void Parse_ReadLightPlankFlashTopology_0x03002000(PackageRequestReadData readData)
        {
            // The topology is decoded from a copy of DataLength bytes and written both to the
            // stored entry and to TempScanBoardProperty. If the entry is missing, neither is
            // updated and GetReadLength falls back to its formula.
            byte[] resultBuffer = new byte[readData.DataLength];
            Array.Copy(readData.Data, resultBuffer, resultBuffer.Length);
            if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
            {
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBdPorpertyInfo.FlashPTopology
                           = FlashTopology.LightPlankFlashTopologyByteChangeValue(resultBuffer);
                TempScanBoardProperty.FlashPTopology = AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBdPorpertyInfo.FlashPTopology;
            }
        }

        private bool ReadOneScanBordStatus_0x0a000000_Len10(ScanBoardRegionInfo scanBordInfo, int readLength, bool mainDevice, byte senderAddr, byte portAddr, ref PackageRequestReadData readDataPack)
        {
            if (CommonCheck("ReadOneScanBordStatus_0x0a000000_Len10", scanBordInfo, mainDevice, senderAddr, portAddr))
            {
                readDataPack = TGProtocolParser.ReadAllStatus(
                  curReadCommPort, _sendPackAddrInfo.SenderIndex, _sendPackAddrInfo.PortIndex,
                    _sendPackAddrInfo.ScanBoardIndex, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, ReadMonitorCard_SmartModule_HWStatus_Len10,
                    readLength, null, null);
                return CommonSendForReadData(ref readDataPack);
            }
            return (false);
        }

        private void Parse_ReadOneScanBordStatus_0x0a000000_Len10(PackageRequestReadData readData)
        {
            // Unlike the other parse steps, this one throws when parsing returns false (null data
            // or a cleared running flag). The exception ends the whole sequence and is caught in
            // ReaderOneScannerMonitorDataMain.
            if (!ParseScanBdPackData(readData.Data))
            {
                throw new Exception("data is null : Parse_ReadOneScanBordStatus_0x0a000000_Len10");
            }
        }

        private bool ReadMonitorDataSwapInfo_0x03000780_Len68(ScanBoardRegionInfo _scannerInfo, byte senderAddr, byte portAddr, ref PackageRequestReadData readDataPack)
        {
            // This request skips CommonCheck, so it does not check the running flag and does not
            // change _sendPackAddrInfo or curScannerAddress. 68 is the requested length.
            readDataPack = TGProtocolParser.ReadMonitorDataSwapInfo(
                        curReadCommPort, senderAddr, portAddr,
                        _scannerInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadMonitorCard_SwapInfo,
                        68, null, null);
            return CommonSendForReadData(ref readDataPack);

        }

        private void Parse_ReadMonitorDataSwapInfo_0x03000780_Len68(PackageRequestReadData readData)
        {
            if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
            {
                byte[] monitorGroupData;
                bool enable;
                // The enable flag and the group data are stored exactly as the out parameters
                // leave them.
                TGProtocolParser.ParseMonitorDataSwapInfo(readData, out enable, out monitorGroupData);
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].MonitorGroupSwapEnable = enable;
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].MonitorGroupData = monitorGroupData;
            }
        }

        private bool ReadScanner_MCUProgramVerion_0x09000004_len4(string strPort, byte addr, byte byteport, ushort scanAddr, ref PackageRequestReadData readDataPack)
        {
            readDataPack = TGProtocolParser.ReadScanner_McuProgramEdition(strPort, addr, byteport, scanAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadScaner_MCUVersion, null, null);
            return CommonSendForReadData(ref readDataPack);
        }

        private void Parse_ReadScanner_MCUProgramVerion_0x09000004_len4(PackageRequestReadData readData)
        {
            if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
            {
                if (null != readData && null != readData.Data && readData.Data.Length == 4)
                {
                    // Each byte is printed in lowercase hex without padding, so bytes 1, 2, 0x1A,
                    // 0 give "MCU：1.2.1a.0". A response that is not exactly 4 bytes stores the
                    // error text instead.
                    string mcuVersion = string.Format("MCU：" + "{0}.{1}.{2}.{3}", Convert.ToString(readData.Data[0], 16), Convert.ToString(readData.Data[1], 16),
              Convert.ToString(readData.Data[2], 16), Convert.ToString(readData.Data[3], 16));
                    AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBordMCUVersionName = mcuVersion;
                }
                else
                {
                    AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBordMCUVersionName = "MCU:读取错误的MCU版本信息";
                }
            }
        }

        private bool ReadScanner_FPGAProgramVerion_0x08000004_len4(string strPort, byte addr, byte byteport, ushort scanAddr, ref PackageRequestReadData readDataPack)
        {
            readDataPack = TGProtocolParser.ReadScanner_FPGAProgramEdition(strPort, addr, byteport, scanAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadScaner_FpgaVersion, null, null);
            return CommonSendForReadData(ref readDataPack);
        }

        private void Parse_ReadScanner_FPGAProgramVerion_0x08000004_len4(PackageRequestReadData readData)
        {
            if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
            {
                if (null != readData && null != readData.Data && readData.Data.Length == 4)
                {
                    // Same formatting as the MCU version with the FPGA prefix; bytes 0x10, 0x03,
                    // 0, 0x0B give "FPGA：10.3.0.b".
                    string fpgaVersion = string.Format("FPGA：" + "{0}.{1}.{2}.{3}", Convert.ToString(readData.Data[0], 16), Convert.ToString(readData.Data[1], 16), Convert.ToString(readData.Data[2], 16),
                    Convert.ToString(readData.Data[3], 16));

                    AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBordFPGAVersionName = fpgaVersion;
                }
                else
                {
                    AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBordFPGAVersionName = "FPGA:读取错误的FPGA版本信息";
                }
            }
        }

        private bool ReadScaner_ScanerID_0x00000000_len2(string strPort, byte addr, byte byteport, ushort scanAddr, ref PackageRequestReadData readDataPack)
        {
            // The request uses curReadCommPort and the previous response's address fields, so it
            // goes to the same board the version reads used.
            readDataPack = TGProtocolParser.ReadScanCardModle(curReadCommPort, readDataPack.DesAddr,
                       readDataPack.PortAddr, readDataPack.ScanBoardAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ReadScaner_ScanerID, null, null);
            return CommonSendForReadData(ref readDataPack);
        }

        private void Parse_ReadScaner_ScanerID_0x00000000_len2(PackageRequestReadData readDataPack)
        {
            int mouldId = 0;
            // The parsed id is stored as a decimal string; mouldId starts at 0.
            TGProtocolParser.ParseCompanyId(readDataPack, out mouldId);
            if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
            {
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBordMoudId = mouldId.ToString();
            }
        }

        /// <summary>
        /// Expected byte count of the module-status read. Without topology, each module takes 22 +
        /// 2 * DataGroup bytes, multiplied by Width * Height / (ModulePixelCols * ModulePixelRows)
        /// in integer division. DataGroup 4, a 128 x 64 board and 32 x 16 modules give 30 * 16 =
        /// 480. A null property gives 22.
        /// </summary>
        private int GetReadLength(ScanBoardPropertyForMonitor scanBdProp)
        {
            if (null == scanBdProp)
            {
                return 22;
            }
            else
            {
                //22 + DataGroup * 2
                int readLength_ForOneModule = 22 + 2 * scanBdProp.StandardLedModuleProp.DataGroup;
                //theoryModuleNumber等于灯板长*宽/标准的点阵大小
                readLength_ForOneModule *= (scanBdProp.Width * scanBdProp.Height / (scanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdProp.StandardLedModuleProp.ModulePixelRows));
                // When the flash topology is known, the formula result is discarded and the
                // lengths of the listed modules are summed. GroupNumInModule values 4, 4 and 2
                // give 30 + 30 + 26 = 86; an empty list gives 0.
                if (null != scanBdProp.FlashPTopology && null != scanBdProp.FlashPTopology.FlashTopologyAndMeaasges)
                {
                    readLength_ForOneModule = 0;
                    for (int i = 0; i < scanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
                    {
                        //单个灯板的拓扑分好几组
                        readLength_ForOneModule += 22 + 2 * scanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].GroupNumInModule;
                    }
                }
                return readLength_ForOneModule;
            }
        }

        private bool CommonCheck(string functionName, ScanBoardRegionInfo scanBordInfo, bool mainDevice, byte senderAddr = 0, byte portAddr = 0)
        {
            // Called before each addressed request. It returns false, and the caller then returns
            // false without sending, in any of these cases: the read has stopped, the server proxy
            // is not valid for the port, the board info is null, or the sender to be used equals
            // SenderEmptyAddr.
            if (!MonitorHWThreadRunning || !MonitorReadHelper.DetectServerIsValid(serverProxy, curReadCommPort))
            {
                RecordLog(functionName + " ~~~~ 服务无效，退出读接收卡状态");
                return (false);
            }
            if (null == scanBordInfo ||
                (mainDevice && scanBordInfo.SenderIndex == SenderEmptyAddr)
                || (!mainDevice && senderAddr == SenderEmptyAddr))
            {
                RecordLog(functionName + " ~~~~ 服务无效，退出读接收卡状态，当前扫描板的信息为空");

                return (false);
            }

            _sendPackAddrInfo.CommPort = curReadCommPort;

            // On the main path, IsReadSuccess is cleared and the board's own sender and port are
            // used. On the redundancy path, the passed sender and port replace them.
            if (mainDevice)
            {
                IsReadSuccess = false;
                _sendPackAddrInfo.SenderIndex = scanBordInfo.SenderIndex;
                _sendPackAddrInfo.PortIndex = scanBordInfo.PortIndex;
            }
            else
            {
                _sendPackAddrInfo.SenderIndex = senderAddr;
                _sendPackAddrInfo.PortIndex = portAddr;
            }

            _sendPackAddrInfo.ScanBoardIndex = scanBordInfo.ConnectIndex;
            // The dictionary key follows the address actually used, so each step's parse writes
            // under the same key the request was sent to.
            curScannerAddress = _sendPackAddrInfo.SenderIndex + "-" + _sendPackAddrInfo.PortIndex + "-" + _sendPackAddrInfo.ScanBoardIndex;

            return (true);
        }

        private void ReadHWAllStatusBeginRequest(object sender, BeginPackageRequestEventArgs readDataPack)
        {
            if (!MonitorHWThreadRunning)
            {
                return;
            }
            //不是对应的读当前的地址信息不处理
            if (_sendPackAddrInfo.CommPort != readDataPack.Request.PortName || _sendPackAddrInfo.SenderIndex != readDataPack.Request.DesAddr
                || _sendPackAddrInfo.PortIndex != readDataPack.Request.PortAddr || _sendPackAddrInfo.ScanBoardIndex != readDataPack.Request.ScanBoardAddr)
            {
                return;
            }
            if (null != BeginReadSBMonitorInfoEvent)
            {
                BeginReadSBMonitorInfoEvent(sender, readDataPack);
            }
            RecordLog("ReadHWAllStatusBeginRequest ~~~~ 开始读硬件状态，Tag为" + readDataPack.Request.Tag +
            ",发送卡序号" + readDataPack.Request.DesAddr + ",网口序号：" + readDataPack.Request.PortAddr + ",扫描板序号："
            + readDataPack.Request.ScanBoardAddr);
        }

        #endregion 监控读卡信息相关函数

        #region 解析智能模块、监控卡数据相关函数

        /// <summary>
        /// 检查标志位例如温度值是否可行
        /// </summary>
        /// <param name="data">待检查值</param>
        /// <returns>true，有效；false，无效</returns>
        private bool InfoIsValid(int data)
        {
            //判断最高位是否为1
            if ((data & 0x80) == 0x80)
            {
                // Bit 7 is the validity flag: 0x85 is valid and 0x05 is not. The callers read the
                // low seven bits separately.
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// 解析扫描板状态相关数据，返回解析状态
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="scanBoardInfo"></param>
        /// <returns></returns>
        private bool ParsePackData(PackageRequestReadData pack, ScanBoardPropertyForMonitor scanBoardInfo)
        {
            // Builds a fresh entry from a Len82 status response. From the previous entry, only the
            // back-power bytes and the hub-monitor flag are used; fields such as the version
            // strings are not carried over.
            if (!MonitorHWThreadRunning)
            {
                return (false);
            }
            ValueInfo temperatureInfo, humidityInfo, voltage, temperatureMonitorInfo, humidityMonitorInfo;
            SmokeAlarmInfo smokeInfo;
            List<ValueInfo> collectionFanSpeed, collectionVoltage;
            WorkStatusType workStatus = WorkStatusType.OK;
            byte[] analogFromMonitorCard = null;
            byte genaralStatus = 0;
            byte[] modelStatusFromMonitorCard = null;
            ValueInfo oneValueInfo;
            bool isConnectMC = false;
            // All status values come from ParseAllStatusByPackage. When it returns false, a parse
            // failure is logged and the stored entry is left as it was.
            if (TGProtocolParser.ParseAllStatusByPackage(pack, out temperatureInfo, out humidityInfo, out voltage,
                out isConnectMC,
                out temperatureMonitorInfo, out humidityMonitorInfo, out smokeInfo, out collectionFanSpeed, out collectionVoltage,
                out analogFromMonitorCard, out genaralStatus, out modelStatusFromMonitorCard))
            {
                ScannerMonitorData curScanBdStatusInfo = new ScannerMonitorData();
                curScanBdStatusInfo.ScanBdPorpertyInfo = scanBoardInfo;
                curScanBdStatusInfo.WorkStatus = workStatus;
                curScanBdStatusInfo.ScreenIndex = (byte)curReadScreenIndex;
                curScanBdStatusInfo.SBRegionInfo = (ScanBoardRegionInfo)curReadScanBordInfo.Clone();
                curScanBdStatusInfo.TemperatureOfScanCard = temperatureInfo;
                curScanBdStatusInfo.HumidityOfScanCard = humidityInfo;
                curScanBdStatusInfo.VoltageOfScanCard = voltage;
                curScanBdStatusInfo.FanSpeedOfMonitorCardCollection = new List<ValueInfo>();
                curScanBdStatusInfo.VoltageOfMonitorCardCollection = new List<ValueInfo>();
                // The byte arrays are cloned so that the stored entry does not share buffers with
                // the response package.
                curScanBdStatusInfo.AnalogInputBytes = (byte[])analogFromMonitorCard.Clone();
                curScanBdStatusInfo.GeneralStatusData = genaralStatus;
                curScanBdStatusInfo.ModuleStatusBytes = (byte[])modelStatusFromMonitorCard.Clone();
                curScanBdStatusInfo.IsConnectMC = isConnectMC;

                // With a monitor card attached, the fan and voltage lists are copied. Without one,
                // the same number of invalid placeholders is added, and the monitor-card
                // temperature, humidity and smoke alarm are marked invalid or off.
                if (isConnectMC)
                {
                    for (int i = 0; i < collectionFanSpeed.Count; i++)
                    {
                        curScanBdStatusInfo.FanSpeedOfMonitorCardCollection.Add(collectionFanSpeed[i]);
                    }
                    for (int i = 0; i < collectionVoltage.Count; i++)
                    {
                        curScanBdStatusInfo.VoltageOfMonitorCardCollection.Add(collectionVoltage[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < collectionFanSpeed.Count; i++)
                    {
                        oneValueInfo = new ValueInfo();
                        oneValueInfo.IsValid = false;
                        curScanBdStatusInfo.FanSpeedOfMonitorCardCollection.Add(oneValueInfo);
                    }
                    for (int i = 0; i < collectionVoltage.Count; i++)
                    {
                        oneValueInfo = new ValueInfo();
                        oneValueInfo.IsValid = false;
                        curScanBdStatusInfo.VoltageOfMonitorCardCollection.Add(oneValueInfo);
                    }
                    temperatureMonitorInfo.IsValid = false;
                    humidityMonitorInfo.IsValid = false;
                    smokeInfo.IsSmokeAlarm = false;
                }
                curScanBdStatusInfo.TemperatureOfMonitorCard = temperatureMonitorInfo;
                curScanBdStatusInfo.HumidityOfMonitorCard = humidityMonitorInfo;
                curScanBdStatusInfo.SmokeWarn = smokeInfo;

                curScanBdStatusInfo.MonitorDataBytes = (byte[])pack.Data.Clone();  //不能用指针

                // Byte 4 holds the card state: bit 0 enable, bit 1 online, bit 2 working, bit 3
                // master. For 0x0B (bits 0, 1 and 3 set), the result is PowerEnableOnline,
                // NotWorking and master card.
                if (null != pack && pack.Data.Length > 5)
                {
                    int enable = (pack.Data[4]) & 0x01;
                    int online = (pack.Data[4] & 0x02) >> 1;
                    int workState = (pack.Data[4] & 0x04) >> 2;
                    int master = (pack.Data[4] & 0x08) >> 3;
                    if (enable == 1)
                    {
                        if (online == 1)
                        {
                            curScanBdStatusInfo.MSRvCardStatus = MSRvCardStatusType.PowerEnableOnline;
                        }
                        else
                        {
                            curScanBdStatusInfo.MSRvCardStatus = MSRvCardStatusType.PowerEnableNotOnline;
                        }
                    }
                    else
                    {
                        if (online == 1)
                        {
                            curScanBdStatusInfo.MSRvCardStatus = MSRvCardStatusType.PowerNotEnableOnline;
                        }
                        else
                        {
                            curScanBdStatusInfo.MSRvCardStatus = MSRvCardStatusType.PowerNotEnableNotOnline;
                        }
                    }

                    if (workState == 1)
                    {
                        curScanBdStatusInfo.MSRvCardWork = MSRvCardWorkType.IsWorking;
                    }
                    else
                    {
                        curScanBdStatusInfo.MSRvCardWork = MSRvCardWorkType.NotWorking;
                    }

                    if (master == 1)
                    {
                        curScanBdStatusInfo.IsMasterCard = true;
                    }
                    else
                    {
                        curScanBdStatusInfo.IsMasterCard = false;
                    }
                }

                if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
                {
                    //一定要判断改下，否则会导致热插拔出现问题。                           
                    if (AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBdPorpertyInfo.IsConnectHubMonitor == true)
                    {
                        // With a hub monitor, bytes 39 to 55 of the copied status are overlaid
                        // from the hub response. Bytes 39–46 take hub bytes 1–8, byte 47 is set to
                        // 0xff, bytes 48–55 take hub bytes 9–16, and byte 65 takes hub byte 17.
                        // This needs a stored hub pack with at least 18 data bytes and a status of
                        // at least 66 bytes.
                        for (int i = 0; i < 17; i++)
                        {
                            if (i == 8)
                            {
                                curScanBdStatusInfo.MonitorDataBytes[39 + i] = 0xff;
                            }
                            else if (i > 8)
                            {
                                curScanBdStatusInfo.MonitorDataBytes[39 + i] = scannerHubMonitorData.HubMonitorCardPack.Data[i];
                            }
                            else
                            {
                                curScanBdStatusInfo.MonitorDataBytes[39 + i] = scannerHubMonitorData.HubMonitorCardPack.Data[i + 1];
                            }

                        }
                        curScanBdStatusInfo.MonitorDataBytes[65] = scannerHubMonitorData.HubMonitorCardPack.Data[17];

                        //解析扩展数据，前面已经处理了扩展数据额外自己处理

                        if (TGProtocolParser.ParseHubMonitorStatusByPackage(scannerHubMonitorData.HubMonitorCardPack, out temperatureMonitorInfo, out humidityMonitorInfo, out isConnectMC, out smokeInfo
                   , out collectionFanSpeed, out collectionVoltage, out genaralStatus))
                        {
                            // The hub data then overrides the monitor-card fields. IsConnectMC is
                            // cleared, the hub's connection state goes to IsConnectHubMC, and the
                            // voltage list starts with the scan card's own voltage, followed by
                            // the hub voltages.
                            curScanBdStatusInfo.IsConnectMC = false;
                            curScanBdStatusInfo.IsConnectHubMC = isConnectMC;
                            curScanBdStatusInfo.TemperatureOfMonitorCard = temperatureMonitorInfo;
                            curScanBdStatusInfo.HumidityOfMonitorCard = humidityMonitorInfo;
                            curScanBdStatusInfo.SmokeWarn = smokeInfo;
                            curScanBdStatusInfo.FanSpeedOfMonitorCardCollection = collectionFanSpeed;
                            curScanBdStatusInfo.VoltageOfMonitorCardCollection = new List<ValueInfo>();
                            curScanBdStatusInfo.VoltageOfMonitorCardCollection.Add(new ValueInfo()
                            {
                                IsValid = curScanBdStatusInfo.VoltageOfScanCard.IsValid,
                                Value = curScanBdStatusInfo.VoltageOfScanCard.Value
                            });
                            curScanBdStatusInfo.VoltageOfMonitorCardCollection.AddRange(collectionVoltage);
                            curScanBdStatusInfo.GeneralStatusData = genaralStatus;
                        }
                    }
                    // Back-power bytes from the earlier power-work-state parse are copied forward,
                    // because the entry is about to be replaced by the new object.
                    if (AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].MonitorScanBdBackPowerDataBytes != null)
                    {
                        curScanBdStatusInfo.MonitorScanBdBackPowerDataBytes
                            = (byte[])AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].MonitorScanBdBackPowerDataBytes.Clone();
                    }
                    else
                    {
                        curScanBdStatusInfo.MonitorScanBdBackPowerDataBytes = null;
                    }

                    // A clone of the new object replaces the stored entry. When no entry exists
                    // yet, the object itself is added.
                    AllScannerMonitorDataDic[curReadCommPort][curScannerAddress] = (ScannerMonitorData)curScanBdStatusInfo.Clone();
                }
                else
                {
                    //第一次使用会初始化
                    AllScannerMonitorDataDic[curReadCommPort].TryAdd(curScannerAddress, curScanBdStatusInfo);
                }
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].IsRedu = curReadAddrType == ReadStatusAddrType.RedundancyAddr;
                return true;
            }
            RecordLog("解析监控数据失败！");
            return false;
        }

        /// <summary>
        /// 解析扫描板状态相关数据，返回解析状态
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool ParseScanBdPackData(byte[] data)
        {
            if (!MonitorHWThreadRunning)
            {
                return (false);
            }
            //扫描卡状态中没有给出工作正常，这个地方默认给工作正常
            WorkStatusType workStatus = WorkStatusType.OK;

            byte generalStatus = 0;
            if (null != data)
            {
                // Builds an entry from the 10-byte status: the scan card's temperature, humidity
                // and voltage plus the card-state byte. The monitor-card lists and byte arrays are
                // left empty, and IsConnectMC is set to true.
                ScannerMonitorData curScanBdStatusInfo = new ScannerMonitorData();
                curScanBdStatusInfo.WorkStatus = workStatus;
                curScanBdStatusInfo.ScreenIndex = (byte)curReadScreenIndex;
                curScanBdStatusInfo.SBRegionInfo = (ScanBoardRegionInfo)curReadScanBordInfo.Clone();

                curScanBdStatusInfo.TemperatureOfScanCard = new ValueInfo();
                curScanBdStatusInfo.TemperatureOfScanCard.IsValid = false;
                curScanBdStatusInfo.HumidityOfScanCard = new ValueInfo();
                curScanBdStatusInfo.HumidityOfScanCard.IsValid = false;
                curScanBdStatusInfo.VoltageOfScanCard = new ValueInfo();
                curScanBdStatusInfo.VoltageOfScanCard.IsValid = false;
                curScanBdStatusInfo.FanSpeedOfMonitorCardCollection = new List<ValueInfo>();
                curScanBdStatusInfo.VoltageOfMonitorCardCollection = new List<ValueInfo>();
                curScanBdStatusInfo.AnalogInputBytes = new byte[0];
                curScanBdStatusInfo.GeneralStatusData = generalStatus;
                curScanBdStatusInfo.ModuleStatusBytes = new byte[0];
                //设置当前是接收卡
                curScanBdStatusInfo.IsConnectMC = true;
                curScanBdStatusInfo.ScanBdPorpertyInfo = TempScanBoardProperty;
                curScanBdStatusInfo.ModuleInfoList = new List<OneModuleInfo>();
                curScanBdStatusInfo.TemperatureOfScanCard.IsValid = InfoIsValid(data[0]);
                // Temperature is byte 1 in half degrees, with validity in bit 7 of byte 0 and the
                // sign in bit 0 of byte 0. Bytes 0x81 and 40 give a valid -20.0.
                curScanBdStatusInfo.TemperatureOfScanCard.Value = data[1] * 0.5f;

                SetMsRvCard(data, curScanBdStatusInfo);

                //判断温度是否为负
                if ((data[0] & 0x01) == 0x01)
                {
                    curScanBdStatusInfo.TemperatureOfScanCard.Value = -(curScanBdStatusInfo.TemperatureOfScanCard.Value);
                }
                curScanBdStatusInfo.HumidityOfScanCard.IsValid = InfoIsValid(data[2]);
                // Humidity and voltage keep their validity in bit 7 and their value in the low
                // seven bits, voltage in tenths. 0xB7 gives a valid 55, and 0xB2 gives a valid
                // 5.0.
                curScanBdStatusInfo.HumidityOfScanCard.Value = data[2] & 0x7f;
                curScanBdStatusInfo.VoltageOfScanCard.IsValid = InfoIsValid(data[3]);
                curScanBdStatusInfo.VoltageOfScanCard.Value = (data[3] & 0x7f) * 0.1f;

                //一定要判断改下，否则会导致热插拔出现问题。
                if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
                {
                    // The property and back-power bytes come from the stored entry. The property
                    // taken from TempScanBoardProperty above is therefore replaced by a clone of
                    // the entry's property.
                    curScanBdStatusInfo.ScanBdPorpertyInfo = (ScanBoardPropertyForMonitor)AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBdPorpertyInfo.Clone();
                    if (AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].MonitorScanBdBackPowerDataBytes != null)
                    {
                        curScanBdStatusInfo.MonitorScanBdBackPowerDataBytes = AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].MonitorScanBdBackPowerDataBytes;
                    }
                    AllScannerMonitorDataDic[curReadCommPort][curScannerAddress] = (ScannerMonitorData)curScanBdStatusInfo.Clone();
                }
                else
                {
                    //第一次使用会初始化
                    AllScannerMonitorDataDic[curReadCommPort].TryAdd(curScannerAddress, curScanBdStatusInfo);
                }

                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].IsRedu = curReadAddrType == ReadStatusAddrType.RedundancyAddr;
                return true;
            }
            RecordLog("解析监控数据失败！");
            return false;
        }

        //设置cardStatus
        private void SetMsRvCard(byte[] data, ScannerMonitorData monitorInfo)
        {
            // Card-state byte as this parser reads it: bit 0 enable, bit 1 chooses the online half
            // of MSRvCardStatus, bit 2 chooses MSRvCardWork, bit 3 master. For 0x05 the result is
            // PowerEnableNotOnline, IsWorking and not master.
            int enable = (data[4]) & 0x01;
            int workState = (data[4] & 0x02) >> 1;
            int online = (data[4] & 0x04) >> 2;
            int master = (data[4] & 0x08) >> 3;
            if (enable == 1)
            {
                if (workState == 1)
                {
                    monitorInfo.MSRvCardStatus = MSRvCardStatusType.PowerEnableOnline;
                }
                else
                {
                    monitorInfo.MSRvCardStatus = MSRvCardStatusType.PowerEnableNotOnline;
                }
            }
            else
            {
                if (workState == 1)
                {
                    monitorInfo.MSRvCardStatus = MSRvCardStatusType.PowerNotEnableOnline;
                }
                else
                {
                    monitorInfo.MSRvCardStatus = MSRvCardStatusType.PowerNotEnableNotOnline;
                }
            }

            if (online == 1)
            {
                monitorInfo.MSRvCardWork = MSRvCardWorkType.IsWorking;
            }
            else
            {
                monitorInfo.MSRvCardWork = MSRvCardWorkType.NotWorking;
            }

            if (master == 1)
            {
                monitorInfo.IsMasterCard = true;
            }
            else
            {
                monitorInfo.IsMasterCard = false;
            }

        }

        /// <summary>
        /// 解析扫描板状态相关数据，返回解析状态
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool ParseScModuelPackData(byte[] data)
        {
            if (!MonitorHWThreadRunning)
            {
                return (false);
            }
            //扫描卡状态中没有给出工作正常，这个地方默认给工作正常
            WorkStatusType workStatus = WorkStatusType.OK;

            byte generalStatus = 0;
            if (null != data)
            {
                ScannerMonitorData curScanBdStatusInfo = new ScannerMonitorData();
                curScanBdStatusInfo.WorkStatus = workStatus;
                curScanBdStatusInfo.ScreenIndex = (byte)curReadScreenIndex;
                curScanBdStatusInfo.SBRegionInfo = (ScanBoardRegionInfo)curReadScanBordInfo.Clone();

                curScanBdStatusInfo.TemperatureOfScanCard = new ValueInfo();
                curScanBdStatusInfo.TemperatureOfScanCard.IsValid = false;
                curScanBdStatusInfo.HumidityOfScanCard = new ValueInfo();
                curScanBdStatusInfo.HumidityOfScanCard.IsValid = false;
                curScanBdStatusInfo.VoltageOfScanCard = new ValueInfo();
                curScanBdStatusInfo.VoltageOfScanCard.IsValid = false;

                //一定要判断改下，否则会导致热插拔出现问题。
                if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
                {
                    // When an entry exists it becomes the base, so the scan-card values stored by
                    // the Len10 parse just before survive. The invalid defaults above apply only
                    // to a first read.
                    curScanBdStatusInfo = (ScannerMonitorData)AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].Clone();
                }
                curScanBdStatusInfo.FanSpeedOfMonitorCardCollection = new List<ValueInfo>();
                curScanBdStatusInfo.VoltageOfMonitorCardCollection = new List<ValueInfo>();
                curScanBdStatusInfo.AnalogInputBytes = new byte[0];
                curScanBdStatusInfo.GeneralStatusData = generalStatus;
                curScanBdStatusInfo.ModuleStatusBytes = new byte[0];
                //设置当前是接收卡
                curScanBdStatusInfo.IsConnectMC = true;
                curScanBdStatusInfo.ScanBdPorpertyInfo = TempScanBoardProperty;
                curScanBdStatusInfo.ModuleInfoList = new List<OneModuleInfo>();

                ValueInfo temperatureMonitorInfo, humidityMonitorInfo;
                bool isConnectMC;
                SmokeAlarmInfo smokeInfo;
                List<ValueInfo> collectionFanSpeed, collectionVoltage;

                //解析扩展数据，前面已经处理了扩展数据额外自己处理

                if (AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBdPorpertyInfo.IsConnectHubMonitor &&
                    TGProtocolParser.ParseHubMonitorStatusByPackage(scannerHubMonitorData.HubMonitorCardPack, out temperatureMonitorInfo, out humidityMonitorInfo, out isConnectMC, out smokeInfo
          , out collectionFanSpeed, out collectionVoltage, out generalStatus))
                {
                    curScanBdStatusInfo.IsConnectMC = false;
                    curScanBdStatusInfo.IsConnectHubMC = isConnectMC;
                    curScanBdStatusInfo.TemperatureOfMonitorCard = temperatureMonitorInfo;
                    curScanBdStatusInfo.HumidityOfMonitorCard = humidityMonitorInfo;
                    curScanBdStatusInfo.SmokeWarn = smokeInfo;
                    curScanBdStatusInfo.FanSpeedOfMonitorCardCollection = collectionFanSpeed;

                    curScanBdStatusInfo.VoltageOfMonitorCardCollection = new List<ValueInfo>();
                    curScanBdStatusInfo.VoltageOfMonitorCardCollection.Add(new ValueInfo()
                    {
                        IsValid = curScanBdStatusInfo.VoltageOfScanCard.IsValid,
                        Value = curScanBdStatusInfo.VoltageOfScanCard.Value
                    });
                    curScanBdStatusInfo.VoltageOfMonitorCardCollection.AddRange(collectionVoltage);
                    curScanBdStatusInfo.GeneralStatusData = generalStatus;
                }

                int sReadLength = GetReadLength(TempScanBoardProperty);
                // The response must be exactly the length GetReadLength gives now. A mismatch or a
                // non-positive length returns false without changing the stored entry.
                if (sReadLength <= 0 || data.Length != sReadLength)
                {
                    return false;
                }

                int staticLength = 22;

                if (null != TempScanBoardProperty.FlashPTopology && null != TempScanBoardProperty.FlashPTopology.FlashTopologyAndMeaasges)
                {
                    int singleLength = staticLength;
                    singleLength = staticLength + (TempScanBoardProperty.StandardLedModuleProp.DataGroup * 2);
                    OneModuleInfo OneModuleInfoTemp = null;

                    //ModuleAdrres所有模组灯板长度
                    int incrementIndex = 0;
                    for (int k = 0; k < TempScanBoardProperty.FlashPTopology.FlashTopologyAndMeaasges.Count; k++)
                    {
                        //模组个数
                        OneModuleInfoTemp = new OneModuleInfo();
                        //OneModuleAdrres.ModuleStatusBytes初始化
                        OneModuleInfoTemp.TemperInfo = new ValueInfo();
                        OneModuleInfoTemp.PowerInfo = new ValueInfo();

                        // Each module's slice is 22 fixed bytes plus 2 per group, taken in
                        // topology order. The value computed from DataGroup before the loop is
                        // replaced here.
                        singleLength = staticLength + TempScanBoardProperty.FlashPTopology.FlashTopologyAndMeaasges[k].GroupNumInModule * 2;
                        OneModuleInfoTemp.ModuleStatusBytes = new byte[singleLength - staticLength];

                        byte[] dataTemp = new byte[singleLength];
                        Array.Copy(data, incrementIndex, dataTemp, 0, singleLength);
                        // A non-zero byte 0 marks the module as connected; a zero leaves
                        // IsConnectModule at its default.
                        if (dataTemp[0] != 0)
                        {
                            OneModuleInfoTemp.IsConnectModule = true;
                        }
                        OneModuleInfoTemp.TemperInfo.IsValid = InfoIsValid(dataTemp[1]);
                        // Slice bytes 1–3 follow the scan-card layout: validity and sign in byte
                        // 1, half degrees in byte 2, and power in byte 3 with a validity bit and
                        // tenths.
                        OneModuleInfoTemp.TemperInfo.Value = 0.5f * dataTemp[2];
                        //判断温度是否为负
                        if ((dataTemp[1] & 0x01) == 0x01)
                        {
                            OneModuleInfoTemp.TemperInfo.Value = -(OneModuleInfoTemp.TemperInfo.Value);
                        }
                        OneModuleInfoTemp.PowerInfo.IsValid = InfoIsValid(dataTemp[3]);
                        OneModuleInfoTemp.PowerInfo.Value = (dataTemp[3] & 0x7f) * 0.1f;
                        // Bytes 4–7 form a little-endian count that is divided by 60 in integer
                        // division. Bytes 0x10, 0x0E, 0, 0 make 3600, which is stored as 60.
                        OneModuleInfoTemp.WorkTime = (dataTemp[4] + (dataTemp[5] << 8) + (dataTemp[6] << 16) + (dataTemp[7] << 24)) / 60;

                        // The group bytes after the fixed 22 become ModuleStatusBytes, 2 per
                        // group.
                        Array.Copy(dataTemp, staticLength, OneModuleInfoTemp.ModuleStatusBytes, 0, OneModuleInfoTemp.ModuleStatusBytes.Length);

                        curScanBdStatusInfo.ModuleInfoList.Add(OneModuleInfoTemp);

                        // Offsets accumulate. With slices of 30 and 26 bytes, the second module
                        // starts at byte 30 and the data must total 56 bytes.
                        incrementIndex += singleLength;
                    }
                }
                else
                {
                    // Without a flash topology no module can be sliced, so the parse fails even
                    // when the length matched the formula.
                    return false;
                }

                if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
                {
                    curScanBdStatusInfo.ScanBdPorpertyInfo = (ScanBoardPropertyForMonitor)AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBdPorpertyInfo.Clone();
                    if (AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].MonitorScanBdBackPowerDataBytes != null)
                    {
                        curScanBdStatusInfo.MonitorScanBdBackPowerDataBytes = (byte[])AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].MonitorScanBdBackPowerDataBytes.Clone();
                    }
                    else
                    {
                        curScanBdStatusInfo.MonitorScanBdBackPowerDataBytes = null;
                    }
                    AllScannerMonitorDataDic[curReadCommPort][curScannerAddress] = (ScannerMonitorData)curScanBdStatusInfo.Clone();
                }
                else
                {
                    //第一次使用会初始化
                    AllScannerMonitorDataDic[curReadCommPort].TryAdd(curScannerAddress, curScanBdStatusInfo);
                }

                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].IsRedu = curReadAddrType == ReadStatusAddrType.RedundancyAddr;
                return true;
            }
            RecordLog("解析监控数据失败！");
            return false;
        }

        #endregion 解析智能模块、监控卡数据相关函数

        #region 根据读数据错误还原扫描板状态

        public static void SetDefaultErrorSBStatus(string comPort, int screenIndex, ScanBoardRegionInfo scanBordInfo)
        {
            // Writes an all-invalid entry for any board and needs no instance. The entry has the
            // card not enabled and not online, no property, error text for the versions, id "0"
            // and IsRedu false. It creates the port's inner dictionary when missing.
            ScannerMonitorData curScanBdStatusInfo = new ScannerMonitorData();
            WorkStatusType workStatus = WorkStatusType.OK;

            workStatus = WorkStatusType.OK;
            curScanBdStatusInfo.WorkStatus = workStatus;
            curScanBdStatusInfo.MSRvCardStatus = MSRvCardStatusType.PowerNotEnableNotOnline;

            curScanBdStatusInfo.TemperatureOfScanCard = new ValueInfo();
            curScanBdStatusInfo.TemperatureOfScanCard.IsValid = false;
            curScanBdStatusInfo.HumidityOfScanCard = new ValueInfo();
            curScanBdStatusInfo.HumidityOfScanCard.IsValid = false;
            curScanBdStatusInfo.VoltageOfScanCard = new ValueInfo();
            curScanBdStatusInfo.VoltageOfScanCard.IsValid = false;
            curScanBdStatusInfo.TemperatureOfMonitorCard = new ValueInfo();
            curScanBdStatusInfo.TemperatureOfMonitorCard.IsValid = false;
            curScanBdStatusInfo.HumidityOfMonitorCard = new ValueInfo();
            curScanBdStatusInfo.HumidityOfMonitorCard.IsValid = false;
            curScanBdStatusInfo.SmokeWarn = new SmokeAlarmInfo();
            curScanBdStatusInfo.SmokeWarn.IsValid = false;
            curScanBdStatusInfo.FanSpeedOfMonitorCardCollection = new List<ValueInfo>();
            curScanBdStatusInfo.VoltageOfMonitorCardCollection = new List<ValueInfo>();
            curScanBdStatusInfo.AnalogInputBytes = null;
            curScanBdStatusInfo.GeneralStatusData = 0;
            curScanBdStatusInfo.ModuleStatusBytes = null;
            curScanBdStatusInfo.MonitorDataBytes = null;
            curScanBdStatusInfo.ModuleInfoList = new List<OneModuleInfo>();
            curScanBdStatusInfo.ScreenIndex = (byte)screenIndex;
            curScanBdStatusInfo.SBRegionInfo = (ScanBoardRegionInfo)scanBordInfo.Clone();
            curScanBdStatusInfo.IsConnectMC = false;
            curScanBdStatusInfo.ScanBdPorpertyInfo = null;
            curScanBdStatusInfo.MSRvCardStatus = MSRvCardStatusType.PowerNotEnableNotOnline;
            curScanBdStatusInfo.MSRvCardWork = MSRvCardWorkType.NotWorking;
            curScanBdStatusInfo.IsMasterCard = false;
            // Uses the board info's own sender and port, so the key matches the main-path key,
            // never a redundancy key.
            string curScannerAddress = scanBordInfo.SenderIndex + "-" + scanBordInfo.PortIndex + "-" + scanBordInfo.ConnectIndex;
            if (!AllScannerMonitorDataDic.ContainsKey(comPort))
            {
                AllScannerMonitorDataDic.TryAdd(comPort, new ConcurrentDictionary<string, ScannerMonitorData>());
            }
            if (AllScannerMonitorDataDic[comPort] == null)
            {
                AllScannerMonitorDataDic[comPort] = new ConcurrentDictionary<string, ScannerMonitorData>();
            }

            //一定要判断改下，否则会导致热插拔出现问题。
            if (AllScannerMonitorDataDic[comPort].ContainsKey(curScannerAddress))
            {
                AllScannerMonitorDataDic[comPort][curScannerAddress] = (ScannerMonitorData)curScanBdStatusInfo.Clone();
                AllScannerMonitorDataDic[comPort][curScannerAddress].ScanBordFPGAVersionName = "读取错误的FPGA版本信息";
                AllScannerMonitorDataDic[comPort][curScannerAddress].ScanBordMCUVersionName = "读取错误的MCU版本信息";
                AllScannerMonitorDataDic[comPort][curScannerAddress].ScanBordMoudId = "0";
            }
            else
            {
                //第一次使用会初始化
                AllScannerMonitorDataDic[comPort].TryAdd(curScannerAddress, curScanBdStatusInfo);
                AllScannerMonitorDataDic[comPort][curScannerAddress].ScanBordFPGAVersionName = "读取错误的FPGA版本信息";
                AllScannerMonitorDataDic[comPort][curScannerAddress].ScanBordMCUVersionName = "读取错误的MCU版本信息";
                AllScannerMonitorDataDic[comPort][curScannerAddress].ScanBordMoudId = "0";
            }

            AllScannerMonitorDataDic[comPort][curScannerAddress].IsRedu = false;
        }

        private void SetReadFailedSBStatus(PackageBase pack)
        {
            if (!MonitorHWThreadRunning)
            {
                return;
            }
            ScannerMonitorData curScanBdStatusInfo = new ScannerMonitorData();


            WorkStatusType workStatus = WorkStatusType.OK;

            // WorkStatus is Error only when the communication itself failed. A package that was
            // delivered but rejected keeps OK.
            if (pack.CommResult == CommResults.Ok)
            {
                workStatus = WorkStatusType.OK;
            }
            else
            {
                workStatus = WorkStatusType.Error;
            }

            curScanBdStatusInfo.WorkStatus = workStatus;
            curScanBdStatusInfo.TemperatureOfScanCard = new ValueInfo();
            curScanBdStatusInfo.TemperatureOfScanCard.IsValid = false;
            curScanBdStatusInfo.HumidityOfScanCard = new ValueInfo();
            curScanBdStatusInfo.HumidityOfScanCard.IsValid = false;
            curScanBdStatusInfo.VoltageOfScanCard = new ValueInfo();
            curScanBdStatusInfo.VoltageOfScanCard.IsValid = false;

            //一定要判断改下，否则会导致热插拔出现问题。
            if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress) && IsReadSuccess == true)
            {
                // When the previous entry is used as the base, its WorkStatus and scan-card values
                // replace the ones set above.
                curScanBdStatusInfo = (ScannerMonitorData)AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].Clone();
            }

            curScanBdStatusInfo.TemperatureOfMonitorCard = new ValueInfo();
            curScanBdStatusInfo.TemperatureOfMonitorCard.IsValid = false;
            curScanBdStatusInfo.HumidityOfMonitorCard = new ValueInfo();
            curScanBdStatusInfo.HumidityOfMonitorCard.IsValid = false;
            curScanBdStatusInfo.SmokeWarn = new SmokeAlarmInfo();
            curScanBdStatusInfo.SmokeWarn.IsValid = false;
            curScanBdStatusInfo.FanSpeedOfMonitorCardCollection = new List<ValueInfo>();
            curScanBdStatusInfo.VoltageOfMonitorCardCollection = new List<ValueInfo>();
            curScanBdStatusInfo.AnalogInputBytes = null;
            curScanBdStatusInfo.GeneralStatusData = 0;
            curScanBdStatusInfo.ModuleStatusBytes = null;
            curScanBdStatusInfo.MonitorDataBytes = null;
            curScanBdStatusInfo.ModuleInfoList = new List<OneModuleInfo>();
            curScanBdStatusInfo.ScreenIndex = (byte)curReadScreenIndex;
            curScanBdStatusInfo.SBRegionInfo = (ScanBoardRegionInfo)curReadScanBordInfo.Clone();
            curScanBdStatusInfo.IsConnectMC = false;
            // The property last parsed on this instance is kept, so the failure entry still
            // carries the board's configuration.
            curScanBdStatusInfo.ScanBdPorpertyInfo = TempScanBoardProperty;
            curScanBdStatusInfo.MSRvCardStatus = MSRvCardStatusType.PowerNotEnableNotOnline;
            curScanBdStatusInfo.MSRvCardWork = MSRvCardWorkType.NotWorking;
            curScanBdStatusInfo.IsMasterCard = false;

            if (!AllScannerMonitorDataDic.ContainsKey(curReadCommPort))
            {
                AllScannerMonitorDataDic.TryAdd(curReadCommPort, new ConcurrentDictionary<string, ScannerMonitorData>());
            }

            if (AllScannerMonitorDataDic[curReadCommPort] == null)
            {
                AllScannerMonitorDataDic[curReadCommPort] = new ConcurrentDictionary<string, ScannerMonitorData>();
            }

            //一定要判断改下，否则会导致热插拔出现问题。
            if (AllScannerMonitorDataDic[curReadCommPort].ContainsKey(curScannerAddress))
            {
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress] = (ScannerMonitorData)curScanBdStatusInfo.Clone();
                // The version strings and id are set on the stored object after the clone is
                // written, so they appear in the dictionary but not in curScanBdStatusInfo.
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBordFPGAVersionName = "读取错误的FPGA版本信息";
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBordMCUVersionName = "读取错误的MCU版本信息";
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBordMoudId = "0";
            }
            else
            {
                //第一次使用会初始化
                AllScannerMonitorDataDic[curReadCommPort].TryAdd(curScannerAddress, curScanBdStatusInfo);
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBordFPGAVersionName = "读取错误的FPGA版本信息";
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBordMCUVersionName = "读取错误的MCU版本信息";
                AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].ScanBordMoudId = "0";
            }
            // IsRedu reflects the path of the last attempt: it is true when the failure happened
            // on the redundancy address.
            AllScannerMonitorDataDic[curReadCommPort][curScannerAddress].IsRedu = curReadAddrType == ReadStatusAddrType.RedundancyAddr;
        }

        #endregion 根据读数据错误还原扫描板状态

        #region Helper

        /// <summary>
        /// 通过 发送卡号、端口号、扫描板号 获取当前扫描板的状态集合的Key
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <returns></returns>
        public string GetMonitorDataDicKey(byte senderIndex, byte portIndex, ushort connectIndex)
        {
            // Same format as curScannerAddress: 1, 2 and 7 give "1-2-7".
            return senderIndex.ToString() + '-' + portIndex.ToString() + '-' + connectIndex.ToString();
        }

        internal static string GetRedundancyAddStr(int sendIndex, int portIndex)
        {
            // Key into the inner redundancy map: sender 2 and port 1 give "2-1".
            return sendIndex.ToString() + '-' + portIndex.ToString();
        }

        #endregion Helper

        #region 记录日志

        private void RecordLog(string info)
        {
            // Each line is prefixed with the process's AppDomain friendly name and written to the
            // single-board log category.
            LogHelper.WriteLog(System.AppDomain.CurrentDomain.FriendlyName + "--HWStatusMonitor:" + info, "Monitor_HWStatusMonitor_Single");
        }

        #endregion 记录日志

        #region 释放

        /// <summary>
        /// Nothing is released here. The wait handles created per request in CommonSendForReadData
        /// are not tracked by the instance.
        /// </summary>
        public void Dispose()
        {
        }

        public bool CommonSendForReadData(ref PackageRequestReadData readPackage)
        {
            bool res = false;
            // Sends one request and blocks the calling thread until the completion handler or a
            // failed send sets this local AutoResetEvent. The wait has no timeout.
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestReadData readDataPackTemp = readPackage;
            // The handler is attached before sending, so a completion that arrives during
            // SendRequestReadData is still seen.
            readPackage.CompleteRequestEvent += new CompletePackageRequestEventHandler(delegate(object sender, CompletePackageRequestEventArgs e)
            {
                // Success means PackResult ok, CommResult Ok and AckCode 0. Only then is the
                // completed request handed back through readPackage; on failure the caller gets
                // back the package it passed in.
                if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Ok && e.Request.AckCode == 0)
                {
                    // _readCompletePack keeps the first successful args; later successes overwrite
                    // only its three result codes.
                    if (_isGetCompletePack)
                    {
                        _isGetCompletePack = false;
                        _readCompletePack = e;
                    }
                    _readCompletePack.Request.AckCode = e.Request.AckCode;
                    _readCompletePack.Request.CommResult = e.Request.CommResult;
                    _readCompletePack.Request.PackResult = e.Request.PackResult;
                    res = true;
                    readDataPackTemp = e.Request as PackageRequestReadData;
                }
                locker.Set();
            });

            // A rejected send sets the event here, so WaitOne returns at once and the result stays
            // false.
            if (!serverProxy.SendRequestReadData(readPackage))
            {
                locker.Set();
            }
            locker.WaitOne();
            // On success, this is the request object from the completion args. The following read
            // and parse steps use it for their data and addressing.
            readPackage = readDataPackTemp;
            return res;
        }

        #endregion 释放
    }
}
