/*
 * Reads per-pixel correction coefficients back from scan boards on a background thread, one
 * selected screen at a time, in two passes: first the multi-layer brightness set, then the common
 * correction set. Init stores the selection and mode, and Start launches Run, which calls
 * ReadMulitCoef; that calls GetFromSource for each screen, which reloads coefficients on each scan
 * board, waits for it, then reads one rectangle through ReadCoefFromScannerFlash and ReadAux and
 * unpacks the bytes in DealWithMulitCoef. The current type, bytes per pixel, base address and byte
 * counters are shared fields, so InitMulitInfo must set them before each pass. Progress and timing
 * are raised as events while reading, and GetResultHandle passes the collected dictionaries to the
 * callback given to SetGetResultMethod.
 */
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.LctCommon;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Torlero.CSharp.Common.Helper;

namespace SyveTra.GigabitSystem.UI.CoefGetNew
{
    /// <summary>
    /// 从扫描板回读多层亮度系数与通用校正系数
    /// </summary>
    class MultiLayerCoefGetProcessor
    {
        /// <summary>
        /// The flag is true from construction until Start runs, and true again after Stop.
        /// </summary>
        internal virtual bool IsStopped() { return this._isStopped; }

        /// <summary>
        /// The proxy is passed to every send and receive command in GetFromSource and ReadAux, so
        /// it has to be set before Start.
        /// </summary>
        internal ILCTServerBaseProxy ServerProxy
        {
            get { return this._serverProxy; }
            set { this._serverProxy = value; }
        }
        /// <summary>
        /// The port name goes with the proxy on every command sent to the scan boards.
        /// </summary>
        internal string CommPort
        {
            get
            {
                return this._commPort;
            }
            set
            {
                this._commPort = value;
            }
        }

        #region CoefGetPercentChanged 获取系数进度改变事件声明
        /// <summary>
        /// 获取系数进度改变
        /// </summary>
        internal event CoefGetPercentChangedEventHandler CoefGetPercentChanged;
        /// <summary>
        /// 获取系数进度改变事件函数
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCoefGetPercentChanged(object sender, CoefGetPercentChangedEventArgs e)
        {
            // Run raises this event, so handlers run on the worker thread and not on the thread
            // that called Start.
            if (this.CoefGetPercentChanged != null)
            {
                this.CoefGetPercentChanged(sender, e);
            }
        }
        #endregion
        #region CoefGetProcessingInfo 获取系数过程信息事件声明
        /// <summary>
        /// In the shown code this event carries only the elapsed-time message sent at the end of
        /// Run.
        /// </summary>
        internal event CoefGetProcessingInfoEventHandler CoefGetProcessingInfo;
        protected void OnCoefGetProcessingInfo(object sender, CoefGetProcessingInfoEventArgs e)
        {
            if (this.CoefGetProcessingInfo != null)
            {
                this.CoefGetProcessingInfo(sender, e);
            }
        }
        #endregion

        #region CoefTypeProcessingInfo  获取改变系数类型信息事件声明
        internal event CoefTypeProcessingInfoEventHandler CoefTypeProcessingInfo;
        protected void OnCoefTypeProcessingInfo(object sender, CoefTypeProcessingInfoEventArgs e)
        {
            if (this.CoefTypeProcessingInfo != null)
            {
                this.CoefTypeProcessingInfo(sender, e);
            }
        }
        #endregion

        #region 工作线程
        /// <summary>
        /// Start replaces this thread each time, aborting any earlier one first.
        /// </summary>
        internal Thread _workThread = null;

        /// <summary>
        /// Volatile because Start and Stop write it on the caller's thread while GetFromSource
        /// reads it on the worker thread.
        /// </summary>
        protected volatile bool _isStopped = true;
        #endregion

