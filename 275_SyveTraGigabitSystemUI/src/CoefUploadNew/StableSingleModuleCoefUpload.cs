/*
 * Uploads one coefficient set per module over the serial port. WriteCoefs checks for a strategy
 * and a type implementation, then hands the data to an AnalysisDataByMcuForModule that parses,
 * packs and sends it and collects the failed and succeeded modules. From those lists it builds
 * de-duplicated scan-board keys, runs the after-write step for each key and waits for the last
 * key's board to be free. Every path stores a ResultData in _resultData and sets _uploadEvent,
 * which releases the thread waiting for the outcome. Progress from the analyser is re-raised with
 * this upload as sender, and Stop also stops the analyser.
 */
using System.Collections.Generic;
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.Common;
using System;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.Log;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData;
using System.Threading;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    /// <summary>
    /// 稳定版单套系数上传方式（适用于串口方式）
    /// </summary>
    internal class StableSingleModuleCoefUpload : BaseSingleCoefUpload
    {
        /// <summary>
        /// A new analyser is created on each WriteCoefs call; this field stays null until the first
        /// call, which is why Stop uses a null-conditional call.
        /// </summary>
        private AnalysisDataByMcuForModule _analysisDataByMcu;

        internal StableSingleModuleCoefUpload()
            : base(UploadMode.SerialPort)
        {
        }



        /// <summary>
        /// 基类 写入板卡系数之前的操作
        /// </summary>
        protected override void BeforeWriteCoefs(in BaseCoef coef)
        {
            // Passes the screen port infos and the raw coefficient list to the type
            // implementation. AfterWriteCoefs stays empty because the after-write work runs per
            // scan board in AfterWriteAction.
            _uploadTypeImp.BeforeWriteCoefs(this, ScreenPortInfos, coef.Coefs);
        }

        /// <summary>
        /// 基类 写入板卡系数之后的操作
        /// </summary>
        protected override void AfterWriteCoefs(in BaseCoef coef)
        {
        }

        /// <summary>
        /// 基类 获取单一系数上传策略
        /// </summary>
        /// <returns></returns>
        protected override ISingleCoefUploadStrategy GetSingleCoefUploadStrategy()
        {
            // Works in two steps: the type implementation picks a strategy kind for this display,
            // then the factory chosen by _uploadMode turns that kind plus _coefType into the
            // strategy.
            StableSingleCoefUploadStrategyType uploadStrategyType = _uploadTypeImp.GetStableSingleCoefUploadStrategyType(
                this, _ledDisplay);
            AbstractSingleCoefUploadStrategyFactory uploadStrategyFactory = SingleCoefUploadStrategyFactoryCreator.GetFactory(_uploadMode);
            return uploadStrategyFactory.GetStableUploadStrategy(_coefType, uploadStrategyType);
        }

        /// <summary>
        /// 基类 获取单一系数压缩策略
        /// </summary>
        /// <returns></returns>
        protected override ISingleCoefCompressStrategy GetSingleCoefCompressStrategy()
        {
            SingleCoefCompressStrategyType compressStrategyType = _uploadTypeImp.GetStableSingleCoefCompressStrategyType(
                this, _ledDisplay);
            // Same pattern as the upload strategy, but one static factory serves every upload
            // mode.
            return SingleCoefCompressStrategyFactory.GetSingleCoefCompressStrategy(_coefType, compressStrategyType);
        }

        private void OnCoefUploadPercentChangedNew(object sender, CoefUploadPercentChangedEventArgs e)
        {
            // Forwards only CurPercent and replaces the analyser as sender with this upload, so
            // listeners see a single source.
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(e.CurPercent));
        }

        internal override void Stop()
        {
            base.Stop();
            _analysisDataByMcu?.Stop();
        }

        protected override void WriteCoefs(in BaseCoef coef)
        {
            //only for module correction;
            var coefs = coef.Coefs;
            bool result = false;
            try
            {
                // Without a strategy or type implementation nothing can be sent. The resume event
                // is raised with null lists, the result becomes a failure message pointing to the
                // system log, and the waiting thread is released with _uploadReturnFlag false.
                if (_uploadStrategy == null || _uploadTypeImp == null)
                {
                    if (_uploadStrategy == null)
                    {
                        SystemLogCtrl.Error("_uploadStrategy - WriteModuleCoefs Error !");
                    }
                    else
                    {
                        SystemLogCtrl.Error("_uploadTypeImp - WriteModuleCoefs Error !");
                    }
                    _resultData = this.OnResumeChangedForModule(this, new ResumeChangedForModuelEventArgs(null, null));
                    _resultData = new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.Failed,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo(
                       "UploadCoefException") + @"！(" + Frm_CorrectionConfig.GetLanguageInfo(
                       "ViewSystemLog") + @")"
                    };
                    _uploadReturnFlag = false;
                    _uploadEvent.Set();
                    return;
                }
                // The analyser receives the current composite index. Subscribing before
                // AnalysisDataForModule runs lets its progress reports reach the UI.
                _analysisDataByMcu = new AnalysisDataByMcuForModule(_uploadTypeImp, _compressStrategy, _commPort, _nowUploadIndexForCompsite,ServerProxy);//-> 解析和组包
                _analysisDataByMcu.CoefUploadPercentChanged += OnCoefUploadPercentChangedNew;
                
                // 根据不同的上传方式，获取写系数基地址
                int writeAddr = _uploadTypeImp.GetCoefsBaseAddr(_uploadStrategy, _nowUploadIndexForCompsite);
                // 获取实际写入一套系数值的字节数
                int realCoefsSize = _uploadTypeImp.GetCoefSize(_compressStrategy, _nowUploadIndexForCompsite) *
                    _uploadTypeImp.GetExtraRate();
                ResultData resultMsg = null;
                // On false, resultMsg carries the failure, and the else branch stores it as the
                // result unchanged.
                result = _analysisDataByMcu.AnalysisDataForModule(coefs, writeAddr, realCoefsSize, coef.GetCoefType(), out resultMsg);
                // The keys are built before the branch, so both the success path and the
                // failed-module handling use the same list.
                List<string> analysisStr = GetScanInfos(_analysisDataByMcu.FailModuleList, _analysisDataByMcu.SuccessModuleList);
                if (result)
                {
                    // False means the scanner did not report free, and the result becomes a
                    // generic upload-failure message.
                    if (!AfterWorkAction(analysisStr))
                    {
                        _resultData = new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.Fail,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") +
                                Frm_CorrectionConfig.GetLanguageInfo("Failure") + @"！"
                        };
                        _uploadEvent.Set();
                        return;
                    }
                    // On success the resume handler receives both module lists, and its returned
                    // ResultData becomes the final result; with no handler attached that result is
                    // null.
                    _resultData = OnResumeChangedForModule(this, new ResumeChangedForModuelEventArgs(_analysisDataByMcu.FailModuleList, _analysisDataByMcu.SuccessModuleList));
                    _uploadReturnFlag = true;
                    _uploadEvent.Set();
                }
                else
                {
                    _resultData = resultMsg;
                    _uploadEvent.Set();
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one raised for an empty key list in AfterWorkAction,
                // becomes the same failure message as the guard. The waiting thread is released
                // before the details go to both logs.
                _resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo(
                   "UploadCoefException") + @"！(" + Frm_CorrectionConfig.GetLanguageInfo(
                   "ViewSystemLog") + @")"
                };
                _uploadEvent.Set();
                SystemLogCtrl.Error(ex.Message);
                CorrectionLog.LogInfo("Exception >> StableSingleCoefUpload >> WriteCoefs >>" + ex.Message);
                CorrectionLog.LogException(ex);
            }
        }


        /// <summary>
        /// 模组拆分/查找异常板卡处理
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        private bool AfterWorkAction(List<String> keys)
        {
            //如果失败点，先进行空闲，然后发送查找指令
            if (null != _analysisDataByMcu.FailModuleList && 0 < _analysisDataByMcu.FailModuleList.Count)
            {
                // Both branches run the after-write step on every key and then wait on the last
                // key; only the all-success branch first reports 100 percent. Because GetScanInfos
                // puts success keys before failed ones, the last key belongs to a failed module's
                // board whenever any module failed and its board is not shared with a success.
                AfterWriteAction(keys);
                var res = CheckScannerIsFreeOne(keys[keys.Count - 1]);
                if (res.ReplyPackageResult != ReplyPackageResult.Success)
                {
                    _resultData = res;
                    _uploadEvent.Set();
                    return false;
                }
            }
            else
            {
                AfterWriteAction(keys);
                //设置百分比
                OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                var res = CheckScannerIsFreeOne(keys[keys.Count - 1]);
                if (res.ReplyPackageResult != ReplyPackageResult.Success)
                {
                    _resultData = res;
                    _uploadEvent.Set();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 拿到这次拆分数据的key，可用于post写后，做校验字节，和查找指令目标板卡
        /// </summary>
        /// <param name="failData"></param>
        /// <param name="successData"></param>
        /// <returns></returns>
        private List<string> GetScanInfos(List<ModuleIDDisplayInfo> failData, List<ModuleIDDisplayInfo> successData)
        {
            // Success keys go in first, then failed keys not already present. For example, two
            // succeeded modules on one scan board plus a failed module on another give two keys,
            // with the failed board's key last. Null or empty inputs give an empty list.
            List<string> scanInfo = new List<string>();
            if (null != successData && 0 != successData.Count)
            {
                scanInfo = GetScannModuleInfo(scanInfo, successData);
            }
            if (null != failData && 0 != failData.Count)
            {
                scanInfo = GetScannModuleInfo(scanInfo, failData);
            }
            return scanInfo;
        }

        private List<string> GetScannModuleInfo(List<string> scanInfos, List<ModuleIDDisplayInfo> data)
        {
            if (null == scanInfos) { scanInfos = new List<string>(); }
            foreach (ModuleIDDisplayInfo failModule in data)
            {
                var str = GetScanInfoKey(failModule);
                // The Count check only short-cuts the first add; each key is kept once, in
                // first-seen order.
                if (0 == scanInfos.Count)
                {
                    scanInfos.Add(str);
                }
                else
                {
                    if (!scanInfos.Contains(str)) scanInfos.Add(str);
                }
            }
            return scanInfos;
        }

        private string GetScanInfoKey(ModuleIDDisplayInfo moduleIDDisplay)
        {
            // The key identifies a scan board by comm port, sender, port and scan-board index,
            // with the numeric fields cast to byte and UInt16 first.
            return CorrectionGlobal.GetKey(_commPort, (Byte)moduleIDDisplay.Sender, (Byte)moduleIDDisplay.Port, (UInt16)moduleIDDisplay.ScanBd);
        }


        private void AfterWriteAction(List<string> successData)
        {
            if (null != successData && 0 < successData.Count)
            {
                for (int i = 0; i < successData.Count; i++)
                {
                    // Parses a key back into its parts. After splitting on '-', fields 1, 2 and 3
                    // become sender, port and connect index, so this relies on
                    // CorrectionGlobal.GetKey producing that field order.
                    string[] uploadkey = successData[i].Split('-');
                    ScanBoardRegionInfo selectedScreenPortInfo = new ScanBoardRegionInfo();
                    selectedScreenPortInfo.SenderIndex = Convert.ToByte(uploadkey[1]);
                    selectedScreenPortInfo.PortIndex = Convert.ToByte(uploadkey[2]);
                    selectedScreenPortInfo.ConnectIndex = Convert.ToUInt16(uploadkey[3]);
                    if (null != _uploadStrategy)
                    {
                        _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp, selectedScreenPortInfo);
                    }
                    _uploadTypeImp.AfterWriteCoefs(this, selectedScreenPortInfo);
                }
            }
            else
            {
                // An empty key list is only logged, and no after-write step is sent.
                CorrectionLog.LogInfo("Exception >> StableSingleCoefUpload >> AfterWriteAction >> 没有成功上传的接收卡");
            }
        }

        private ResultData CheckScannerIsFreeOne(string scanBoardKey)
        {
            var uploadkey = scanBoardKey.Split('-');
            ScanBoardRegionInfo selectedScreenPortInfo = new ScanBoardRegionInfo();
            selectedScreenPortInfo.SenderIndex = Convert.ToByte(uploadkey[1]);
            selectedScreenPortInfo.PortIndex = Convert.ToByte(uploadkey[2]);
            selectedScreenPortInfo.ConnectIndex = Convert.ToUInt16(uploadkey[3]);
            // Polls whether the board is free using the given numeric limits, then pauses one
            // second before returning, so each call takes at least that long.
            var result = CorrectionGlobal.CheckScannerIsFree(ServerProxy, _commPort, selectedScreenPortInfo, 60000, 100, 500);
            System.Threading.Thread.Sleep(1000);
            return result;
        }
    }
}
