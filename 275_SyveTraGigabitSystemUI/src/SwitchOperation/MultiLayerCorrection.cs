/*
 * Writes a multi-layer correction on/off flag into the correction state byte of every listed
 * screen and its sender-card ports. It then polls one screen's scanner state to confirm and
 * reports the outcome through a callback. All work in the singleton's single method runs on a
 * background task. For each communication port and each screen, it reads the current state byte,
 * rebuilds its upper bits from the requested state and sends the byte to every port address,
 * stopping at the first failed write. The last screen of the last port is then polled, and
 * success, failure or exception is passed to resultAction with a localized message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.PollingScannerRegister;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.SubpixelScreenPrinting;

namespace SyveTra.GigabitSystem.UI.SwitchOperation
{
    /// <summary>
    /// 多层校正开关操作类
    /// </summary>
    class MultiLayerCorrection
    {
        #region 单例对象

        /// <summary>
        /// 类实例化
        /// </summary>
        private static readonly MultiLayerCorrection s_instance = new MultiLayerCorrection();

        /// <summary>
        /// 构造函数
        /// </summary>
        private MultiLayerCorrection()
        {
        }

        #endregion
        /// <summary>
        /// 发送多层校正开关设置数据到下位机
        /// </summary>
        /// <param name="state">多层校正开关状态（0x00:关 0x01:开）</param>
        /// <param name="screenPortInfos"></param>
        /// <param name="serverProxy"></param>
        internal void SetMultiLayerCorrectionState(long state, Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos, ILCTServerBaseProxy serverProxy, Action<ResultData> resultAction)
        {
            // The call returns as soon as the task starts, and resultAction is invoked later from
            // the task. This try only covers exceptions raised while starting the task; faults
            // inside it go to the continuation below.
            try
            {
                Task.Factory.StartNew(() =>
                {
                    // If screenPortInfos is empty, these stay empty and null: no byte is written,
                    // and the poll is started with them as they are.
                    string keyName = string.Empty;
                    ILEDDisplayInfo screenInfo = null;
                    SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE通讯口个数：" + screenPortInfos.Count.ToString());

                    //先下发多层校正开关设置到发送卡
                    for (int i = 0; i < screenPortInfos.Count; i++)
                    {
                        // ElementAt walks the dictionary on each call, so ports and screens are
                        // visited in enumeration order.
                        string key = screenPortInfos.ElementAt(i).Key;
                        Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> dictInfo = screenPortInfos.ElementAt(i).Value;
                        SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE通讯口：" + key);
                        SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE屏体个数：" + dictInfo.Count.ToString());

                        for (int j = 0; j < dictInfo.Count; j++)
                        {
                            ILEDDisplayInfo screen = dictInfo.ElementAt(j).Key;

                            //记录需要读取以切换灯珠为HERO灯珠或者SUB灯珠的状态的扫描板
                            if (j == dictInfo.Count - 1 && i == screenPortInfos.Count - 1)
                            {
                                screenInfo = screen;
                                keyName = key;
                            }

                            List<ScreenPortAddrInfo> portAddrs;
                            // The key comes from this same dictionary, so the lookup finds its
                            // port list.
                            dictInfo.TryGetValue(screen, out portAddrs);

                            // The current byte is read for each screen so that its low bits are
                            // kept in what is written back.
                            byte readState = CorrectionGlobal.ReadCorrectionStateByte(serverProxy, key, screen);
                            SystemLogCtrl.Info("回读51地址字节值: " + readState.ToString());
                            // Keeps the low four bits and clears bits 4 to 7, so 0x3A becomes
                            // 0x0A.
                            readState = (byte)(readState & 0x0f); //屏蔽掉第5个bit位
                            //屏蔽掉第5个bit位
                            SystemLogCtrl.Info("收到校正下发的开关状态state: " + state.ToString());
                            // Only bit 0 of state is looked at. When it is set, bit 4 is turned on
                            // and 0x0A is sent as 0x1A; otherwise 0x0A goes out with bit 4
                            // cleared.
                            if ((state & 0x01) == 0x01)           //多层校正开关状态
                            {
                                readState = (byte)(readState | 0x10); //打开多层校正
                            }
                            SystemLogCtrl.Info("下发51地址字节值: " + readState.ToString());
                            SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE网口个数：" + portAddrs.Count.ToString());
                            //下发校正状态字节
                            for (int j1 = 0; j1 < portAddrs.Count; j1++)
                            {
                                SystemLogCtrl.Info(string.Format("CP_SET_MULTILAYER_CORRECTION_STATE下发数据：通讯口（{0}）-发送卡（{1}）-网口（{2}）-data（{3}）",
                                        key, portAddrs[j1].SenderIndex, portAddrs[j1].PortIndex, readState.ToString()));
                                // The same byte goes to every port address of this screen. The
                                // first failed write reports Failed and returns, so later ports
                                // and screens are not written and the poll is skipped.
                                if (!CorrectionGlobal.SetCorrectionStateByteToHW(serverProxy, key, portAddrs[j1].SenderIndex, portAddrs[j1].PortIndex, readState))
                                {
                                    ResultData ret1 = new ResultData();
                                    ret1.ReplyPackageResult = ReplyPackageResult.Failed;
                                    ret1.ResultMsg = (Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionState") + Frm_CorrectionConfig.GetLanguageInfo("Failure"));
                                    resultAction.Invoke(ret1);
                                    return;
                                }
                            }
                        }
                    }

                    //读取发送卡运行状态
                    AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                    // The promise callbacks fill pollResult or exMessage and then set the event,
                    // which lets this task block on it below.
                    CheckResult pollResult = 0;
                    string exMessage = string.Empty;
                    PollingScannerRegisterAccessor pollingReg = new PollingScannerRegisterAccessor(serverProxy);
                    var pollPromise = pollingReg.CheckOneScreenScannerState(keyName, screenInfo, 200);
                    pollPromise.Then((result) =>
                    {
                        pollResult = result;
                        pollAutoResetEvent.Set();
                    }).Catch((ex) =>
                    {
                        exMessage = ex.Message;
                        pollAutoResetEvent.Set();
                    });

                    //等待超时或者事件触发
                    if ((!pollAutoResetEvent.WaitOne(50000)) || pollResult != CheckResult.Success || (!string.IsNullOrEmpty(exMessage)))
                    {
                        //发送下发失败结果
                        ReplyPackageResult ret = ReplyPackageResult.Failed;
                        // Failure branch: entered on a 50-second wait timeout, on a result other
                        // than Success, or when an exception message was captured.
                        string msg = string.Empty;
                        string keyWord = string.Empty;
                        // The message key depends on the case: an exception uses the name of
                        // ExceptionIn, DataError uses the name of Failed, and any other
                        // non-success result, including a timeout, uses HardWareTimeout.
                        if (!string.IsNullOrEmpty(exMessage))
                        {
                            ret = ReplyPackageResult.ExceptionIn;
                        }
                        else
                        {
                            if (pollResult == CheckResult.DataError)
                            {
                                ret = ReplyPackageResult.Failed;
                            }
                            else
                            {
                                ret = ReplyPackageResult.Failed;
                                keyWord = "HardWareTimeout";
                            }
                        }

                        if (string.IsNullOrEmpty(keyWord))
                        {
                            keyWord = ret.ToString();
                        }

                        // A failed language lookup is swallowed and leaves msg empty, so the
                        // callback still runs.
                        try
                        {
                            msg = Frm_CorrectionConfig.GetLanguageInfo(keyWord) + "！";
                        }
                        catch
                        {
                        }

                        resultAction.Invoke(new ResultData() { ReplyPackageResult = ret, ResultMsg = msg });
                        SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE：轮询异常！");
                    }
                    else
                    {
                        // Reached only when the wait was signalled in time with Success and no
                        // exception message.
                        ResultData ret = new ResultData();
                        ret.ReplyPackageResult = ReplyPackageResult.Success;
                        ret.ResultMsg = (Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionState") + Frm_CorrectionConfig.GetLanguageInfo("Success") + "！");
                        resultAction.Invoke(ret);
                    }
                }).ContinueWith(t =>
                {
                    // Runs only when the task faults, such as when an exception is thrown from the
                    // loop or the poll setup, and reports ExceptionIn through the same callback.
                    SystemLogCtrl.Error("CP_SET_MULTILAYER_CORRECTION_STATE：多层校正开关状态设置出现异常！");
                    SystemLogCtrl.Error(t.Exception.GetBaseException().Message);
                    resultAction.Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.ExceptionIn, ResultMsg = (Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionState") + Frm_CorrectionConfig.GetLanguageInfo("RaiseAnException") + "！") });
                }, TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception ex)
            {
                // Catches only exceptions from creating or scheduling the task.
                SystemLogCtrl.Error("CP_SET_MULTILAYER_CORRECTION_STATE：多层校正开关状态设置出现异常！");
                SystemLogCtrl.Error(ex.Message);
                resultAction.Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.ExceptionIn, ResultMsg = (Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionState") + Frm_CorrectionConfig.GetLanguageInfo("RaiseAnException") + "！") });
            }
        }

        #region 获取类实例
        /// <summary>
        /// 获取类实例
        /// </summary>
        /// <returns></returns>
        public static MultiLayerCorrection Instance()
        {
            // Returns the eagerly created static readonly instance, so every call gets the same
            // object.
            return s_instance;
        }
        #endregion

    }
}
