/*
 * Uploads stable correction coefficients module by module for one screen. WriteCoefs hands the
 * selected areas to an AnalysisDataByMcuForModule, which sends them and reports success and
 * failure lists, with its progress forwarded through OnCoefUploadPercentChangedNew. Afterwards,
 * each scan board found in either list goes through the strategy's and the upload implementation's
 * after-write steps, and the last board is checked for being free. Each path through WriteCoefs
 * stores a result in _resultData and sets _uploadEvent, error paths included.
 */
using System;
using System.Collections.Generic;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData;
using SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.Model;
using Nova.Lct.Framework.Common.Log;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    /// <summary>
    /// 校正系数单个上传（按模组）
    /// </summary>
    internal class StableSingleModuleCoefUpload : BaseSingleCoefUpload
    {
        /// <summary>
        /// 初始化 <see cref="StableSingleModuleCoefUpload"/> 类的实例。
        /// </summary>
        internal StableSingleModuleCoefUpload()
            : base(UploadMode.SerialPort)
        {

        }

        #region 重写父类方式

        /// <summary>
        /// 写系数之前
        /// </summary>
        /// <param name="coef"></param>
        protected override void BeforeWriteCoefs(in BaseCoef coef)
        {
            // Passes the selected-area coefficients and the screen's port list to the upload
            // implementation before any write.
            _uploadTypeImp.BeforeWriteCoefs(this, this.ScreenPortInfos, coef.Coefs);
        }

        /// <summary>
        /// 写系数之后
        /// </summary>
        /// <param name="coef"></param>
        protected override void AfterWriteCoefs(in BaseCoef coef)
        {

        }

        /// <summary>
        /// 获取单个上传策略
        /// </summary>
        /// <returns></returns>
        protected override ISingleCoefUploadStrategy GetSingleCoefUploadStrategy()
        {
            // Selection runs in two stages: the upload implementation picks the stable strategy
            // type for this display, then the factory for the upload mode maps that type, together
            // with the coefficient type, to a strategy.
            StableSingleCoefUploadStrategyType strategyType = _uploadTypeImp.GetStableSingleCoefUploadStrategyType(this, _ledDisplay);
            AbstractSingleCoefUploadStrategyFactory factory = SingleCoefUploadStrategyFactoryCreator.GetFactory(this._uploadMode);
            return factory.GetStableUploadStrategy(this._coefType, strategyType);
        }

        /// <summary>
        /// 获取单个压缩策略
        /// </summary>
        /// <returns></returns>
        protected override ISingleCoefCompressStrategy GetSingleCoefCompressStrategy()
        {
            SingleCoefCompressStrategyType singleCoefCompressStrategyType = _uploadTypeImp.GetStableSingleCoefCompressStrategyType(this, _ledDisplay);
            // The compress strategy is chosen from the coefficient type and the compress type the
            // implementation picks for this display.
            return SingleCoefCompressStrategyFactory.GetSingleCoefCompressStrategy(this._coefType, singleCoefCompressStrategyType);
        }

        private void OnCoefUploadPercentChangedNew(object sender, CoefUploadPercentChangedEventArgs e)
        {
            // Re-raises the analysis object's percentage with this upload as the sender.
            this.OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(e.CurPercent));
        }

        /// <summary>
        /// 停止操作
        /// </summary>
        internal override void Stop()
        {
            // Stops the base upload first, then the analysis object, which stays null until
            // WriteCoefs has created it.
            base.Stop();
            _analysisDataByMcu?.Stop();
        }

        /// <summary>
        /// 写入系数
        /// </summary>
        /// <param name="coef">校正系数对象</param>
        protected override void WriteCoefs(in BaseCoef coef)
        {
            List<SelectedAreaCoefs> selectedAreaCoefs = coef.Coefs;
            bool uploadFlag = false;
            try
            {
                // Both the strategy and the implementation are needed below; if either is missing,
                // the upload ends at once as failed.
                if (this._uploadStrategy == null || this._uploadTypeImp == null)
                {
                    if (this._uploadStrategy == null)
                    {
                        SystemLogCtrl.Error("_uploadStrategy - WriteModuleCoefs Error !");
                    }
                    else
                    {
                        SystemLogCtrl.Error("_uploadTypeImp - WriteModuleCoefs Error !");
                    }
                    // The resume event is still raised with null lists, but its return value is
                    // replaced by the failure result on the next line.
                    this._resultData = OnResumeChangedForModule(this, new ResumeChangedForModuelEventArgs(null, null));
                    this._resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.Failed,
                        ResultMsg = $"{Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException")}！({Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog")})"
                    };
                    // Setting _uploadEvent releases whatever waits on this upload; each exit path
                    // below does the same.
                    _uploadReturnFlag = false;
                    this._uploadEvent.Set();
                    return;
                }

                //选中的区域系数和扫描板像素大小比较，系数分解上传
                _analysisDataByMcu = new AnalysisDataByMcuForModule(_uploadTypeImp, _compressStrategy, _commPort, _nowUploadIndexForCompsite, _serverProxy);

                // Routes the analysis object's progress through this upload's own progress event.
                _analysisDataByMcu.CoefUploadPercentChanged += new CoefUploadPercentChangedEventHandler(this.OnCoefUploadPercentChangedNew);

                // Both the base address and the per-module size depend on the index of the part
                // being uploaded; the size is multiplied by the extra rate, e.g. a size of 1024
                // with a rate of 2 gives 2048 bytes per module.
                int desCoefBaseAddr = _uploadTypeImp.GetCoefsBaseAddr(_uploadStrategy, this._nowUploadIndexForCompsite);
                int coefLength = _uploadTypeImp.GetCoefSize(_compressStrategy, this._nowUploadIndexForCompsite) * _uploadTypeImp.GetExtraRate();//单模组系数大小
                ResultData resultData = null;
                // On a false return, the analysis object supplies its own result in resultData,
                // which is then used as it stands.
                uploadFlag = _analysisDataByMcu.AnalysisDataForModule(selectedAreaCoefs, desCoefBaseAddr, coefLength, coef.GetCoefType(), out resultData);
                // Scan-board keys come from both lists, so boards with failed modules also go
                // through the after-write steps.
                List<string> scanInfos = GetScanInfos(_analysisDataByMcu.FailModuleList, _analysisDataByMcu.SuccessModuleList);
                if (uploadFlag)
                {
                    // A false return means the last board did not report free. AfterWorkAction has
                    // already stored that result and set the event, and this branch replaces the
                    // result with a generic failure and sets the event again.
                    if (!AfterWorkAction(scanInfos))
                    {
                        _resultData = new ResultData
                        {
                            ReplyPackageResult = (ReplyPackageResult)(-1),
                            ResultMsg = $"{Frm_CorrectionConfig.GetLanguageInfo("Upload")}{Frm_CorrectionConfig.GetLanguageInfo("Failure")}！"
                        };
                        _uploadEvent.Set();
                        return;
                    }

                    // On success, the resume event receives both lists and its return value
                    // becomes the result.
                    this._resultData = OnResumeChangedForModule(this, new ResumeChangedForModuelEventArgs(_analysisDataByMcu.FailModuleList, _analysisDataByMcu.SuccessModuleList));
                    _uploadReturnFlag = true;
                    this._uploadEvent.Set();
                }
                else
                {
                    _resultData = resultData;
                    this._uploadEvent.Set();
                }
            }
            catch (Exception exc)
            {
                // An exception still ends with a failure result and a set _uploadEvent, then is
                // logged.
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = $"{Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException")}！({Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog")})"
                };
                this._uploadEvent.Set();
                SystemLogCtrl.Error(exc.Message);
                CorrectionLog.LogInfo("Exception >> StableSingleCoefUpload >> WriteCoefs >>" + exc.Message);
                CorrectionLog.LogException(exc);
            }
        }

        private bool AfterWorkAction(List<string> keys)
        {
            // Both branches run the after-write steps for every key and check only the last key's
            // board; the only difference is that a run with no failed modules first reports 100%.
            if (_analysisDataByMcu.FailModuleList != null && _analysisDataByMcu.FailModuleList.Count > 0)
            {
                AfterWriteAction(keys);
                // The key checked is the last one added by GetScanInfos, which appends failure
                // keys after success keys.
                ResultData resultData = CheckScannerIsFreeOne(keys[keys.Count - 1]);
                if (resultData.ReplyPackageResult != ReplyPackageResult.Success)
                {
                    _resultData = resultData;
                    this._uploadEvent.Set();
                    return false;
                }
            }
            else
            {
                AfterWriteAction(keys);
                // 更改进度条信息
                this.OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                ResultData resultData = CheckScannerIsFreeOne(keys[keys.Count - 1]);
                if (resultData.ReplyPackageResult != ReplyPackageResult.Success)
                {
                    _resultData = resultData;
                    this._uploadEvent.Set();
                    return false;
                }
            }

            return true;
        }

        private List<string> GetScanInfos(List<ModuleIDDisplayInfo> failData, List<ModuleIDDisplayInfo> successData)
        {
            List<string> scanInfos = new List<string>();
            // Success keys come first and failure keys after, and a board keeps only its first
            // position.
            if (successData != null && successData.Count != 0)
            {
                scanInfos = GetScannModuleInfo(scanInfos, successData);
            }

            if (failData != null && failData.Count != 0)
            {
                scanInfos = GetScannModuleInfo(scanInfos, failData);
            }

            return scanInfos;
        }

        private List<string> GetScannModuleInfo(List<string> scanInfos, List<ModuleIDDisplayInfo> data)
        {
            if (scanInfos == null)
            {
                scanInfos = new List<string>();
            }

            foreach (var module in data)
            {
                // Modules on the same scan board produce the same key and are added once, e.g.
                // three modules on one board yield one key.
                string key = GetScanInfoKey(module);
                if (scanInfos.Count == 0)
                {
                    scanInfos.Add(key);
                }
                else if (!scanInfos.Contains(key))
                {
                    scanInfos.Add(key);
                }
            }

            return scanInfos;
        }

        private string GetScanInfoKey(ModuleIDDisplayInfo moduleIDDisplay)
        {
            // The key is built from the comm port, sender, port and scan-board index;
            // AfterWriteAction and CheckScannerIsFreeOne split it on '-' and read sender, port and
            // connect index back from parts 1 to 3.
            return CorrectionGlobal.GetKey(_commPort, (byte) moduleIDDisplay.Sender, (byte) moduleIDDisplay.Port,
                (ushort) moduleIDDisplay.ScanBd);
        }

        private void AfterWriteAction(List<string> successData)
        {
            // Receives every collected key, including boards with failed modules; with none, only
            // a log line is written.
            if (successData != null && successData.Count > 0)
            {
                for (int i = 0; i < successData.Count; i++)
                {
                    string[] info = successData[i].Split('-');

                    ScanBoardRegionInfo scanBoardInfo = new ScanBoardRegionInfo();

                    // Part 0 is skipped; parts 1 to 3 become the sender, port and connect index of
                    // the region handed to the after-write steps.
                    scanBoardInfo.SenderIndex = Convert.ToByte(info[1]);
                    scanBoardInfo.PortIndex = Convert.ToByte(info[2]);
                    scanBoardInfo.ConnectIndex = Convert.ToUInt16(info[3]);

                    if (this._uploadStrategy != null)
                    {
                        // The strategy's per-board hook runs before the implementation's own
                        // AfterWriteCoefs for the same board.
                        _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp, scanBoardInfo);//单模组系数写入之后策略
                    }

                    _uploadTypeImp.AfterWriteCoefs(this, scanBoardInfo);
                }
            }
            else
            {
                CorrectionLog.LogInfo("Exception >> StableSingleCoefUpload >> AfterWriteAction >> 没有成功上传的接收卡");
            }
        }

        private ResultData CheckScannerIsFreeOne(string scanBoardKey)
        {
            string[] info = scanBoardKey.Split('-');

            ScanBoardRegionInfo scanBoardRegion = new ScanBoardRegionInfo();

            scanBoardRegion.SenderIndex = Convert.ToByte(info[1]);
            scanBoardRegion.PortIndex = Convert.ToByte(info[2]);
            scanBoardRegion.ConnectIndex = Convert.ToUInt16(info[3]);

            // Only sender, port and connect index are filled in the region passed to the check;
            // the numeric arguments are passed as they stand.
            ResultData resultData = CorrectionGlobal.CheckScannerIsFree(this.ServerProxy,
                _commPort,
                scanBoardRegion,
                60000,
                100,
                500);
            // Pauses one second after the check, whatever its outcome, before returning the
            // result.
            System.Threading.Thread.Sleep(1000);
            return resultData;
        }

        #endregion

        /// <summary> 分析成图传输数据类型 /// </summary>
        private AnalysisDataByMcuForModule _analysisDataByMcu;
    }
}
