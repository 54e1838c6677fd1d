/*
 * Runs a flash check on the LED scan cards of a screen region in the background and reports the
 * errors found through a callback. A public entry point claims the single-run gate in
 * ExcuteAfterIni, picks the cards, and starts ExcuteCheck through delegate BeginInvoke.
 * ExcuteCheck sends a write command to every card, then for each card reads its flash layout and
 * then its check results, blocking on _autoMetux after each step. Replies come back through
 * CompleteRequestDealing and RequestComplete, which dispatch on the request tag, record errors in
 * _errorScanInfo and signal _autoMetux. The quick variant also rebuilds each flash checksum from
 * the caller's coefficient array and compares it with the value the card returned.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// One instance runs one check at a time; the state fields below are shared between the worker
    /// thread that runs ExcuteCheck and the completion handlers, and ExcuteAfterIni resets part of
    /// them at the start of each run.
    /// </summary>
    public class FlashCheckAccessor : HWConfigAccessorBase
    {
        public int CheckDelayTime
        {
            set
            {
                _checkDelayTime = value;
            }
        }

        #region 私有变量

        private int _checkDelayTime = 15000;  //检验的延时
        /// <summary>
        /// Set per run by ExcuteAfterIni and called once, from the worker thread, when ExcuteCheck
        /// finishes.
        /// </summary>
        private FlashCheckCallback _callBack;
        /// <summary>
        /// Errors from every card of the current run. The callback gets this same list object, so
        /// the next run's Clear empties it; a caller that keeps results must copy them.
        /// </summary>
        private List<ErrorFlashCoefScannerInfo> _errorScanInfo;
        /// <summary>
        /// Flash layout of the card now being processed, keyed "k-j" by
        /// LightPlankFlashTopologyByteChangeValue. ExcuteCheck clears it before each card, so an
        /// empty dictionary after the wait means no usable layout.
        /// </summary>
        private Dictionary<string, FlashTopologyAndMeaasge> _dicFlashTop;
        /// <summary>
        /// Reset to true per run; set false when a write command for any card fails to send or
        /// replies with an error, and read when the last card's reply arrives.
        /// </summary>
        private bool _isModuleFlashSucceed;
        /// <summary>
        /// Run gate: true from a successful ExcuteAfterIni until ExcuteCheck ends or an entry point
        /// bails out early.
        /// </summary>
        private bool _isReading = false;
        private object _userToken = null;
        /// <summary>
        /// Rows and columns from bytes 2 and 3 of the latest layout reply; they size the
        /// check-result read (rows × cols × 4 bytes) and are handed to the result parser.
        /// </summary>
        private int _flashRows = 0;
        private int _flashCols = 0;
        /// <summary>
        /// Replaced by each successful check-result read and consumed right after by IsCheckHWFlash
        /// for the same card.
        /// </summary>
        private List<Equipment.Protocol.TGProtocol.FlashCheckResultInfo> flashCheckResultInfos;
        /// <summary>
        /// Cards of the current run keyed "sender-port-connect" from their zero-based indexes.
        /// SetHWWriteFlash fills it, ExcuteCheck walks its keys, and error and checksum code look
        /// up each card's position here. Locked when written.
        /// </summary>
        private Dictionary<string, ScanBoardRegionInfo> _dicScan;
        /// <summary>
        /// Auto-reset, so one Set releases one wait. Set either by a completion handler or by a
        /// sender whose request failed to go out.
        /// </summary>
        private AutoResetEvent _autoMetux = new AutoResetEvent(false);
        /// <summary>
        /// These two flags and the next three fields are set only by FlashQuickCheck and stay as
        /// they are for later runs of the other entry points.
        /// </summary>
        private bool _isSupportNewHWCoefs = false;
        private bool _isSupportCompressCoefs = false;
        /// <summary>
        /// Caller's coefficient array: nine ushorts per pixel, row by row over _rectangle. Compress
        /// mode writes rounded values back into this same array.
        /// </summary>
        private ushort[] _dataSource;
        /// <summary>
        /// Quick-check region in screen-relative coordinates; pixels outside it add nothing to a
        /// checksum.
        /// </summary>
        private Rectangle _rectangle;
        /// <summary>
        /// Screen origin subtracted from absolute card positions to get screen-relative ones.
        /// </summary>
        private Point _srcposition;

        #endregion 私有变量
        #region 构造函数

        /// <summary>
        /// The three collections are created once here and reused by every run; runs only clear
        /// them.
        /// </summary>
        public FlashCheckAccessor(ILCTServerBaseProxy serverProxy, string selectedProtName)
            : base(serverProxy, selectedProtName)
        {
            _errorScanInfo = new List<ErrorFlashCoefScannerInfo>();
            _dicFlashTop = new Dictionary<string, FlashTopologyAndMeaasge>();
            _dicScan = new Dictionary<string, ScanBoardRegionInfo>();
        }
        #endregion 构造函数
        #region 公共方法

        /// <summary>
        /// Flash硬件检验
        /// </summary>
        /// <param name="ledDisplayInfo"></param>
        /// <param name="rectInScr"></param>
        /// <param name="callBack"></param>
        /// <param name="userToKen"></param>
        /// <returns></returns>
        public bool FlashHWCheck(ILEDDisplayInfo ledDisplayInfo, Rectangle rectInScr, FlashCheckCallback callBack, object userToKen)
        {
            // Claims the gate before anything else; when a check is already running, this returns
            // false and the new callback is not stored.
            if (!ExcuteAfterIni(callBack, userToKen))
            {
                return false;
            }

            //截取出需设置模组区域
            List<ScanBoardRegionInfo> scanBdPosList = GetRequireScanBdRect(ledDisplayInfo, rectInScr);
            // No card overlaps the region: the gate is released and the callback is never called.
            if (scanBdPosList.Count == 0)
            {
                _isReading = false;
                return false;
            }
            ;
            //异步
            ExcuteCheckDelegate excuteMethod = new ExcuteCheckDelegate(ExcuteCheck);
            excuteMethod.BeginInvoke(scanBdPosList, userToKen, "ReadLightPlankFlashCheck", null, null);

            return true;
        }

        /// <summary>
        /// 指定模组的硬件魔术自检
        /// </summary>
        /// <param name="scanBdPosList"></param>
        /// <param name="screenPoint"></param>
        /// <param name="callBack"></param>
        /// <param name="userToKen"></param>
        /// <returns></returns>
        public bool FlashHWCheck(List<ScanBoardRegionInfo> scanBdPosList, Point screenPoint,
            FlashCheckCallback callBack, object userToKen)
        {
            
            // Overload for callers that already know the cards: no overlap filtering is done, and
            // screenPoint serves as the origin.
            WriteLog("FlashHWCheck开始...");

            if (!ExcuteAfterIni(callBack, userToKen))
            {
                return false;
            }
            WriteLog("FlashHWCheck初始化完成...");

            // An empty card list releases the gate and returns false without calling back.
            if (scanBdPosList.Count == 0)
            {
                _isReading = false;
                WriteLog("传入数据为空，所有退出了");
                return false;
            }
            // Needed here because GetRequireScanBdRect, which normally sets the origin, is not
            // called on this path.
            _srcposition = screenPoint;
            //异步
            WriteLog("FlashHWCheck开始异步调用...");
            // If starting the asynchronous call throws, the gate is released and false is
            // returned, so a later check can still run.
            try
            {
                ExcuteCheckDelegate excuteMethod = new ExcuteCheckDelegate(ExcuteCheck);
                WriteLog("FlashQuickCheck开始异步调用1...");
                excuteMethod.BeginInvoke(scanBdPosList, userToKen, "ReadLightPlankFlashCheck", null, null);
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
        /// 快速check
        /// </summary>
        /// <param name="ledDisplayInfo"></param>
        /// <param name="rectInScr"></param>
        /// <param name="callBack"></param>
        /// <param name="userToKen"></param>
        /// <returns></returns>
        public bool FlashQuickCheck(ILEDDisplayInfo ledDisplayInfo, ushort[] dataSource, Rectangle rectInScr, FlashCheckCallback callBack,
            object userToKen, bool isSupportNewHWCoefs, bool isSupportCompressCoefs)
        {
            // Same flow as FlashHWCheck, but it keeps the coefficient data so that each flash
            // reply can be compared against a checksum rebuilt in software.
            WriteLog("FlashQuickCheck开始...");
            if (!ExcuteAfterIni(callBack, userToKen))
            {
                return false;
            }
            // Stored only after the gate is won, so a refused call leaves the running check's data
            // alone.
            _isSupportNewHWCoefs = isSupportNewHWCoefs;
            _isSupportCompressCoefs = isSupportCompressCoefs;
            _dataSource = dataSource;
            _rectangle = rectInScr;
            WriteLog("FlashQuickCheck初始化完成...");
            // Only logs which coefficient layout GetDataSourceValue will use: the 16-byte packing
            // when true, the nine ushorts per pixel otherwise.
            if (_isSupportNewHWCoefs)
            {
                WriteLog("FlashQuickCheck支持3x3（16字节矩阵）");
            }
            else
            {
                WriteLog("FlashQuickCheck支持4x4（32字节矩阵）");
            }
            //截取出需设置模组区域
            List<ScanBoardRegionInfo> scanBdPosList = GetRequireScanBdRect(ledDisplayInfo, rectInScr);
            // No overlapping card: the gate is released and false is returned; the callback is
            // never called.
            if (scanBdPosList.Count == 0)
            {
                _isReading = false;
                WriteLog("FlashQuickCheck数据为空，所以退出了");
                return false;
            }
            ;
            //异步
            WriteLog("FlashQuickCheck开始异步调用...");
            try
            {
                ExcuteCheckDelegate excuteMethod = new ExcuteCheckDelegate(ExcuteCheck);
                WriteLog("FlashQuickCheck开始异步调用1...");
                // This tag makes ExcuteCheck send type value 5 and makes IsCheckHWFlash compare
                // checksums.
                excuteMethod.BeginInvoke(scanBdPosList, userToKen, "ReadLightPlankFlashQuickCheck", null, null);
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

        #endregion 公共方法
        #region 私有方法


        private bool ExcuteAfterIni(FlashCheckCallback callBack, object userToKen)
        {
            // Allows only one check at a time, and a second call while one is running returns
            // false. _isReading is set back to false on the early exits in the public
            // methods, and after ExcuteCheck completes.
            if (_isReading)
            {
                // Refuses a second run while one is active. The running check's callback and token
                // are kept.
                WriteLog("已经有数据在读取了：" + callBack.ToString());
                return false;
            }
            _callBack = callBack;
            _userToken = userToKen;
            _isReading = true;

            // The previous run's errors and cards are dropped here; _dicFlashTop is cleared per
            // card inside ExcuteCheck instead.
            _errorScanInfo.Clear();
            _dicScan.Clear();
            _isModuleFlashSucceed = true;

            return true;
        }

        /// <summary>
        /// 第一次设置所有要check的卡中的flash全部要进行验证
        /// 然后后面开始依次读取各卡中的排布和计算值进行相应的验证
        /// </summary>
        /// <param name="scanBdPosList"></param>
        /// <param name="checkType"></param>
        private void ExcuteCheck(List<ScanBoardRegionInfo> scanBdPosList, object userToKen, string checkType)
        {
            
            WriteLog("ExcuteCheck进入成功：");
            // Value 4 for the full check, 5 for the quick check; it is sent to every card as the
            // command value.
            int checkTypeValue = 4;
            if (checkType == "ReadLightPlankFlashQuickCheck")
            {
                checkTypeValue = 5;
            }
            WriteLog("ExcuteCheck开始检验，检验方式：" + checkTypeValue.ToString());
            // Also fills _dicScan, whose keys drive the per-card loop below.
            SetHWWriteFlash(scanBdPosList, checkTypeValue);
            
            // Blocks until the reply tagged SetCheckModuleFlashCmd_Complete arrives, or its send
            // fails. Only that tag, sent for the last card, signals _autoMetux. If that reply never
            // arrives, this loop never ends.
            while (!_autoMetux.WaitOne(200, false))
            {
            }
            WriteLog("SetHWWriteFlash完成后开始轮询");

            // The polling below targets only the last card of the list.
            var rev = scanBdPosList[scanBdPosList.Count - 1];
            uint startAdd;
           
            // The fixed address is split into 16-bit halves: 0x2000200 gives Addr_Hi 0x0200 and
            // Addr_Lo 0x0200.
            startAdd = 0x2000200;
            var dataNum = 256;

            var locker = new System.Threading.AutoResetEvent(false);

            ushort Addr_Hi = (ushort)(startAdd >> 16);
            ushort Addr_Lo = (ushort)(startAdd);
            var isok = false;
            // Up to 100 reads, each followed by a 200 ms delay. The success flag is tested at the
            // top of the next pass, so after the first good reply there is one more delay and then
            // the loop exits; after 100 failed reads the code goes on and records no error.
            for (int i = 0; i < 100; i++)
            {
                if (isok == true)
                {
                    break;
                }
                // Reset before each send so that WaitOne waits for this read's reply and not a
                // stale signal.
                locker.Reset();
               
                PackageRequestReadData request = new PackageRequestReadData(_selectedPortName, (byte)0xFE, rev.SenderIndex, (byte)0x01, rev.PortIndex, rev.ConnectIndex,
                        Addr_Hi, Addr_Lo, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "", dataNum, null,
                        delegate(object sender, CompletePackageRequestEventArgs readResult)
                        {
                            // A read counts as good only when the package and the port both report
                            // success and the ack code is zero or less.
                            if (readResult.Request.PackResult == PackageResults.Success &&
                                readResult.Request.CommResult == Nova.IO.Port.CommResults.Complete &&
                                readResult.Request.AckCode <= 0)
                            {
                                isok = true;
                            }
                            else
                            {
                                isok = false;
                            }
                            locker.Set();
                        }
                        );
                // A failed send produces no reply, so locker is set here; otherwise the untimed
                // WaitOne below would never return.
                if (!_serverProxy.SendRequestReadData(request))
                {
                    isok = false;
                    locker.Set();
                }
                locker.WaitOne();
                Common.CustomTransform.Delay(200, 2);
            }
            WriteLog("轮询之后继续，开始循环处理各卡...");
            // Each key is split back into its three indexes and parsed as bytes, so any index
            // above 255 makes byte.Parse throw on the worker thread.
            foreach (string t in _dicScan.Keys)   //针对标识进行重新拿数据去构造协议，并发送报文给下位机
            {
                WriteLog(string.Format("ExcuteCheck开始读取卡：{0},先清空_dicFlashTop", t));
                // Cleared before the read so that an empty dictionary after the wait means this
                // card's layout failed.
                _dicFlashTop.Clear();
                string[] rxValue = t.Split(new char[] { '-' });
                ReadLightPlankFlashTopology(byte.Parse(rxValue[0]), byte.Parse(rxValue[1]), byte.Parse(rxValue[2]));
                while (!_autoMetux.WaitOne(200, false))
                { };
                // Every way to end up empty (send failure, error reply, unmatched header) has
                // already added a FlashTopologyError for this card, so the card is just skipped.
                if (_dicFlashTop.Count == 0)
                {
                    continue;
                }
                WriteLog(string.Format("ExcuteCheck开始读取Flash检验码处理：{0}：", t));
                // The length is rows × cols × 4 bytes; for example 2 rows and 4 columns ask for 32
                // bytes. checkType goes where the other builders take the tag, and RequestComplete
                // switches on these same two strings.
                ReadLightPlankFlashCheck(byte.Parse(rxValue[0]), byte.Parse(rxValue[1]), byte.Parse(rxValue[2]),
                    checkType, _flashRows * _flashCols * 4);
                while (!_autoMetux.WaitOne(200, false))
                { };
            }
            WriteLog("ExcuteCheck所有卡处理完成,开始构造结果!");


            //构造返回值，回调方法
            FlashCheckCallbackParams coefsParams = new FlashCheckCallbackParams();
            // True only when no card and no flash recorded an error.
            coefsParams.IsNoError = _errorScanInfo.Count > 0 ? false : true;
            coefsParams.FlashErrorResults = _errorScanInfo;
            WriteLog(string.Format("ExcuteCheck执行的结果：{0},{1}", coefsParams.IsNoError, coefsParams.FlashErrorResults.Count));
            InvokeAverCoefsCallBack(coefsParams, userToKen);
            // Released only after the callback returns, so a check started from inside the
            // callback is refused by ExcuteAfterIni.
            _isReading = false;
        }

        /// <summary>
        /// 截取出需设置模组区域
        /// </summary>
        /// <returns></returns>
        private List<ScanBoardRegionInfo> GetRequireScanBdRect(ILEDDisplayInfo screenInfo, Rectangle rectInScr)
        {
            // Card positions are absolute; subtracting the screen origin puts them in the same
            // coordinates as rectInScr.
            _srcposition = screenInfo.GetScreenPosition();
            // -1 starts the walk, and a returned -1 ends it.
            int id = -1;
            List<ScanBoardRegionInfo> scanBdPosList = new List<ScanBoardRegionInfo>();
            do
            {
                ScanBoardRegionInfo scanBdPos = null;
                id = screenInfo.GetNextScanBoardInList(id, out scanBdPos);
                if (id == -1)
                {
                    break;
                }
                int tmpX = scanBdPos.X - _srcposition.X;
                int tmpY = scanBdPos.Y - _srcposition.Y;
                int tmpWid = scanBdPos.Width;
                int tmpHei = scanBdPos.Height;
                Rectangle scanRect = new Rectangle(tmpX, tmpY, tmpWid, tmpHei);
                // Any overlap selects the whole card. With origin X 1000, a card at X 1000 width
                // 128 becomes 0..128 and overlaps a region at (0,0,64,64).
                if (scanRect.IntersectsWith(rectInScr))
                {
                    scanBdPosList.Add(scanBdPos);
                }
            } while (id != -1);
            return scanBdPosList;
        }



        /// <summary>
        /// 启动模组向Flash写入硬件检验内容（仅用于指定模组写硬件检验码）
        /// </summary>
        private void SetHWWriteFlash(List<ScanBoardRegionInfo> scanBdPosList, int sendValue)
        {
            // One write command per card; only the last one is tagged "_Complete", and only that
            // reply or its send failure releases ExcuteCheck.
            for (int i = 0; i < scanBdPosList.Count; i++)
            {
                ScanBoardRegionInfo scanBdPos = scanBdPosList[i];
                string sendName = "SetCheckModuleFlashCmd";
                if (i == scanBdPosList.Count - 1)
                {
                    sendName = "SetCheckModuleFlashCmd_Complete";
                }
                WriteLog(string.Format("SetHWWriteFlash开始卡序号：{0}-{1}-{2}", scanBdPos.SenderIndex, scanBdPos.PortIndex, scanBdPos.ConnectIndex));
                PackageRequestWriteData request = Equipment.Protocol.TGProtocol.TGProtocolParser.SetCheckModuleFlashCmd(_selectedPortName,
                       scanBdPos.SenderIndex, scanBdPos.PortIndex, scanBdPos.ConnectIndex,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,sendName,false,sendValue,
                       null, CompleteRequestDealing);
              
                // Added before the send so that error handling for this card can find its
                // position. A card listed twice makes Add throw.
                lock (_dicScan)
                {
                    _dicScan.Add(scanBdPos.SenderIndex.ToString()+"-"+scanBdPos.PortIndex.ToString()+"-"+scanBdPos.ConnectIndex.ToString(),scanBdPos);
                }
                if (!_serverProxy.SendRequestWriteData(request))
                {
                    AddErrorScanInfo(request, FlashCheckErrorType.CommErr);
                    _isModuleFlashSucceed = false;
                    // The last card's request did not go out and no reply will set the event, so
                    // it is set here to keep ExcuteCheck from waiting forever.
                    if (i == scanBdPosList.Count - 1)
                    {
                        _autoMetux.Set();
                    }
                }
            }
        }


        /// <summary>
        /// 读取Flash排布信息
        /// </summary>
        private void ReadLightPlankFlashTopology(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {

            WriteLog(string.Format("ReadLightPlankFlashTopology开始读取Flash排布：{0}-{1}-{2},", senderAddr, portAddr, scanBdAddr));
            // The reply comes back through CompleteRequestDealing under the tag
            // "ReadLightPlankFlashTopology".
            PackageRequestReadData request = Equipment.Protocol.TGProtocol.TGProtocolParser.ReadLightPlankFlashTopology(
                _selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadLightPlankFlashTopology", null, CompleteRequestDealing
            );
            // A send failure records a layout error and sets the event itself, since no reply will
            // come.
            if (!_serverProxy.SendRequestReadData(request))
            {
                AddErrorScanInfo(request, FlashCheckErrorType.FlashTopologyError);
                _autoMetux.Set();
            }
        }
        /// <summary>
        /// 读取计算Flash值
        /// </summary>
        private void ReadLightPlankFlashCheck(byte senderAddr, byte portAddr, ushort scanBdAddr, string checkType, int dataLength)
        {
            // dataLength is rows × cols × 4 from the layout just read; checkType picks which
            // RequestComplete branch handles the reply.
            PackageRequestReadData request = Equipment.Protocol.TGProtocol.TGProtocolParser.ReadCheckModuleFlashResult(
                _selectedPortName, senderAddr, portAddr, scanBdAddr,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, checkType, dataLength, null, CompleteRequestDealing
            );
            // As with the layout read, a send failure records the error and releases the waiting
            // worker.
            if (!_serverProxy.SendRequestReadData(request))
            {
                AddErrorScanInfo(request, FlashCheckErrorType.CommErr);
                _autoMetux.Set();
            }
        }

        /// <summary>
        /// Runs on whichever thread reports completion. A null Request is ignored, and then nothing
        /// sets _autoMetux for it.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request != null)
            {
                string strTag = e.Request.Tag;
                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, strTag, e.Request);
            }
        }

        /// <summary>
        /// Success means no ack error, port result Complete and package result Success; anything
        /// else goes to the error branch. Both branches set _autoMetux for every tag except plain
        /// "SetCheckModuleFlashCmd", so replies for cards before the last one never release the
        /// worker.
        /// </summary>
        private void RequestComplete(Nova.Message.Common.PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            if (!(ackType == AckResults.None && comRes == Nova.IO.Port.CommResults.Complete)||(packageRes!=PackageResults.Success))
            {
                switch (strTag)
                {
                    case "SetCheckModuleFlashCmd":
                        AddErrorScanInfo(request, FlashCheckErrorType.CommErr);
                        WriteLog(string.Format("SetHWWriteFlash完成卡序号：{0}-{1}-{2}出现通信异常", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                        _isModuleFlashSucceed = false;
                        break;
                    // On an error reply for the last card, _isModuleFlashSucceed is not consulted;
                    // the comm error alone is recorded.
                    case "SetCheckModuleFlashCmd_Complete":
                        AddErrorScanInfo(request, FlashCheckErrorType.CommErr);
                        WriteLog(string.Format("SetHWWriteFlash所有卡完成卡序号：{0}-{1}-{2}出现通信异常", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                        _autoMetux.Set();
                        break;
                    case "ReadLightPlankFlashTopology":
                        AddErrorScanInfo(request, FlashCheckErrorType.FlashTopologyError);
                        WriteLog("ReadLightPlankFlashTopology读取Flash排布异常：FlashTopologyError");
                        _autoMetux.Set();
                        break;
                    case "ReadLightPlankFlashCheck":
                        WriteLog(string.Format("ReadLightPlankFlashCheck开始读取Flash检验码{0}-{1}-{2}异常：ackType={3},comRes={4},packageRes={5}", request.DesAddr, request.PortAddr, request.ScanBoardAddr,ackType,comRes,packageRes));
                        AddErrorScanInfo(request, FlashCheckErrorType.CommErr);
                        _autoMetux.Set();
                        break;
                    case "ReadLightPlankFlashQuickCheck":
                        WriteLog(string.Format("ReadLightPlankFlashQuickCheck开始读取Flash检验码{0}-{1}-{2}异常：ackType={3},comRes={4},packageRes={5}", request.DesAddr, request.PortAddr, request.ScanBoardAddr,ackType,comRes,packageRes));
                        AddErrorScanInfo(request, FlashCheckErrorType.CommErr);
                        _autoMetux.Set();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (strTag)
                {
                    case "SetCheckModuleFlashCmd_Complete":
                        // When an earlier card failed, one extra FlashHardWareError is recorded at
                        // the last card's position, because that is the request at hand.
                        if (!_isModuleFlashSucceed)
                        {
                            WriteLog(string.Format("SetHWWriteFlash所有卡完成卡序号：{0}-{1}-{2}，部分出现硬件异常", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                            AddErrorScanInfo(request, FlashCheckErrorType.FlashHardWareError);
                        }
                        WriteLog(string.Format("SetHWWriteFlash所有卡完成卡序号：{0}-{1}-{2},成功完成", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                        _autoMetux.Set();
                        break;
                    case "ReadLightPlankFlashTopology":
                        WriteLog(string.Format("ReadLightPlankFlashTopology读取Flash排布正常{0}-{1}-{2}：开始解析数据：", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                        // The parse sets _flashRows, _flashCols and _dicFlashTop, which the
                        // check-result read and IsCheckHWFlash then use.
                        LightPlankFlashTopologyByteChangeValue(request);
                        if (_dicFlashTop.Count == 0)
                        {
                            WriteLog(string.Format("ReadLightPlankFlashTopology卡：{0}-{1}-{2}：没有读取到排布，所有报排布异常。", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                            AddErrorScanInfo(request, FlashCheckErrorType.FlashTopologyError);
                        }
                        _autoMetux.Set();
                        break;
                    case "ReadLightPlankFlashCheck":
                        WriteLog(string.Format("ReadLightPlankFlashCheck开始读取Flash检验码{0}-{1}-{2}成功完成...", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                        // Parse first, then compare: IsCheckHWFlash reads flashCheckResultInfos,
                        // which SetFlashCheckResult has just replaced.
                        SetFlashCheckResult(request);
                        IsCheckHWFlash(request.DesAddr, request.PortAddr, request.ScanBoardAddr, "hwcheck");
                        _autoMetux.Set();
                        break;
                    case "ReadLightPlankFlashQuickCheck":
                        WriteLog(string.Format("ReadLightPlankFlashQuickCheck开始读取Flash检验码{0}-{1}-{2}成功完成...", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
                        // Same as the full check, but the "quickCheck" mode also compares
                        // checksums against _dataSource.
                        SetFlashCheckResult(request);
                        IsCheckHWFlash(request.DesAddr, request.PortAddr, request.ScanBoardAddr, "quickCheck");
                        _autoMetux.Set();
                        break;
                    default:
                        break;
                }
            }
        }

        //获取的Flash排布信息进行值转换
        private void LightPlankFlashTopologyByteChangeValue(PackageBase request)
        {
            // Layout reply: bytes 0 and 1 form a header, and bytes 2 and 3 give rows and columns.
            // Flash record i (from 1) is 16 bytes at offset 16 × i, so the data must hold at least
            // 16 × rows × cols + 13 bytes.
            var pkRequest = request as PackageRequestReadData;
            WriteLog(string.Format("LightPlankFlashTopologyByteChangeValueFlash排布解析开始：{0}-{1}-{2}：", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
            byte[] TopologyDatas = new byte[pkRequest.DataLength];
            Array.Copy(pkRequest.Data, TopologyDatas, TopologyDatas.Length);
            // Rows and columns are taken before the header test, so they change even when no flash
            // is accepted.
            _flashRows = TopologyDatas[2];
            _flashCols = TopologyDatas[3];
            // If the header bytes differ from these fixed values, no entry is added and the caller
            // treats the card as having a layout error.
            if (TopologyDatas[0] == 0x02 && TopologyDatas[1] == 0x05)
            {
                FlashTopologyAndMeaasge Message = new FlashTopologyAndMeaasge();
                // k counts from 0 to _flashRows-1 and then wraps while j advances. For 2 rows and
                // 3 columns the keys are 0-0, 1-0, 0-1, 1-1, 0-2, 1-2.
                for (int i = 1, j = 0, k = -1; i <= _flashRows * _flashCols; i++)
                {
                    if (i > 1 && (i - 1) % _flashRows == 0)
                    {
                        k = -1;
                        j++;
                    }
                    k++;
                    Message.ThisFlashExist = TopologyDatas[16 * i] == (byte)0x05 ? true : false;
                    Message.SerialNumOfThisBus = (int)TopologyDatas[16 * i + 2];
                    Message.TotalFlashCascadedOnThisBus = (int)TopologyDatas[16 * i + 3];
                    Message.FlashSerialNumOnThisBus = (int)TopologyDatas[16 * i + 4];
                    // 16-bit fields are stored low byte first: bytes 0x40 then 0x01 give 0x0140 =
                    // 320.
                    Message.StartXOfThisFlash = (TopologyDatas[16 * i + 6] << 8) + TopologyDatas[16 * i + 5];
                    Message.StartYOfThisFlash = (TopologyDatas[16 * i + 8] << 8) + TopologyDatas[16 * i + 7];
                    Message.PixelColsOfThisFlash = (TopologyDatas[16 * i + 10] << 8) + TopologyDatas[16 * i + 9];
                    Message.PixelRowsOfThisFlash = (TopologyDatas[16 * i + 12] << 8) + TopologyDatas[16 * i + 11];
                    // One Message object is reused for every record, so each entry stores a clone.
                    _dicFlashTop.Add(k.ToString()+"-"+j.ToString(), (FlashTopologyAndMeaasge)Message.Clone());
                }
            }
            WriteLog(string.Format("LightPlankFlashTopologyByteChangeValueFlash排布解析完成：{0}-{1}-{2}：数据应有数：{3}，实有数{4}", request.DesAddr, request.PortAddr, request.ScanBoardAddr, _flashRows * _flashCols, _dicFlashTop.Count));
        }


        /// <summary>
        /// 设置Flash检测结果
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private void SetFlashCheckResult(PackageBase request)
        {
            WriteLog(string.Format("SetFlashCheckResult开始设置读取检验码的结果：{0}-{1}-{2}...", request.DesAddr, request.PortAddr, request.ScanBoardAddr));
            var packageReadData = request as PackageRequestReadData;

            byte[] FlashCheckInfoDatas = new byte[packageReadData.DataLength];
            Array.Copy(packageReadData.Data, FlashCheckInfoDatas, FlashCheckInfoDatas.Length);

            // The parser receives _flashRows from the last layout read; its output list replaces
            // the previous card's results.
            Equipment.Protocol.TGProtocol.TGProtocolParser.ParseCheckModuleFlashResult(packageReadData, _flashRows, out flashCheckResultInfos);

            WriteLog(string.Format("SetFlashCheckResult完成设置读取检验码的结果：{0}-{1}-{2}，得到flashCheckResultInfos结果个数：{3}",request.DesAddr, request.PortAddr, request.ScanBoardAddr, flashCheckResultInfos.Count));
        }

        /// <summary>
        /// 添加检验信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="errorType"></param>
        private void AddErrorScanInfo(PackageBase request, FlashCheckErrorType errorType)
        {
            // Whole-card error: zero offset and size, so the entry points at the card's own
            // screen-relative corner with no area.
            AddErrorScanInfo(request.DesAddr,request.PortAddr,request.ScanBoardAddr, errorType, 0, 0, 0, 0);
        }

        /// <summary>
        /// 添加出错的Flash（应报硬件异常）
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scannerIndex"></param>
        /// <param name="errorType"></param>
        private void AddErrorScanInfo(int senderIndex, int portIndex, int scannerIndex, FlashCheckErrorType errorType,
            int startX, int startY, int width, int height) 
        {
            ErrorFlashCoefScannerInfo flashCheckError = new ErrorFlashCoefScannerInfo();
            // Indexes are reported one-based: sender 0, port 1, card 2 become 1, 2, 3.
            flashCheckError.SenderIndex = senderIndex + 1;
            flashCheckError.PortIndex =  portIndex + 1;
            flashCheckError.ScannerIndex = scannerIndex + 1;
            flashCheckError.ErrorType = errorType;
            lock (_dicScan)
            {
                // The key must be in _dicScan, which SetHWWriteFlash fills before each send.
                // Example: card X 1128, origin 1000, flash offset 64 gives StartX 192.
                flashCheckError.StartX = _dicScan[senderIndex.ToString()+"-"+portIndex.ToString()+"-"+scannerIndex.ToString()].X - _srcposition.X + startX;
                flashCheckError.StartY = _dicScan[senderIndex.ToString()+"-"+portIndex.ToString()+"-"+scannerIndex.ToString()].Y - _srcposition.Y + startY;
            }
            flashCheckError.Width = width;
            flashCheckError.Height = height;
            _errorScanInfo.Add(flashCheckError);
        }



        /// <summary>
        /// 触发检验结果回调
        /// </summary>
        /// <param name="coefsParams"></param>
        /// <param name="userToKen"></param>
        private void InvokeAverCoefsCallBack(FlashCheckCallbackParams coefsParams, object userToKen)
        {
            // Runs on the worker thread. With no callback the result is dropped, but the gate is
            // still released afterwards.
            if (_callBack != null)
            {
                _callBack(coefsParams, userToKen);
            }
        }

        /// <summary>
        /// 通过获取回来的值进行验证
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scannerIndex"></param>
        /// <param name="checkType"></param>
        private void IsCheckHWFlash(int senderIndex, int portIndex, int scannerIndex, string checkType)
        {
            WriteLog(string.Format("IsCheckHWFlash开始了验证：{0}-{1}-{2}，验证的类型是：{3}", senderIndex, portIndex, scannerIndex, checkType));
            // The card's absolute position, passed to GetDataSourceValue to place each flash on
            // the screen.
            int scanX = _dicScan[senderIndex.ToString()+"-"+portIndex.ToString()+"-"+scannerIndex.ToString()].X;
            int scanY = _dicScan[senderIndex.ToString()+"-"+portIndex.ToString()+"-"+scannerIndex.ToString()].Y;
            foreach (var item in flashCheckResultInfos)
            {
                // Each result's FlashRow-FlashCol must match a key built by the layout parse;
                // otherwise the indexer throws.
                var flash = _dicFlashTop[item.FlashRow.ToString()+"-"+item.FlashCol.ToString()];
                // An existing flash must report code 0x05 and an absent one code 3; any other
                // pairing is a hardware error over that flash's area.
                if ((flash.ThisFlashExist && item.FlashCheckResult != 0x05) || (!flash.ThisFlashExist && item.FlashCheckResult != 3))
                {
                    WriteLog(string.Format("IsCheckHWFlash开始了验证：{0}-{1}-{2}，验证的类型是：{3}，报了硬件错误，原因是存在：{4},值：{5}", senderIndex, portIndex, scannerIndex, checkType, flash.ThisFlashExist, item.FlashCheckResult));
                    int x = flash.StartXOfThisFlash ;
                    int y = flash.StartYOfThisFlash;
                    int width = flash.PixelColsOfThisFlash ; 
                    int height = flash.PixelRowsOfThisFlash;
                    AddErrorScanInfo(senderIndex, portIndex, scannerIndex, FlashCheckErrorType.FlashHardWareError, x, y, width, height);
                }
                else
                {
                    // Checksums are compared only in quick mode, and only for flashes that exist
                    // and reported 0x05.
                    if (checkType == "quickCheck")//具备比较条件了
                    {
                        if (flash.ThisFlashExist && item.FlashCheckResult == 0x05)
                        {
                            // The card's checksum is compared with the sum rebuilt from the source
                            // coefficients. A mismatch records a FlashCheckError over the flash's
                            // area.
                            ushort sumResult = GetDataSourceValue(flash, item.FlashType,scanX, scanY);
                            if (item.CheckCodeValue != sumResult)
                            {
                                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("FlashCheckAccessor >> QuickCheck: CheckCodeValue = " + item.CheckCodeValue.ToString() + " || SumResult = " + sumResult.ToString());
                                WriteLog(string.Format("IsCheckHWFlash开始了验证：{0}-{1}-{2}，验证的类型是：{3}，报了检验错误，原因检验码硬件是：{4},软件计算值：{5}", senderIndex, portIndex, scannerIndex, checkType, item.CheckCodeValue, sumResult));
                                int x = flash.StartXOfThisFlash ;
                                int y = flash.StartYOfThisFlash ;
                                int width = flash.PixelColsOfThisFlash ;
                                int height = flash.PixelRowsOfThisFlash ;
                                AddErrorScanInfo(senderIndex,portIndex, scannerIndex, FlashCheckErrorType.FlashCheckError, x, y, width, height);
                            }
                            else
                            {
                                WriteLog(string.Format("IsCheckHWFlash开始了验证：{0}-{1}-{2}，验证的类型是：{3}，验证通过，原因检验码硬件是：{4},软件计算值：{5}", senderIndex, portIndex, scannerIndex, checkType, item.CheckCodeValue, sumResult));
                            }
                        }
                    }
                }
            }
            WriteLog(string.Format("IsCheckHWFlash完成验证：{0}-{1}-{2}，验证的类型是：{3}", senderIndex, portIndex, scannerIndex, checkType));
        }

        /// <summary>
        /// Rebuilds the checksum for one flash from the source coefficients. The flash offset is
        /// relative to its card, so the card position relative to the screen origin is added before
        /// comparing with _rectangle. Pixels outside _rectangle add nothing to the sum.
        /// </summary>
        private ushort GetDataSourceValue(FlashTopologyAndMeaasge flash,int flashType, int scanX, int scanY)
        {
            // The flash offset is relative to its card. Example: offset 32, card X 1064, origin
            // 1000 gives startX 96.
            int startX = flash.StartXOfThisFlash + scanX - _srcposition.X;
            int startY = flash.StartYOfThisFlash + scanY - _srcposition.Y;
            int colsCounts = flash.PixelColsOfThisFlash;
            int rowsCounts = flash.PixelRowsOfThisFlash;
            // ushort addition wraps modulo 65536 in the default unchecked context, so the sum
            // matches a 16-bit device checksum even when it overflows.
            ushort sumResult = 0;
            byte[] dataByte = new byte[16];
            ushort[] dataUshort = new ushort[9];
            for (int i = 0; i < rowsCounts; i++)
            {
                for (int j = 0; j < colsCounts; j++)
                {
                        if (PointInRect(new Point(j + startX, i + startY), _rectangle))
                        {
                            // New layout: the nine coefficients are packed into 16 bytes and
                            // summed. Old layout: the high and low bytes of the nine ushorts are
                            // summed, with the flashType rule applied.
                            if (_isSupportNewHWCoefs)
                            {
                                SetUshortValueNew(new Point(j + startX, i + startY), _rectangle, _isSupportCompressCoefs, out dataByte);
                                sumResult += GetSumValueNew(dataByte);
                            }
                            else
                            {
                                SetUshortValue(new Point(j + startX, i + startY), _rectangle, _isSupportCompressCoefs, out dataUshort);
                                sumResult += GetSumValue(dataUshort, flashType);
                            }
                        }
                }
            }
            return sumResult;
        }

        /// <summary>
        /// Rectangle.Right and Bottom are one past the last pixel, so those edges are exclusive
        /// here and every accepted point lies inside the rectangle.
        /// </summary>
        private bool PointInRect(Point point, Rectangle rect)
        {
            if (point.X >= rect.Left
                && point.X < rect.Right
                 && point.Y >= rect.Top
                  && point.Y < rect.Bottom)
            {
                return true;
            }
            return false;
        }

        private void SetUshortValue(Point point, Rectangle rect, bool isSupportCompressCoefs, out ushort[] value)
        {
            value = new ushort[9];
            int index = 0;
            int logIndex = 0;
            try
            {
                // The offset into _dataSource, nine entries per pixel, row by row over rect. For
                // rect at (10,20) width 100 and point (12,21): ((1 × 100) + 2) × 9 = 918.
                index = ((point.Y - rect.Y) * (rect.Width) + point.X - rect.X) * 9;
                logIndex = index;
                // The rounded values are written back into _dataSource. Rounding a value twice
                // gives the same result, so a pixel visited again is not changed further.
                if (isSupportCompressCoefs)
                {
                    _dataSource[index]       = GetCompressCoef(_dataSource[index]      ,8 );
                    _dataSource[index + 1]   = GetCompressCoef(_dataSource[index + 1]  ,7 );
                    _dataSource[index + 2]   = GetCompressCoef(_dataSource[index + 2]  ,6 );
                    _dataSource[index + 3]   = GetCompressCoef(_dataSource[index + 3]  ,7 );
                    _dataSource[index + 4]   = GetCompressCoef(_dataSource[index + 4]  ,8 );
                    _dataSource[index + 5]   = GetCompressCoef(_dataSource[index + 5]  ,7 );
                    _dataSource[index + 6]   = GetCompressCoef(_dataSource[index + 6]  ,6 );
                    _dataSource[index + 7]   = GetCompressCoef(_dataSource[index + 7]  ,7 );
                    _dataSource[index + 8]   = GetCompressCoef(_dataSource[index + 8]  ,8 );
                }
                value[0] = _dataSource[index];
                // logIndex tracks the entry about to be read, so the catch log names the index
                // that failed.
                logIndex = index + 1;
                value[1] = _dataSource[index + 1];
                logIndex = index + 2;
                value[2] = _dataSource[index + 2];
                logIndex = index + 3;
                value[3] = _dataSource[index + 3];
                logIndex = index + 4;
                value[4] = _dataSource[index + 4];
                logIndex = index + 5;
                value[5] = _dataSource[index + 5];
                logIndex = index + 6;
                value[6] = _dataSource[index + 6];
                logIndex = index + 7;
                value[7] = _dataSource[index + 7];
                logIndex = index + 8;
                value[8] = _dataSource[index + 8];
            }
            catch (Exception ex)
            {
                WriteLog(string.Format("得到数据出错范围：X={0},Y={1},reX={2},reY={3},Width={4},Height={5}:出错位置((point.Y - rect.Y) * rect.Width + point.X - rect.X) * 9:{6},异常：{7}", point.X, point.Y, rect.X, rect.Y, rect.Width, rect.Height, logIndex, ex.Message));
            }
        }
        private void SetUshortValueNew(Point point, Rectangle rect, bool isSupportCompressCoefs, out byte[] value)
        {
            value = new byte[16];
            int index = 0;
            int logIndex = 0;
            try
            {
                index = ((point.Y - rect.Y) * (rect.Width) + point.X - rect.X) * 9;
                logIndex = index;
                if (isSupportCompressCoefs)
                {
                    _dataSource[index]       = GetCompressCoef(_dataSource[index], 8);
                    _dataSource[index + 1]   = GetCompressCoef(_dataSource[index + 1], 7);
                    _dataSource[index + 2]   = GetCompressCoef(_dataSource[index + 2], 6);
                    _dataSource[index + 3]   = GetCompressCoef(_dataSource[index + 3], 7);
                    _dataSource[index + 4]   = GetCompressCoef(_dataSource[index + 4], 8);
                    _dataSource[index + 5]   = GetCompressCoef(_dataSource[index + 5], 7);
                    _dataSource[index + 6]   = GetCompressCoef(_dataSource[index + 6], 6);
                    _dataSource[index + 7]   = GetCompressCoef(_dataSource[index + 7], 7);
                    _dataSource[index + 8]   = GetCompressCoef(_dataSource[index + 8], 8);
                }
                // Low bytes of coefficients 0, 1 and 2 go into bytes 0 to 2. Bits 8 to 11 of
                // coefficients 1 and 0 share byte 3 as high and low nibbles. Example: 0x0123 and
                // 0x0456 give bytes 0x23, 0x56 and byte 3 = 0x41. Bits above 11 are dropped.
                value[0] = (byte)_dataSource[index];
                value[1] = (byte)_dataSource[index + 1];
                value[2] = (byte)_dataSource[index + 2];
                value[3] = (byte)(((_dataSource[index + 1]>>8)&0x0f)<<4 | ((_dataSource[index ]>> 8) & 0x0f));
                value[4] = (byte)((_dataSource[index + 2] >> 8) & 0x0f);
                // Coefficients 3 to 5 repeat the pattern of 0 to 2 in bytes 5 to 9.
                value[5] = (byte)_dataSource[index + 3];
                value[6] = (byte)_dataSource[index + 4];
                value[7] = (byte)_dataSource[index + 5];;
                value[8] = (byte)(((_dataSource[index + 4] >> 8) & 0x0f) << 4 | ((_dataSource[index + 3]>>8) & 0x0f));
                value[9] = (byte)((_dataSource[index + 5] >> 8) & 0x0f);
                // Coefficients 6 to 8 use a different order: their three low bytes first, then
                // each one's bits 8 to 11 in a byte of its own.
                value[10] = (byte)_dataSource[index + 6];
                value[11] = (byte)_dataSource[index + 7];
                value[12] = (byte)_dataSource[index + 8];
                value[13] = (byte)((_dataSource[index + 6] >> 8) & 0x0f);
                value[14] = (byte)((_dataSource[index + 7] >> 8 )& 0x0f);
                value[15] = (byte)((_dataSource[index + 8]>>8 )& 0x0f);
            }
            catch (Exception ex)
            {
                WriteLog(string.Format("得到数据出错范围：X={0},Y={1},reX={2},reY={3},Width={4},Height={5}:出错位置((point.Y - rect.Y) * rect.Width + point.X - rect.X) * 9:{6},异常：{7}", point.X, point.Y, rect.X, rect.Y, rect.Width, rect.Height, logIndex, ex.Message));
            }
        }

        /// <summary>
        /// 获取压缩系数（用于压缩系数存储）
        /// </summary>
        /// <param name="data">获取的数据</param>
        /// <param name="byteType">压缩后占了多少位</param>
        /// <returns>返回压缩后的数值</returns>
        private ushort GetCompressCoef(ushort data, int byteType)
        {
            // A byteType other than 8, 7 or 6 returns data unchanged.
            ushort compressValue = 0;
            if (byteType == 8)
            {
                // Range 512 to 2552, rounded down to a step of 8 above 512. Examples: 1003 gives
                // 1000, 300 gives 512, 3000 gives 2552.
                compressValue = 512 + 255 * 8;//最大的值
                if (data > compressValue)
                {
                    data = (ushort)(512 + 255 * 8);
                }
                else if (data < 512)
                {
                    data = (ushort)512;//8=256*2+（256*1-256*0）+256(+8为容错数值)              
                }
                else 
                {
                    data = (ushort)((data - 512) / 8 * 8 + 512);
                }

            }
            else if (byteType == 7)
            {
                // Capped at 254 and rounded down to even: 101 gives 100, 300 gives 254.
                compressValue = 254;
                if (data > compressValue)
                {
                    data = 254;
                }
                else 
                {
                    data = (ushort)(data / 2 * 2);//2=128+128-128（+2为容错数值）
                }
            }
            else if (byteType == 6)
            {
                // Same rule with a cap of 126: 77 gives 76, 200 gives 126.
                compressValue = 126;
                if (data > compressValue)
                {
                    data = 126;
                }
                else
                {
                    data = (ushort)(data / 2 * 2);//*2 = 2*（64+64-64）（+2为容错数值）
                }
            }
            return data;
        }

        private ushort GetSumValue(ushort[] value, int flashType)
        {
            // Adds the high and low byte of each of the nine values (18 bytes); 0x0123 contributes
            // 0x01 + 0x23 = 36.
            ushort sumResult = 0;
            sumResult += (byte)(value[0] >> (8));
            sumResult += (byte)(value[0]);
            sumResult += (byte)(value[1] >> (8));
            sumResult += (byte)(value[1]);
            sumResult += (byte)(value[2] >> (8));
            sumResult += (byte)(value[2]);
            sumResult += (byte)(value[3] >> (8));
            sumResult += (byte)(value[3]);
            sumResult += (byte)(value[4] >> (8));
            sumResult += (byte)(value[4]);
            sumResult += (byte)(value[5] >> (8));
            sumResult += (byte)(value[5]);
            sumResult += (byte)(value[6] >> (8));
            sumResult += (byte)(value[6]);
            sumResult += (byte)(value[7] >> (8));
            sumResult += (byte)(value[7]);
            sumResult += (byte)(value[8] >> (8));
            sumResult += (byte)(value[8]);
            // For flashType 5, the first three values are added a second time: six more bytes.
            if (flashType == 5) //循环两次
            {
                sumResult += (byte)(value[0] >> (8));
                sumResult += (byte)(value[0]);
                sumResult += (byte)(value[1] >> (8));
                sumResult += (byte)(value[1]);
                sumResult += (byte)(value[2] >> (8));
                sumResult += (byte)(value[2]);
            }
            return sumResult;
        }
        private ushort GetSumValueNew(byte[] value)
        {
            // Sum of all 16 packed bytes; at most 16 × 255 = 4080 per pixel.
            ushort sumResult = 0;
            foreach (byte t in value)
            {
                sumResult += t;
            }
            return sumResult;
        }
        private void WriteLog(string msg)
        {
            // Each message goes to both debug output and the system log, stamped to the
            // millisecond.
            Debug.WriteLine(string.Format("Flash检验时间{0}：日志：{1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"), msg));
            SyveTra.GigabitSystem.Log.SystemLogCtrl.Info(string.Format("Flash检验时间{0}：日志：{1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"), msg));
        }
        /// <summary>
        /// Matches ExcuteCheck's signature so the entry points can start it with BeginInvoke.
        /// </summary>
        private delegate void ExcuteCheckDelegate(List<ScanBoardRegionInfo> scanBdPosList, object userToKen, string checkType);

        #endregion
    }
}
