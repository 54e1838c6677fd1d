/*
 * Reads and clears per-scan-board bit error counters on the configured screens. It sends tagged
 * requests through the proxy and handles every asynchronous reply in one callback. A read or clear
 * pass walks the screens whose serial matches, or all screens when no serial is given, along with
 * their LED units and address entries. Each request gets the ordinary tag except the last one,
 * which gets the final tag. The reply carrying the final tag closes the pass, raises the
 * completion event and releases the busy flag. Reads can repeat on a timer for one screen serial;
 * the timer is stopped during a pass and restarted when the pass ends.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.BERDetection
{
    #region 定义

    /// <summary>
    /// 误码率数据结构
    /// </summary>
    public class BitErrorRateRequestData
    {
        /// <summary>
        /// 端口号
        /// </summary>
        public string CommPort { get; set; }

        /// <summary>
        /// 发送卡的地址
        /// </summary>
        public byte SenderIndex { get; set; }

        /// <summary>
        /// 发送卡端口
        /// </summary>
        public byte PortIndex { get; set; }

        /// <summary>
        /// 扫描板地址
        /// </summary>
        public ushort ScanIndex { get; set; }

        /// <summary>
        /// 误码率数量
        /// </summary>
        public ushort BitErrorRate { get; set; }

        /// <summary>
        /// 指令操作是否成功
        /// </summary>
        public bool IsSuccessRequest { get; set; }

        /// <summary>
        /// 该型号扫描板是否支持读取误码率
        /// </summary>
        public bool IsSupportBER { get; set; }
    }

    /// <summary>
    /// 正在读取误码率状态参数
    /// </summary>
    public class BitErrorRateReadingStateEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the record for one reply; it is raised once for each read reply, whether that
        /// request succeeded or failed.
        /// </summary>
        public BitErrorRateRequestData BitErrorRateRequestDataInfo { get; set; }
    }

    /// <summary>
    /// 完成获取误码率状态
    /// </summary>
    public class BitErrorRateReadEventArgs : EventArgs
    {
        /// <summary>
        /// This is the accessor's own list, not a copy, and it is cleared right after the handlers
        /// return, so a handler that needs the entries later must copy them.
        /// </summary>
        public List<BitErrorRateRequestData> BitErrorRateRequestDataList { get; set; }

        /// <summary>
        /// Local completion time, as formatted by DateTime.ToString under the current culture.
        /// </summary>
        public string DateTime { get; set; }
    }

    /// <summary>
    /// 清除误码率数据是否成功
    /// </summary>
    public class BitErrorRateClearCompleteEventArgs : EventArgs
    {
        /// <summary>
        /// True only when every clear reply collected in the batch, the final one included, had an
        /// ok package result, successful communication and a zero ack code.
        /// </summary>
        public bool IsSuccess { get; set; }
    }

    #endregion

    /// <summary>
    /// 误码率访问类
    /// </summary>
    public class BERDetectionAccessor
    {
        #region 属性

        /// <summary>
        /// The refresh period in seconds, stored in milliseconds with a floor of 10000. Setting 5
        /// stores 5000, which is raised to 10000, so the getter returns 10; setting 30 stores
        /// 30000. Setting it does not retime a running timer: the new period applies the next time
        /// the timer is restarted, either after the current pass or on SetAutoRead(true).
        /// </summary>
        public int Internal
        {
            get { return _internal/1000; }
            set
            {
                _internal = value*1000;
                if (_internal < 10000)
                {
                    _internal = 10000;
                }
            }
        }

        /// <summary>
        /// These tags travel with each request and come back in its reply, so
        /// CompletePackageRequest can tell reads from clears, and ordinary requests from the one
        /// that ends a pass.
        /// </summary>
        private string ReadBitErrorRateAccessTag = "ReadBitErrorRateAccess";

        private string ReadFinalBitErrorRateAccessTag = "ReadFinalBitErrorRateAccess";

        private string WriteClearBitErrorRateAccessTag = "WriteClearBitErrorRateAccess";

        private string WriteFinalClearBitErrorRateAccessTag = "WriteFinalClearBitErrorRateAccess";

        /// <summary>
        /// Prefix placed before every trace message.
        /// </summary>
        private string DebugConstValue = "";

        #endregion

        #region 变量

        /// <summary>
        /// Sends every request; replies come back to CompletePackageRequest, which ignores them
        /// when this is null.
        /// </summary>
        private ILCTServerBaseProxy _proxy;

        /// <summary>
        /// 定时刷新时间
        /// </summary>
        private int _internal = 10000;

        /// <summary>
        /// Fires SendBitErrorRateAccessToScanCar; it is created stopped and is started only while
        /// auto-read is on.
        /// </summary>
        private Timer _autoRefresh;

        /// <summary>
        /// The screens walked by every read and clear pass; ResetScreenDataSource replaces them.
        /// </summary>
        private List<ScreenDisplay> _scanDispaly;

        /// <summary>
        /// Records of the current read pass, appended per reply and cleared when the pass ends.
        /// </summary>
        private List<BitErrorRateRequestData> _bitErrorRateRequestDataList;

        private Dictionary<string, List<BitErrorRateRequestData>> _screenSanInfos;

        /// <summary>
        /// 是否开启定时读取误码率
        /// </summary>
        private bool _isAutoRead = false;
        /// <summary>
        /// 是否正在读取
        /// </summary>
        private bool _isReading = false;

        /// <summary>
        /// 本次读取是否已发出结束标识指令
        /// </summary>
        private bool _isFinalReadSent = false;

        /// <summary>
        /// 是否正在发起获取误码率指令
        /// </summary>
        private bool _isSending = false;

        /// <summary>
        /// 是否能清除误码率
        /// </summary>
        private List<bool> _clearBitErrorRateInfo;

        /// <summary>
        /// Serial of the screen that auto-read targets; while auto-read is on, it overrides the
        /// serial passed to both the read and the clear methods.
        /// </summary>
        private string _screenSN = null;

        #endregion

        #region initialize

        /// <summary>
        /// The timer is created without a due time, so nothing is read until SetAutoRead(true) is
        /// called.
        /// </summary>
        public BERDetectionAccessor(ILCTServerBaseProxy proxy, List<ScreenDisplay> scanDispaly)
        {
            _proxy = proxy;
            _bitErrorRateRequestDataList = new List<BitErrorRateRequestData>();
            _autoRefresh = new Timer(SendBitErrorRateAccessToScanCar);
            _scanDispaly = scanDispaly;

            //初始化误码率清除数据信息。
            InitClearBitErrorRateInfo();
        }

        /// <summary>
        /// Affects only passes started afterwards; requests already sent still reply with their own
        /// tags.
        /// </summary>
        public void ResetScreenDataSource(List<ScreenDisplay> scanDispaly)
        {
            _scanDispaly = scanDispaly;
        }


        #endregion

        #region 事件

        /// <summary>
        /// 正在读取误码率
        /// </summary>
        public event BitErrorRateReadStateEventHandler ReadingBitErrorRateEvent;

        /// <summary>
        /// Raised once for each read reply, before its record joins the pass list.
        /// </summary>
        public delegate void BitErrorRateReadStateEventHandler(object sender, BitErrorRateReadingStateEventArgs args);

        /// <summary>
        /// 成功获取误码率事件
        /// </summary>
        public event BitErrorRateReadEventHandler FinshedGetAllBitErrorRateEvent;

        /// <summary>
        /// Raised once per read pass, when the final-tagged read reply arrives.
        /// </summary>
        public delegate void BitErrorRateReadEventHandler(object sender, BitErrorRateReadEventArgs args);

        /// <summary>
        /// 清除误码率完成事件
        /// </summary>
        public event BitErrorRateClearEventHandler CompleteClearBitErrorRateEvent;

        /// <summary>
        /// Raised once per clear batch, when the final-tagged clear reply arrives.
        /// </summary>
        public delegate void BitErrorRateClearEventHandler(object sender, BitErrorRateClearCompleteEventArgs args);

        #endregion

        #region 开放方法

        /// <summary>
        /// 设置是否开启定时读取
        /// </summary>
        /// <param name="isAutoRead"></param>
        /// <param name="screenSN"></param>
        public void SetAutoRead(bool isAutoRead, string screenSN)
        {
            _isAutoRead = isAutoRead;

            if (isAutoRead)
            {
                _screenSN = screenSN;
                // The first tick comes one period after enabling and then once every period; with
                // the default that is 10000 ms.
                _autoRefresh.Change(_internal, _internal);
            }
            else
            {
                //终止定时器。
                _autoRefresh.Change(-1, -1);
            }
        }

        /// <summary>
        /// 发送清除误码数据指令
        /// </summary>
        public void SendClearBitErrorRateAccessToScanCar(string screenSN)
        {
            // Only one clear batch runs at a time. The flag is cleared when the final-tagged clear
            // reply is handled, or below when no screen matches the serial.
            if (_isSending) return;
            _isSending = true;
            OutputTraceInfo("执行清零操作！");
            int screenCount = _scanDispaly.Count;

            if (_isAutoRead)
            {
                screenSN = _screenSN;
            }

            if (screenSN != null)
            {
                // With a serial, each matching screen is passed 0, so the last request of every
                // matching screen carries the final tag.
                screenCount = 0;
                foreach (var scrDisplay in _scanDispaly)
                {
                    if (scrDisplay.ScreenSN == screenSN)
                    {
                        SendClearRequestToScreenDisplayOfScanCar(screenCount, scrDisplay);
                    }
                }
                // With no matching screen, no request is sent and no final reply can come, so the
                // guard is released here instead.
                if (!_scanDispaly.Exists(d => d.ScreenSN == screenSN)) _isSending = false;
            }
            else
            {
                foreach (var scrDisplay in _scanDispaly)
                {
                    // Counting down from the screen count gives 0 only to the last screen; for 3
                    // screens the values passed are 2, 1 and 0.
                    screenCount--;
                    SendClearRequestToScreenDisplayOfScanCar(screenCount, scrDisplay);
                }
            }
        }

        /// <summary>
        /// 通过串口发送获取误码数据指令
        /// </summary>
        public void SendBitErrorRateAccessToScanCar(object screenSN)
        {
            // Stops the timer while a read cycle is in flight; it is restarted when the
            // final-tagged reply arrives, or at once if no final-tagged request was sent.
            _autoRefresh.Change(-1, -1);

            // Reentry guard: a tick or call during an unfinished cycle is dropped, and the flag is
            // cleared by the final-tagged reply, or at once if no final-tagged request was sent.
            if (_isReading) return;
            _isReading = true;
            _isFinalReadSent = false;

            if (_isAutoRead)
            {
                // In auto-read mode the argument is replaced by the stored serial, so timer ticks
                // read the screen chosen in SetAutoRead.
                screenSN = _screenSN;
            }



            OutputTraceInfo("执行读取误码操作！");
            int screenCount = _scanDispaly.Count;
            if (screenSN != null)
            {
                // Numbered like the clear pass: 0 for every matching screen here, or a countdown
                // to 0 over all screens below.
                screenCount = 0;

                foreach (var scrDisplay in _scanDispaly)
                {
                    if (scrDisplay.ScreenSN == (string)screenSN)
                    {
                        SendReadBERRequestToScreenDisplayOfScanCar(screenCount, scrDisplay);
                    }
                }
            }
            else
            {
                foreach (var scrDisplay in _scanDispaly)
                {
                    screenCount--;
                    SendReadBERRequestToScreenDisplayOfScanCar(screenCount, scrDisplay);
                }
            }

            // No final-tagged read went out (no matching screen, no scan boards, or its send
            // failed), so no reply will end this pass. It is ended here instead: the list is
            // cleared, the guard released and, in auto-read mode, the timer restarted.
            if (!_isFinalReadSent)
            {
                _bitErrorRateRequestDataList.Clear();
                _isReading = false;
                if (_isAutoRead)
                {
                    _autoRefresh.Change(_internal, _internal);
                }
            }
        }

        #endregion
        /// <summary>
        /// 初始化清除误码率类型。
        /// </summary>
        private void InitClearBitErrorRateInfo()
        {
            // The list is created only once; later calls keep any existing entries.
            if(_clearBitErrorRateInfo != null) return;
            _clearBitErrorRateInfo = new List<bool>();

        }

        /// <summary>
        /// 发送获取误码率指令
        /// </summary>
        private void SendReadBERRequestToScreenDisplayOfScanCar(int screenCount, ScreenDisplay screenDis)
        {
            // Each counter is decremented before its item is sent, so it reaches 0 exactly on the
            // last item of its list. A request gets the final tag only when the screen, LED and
            // scan-board counters are all 0. For example, screen 0 with two LED units of 3 boards
            // each tags only the sixth request as final.
            int ledDisplayCount = screenDis.LedDisplayInfoList.Count;
            foreach (LEDDisplay ledDis in screenDis.LedDisplayInfoList)
            {
                ledDisplayCount--;
                string portName = ledDis.ComeName;
                int senderPortAddrInfoCount = ledDis.ScanBoardRegionInfoList.Count;
                foreach (ScanBoardRegionInfo senderPortAdr in ledDis.ScanBoardRegionInfoList)
                {
                    senderPortAddrInfoCount--;
                    byte senderIndex = senderPortAdr.SenderIndex;
                    byte portIndex = senderPortAdr.PortIndex;
                    // ConnectIndex is used as the scan-board address of the read.
                    ushort scanIndex = senderPortAdr.ConnectIndex;

                    if (screenCount == 0 && ledDisplayCount == 0 && senderPortAddrInfoCount == 0)
                    {
                        SendReadRequestToScanCar(portName, senderIndex, portIndex, scanIndex, ReadFinalBitErrorRateAccessTag);
                    }
                    else
                    {
                        SendReadRequestToScanCar(portName, senderIndex, portIndex, scanIndex, ReadBitErrorRateAccessTag);
                    }
                }
            }
        }

        /// <summary>
        /// 发送清除误码数据指令
        /// </summary>
        private void SendClearRequestToScreenDisplayOfScanCar(int screenCount, ScreenDisplay screenDis)
        {
            // Uses the same final-tag rule as the read walk, but over the sender/port pairs from
            // GetScreenPortAddrInfo instead of the scan-board list. It sends one clear per pair,
            // with 0xFFFF as the scan-board address.
            int ledDisplayCount = screenDis.LedDisplayInfoList.Count;
            foreach (LEDDisplay ledDis in screenDis.LedDisplayInfoList)
            {
                ledDisplayCount--;
                string portName = ledDis.ComeName;
                List<ScreenPortAddrInfo> list = null;
                ledDis.LedDisplayInfo.GetScreenPortAddrInfo(out list);
                int senderPortAddrInfoCount = list.Count;
                foreach (ScreenPortAddrInfo senderPortAdr in list)
                {
                    senderPortAddrInfoCount--;
                    byte senderIndex = senderPortAdr.SenderIndex;
                    byte portIndex = senderPortAdr.PortIndex;
                    if (screenCount == 0 && ledDisplayCount == 0 && senderPortAddrInfoCount == 0)
                    {
                        SendWriteRequestToScanCar(portName, senderIndex, portIndex, 0xFFFF, WriteFinalClearBitErrorRateAccessTag);
                    }
                    else
                    {
                        SendWriteRequestToScanCar(portName, senderIndex, portIndex, 0xFFFF, WriteClearBitErrorRateAccessTag);
                    }
                }
            }
        }

        /// <summary>
        /// 写数据
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">发送卡地址</param>
        /// <param name="portAddr">发送卡端口</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">识别符</param>
        private void SendWriteRequestToScanCar(string portName, byte addr, byte portAddr, ushort scanBoardAddr, string tag)
        {
            // The reply comes back to CompletePackageRequest with the tag attached.
            PackageRequestWriteData request = TGProtocolParser.WriteBitErrorRateClearData(portName, addr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, tag, false, null, CompletePackageRequest);
            if (!_proxy.SendRequestWriteData(request))
            {
                OutputTraceInfo("发送清零指令失败！");
            }
        }

        /// <summary>
        /// 读数据
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">发送卡地址</param>
        /// <param name="portAddr">发送卡端口</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">识别符</param>
        private void SendReadRequestToScanCar(string portName, byte addr, byte portAddr, ushort scanBoardAddr, string tag)
        {
            // 3000 is the timeout handed to the parser; the reply comes back to
            // CompletePackageRequest carrying the tag.
            PackageRequestReadData request = TGProtocolParser.ReadBitErrorRateData(portName, addr, portAddr, scanBoardAddr, 3000, tag, null, CompletePackageRequest);
            // A send that fails here never produces a reply, so the final-tagged read is only
            // counted as sent when the send succeeds.
            if (!_proxy.SendRequestReadData(request))
            {
                OutputTraceInfo("获取误码率失败!");
            }
            else if (tag == ReadFinalBitErrorRateAccessTag)
            {
                _isFinalReadSent = true;
            }
        }

        /// <summary>
        /// 发动指令完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompletePackageRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Defaults used for a failed reply: rate 0, not successful, not supported.
            ushort bitErrorRate = 0x00;
            bool isSuccessRequest = false;
            bool isSupportBER = false;

            // Without a proxy, replies are dropped and no pass is closed.
            if (_proxy == null) return;

            // A reply counts as failed when the package result is not ok, communication did not
            // succeed, or the ack code is nonzero.
            if (e.Request.PackResult != PackageResults.ok
           || e.Request.CommResult != CommResults.Success
           || e.Request.AckCode != 0)
            {
                if (e.Request.Tag == ReadBitErrorRateAccessTag || e.Request.Tag == ReadFinalBitErrorRateAccessTag)
                {
                    // A failed read still adds a record with the defaults, so a failing
                    // final-tagged read still closes the pass.
                    FinshAddBitErrorRateRequestDataToList(e.Request.Tag, e.Request.PortName, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, isSuccessRequest, isSupportBER, bitErrorRate);
                }
                else if (e.Request.Tag == WriteFinalClearBitErrorRateAccessTag || e.Request.Tag == WriteClearBitErrorRateAccessTag)
                {
                    // Each clear reply records its outcome. The final-tagged one closes the batch:
                    // it releases the send guard, reports whether every entry was true, and
                    // empties the list for the next batch.
                    _clearBitErrorRateInfo.Add(false);
                    if (FinshClearBitErrorRate(e.Request.Tag))
                    {
                        _isSending = false;
                        bool isSuccess = IsSuccessClearBitErrorRate();
                        OutputTraceInfo("清零过程完成!");
                        CompleteClearBitErrorRateEvent(this, new BitErrorRateClearCompleteEventArgs()
                        {
                            IsSuccess = isSuccess
                        });
                        _clearBitErrorRateInfo.Clear();
                    }
                }
                return;
            }
            else
            {
                isSuccessRequest = true;

                if (e.Request.Tag == ReadBitErrorRateAccessTag || e.Request.Tag == ReadFinalBitErrorRateAccessTag)
                {
                    // The parser returns whether this scan-board model supports the read and
                    // outputs the counter value.
                    isSupportBER = TGProtocolParser.ParseBitErrorRateData((PackageRequestReadData)e.Request, out bitErrorRate);
                    FinshAddBitErrorRateRequestDataToList(e.Request.Tag, e.Request.PortName, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, isSuccessRequest, isSupportBER, bitErrorRate);
                }
                else if (e.Request.Tag == WriteFinalClearBitErrorRateAccessTag || e.Request.Tag == WriteClearBitErrorRateAccessTag)
                {

                    _clearBitErrorRateInfo.Add(true);
                    if (FinshClearBitErrorRate(e.Request.Tag))
                    {
                        _isSending = false;
                        bool isSuccess = IsSuccessClearBitErrorRate();
                        OutputTraceInfo("清零过程完成!");
                        CompleteClearBitErrorRateEvent(this, new BitErrorRateClearCompleteEventArgs()
                        {
                            IsSuccess = isSuccess
                        });
                        _clearBitErrorRateInfo.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// 是否能全部清除误码率数据
        /// </summary>
        /// <returns></returns>
        private bool IsSuccessClearBitErrorRate()
        {
            // An empty list counts as success.
            foreach (var item in _clearBitErrorRateInfo)
            {
                if (!item) return false;
            }
            return true;
        }

        /// <summary>
        /// 清除全部误码率数据是否完成
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool FinshClearBitErrorRate(string tag)
        {
            // Only the final clear tag ends a batch; any other tag, known or not, returns false.
            if (tag == WriteFinalClearBitErrorRateAccessTag)
            {
                return true;
            }
            else if (tag == WriteClearBitErrorRateAccessTag)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// 添加误码数据入list并判断是否完成
        /// </summary>
        /// <param name="tag">指令标识</param>
        /// <param name="portName">端口号</param>
        /// <param name="desAddr">发送卡地址</param>
        /// <param name="portAddr">发送卡端口</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="isSuccessRequest">是否指令操作成功</param>
        /// <param name="isSupportBER">该扫描板是否支持读取误码率</param>
        /// <param name="bitErrorRate">误码率</param>
        /// <returns>是否完成获取</returns>
        private bool FinshAddBitErrorRateRequestDataToList(string tag, string portName, byte desAddr, byte portAddr, ushort scanBoardAddr, bool isSuccessRequest, bool isSupportBER, ushort bitErrorRate)
        {
            // One record is built per reply, successful or not; its address fields echo those of
            // the reply.
            BitErrorRateRequestData tempBERRequestData = new BitErrorRateRequestData()
            {
                CommPort = portName,
                SenderIndex = desAddr,
                PortIndex = portAddr,
                ScanIndex = scanBoardAddr,
                IsSuccessRequest = isSuccessRequest,
                IsSupportBER = isSupportBER,
                BitErrorRate = bitErrorRate
            };
            ReadingBitErrorRateEvent(this, new BitErrorRateReadingStateEventArgs()
            {
                BitErrorRateRequestDataInfo = tempBERRequestData
            });
            _bitErrorRateRequestDataList.Add(tempBERRequestData);

            // Ordinary reads only accumulate; the return value reports whether the pass ended.
            if (tag == ReadBitErrorRateAccessTag)
            {
                return false;
            }
            //完成
            else if (tag == ReadFinalBitErrorRateAccessTag)
            {
                // Pass-closing work runs only when a completion handler is subscribed. The timer
                // is restarted and the guard released before the handler runs, so a read started
                // from inside the handler is not dropped by the guard.
                if (FinshedGetAllBitErrorRateEvent != null)
                {
                    if (_isAutoRead)
                    {
                        _autoRefresh.Change(_internal, _internal);
                    }
                    //重置
                    _isReading = false;
                    OutputTraceInfo("完成获取误码率获取!");
                    FinshedGetAllBitErrorRateEvent(this, new BitErrorRateReadEventArgs()
                    {
                        BitErrorRateRequestDataList = _bitErrorRateRequestDataList,
                        DateTime = System.DateTime.Now.ToString()
                    });
                    // Cleared after the handler returns, so the next pass starts with an empty
                    // list.
                    _bitErrorRateRequestDataList.Clear();
                }
                return true;
            }
            return false;
        }

        private void OutputTraceInfo(string info)
        {
            // Writes each message to Trace with the prefix in front and a fixed marker at the end.
            Trace.WriteLine(DebugConstValue + info + ":@@@@@@@@");
        }
    }
}
