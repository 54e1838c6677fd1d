using BrightDarkLineFileOperate;
using Nova.Correct.CommonEnum;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using ScanBoardConfig;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    /// <summary>
    /// Coef uploading base class.
    /// </summary>
    internal abstract class BaseSingleCoefUpload : BaseCoefUpload
    {
        #region Fields

        /// <summary>
        /// Indicating wether using self percent info.
        /// </summary>
        private bool _useSelfPercentInfo = true;

        /// <summary>
        /// Port name of valid port.
        /// </summary>
        protected string _commPort = string.Empty;

        /// <summary>
        /// Implementation of single coef upload implementation.
        /// </summary>
        protected ISingleCoefUploadImp _uploadTypeImp = null;

        /// <summary>
        /// Working thread of coef upload.
        /// </summary>
        protected Thread _workThread = null;

        /// <summary>
        /// Current index of coef in a LEDScreenInfo.
        /// </summary>
        protected int _currentCoefIndex = -1;

        /// <summary>
        /// Current percent base of com upload a coef.
        /// </summary>
        protected float _currentPercentBase = 1.0F;

        /// <summary>
        /// In the case of composite upload in the index of composite upload.
        /// </summary>
        protected byte _nowUploadIndexForCompsite = 0;

        /// <summary>
        /// Cof used to be uploaded to LED display controller.
        /// </summary>
        protected List<BaseCoef> _coefs = null;

        /// <summary>
        /// Port addr info.
        /// </summary>
        protected List<ScreenPortAddrInfo> _screenPortInfos = null;

        /// <summary>
        /// Coef upload event.
        /// </summary>
        protected System.Threading.AutoResetEvent _uploadEvent = new 
            System.Threading.AutoResetEvent(false);

        /// <summary>
        /// Information of scan board which be currently writing coef.
        /// </summary>
        protected ScanBoardRegionInfo _curScanBdInfo = null;

        /// <summary>
        /// Single coef upload strategy.
        /// </summary>
        protected ISingleCoefUploadStrategy _uploadStrategy = null;

        /// <summary>
        /// Single coef compress strategy.
        /// </summary>
        protected ISingleCoefCompressStrategy _compressStrategy = null;

        /// <summary>
        /// Indicating wether upload complete without error.
        /// </summary>
        protected bool _uploadReturnFlag = false;

        /// <summary>
        /// Coefficient type of this upload.
        /// </summary>
        protected CoefType2 _coefType = CoefType2.UnKnown;

        /// <summary>
        /// LED display info of this upload.
        /// </summary>
        protected ILEDDisplayInfo _ledDisplay = null;

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="uploadMode"></param>
        protected BaseSingleCoefUpload(UploadMode uploadMode)
        {
            _uploadMode = uploadMode;
        }

        #region Properties

        /// <summary>
        /// Indicating wether using self percent info.
        /// </summary>
        internal bool UseSelfPercentInfo
        {
            set
            {
                _useSelfPercentInfo = value;
            }
        }

        /// <summary>
        /// Port name of valid port.
        /// </summary>
        internal string CommPort
        {
            get { return _commPort; }
            set { _commPort = value; }
        }

        /// <summary>
        /// Port addr info.
        /// </summary>
        internal List<ScreenPortAddrInfo> ScreenPortInfos
        {
            set 
            {
                _screenPortInfos = value;
            }
            get
            {
                return _screenPortInfos;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Init single coef upload imp.
        /// </summary>
        /// <param name="type"></param>
        internal void InitSingleCoefUploadImp(CoefType2 type)
        {
            if(null == _uploadTypeImp)
            {
                _uploadTypeImp = SingleCoefUploadImpFactory.GetImplement(type, _customType);
            }
        }

        /// <summary>
        /// Coefs used to be uploaded to LED display controller.
        /// </summary>
        /// <param name="coefDic">Coefs to be uploaded. The first parameter represent an index
        /// in composite upload, it used to decide the order of uploads. The second 
        /// parameter represent coefs to be uploaded.</param>
        internal override void InitCoef(Dictionary<byte, List<BaseCoef>> coefDic)
        {
            // Only the first entry is used; the composite always passes a dictionary holding
            // exactly one entry, whose key picks the base address and coef size for this part.
            _nowUploadIndexForCompsite = coefDic.Keys.ElementAt(0);
            _coefs = coefDic.Values.ElementAt(0);
        }

        /// <summary>
        /// Execute coef upload.
        /// </summary>
        internal override void Start()
        {
            // Any previous worker is aborted before a new one is made, so one instance never runs
            // two uploads at once.
            if (null != _workThread)
            {
                _workThread.Abort();
                _workThread = null;
            }
            _workThread = new Thread(Run);
            _workThread.IsBackground = true;
            if (ThreadState.Running != _workThread.ThreadState)
            {
                _workThread.Start();
            }
            base.Start();
        }

        /// <summary>
        /// Stop coef upload.
        /// </summary>
        internal override void Stop()
        {
            // Only a thread in the Running state is aborted; a worker that is blocked waiting is
            // in WaitSleepJoin and is left to finish, though the reference is dropped either way.
            if (null != _workThread && _workThread.ThreadState == ThreadState.Running)
            {
                _workThread.Abort();
            }
            _workThread = null;
            base.Stop();
        }

        /// <summary>
        /// Write the actual coefs content before switching coefficients.
        /// For example：If the upload protocol is the old point-by-point protocol and the coefficient is a 2D correction coefficient,
        /// the call </br>
        /// _uploadTypeImp.BeforeWriteCoefs(_uploadObject, _screenPortInfos, coef.Coefs);</br>
        /// </summary>
        /// <param name="coef"></param>
        /// <returns></returns>
        protected abstract void BeforeWriteCoefs(in BaseCoef coef);

        /// <summary>
        /// Open the point-by-point function of the manager after switching coefficients，
        ///  the 0x52 command is IsPBP = true and the 0x40 command is AfterWriteCoefs(in coef, true)
        /// </summary>
        /// <param name="coef"></param>
        /// <returns></returns>
        protected abstract void AfterWriteCoefs(in BaseCoef coef);

        /// <summary>
        /// Upload coefs.
        /// </summary>
        protected virtual void Run()
        {
            try
            {
                if (_useSelfPercentInfo)
                {
                    _startTimeTick = System.Environment.TickCount;
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(0));
                }
                // Each coef gets an equal share of the progress bar, for example 4 coefs give 0.25
                // each. An empty _coefs list gives infinity here and the loop below does nothing.
                _currentPercentBase = 1.0f / _coefs.Count;
                //如果是点对点模式，发送屏幕进入调试模式，否则容易导致系数下不去
                if(CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.InPointMode)
                {
                    // In point mode the screen is first switched out of lock; if that fails, no
                    // coef is written and the failure result is reported from the finally block.
                    if (new Correction.CorrectionManager(_serverProxy).SendAllScreenLockSwitchCmd
                        (false, 0, CorrectionGlobal.PhysicalDisplayInfo_Comb.LedInfoDic) == false)
                    {
                        _resultData = new ResultData
                        {
                            ReplyPackageResult = ReplyPackageResult.Fail,
                            ResultMsg = NetFreamResults.SettingScreenOperateModeFailure.ToString(),
                        };
                        return;
                    }
                }

                for (int i = 0; i < _coefs.Count; ++i)
                {
                    _currentCoefIndex = i;

                    // The first coef that fails stops the run; _resultData already holds the
                    // reason set inside Upload.
                    if (Upload(_coefs[i]) == false)
                    {
                        return;
                    }
                }

                // _resultData is read here without a null check; it must have been set by the last
                // Upload.
                if (_useSelfPercentInfo && _resultData.ReplyPackageResult != ReplyPackageResult.CorrectionCancelled)
                {
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                }
                if (_useSelfPercentInfo)
                {
                    int tick = System.Environment.TickCount;
                    OnCoefUploadProcessingInfo(this, new CoefUploadProcessingInfoEventArgs("本次上传共耗时:" +
                        (tick - _startTimeTick).ToString() + "毫秒"));
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = ex.Message
                };
            }
            finally
            {
                // The result callback is always invoked exactly once per run, on success, failure
                // or exception alike.
                UploadResultHandle();
            }
        }

        /// <summary>
        /// Upload coef.
        /// </summary>
        /// <param name="coef"></param>
        /// <returns></returns>
        protected virtual new bool Upload(in BaseCoef coef)
        {
            try
            {
                #region get area and port info

                // These fields are kept on the instance because the strategy and WriteCoefs read
                // them after this method sets them.
                _coefType = coef.GetCoefType();
                _ledDisplay = coef.LedScreenInfo.lEDDisplayInfo;
                _commPort = coef.LedScreenInfo.screen.CommPortName;
                if (null == _ledDisplay)
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.Fail,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("ScreenInfoIsNull") + "！"
                    };
                    return false;
                }
                var area = _ledDisplay.GetScreenPosition();
                var lengthCtn = _ledDisplay.GetScreenSize();
                if (0 == lengthCtn.Height || 0 == lengthCtn.Width)
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.Fail,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("ScreenSizeIsZero") + "！"
                    };
                    return false;
                }
                // Fills the _screenPortInfos field directly, which ScreenPortInfos then returns.
                _ledDisplay.GetScreenPortAddrInfo(out _screenPortInfos);
                if (ScreenPortInfos == null || 0 >= ScreenPortInfos.Count)
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.Fail,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("ScreenPortAddrInfoFail") + "！"
                    };
                    return false;
                }
                var selectedAreaCoefs = coef.Coefs;
                BeforeWriteCoefs(coef);
                _uploadStrategy = GetSingleCoefUploadStrategy();
                if (null != _uploadStrategy)
                {
                    _uploadStrategy.ExecuteBeforeWriteCoefsStrategy(this, _uploadTypeImp,
                        _ledDisplay, ScreenPortInfos, selectedAreaCoefs);
                }
                #endregion

                #region check scan is free
                // Waits for the scanner of the first area to be idle before writing; the three
                // numbers are passed as is to CheckScannerIsFree.
                ResultData checkDataRest = CorrectionGlobal.CheckScannerIsFree(ServerProxy, _commPort,
                    selectedAreaCoefs[0].ScanBdInfo, 60000, 100, 500);
                if (ReplyPackageResult.Success != checkDataRest.ReplyPackageResult)
                {
                    _resultData = checkDataRest;
                    return false;
                }
                #endregion

                #region writecoefs
                // The compress strategy must be set before WriteCoefs, which uses it for coef size
                // and byte transform.
                _compressStrategy = this.GetSingleCoefCompressStrategy();

                // WriteCoefs returns after sending; the result is signalled through _uploadEvent,
                // set on completion, failure, cancel or empty data. A late signal from an earlier,
                // timed-out write is cleared first.
                _uploadEvent.Reset();
                WriteCoefs(coef);

                #endregion

                #region waiting
                // The wait limit comes from the CoefUploadMaxWaitTime setting in seconds, for
                // example 30 becomes 30000 milliseconds. A missing or non-numeric setting throws
                // and is caught below.
                if (!_uploadEvent.WaitOne(
                    Convert.ToInt32(Nova.Lct.Framework.Common.Config.Config.GetSetting("CoefUploadMaxWaitTime")) * 1000))
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.Timeout,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefWaitTimeout") + "！"
                    };
                    _uploadReturnFlag = false;
                }
                #endregion
                AfterWriteCoefs(coef);


                if (null != _uploadStrategy)
                {
                    _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp,
                        _ledDisplay, ScreenPortInfos);
                }
                // _uploadReturnFlag is true only when the write path set it on completion; a
                // timeout clears it.
                return _uploadReturnFlag;

            }
            catch (System.Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + 
                    "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };
                return false;
            }
        }

        /// <summary>
        /// Write the actual coefs content.
        /// </summary>
        protected abstract void WriteCoefs(in BaseCoef coef);

        /// <summary>
        /// Get single coef upload strategy.
        /// </summary>
        /// <returns></returns>
        protected abstract ISingleCoefUploadStrategy GetSingleCoefUploadStrategy();

        /// <summary>
        /// Get single coef compress strategy.
        /// </summary>
        /// <returns></returns>
        protected abstract ISingleCoefCompressStrategy GetSingleCoefCompressStrategy();
        /// <summary>
        /// Handle coef upload result.
        /// </summary>
        protected virtual void UploadResultHandle()
        {
            if (_resultFunc != null)
            {
                _resultFunc(_resultData);
            }
        }
        #endregion
    }
}
