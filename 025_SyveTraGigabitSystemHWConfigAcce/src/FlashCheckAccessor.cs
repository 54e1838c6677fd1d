/*
 * Checks the flash memory of LED modules behind a set of receiving cards and reports the faulty
 * ones through a callback. A public entry point picks the cards whose region meets the requested
 * rectangle, resets the shared state and starts ExcuteCheck asynchronously, returning at once.
 * ExcuteCheck sends a check command in mode 4 or 5 to every card, waits, polls the last card, then
 * for each card reads the flash layout and the per-flash check results, waiting on _autoMetux
 * after each request. CompleteRequestDealing receives every reply, records errors in
 * _errorScanInfo and signals the event; in mode 5 it also recomputes each flash's check code from
 * the caller's coefficient array and compares. Only one check may run at a time, guarded by
 * _isReading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 有线读回模组Flash校验(手机连接)
    /// </summary>
    public class FlashCheckAccessor : HWConfigAccessorBase
    {
        private bool _isFirstTimeOut; // 用这个标识来识别第一次轮询是否超时；如果超时就要轮询多一次
        bool _isReading = false; //判断是否正在读取数据
        /// <summary>
        /// Set by ExcuteAfterIni for each run and invoked once by InvokeAverCoefsCallBack when
        /// ExcuteCheck finishes.
        /// </summary>
        FlashCheckCallback _callBack;
        object _userToken;
        /// <summary>
        /// Every error found during a run, appended by AddErrorScanInfo. It is cleared at the start
        /// of a run, and this same list object is handed to the callback as FlashErrorResults.
        /// </summary>
        List<ErrorFlashCoefScannerInfo> _errorScanInfo = new List<ErrorFlashCoefScannerInfo>();

        #region 新意异步方式
        /// <summary>
        /// Flash grid size of the card being read, taken from bytes 2 and 3 of its layout reply; it
        /// is overwritten for each card and sizes the check-code read.
        /// </summary>
        int _flashRows; //行数
        int _flashCols;  //列数
        /// <summary>
        /// Layout of the current card's flash chips, keyed "row-col" as built in
        /// LightPlankFlashTopologyByteChangeValue. It is cleared before each card's layout read,
        /// and an empty map means the layout could not be used.
        /// </summary>
        Dictionary<string, FlashTopologyAndMeaasge> _dicFlashTop = new Dictionary<string, FlashTopologyAndMeaasge>();
        /// <summary>
        /// Cleared when the reply to, or the send of, any card's mode command other than the last
        /// fails. The last card's successful reply then turns this into one HardWareError entry.
        /// </summary>
        bool _isModuleFlashSucceed = true;//写FLash
        /// <summary>
        /// Parsed check results of the current card, filled by SetFlashCheckResult and consumed
        /// right after by IsCheckHWFlash.
        /// </summary>
        List<FlashCheckResultInfo> flashCheckResultInfos; // 读取Flash检验码结果解析返回结果
        /// <summary>
        /// Cards taking part in the current run, keyed "sender-port-connect" in decimal. It is
        /// filled by SetHWWriteFlash and read to place errors on screen.
        /// </summary>
        Dictionary<string, ScanBoardRegionInfo> _dicScan = new Dictionary<string, ScanBoardRegionInfo>();
        /// <summary>
        /// Caller's coefficients for the quick check: nine ushorts per pixel of _rectangle, row by
        /// row. In compressed mode the values are rewritten in place as they are read.
        /// </summary>
        ushort[] _dataSource;
        /// <summary>
        /// Region that _dataSource covers, in the same coordinates as the card offsets (card
        /// position minus _srcposition).
        /// </summary>
        Rectangle _rectangle;
        /// <summary>
        /// Screen origin subtracted from card positions so that all error rectangles and
        /// coefficient lookups are relative to the screen.
        /// </summary>
        Point _srcposition;
        bool _isSupportNewHWCoefs = false;
        bool _isSupportCompressCoefs = false;

        #endregion

        public int CheckDelayTime
        {
            set { _checkDelayTime = value; }
        }

        private int _checkDelayTime = 15000;
        /// <summary>
        /// Auto-reset event shared by the worker and the reply handlers. Each Set releases exactly
        /// one wait in ExcuteCheck, so every request the worker waits for must end in exactly one
        /// Set, from its reply or from its failed send.
        /// </summary>
        private System.Threading.AutoResetEvent _autoMetux = new System.Threading.AutoResetEvent(false);

        public FlashCheckAccessor(ILCTServerBaseProxy serverProxy, string selectedProtName)
            : base(serverProxy, selectedProtName)
        { }

        /// <summary>
        /// 从硬件读取并验证FLash
        /// 方式 0x04
        /// </summary>
        public bool FlashHWCheck(ILEDDisplayInfo ledDisplayInfo, Rectangle rectInScr, FlashCheckCallback callBack, object userToKen)
        {
            if (!ExcuteAfterIni(callBack, userToKen))
            {
                return false;
            }

            // Also sets _srcposition to the screen's position, which later error coordinates are
            // relative to.
            List<ScanBoardRegionInfo> scanBdPosList = GetRequireScanBdRect(ledDisplayInfo, rectInScr);
            if (scanBdPosList.Count == 0)
            {
                // The run never started, so the busy flag set by ExcuteAfterIni is released here.
                _isReading = false;
                return false;
            }

            ExcuteCheckDelegate detailedCoefDelegate = new ExcuteCheckDelegate(ExcuteCheck);
            // BeginInvoke runs ExcuteCheck on another thread, so this method returns before any
            // command is sent.
            detailedCoefDelegate.BeginInvoke(scanBdPosList, userToKen, "ReadLightPlankFlashCheck", null, null);
            return true;

        }

        /// <summary>
       /// 从硬件读取并验证FLash
       /// 方式 0x04
       /// </summary>
       public bool FlashHWCheck(List<ScanBoardRegionInfo> scanBdPosList,Point screenPoint, FlashCheckCallback callBack, object userToKen)
        {
            WriteLog("FlashHWCheck开始...");
            // Returns false without touching the state of a run already in progress.
            if (!ExcuteAfterIni(callBack, userToKen))
            {
                return false;
            }
            WriteLog("FlashHWCheck初始化完成...");
            if (scanBdPosList.Count == 0)
            {
                _isReading = false;
                WriteLog("传入数据为空，所有退出了");
                return false;
            }
            _srcposition=screenPoint;
            WriteLog("FlashHWCheck开始异步调用...");
            try
            {
                ExcuteCheckDelegate detailedCoefDelegate = new ExcuteCheckDelegate(ExcuteCheck);
                WriteLog("FlashQuickCheck开始异步调用1...");
                // The check type string is also used as the tag of each card's check-code read,
                // which selects the reply branch in RequestComplete.
                detailedCoefDelegate.BeginInvoke(scanBdPosList, userToKen, "ReadLightPlankFlashCheck", null, null);                
            }
            catch (Exception ex)
            {
                WriteLog("FlashQuickCheck在XP下竟然有错？？太2了："+ex.Message);
                // The worker was not started, so the busy flag is released so that a later call is
                // not refused.
                _isReading = false;
                return false;
            }
            WriteLog("FlashQuickCheck开始异步调用完成，返回True!");
            return true;
        }

        /// <summary>
        /// 从硬件读取并验证FLash
        /// 方式 0x05:芯片校验方式
        /// </summary>
        public bool FlashQuickCheck(ILEDDisplayInfo ledDisplayInfo, ushort[] dataSource, Rectangle rectInScr, FlashCheckCallback callBack, object userToKen, bool isSupportNewHWCoefs, bool isSupportCompressCoefs)
        {
            WriteLog("FlashQuickCheck开始...");
            if (!ExcuteAfterIni(callBack, userToKen))
            {
                return false;
            }
            _isSupportNewHWCoefs = isSupportNewHWCoefs;
            _isSupportCompressCoefs = isSupportCompressCoefs;
            // Stored before the worker starts because IsCheckHWFlash reads these fields from the
            // reply thread.
            _dataSource = dataSource;
            _rectangle = rectInScr;
            WriteLog("FlashQuickCheck初始化完成...");
            if (_isSupportNewHWCoefs)
            {
                WriteLog("FlashQuickCheck支持3x3（16字节矩阵）");
            }
            else
            {
                WriteLog("FlashQuickCheck支持4x4（32字节矩阵）");
            }
            List<ScanBoardRegionInfo> scanBdPosList = GetRequireScanBdRect(ledDisplayInfo, rectInScr);
            if (scanBdPosList.Count == 0)
            {
                _isReading = false;
                WriteLog("FlashQuickCheck数据为空，所以退出了");
                return false;
            }
            WriteLog("FlashQuickCheck开始异步调用...");
            try
            {
                ExcuteCheckDelegate detailedCoefDelegate = new ExcuteCheckDelegate(ExcuteCheck);
                WriteLog("FlashQuickCheck开始异步调用1...");
                detailedCoefDelegate.BeginInvoke(scanBdPosList, userToKen, "ReadLightPlankFlashQuickCheck", null, null);

            }
            catch (Exception ex)
            {
                WriteLog("FlashQuickCheck在XP下竟然有错？？太2了：" + ex.Message);
                _isReading = false;
                return false;
            }
            WriteLog("FlashQuickCheck开始异步调用完成，返回True!");
            return true;

        }

        /// <summary>
        /// 初始化完成后准备工作，设置/清空变量
        /// </summary>
        private bool ExcuteAfterIni(FlashCheckCallback callBack, object userToKen)
        {
            if (_isReading)
            {
                WriteLog("已经有数据在读取了：" + callBack.ToString());
                return false;
            }
            _callBack = callBack;
            _userToken = userToKen;
            _isReading = true;
            _errorScanInfo.Clear();
            _dicScan.Clear();
            _isModuleFlashSucceed = true;

            return true;
        }

        /// <summary>
        /// 轮询请求回读卡导致发送错误的问题
        /// </summary>
        private void PollingCard(ScanBoardRegionInfo info)
        {
            // Reads 256 bytes at this address; the address is split into high and low 16-bit
            // halves for the request.
            int requestAddress = 0x02000200;
            int size = 256;

            System.Threading.AutoResetEvent locker = new System.Threading.AutoResetEvent(false);
            ushort regionAddrH = (ushort)(requestAddress >> 16);
            ushort regionAddrL = (ushort)requestAddress;
            bool isok = false;
            // Up to 50 reads, each followed by a 200 ms pause. The loop stops at the top of the
            // next pass after the first successful reply, so a card that answers at once costs one
            // read and one pause. The outcome is not returned; the caller continues either way.
            for (int i = 0; i < 50; i++)
            {
                if (isok)
                {
                    break;
                }
                locker.Reset();
                // The completion handler records success only when packing, communication and
                // acknowledgement all succeeded, then releases the wait below.
                PackageRequestReadData regionRequest = new PackageRequestReadData(_selectedPortName, 254, info.SenderIndex, 1, info.PortIndex, info.ConnectIndex, regionAddrH, regionAddrL, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "", size, null, new Nova.Message.Common.CompletePackageRequestEventHandler(
                  (object sender, Nova.Message.Common.CompletePackageRequestEventArgs readResult) =>
                  {
                      if (readResult.Request.PackResult != PackageResults.ok
                       || readResult.Request.CommResult != Nova.IO.Port.CommResults.Success
                       || readResult.Request.AckCode != (byte)AckResults.Success) // 失败
                      {
                          isok = false;
                      }
                      else
                      {
                          isok = true;
                      }
                      locker.Set();
                  }));
                // A request that could not be sent gets no reply, so the locker is set here to
                // keep WaitOne from blocking forever.
                if (!_serverProxy.SendRequestReadData(regionRequest))
                {
                    isok = false;
                    locker.Set();
                }
                // Blocks with no timeout until the reply handler or the failed send sets the
                // locker.
                locker.WaitOne();
                CustomTransform.Delay(200, 2);
            }
            locker.Close();

        }

        delegate void ExcuteCheckDelegate(List<ScanBoardRegionInfo> scanBdPosList, object userToKen, string checkType);
        /// <summary>
        /// 异常检验流程
        /// </summary>
        private void ExcuteCheck(List<ScanBoardRegionInfo> scanBdPosList, object userToKen, string checkType)
        {
            WriteLog("ExcuteCheck进入成功：");
            int sendValue = 4;//硬件校验方式
            // Mode 5 is chosen only for this exact tag; any other checkType sends mode 4.
            if (checkType == "ReadLightPlankFlashQuickCheck")
            {
                sendValue = 5; //芯片校验方式 
            }

            WriteLog("ExcuteCheck开始检验，检验方式："+sendValue);
            // The cards are registered in _dicScan inside this call, so the loop below visits
            // exactly the cards whose command was attempted.
            SetHWWriteFlash(scanBdPosList, sendValue);

            bool isover = false;
            do
            {
                // Waits in 200 ms slices until the completion handler signals. Only the last
                // card's write reply, the one tagged _Complete, sets the event, whether it
                // succeeded or not, or SetHWWriteFlash when that write could not be sent.
                isover = _autoMetux.WaitOne(200, false);
            } while (!isover);
            WriteLog("SetHWWriteFlash完成后开始轮询");
            // After the wait, a one second pause and a poll of the last card come before any card
            // is read.
            CustomTransform.Delay(1000, 2);
            ScanBoardRegionInfo scaninfo = scanBdPosList[scanBdPosList.Count - 1];
            PollingCard(scaninfo);

            WriteLog("轮询之后继续，开始循环处理各卡...");
            // Set once per run, so only the first failed layout read of the whole run is retried;
            // every later failure is recorded at once.
            _isFirstTimeOut = true;
           foreach(string key in _dicScan.Keys)
            {
                 WriteLog(string.Format("ExcuteCheck开始读取卡：{0},先清空_dicFlashTop",key));
                _dicFlashTop.Clear();
                string[] keys = key.Split('-');
                // The key parts are decimal sender, port and connect indexes, so each must fit in
                // a byte for byte.Parse; for example "0-1-12" reads card 12 on port 1 of sender 0.
                ReadLightPlankFlashTopology(byte.Parse(keys[0]), byte.Parse(keys[1]),byte.Parse(keys[2]));

                isover = false;
                do
                {
                    isover = _autoMetux.WaitOne(200, false);
                } while (!isover);
                // An empty map means the layout read failed or was unusable; that error is already
                // recorded, so the check-code read is skipped.
                if (_dicFlashTop.Count != 0)
                {
                    WriteLog(string.Format("ExcuteCheck开始读取Flash检验码处理：{0}：", key));
                    // Four bytes are requested per flash chip, so a 2-row by 3-column layout asks
                    // for 2 * 3 * 4 = 24 bytes.
                    ReadLightPlankFlashCheck(byte.Parse(keys[0]), byte.Parse(keys[1]), byte.Parse(keys[2]), checkType, _flashRows * _flashCols * 4);
                    
                    isover = false;
                    do
                    {
                        isover = _autoMetux.WaitOne(200, false);
                    } while (!isover);
                }                        
            }
            WriteLog("ExcuteCheck所有卡处理完成,开始构造结果!");
            FlashCheckCallbackParams flashCheckResult = new FlashCheckCallbackParams();
            // The run counts as clean only when no card or flash added an entry to _errorScanInfo.
            flashCheckResult.IsNoError = (_errorScanInfo.Count > 0) ? false : true;
            flashCheckResult.FlashErrorResults = _errorScanInfo;

            WriteLog(string.Format("ExcuteCheck执行的结果：{0},{1}",flashCheckResult.IsNoError,flashCheckResult.FlashErrorResults.Count));
            // Cleared before the callback runs, so the callback itself can start a new check
            // without being refused.
            _isReading = false;
            InvokeAverCoefsCallBack(flashCheckResult, userToKen);

        }

        /// <summary>
        /// 得到屏体内，需操作的校正系数的模组矩形范围
        /// </summary>
        private List<ScanBoardRegionInfo> GetRequireScanBdRect(ILEDDisplayInfo screenInfo, Rectangle rectInScr)
        {
            _srcposition = screenInfo.GetScreenPosition();
            int scanBdPos = -1;//模组列表位置
            List<ScanBoardRegionInfo> scanBoardRegionInfos = new List<ScanBoardRegionInfo>();
            do
            {
                ScanBoardRegionInfo scanBoardRegionInfo = null;
                scanBdPos = screenInfo.GetNextScanBoardInList(scanBdPos, out scanBoardRegionInfo);
                if (scanBdPos != -1)
                {
                    int x = scanBoardRegionInfo.X - _srcposition.X;
                    int y = scanBoardRegionInfo.Y - _srcposition.Y;
                    int width = scanBoardRegionInfo.Width;
                    int height = scanBoardRegionInfo.Height;
                    Rectangle nowRectInSccreen = new Rectangle(x, y, width, height);
                    if (nowRectInSccreen.IntersectsWith(rectInScr))
                    {
                        scanBoardRegionInfos.Add(scanBoardRegionInfo);
                    }
                }
            } while (scanBdPos != -1);
            return scanBoardRegionInfos;
        }

        /// <summary>
        /// 设置硬件是否写Flash
        /// </summary>
        /// <param name="scanBdPosList">模组列表</param>
        /// <param name="sendValue">发送的值</param>
        private void SetHWWriteFlash(List<ScanBoardRegionInfo> scanBdPosList, int sendValue)
        {
            
            for (int i = 0; i < scanBdPosList.Count; i++)
            {
                ScanBoardRegionInfo pos = scanBdPosList[i];
                string str = "SetCheckModuleFlashCmd";
                // Only the last card carries the _Complete tag, and only its reply, or its failed
                // send, releases the wait in ExcuteCheck. Failures on earlier cards only clear
                // _isModuleFlashSucceed.
                if (i == scanBdPosList.Count - 1)
                {
                    str = "SetCheckModuleFlashCmd_Complete";
                }
                WriteLog(string.Format("SetHWWriteFlash开始卡序号：{0}-{1}-{2}", pos.SenderIndex, pos.PortIndex, pos.ConnectIndex));
                Nova.Message.Common.PackageRequestWriteData resultPackage = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCheckModuleFlashCmd(_selectedPortName, pos.SenderIndex, pos.PortIndex, pos.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, str, false, sendValue, null, new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));
                // Keys are sender-port-connect in decimal. ExcuteCheck parses them back with
                // byte.Parse, and AddErrorScanInfo and IsCheckHWFlash rebuild them in the same
                // form. A card listed twice makes Add throw ArgumentException. The key is added
                // before sending, so an early error reply finds it.
                lock (_dicScan)
                {
                    _dicScan.Add(pos.SenderIndex.ToString()+"-"+pos.PortIndex.ToString()+"-"+pos.ConnectIndex.ToString(), pos);
                }
                bool isSent = _serverProxy.SendRequestWriteData(resultPackage);
                if (!isSent)
                {
                    AddErrorScanInfo(pos.SenderIndex, pos.PortIndex, pos.ConnectIndex, FlashCheckErrorType.CommunicationError, 0, 0, 0, 0);
                    if (i == scanBdPosList.Count - 1)
                    {
                        _autoMetux.Set();
                    }
                    else
                    {
                        // Only earlier cards clear the flag here; a failed send on the last card
                        // instead records its error and releases the waiting worker directly.
                        _isModuleFlashSucceed = false;
                    }
                }
            }

        }


        /// <summary>
        /// 读取屏体内灯板Flash的排布
        /// </summary>
        private void ReadLightPlankFlashTopology(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            WriteLog(string.Format("ReadLightPlankFlashTopology开始读取Flash排布：{0}-{1}-{2},", senderAddr, portAddr, scanBdAddr));
            Nova.Message.Common.PackageRequestReadData resultPackage = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadLightPlankFlashTopology(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadLightPlankFlashTopology", null, new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));
            if (!_serverProxy.SendRequestReadData(resultPackage))
            {
                AddErrorScanInfo(resultPackage, FlashCheckErrorType.FlashTopologyError);
                _autoMetux.Set();
            }
        }

        /// <summary>
        /// 读取灯板单片Flash检验码结果
        /// </summary>
        private void ReadLightPlankFlashCheck(byte senderAddr, byte portAddr, ushort scanBdAddr, string checkType, int dataLength)
        {
            Nova.Message.Common.PackageRequestReadData resultPackage = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadCheckModuleFlashResult(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, checkType, dataLength, null, new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));
            if (!_serverProxy.SendRequestReadData(resultPackage))
            {
                AddErrorScanInfo(resultPackage, FlashCheckErrorType.CommunicationError);
                _autoMetux.Set();
            }

        }

        /// <summary>
        /// 完成消息处理
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies with no request carry no tag or address to act on and are ignored; such a
            // reply does not set _autoMetux.
            if (e.Request != null)
            {
                string description = e.Request.Tag;
                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, description, e.Request);
            }
        }

        /// <summary>
        /// 串口消息返回
        /// </summary>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // A reply is a failure when any of the three results is not a success.
            if (ackType != AckResults.Success || comRes != CommResults.Success || packageRes != PackageResults.ok)
            {
                if (strTag == "SetCheckModuleFlashCmd")
                {
                    // An earlier card's failure is only recorded and flagged; the worker is still
                    // waiting for the last card, so no Set here.
                    AddErrorScanInfo(request, FlashCheckErrorType.CommunicationError);
                    WriteLog(string.Format("SetHWWriteFlash完成卡序号：{0}-{1}-{2}出现通信异常", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                    _isModuleFlashSucceed = false;
                    return;
                }
                else if (strTag == "SetCheckModuleFlashCmd_Complete")
                {
                    AddErrorScanInfo(request,FlashCheckErrorType.CommunicationError);
                    WriteLog(string.Format("SetHWWriteFlash所有卡完成卡序号：{0}-{1}-{2}出现通信异常", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                    _autoMetux.Set();
                    return;
                }
                else if (strTag == "ReadLightPlankFlashTopology")
                {
                    // Retries the layout read once, after polling the card.
                    if (_isFirstTimeOut) //如果是第一次超时，则轮询一次
                    {
                        _isFirstTimeOut = false;
                        ScanBoardRegionInfo scaninfo = new ScanBoardRegionInfo();
                        scaninfo.SenderIndex = request.DesAddr;
                        scaninfo.PortIndex = request.PortAddr;
                        scaninfo.ConnectIndex = request.ScanBoardAddr;
                        // The retry runs on the thread pool so this handler can return. It doesn't
                        // set _autoMetux, so ExcuteCheck keeps waiting for the retried read unless
                        // the retry throws or its read cannot be sent.
                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((state) =>
                        {
                            try
                            {
                                PollingCard(scaninfo);    
                                ReadLightPlankFlashTopology(request.DesAddr, request.PortAddr, request.ScanBoardAddr);
                            }
                            catch (Exception ex)
                            {
                                WriteLog(string.Format("ReadLightPlankFlashTopology重试时发生异常：{0}",ex.Message));
                                AddErrorScanInfo(request,FlashCheckErrorType.FlashTopologyError);
                                _autoMetux.Set();
                            }
                        }));                       
                    }
                    else
                    {
                        AddErrorScanInfo(request, FlashCheckErrorType.FlashTopologyError);
                        WriteLog("ReadLightPlankFlashTopology读取Flash排布异常：FlashTopologyError");
                        _autoMetux.Set();
                    }                                   
                    return;
                }
                else if (strTag == "ReadLightPlankFlashCheck")
                {
                    WriteLog(string.Format("ReadLightPlankFlashCheck开始读取Flash检验码{0}-{1}-{2}异常：ackType={3},comRes={4},packageRes={5}",request.DesAddr, request.PortAddr, request.ScanBoardAddr, ackType, comRes, packageRes));
                    // A failed check-code read records a communication error for the whole card;
                    // no per-flash entries are added.
                    AddErrorScanInfo(request, FlashCheckErrorType.CommunicationError);
                    _autoMetux.Set();
                }
                else if (strTag == "ReadLightPlankFlashQuickCheck")
                {
                    WriteLog(string.Format("ReadLightPlankFlashQuickCheck开始读取Flash检验码{0}-{1}-{2}异常：ackType={3},comRes={4},packageRes={5}",request.DesAddr, request.PortAddr, request.ScanBoardAddr, ackType, comRes, packageRes));
                    AddErrorScanInfo(request, FlashCheckErrorType.CommunicationError);
                    _autoMetux.Set();
                }
                // Unknown tags on a failed reply are ignored and leave the worker waiting.
                return;
            }
            else    //成功的情况下
            {
                if (strTag == "SetCheckModuleFlashCmd_Complete")
                {
                    // A failure on any earlier card turns the last card's success into one
                    // HardWareError entry for the last card.
                    if (!_isModuleFlashSucceed)
                    {
                        WriteLog(string.Format("SetHWWriteFlash所有卡完成卡序号：{0}-{1}-{2}，部分出现硬件异常", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                        AddErrorScanInfo(request, FlashCheckErrorType.HardWareError);
                    }
                    WriteLog(string.Format("SetHWWriteFlash所有卡完成卡序号：{0}-{1}-{2},成功完成", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                    _autoMetux.Set();
                }
                else if (strTag == "ReadLightPlankFlashTopology")
                {
                    WriteLog(string.Format("ReadLightPlankFlashTopology读取Flash排布正常{0}-{1}-{2}：开始解析数据：",request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                   // Parsing fills _dicFlashTop and the grid size that the following check-code
                   // read depends on.
                   LightPlankFlashTopologyByteChangeValue(request);
                   if (_dicFlashTop.Count == 0)
                   {
                       WriteLog(string.Format("ReadLightPlankFlashTopology卡：{0}-{1}-{2}：没有读取到排布，所有报排布异常。",request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                       AddErrorScanInfo(request, FlashCheckErrorType.FlashTopologyError);                       
                   }
                    _autoMetux.Set();
                }
                else if (strTag == "ReadLightPlankFlashCheck")
                {
                    WriteLog(string.Format("ReadLightPlankFlashCheck开始读取Flash检验码{0}-{1}-{2}成功完成...", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                    // Parse first, because IsCheckHWFlash works on flashCheckResultInfos and the
                    // freshly parsed layout.
                    SetFlashCheckResult(request);
                    IsCheckHWFlash(request.DesAddr, request.PortAddr, request.ScanBoardAddr, "hwcheck");
                    _autoMetux.Set();
                }
                else if (strTag == "ReadLightPlankFlashQuickCheck")
                {
                    WriteLog(string.Format("ReadLightPlankFlashQuickCheck开始读取Flash检验码{0}-{1}-{2}成功完成...", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                    SetFlashCheckResult(request);
                    IsCheckHWFlash(request.DesAddr, request.PortAddr, request.ScanBoardAddr, "quickCheck");
                    _autoMetux.Set();
                }
            }
        }

        /// <summary>
        /// 设置灯板Flash排布结果
        /// </summary>
        private void LightPlankFlashTopologyByteChangeValue(PackageBase request)
        {
            PackageRequestReadData readRequest = request as PackageRequestReadData;
            WriteLog(string.Format("LightPlankFlashTopologyByteChangeValueFlash排布解析开始：{0}-{1}-{2}：", request.DesAddr, request.PortAddr, request.ScanBoardAddr));

            byte[] dataPackage = new byte[readRequest.DataLength];
            Array.Copy(readRequest.Data,dataPackage,dataPackage.Length);

            // Taken before the header test, so the grid size is updated even when the header does
            // not match.
            _flashRows = dataPackage[2];
            _flashCols = dataPackage[3];
            if (dataPackage[0] == 0x02 && dataPackage[1] == 0x05)//Flash排布
            {
                FlashTopologyAndMeaasge flashAndMea = new FlashTopologyAndMeaasge();
                int flashSeek = 1;
                int i = 0;
                int j = -1;
                for (; flashSeek <= _flashRows * _flashCols; flashSeek++)
                {
                    // j counts 0 to rows - 1 and i advances each time j wraps. With 2 rows and 3
                    // columns the keys come out "0-0", "1-0", "0-1", "1-1", "0-2", "1-2".
                    if (flashSeek > 1 && (flashSeek - 1) % _flashRows == 0)
                    {
                        j = -1;
                        i++;
                    }
                    j++;
                    // A flash counts as present only when its record starts with 0x05.
                    flashAndMea.ThisFlashExist = dataPackage[16 * flashSeek] == 0x05 ? true : false;
                    flashAndMea.SerialNumOfThisBus = dataPackage[16 * flashSeek + 2];
                    flashAndMea.TotalFlashCascadedOnThisBus = dataPackage[16 * flashSeek + 3];
                    flashAndMea.FlashSerialNumOnThisBus = dataPackage[16 * flashSeek + 4];

                    // 16-bit fields are stored low byte first: a low byte of 0x10 and high byte of
                    // 0x01 give 0x0110, which is 272.
                    flashAndMea.StartXOfThisFlash = (dataPackage[16 * flashSeek + 6] << 8) + dataPackage[16 * flashSeek + 5];
                    flashAndMea.StartYOfThisFlash = (dataPackage[16 * flashSeek + 8] << 8) + dataPackage[16 * flashSeek + 7];
                    flashAndMea.PixelColsOfThisFlash = (dataPackage[16 * flashSeek + 10] << 8) + dataPackage[16 * flashSeek + 9];
                    flashAndMea.PixelRowsOfThisFlash = (dataPackage[16 * flashSeek + 12] << 8) + dataPackage[16 * flashSeek + 11];

                    // Each entry is a Clone of the single flashAndMea object, which the next pass
                    // overwrites. Duplicate keys cannot occur within one parse because
                    // _dicFlashTop is cleared before each card.
                    _dicFlashTop.Add(j.ToString() + "-" + i.ToString(), (FlashTopologyAndMeaasge)flashAndMea.Clone());
                }
            }
            WriteLog(string.Format("LightPlankFlashTopologyByteChangeValueFlash排布解析完成：{0}-{1}-{2}：数据应有数：{3}，实有数{4}", request.DesAddr, request.PortAddr, request.ScanBoardAddr, _flashRows * _flashCols,_dicFlashTop.Count));
        }

        /// <summary>
        /// 设置灯板Flash校验码
        /// </summary>
        private void SetFlashCheckResult(PackageBase request)
        {
            WriteLog(string.Format("SetFlashCheckResult开始设置读取检验码的结果：{0}-{1}-{2}...", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
            PackageRequestReadData readRequest = request as PackageRequestReadData;
            byte[] dataPackage = new byte[readRequest.DataLength];
            Array.Copy(readRequest.Data, dataPackage, dataPackage.Length);
            TGProtocolParser.ParseCheckModuleFlashResult(readRequest, _flashRows, out flashCheckResultInfos);
            WriteLog(string.Format("SetFlashCheckResult完成设置读取检验码的结果：{0}-{1}-{2}，得到flashCheckResultInfos结果个数：{3}", request.DesAddr, request.PortAddr, request.ScanBoardAddr,flashCheckResultInfos.Count));
        }

        /// <summary>
        /// Records a card-wide error with zero offsets and size, taking the card address from the
        /// request.
        /// </summary>
        private void AddErrorScanInfo(PackageBase request, FlashCheckErrorType errorType)
        {
            AddErrorScanInfo(request.DesAddr, request.PortAddr, request.ScanBoardAddr, errorType,0,0,0,0);
        }

        /// <summary>
        /// The stored sender, port and card indexes are one-based, so card 0-0-5 is reported as
        /// 1-1-6. The position is the card's screen-relative origin plus the given offset inside
        /// the card. The card key must already be in _dicScan.
        /// </summary>
        private void AddErrorScanInfo(int senderIndex,int portIndex, int scannerIndex, FlashCheckErrorType errorType,int startX,int startY,int width,int height)
        {
            ErrorFlashCoefScannerInfo info = new ErrorFlashCoefScannerInfo();
            info.SenderIndex = senderIndex + 1;
            info.PortIndex = portIndex + 1;
            info.ScannerIndex = scannerIndex + 1;
            info.ErrorType = errorType;           
            // The lock matches the one SetHWWriteFlash takes while adding, since replies arrive on
            // other threads.
            lock (_dicScan)
            {
                info.StartX = _dicScan[senderIndex.ToString() + "-" + portIndex.ToString() + "-" + scannerIndex.ToString()].X - _srcposition.X + startX;
                info.StartY = _dicScan[senderIndex.ToString() + "-" + portIndex.ToString() + "-" + scannerIndex.ToString()].Y - _srcposition.Y + startY;
            }
            info.Width = width;
            info.Height = height;
            _errorScanInfo.Add(info);
        }

        /// <summary>
        /// 调用回调函数
        /// </summary>      
        private void InvokeAverCoefsCallBack(FlashCheckCallbackParams coefsParams, object userToKen)
        {
            if (_callBack != null)
            {
                _callBack(coefsParams, userToKen);
            }
        }

        /// <summary>
        /// Checks every parsed flash result of one card against its layout and adds an error entry
        /// per faulty chip, placed at the chip's start inside the card and sized to its pixels.
        /// Every result's row and column must be present in _dicFlashTop.
        /// </summary>
        private void IsCheckHWFlash(int senderIndex, int portIndex, int scannerIndex,string checkType)
        {
            WriteLog(string.Format("IsCheckHWFlash开始了验证：{0}-{1}-{2}，验证的类型是：{3}",senderIndex,portIndex,scannerIndex,checkType));
            // Card origin relative to the screen, used both for error positions and to map chips
            // into _dataSource coordinates.
            int scanboardStartX = _dicScan[senderIndex.ToString() + "-" + portIndex.ToString() + "-" + scannerIndex.ToString()].X - _srcposition.X;
            int scanboardStartY = _dicScan[senderIndex.ToString() + "-" + portIndex.ToString() + "-" + scannerIndex.ToString()].Y - _srcposition.Y;
            foreach (FlashCheckResultInfo item in flashCheckResultInfos)
            {
                FlashTopologyAndMeaasge flash = _dicFlashTop[item.FlashRow.ToString() + "-" + item.FlashCol.ToString()];
                // A present chip must report 0x05 and an absent one 0x03; any other pairing is a
                // hardware error and the chip is not checked further.
                if ((flash.ThisFlashExist && item.FlashCheckResult != 0x05) || (!flash.ThisFlashExist && item.FlashCheckResult != 0x03))
                {
                    WriteLog(string.Format("IsCheckHWFlash开始了验证：{0}-{1}-{2}，验证的类型是：{3}，报了硬件错误，原因是存在：{4},值：{5}", senderIndex, portIndex, scannerIndex, checkType,flash.ThisFlashExist, item.FlashCheckResult));

                    AddErrorScanInfo(senderIndex, portIndex, scannerIndex, FlashCheckErrorType.HardWareError, flash.StartXOfThisFlash, flash.StartYOfThisFlash, flash.PixelColsOfThisFlash, flash.PixelRowsOfThisFlash);
                    continue;
                }
                else if (item.FlashCheckResult == 0x05 && checkType=="quickCheck")
                {
                    ushort newFlashValue = GetDataSourceValue(flash, item.FlashType, scanboardStartX, scanboardStartY, out bool isDataSourceOutOfRange);  //flashType == 5:芯片方式校验（3x3/4x4全动态/静态外加校正ID矩阵系数），flashType == 4:硬件方式校验（3x3/4x4矩阵系数）
                    // A mismatch, or any pixel whose coefficients could not be read, marks the
                    // chip with a check error.
                    if (newFlashValue != item.CheckCodeValue || isDataSourceOutOfRange)
                    {
                        SystemLogCtrl.Info(string.Format("FlashCheckAccessor >> QuickCheck: CheckCodeValue = {0} || SumResult = {1}", item.CheckCodeValue, newFlashValue));
                        WriteLog(string.Format("IsCheckHWFlash开始了验证：{0}-{1}-{2}，验证的类型是：{3}，报了检验错误，原因检验码硬件是：{4},软件计算值：{5}", senderIndex, portIndex, scannerIndex, checkType, item.CheckCodeValue, newFlashValue));
                        AddErrorScanInfo(senderIndex, portIndex, scannerIndex, FlashCheckErrorType.CheckError, flash.StartXOfThisFlash, flash.StartYOfThisFlash, flash.PixelColsOfThisFlash, flash.PixelRowsOfThisFlash);
                    }
                    else
                    {
                        WriteLog(string.Format("IsCheckHWFlash开始了验证：{0}-{1}-{2}，验证的类型是：{3}，验证通过，原因检验码硬件是：{4},软件计算值：{5}", senderIndex, portIndex, scannerIndex, checkType, item.CheckCodeValue, newFlashValue));
                    }
                }
            }
            WriteLog(string.Format("IsCheckHWFlash完成验证：{0}-{1}-{2}，验证的类型是：{3}", senderIndex, portIndex, scannerIndex, checkType));        
        }

        /// <summary>
        /// Sums the coefficient bytes of every pixel of one chip that lies inside _rectangle, in
        /// the same coordinates as _rectangle. For example, a card at offset (64, 0) and a chip
        /// starting at (16, 8) with 16 x 8 pixels cover x 80 to 95 and y 8 to 15. Pixels outside
        /// the region add nothing.
        /// </summary>
        private ushort GetDataSourceValue(FlashTopologyAndMeaasge flash, int flashType,int scanX ,int scanY, out bool isOutOfRange)
        {
            isOutOfRange = false;
            int toRegreX = flash.StartXOfThisFlash + scanX;
            int toRegreY = flash.StartYOfThisFlash + scanY;
            int toRegreWidth = flash.PixelColsOfThisFlash;
            int toRegreHeight = flash.PixelRowsOfThisFlash;

            // The total is a ushort, so the sum wraps modulo 65536, in the same width as the
            // hardware's check code.
            ushort sumCheckValue = 0;
            byte[] newValueByte=new byte[16];
            ushort[] newvalue = new ushort[9];
            for (int y = 0; y < toRegreHeight; y++)
            {
                for (int x = 0; x < toRegreWidth; x++) //位置结构决定了可以这么处理
                {
                    if (PointInRect(new Point(x + toRegreX, y + toRegreY), _rectangle))
                    {
                        if (_isSupportNewHWCoefs) //新版3x3(用16字节矩阵)
                        {
                            // Once the flag is set by one pixel it stays set; the summing
                            // continues for the remaining pixels.
                            isOutOfRange |= !SetUshortValueNew(new Point(x + toRegreX, y + toRegreY), _rectangle, _isSupportCompressCoefs, out newValueByte); //计算每个点这9个值                          
                            sumCheckValue += GetSumValueNew(newValueByte);  //取和
                        }
                        else  //老版4x4(用32字节矩阵)
                        {
                            isOutOfRange |= !SetUshortValue(new Point(x + toRegreX, y + toRegreY), _rectangle, _isSupportCompressCoefs, out newvalue); //计算每个点这9个值
                            sumCheckValue += GetSumValue(newvalue, flashType); //取和
                        }                        
                    }
                }
            }
            return sumCheckValue;
        }

         /// <summary>
        /// 判断点有一个点是否属于矩形范围内
        /// </summary>
        /// <returns>true属于矩形，false不属于</returns>
        private bool PointInRect(Point point, Rectangle rect)
        {
            // Rectangle.Right and Bottom are X + Width and Y + Height, so they are compared
            // exclusively here.
            if ((point.X >= rect.Left) && (point.X < rect.Right) && (point.Y >= rect.Top) && (point.Y < rect.Bottom))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// （兼容旧版4x4:32字节矩阵）
        /// 根据填充lct数据，整理出来每个点的9个值的情况
        /// </summary>
        /// <param name="point">当前点</param>
        /// <param name="rect">总范围</param>
        /// <param name="value">输出值</param>
        /// <returns>false when the point's data could not be read from _dataSource</returns>
        private bool SetUshortValue(Point point, Rectangle rect, bool isSupportCompressCoefs, out ushort[] value)
        {
            value = new ushort[9];
            int num = 0;
            int cunNum = 0;
            try
            {
                num = ((point.Y - rect.Y) * rect.Width + point.X - rect.X) * 9;
                cunNum = num;
                // Compressed mode rounds the nine values with the bit widths 8,7,6,7,8,7,6,7,8 and
                // writes them back. The rounding gives the same result when applied again, so a
                // pixel read twice yields the same values.
                if (isSupportCompressCoefs)
                {
                    _dataSource[num] = GetCompressCoef(_dataSource[num], 8);
                    _dataSource[num + 1] = GetCompressCoef(_dataSource[num + 1], 7);
                    _dataSource[num + 2] = GetCompressCoef(_dataSource[num + 2], 6);
                    _dataSource[num + 3] = GetCompressCoef(_dataSource[num + 3], 7);
                    _dataSource[num + 4] = GetCompressCoef(_dataSource[num + 4], 8);
                    _dataSource[num + 5] = GetCompressCoef(_dataSource[num + 5], 7);
                    _dataSource[num + 6] = GetCompressCoef(_dataSource[num + 6], 6);
                    _dataSource[num + 7] = GetCompressCoef(_dataSource[num + 7], 7);
                    _dataSource[num + 8] = GetCompressCoef(_dataSource[num + 8], 8);
                }

                value[0] = _dataSource[num];
                cunNum = num + 1;
                value[1] = _dataSource[num + 1];
                cunNum = num + 2;
                value[2] = _dataSource[num + 2];
                cunNum = num + 3;
                value[3] = _dataSource[num + 3];
                cunNum = num + 4;
                value[4] = _dataSource[num + 4];
                cunNum = num + 5;
                value[5] = _dataSource[num + 5];
                cunNum = num + 6;
                value[6] = _dataSource[num + 6];
                cunNum = num + 7;
                value[7] = _dataSource[num + 7];
                cunNum = num + 8;
                value[8] = _dataSource[num + 8];
            }
            catch (Exception ex)
            {
                WriteLog(string.Format("得到数据出错范围：X={0},Y={1},reX={2},reY={3},Width={4},Height={5}:出错位置((point.Y - rect.Y) * rect.Width + point.X - rect.X) * 9:{6},异常：{7}",
                                                   point.X, point.Y, rect.X, rect.Y, rect.Width, rect.Height, cunNum, ex.Message));
                return false;
            }
            return true;

        }
        /// <summary>
        /// （新版3x3:16字节矩阵）
        /// 根据填充lct数据，整理出来每个点的9个值的情况
        /// </summary>
        /// <param name="point">当前点</param>
        /// <param name="rect">总范围</param>
        /// <param name="value">输出值</param>
        /// <returns>false when the point's data could not be read from _dataSource</returns>
        private bool SetUshortValueNew(Point point, Rectangle rect,bool isSupportCompressCoefs, out byte[] value)
        {
            value = new byte[16];
            int num = 0;
            int cunNum = 0;
            try
            {
                num = ((point.Y - rect.Y) * rect.Width + point.X - rect.X) * 9;
                cunNum = num;
                if (isSupportCompressCoefs)
                {
                    _dataSource[num] = GetCompressCoef(_dataSource[num], 8);
                    _dataSource[num + 1] = GetCompressCoef(_dataSource[num + 1], 7);
                    _dataSource[num + 2] = GetCompressCoef(_dataSource[num + 2], 6);
                    _dataSource[num + 3] = GetCompressCoef(_dataSource[num + 3], 7);
                    _dataSource[num + 4] = GetCompressCoef(_dataSource[num + 4], 8);
                    _dataSource[num + 5] = GetCompressCoef(_dataSource[num + 5], 7);
                    _dataSource[num + 6] = GetCompressCoef(_dataSource[num + 6], 6);
                    _dataSource[num + 7] = GetCompressCoef(_dataSource[num + 7], 7);
                    _dataSource[num + 8] = GetCompressCoef(_dataSource[num + 8], 8);
                }

                value[0] = (byte)_dataSource[num];
                value[1] = (byte)_dataSource[num + 1];
                value[2] = (byte)_dataSource[num + 2];
                // High nibble from the second coefficient, low nibble from the first, each taken
                // from bits 8 to 11.
                value[3] = (byte)(((_dataSource[num + 1] >> 8 & 0XF) << 4) + (_dataSource[num] >> 8 & 0XF));
                value[4] = (byte)(_dataSource[num + 2] >> 8 & 0XF);
                value[5] = (byte)_dataSource[num + 3];
                value[6] = (byte)_dataSource[num + 4];
                value[7] = (byte)_dataSource[num + 5];
                value[8] = (byte)(((_dataSource[num + 4] >> 8 & 0XF) << 4) + (_dataSource[num + 3] >> 8 & 0XF));
                value[9] = (byte)(_dataSource[num + 5] >> 8 & 0XF);
                value[10] = (byte)_dataSource[num + 6];
                value[11] = (byte)_dataSource[num + 7];
                value[12] = (byte)_dataSource[num + 8];
                value[13] = (byte)(_dataSource[num + 6] >> 8 & 0XF);
                value[14] = (byte)(_dataSource[num + 7] >> 8 & 0XF);
                value[15] = (byte)(_dataSource[num + 8] >> 8 & 0XF);
            }
            catch (Exception ex)
            {
                WriteLog(string.Format("得到数据出错范围：X={0},Y={1},reX={2},reY={3},Width={4},Height={5}:出错位置((point.Y - rect.Y) * rect.Width + point.X - rect.X) * 9:{6},异常：{7}",
                                                  point.X, point.Y, rect.X, rect.Y, rect.Width, rect.Height, cunNum, ex.Message));
                return false;
            }
            return true;

        }

        /// <summary>
        /// 以当前最接近，小于等于的值压缩矩阵系数
        /// 8bit：block=8，区间=int((block-512)/8)*8+512，范围=512到2552
        /// 7bit：block=7，区间=int(block/2)*2，范围=0到254
        /// 6bit：block=6，区间=int(block/2)*2，范围=0到126
        /// </summary>     
        private ushort GetCompressCoef(ushort data, int byteType)
        {
            ushort range = 0;
            if (byteType == 8)
            {
                range = 2552;
                if (data > range)
                {
                    data = 2552;
                }
                else if (data < 512)
                {
                    data = 512;
                }
                else
                {
                    data = (ushort)(((data - 512) / 8) * 8 + 512);
                }
            }
            else if (byteType == 7)
            {
                range = 254;
                if (data > range)
                {
                    data = 254;
                }
                else
                {
                    data = (ushort)(data / 2 * 2);
                }
            }
            else if (byteType == 6)
            {
                range = 126;
                if (data > range)
                {
                    data = 126;
                }
                else
                {
                    data = (ushort)(data / 2 * 2);
                }
            }
            return data;
        }

        /// <summary>
        ///（兼容旧版4x4:32字节矩阵） 
        /// 计算每个点9个系数的字节和
        /// </summary>
        /// <param name="value">array中每个值</param>
        /// <param name="flashType">
        /// 5 : 根据矩阵计算方式，前3个系数再额外叠加一遍
        /// </param>
        /// <returns></returns>
        private ushort GetSumValue(ushort[] value, int flashType)
        {
            ushort sumCheckValue = 0;
            sumCheckValue += (byte)(value[0] >> 8);
            sumCheckValue += (byte)value[0];

            sumCheckValue += (byte)(value[1] >> 8);
            sumCheckValue += (byte)value[1];

            sumCheckValue += (byte)(value[2] >> 8);
            sumCheckValue += (byte)value[2];

            sumCheckValue += (byte)(value[3] >> 8);
            sumCheckValue += (byte)value[3];

            sumCheckValue += (byte)(value[4] >> 8);
            sumCheckValue += (byte)value[4];

            sumCheckValue += (byte)(value[5] >> 8);
            sumCheckValue += (byte)value[5];

            sumCheckValue += (byte)(value[6] >> 8);
            sumCheckValue += (byte)value[6];

            sumCheckValue += (byte)(value[7] >> 8);
            sumCheckValue += (byte)value[7];

            sumCheckValue += (byte)(value[8] >> 8);
            sumCheckValue += (byte)value[8];

            if (flashType == 5)//根据矩阵校验
            {
                sumCheckValue += (byte)(value[0] >> 8);
                sumCheckValue += (byte)value[0];

                sumCheckValue += (byte)(value[1] >> 8);
                sumCheckValue += (byte)value[1];

                sumCheckValue += (byte)(value[2] >> 8);
                sumCheckValue += (byte)value[2];
            }

            return sumCheckValue;
        }

        /// <summary>
        ///（新版3x3:16字节矩阵） 
        /// 所有16Byte组矩阵系数所有数据的byte值的和
        /// </summary>
        /// <param name="value">array中每个值</param>
        /// <returns></returns>
        private ushort GetSumValueNew(byte[] value)
        {
            ushort sumCheckValue = 0;
            foreach (byte item in value)
            {
                sumCheckValue += item;
            }
            return sumCheckValue;
        }



        /// <summary>
        /// Prefixes each message with the current time to the millisecond before passing it to
        /// SystemLogCtrl.Info.
        /// </summary>
        private void WriteLog(string msg)
        {
            SystemLogCtrl.Info(string.Format("Flash检验时间{0}：日志：{1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"), msg));
            SystemLogCtrl.Info(string.Format("Flash检验时间{0}：日志：{1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"), msg));
        }

    }





}