        #region 初始化函数
        /// <summary>
        /// 初始化函数
        /// </summary>
        /// <param name="selectedDic"></param>
        /// <param name="coefType"></param>
        /// <param name="selectAdjustCoef"></param>
        internal void Init(Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> selectedDic, CoefType2 coefType, SelectAdjustCoefType selectAdjustCoef)
        {
            // The dictionary is read by position with ElementAt, so screens are processed in its
            // enumeration order. An empty dictionary makes ElementAt(0) in InitMulitInfo throw.
            this._selectedDic = selectedDic;
            this._selectAdjustCoefType = selectAdjustCoef;
            InitBaseInfo(coefType);
        }

        internal void InitBaseInfo(CoefType2 coefType)
        {
            // Only MultiCoefType mode sets anything up; any other mode leaves the type, pixel
            // length and base address unchanged.
            if (_selectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
            {
                InitMulitInfo(coefType);
                return;
            }
        }

        internal void InitMulitInfo(CoefType2 coefType)
        {
            // Sets the layout for one coefficient type. The byte counters are zeroed so progress
            // for the new pass starts from nothing.
            this._coefType = coefType;
            this._totalGetBytes = 0;
            this._currentGetBytes = 0;
            // Common correction takes 32 bytes per pixel. The multi-layer set takes 4 bytes per
            // layer, so with 3 layers a pixel would take 12 bytes. Any other type keeps the
            // previous length and address.
            if (_coefType == CoefType2.AdjustCommonCorrection)
            {
                this._pixelCoefLen = 32;
                // ReadAux adds this base to every read address, so each type is read from its own
                // region.
                this._baseSannerAddr = 117440512;
            }
            else if (_coefType == CoefType2.MultiLayerBrightCorrectionAdjust)
            {
                this._pixelCoefLen = CorrectionGlobal.MultiLightLayers_scan * 4;
                this._baseSannerAddr = 788529152;
            }

            var temp = CorrectionGlobal.GetSelectAreaWidthAndHeight(_selectedDic.ElementAt(0).Value);
            // The total is sized from the first screen's selection here; GetFromSource sizes it
            // again for each screen it reads. It is reset on every call, so progress restarts for
            // each coefficient type.
            _totalGetBytes = temp.Item1 * temp.Item2 * this._pixelCoefLen;
        }

        #endregion

        #region Start
        /// <summary>
        /// 开始
        /// </summary>

        internal virtual void Start()
        {
            // The old thread is aborted before a new one is made, so only one Run works on the
            // shared fields at a time.
            if (_workThread != null)
            {
                _workThread.Abort();
                _workThread = null;
            }
            _workThread = new Thread(this.Run);
            _workThread.IsBackground = true;
            // _isStopped is cleared before the thread starts. GetFromSource tests this flag, so a
            // check that ran before this line would report a cancel.
            this._isStopped = false;
            // A newly created thread is in the Unstarted state, so this test passes and the thread
            // starts.
            if (_workThread.ThreadState != ThreadState.Running)
            {
                _workThread.Start();
            }
        }
        #endregion
        #region Stop
        /// <summary>
        /// 结束
        /// </summary>
        internal virtual void Stop()
        {
            // Abort is called only while the thread reports Running. A thread blocked in a wait
            // reports WaitSleepJoin and is not aborted; it sees _isStopped at its next scan board
            // instead.
            if (_workThread != null && _workThread.ThreadState == ThreadState.Running)
            {
                _workThread.Abort();
            }
            _workThread = null;
            this._isStopped = true;
        }
        #endregion

        #region Run

        /// <summary>
        /// Holds one BaseCoef per screen for the pass being read, in a list under key 1 for
        /// multi-layer or key 0 for common correction.
        /// </summary>
        private Dictionary<byte, List<BaseCoef>> _allAdjustCoefsDic = null;
        /// <summary>
        /// Each finished pass is stored here under its type name, so a full run holds two entries.
        /// </summary>
        private Dictionary<string, Dictionary<byte, List<BaseCoef>>> _allMultiLayerCorrectionCoefDic = null;

        protected virtual void Run()
        {
            try
            {
                {

                    // TickCount counts milliseconds, so the difference at the end of Run is the
                    // elapsed time in milliseconds.
                    this._startTimeTick = Environment.TickCount;
                    this.OnCoefGetPercentChanged(this, new CoefGetPercentChangedEventArgs(0));

                    // Each screen's share of the total progress; for example, 4 screens give 0.25
                    // each.
                    this._currentPercentBase = 1.0f / this._selectedDic.Count;

                    _allAdjustCoefsDic = null;
                    {
                        // A false return has usually already set _resultData inside GetFromSource.
                        // A default read-failure result is made only if nothing was set.
                        if (!ReadMulitCoef() && this._resultData == null)
                        {
                            this._resultData = new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.ClientProtocolError,
                                ResultMsg = readFaild
                            };
                        }

                        // A cancel also records ClientProtocolError, so neither a cancel nor a
                        // failure gets a final 100 percent.
                        if (this._resultData.ReplyPackageResult != ReplyPackageResult.ClientProtocolError)
                        {
                            this.OnCoefGetPercentChanged(this, new CoefGetPercentChangedEventArgs(100));
                        }
                        int temptime = Environment.TickCount;
                        // The elapsed time is reported after success or failure alike.
                        this.OnCoefGetProcessingInfo(this, new CoefGetProcessingInfoEventArgs("本次回读共耗时:" + (temptime - this._startTimeTick).ToString() + "毫秒"));
                    }
                }
            }
            catch (Exception e)
            {
                // An exception at any step becomes a protocol-error result carrying the exception
                // message.
                SystemLogCtrl.Error(e.Message);
                this._resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ClientProtocolError,
                    ResultMsg = e.Message
                };
            }
            finally
            {
                // In a finally block the callback runs after success, failure, an exception, and
                // also a thread abort, because abort runs finally blocks.
                this.GetResultHandle();
            }
        }

