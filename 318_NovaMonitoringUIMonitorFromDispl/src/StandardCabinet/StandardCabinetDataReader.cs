/*
 * Polls P614L C module monitoring data for every standard LED display in a map keyed by
 * communication port name, then logs the temperature of each module reported as present. For each
 * scan board region, GetP614LCMonitorData first asks the board for its module count through
 * GetCurLedFlashInfo, which sends a blocking register read through CommonReceiveCommand. It then
 * hands that count to the shared StandardCabinetService, whose P614LCMonitorInfoList collects the
 * results that the logging pass reads. MonitorSwitch separately sends the start or stop monitoring
 * command to the monitor client.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Nova.Monitoring.UI.MonitorFromDisplay.StandardCabinet
{
    /// <summary>
    /// 标准机柜数据管理和接收类
    /// </summary>
    class StandardCabinetDataReader
    {

        public StandardCabinetDataReader()
        {
        }

        /// <summary>
        /// 获取 P614L C 模块 数据
        /// </summary>
        /// <param name="LedInfoDic">各个发送卡端口模组数量</param>
        public void GetP614LCMonitorData(Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>> LedInfoDic)
        {
            try
            {
                // The shared result list is emptied first, so the log pass below only sees data
                // collected in this call.
                MarsMonitorDataReader.StandardCabinetService.P614LCMonitorInfoList.Clear();
                if (LedInfoDic != null && LedInfoDic.Count > 0)
                {
                    foreach (KeyValuePair<string, List<ILEDDisplayInfo>> que in LedInfoDic)
                    {                        
                        foreach (ILEDDisplayInfo ledInfo in que.Value)
                        {
                            //解析网口连接扫描板的屏信息
                            if (ledInfo is StandardLEDDisplayInfo)
                            {
                                //获取该发送卡的模组数量
                                foreach (ScanBoardRegionInfo scanInfo in (ledInfo as StandardLEDDisplayInfo).ScannerRegionList)
                                {
                                    int countNum = 0;
                                    // Builds the "sender-port-connect" key, e.g. sender 1, port 2,
                                    // connect 0 gives "1-2-0", used to look up whether this board
                                    // has stored monitor data for the port.
                                    string senderInfo = string.Format("{0}-{1}-{2}", scanInfo.SenderIndex, scanInfo.PortIndex, scanInfo.ConnectIndex);
                                    if (MonitorDataManager.MonitorAllConfig.Instance().ScreenMonitorData.MonitorDataDic[que.Key].ContainsKey(senderInfo))
                                    {
                                        // Only boards with a stored entry get a module count read;
                                        // a board without one keeps countNum at 0 and is still
                                        // polled below with a count of 0.
                                        countNum = GetCurLedFlashInfo(que.Key, scanInfo.SenderIndex, scanInfo.PortIndex, scanInfo.ConnectIndex);
                                        if (countNum == 0)
                                        {
                                            SystemLogCtrl.Info(string.Format("获取模组数量失败:Com= {0},SenderIndex= {1}", que.Key, scanInfo.SenderIndex)
                                                + string.Format(",PortIndex ={0},ConnectIndex= {1}", scanInfo.PortIndex, scanInfo.ConnectIndex)
                                                + string.Format(",ModuleCount= {0}", countNum));
                                            // A read count of 0 means the count query failed or
                                            // reported no modules, so polling this board is
                                            // skipped and only the failure is logged.
                                            continue;
                                        }
                                    }

                                    //传感控制卡扫描板连接信息
                                    if (MarsMonitorDataReader.StandardCabinetService.GetP614LCMonitorData(que.Key, scanInfo.SenderIndex, scanInfo.PortIndex, scanInfo.ConnectIndex, countNum) == false)
                                    {
                                        SystemLogCtrl.Info(string.Format("轮询模组监控数据失败:Com= {0},SenderIndex= {1},", que.Key, scanInfo.SenderIndex)
                                        + string.Format("PortIndex ={0},ConnectIndex= {1},", scanInfo.PortIndex, scanInfo.ConnectIndex)
                                        + string.Format("ModuleCount= {0}", countNum));
                                    }
                                }                                
                            }
                        }                        
                    }                    
                }

                #region 打印P614L C 模组信息
                // Only entries whose LedModuleStatus is true are logged; a temperature whose
                // IsValid is false is written as a read failure instead of a number.
                if (MarsMonitorDataReader.StandardCabinetService.P614LCMonitorInfoList != null && MarsMonitorDataReader.StandardCabinetService.P614LCMonitorInfoList.Count > 0)
                {
                    //打印时间
                     string strTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                    foreach (var item0 in MarsMonitorDataReader.StandardCabinetService.P614LCMonitorInfoList)
                    {
                        foreach (var item in item0.Value)
                        {
                            if (item.Value.LedModuleStatus == true)
                            {
                                string strScanInfo = string.Format("{0} {1}-{2}-{3}-{4}-{5} ",
                                    strTime, item.Value.ComPort, item.Value.SenderIndex, item.Value.PortIndex, item.Value.ScannerIndex, item.Value.moduleIndex);

                                string strTemperature = "温度值：";
                                //温度
                                strTemperature += item.Value.TemperatureVal.IsValid == true ? item.Value.TemperatureVal.Value.ToString() : "读取失败";
                                SystemLogCtrl.Info(strScanInfo + strTemperature);
                            }
                        }
                    }                       
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception ends the whole pass at that point, so boards after the failing one
                // are not polled in this call.
                SystemLogCtrl.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 读模组设是否正常
        /// </summary>
        public int GetCurLedFlashInfo(string _selectComName, byte senderIndex, byte portIndex, ushort connectIndex)
        {
            // Stays 0 when the read returns null or empty, which the caller treats as a failed
            // count.
            int countNum = 0;
            byte[] revData = CommonReceiveCommand(MarsMonitorDataReader.StandardCabinetService._serverProxy,_selectComName, senderIndex, portIndex, connectIndex, 0x03002000, "CurLedFlash", 10);

            if (revData != null && revData.Length > 0)
            {
                //[1]：默认0x00。[2]：扫描板X上的模组X方向个数。[3]：扫描板Y上的模组Y方向个数。[4]：断开的模组个数。[5……9+非法个数x2-1]：断开的模组列表
                //每个模组标志 2y + x:x、y为该模组的xy方向坐标。

                countNum = revData[2] * revData[3];
            }
            return countNum;
        }

        /// <summary>
        /// 通用接受指令接口
        /// </summary>
        internal static byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, int replayDataLen)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            // Splits the 32-bit register address into two halves, e.g. 0x03002000 gives high
            // 0x0300 and low 0x2000.
            UInt16 hight16Addr = (UInt16)(addr >> 16);
            UInt16 lower16Addr = (UInt16)(addr & 0x0000FFFF);
            byte[] revData = null;

            PackageRequestReadData msg = new PackageRequestReadData(commPort, 0xFE,
                senderIndex, 1, portIndex, scanBdIndex, hight16Addr, lower16Addr,
                0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen,
                null, (sender, readResult) =>
                {
                    // Runs on the reply callback; it stores the reply data and wakes the waiting
                    // thread.
                    revData = (readResult.Request as PackageRequestReadData).Data;
                    try
                    {
                        // The callback can arrive after the wait has timed out and the event has
                        // been disposed, so the ObjectDisposedException is swallowed.
                        locker.Set();
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                });
            try
            {
                if (serverProxy.SendRequestReadData(msg) == false)
                {
                    // If the request cannot be sent, the event is set at once so the wait returns
                    // immediately and null is returned.
                    locker.Set();
                }
                // Blocks for at most the simple command timeout; if no reply arrives by then,
                // revData is normally still null.
                locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT);
            }
            finally
            {
                locker.Dispose();
            }

            return revData;
        }

        /// <summary>
        /// 监控开关
        /// </summary>
        /// <param name="isStart"></param>
        internal static void MonitorSwitch(bool isStart)
        {
            // Command code 23 starts monitoring and 24 stops it.
            int monitorCode = isStart == true ? 23 : 24;
            try
            {
                Action action = () =>
                {
                    //开启或关闭监控
                    MonitorClient.Instance().SendCommand(monitorCode, null, null);
                };

                // EndInvoke right after BeginInvoke blocks until the command has been sent, so the
                // call is effectively synchronous; an exception thrown by SendCommand surfaces at
                // EndInvoke and is logged below.
                var result = action.BeginInvoke(null, null);
                action.EndInvoke(result);

            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }
    }
}
