/*
 * Toggles the bright/dark line fix on LED display hardware and reports the outcome through a
 * callback. For each case and each display, the code reads the current correction state byte,
 * changes one bit and writes the result to every port listed for that display. It then polls the
 * scanner state of the last display it visited and waits for that result. Every outcome, whether
 * success, write failure, poll failure or a faulted task, is reported as a ResultData passed to
 * the caller's delegate.
 */
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SyveTra.GigabitSystem.UI.SwitchOperation
{
    /// <summary>
    /// Process-wide singleton reached through Instance(); it holds no state of its own.
    /// </summary>
    class BrightDarkLineFix
    {
        #region 单例模式
        /// <summary>
        /// 单例模式 
        /// </summary>
        private static readonly BrightDarkLineFix s_instance = new BrightDarkLineFix();

        /// <summary>
        /// 单例模式 
        /// </summary>
        /// <returns></returns>
        public static BrightDarkLineFix Instance()
        {
            return s_instance;
        }

        /// <summary>
        /// 私有构造
        /// </summary>
        private BrightDarkLineFix()
        {
        }

        #endregion
        /// <summary>
        /// 设置是否开启消亮线功能
        /// </summary>
        /// <param name="state">True：开启 False：关闭</param>
        /// <param name="screenPortInfos">端口字典，因为同一端口上用多个case时，每个case中对应的通道不一样，需要分别设置</param>
        /// <param name="serverProxy"></param>
        /// <param name="resultAction">WFC结果委托</param>
        /// <param name="isNeedWriteBrightDarkLineSwitch">是否需要写亮暗线开关字段</param>
        internal void SetBrightDarkLineFixState(bool state, Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos, ILCTServerBaseProxy serverProxy, Action<ResultData> resultAction, bool isNeedWriteBrightDarkLineSwitch = true)
        {
            try
            {
                // The work runs on a background task, so resultAction is invoked from that task
                // rather than the caller's thread.
                Task.Factory.StartNew(() =>
                {
                    string pollingCaseName = string.Empty;           //轮询使用的最后一个case名称
                    ILEDDisplayInfo ledDisplayInfo = null;          //获取到case对象
                    //写多个端口  多个case中的AC功能设置
                    for (int i = 0; i < screenPortInfos.Count; i++)
                    {
                        string caseName = screenPortInfos.ElementAt(i).Key;
                        Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> portInfos = screenPortInfos.ElementAt(i).Value;
                        for (int j = 0; j < portInfos.Count; j++)
                        {
                            ILEDDisplayInfo ledDisplayInfoTemp = portInfos.ElementAt(j).Key;
                            // Only the last display of the last case, in dictionary enumeration
                            // order, is kept for the scanner poll after all writes. With empty
                            // dictionaries the poll is issued with an empty case name and a null
                            // display.
                            if ((j == portInfos.Count - 1) && i == screenPortInfos.Count - 1)
                            {
                                ledDisplayInfo = ledDisplayInfoTemp;
                                pollingCaseName = caseName;
                            }
                            List<ScreenPortAddrInfo> portList = portInfos.ElementAt(j).Value;
                            byte correctionRestore = CorrectionGlobal.ReadCorrectionStateByte(serverProxy, caseName, ledDisplayInfoTemp);
                            // Only bit 3 changes: enabling clears it and disabling sets it, e.g. a
                            // read value of 0x0F becomes 0x07 when state is true and stays 0x0F
                            // when false.
                            correctionRestore = (byte)((correctionRestore & 0xF7) | ((state) ? 0 : 0x08));
                            for (int k = 0; k < portList.Count; k++)
                            {
                                // The same byte, derived from the display's state, goes to each
                                // sender/port pair of that display; the first failed write reports
                                // Failed and stops, leaving earlier writes in place.
                                if (!CorrectionGlobal.SetCorrectionStateByteToHW(serverProxy, caseName, portList[k].SenderIndex, portList[k].PortIndex, correctionRestore))
                                {
                                    ResultData resultTemp = new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("SetBrightDarkLineFixState") + Frm_CorrectionConfig.GetLanguageInfo("Failure") };
                                    resultAction(resultTemp);
                                    return;
                                }
                            }
                        }
                    }
          // The promise callbacks set these locals and then signal the event, turning the
          // asynchronous poll into a blocking wait on this background task.
          System.Threading.AutoResetEvent pollAutoResetEvent = new System.Threading.AutoResetEvent(false);
          CheckResult pollResult = CheckResult.Success;
          string exMessage = string.Empty;
          PollingScannerRegisterAccessor pollingAccessor = new PollingScannerRegisterAccessor(serverProxy);
          var promise = pollingAccessor.CheckOneScreenScannerState(pollingCaseName, ledDisplayInfo, 200);
          promise.Then((result) =>
          {
            pollResult = result;
            pollAutoResetEvent.Set();
          }).Catch(ex =>
          {
            exMessage = ex.Message;
            pollAutoResetEvent.Set();
          });
          // Waits at most 50000 ms; on a timeout pollResult is still Success and exMessage empty,
          // so only isSuccess records the failure.
          bool isSuccess = pollAutoResetEvent.WaitOne(50000, false);

          // An exception maps to ExceptionIn, CaseError to Illegal, and anything else, including
          // the wait timing out, to Timeout with the "HardWareTimeout" text key.
          if (!isSuccess || pollResult!= CheckResult.Success || !string.IsNullOrEmpty(exMessage))
          {
            string resultMessage = string.Empty;
            ReplyPackageResult result = ReplyPackageResult.ExceptionIn;
            string key = string.Empty;
            if (!string.IsNullOrEmpty(exMessage))
            {
              result = ReplyPackageResult.ExceptionIn;
            }
            else
            {
              if (pollResult == CheckResult.CaseError)
              {
                result = ReplyPackageResult.Illegal;//硬件不支持
              }
              else
              {
                result = ReplyPackageResult.Timeout;//硬件响应超时
                key = "HardWareTimeout";
              }
            }
            // Without a specific key, the enum name itself, such as "Illegal" or "ExceptionIn", is
            // used as the language key.
            if (string.IsNullOrEmpty(key))
              key = result.ToString();
            // If the language lookup throws, the failure is still reported, but with an empty
            // message.
            try
            {
              resultMessage = Frm_CorrectionConfig.GetLanguageInfo(key) + "！";
            }
            catch (Exception)
            {
            }
            resultAction(new ResultData()
            {
              ReplyPackageResult = result,
              ResultMsg = resultMessage
            });
            return;
          }

                    // Reached only when every port write succeeded and the poll returned Success
                    // within the wait.
                    ResultData resultData = new ResultData()
                  {
                      ReplyPackageResult = ReplyPackageResult.Success,
                      ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("SetBrightDarkLineFixState") + Frm_CorrectionConfig.GetLanguageInfo("Success") + "！"
                  };
                    resultAction(resultData);
                }).ContinueWith(t =>
                {
                    // Runs only when the task faults, such as an exception thrown while reading or
                    // writing the hardware, and reports it as ExceptionIn.
                    Log.SystemLogCtrl.Error(t.Exception.GetBaseException().Message);
                    resultAction(new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("SetBrightDarkLineFixState") + Frm_CorrectionConfig.GetLanguageInfo("RaiseAnException") + "！"
                    });
                }, TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception ex)
            {
                // Catches only exceptions raised while scheduling the task; errors inside the task
                // go to the continuation above.
                Log.SystemLogCtrl.Error(ex.Message);
                ResultData resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("SetBrightDarkLineFixState") + Frm_CorrectionConfig.GetLanguageInfo("RaiseAnException") + "！"
                };
                resultAction(resultData);
            }
        }
    }
}
