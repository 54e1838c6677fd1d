/*
 * Uploads one coefficient type through an HTTP data parser while the sender cards involved hold a
 * coefficient status. WriteCoefs gathers the distinct sender indexes and scan card keys, writes 1
 * to each sender's status address and runs AnalysisDataByHttp. On success it closes the status and
 * polls each sender for completion. It then runs the after-write steps for every scan card, checks
 * the last card and reports success; parser failures and exceptions also close the status. Closing
 * waits for a file-received state, pauses and writes 2. Each outcome stores _resultData and sets
 * _uploadEvent, and Stop also stops the parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.Model;
using System.Threading;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    /// <summary>
    /// 新架构+部分走网口+4.6LED走串口
    /// 匹配校正2.0.2008.22.11.A版本及以上
    /// </summary>
    internal sealed class StableSingleCoefUploadHttp : BaseSingleCoefUpload
    {
        /// <summary>
        /// 目标HTTP解析器
        /// </summary>
        private AnalysisDataByHttp _analysisDataByHttp;

        /// <summary>
        /// 发送卡轮询查询时间
        /// </summary>
        private int _maxPollTimeSender = string.IsNullOrEmpty(Nova.Lct.Framework.Common.Config.Config.GetSetting("MaxPollTimeSender")) ? 600 : int.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("MaxPollTimeSender"));

        /// <summary>
        /// 构造函数
        /// </summary>
        internal StableSingleCoefUploadHttp() : base(UploadMode.SerialPort)
        {
        }

        /// <summary>
        /// 写入系数前
        /// </summary>
        /// <param name="coef"></param>
        protected override void BeforeWriteCoefs(in BaseCoef coef)
        {
            // Hands preparation to the upload type implementation, passing the screen port
            // information and every selected area.
            _uploadTypeImp.BeforeWriteCoefs(this, ScreenPortInfos, coef.Coefs);
        }

        /// <summary>
        /// 写入系数后
        /// </summary>
        /// <param name="coef"></param>
        protected override void AfterWriteCoefs(in BaseCoef coef)
        {
        }

        /// <summary>
        /// 获取上传策略
        /// </summary>
        /// <returns></returns>
        protected override ISingleCoefUploadStrategy GetSingleCoefUploadStrategy()
        {
            // The upload type implementation picks the strategy type from the display, _uploadMode
            // (fixed to SerialPort by the constructor) picks the factory, and the coefficient type
            // picks the strategy.
            StableSingleCoefUploadStrategyType stableSingleCoefUploadStrategyType = _uploadTypeImp.GetStableSingleCoefUploadStrategyType(this, _ledDisplay);
            AbstractSingleCoefUploadStrategyFactory abstractSingleCoefUploadStrategyFactory = SingleCoefUploadStrategyFactoryCreator.GetFactory(_uploadMode);
            return abstractSingleCoefUploadStrategyFactory.GetStableUploadStrategy(_coefType, stableSingleCoefUploadStrategyType);
        }

        /// <summary>
        /// 获取压缩策略
        /// </summary>
        /// <returns></returns>
        protected override ISingleCoefCompressStrategy GetSingleCoefCompressStrategy()
        {
            SingleCoefCompressStrategyType singleCoefCompressStrategyType = _uploadTypeImp.GetStableSingleCoefCompressStrategyType(this, _ledDisplay);
            // May return null, because the factory logs and swallows reflection failures.
            return SingleCoefCompressStrategyFactory.GetSingleCoefCompressStrategy(_coefType, singleCoefCompressStrategyType);
        }

        /// <summary>
        /// 获取扫描板的Key,用 - 分隔
        /// </summary>
        /// <param name="scanBoardRegionInfo"></param>
        /// <returns></returns>
        private string GetScanKey(ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Builds sender-port-connect; sender 1, port 0, connect 3 gives 1-0-3. WriteCoefs
            // splits these keys back into the three indexes.
            return scanBoardRegionInfo.SenderIndex + "-" + scanBoardRegionInfo.PortIndex + "-" + scanBoardRegionInfo.ConnectIndex;
        }

        /// <summary>
        /// 写入系数每一种系数单独使用一种方法，避免类爆炸
        /// </summary>
        /// <param name="coef">系数实体</param>
        protected override void WriteCoefs(in BaseCoef coef)
        {
            List<SelectedAreaCoefs> listSelectedAreaCoefs = coef.Coefs;
            ushort screenWidth = 0, screenHeight = 0;
            // Screen size stays 0 by 0 when the screen information or its screen is missing.
            if (coef.LedScreenInfo != null)
            {
                if (coef.LedScreenInfo.screen != null)
                {
                    screenWidth = coef.LedScreenInfo.screen.ScreenX;
                    screenHeight = coef.LedScreenInfo.screen.ScreenY;
                }
            }
            //获取适合解析的数据方式 解析代码 4GHTTP NPOI

            bool flag = GetSenderIndexs(listSelectedAreaCoefs, out List<byte> senderIndexs, out List<string> scanBoardKeys);
            // GetSenderIndexs fails only if reading the list throws, for example on a null list or
            // an area without scan card information; nothing is opened or sent then.
            if (!flag)
            {
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure")
                };
                _uploadEvent.Set();
            }
            else
            {
                try
                {
                    // A new parser is built on every call and kept in the field so Stop can reach
                    // it; the parser receives the upload type implementation itself.
                    _analysisDataByHttp = new AnalysisDataByHttp(_uploadTypeImp, _compressStrategy, _commPort, _nowUploadIndexForCompsite);
                    // Progress from the parser is forwarded through OnCoefUploadPercentChangedNew.
                    _analysisDataByHttp.CoefUploadPercentChanged += OnCoefUploadPercentChangedNew;
                    string errorWhat = string.Empty;
                    //本次系数上传编号 第几种系数 每一种系数自己管理好
                    //获取基地址
                    int baseAddr = _uploadTypeImp.GetCoefsBaseAddr(_uploadStrategy, _nowUploadIndexForCompsite);

                    //打开状态接口 方式1 不知道哪些发送卡 方式2 知道发送卡
                    SetSenderCoefStatus(senderIndexs, true);

                    //设置单通道要处理的系数长度，灰度请加* CoefTypeExtraRate.GetRate(_coefType)（灰度rate是4）对应底层sender_corr_coef_txbuf
                    int singlePointTotalByteLength = _uploadTypeImp.GetCoefSize(_compressStrategy, _nowUploadIndexForCompsite) * _uploadTypeImp.GetExtraRate();

                    //解析系数并上传
                    ResultData resultData = null;
                    // The parameter carries every selected area, the base address, the per-point
                    // byte length and the screen size to the parser.
                    AnalysisDataParam param = new AnalysisDataParam();
                    param.SelectedAreaCoefsList = listSelectedAreaCoefs;
                    param.BaseAddr = baseAddr;
                    param.SinglePointByteLength = singlePointTotalByteLength;
                    param.CoefType = coef.GetCoefType();
                    param.ScreenX = screenWidth;
                    param.ScreenY = screenHeight;

                    // The status was opened just before this call, so every branch below closes it
                    // again.
                    flag = _analysisDataByHttp.AnalysisData(param, out resultData);
                    if (flag)
                    {
                        //关闭状态接口
                        CloseSenderCoefStatus(senderIndexs);
                        // Makes up to _maxPollTimeSender reads per sender, 500 ms apart while the
                        // sender answers busy; the default of 600 allows about 300 s of sleep per
                        // sender. An empty sender list makes this fail, so an empty selection ends
                        // here with the polling failure.
                        flag = CoefficientProcessingStatus(_maxPollTimeSender, 500, senderIndexs);
                        if (!flag)
                        {
                            _resultData = new ResultData
                            {
                                ReplyPackageResult = ReplyPackageResult.Failed,
                                ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "《" + Frm_CorrectionConfig.GetLanguageInfo("PollingSendingCardFailed") + "》！"
                            };
                            _uploadEvent.Set();
                            return;
                        }
                        // scanBoardKeys cannot be empty here, because an empty selection already
                        // failed the poll, so the loop's last pass sets the result.
                        for (int i = 0; i < scanBoardKeys.Count; i++)
                        {
                            // Keys have three parts, sender-port-connect, as built by GetScanKey;
                            // part 0 is the sender index.
                            string[] keys = scanBoardKeys[i].Split(new char[] { '-' });
                            ScanBoardRegionInfo regionInfo = new ScanBoardRegionInfo();
                            regionInfo.SenderIndex = System.Convert.ToByte(keys[0]);
                            regionInfo.PortIndex = System.Convert.ToByte(keys[1]);
                            regionInfo.ConnectIndex = System.Convert.ToUInt16(keys[2]);
                            // The strategy step is optional, but AfterWriteCoefs runs for every
                            // scan card.
                            if (_uploadStrategy != null)
                            {
                                _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp, regionInfo);
                            }
                            _uploadTypeImp.AfterWriteCoefs(this, regionInfo);


                            // Only the last pass checks the scanner, reports 100 and signals
                            // success; an exception in an earlier pass goes to the catch instead.
                            if (i == scanBoardKeys.Count - 1)
                            {
                                //扫描板复位
                                CheckScannerIsFreeOne(scanBoardKeys);
                                OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                                //全部写入成功
                                _resultData = new ResultData
                                {
                                    ReplyPackageResult = ReplyPackageResult.Success,
                                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Complete") + "！"
                                };
                                _uploadReturnFlag = true;
                                _uploadEvent.Set();
                            }
                        }
                    }
                    else
                    {
                        // The parser's own result is passed on, and the status is closed after the
                        // waiter has been signalled.
                        _resultData = resultData;
                        _uploadEvent.Set();
                        //关闭状态接口
                        CloseSenderCoefStatus(senderIndexs);
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions are reported as ExceptionIn; the event is set before the status
                    // is closed, and closing can wait about a minute per sender plus 3 s.
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                    };
                    _uploadEvent.Set();
                    CloseSenderCoefStatus(senderIndexs);
                    SystemLogCtrl.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// 传递参数，外部获取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCoefUploadPercentChangedNew(object sender, CoefUploadPercentChangedEventArgs e)
        {
            // Re-raises the parser's percentage unchanged but with this upload as sender.
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(e.CurPercent));
        }

        /// <summary>
        ///停止
        /// </summary>
        internal override void Stop()
        {
            base.Stop();
            // The parser exists only once WriteCoefs has started, so the null check covers a stop
            // before any write.
            _analysisDataByHttp?.Stop();
        }

        /// <summary>
        /// 检查扫描板是否空闲
        /// </summary>
        /// <param name="scanBoardKeys"></param>
        private void CheckScannerIsFreeOne(List<string> scanBoardKeys)
        {
            // Only the last key is checked, and its parts 0 to 2 become sender, port and connect
            // index.
            string[] key = scanBoardKeys[scanBoardKeys.Count - 1].Split(new char[] { '-' });
            ScanBoardRegionInfo info = new ScanBoardRegionInfo();
            info.SenderIndex = System.Convert.ToByte(key[0]);
            info.PortIndex = System.Convert.ToByte(key[1]);
            info.ConnectIndex = System.Convert.ToUInt16(key[2]);
            //10-01-08修改过，试验第二，有问题使用35-01-08
            //补偿前：复位会导致巡检通讯中断，此处不能使用复位
            CorrectionGlobal.CheckScannerIsFree(ServerProxy, _commPort, info, 60000, 100, 500);

            // The check's result is discarded, so a card that stays busy does not change the
            // upload result; the one-second pause follows either way.
            Thread.Sleep(1000);
        }

        #region 处理系数状态
        /// <summary>
        /// 关闭发送卡系数状态
        /// </summary>
        /// <param name="senderList">发送卡集合</param>
        private void CloseSenderCoefStatus(List<byte> senderList)
        {
            //1，收到系数包，但是没有执行EC4C指令，一直再等待校正系数处理完成的状态，不关状态
            //2，收到系数包后，执行EC4C，等待执行完成发送3给主控，关闭状态
            //3，如果不执行EC4C指令，一直等待监控系数处理完成的状态，关闭状态
            //发送卡EC4C指令轮询次失败(发送卡发送异常)
            //系统崩溃（关闭软件）
            //退出校正
            //发送卡EC4C指令轮询次数达到上限，没有发送3

            //对于2，3会错误，以为上次操作执行完，关闭状态导致接下来的操作失败

            //half correct 会进入状态同步问题，等待时间大于激活时间，导致下次上传系数前等待发送文件结束，导致无法进入状态
            CoefficientProcessingStatus2(60, 1000, senderList);
            // The file-received poll runs first, with up to 60 reads 1 s apart per sender; its
            // result is ignored, so after the 3 s pause the status is switched off whatever the
            // poll returned.
            Thread.Sleep(3000);
            SetSenderCoefStatus(senderList, false);
        }

        /// <summary>
        /// 轮询系数处理状态
        /// </summary>
        /// <param name="maxCount">最大次数</param>
        /// <param name="oneTime">一次间隔</param>
        /// <param name="senderIndexs">发送卡集合</param>
        private bool CoefficientProcessingStatus(int maxCount, int oneTime, List<byte> senderIndexs)
        {
            byte[] cmdBytes = null;
            bool flag = false;
            // Every sender card in the list is read in turn; each must report completion. An
            // empty list returns false.
            foreach (byte senderIndex in senderIndexs)
            {
                flag = false;
                // For each sender, 0x01 and 0x10 mean still working and cause a retry after
                // oneTime ms; 0x03 means done; any other byte or an empty read fails at once.
                for (int i = 0; i < maxCount; i++)
                {
                    cmdBytes = CorrectionGlobal.CommonReceiveCommand_Sender(_serverProxy, _commPort, senderIndex, 0x132F0030, "GetCoefStatus", 1);
                    if (cmdBytes != null && cmdBytes.Length > 0)
                    {
                        SystemLogCtrl.Info($"系数是否处理完成，第{i}次系数处理状态回读结果{cmdBytes[0]}");
                        if (cmdBytes[0] == 0x01 || cmdBytes[0] == 0x10)
                        {
                            Thread.Sleep(oneTime);
                            continue;
                        }
                        else if (cmdBytes[0] == 0x03)
                        {
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                        break;
                    }
                    else
                    {
                        SystemLogCtrl.Info($"系数是否处理完成，第{i}次系数处理状态回读失败");
                        flag = false;
                        break;
                    }
                }
                // Running out of reads leaves flag false; with maxCount 3, replies 01, 10, 01 fail
                // while 01, 10, 03 succeed. The first failing sender ends the whole check.
                if (!flag)
                {
                    return false;
                }
            }
            return flag;
        }

        /// <summary>
        /// 轮询系数处理状态
        /// </summary>
        /// <param name="maxCount">最大次数</param>
        /// <param name="oneTime">一次间隔</param>
        /// <param name="senderIndexs">发送卡集合</param>
        private bool CoefficientProcessingStatus2(int maxCount, int oneTime, List<byte> senderIndexs)
        {
            byte[] cmdBytes = null;
            bool flag = false;
            // Same loop as CoefficientProcessingStatus, but only 0x01 counts as busy and 0x10
            // counts as done; 0x03 or any other byte fails, and an empty list returns false.
            foreach (byte senderIndex in senderIndexs)
            {
                flag = false;
                for (int i = 0; i < maxCount; i++)
                {
                    cmdBytes = CorrectionGlobal.CommonReceiveCommand_Sender(_serverProxy, _commPort, senderIndex, 0x132F0030, "GetCoefStatus", 1);
                    if (cmdBytes != null && cmdBytes.Length > 0)
                    {
                        SystemLogCtrl.Info($"文件是否全部接收完成，第{i}次系数处理状态回读结果{cmdBytes[0]}");
                        if (cmdBytes[0] == 0x01)
                        {
                            Thread.Sleep(oneTime);
                            continue;
                        }
                        else if (cmdBytes[0] == 0x10)
                        {
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                        break;
                    }
                    else
                    {
                        SystemLogCtrl.Info($"文件是否全部接收完成，第{i}次系数处理状态回读失败");
                        flag = false;
                        break;
                    }
                }
                if (!flag)
                {
                    return false;
                }
            }
            return flag;
        }

        /// <summary>
        /// 设置系数状态
        /// </summary>
        /// <param name="senderList">发送卡集合</param>
        /// <param name="isStart">是否开启系数状态</param>
        private void SetSenderCoefStatus(List<byte> senderList, bool isStart)
        {
            // 1 switches the status on and 2 switches it off; the byte is written to address
            // 0x132F0010 of each sender.
            byte[] bytes = isStart ? new byte[] { 1 } : new byte[] { 2 };
            // With a null list, the comparison against a null count is false, so nothing is
            // written.
            for (int i = 0; i < senderList?.Count; i++)
            {
                CorrectionGlobal.CommonSendCommand(_serverProxy, _commPort, DeviceTypes.SCREEN,
                    senderList[i], 0x0, 0x00, 0x132F0010,
                    "SetSenderCoefStatus", bytes);
            }
        }

        /// <summary>
        /// 获取发送卡和扫描板集合
        /// </summary>
        /// <param name="selectedAreaCoefsList">选择区域信息</param>
        /// <param name="senderIndexs">发送卡集合</param>
        /// <param name="scanBoardKeys">扫描板集合</param>
        /// <returns></returns>
        private bool GetSenderIndexs(List<SelectedAreaCoefs> selectedAreaCoefsList, out List<byte> senderIndexs, out List<string> scanBoardKeys)
        {
            // Collects distinct sender indexes and card keys in first-seen order; areas on 1-0-3,
            // 1-0-3 and 2-1-0 give senders 1, 2 and keys 1-0-3, 2-1-0.
            bool flag = true;
            senderIndexs = new List<byte>();
            scanBoardKeys = new List<string>();
            try
            {
                for (int i = 0; i < selectedAreaCoefsList.Count; i++)
                {
                    if (!senderIndexs.Contains(selectedAreaCoefsList[i].ScanBdInfo.SenderIndex))
                    {
                        senderIndexs.Add(selectedAreaCoefsList[i].ScanBdInfo.SenderIndex);
                    }
                    string key = GetScanKey(selectedAreaCoefsList[i].ScanBdInfo);
                    if (!scanBoardKeys.Contains(key))
                    {
                        scanBoardKeys.Add(key);
                    }
                }
            }
            catch (Exception exception)
            {
                // The lists keep whatever was gathered before the exception, and only the stack
                // trace is logged.
                flag = false;
                SystemLogCtrl.Error(exception.StackTrace);
            }
            return flag;
        }
        #endregion
    }
}
