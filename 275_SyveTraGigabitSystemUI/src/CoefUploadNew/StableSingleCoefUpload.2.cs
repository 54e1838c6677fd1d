/*
 * Uploads one coefficient block in serial-port mode through the AnalysisDataByMcu analyzer and
 * turns its outcome into a ResultData. WriteCoefs builds the analyzer, hands it the upload
 * implementation, the strategy and this uploader, and runs the analysis. It then sorts the outcome
 * into full success, partial failure or error; each path stores _resultData and sets _uploadEvent
 * for whoever waits on the upload. Stop halts both the base upload and any analyzer still running.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Nova.Lct.Framework.Common.Config;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.Model;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    /// <summary>
    /// 校正系数稳定单块上传
    /// </summary>
    sealed class StableSingleCoefUpload : BaseSingleCoefUpload
    {
        /// <summary>
        /// Replaced on every WriteCoefs call and kept so Stop can reach the running analysis; it is
        /// null before the first write.
        /// </summary>
        private AnalysisData.AnalysisDataByMcu _analysisDataByMcu;//解析器

        /// <summary>
        /// Failed boards by key, copied from the analyzer after each analysis.
        /// </summary>
        private Dictionary<string, QueueCorrectionCofeOriginal> _failDataDictionary = null;

        /// <summary>
        /// Keys of boards that succeeded. The last one is probed for an idle scanner when nothing
        /// failed.
        /// </summary>
        private List<string> _successData = null;

        /// <summary>
        /// (构造函数)
        /// </summary>
        internal StableSingleCoefUpload()
            : base(UploadMode.SerialPort) { }

        #region 准备就绪数据

        protected override void BeforeWriteCoefs(in BaseCoef coef)
        {
            _uploadTypeImp.BeforeWriteCoefs(this, ScreenPortInfos, coef.Coefs);
        }

        protected override void AfterWriteCoefs(in BaseCoef coef)
        {
        }

        protected override ISingleCoefUploadStrategy GetSingleCoefUploadStrategy()
        {
            // The constructor fixes the mode to SerialPort, so the creator returns the stable
            // factory, the only one that supports this call. The strategy is null when no class
            // matches the built name.
            StableSingleCoefUploadStrategyType stableStrategyType = _uploadTypeImp.GetStableSingleCoefUploadStrategyType(this, _ledDisplay);
            AbstractSingleCoefUploadStrategyFactory singleCoefUploadStrategyFactory =
                SingleCoefUploadStrategyFactoryCreator.GetFactory(_uploadMode);

            return singleCoefUploadStrategyFactory.GetStableUploadStrategy(_coefType, stableStrategyType);
        }

        protected override ISingleCoefCompressStrategy GetSingleCoefCompressStrategy()
        {
            SingleCoefCompressStrategyType compressStrategyType =
                _uploadTypeImp.GetStableSingleCoefCompressStrategyType(this, _ledDisplay);

            return SingleCoefCompressStrategyFactory.GetSingleCoefCompressStrategy(_coefType, compressStrategyType);
        }

        #endregion 准备就绪数据

        #region 事件响应
        /// <summary>
        /// Re-raises analyzer progress with this uploader as sender, copying only the percentage.
        /// </summary>
        private void OnCoefUploadPercentChangedNew(object sender, CoefUploadPercentChangedEventArgs e)
        {
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(e.CurPercent));
        }
        #endregion 事件响应

        #region 公共方法

        internal override void Stop()
        {
            base.Stop();
            _analysisDataByMcu?.Stop();
        }
        #endregion 公共方法

        #region 开辟子线程上传系数

        protected override void WriteCoefs(in BaseCoef coef)
        {
            var selectedAreaCoefs = coef.Coefs;
            // Screen offsets stay 0,0 when the block carries no screen info.
            ushort screenX = 0;
            ushort screenY = 0;
            if (coef.LedScreenInfo != null && coef.LedScreenInfo.screen != null)
            {
                screenX = coef.LedScreenInfo.screen.ScreenX;
                screenY = coef.LedScreenInfo.screen.ScreenY;
            }

            try
            {
                _analysisDataByMcu = new AnalysisData.AnalysisDataByMcu(
                    _compressStrategy, _commPort, _nowUploadIndexForCompsite, _serverProxy, selectedAreaCoefs.Count);
                _analysisDataByMcu.UploadTypeImp = _uploadTypeImp;
                _analysisDataByMcu.UploadStrategy = _uploadStrategy;
                _analysisDataByMcu.BaseCoefUpload = this;
                _analysisDataByMcu.ThreadInitialization();  //线程初始化和上传命令发送
                _analysisDataByMcu.CoefUploadPercentChanged += OnCoefUploadPercentChangedNew;

                int addrBase = _uploadTypeImp.GetCoefsBaseAddr(_uploadStrategy, _nowUploadIndexForCompsite);
                // The size per scan board is the compressed size times the extra rate; 4096 with a
                // rate of 2 gives 8192.
                int coefsSizeForOneSb = _uploadTypeImp.GetCoefSize(_compressStrategy, _nowUploadIndexForCompsite) * _uploadTypeImp.GetExtraRate();

                ResultData resultData = null;
                bool isSucceed = _analysisDataByMcu.AnalysisData(selectedAreaCoefs, addrBase, coefsSizeForOneSb, coef.GetCoefType(), screenX, screenY, out resultData);

                _failDataDictionary = _analysisDataByMcu.FailDataDictionary;
                _successData = _analysisDataByMcu.SuccessData;

                if (isSucceed)
                {
                    // A succeeded analysis can still list failed boards. This branch is the
                    // partial case, and the else branch covers a run with none.
                    if (_failDataDictionary != null && _failDataDictionary.Count > 0)
                    {
                        List<string> tempScanBoardKeys = new List<string>();
                        tempScanBoardKeys.AddRange(_successData);
                        tempScanBoardKeys.AddRange(_failDataDictionary.Keys.ToList());

                        // Only a database data source resumes: the resume handler gets the success
                        // and failure sets and supplies the result. Any other source reports the
                        // failures as an error.
                        if (CorrectionGlobal.SourcesType == DataSourcesType.Database)
                        {
                            _resultData = OnResumeChanged(
                                this,
                                new ResumeChangedEventArgs(
                                    _successData, _failDataDictionary, _serverProxy, this, _uploadTypeImp, _uploadStrategy));
                            if(_resultData.ReplyPackageResult == ReplyPackageResult.Success)
                            {
                                // After a successful resume, the last key in the failure
                                // dictionary's order is probed for an idle scanner. A failed probe
                                // becomes the result, and the return flag is left untouched.
                                ResultData checkScannerIsFreeResultData = CheckScannerIsFreeOne((_failDataDictionary.Keys.ToList())[_failDataDictionary.Keys.ToList().Count - 1]);
                                if (checkScannerIsFreeResultData.ReplyPackageResult != ReplyPackageResult.Success)
                                {
                                    _resultData = checkScannerIsFreeResultData;
                                    _uploadEvent.Set();
                                    return;
                                }
                            }
                            // Reached after a passing probe and also when the resume result was
                            // not Success. Either way the flag is set and _resultData keeps the
                            // resume result.
                            _uploadReturnFlag = true;
                            _uploadEvent.Set();
                        }
                        else
                        {
                            _resultData = new ResultData
                            {
                                ReplyPackageResult = ReplyPackageResult.Failed,
                                ResultMsg = GetFailedWhy()
                            };
                            _uploadReturnFlag = false;
                            _uploadEvent.Set();
                        }
                    }
                    else // 最后单板的校验和数据校验通过后才回复
                    {
                        // With no failures, progress is forced to 100 and the last successful
                        // board is probed. An empty or null success list throws here and lands in
                        // the catch.
                        OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                        ResultData checkScannerIsFreeResultData = CheckScannerIsFreeOne(_successData[_successData.Count - 1]);
                        if (checkScannerIsFreeResultData.ReplyPackageResult != ReplyPackageResult.Success)
                        {
                            _resultData = checkScannerIsFreeResultData;
                            _uploadEvent.Set();
                            return;
                        }
                        _resultData = new ResultData
                        {
                            ReplyPackageResult = ReplyPackageResult.Success,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Complete") + "！"
                        };
                        // Only this branch and the database resume branch set the return flag to
                        // true.
                        _uploadReturnFlag = true;
                        _uploadEvent.Set();
                    }
                }
                else
                {
                    _resultData = resultData;
                    _uploadEvent.Set();
                }
            }
            catch (Exception ex)
            {
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };
                _uploadEvent.Set();
                SystemLogCtrl.Error(ex.Message);
            }
        }
        /// <summary>
        /// Appends key, note and a full-width exclamation mark for each failed board. For example,
        /// '0-1-2-3' with note 'x' adds '0-1-2-3x！'.
        /// </summary>
        private string GetFailedWhy()
        {
            string failedWhy = string.Empty;
            List<string> listString = _failDataDictionary.Keys.ToList();
            for (int i = 0; i < _failDataDictionary.Keys.Count; ++i)
            {
                failedWhy = failedWhy + listString[i] + _failDataDictionary[listString[i]].Notes + "！";
            }

            return failedWhy;
        }

        /// <summary>
        /// Needs a key of at least four dash-separated parts and reads sender, port and connect
        /// from parts 1 to 3. For example, '9-2-1-15' gives sender 2, port 1, connect 15.
        /// </summary>
        private ResultData CheckScannerIsFreeOne(string scanBoardKey)
        {
            // 单个指纹板探测
            var indexs = scanBoardKey.Split('-');
            var tempScanBoardRegionInfo = new Common.ScanBoardRegionInfo();
            // A non-numeric part, or a sender or port above 255, makes Convert throw. Both callers
            // sit inside WriteCoefs's try, so that becomes the exception result.
            tempScanBoardRegionInfo.SenderIndex = Convert.ToByte(indexs[1]);
            tempScanBoardRegionInfo.PortIndex = Convert.ToByte(indexs[2]);
            tempScanBoardRegionInfo.ConnectIndex = Convert.ToUInt16(indexs[3]);
            ResultData checkResultData = CorrectionGlobal.CheckScannerIsFree(
                ServerProxy, _commPort, tempScanBoardRegionInfo, 60000, 100, 500);

            // The 500 ms pause follows every probe, whatever it returned.
            System.Threading.Thread.Sleep(500);
            return checkResultData;
        }

        #endregion 开辟子线程上传系数
    }
}
