/*
 * Runs coefficient uploads on a background thread, reporting progress through events and the
 * outcome through a ResultData callback. BaseCoefUpload keeps the shared settings, a stopped flag
 * and composite hooks that by default do nothing or return an empty iterator. BaseSingleCoefUpload
 * takes the first entry of the coefficient dictionary. Start runs Run on a new thread, and Run
 * calls Upload for each coefficient. Upload validates the screen, resolves port addresses, waits
 * for a free scanner, calls the subclass WriteCoefs and blocks until _uploadEvent is signalled.
 * Run hands _resultData to the callback on every exit. CoefUploadFactory picks the uploader by
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CorrectionCommand;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using SyveTra.LctCommon;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Other.Iterator;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew
{
    /// <summary>
    /// 系数上传基抽象类，基于iterator + composite设计,下诉子类继承
    /// composite -> CompositeCoefUpload-> 作为list的封装，继承自BaseCoefUpload
    /// </summary>
    public abstract class BaseCoefUpload : ICorrectionCommand
    {
        /// <summary>
        /// The composite subscribes its own handler to this event on each child, so child
        /// percentages are forwarded to its listeners.
        /// </summary>
        public event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;

        /// <summary>
        /// Carries text messages, such as the elapsed-time report raised at the end of a run.
        /// </summary>
        public event CoefUploadProcessingInfoEventHandler CoefUploadProcessingInfo;

        public event CoefUploadProcessingEventHandler CoefUploadProcessing;

        protected ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// The composite passes this mode to CoefUploadFactory inside InitCoef, so it must be set
        /// before InitCoef is called.
        /// </summary>
        protected UploadMode _uploadMode = UploadMode.SerialPort;

        protected CustomType _customType;

        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;
            }
        }

        public CustomType CustomType
        {
            set
            {
                _customType = value;
            }
        }

        public UploadMode UploadMode
        {
            set
            {
                _uploadMode = value;
            }
        }

        /// <summary>
        /// Starts true, so a new uploader reports itself as stopped. It is volatile so that a value
        /// written by Start or Stop is seen by threads that read it through IsStopped.
        /// </summary>
        protected volatile bool _isStopped = true;

        protected bool _isUseExtendScreen;

        public bool IsUseExtendScreen
        {
            get { return _isUseExtendScreen; }
            set
            {
                _isUseExtendScreen = value;
            }
        }
        /// <summary>
        /// When true, Upload sends to a single broadcast sender and port address instead of the
        /// display's own port list, and checks the scanner through the first coefficient block's
        /// ScanBdInfo.
        /// </summary>
        protected bool _isBoardcast;

        public bool IsBoardcast
        {
            get { return _isBoardcast; }
            set
            {
                _isBoardcast = value;
            }
        }

        protected BaseCoefUpload()
        {

        }

        /// <summary>
        /// Composite hooks: the base leaves Add and Remove empty and returns a NullIterator, which
        /// CompositeCoefUpload uses as the marker for an iterator it has not built yet.
        /// </summary>
        protected virtual void Add(BaseCoefUpload coefUpload)
        { }

        protected virtual void Remove(BaseCoefUpload coefUpload)
        { }

        protected virtual Iterator<BaseCoefUpload> CreateIterator()
        { return new NullIterator<BaseCoefUpload>(); }

        /// <summary>
        /// Stores the dictionary as given; BaseSingleCoefUpload overrides this to keep only the
        /// first entry.
        /// </summary>
        public virtual void InitCoef(Dictionary<byte, List<BaseCoef>> coefDic)
        {
            _coefDic = coefDic;
        }


        protected void OnCoefUploadProcessingInfo(object sender, CoefUploadProcessingInfoEventArgs e)
        {
            if (CoefUploadProcessingInfo != null)
            { CoefUploadProcessingInfo(sender, e); }
        }

        /// <summary>
        /// Maps a byte key to a list of coefficients; the composite gives each key's list to its
        /// own single uploader.
        /// </summary>
        protected Dictionary<byte, List<BaseCoef>> _coefDic;

        /// <summary>
        /// Holds the latest outcome written by the upload steps; it is passed to _resultFunc when a
        /// run ends.
        /// </summary>
        protected ResultData _resultData;

        protected Action<ResultData> _resultFunc;

        public virtual bool IsStopped()
        {
            return _isStopped;
        }

        public virtual void Start()
        {
            _isStopped = false;
        }

        public virtual void Stop()
        {
            _isStopped = true;
        }

        /// <summary>
        /// Command entry point; it only calls Start, so it behaves exactly like Start in every
        /// subclass.
        /// </summary>
        public void Execute()
        {
            Start();
        }

        public void SetUploadResultMethod(Action<ResultData> func)
        {
            _resultFunc = func;
        }

        /// <summary>
        /// Environment.TickCount taken at start; subtracting it from the tick count at the end
        /// gives the elapsed milliseconds that are reported.
        /// </summary>
        protected int _startTimeTick;

        public virtual void OnCoefUploadProcessing(object sender, CoefUploadProcessingEventArgs e)
        {
            if (CoefUploadProcessing != null)
            {
                CoefUploadProcessing(sender, e);
            }
        }

        public virtual void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            if (CoefUploadPercentChanged != null)
            {
                CoefUploadPercentChanged(sender, e);
            }
        }
    }

    /// <summary>
    /// 用于区分类型用途，A用于上传稳定性差异，造成问题;B用于重构上传增加编码;
    /// 功能划分为:系数压缩、系数上传、端口地址判断、接收板是否被占用、多线程交互通信、重复发送机制等
    /// </summary>
    public abstract class BaseSingleCoefUpload : BaseCoefUpload
    {
        /// <summary>
        /// The composite sets this to false so the child raises no 0 or 100 percent events and no
        /// elapsed-time message of its own, and the composite reports them once for the whole
        /// upload.
        /// </summary>
        public bool UseSelfPercentInfo
        {
            set
            {
                _useSelfPercentInfo = value;
            }
        }

        /// <summary>
        /// Created only on the first InitSingleCoefUploadImp call, from the coefficient type and
        /// _customType.
        /// </summary>
        protected SingleCoefUploadImp.ISingleCoefUploadImp _uploadTypeImp;

        private bool _useSelfPercentInfo = true;

        protected string _commPort = string.Empty;

        public string CommPort
        {
            get { return _commPort; }
            set
            {
                _commPort = value;
            }
        }

        /// <summary>
        /// Index in _coefs of the coefficient being uploaded; -1 before the first one.
        /// </summary>
        protected int _currentCoefIndex = -1;

        /// <summary>
        /// Progress share of one coefficient, 1 / count: with 4 coefficients, each is 0.25 of the
        /// whole.
        /// </summary>
        protected float _currentPercentBase = 1.0f;

        //独立线程
        protected Thread _workThread;

        //由于作为iterator设计一个组件类型只允许连续的generic coefs, specified by byte Key
        protected byte _nowUploadIndexForCompsite;

        //reset coef list specified by byte Key
        protected List<BaseCoef> _coefs;

        protected List<ScreenPortAddrInfo> _screenPortInfos;

        public List<ScreenPortAddrInfo> ScreenPortInfos
        {
            get { return _screenPortInfos; }
            set
            {
                _screenPortInfos = value;
            }
        }

        protected ScanBoardRegionInfo _curScanBdInfo;

        /// <summary>
        /// Auto-reset, so one Set releases one WaitOne. Upload resets it before WriteCoefs so that
        /// a signal left from an earlier coefficient does not end the next wait.
        /// </summary>
        protected AutoResetEvent _uploadEvent = new AutoResetEvent(false);

        protected SingleCoefUploadStrategy.ISingleCoefUploadStrategy _uploadStrategy;

        protected SingleCoefCompressStrategy.ISingleCoefCompressStrategy _compressStrategy;

        /// <summary>
        /// Becomes Upload's return value after the wait. Upload forces it to false on timeout;
        /// otherwise it keeps whatever value the write path left.
        /// </summary>
        protected bool _uploadReturnFlag;

        protected CoefType2 _coefType;

        protected ILEDDisplayInfo _ledDisplay;

        protected BaseSingleCoefUpload(UploadMode uploadMode)
        {
            _uploadMode = uploadMode;
        }

        /// <summary>
        /// Subclass hooks that Upload calls in order: BeforeWriteCoefs, then WriteCoefs, then
        /// AfterWriteCoefs. Unless _uploadEvent is set after WriteCoefs, Upload waits out its full
        /// 30-minute timeout before AfterWriteCoefs.
        /// </summary>
        protected abstract void WriteCoefs(in BaseCoef coef);

        protected abstract SingleCoefUploadStrategy.ISingleCoefUploadStrategy GetSingleCoefUploadStrategy();

        protected abstract SingleCoefCompressStrategy.ISingleCoefCompressStrategy GetSingleCoefCompressStrategy();

        protected abstract void BeforeWriteCoefs(in BaseCoef coef);

        protected abstract void AfterWriteCoefs(in BaseCoef coef);

        /// <summary>
        /// A later call with another type keeps the first implementation. _customType must be set
        /// before the first call because the factory reads it.
        /// </summary>
        public void InitSingleCoefUploadImp(CoefType2 type)
        {
            if (_uploadTypeImp == null)
            {
                _uploadTypeImp = SingleCoefUploadImpFactory.GetImplement(type, _customType);
            }
        }

        /// <summary>
        /// Keeps only the first key and list; ElementAt(0) throws on an empty dictionary. The
        /// composite always passes a dictionary with exactly one entry.
        /// </summary>
        public override void InitCoef(Dictionary<byte, List<BaseCoef>> coefDic)
        {
            _nowUploadIndexForCompsite = coefDic.Keys.ElementAt(0);
            _coefs = coefDic.Values.ElementAt(0);
        }
        /// <summary>
        /// Aborts any earlier worker before creating a new one. The new thread is marked as
        /// background, so it does not keep the process alive. The stopped flag is cleared by
        /// base.Start only after the thread has been started.
        /// </summary>
        public override void Start()
        {
            if (_workThread != null)
            {
                _workThread.Abort();
                _workThread = null;
            }

            _workThread = new Thread(Run);
            _workThread.IsBackground = true;
            if (_workThread.ThreadState != ThreadState.Running)
            {
                _workThread.Start();
            }

            base.Start();
        }

        /// <summary>
        /// Aborts the worker only when its state is Running, then drops the reference and sets the
        /// stopped flag.
        /// </summary>
        public override void Stop()
        {
            if (_workThread != null && _workThread.ThreadState == ThreadState.Running)
            {
                _workThread.Abort();
            }
            _workThread = null;

            base.Stop();
        }

        protected virtual void Run()
        {
            try
            {
                // The 0 percent event and the start tick are produced only when this uploader
                // reports its own progress.
                if (_useSelfPercentInfo)
                {
                    _startTimeTick = Environment.TickCount;
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(0));
                }

                // With an empty list this float division gives infinity rather than throwing, and
                // the loop below then does nothing.
                _currentPercentBase = 1.0f / _coefs.Count;

                // In broadcast operation mode the screen lock switch command is sent first. If it
                // fails, the run ends with a ResultsFail result and no upload, and the finally
                // block still reports that result.
                if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Boadcast
                    && !CorrectionGlobal.SendAllScreenLockSwitchCmd(_serverProxy, false, 0, CorrectionGlobal.PhysicalDisplayInfo_Comb.LedInfoDic))
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.ResultsFail,
                        ResultMsg = NetFreamResults.NetFreamCreateError.ToString()
                    };
                    return;
                }

                //loop over single screen element for upload
                for (int i = 0; i < _coefs.Count; i++)
                {
                    _currentCoefIndex = i;

                    // Stops at the first coefficient that fails; Upload has already stored the
                    // reason in _resultData for the finally block to report.
                    if (!Upload(_coefs[i]))
                    { return; }
                }

                // The 100 percent event is skipped when the result says the reply message was not
                // processed.
                if (_useSelfPercentInfo && _resultData.ReplyPackageResult !=
                    ReplyPackageResult.ResultOkAndReturnMessageNotProcessed)
                {
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                }

                if (_useSelfPercentInfo)
                {
                    int endTimeTick = Environment.TickCount;
                    OnCoefUploadProcessingInfo(this,
                            new CoefUploadProcessingInfoEventArgs("本次上传共耗时:" + (endTimeTick - _startTimeTick).ToString() + "毫秒"));
                }
            }
            catch (Exception exc) //任何异常均应当引起调用方关注
            {
                // Any exception becomes an OperatesFail result that carries the exception message.
                SystemLogCtrl.Error(exc.Message);
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.OperatesFail,
                    ResultMsg = exc.Message
                };
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns, so the
                // callback receives one result per run.
                UploadResultHandle();
            }
        }

        protected virtual bool Upload(in BaseCoef coef)
        {
            try
            {
                // Stores the coefficient's type, display and port name on the instance so the
                // steps below and the subclass hooks can use them. A null LedScreenInfo or screen
                // throws, and the catch below turns that into OperatesFail.
                _coefType = coef.GetCoefType();
                _ledDisplay = coef.LedScreenInfo.lEDDisplayInfo;
                _commPort = coef.LedScreenInfo.screen.CommPortName;

                if (_ledDisplay == null)
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.ResultsFail,
                        ResultMsg = @"屏信息为空！"
                    };
                    return false;
                }

                Point position = _ledDisplay.GetScreenPosition();
                Size screenSize = _ledDisplay.GetScreenSize();

                // A zero width or height fails the coefficient before any port lookup.
                if (screenSize.Height == 0 || screenSize.Width == 0)
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.ResultsFail,
                        ResultMsg = @"屏大小为0！"
                    };
                    return false;
                }

                // Broadcast uses one entry holding the broadcast sender and port addresses;
                // otherwise the display fills the port list itself.
                if (_isBoardcast)
                {
                    _screenPortInfos = new List<ScreenPortAddrInfo>();
                    ScreenPortAddrInfo portInfo = new ScreenPortAddrInfo
                    {
                        SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                        PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS
                    };
                    _screenPortInfos.Add(portInfo);
                }
                else
                {
                    _ledDisplay.GetScreenPortAddrInfo(out _screenPortInfos);
                }
                
                // A null or empty port list fails the coefficient before any write starts.
                if (ScreenPortInfos == null || ScreenPortInfos.Count <= 0)
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.ResultsFail,
                        ResultMsg = @"获取屏体端口地址信息列表失败！"
                    };
                    return false;
                }

                List<SelectedAreaCoefs> coefs = coef.Coefs;

                // The subclass's BeforeWriteCoefs runs before the strategy's before-step, and both
                // run before the scanner check.
                BeforeWriteCoefs(in coef);

                _uploadStrategy = GetSingleCoefUploadStrategy();
                // The strategy may be null, in which case its before and after steps are skipped.
                _uploadStrategy?.ExecuteBeforeWriteCoefsStrategy(this, _uploadTypeImp, _ledDisplay, ScreenPortInfos);

                // Waits for the scanner to become free, passing fixed timing arguments. In
                // broadcast mode it checks the scan board of the first coefficient block, which
                // fails on an empty Coefs list; otherwise it checks the whole port.
                ResultData rstData = _isBoardcast ? 
                    CorrectionGlobal.CheckScannerIsFree(ServerProxy, _commPort, coefs[0].ScanBdInfo, 60000, 100, 500) 
                    : CorrectionGlobal.CheckOneComScannerIsFree(_serverProxy, _commPort, 60000, 100, 500);
                // Any result other than ResultOk is stored as the outcome and stops this
                // coefficient.
                if (rstData.ReplyPackageResult != ReplyPackageResult.ResultOk)
                {
                    _resultData = rstData;
                    return false;
                }

                _compressStrategy = GetSingleCoefCompressStrategy();

                _uploadEvent.Reset();
                WriteCoefs(in coef);

                // WaitOne takes milliseconds, so 1800000 is 30 minutes. On timeout the result
                // becomes ResultOutTime and the flag false, but the after hooks below still run.
                if (!_uploadEvent.WaitOne(1800000))
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.ResultOutTime,
                        ResultMsg = @"上传系数等待超时！"
                    };
                    _uploadReturnFlag = false;
                }

                AfterWriteCoefs(in coef);

                _uploadStrategy?.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp, _ledDisplay, ScreenPortInfos);
                return _uploadReturnFlag;
            }
            catch(Exception exc) 
            {
                // Logs the full exception text, while the result carries a generic message that
                // points to the system log.
                SystemLogCtrl.Error(exc.ToString());
                _resultData = new ResultData
                { 
                    ReplyPackageResult = ReplyPackageResult.OperatesFail,
                    ResultMsg = @"上传发生异常！(详细信息请查看系统日志)"
                };
                return false;
            }
        }

        /// <summary>
        /// The composite registers its SingleUploadResult here, so for a child this passes control
        /// back to the composite.
        /// </summary>
        protected virtual void UploadResultHandle()
        {
            if (_resultFunc != null)
                _resultFunc(_resultData);
        }

    }

    class CoefUploadFactory
    {
        /// <summary>
        /// 系数上传factory
        /// </summary>
        /// <param name="mode">上传模式: 串口or网口(快速or稳定)</param>
        /// <returns></returns>
        internal static BaseSingleCoefUpload GetCoefUpload(UploadMode mode)
        {
            BaseSingleCoefUpload baseSingleCoefUpload = null;

            // NetPort gives the fast uploader and SerialPort the stable one; any other mode
            // returns null.
            switch(mode)
            {
                case UploadMode.NetPort:
                    baseSingleCoefUpload = new FastSingleCoefUpload();
                    break;

                case UploadMode.SerialPort:
                    baseSingleCoefUpload = new StableSingleCoefUpload();
                    break;
            }

            return baseSingleCoefUpload;
        }
    }
}
