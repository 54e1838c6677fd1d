/*
 * Sets the multi-layer correction switch in LED display hardware on a background task and reports
 * the outcome through a callback, logging each step. For each comm-port key and each display under
 * it, the code reads the display's correction state byte and keeps only its low four bits. It sets
 * bit 4 when the lowest bit of state is 1, then writes the byte to every sender/port address of
 * that display; the first failed write reports Failed and ends the task. After all writes, it
 * polls the scanner state of the last display visited and maps the outcome to a ResultData. The
 * method returns before this work finishes.
 */
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SyveTra.GigabitSystem.UI.SwitchOperation
{
    /// <summary>
    /// 多层校正
    /// </summary>
    internal class MultiLayerCorrection
    {
        /// <summary>
        /// Created eagerly when the type is first used and returned by Instance, because the
        /// constructor is private.
        /// </summary>
        private static readonly MultiLayerCorrection s_instance = new MultiLayerCorrection();

        private MultiLayerCorrection()
        {

        }
        /// <summary>
        /// Only bit 0 of state is tested, so any odd value turns the switch on and any even value
        /// turns it off. resultAction is called on the task thread.
        /// </summary>
        internal void SetMultiLayerCorrectionState(long state, Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos,
         ILCTServerBaseProxy serverProxy, Action<ResultData> resultAction)
        {
            try
            {
                // Exceptions inside the lambda are handled by the inner catch. The outer catch
                // only covers failures in starting the task.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                    string curCp = string.Empty;
                    ILEDDisplayInfo curLedDisplayInfo = null;
                    SystemLogCtrl.Info(string.Format("CP_SET_MULTILAYER_CORRECTION_STATE通讯口个数：" + screenPortInfos.Count));
                    // Dictionaries are walked by index with ElementAt, so the order follows their
                    // enumeration order.
                    for (int cp = 0; cp < screenPortInfos.Count; cp++)
                    {
                        string key = screenPortInfos.ElementAt(cp).Key;
                        Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> dictionary = screenPortInfos.ElementAt(cp).Value;
                        SystemLogCtrl.Info(string.Format("CP_SET_MULTILAYER_CORRECTION_STATE通讯口：" + key));
                        SystemLogCtrl.Info(string.Format("CP_SET_MULTILAYER_CORRECTION_STATE屏体个数：" + dictionary.Count));
                        for (int item = 0; item < dictionary.Count; item++)
                        {
                            ILEDDisplayInfo iLEDDisplayInfo = dictionary.ElementAt(item).Key;
                            // Records the last display of the last comm port, and only this
                            // display is polled later. An empty screenPortInfos leaves an empty
                            // key and a null display for the poll.
                            if (item == dictionary.Count - 1 && cp == screenPortInfos.Count - 1)
                            {
                                curLedDisplayInfo = iLEDDisplayInfo;
                                curCp = key;
                            }
                            List<ScreenPortAddrInfo> list = dictionary.ElementAt(item).Value;
                            // The byte is read once per display and reused for all of that
                            // display's port addresses.
                            byte b2 = CorrectionGlobal.ReadCorrectionStateByte(serverProxy, key, iLEDDisplayInfo);
                            SystemLogCtrl.Info("回读51地址字节值: " + b2.ToString());
                            // Clears the high four bits whatever state is, so bits 5 to 7 are
                            // written as zero. For example, a read of 0xA7 becomes 0x07.
                            b2 &= 0x0F;
                            SystemLogCtrl.Info("收到校正下发的开关状态state: " + state);
                            // Continuing the example, state 1 gives 0x07 | 0x10 = 0x17, and state
                            // 2 leaves 0x07.
                            if ((state & 1) == 1)
                            {
                                b2 |= 0x10;
                            }
                            SystemLogCtrl.Info(string.Format("下发51地址字节值: " + b2.ToString()));
                            SystemLogCtrl.Info(string.Format("CP_SET_MULTILAYER_CORRECTION_STATE网口个数：" + list.Count));
                            for (int i = 0; i < list.Count; i++)
                            {
                                SystemLogCtrl.Info(string.Format("CP_SET_MULTILAYER_CORRECTION_STATE下发数据：通讯口（{0}）-发送卡（{1}）-网口（{2}）-data（{3}）", key, list[i].SenderIndex, list[i].PortIndex, b2));
                                // A failure here does not undo writes already made to earlier
                                // ports or displays.
                                if (!CorrectionGlobal.SetCorrectionStateByteToHW(serverProxy, key, list[i].SenderIndex, list[i].PortIndex, b2))
                                {
                                    ResultData resultData = new ResultData()
                                    {
                                        ReplyPackageResult = ReplyPackageResult.Failed,
                                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionState") + Frm_CorrectionConfig.GetLanguageInfo("Failure"),
                                    };
                                    resultAction(resultData);
                                    return;
                                }
                            }
                        }
                    }
                    // Both the Then and the Catch callbacks set this event, which turns the
                    // asynchronous poll into a blocking wait on the task thread.
                    AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                    var pollCheckResult = CheckResult.Success;
                    var exMessage = string.Empty;
                    var iPollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(serverProxy);
                    var iPollState = iPollingScannerRegisterAccessor.CheckOneScreenScannerState(curCp, curLedDisplayInfo, 200);
                    iPollState.Then(result =>
                    {
                        pollCheckResult = result;
                        pollAutoResetEvent.Set();
                    }).Catch(ex =>
                    {
                        exMessage = ex.Message;
                        pollAutoResetEvent.Set();
                    });
                    // Failure covers three cases: the wait passed 50,000 ms, the poll result was
                    // not Success, or an exception message was recorded.
                    if (!(pollAutoResetEvent.WaitOne(50000, false) &&
                        pollCheckResult == CheckResult.Success) || !string.IsNullOrEmpty(exMessage))
                    {
                        ReplyPackageResult ret;
                        var msg = string.Empty;
                        var faultReasonKey = string.Empty;
                        // An exception outranks DataError. Every remaining failure, including a
                        // non-Success result other than DataError, is labelled Timeout.
                        if (!string.IsNullOrEmpty(exMessage))
                        {
                            ret = ReplyPackageResult.ExceptionIn;
                        }
                        else if (pollCheckResult == CheckResult.DataError)
                        {
                            ret = ReplyPackageResult.DataParsingFailure;
                        }
                        else
                        {
                            ret = ReplyPackageResult.Timeout;
                            faultReasonKey = "HardWareTimeout";
                        }
                        // For ExceptionIn and DataParsingFailure, the enum name is used as the
                        // language key.
                        if (string.IsNullOrEmpty(faultReasonKey)) faultReasonKey = ret.ToString();
                        // A failed lookup is ignored, so the callback receives an empty message
                        // and is not skipped.
                        try { msg = Frm_CorrectionConfig.GetLanguageInfo(faultReasonKey) + "！"; }
                        catch { }

                        ResultData resultData = new ResultData()
                        {
                            ReplyPackageResult = ret,
                            ResultMsg = msg
                        };
                        resultAction.Invoke(resultData);

                        // This log line is written after the callback has already run.
                        SystemLogCtrl.Info(string.Format("CP_SET_MULTILAYER_CORRECTION_STATE：轮询异常！"));
                    }
                    else
                    {
                        ResultData resultData = new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.Succeed,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionState") + Frm_CorrectionConfig.GetLanguageInfo("Success") + "！"
                        };
                        resultAction.Invoke(resultData);
                    }
                    }
                    catch (Exception ex)
                    {
                        // Logs the error and reports ExceptionIn for any exception thrown while
                        // reading, writing, logging or polling.
                        SystemLogCtrl.Error(string.Format("CP_SET_MULTILAYER_CORRECTION_STATE：多层校正开关状态设置出现异常！"));
                        SystemLogCtrl.Error(ex.Message);
                        resultAction.Invoke(new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionState") + Frm_CorrectionConfig.GetLanguageInfo("RaiseAnException") + "！"
                        });
                    }
                });
            }
            catch (Exception ex)
            {
                // Reached only if the task itself cannot be started, and reports ExceptionIn on
                // the caller's thread.
                SystemLogCtrl.Error(string.Format("CP_SET_MULTILAYER_CORRECTION_STATE：多层校正开关状态设置出现异常！"));
                SystemLogCtrl.Error(ex.Message);
                ResultData resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionState") + Frm_CorrectionConfig.GetLanguageInfo("RaiseAnException") + "！"
                };
                resultAction.Invoke(resultData);
            }
        }
        public static MultiLayerCorrection Instance()
        {
            return s_instance;
        }
    }
}
