/*
 * Runs the worker-thread lifecycle shared by uploads of one layer's coefficient list. A caller
 * first sets the upload type, the coefficients, the server proxy, the layer index and the result
 * callback. Start then runs Run on a background thread, and Run calls the subclass's Upload for
 * each coefficient in order, stopping at the first false. Run's finally block hands _resultData to
 * the result callback whether the loop finished, returned early or threw. Stop sets the volatile
 * _isStopped flag, which subclasses check between packets, and drops the thread so the next Start
 * builds a new one.
 */
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SyveTra.GigabitSystem.UI.CoefUpload
{
    // The enclosing namespace SyveTra.GigabitSystem.Log would otherwise hide the log class.
    using Log = BrightDarkLineFileOperate.Log.Log;

    #region BaseSingleLayerCoefUpload
    /// <summary>
    /// 系数上传基类
    /// </summary>
    internal abstract class BaseSingleLayerCoefUpload
    {
        /// <summary>
        /// Chosen once by InitUploadTypeImp; subclasses use it for addresses, data conversion and
        /// the steps before and after writing.
        /// </summary>
        protected IUploadTypeImp _uploadTypeImp = null;

        protected Thread _workThread = null;
        /// <summary>
        /// Starts true, so an object that was never started reports as stopped. Volatile because
        /// the worker thread reads it while the caller's thread writes it.
        /// </summary>
        protected volatile bool _isStopped = true;

        protected UC_CorrectionBase _correctionBase = null;
        protected ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// Set by the subclass from each coefficient's screen before the upload type implementation
        /// runs, because the implementations read it through CommPort.
        /// </summary>
        protected string _commPort = string.Empty;
        /// <summary>
        /// When false, Run raises neither the 0% and 100% percent events nor the elapsed-time
        /// message, which leaves them to an owner that reports overall progress;
        /// MultiLayerCoefUpload turns it off.
        /// </summary>
        private bool _useSelfPercentInfo = true;
        internal ILCTServerBaseProxy ServerProxy { get { return _serverProxy; } set { _serverProxy = value; } }
        internal string CommPort { get { return _commPort; } set { _commPort = value; } }
        internal bool UseSelfPercentInfo { get=>_useSelfPercentInfo; set=>_useSelfPercentInfo=value; }
        /// <summary>
        /// Written by the subclass during Upload and by Run on an exception; whatever it holds when
        /// Run ends is what the result callback receives.
        /// </summary>
        protected ResultData _resultData = null;
        protected Action<ResultData> _resultFunc = null;
        protected List<BaseCoef> _coefs = null;

        /// <summary>
        /// Zero-based position of the coefficient now being uploaded; combined with
        /// _currentPercentBase to turn progress within one coefficient into overall progress.
        /// </summary>
        protected int _currentCoefIndex = -1;

        /// <summary>
        /// Share of the whole upload that one coefficient represents, set in Run to 1 / coefficient
        /// count, e.g. 0.25 for four coefficients.
        /// </summary>
        protected float _currentPercentBase = 1;
        protected float _currentPercentOffset =0;

        internal event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;
        internal event CoefUploadProcessingInfoEventHandler CoefUploadProcessingInfo;

        protected UploadMode _uploadMode = UploadMode.SerialPort;

        /// <summary>
        /// Set by the subclass's upload path and returned from Upload; the stable upload sets it
        /// true only after its final packet succeeds.
        /// </summary>
        protected bool _uploadReturnFlag = false;

        /// <summary>
        /// Layer number passed to the upload type implementation when it computes base addresses,
        /// coefficient sizes and transformed data.
        /// </summary>
        protected byte _layerIndex = 0;
        protected CustomType _customType = SyveTra.GigabitSystem.UI.CustomType.NotCustom;

        protected BaseSingleLayerCoefUpload(UploadMode uploadMode)
        {
            _uploadMode = uploadMode;
        }

        protected void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            if (CoefUploadPercentChanged != null)
                CoefUploadPercentChanged(sender, e);
        }
        protected void OnCoefUploadProcessingInfo(object sender, CoefUploadProcessingInfoEventArgs e)
        {
            if (CoefUploadProcessingInfo != null)
                CoefUploadProcessingInfo(sender, e);
        }

        internal bool IsStopped()
        {
            return _isStopped;
        }
        
        internal void SetCustomType(CustomType customType = CustomType.NotCustom)
        {
            _customType = customType;
        }

        /// <summary>
        /// Only the first call has an effect; later calls keep the implementation already created,
        /// even for another coefficient type.
        /// </summary>
        internal void InitUploadTypeImp(SyveTra.GigabitSystem.UI.CoefType2 type)
        {
            if (_uploadTypeImp == null)
                _uploadTypeImp = UploadTypeImpFactory.GetImp(type,_customType);
        }

        internal void InitCoef(List<BaseCoef> coefs)
        {
            _coefs = coefs;
        }

        internal void SetLCTServerProxy(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        internal void SetUploadResultMethod(Action<ResultData> func)
        {
            _resultFunc = func;
        }

        internal void SetLayerIndex(byte layerIndex)
        {
            _layerIndex = layerIndex;
        }

        /// <summary>
        /// 开始
        /// </summary>
        internal virtual void Start()
        {
            // The thread is reused while its reference is kept; Stop clears the reference, so a
            // start after a stop creates a new thread.
            if(_workThread == null)
            {
                _workThread = new Thread(Run);
                _workThread.IsBackground = true;
            }
            // Cleared before the thread is started, so the worker never sees a stale true and
            // treats the first packet as cancelled.
            _isStopped = false;
            if(_workThread.ThreadState!=System.Threading.ThreadState.Running)
                _workThread.Start();
        }
        /// <summary>
        /// 结束
        /// </summary>
        internal virtual void Stop()
        {
            // Only a thread in the Running state is aborted, but the reference is cleared in every
            // case, so the next Start makes a new thread.
            if(_workThread!=null)
            {
                if (_workThread.ThreadState == System.Threading.ThreadState.Running)
                    _workThread.Abort();
                _workThread = null;
            }

            // With the flag set, the stable upload reports CorrectionCancelled instead of sending
            // its next packet.
            _isStopped = true;
        }

        /// <summary>
        /// 抽象方法
        /// </summary>
        /// <param name="coef"></param>
        /// <returns></returns>
        protected abstract bool Upload(BaseCoef coef);

        /// <summary>
        /// Runs on the worker thread, and the result callback in finally runs on it too, so callers
        /// such as MultiLayerCoefUpload continue their work from this thread.
        /// </summary>
        protected virtual void Run()
        {
            try
            {
                //开始记录时间
                int tick0 = Environment.TickCount;
                // 百分比，0
                if (_useSelfPercentInfo)
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(0));
                //计算百分比基量
                _currentPercentBase =(1.0f) / _coefs.Count;


                for (int i = 0; i < _coefs.Count; i++)
                {
                    _currentCoefIndex = i;
                    // A false return ends the loop without the 100% event; the finally block still
                    // reports the _resultData the subclass set.
                    if (!this.Upload(_coefs[i]))
                        return;
                }
                // 百分比，100%
                if (_useSelfPercentInfo && _resultData.ReplyPackageResult!=ReplyPackageResult.CorrectionCancelled)
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));

                // Both readings come from Environment.TickCount, so the reported difference is in
                // milliseconds since the start of Run.
                int tick1 = Environment.TickCount;
                if (_useSelfPercentInfo)
                    OnCoefUploadProcessingInfo(this, new CoefUploadProcessingInfoEventArgs("本次稳定上传共耗时:" + (tick1 - tick0).ToString() + "毫秒"));
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                // Any exception from the loop, including the NotSupportedException of
                // FastSingleCoefUpload, replaces the result with ExceptionIn and the exception
                // message.
                _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.ExceptionIn, ResultMsg = ex.Message };
            }
            finally
            {
                // Runs on success, early return and exception alike, so each Run ends with one
                // callback when a callback is set.
                this.UploadResultHandle();
            }
        }

        protected virtual void UploadResultHandle()
        {
            //回调处理
            if (_resultFunc != null)
                _resultFunc(_resultData);
        }
    }
    #endregion
}