        private bool ReadMulitCoef()
        {
            // A new outer dictionary for each run, so results from an earlier run are not mixed
            // in.
            _allMultiLayerCorrectionCoefDic = new Dictionary<string, Dictionary<byte, List<BaseCoef>>>();

            // The first pass uses the type set by Init, and its results are stored under the
            // multi-layer name whatever that type was.
            for (int i = 0; i < this._selectedDic.Count; i++)
            {
                // The number of screens already finished in this pass, which GetFromSource uses to
                // compute percent.
                _currentCoefIndex = i;

                var item = GetFromSource(Enumerable.ElementAt(_selectedDic, i));
                // One failing screen ends the whole read. The dictionaries may then be partly
                // filled, and GetResultHandle still hands them on.
                if (!item.Item1)
                {
                    return false;
                }

                // The first screen creates the dictionary and later screens append to it, so the
                // list keeps the screen order.
                if (_allAdjustCoefsDic == null || _allAdjustCoefsDic[1] == null
                    || _allAdjustCoefsDic[1].Count == 0)
                {
                    _allAdjustCoefsDic = new Dictionary<byte, List<BaseCoef>>() { { 1, new List<BaseCoef>() { item.Item2 } } };
                }
                else
                {
                    _allAdjustCoefsDic[1].Add(item.Item2);
                }
            }

            _allMultiLayerCorrectionCoefDic.Add("MultiLayerBrightCorrectionAdjust", _allAdjustCoefsDic);

            // 100 is reported at the end of the first pass. The second pass then starts again from
            // 0, because _currentCoefIndex restarts at 0.
            if (this._resultData.ReplyPackageResult != ReplyPackageResult.ClientProtocolError)
            {
                this.OnCoefGetPercentChanged(this, new CoefGetPercentChangedEventArgs(100));
            }

            // Cleared so the common coefficients go into a new dictionary under key 0.
            // InitMulitInfo then switches the pixel length and base address to the common layout.
            _allAdjustCoefsDic = null;
            InitMulitInfo(CoefType2.AdjustCommonCorrection);
            for (int i = 0; i < this._selectedDic.Count; i++)
            {
                _currentCoefIndex = i;

                var item = GetFromSource(Enumerable.ElementAt(_selectedDic, i));
                if (!item.Item1)
                {
                    return false;
                }

                if (_allAdjustCoefsDic == null || _allAdjustCoefsDic[0] == null
                    || _allAdjustCoefsDic[0].Count == 0)
                {
                    _allAdjustCoefsDic = new Dictionary<byte, List<BaseCoef>>() { { 0, new List<BaseCoef>() { item.Item2 } } };
                }
                else
                {
                    _allAdjustCoefsDic[0].Add(item.Item2);
                }
            }

            // _allAdjustCoefsDic still points at the common dictionary after this, and
            // GetResultHandle copies it into the result as well.
            _allMultiLayerCorrectionCoefDic.Add("AdjustCommonCorrection", _allAdjustCoefsDic);

            return true;
        }

