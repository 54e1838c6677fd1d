/*
 * Switches bright/dark line correction on or off in LED display hardware on a background task, and
 * reports the outcome through a callback. For each comm-port key and each display under it, the
 * code reads the display's correction state byte and changes one bit. It then writes the byte to
 * every sender/port address listed for that display, and the first failed write reports Failed and
 * ends the task. After all writes, it polls the scanner state of the last display visited and maps
 * the outcome to a ResultData. The method returns before this work finishes.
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
    /// 亮暗线修正
    /// </summary>
    internal class BrightDarkLineFix
    {
        /// <summary>
        /// Created eagerly when the type is first used; Instance hands out this object because the
        /// constructor is private.
        /// </summary>
        private static readonly BrightDarkLineFix s_instance = new BrightDarkLineFix();

        private BrightDarkLineFix()
        {

        }

        /// <summary>
        /// screenPortInfos maps a comm-port key to its displays, and each display to the port
        /// addresses that receive the byte. A true state clears bit 3 and a false state sets it.
        /// resultAction is called on the task thread, not on the caller's thread.
        /// </summary>
        internal void SetBrightDarkLineFixState(bool state, Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos,
           ILCTServerBaseProxy serverProxy, Action<ResultData> resultAction, bool isNeedWriteBrightDarkLineSwitch = true)
        {
            try
            {
                // Exceptions inside the lambda go to the inner catch, so the outer catch only sees
                // failures in starting the task.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                    string curCp = string.Empty;
                    ILEDDisplayInfo curLedDisplayInfo = null;
                    // ElementAt walks each dictionary from its start on every call, so the
                    // visiting order is the dictionaries' enumeration order.
                    for (int cp = 0; cp < screenPortInfos.Count; cp++)
                    {
                        string key = screenPortInfos.ElementAt(cp).Key;
                        Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> dictionary = screenPortInfos.ElementAt(cp).Value;
                        for (int item = 0; item < dictionary.Count; item++)
                        {
                            ILEDDisplayInfo iLEDDisplayInfo = dictionary.ElementAt(item).Key;
                            // Remembers the last display of the last comm port, which is the only
                            // display polled afterwards. If screenPortInfos is empty, an empty key
                            // and a null display are passed to the poll.
                            if (item == dictionary.Count - 1 && cp == screenPortInfos.Count - 1)
                            {
                                curLedDisplayInfo = iLEDDisplayInfo;
                                curCp = key;
                            }
                            List<ScreenPortAddrInfo> list = dictionary.ElementAt(item).Value;
                            // The byte is read once per display, and that same modified byte goes
                            // to all of the display's port addresses.
                            byte b2 = CorrectionGlobal.ReadCorrectionStateByte(serverProxy, key, iLEDDisplayInfo);
                            // Only bit 3 changes. For example, if 0x1F is read, state true gives
                            // (0x1F & 0xF7) = 0x17, and state false gives 0x17 | 8 = 0x1F.
                            b2 = (byte)((b2 & 0xF7) | (state ? 0 : 8));
                            for (int i = 0; i < list.Count; i++)
                            {
                                // Writes that already succeeded for earlier ports or displays stay
                                // in the hardware when a later write fails.
                                if (!CorrectionGlobal.SetCorrectionStateByteToHW(serverProxy, key, list[i].SenderIndex, list[i].PortIndex, b2))
                                {
                                    ResultData resultData = new ResultData()
                                    {
                                        ReplyPackageResult = ReplyPackageResult.Failed,
                                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("SetBrightDarkLineFixState") + Frm_CorrectionConfig.GetLanguageInfo("Failure"),
                                    };
                                    resultAction(resultData);
                                    return;
                                }
                            }
                        }
                    }

                    // Both the Then and the Catch callbacks set this event, which lets the task
                    // block until the asynchronous poll result arrives.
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
                    // Failure covers three cases: the wait passed 50,000 ms, the result was not
                    // Success, or an exception message was recorded.
                    if (!(pollAutoResetEvent.WaitOne(50000, false) &&
                        pollCheckResult == CheckResult.Success) || !string.IsNullOrEmpty(exMessage))
                    {
                        ReplyPackageResult ret;
                        var msg = string.Empty;
                        var faultReasonKey = string.Empty;
                        // An exception takes priority over DataError. Any other failure, including
                        // a non-Success result that is not DataError, is reported as Timeout.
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
                        // For ExceptionIn and DataParsingFailure, the enum name itself serves as
                        // the language key.
                        if (string.IsNullOrEmpty(faultReasonKey)) faultReasonKey = ret.ToString();
                        // A failed language lookup is swallowed, so the callback still runs, with
                        // an empty message.
                        try { msg = Frm_CorrectionConfig.GetLanguageInfo(faultReasonKey) + "！"; }
                        catch { }

                        ResultData resultData = new ResultData()
                        {
                            ReplyPackageResult = ret,
                            ResultMsg = msg
                        };
                        resultAction.Invoke(resultData);
                    }
                    else
                    {
                        ResultData resultData = new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.Succeed,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("SetBrightDarkLineFixState") + Frm_CorrectionConfig.GetLanguageInfo("Success") + "！"
                        };
                        resultAction.Invoke(resultData);
                    }
                    }
                    catch (Exception ex)
                    {
                        // Logs the exception and reports ExceptionIn for any error thrown while
                        // reading, writing or polling.
                        SystemLogCtrl.Error(ex.Message);
                        ResultData resultData = new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("SetBrightDarkLineFixState") + Frm_CorrectionConfig.GetLanguageInfo("RaiseAnException") + "！"
                        };
                        resultAction(resultData);
                    }
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                ResultData resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("SetBrightDarkLineFixState") + Frm_CorrectionConfig.GetLanguageInfo("RaiseAnException") + "！"
                };
                resultAction(resultData);
            }
        }

        public static BrightDarkLineFix Instance()
        {
            return s_instance;
        }
    }
}
