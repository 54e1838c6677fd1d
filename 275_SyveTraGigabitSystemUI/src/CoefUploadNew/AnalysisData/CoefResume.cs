/*
 * Resends coefficient packages that were already built, such as the FailDataDictionary kept by
 * AnalysisDataByMcu, through its own Mars sender thread, and blocks until that thread reports a
 * result or a configured timeout passes. The parameterised constructor subscribes the result
 * handler and starts the sender. Resume queues every package, calls Dispose and then waits on an
 * auto-reset event that the handler sets from the sender thread. ThreadStop then unsubscribes,
 * stops and drops the sender, so each instance serves a single Resume call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.CorrectionProtocol;
using Nova.Lct.Framework.Common.Config;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData
{
    /// <summary>
    /// The sender thread writes _result, _resultMsg and the two result collections, and the Resume
    /// caller reads them only after the event wait returns.
    /// </summary>
    class CoefResume
    {
        ///<summary>
        /// 取消此次上传
        ///</summary>
        internal bool IsStopped = false;

        ///<summary>
        /// 选中区域的系数
        ///</summary>
        internal Dictionary<string, QueueCorrectionCofeOriginal> FailDataDictionary = null;

        ///<summary>
        /// 上传的系数
        ///</summary>
        internal List<String> SuccessData = null;

        /// <summary>
        /// 服务端代理
        /// </summary>
        internal ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 上传底层类实例
        /// </summary>
        internal ISingleCoefUploadImp _uploadTypeImp = null;

        ///<summary>
        /// 单点系数上传策略
        ///</summary>
        internal ISingleCoefUploadStrategy _uploadStrategy = null;

        /// <summary>
        /// 系数底层上传
        /// </summary>
        internal BaseSingleCoefUpload _baseCoefUpload = null;

        /// <summary>
        /// 上传结果
        /// </summary>
        private bool _result = false;

        /// <summary>
        /// DLL是否已经销毁
        /// </summary>
        private bool _isDispose = false;

        /// <summary>
        /// 结果信息
        /// </summary>
        private string _resultMsg = string.Empty + Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！";

        #region 多线程将系数Mars协议封包发送
        /// <summary>
        /// 数据解析线程信号
        /// </summary>
        private AutoResetEvent _coefResumeDataEvent = new AutoResetEvent(false);

        /// <summary>
        /// 线程将系数通过Mars协议发送出去
        /// </summary>
        private ThreadCoefSendByMars _threadCoefSendByMars = new ThreadCoefSendByMars();
        #endregion

        #region 构造函数

        /// <summary>
        /// Leaves the sender thread unstarted, with no result handler subscribed; only the
        /// parameterised constructor prepares an instance for Resume.
        /// </summary>
        internal CoefResume()
        {
        }

        internal CoefResume(ILCTServerBaseProxy serverProxy,
            BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ISingleCoefUploadStrategy uploadStrategy)
        {
            _baseCoefUpload = baseCoefUpload;
            _uploadTypeImp = uploadTypeImp;
            _uploadStrategy = uploadStrategy;
            _serverProxy = serverProxy;
            // Starts the sender straight away, so all four arguments must be ready before
            // construction. They are assigned into the thread here, and changing these fields
            // later does not reach it.
            ThreadInitialization();
        }

        #endregion

        /// <summary>
        /// Raised from Resume's enqueue loop on the caller's thread, because ThreadInitialization
        /// does not forward the sender's own progress event.
        /// </summary>
        internal event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;

        private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            if (CoefUploadPercentChanged != null)
            {
                CoefUploadPercentChanged(sender, e);
            }
        }
        #region 初始化

        /// <summary>
        /// 线程初始化
        /// </summary>
        private void ThreadInitialization()
        {
            // Subscribed before Start so that an early result is not missed. Unlike the analysis
            // path, the sender's progress event is not subscribed here and ScanBoardCount is not
            // set.
            _threadCoefSendByMars.ProtocolEncapsulationSendDataResultChanged += new ProtocolEncapsulationSendDataResultChangedEventHandler(ProtocolEncapsulationResult);

            _threadCoefSendByMars.ServerProxy = _serverProxy;
            _threadCoefSendByMars.UploadStrategy = _uploadStrategy;
            _threadCoefSendByMars.UploadTypeImp = _uploadTypeImp;
            _threadCoefSendByMars.BaseCoefUpload = _baseCoefUpload;
            _threadCoefSendByMars.Index = 0;
            _threadCoefSendByMars.Start();
        }

        /// <summary>
        /// 销毁DLL
        /// </summary>
        private void Dispose()
        {
            // Set first so that ThreadStop skips a second Dispose.
            _isDispose = true;

            if (_threadCoefSendByMars != null)
            {
                _threadCoefSendByMars.Dispose();
            }
        }

        private void ThreadStop()
        {
            if (!_isDispose)
            {
                //执行Dispose
                Dispose();
            }
            if (_threadCoefSendByMars != null)
            {
                _threadCoefSendByMars.ProtocolEncapsulationSendDataResultChanged -= new ProtocolEncapsulationSendDataResultChangedEventHandler(ProtocolEncapsulationResult);
                _threadCoefSendByMars.Stop();
                // Once this is null, a later Resume with packages throws on enqueue and ends in
                // the catch block with ExceptionIn.
                _threadCoefSendByMars = null;
            }
        }

        /// <summary>
        /// 通过Mars协议封包解析成功返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ProtocolEncapsulationResult(object sender, ProtocolEncapsulationSendDataResultChangedEventArgs args)
        {
            if (args.ResultData)
            {
                // Runs on the sender thread. The collections and the flag are written before Set,
                // so the waiting caller sees them once WaitOne returns.
                FailDataDictionary = args.FailData;
                SuccessData = args.SuccessData;
                _result = true;
            }
            else
            {
                _resultMsg = string.Empty
                    + Frm_CorrectionConfig.GetLanguageInfo("Upload")
                    + Frm_CorrectionConfig.GetLanguageInfo("Failure")
                    + "《" + Frm_CorrectionConfig.GetLanguageInfo("CoefficientSendFailed") + "》！";
            }
            // Signalled for both outcomes. A result that arrives after a timeout stays in the
            // auto-reset event, but the sender has already been stopped by then.
            _coefResumeDataEvent.Set();


        }
        #endregion

        /// <summary>
        /// 系数封包发送
        /// </summary>
        /// <param name="correctionCofeOriginal">要重新发送的系数</param>
        /// <param name="resultData">返回数据</param>
        /// <returns></returns>
        internal bool Resume(Dictionary<string, QueueCorrectionCofeOriginal> correctionCofeOriginal, out ResultData resultData)
        {
            // Stays null on success, so callers must check the return value first.
            resultData = null;

            try
            {
                _isDispose = false;
                _result = false;

                // A null dictionary throws here and is reported as ExceptionIn. An empty one
                // queues nothing, so the call waits out the full timeout.
                for (int i = 0; i < correctionCofeOriginal.Values.Count; i++)
                {
                    // Only the final package ends with IsLastPackage true, which overwrites the
                    // flags the packages carried from their first upload. The objects in the
                    // caller's dictionary are changed in place.
                    correctionCofeOriginal.Values.ElementAt(i).IsLastPackage = (i == correctionCofeOriginal.Values.Count - 1 ? true : false);
                    _threadCoefSendByMars.EnqueueTask(correctionCofeOriginal.Values.ElementAt(i));
                    // The percentage uses the index before the package is counted, so four
                    // packages report 0, 25, 50 and 75, and 100 is never raised here.
                    int iPercent = (int)((i*1.0f / correctionCofeOriginal.Values.Count) * 100);
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(iPercent));
                }

               
                //执行Dispose
                Dispose();

                // The setting is in seconds and is multiplied by 1000. A missing or non-numeric
                // value throws into the catch block.
                if (!_coefResumeDataEvent.WaitOne(Convert.ToInt32(Nova.Lct.Framework.Common.Config.Config.GetSetting("CoefUploadMaxWaitTime")) * 1000))
                {
                    // A timeout is reported under CorrectionCoefAlreadyExist, the same code the
                    // analysis path uses.
                    resultData = new ResultData()
                    {
                        ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult.CorrectionCoefAlreadyExist,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefWaitTimeout") + "！"
                    };
                    ThreadStop();
                    return false;
                }

                if (_result)
                {
                    ThreadStop();
                    return true;
                }
                else
                {
                    resultData = new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.Failed,
                        ResultMsg = _resultMsg
                    };
                    ThreadStop();
                    return false;
                }
            }
            catch (Exception e)
            {
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };
                // Only the exception message is logged; the stack trace is not kept.
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(e.Message);
                ThreadStop();
                return false;
            }
        }
    }
}