        /// <summary>
        /// 暂时认为 ScanBoardRegionInfo 不重复
        /// </summary>
        /// <param name="scanBoardRegionInfo"></param>
        /// <returns></returns>
        private string GetScanKey(ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Builds a key from sender, port and connect index; sender 0, port 1, connect 3 gives
            // "0-1-3".
            return scanBoardRegionInfo.SenderIndex.ToString() + "-"
                + scanBoardRegionInfo.PortIndex.ToString() + "-"
                + scanBoardRegionInfo.ConnectIndex.ToString();
        }

        /// <summary>
        /// 从源获取系数
        /// </summary>
        /// <param name="selectedDicKeyValuePair"></param>
        /// <returns></returns>
        protected virtual Tuple<bool, BaseCoef> GetFromSource(KeyValuePair<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> selectedDicKeyValuePair)
        {
            // The byte total is recomputed per screen, so the percent for each screen reaches its
            // full share when that screen's rectangles are read.
            BaseCoef sbCoefs = new BaseCoef(_coefType);
            var screenArea = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectedDicKeyValuePair.Value);
            this._totalGetBytes = screenArea.Item1 * screenArea.Item2 * this._pixelCoefLen;
            this._currentGetBytes = 0;
            sbCoefs.LedScreenInfo = selectedDicKeyValuePair.Key;
            sbCoefs.Coefs = new List<SelectedAreaCoefs>();

            for (int i = 0; i < selectedDicKeyValuePair.Value.Count; i++)
            {
                // A cancel is checked once per scan board, before its reload. A board whose read
                // has already begun is finished before the flag is seen again.
                if (this._isStopped)
                {
                    this._resultData = new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.ClientProtocolError,
                        ResultMsg = cancelSuccess
                    };
                    return new Tuple<bool, BaseCoef>(false, null);
                }
                ScanBoardSelectedAreaInfo tempScanBoardAreaInfo = selectedDicKeyValuePair.Value[i];
                string scanKey = GetScanKey(tempScanBoardAreaInfo.ScanBoardInfo);

