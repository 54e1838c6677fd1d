/*
 * Uploads one list of coefficient sets on a background thread, one set after another. Start
 * replaces any earlier thread with one running Run, which optionally reports progress, unlocks
 * screen refresh in larger mode, then calls Upload per set until one fails. Upload checks screen
 * info and ports, runs the before-write hooks, waits for a free scanner, calls the abstract
 * WriteCoefs and blocks on an event for up to 30 minutes, then runs the after-write hooks. Run
 * always ends by handing _resultData to the result callback.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CorrectionCommand;
using SyveTra.GigabitSystem.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.BrightnessManager.Correction;
using SyveTra.ExtendScreen.Common;
using SyveTra.GigabitSystem.BrightnessManager.Common;
using static SyveTra.GigabitSystem.BrightnessManager.Common.BrightnessCorrectionEnum;
using Nova.Lct.Framework.Common.Other.Iterator;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Message.Common;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew
{
    /// <summary>
    /// 上传基类
    /// </summary>
    public abstract class BaseSingleCoefUpload : BaseCoefUpload
    {

        /// <summary>
        /// Derived classes do the actual write here. Upload resets _uploadEvent just before this
        /// call and then waits on it, so the write path must Set the event and put its outcome in
        /// _uploadReturnFlag.
        /// </summary>
        protected abstract void WriteCoefs(in BaseCoef coef);

        /// <summary>
        /// When false, Run skips its own 0% and 100% events and its elapsed-time message; the
        /// composite sets this so it can report for the whole group.
        /// </summary>
        private bool _useSelfPercentInfo = true;
        public bool UseSelfPercentInfo
        {
            set
            {
                _useSelfPercentInfo = value;
            }
        }

        protected string _commPort = string.Empty;
        /// <summary>
        /// 串口号
        /// </summary>
        public string CommPort
        {
            get
            {
                return _commPort;
            }
            set
            {
                _commPort = value;
            }
        }

        protected SingleCoefUploadImp.ISingleCoefUploadImp _uploadTypeImp = null;

        /// <summary>
        /// 初始化上传类型实现类,根据需要
        /// </summary>
        /// <param name="type"></param>
        public void InitSingleCoefUploadImp(CoefType2 type)
        {
            // Only the first call creates the implementation. Later calls are ignored even with
            // another type, and the custom type set at that moment is the one used.
            if ((_uploadTypeImp == null))
            {
                _uploadTypeImp = SingleCoefUploadImp.SingleCoefUploadImpFactory.GetImplement(type, _customType);
            }
        }

        protected SingleCoefUploadStrategy.ISingleCoefUploadStrategy _uploadStrategy = null;

        protected SingleCoefCompressStrategy.ISingleCoefCompressStrategy _compressStrategy = null;

        /// <summary>
        /// 上传线程对象
        /// </summary>
        protected Thread _workThread = null;

        /// <summary>
        /// 当前上传的系数位置
        /// </summary>
        protected int _currentCoefIndex = -1;

        /// <summary>
        /// 当前上传系数的基数比例
        /// </summary>
        protected float _currentPercentBase = 1;

        /// <summary>
        /// 用于组合上传的，当前要组合的项
        /// </summary>
        protected byte _nowUploadIndexForCompsite = 0;//用作求余内存只用8个字节

        /// <summary>
        /// 待上传的系数的集合(上传的方式这个可能有所改变，需要修改一下)
        /// </summary>
        protected List<BaseCoef> _coefs = null;

        /// <summary>
        /// 上传返回标记
        /// </summary>
        protected bool _uploadReturnFlag = false;

        protected BaseSingleCoefUpload(UploadMode uploadMode)
        {
            _uploadMode = uploadMode;
        }

        /// <summary>
        /// 初始化系数的方法
        /// </summary>

        public override void InitCoef(Dictionary<byte, List<BaseCoef>> coefDic)
        {
            // Only the first entry is used: its key goes to _nowUploadIndexForCompsite and its
            // list to _coefs. An empty dictionary makes ElementAt throw
            // ArgumentOutOfRangeException; the composite passes a one-entry dictionary.
            _nowUploadIndexForCompsite = coefDic.Keys.ElementAt(0);
            _coefs = coefDic.Values.ElementAt(0);
        }

        protected List<ScreenPortAddrInfo> _screenPortInfos = null;

        public List<ScreenPortAddrInfo> ScreenPortInfos
        {
            get { return _screenPortInfos; }
            set { _screenPortInfos = value; }
        }

        /// <summary>
        /// Created unsignaled. AutoResetEvent clears itself when it releases a waiter, so each Set
        /// satisfies one WaitOne.
        /// </summary>
        protected AutoResetEvent _uploadEvent = new AutoResetEvent(false);

        protected ScanBoardRegionInfo _curScanBdInfo = null;

        /// <summary>
        /// 开始上传过程
        /// </summary>
        public override void Start()
        {
            // An earlier worker thread is aborted and dropped before a new one is made, so this
            // object only tracks the newest thread.
            if (_workThread != null)
            {
                _workThread.Abort();
                _workThread = null;
            }
            _workThread = new Thread(Run);
            // A background thread, so an unfinished upload does not keep the process alive at
            // exit.
            _workThread.IsBackground = true;
            // 确保线程只被执行一次
            if (_workThread.ThreadState != System.Threading.ThreadState.Running)
            {
                _workThread.Start();
            }
            base.Start();
        }

        public override void Stop()
        {
            if (_workThread != null && _workThread.ThreadState == System.Threading.ThreadState.Running)
            {
                _workThread.Abort();
            }
            _workThread = null;
            base.Stop();
        }

        /// <summary>
        /// 运行线程
        /// </summary>
        protected virtual void Run()
        {
            try
            {
                if (_useSelfPercentInfo)
                {
                    _startTimeTick = Environment.TickCount;
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(0));
                }

                // Each set's share of the whole run; for example, 4 sets give 0.25 each.
                _currentPercentBase = 1.0f / _coefs.Count;
                if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.LargerMode)
                {
                    // In larger mode, every screen gets the lock-switch command with false before
                    // any write. If that fails, the run ends with UnknownError and the
                    // SendDataTimeOut text, and the finally block still reports it.
                    if (!CorrectionGlobal.SendAllScreenLockSwitchCmd(_serverProxy, false, 0, CorrectionGlobal.PhysicalDisplayInfo_Comb.LedInfoDic))//先开启所有屏的刷新
                    {
                        _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.UnknownError, ResultMsg = NetFreamResults.SendDataTimeOut.ToString() };
                        return;
                    }
                }

                // Sets go in list order, and the loop stops at the first set whose Upload returns
                // false, leaving the later sets unsent.
                for (int i = 0; i < _coefs.Count; i++)
                {
                    _currentCoefIndex = i;
                    if (!Upload(_coefs[i]))
                        return;
                }

                #region 进度条已经修改到 下载开始之前

                if (_useSelfPercentInfo && _resultData.ReplyPackageResult != ReplyPackageResult.DownloadingError)
                {
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                }
                if (_useSelfPercentInfo)
                {
                    int endTimeTick = Environment.TickCount;
                    // Elapsed time is the TickCount difference in milliseconds; for example, a
                    // start of 1000 and an end of 4500 gives 3500.
                    OnCoefUploadProcessingInfo(this, new CoefUploadProcessingInfoEventArgs("本次上传共耗时:" + (endTimeTick - _startTimeTick).ToString() + "毫秒"));
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception from the lock-switch call or the loop becomes a DealDataError
                // result carrying the exception message.
                Debug.WriteLine(ex.Message);
                Log.LogException(ex);
                _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.DealDataError,ResultMsg = ex.Message };
            }
            finally
            {
                // Runs on every exit path, including the early returns above, so the result
                // callback is called at the end of each run, on the worker thread.
                UploadResultHandle();
            }
        }

        /// <summary>
        /// 策略接口
        /// </summary>
        protected ILEDDisplayInfo _ledDisplay = null;
        protected CoefType2 _coefType = CoefType2.UnKnown;
        /// <summary>
        /// 具体的上传过程
        /// </summary>
        /// <param name="coef"></param>
        protected virtual bool Upload(in BaseCoef coef)
        {
            try
            {
                #region 确定需要准备的数据
                // Type, display and port name are read from each set in turn and kept in fields,
                // so the hooks and WriteCoefs see the values of the set being sent.
                _coefType = coef.GetCoefType();
                _ledDisplay = coef.LedScreenInfo.lEDDisplayInfo;
                _commPort = coef.LedScreenInfo.screen.CommPortName;

                if (_ledDisplay == null)
                {
                    _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.UnknownError, ResultMsg = "屏信息为空！" };
                    return false;
                }

                Point p = _ledDisplay.GetScreenPosition();
                Size s = _ledDisplay.GetScreenSize();
                if (s.Height == 0 || s.Width == 0)
                {
                    _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.UnknownError, ResultMsg = "屏大小为0！" };
                    return false;
                }

                // Broadcast mode sends to a single target built from the broadcast sender and port
                // addresses instead of the screen's own port list.
                if (_isBoardcast)
                {
                    _screenPortInfos = new List<ScreenPortAddrInfo>();
                    ScreenPortAddrInfo screenPortAddrInfo = new ScreenPortAddrInfo()
                    {
                        SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                        PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS
                    };
                    _screenPortInfos.Add(screenPortAddrInfo);
                }
                else
                {
                    _ledDisplay.GetScreenPortAddrInfo(out _screenPortInfos);
                }

                // A null or empty port list means there is nowhere to send, so the set fails.
                if (ScreenPortInfos == null || !(ScreenPortInfos.Count > 0))
                {
                    _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.UnknownError, ResultMsg = "获取屏体端口地址信息列表失败！" };
                    return false;
                }

                List<SelectedAreaCoefs> coefs = coef.Coefs;
                #endregion

                #region 利用策略模式做个性化处理
                // The derived hook runs before the strategy's before-write step. After the write
                // the same order holds: AfterWriteCoefs first, then the strategy.
                BeforeWriteCoefs(in coef);
                #endregion

                _uploadStrategy = GetSingleCoefUploadStrategy();
                if (_uploadStrategy != null)
                {
                    _uploadStrategy.ExecuteBeforeWriteCoefsStrategy(this, _uploadTypeImp, _ledDisplay, ScreenPortInfos);
                }

                #region 上传系数
                // Broadcast mode checks the scanner of the first selected area, so Coefs needs at
                // least one entry there; otherwise the check covers the single comm port. A reply
                // other than Successful becomes the set's result.
                ResultData crt = _isBoardcast ? CorrectionGlobal.CheckScannerIsFree(ServerProxy, _commPort, coefs[0].ScanBdInfo, 60000, 100, 500)
                    : CorrectionGlobal.CheckOneComScannerIsFree(_serverProxy, _commPort, 60000, 100, 500);
                if (crt.ReplyPackageResult != ReplyPackageResult.Successful)
                {
                    _resultData = crt;
                    // Sets the event; it is reset before the next write, so the next WaitOne
                    // waits for that write.
                    _uploadEvent.Set();
                    return false;
                }

                _compressStrategy = GetSingleCoefCompressStrategy();
                // Cleared before WriteCoefs so that a Set left over from an earlier set cannot end
                // the wait for this one.
                _uploadEvent.Reset();
                WriteCoefs(in coef);

                // Waits up to 1,800,000 ms, which is 30 minutes. On timeout the set fails with
                // WaitTimeout, but the after-write steps below still run.
                if (!_uploadEvent.WaitOne(1800000))
                {
                    _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.WaitTimeout, ResultMsg = "上传系数等待超时！" };
                    _uploadReturnFlag = false;
                }
                #endregion

                AfterWriteCoefs(in coef);
                if (_uploadStrategy != null)
                {
                    _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp, _ledDisplay, ScreenPortInfos);
                }
                // True only if the write side set _uploadReturnFlag; this class itself only sets
                // it to false.
                return _uploadReturnFlag;
            }
            catch (Exception e)
            {
                // An exception here is logged and reported as DealDataError, and the after-write
                // steps are skipped.
                Log.LogException(e);
                _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.DealDataError, ResultMsg = "上传发生异常！(详细信息请查看系统日志)" };
                return false;
            }
        }

        /// <summary>
        /// 写入系数前准确的准备工作，用作多态模式下，默认为空模式，如同Vs中const模式下的空方法。
        /// </summary>
        /// <param name="coef"></param>
        protected abstract void BeforeWriteCoefs(in BaseCoef coef);
        /// <summary>
        /// 写入系数后的收尾工作
        /// </summary>
        protected abstract void AfterWriteCoefs(in BaseCoef coef);
        protected abstract SingleCoefUploadStrategy.ISingleCoefUploadStrategy GetSingleCoefUploadStrategy();

        protected abstract SingleCoefCompressStrategy.ISingleCoefCompressStrategy GetSingleCoefCompressStrategy();

        /// <summary>
        /// 上传结果处理
        /// </summary>
        protected virtual void UploadResultHandle()
        {
            if (_resultFunc != null)
            {
                _resultFunc(_resultData);
            }
        }
    }
}
