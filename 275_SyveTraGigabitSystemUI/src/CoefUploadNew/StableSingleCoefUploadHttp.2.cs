/*
 * Uploads one coefficient block through the AnalysisDataByHttp analyzer, bracketing the transfer
 * with sender-card commands. WriteCoefs collects the distinct sender indexes and scan board keys,
 * marks every sender as starting, and runs the analysis. It then closes the senders and polls each
 * one until it reports processing done. Only after that does it run the per-board after-write
 * hooks, probe the last board for an idle scanner and report success. Results go into _resultData
 * and are signalled through _uploadEvent, and Stop halts both the base upload and the analyzer.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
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
    /// 校正系数稳定单块上传(基于HTTP实现)
    /// </summary>
    sealed class StableSingleCoefUploadHttp : BaseSingleCoefUpload
    {
        /// <summary>
        /// Created per WriteCoefs call and kept so Stop can halt it.
        /// </summary>
        private AnalysisData.AnalysisDataByHttp _analysisDataByHttp;

        /// <summary>
        /// Number of status polls per sender, 500 ms apart, while waiting for coefficient
        /// processing. An empty setting gives 600, about 300 s per sender; any other text must
        /// parse as an int or construction throws.
        /// </summary>
        private int _maxPollTimeSender = Config.GetSetting("MaxPollTimeSender") == "" ? 600 : int.Parse(Config.GetSetting("MaxPollTimeSender"));//最大轮训时间

        /// <summary>
        /// (构造函数)
        /// </summary>
        internal StableSingleCoefUploadHttp()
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
            // The mode passed to the base is SerialPort, so the creator supplies the stable
            // factory, whose GetStableUploadStrategy is the supported call. It returns null when
            // no class matches.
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
        private string GetScanKey(Common.ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Builds the three-part key 'sender-port-connect', so sender 2, port 1, connect 7
            // gives '2-1-7'. WriteCoefs and CheckScannerIsFreeOne split it back using parts 0 to
            // 2.
            return scanBoardRegionInfo.SenderIndex.ToString() + "-" + scanBoardRegionInfo.PortIndex.ToString() + "-" + scanBoardRegionInfo.ConnectIndex.ToString();
        }
        #endregion 准备就绪数据

        #region 事件响应
        private void OnCoefUploadPercentChangedNew(object sender, CoefUploadPercentChangedEventArgs e)
        {
            // Re-raises analyzer progress with this uploader as sender, copying only the
            // percentage.
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(e.CurPercent));
        }
        #endregion 事件响应

        #region 公共方法

        internal override void Stop()
        {
            base.Stop();
            // Null-conditional because the analyzer exists only after WriteCoefs has started.
            _analysisDataByHttp?.Stop();
        }
        #endregion 公共方法

        #region 开辟子线程上传系数

        protected override void WriteCoefs(in BaseCoef coef)
        {
            var selectedAreaCoefs = coef.Coefs;
            ushort screenX = 0;
            ushort screenY = 0;
            if (coef.LedScreenInfo != null && coef.LedScreenInfo.screen != null)
            {
                screenX = coef.LedScreenInfo.screen.ScreenX;
                screenY = coef.LedScreenInfo.screen.ScreenY;
            }


            // If the senders and keys cannot be gathered, the upload fails before any command
            // reaches a sender.
            if (!GetSenderIndexs(selectedAreaCoefs, out List<byte> senderList, out List<string> scanBoardKeys))
            {
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") +
                                            Frm_CorrectionConfig.GetLanguageInfo("Failure")
                };
                _uploadEvent.Set();
                return;
            }

            try
            {
                _analysisDataByHttp = new AnalysisData.AnalysisDataByHttp(
                    _uploadTypeImp, _compressStrategy, _commPort, _nowUploadIndexForCompsite);
                _analysisDataByHttp.CoefUploadPercentChanged += OnCoefUploadPercentChangedNew;

                string strMsg = string.Empty;
                //获取系数基地址
                int addrBase = _uploadTypeImp.GetCoefsBaseAddr(_uploadStrategy, _nowUploadIndexForCompsite);
                // Sends start (0x01) to every sender before the analysis transfers any data.
                SetSenderCoefStatus(senderList, true);

                // 单个ScanBoard实际需要上传的压缩系数大小
                int coefsSizeForOneSb = _uploadTypeImp.GetCoefSize(_compressStrategy, _nowUploadIndexForCompsite) * _uploadTypeImp.GetExtraRate();

                ResultData resultData = null;
                if (_analysisDataByHttp.AnalysisData(selectedAreaCoefs, addrBase, coefsSizeForOneSb, coef.GetCoefType(), screenX, screenY, out resultData))
                {
                    // Closing comes before the processing poll: it waits for each sender's 0x10,
                    // pauses 3 s and then sends end (0x02).
                    CloseSenderCoefStatus(senderList);
                    // Polls each sender up to _maxPollTimeSender times, 500 ms apart, until it
                    // answers 0x03. One sender failing or timing out fails the whole upload.
                    if (!CoefficientProcessingStatus(_maxPollTimeSender, 500, senderList))
                    {
                        _resultData = new ResultData
                        {
                            ReplyPackageResult = ReplyPackageResult.Failed,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") +
                                                    Frm_CorrectionConfig.GetLanguageInfo("Failure") + "《" + Frm_CorrectionConfig.GetLanguageInfo("PollingSendingCardFailed") + "》！"
                        };
                        _uploadEvent.Set();
                        return;
                    }

                    // Per-board hooks run only after all senders have finished processing. Each
                    // key is parsed back into sender, port and connect indexes.
                    for (int index = 0; index < scanBoardKeys.Count; ++index)
                    {
                        var indexs = scanBoardKeys[index].Split('-');
                        var tempScanBoardRegionInfo = new Common.ScanBoardRegionInfo();
                        tempScanBoardRegionInfo.SenderIndex = Convert.ToByte(indexs[0]);
                        tempScanBoardRegionInfo.PortIndex = Convert.ToByte(indexs[1]);
                        tempScanBoardRegionInfo.ConnectIndex = Convert.ToUInt16(indexs[2]);

                        // The strategy is null when the factory found no class, so its hook is
                        // optional. The implementation's after-write step runs for every board.
                        if (_uploadStrategy != null)
                        {
                            _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp, tempScanBoardRegionInfo);
                        }
                        _uploadTypeImp.AfterWriteCoefs(this, tempScanBoardRegionInfo);

                        // Success is reported only after the last board's hooks have run, so every
                        // board is handled before the waiter is released.
                        if (index == scanBoardKeys.Count - 1)
                        {
                            // The idle probe's result is discarded, and success is reported either
                            // way.
                            CheckScannerIsFreeOne(scanBoardKeys);
                            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                            _resultData = new ResultData
                            {
                                ReplyPackageResult = ReplyPackageResult.Success,
                                ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") +
                                                        Frm_CorrectionConfig.GetLanguageInfo("Complete") + "！"
                            };

                            _uploadReturnFlag = true;
                            _uploadEvent.Set();
                        }
                    }
                }
                else
                {
                    // A failed analysis keeps the analyzer's own result, and the senders still
                    // receive the close sequence.
                    _resultData = resultData;
                    _uploadEvent.Set();
                    CloseSenderCoefStatus(senderList);
                }
            }
            catch (Exception ex)
            {
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" +
                                            Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };
                _uploadEvent.Set();
                // Senders are closed on an exception too. senderList is in scope here because the
                // out variable from the earlier if belongs to the method body.
                CloseSenderCoefStatus(senderList);
                SystemLogCtrl.Error(ex.Message);
            }
        }
        /// <summary>
        /// Probes only the last key in the list, discards the check's result and then waits 1000
        /// ms.
        /// </summary>
        private void CheckScannerIsFreeOne(List<string> scanBoardKeys)
        {
            // 单个指纹板探测
            var indexs = scanBoardKeys[scanBoardKeys.Count - 1].Split('-');
            var tempScanBoardRegionInfo = new Common.ScanBoardRegionInfo();
            tempScanBoardRegionInfo.SenderIndex = Convert.ToByte(indexs[0]);
            tempScanBoardRegionInfo.PortIndex = Convert.ToByte(indexs[1]);
            tempScanBoardRegionInfo.ConnectIndex = Convert.ToUInt16(indexs[2]);
            CorrectionGlobal.CheckScannerIsFree(
                ServerProxy, _commPort, tempScanBoardRegionInfo, 60000, 100, 500);

            System.Threading.Thread.Sleep(1000);
        }
        /// <summary>
        /// 系数上传成功之后接收命令对系数进行处理__Sender
        /// </summary>
        private void CloseSenderCoefStatus(List<byte> senderList)
        {
            // Polls each sender up to 60 times, 1000 ms apart, for 0x10. The result is ignored,
            // and after a 3000 ms pause the end command is sent regardless.
            CoefficientProcessingStatus2(60, 1000, senderList);
            System.Threading.Thread.Sleep(3000);
            SetSenderCoefStatus(senderList, false);
        }
        /// <summary>
        /// 系数上传成功之后接收命令对系数进行处理
        /// </summary>
        private bool CoefficientProcessingStatus(int maxCount, int oneTime, List<byte> senderIndexs)
        {
            // Every sender is queried in turn and each must finish. 0x01 or 0x10 means keep
            // waiting, 0x03 means done, and any other byte or an empty reply fails at once. Running
            // out of attempts returns false.
            byte[] recvData = null;
            // Starts false, so an empty sender list returns false and the caller reports a polling
            // failure.
            bool bResult = false;
            foreach (byte senderIndex in senderIndexs)
            {
                bResult = false;
                for (int i = 0; i < maxCount; i++)
                {
                    recvData = CorrectionGlobal.CommonReceiveCommand_Sender(_serverProxy, _commPort, senderIndex, 0x132F0030, "GetCoefStatus", 1);
                    if (recvData != null && recvData.Length != 0)
                    {
                        if (recvData[0] == 0x01 || recvData[0] == 0x10)
                        {
                            System.Threading.Thread.Sleep(oneTime);  //单位：ms
                        }
                        else if (recvData[0] == 0x03)
                        {
                            bResult = true;
                            break;
                        }
                        else
                        {
                            bResult = false;
                            break;
                        }
                    }
                    else
                    {
                        bResult = false;
                        break;
                    }
                }
                if (!bResult)
                {
                    return false;
                }
            }

            return bResult;
        }
        /// <summary>
        /// 系数上传成功之后接收命令对系数进行处理
        /// </summary>
        private bool CoefficientProcessingStatus2(int maxCount, int oneTime, List<byte> senderIndexs)
        {
            byte[] recvData = null;
            bool bResult = false;
            foreach (byte senderIndex in senderIndexs)
            {
                bResult = false;
                for (int i = 0; i < maxCount; i++)
                {
                    recvData = CorrectionGlobal.CommonReceiveCommand_Sender(_serverProxy, _commPort, senderIndex, 0x132F0030, "GetCoefStatus", 1);
                    if (recvData != null && recvData.Length != 0)
                    {
                        if (recvData[0] == 0x01)
                        {
                            System.Threading.Thread.Sleep(oneTime);
                        }
                        else if (recvData[0] == 0x10)
                        {
                            bResult = true;
                            break;
                        }
                        else
                        {
                            bResult = false;
                            break;
                        }
                    }
                    else
                    {
                        bResult = false;
                        break;
                    }
                }
                if (!bResult)
                {
                    return false;
                }
            }

            return bResult;
        }
        /// <summary>
        /// 开始或结束发送系数(结束之后会启动系数处理)
        /// </summary>
        private void SetSenderCoefStatus(List<byte> senderList, bool isStart)
        {
            // 0x01 starts and 0x02 ends the coefficient transfer for a sender.
            byte[] data = isStart ? new byte[] { 0x01 } : new byte[] { 0x02 };

            // For a null list, i < null evaluates to false, so nothing is sent; each send's
            // success flag is ignored.
            for (int i = 0; i < (senderList?.Count); ++i)
            {
                bool isOK = CorrectionGlobal.CommonSendCommand(_serverProxy, _commPort, DeviceTypes.Sender, senderList[i], 0x0, 0x0, 0x132F0010, "SetSenderCoefStatus", data);
            }
        }
        /// <summary>
        /// 获取指纹板索引集合
        /// </summary>
        private bool GetSenderIndexs(List<SelectedAreaCoefs> selectedAreaCoefsList, out List<byte> senderIndexs, out List<string> scanBoardKeys)
        {
            // Collects distinct sender indexes and distinct board keys in first-seen order. For
            // example, boards (1,0,3), (1,0,4) and (2,1,0) give senders [1, 2] and keys ['1-0-3',
            // '1-0-4', '2-1-0'].
            bool isTrue = true;
            senderIndexs = new List<byte>();
            scanBoardKeys = new List<string>();
            try
            {
                for (int i = 0; i < selectedAreaCoefsList.Count; ++i)
                {
                    if (!senderIndexs.Contains(selectedAreaCoefsList[i].ScanBdInfo.SenderIndex))
                    {
                        senderIndexs.Add(selectedAreaCoefsList[i].ScanBdInfo.SenderIndex);
                    }
                    string str = GetScanKey(selectedAreaCoefsList[i].ScanBdInfo);
                    if (!scanBoardKeys.Contains(str))
                    {
                        scanBoardKeys.Add(str);
                    }
                }
            }
            catch (Exception ex)
            {
                // A null list or board info throws into this catch. The method then returns false
                // with whatever the lists held so far, and only the stack trace is logged.
                isTrue = false;
                SystemLogCtrl.Error(ex.StackTrace);
            }

            return isTrue;
        }

        #endregion 开辟子线程上传系数
    }
}