                #region 读取前，先加载系数到Ram
                {
                    // Outside multi mode, the reload command is sent with address 0 and no data
                    // bytes.
                    int startAddr = 0;
                    byte[] coefTypeBytes = new byte[0];

                    if (_selectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
                    {
                        startAddr = 1 << 24 | 7;
                        // The data byte chooses the set to reload: 1 for common correction and 2
                        // for any other type.
                        coefTypeBytes = new byte[] { _coefType == CoefType2.AdjustCommonCorrection ? (byte)1 : (byte)2 };
                    }

                    CorrectionGlobal.CommonSendCommand(this._serverProxy, this._commPort,
                        tempScanBoardAreaInfo.ScanBoardInfo.SenderIndex, tempScanBoardAreaInfo.ScanBoardInfo.PortIndex, tempScanBoardAreaInfo.ScanBoardInfo.ConnectIndex,
                        startAddr, "ReloadCoef", coefTypeBytes);

                    // The board must report free within the given wait settings. If it does not,
                    // the screen fails with a read-failure result.
                    var checkStauts = CorrectionGlobal.CheckScannerIsFree(this._serverProxy, this._commPort, tempScanBoardAreaInfo.ScanBoardInfo, 25000, 500, 50);
                    if (checkStauts.ReplyPackageResult != ReplyPackageResult.Success)
                    {
                        this._resultData = new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.ClientProtocolError,
                            ResultMsg = readFaild
                        };
                        return new Tuple<bool, BaseCoef>(false, null);
                    }

                    // In multi mode a second reload command is sent with a zero data byte,
                    // followed by another wait that must also succeed.
                    if (_selectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
                    {
                        startAddr = 1 << 24 | 0xBA;
                        coefTypeBytes = new byte[] { 0x00 };

                        CorrectionGlobal.CommonSendCommand(this._serverProxy, this._commPort,
                        tempScanBoardAreaInfo.ScanBoardInfo.SenderIndex, tempScanBoardAreaInfo.ScanBoardInfo.PortIndex, tempScanBoardAreaInfo.ScanBoardInfo.ConnectIndex,
                        startAddr, "ReloadCoef", coefTypeBytes);

                        checkStauts = CorrectionGlobal.CheckScannerIsFree(this._serverProxy, this._commPort, tempScanBoardAreaInfo.ScanBoardInfo, 25000, 500, 50);
                        if (checkStauts.ReplyPackageResult != ReplyPackageResult.Success)
                        {
                            this._resultData = new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.ClientProtocolError,
                                ResultMsg = readFaild
                            };
                            return new Tuple<bool, BaseCoef>(false, null);
                        }
                    }
                }
                #endregion

                // Each board key is recorded once. The list lives for the whole object, so keys
                // from earlier runs remain.
                if (!this._scannerAlreadyReloadKeyList.Value.Contains(scanKey))
                {
                    this._scannerAlreadyReloadKeyList.Value.Add(scanKey);
                }
                // Only the first rectangle in SelectedRectInSB is read for each scan board.
                for (int j = 0; j < 1; j++)
                {
                    ReplyPackageResult rpr;
                    ushort[] coefArray;
                    rpr = this.ReadCoefFromScannerFlash(tempScanBoardAreaInfo.ScanBoardInfo,
                        tempScanBoardAreaInfo.SelectedRectInSB[j].X, tempScanBoardAreaInfo.SelectedRectInSB[j].Y,
                        tempScanBoardAreaInfo.SelectedRectInSB[j].Width, tempScanBoardAreaInfo.SelectedRectInSB[j].Height, out coefArray);
                    if (rpr != ReplyPackageResult.Success)
                    {
                        this._resultData = new ResultData()
                        {
                            ReplyPackageResult = rpr,
                            ResultMsg = readFaild + rpr.ToString()
                        };
                        return new Tuple<bool, BaseCoef>(false, null);
                    }
                    //扫描板系数
                    {
                        // The coefficients are kept with the board, the rectangle and the board's
                        // position in the screen.
                        SelectedAreaCoefs coefs = new SelectedAreaCoefs(tempScanBoardAreaInfo.ScanBoardInfo, tempScanBoardAreaInfo.SelectedRectInSB[j], tempScanBoardAreaInfo.SelectedSbPosInScreen, coefArray);
                        sbCoefs.Coefs.Add(coefs);
                    }

                    {
                        // Progress counts the raw bytes read for the rectangle.
                        int getBytes = tempScanBoardAreaInfo.SelectedRectInSB[j].Width * tempScanBoardAreaInfo.SelectedRectInSB[j].Height * this._pixelCoefLen;
                        this._currentGetBytes += getBytes;

                        // Percent is the screens already done plus the share of the current screen
                        // read so far, scaled by each screen's share. For example, 5000 of 10000
                        // bytes on the first of two screens gives (0 + 0.5) * 0.5 * 100 = 25.
                        int tempPercent = (int)((_currentCoefIndex + this._currentGetBytes * 1.0f / this._totalGetBytes)
                             * _currentPercentBase * 100);
                        this.OnCoefGetPercentChanged(this, new CoefGetPercentChangedEventArgs(tempPercent));
                    }
                }
            }

            // Success is recorded per screen, replacing the result of the previous screen.
            this._resultData = new ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.Success,
                ResultMsg = readSuccess
            };
            return new Tuple<bool, BaseCoef>(true, sbCoefs);
        }
        /// <summary>
        /// 从小屏读取一个矩形区域的Coefs
        /// </summary>
        private ReplyPackageResult ReadCoefFromScannerFlash(ScanBoardRegionInfo scanBoardRegionInfo, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
            // coefArray stays null when the read throws.
            coefArray = null;
            // The Lazy list is created on first access to Value; each ReadAux call appends to the
            // same list.
            Lazy<List<ushort>> coefByteList = new Lazy<List<ushort>>();
            try
            {
                // Byte offset of the rectangle's top-left pixel in row-major board order. For a
                // board 128 wide, start (10,2) and 32 bytes per pixel: (128*2+10)*32 = 8512.
                int startOffset = (int)(scanBoardRegionInfo.Width * startY + startX) * this._pixelCoefLen;
                //这里一行数据一行数据的读， 便于“进度条变化”
                if (width == scanBoardRegionInfo.Width)
                {
                    // A full-width rectangle is one contiguous block, so a single read of
                    // width*height pixels covers it.
                    this.ReadAux(scanBoardRegionInfo, 0, startOffset, scanBoardRegionInfo.Width, width * height, ref coefByteList);
                }
                else
                {
                    for (int i = 0; i < height; i++)
                    {
                        // Otherwise one read per row, each of width pixels; ReadAux moves the
                        // address forward by row index times board width times bytes per pixel.
                        this.ReadAux(scanBoardRegionInfo, 0, startOffset, scanBoardRegionInfo.Width, width, ref coefByteList, i);
                    }
                }
                coefArray = coefByteList.Value.ToArray();
                return ReplyPackageResult.Success;
            }
            catch (Exception err)
            {
                // Errors are logged and returned as a protocol error instead of being thrown.
                SystemLogCtrl.Error(err.Message);
                return ReplyPackageResult.ClientProtocolError;
            }
        }

        /// <summary>
        /// 从小屏读取区域
        /// </summary>
        /// <param name="coefByteList"></param>
        /// <param name="index"></param>
        private void ReadAux(ScanBoardRegionInfo scanBoardRegionInfo, int headerLen,
            int startOffset, long width, long tempArrayLen, ref Lazy<List<ushort>> coefByteList, int index = 0)
        {
            // Continuing the example: row 3 gives 8512 + 3*128*32 = 20800, and the base for the
            // type is added. Callers always pass 0 for headerLen.
            long tempAddr = headerLen + startOffset + index * width * this._pixelCoefLen + _baseSannerAddr;
            // The requested length in bytes is the pixel count times the bytes per pixel.
            byte[] tempByteArray = CorrectionGlobal.CommonReceiveCommand(this._serverProxy, this._commPort,
                scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex,
                (int)tempAddr, "ReadCoef", (int)tempArrayLen * this._pixelCoefLen);

            // Only multi mode decodes the bytes; in any other mode nothing is appended and the
            // result array is empty.
            if (_selectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
            {
                DealWithMulitCoef(tempByteArray, ref coefByteList);
            }
        }

        /// <summary>
        /// 处理多层系数
        /// </summary>
        /// <param name="coefByteArrayTemp"></param>
        /// <param name="coefByteList"></param>
        private void DealWithMulitCoef(byte[] coefByteArrayTemp, ref Lazy<List<ushort>> coefByteList)
        {
            if (_coefType == CoefType2.MultiLayerBrightCorrectionAdjust)
            {
                // The loop steps 4 bytes, one layer, at a time. Each 4-byte group gives three
                // 10-bit values, so a pixel gives three values per layer.
                for (int i = 0; i < coefByteArrayTemp.Length; i += _pixelCoefLen / CorrectionGlobal.MultiLightLayers_scan)
                {
                    byte temp1 = coefByteArrayTemp[i];
                    byte temp2 = coefByteArrayTemp[i + 1];
                    byte temp3 = coefByteArrayTemp[i + 2];
                    byte temp4 = coefByteArrayTemp[i + 3];

                    // The three values are bits 0–9, 10–19 and 20–29 of the four bytes read as a
                    // little-endian word; the top two bits of the fourth byte are dropped.
                    ushort uint32_0 = (ushort)(temp1 | ((temp2 & 0x03) << 8));
                    ushort uint32_2 = (ushort)(((temp2 & 0xFC) >> 2) | ((temp3 & 0xF) << 6));
                    ushort uint32_4 = (ushort)(((temp3 & 0xF0) >> 4) | ((temp4 & 0x3F) << 4));

                    // Each value is doubled and 512 is added; a raw 100 becomes 712, and the
                    // 10-bit maximum 1023 becomes 2558.
                    uint32_0 = (ushort)((uint32_0 << 1) + 512);
                    coefByteList.Value.Add(uint32_0);
                    uint32_2 = (ushort)((uint32_2 << 1) + 512);
                    coefByteList.Value.Add(uint32_2);
                    uint32_4 = (ushort)((uint32_4 << 1) + 512);
                    coefByteList.Value.Add(uint32_4);
                }
            }
            else if (_coefType == CoefType2.AdjustCommonCorrection)
            {
                // Each 32-byte pixel gives eight ushort values. Bytes 6, 7, 14, 15 and 22 to 31
                // are not read. Some values combine the low nibbles of two bytes into one byte
                // before packing.
                for (int i = 0; i < coefByteArrayTemp.Length / _pixelCoefLen; i++)
                {
                    coefByteList.Value.Add(Helper.BuildUInt16(
                            coefByteArrayTemp[0 + i * _pixelCoefLen],
                            coefByteArrayTemp[2 + i * _pixelCoefLen]));
                    coefByteList.Value.Add(Helper.BuildUInt16(
                         coefByteArrayTemp[4 + i * _pixelCoefLen],
                         (byte)(((coefByteArrayTemp[3 + i * _pixelCoefLen] & 0xf) << 4) + (coefByteArrayTemp[1 + i * _pixelCoefLen] & 0xf))));
                    coefByteList.Value.Add(Helper.BuildUInt16(
                         (byte)(coefByteArrayTemp[5 + i * _pixelCoefLen] & 0x0F),
                         coefByteArrayTemp[8  + i * _pixelCoefLen]));

                    coefByteList.Value.Add(Helper.BuildUInt16(
                             coefByteArrayTemp[10 + i * _pixelCoefLen],
                             coefByteArrayTemp[12 + i * _pixelCoefLen]));
                    coefByteList.Value.Add(Helper.BuildUInt16(
                             (byte)(((coefByteArrayTemp[11 + i * _pixelCoefLen] & 0xf) << 4) + (coefByteArrayTemp[9 + i * _pixelCoefLen] & 0xf)),
                              (byte)(coefByteArrayTemp[13 + i * _pixelCoefLen] & 0x0F)));
                    coefByteList.Value.Add(Helper.BuildUInt16(
                             coefByteArrayTemp[16 + i * _pixelCoefLen],
                             coefByteArrayTemp[18 + i * _pixelCoefLen]));

                    coefByteList.Value.Add(Helper.BuildUInt16(
                             coefByteArrayTemp[20 + i * _pixelCoefLen],
                             (byte)(coefByteArrayTemp[17 + i * _pixelCoefLen] & 0x0F)));
                    coefByteList.Value.Add(Helper.BuildUInt16(
                             (byte)(coefByteArrayTemp[19 + i * _pixelCoefLen] & 0x0F),
                              (byte)(coefByteArrayTemp[21 + i * _pixelCoefLen] & 0x0F)));
                }
            }
            else
            {
                // The fallback pairs consecutive bytes; the ++i in the call advances i by two on
                // each pass.
                for (int i = 0; i < coefByteArrayTemp.Length; i++)
                {
                    ushort b16 = Helper.BuildUInt16(coefByteArrayTemp[i], coefByteArrayTemp[++i]);
                    coefByteList.Value.Add(b16);
                }
            }
        }
        #endregion

        #region GetResultHandle

        protected virtual void GetResultHandle()
        {
            // With no callback set, the result is not passed anywhere.
            if (this._resultFunc != null)
            {
                // 处理完成 获取结果
                if (this._resultData != null)
                {
                    // The dictionaries are attached on failure too, so they can be partial or
                    // null.
                    this._resultData._allAdjustCoefsDic = this._allAdjustCoefsDic;
                    this._resultData._allMultiLayerCorrectionCoefDic = this._allMultiLayerCorrectionCoefDic;
                }
                this._resultFunc(this._resultData);
            }
        }
        #endregion

        #region 回调函数
        protected ResultData _resultData = null;
        /// <summary>
        /// Called from the worker thread in the finally block of Run.
        /// </summary>
        protected Action<ResultData> _resultFunc = null;
        internal void SetGetResultMethod(Action<ResultData> func)
        {
            this._resultFunc = func;
        }
        #endregion
        #region 参数定义
        /// <summary>
        /// Unknow means InitBaseInfo sets nothing until Init passes MultiCoefType.
        /// </summary>
        private SelectAdjustCoefType _selectAdjustCoefType = SelectAdjustCoefType.Unknow;
        private Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> _selectedDic = null;

        /// <summary>
        /// -1 until the first screen begins; ReadMulitCoef sets it before each GetFromSource call.
        /// </summary>
        protected int _currentCoefIndex = -1;
        protected float _currentPercentBase = 1.0f;

        private CoefType2 _coefType = CoefType2.UnKnown;

        /// <summary>
        /// 给扫描板的通讯服务协议
        /// </summary>
        protected ILCTServerBaseProxy _serverProxy = null;

        protected string _commPort = String.Empty;

        protected int _startTimeTick = 0;


        /// <summary>
        /// Created on first use and kept for the life of the processor, across runs.
        /// </summary>
        private readonly Lazy<List<string>> _scannerAlreadyReloadKeyList = new Lazy<List<string>>();


        #region 常量信息（表中读取）

        private int _pixelCoefLen = 0;
        private int _baseSannerAddr = 0;
        /// <summary>
        /// The messages are looked up in the language table when the object is built, with the
        /// Chinese text as the fallback.
        /// </summary>
        private readonly string cancelSuccess = CustomTransform.GetLanguageStringDefault("UploadCancelled", Frm_CorrectionConfig.HsLangTable, "已成功取消");
        private readonly string readFaild = CustomTransform.GetLanguageStringDefault("ReadCabinetIDFaild", Frm_CorrectionConfig.HsLangTable, "回读失败");
        private readonly string readSuccess = CustomTransform.GetLanguageStringDefault("ReadCabinetIDOK", Frm_CorrectionConfig.HsLangTable, "回读成功");
        #endregion

        #region 进度条百分比进度参数
        /// <summary>
        /// Byte total for the current screen. For example, 256 by 128 pixels at 32 bytes gives
        /// 1048576, which fits in an int.
        /// </summary>
        private int _totalGetBytes = 0;
        private int _currentGetBytes = 0;
        #endregion

        #endregion
    }
}
