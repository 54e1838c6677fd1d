/*
 * Holds the state and register writes that switch sped-up transfer on and off for the sending card
 * and the scanner cards during a hardware update, plus a poll that waits for the first linked
 * scanner to become free. SelectedPortName, ServerProxy and FirstLinkScan must be set before any
 * command or check is issued. The speed commands copy SelectedPortName into a shared ScanPos and
 * send through MarsDataSend. IsSupportSpeedUpdate and IsOpenScanSpeed gate EnsureSpeedClosed,
 * which closes speed once and then needs the flag set again. The helper also classifies write
 * addresses so callers can tell MCU writes from FPGA writes.
 */
using LCT.Utils.Models;
using Newtonsoft.Json;
using Nova.IO.Port;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Device;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.Message.Client;
using Nova.Message.Common;
using RSG;
using System;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class UpdateProgramHelper
    {
        /// <summary>
        /// 是否原始数据允许发送加速包
        /// </summary>
        public bool IsMucDataSpeed { get; set; } = false;

        /// <summary>
        /// 是否已经开启发送加速
        /// </summary>
        public bool IsOpenScanSpeed { get; set; } = false;

        /// <summary>
        /// 网口是否支持加速发送
        /// </summary>
        public bool IsSupportSpeedUpdate { get; set; } = false;

        /// <summary>
        /// The indices are set once here and reused by every speed command; each send method
        /// overwrites only SelectedPortName before use.
        /// </summary>
        private ScanBoardPositionNew ScanPos = new ScanBoardPositionNew() { SenderIndex = 255, PortIndex = 255, ScanBdIndex = 65535 };

        #region  非序列化

        /// <summary>
        /// 服务端代理
        /// </summary>
        [JsonIgnore]
        public ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// 当前串口
        /// </summary>
        public String SelectedPortName { get; set; }

        /// <summary>
        /// 发送卡最前端连接的扫描卡
        /// </summary>
        public ScanBoardPosition FirstLinkScan { get; set; }

        #endregion

        #region  修正扫描卡平均连续CMD_REQUEST升级失败的问题
        /// <summary>
        /// Polls the scanner at FirstLinkScan until it reports free or the tries run out. The try
        /// count is delayTime divided by SENDER_SINGLEPACKAGE_TIMEOUT using integer division: if
        /// that timeout were 100, a delayTime of 2500 gives 25, and a delayTime below the timeout
        /// gives 0.
        /// </summary>
        public void CheckScannerIsFree(int delayTime, Action<StepResultType> callBack, Action closeScannSpeed, Action closeSenderSpeed)
        {
            PollingScannerRegisterAccessor ScannerBoardManager = new PollingScannerRegisterAccessor(ServerProxy);
            PollingScannerRegisterAccessor.PackInfo packInfo = new PollingScannerRegisterAccessor.PackInfo()
            {
                Com = SelectedPortName,
                Sender = (byte)FirstLinkScan.SenderIndex,
                Port = (byte)FirstLinkScan.PortIndex,
                Scanner = (ushort)FirstLinkScan.ScanBdIndex
            };

            // The result arrives through the promise, and both close actions run on either outcome
            // before callBack, so speed is already off when the caller learns the result.
            ScannerBoardManager.ExcuteCheck(ServerProxy, packInfo, CommandTimeOut.SENDER_SINGLEPACKAGE_TIMEOUT, delayTime / CommandTimeOut.SENDER_SINGLEPACKAGE_TIMEOUT).Then
            (ren =>
                {
                    if (ren == CheckResult.FREE)
                    {
                        //再次延时 确保 复原电压状态确实生效
                        CustomTransform.Delay(300, 50);
                        DoAction(closeScannSpeed, closeSenderSpeed);
                        callBack(StepResultType.Step_Complete);
                    }
                    else
                    {
                        DoAction(closeScannSpeed, closeSenderSpeed);
                        callBack(StepResultType.Step_Fail);
                    }
                }
            );
        }


        /// <summary>
        /// Runs the scanner close before the sender close; a null action is skipped.
        /// </summary>
        private void DoAction(Action closeScannSpeed, Action closeSenderSpeed)
        {
            if (closeScannSpeed != null)
            {
                closeScannSpeed();
            }

            if (closeSenderSpeed != null)
            {
                closeSenderSpeed();
            }
        }

        #endregion

        #region 阻塞点关闭加速

        /// <summary>
        /// 关闭加速
        /// </summary>
        public void EnsureSpeedClosed()
        {
            // Nothing is sent unless the port supports speed-up and speed is currently marked
            // open.
            if (!IsSupportSpeedUpdate)
            {
                return;
            }

            if (!IsOpenScanSpeed)
            {
                return;
            }

            // The flag is cleared before the port and proxy check and before sending, so a skipped
            // or failed close is not retried by a later call.
            IsOpenScanSpeed = false;

            if (string.IsNullOrEmpty(SelectedPortName) || ServerProxy == null)
            {
                SystemLogCtrl.Error("UpdateProgramHelper.EnsureSpeedClosed: SelectedPortName/ServerProxy 未设置，跳过关加速");
                return;
            }

            try
            {
                // The scanner close goes first and the sender close second; if the scanner close
                // throws, the sender close is skipped and the exception is only logged.
                SendToScamCloseSpeedCmd();
                SendToSenderSpeedCmd(false);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"UpdateProgramHelper.EnsureSpeedClosed Exception: {ex.Message}");
            }
        }
        #endregion

        #region 是否MCU写入或者FPGA写入
        /// <summary>
        /// 是否MCU写入或者FPGA写入
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="isMuc"></param>
        /// <returns></returns>
        public bool IsMcuAndFPGAAddr(uint addr, out bool isMuc)
        {
            // Example: 0x09000000 returns true with isMuc true, 0x08000000 returns true with isMuc
            // false, and any other address returns false with isMuc false.
            isMuc = false;
            if (addr == 0x09000000u)
            {
                isMuc = true;
                return true;
            }
            else if (addr == 0x08000000u)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        //接收卡上升速率
        public uint GetSpeedAddr()
        {
            return 0x32000000u;
        }

        #region 加速命令
        //发送卡


        /// <summary>
        /// 发送卡发送开关
        /// </summary>
        public void SendToSenderSpeedCmd(bool isOpen)
        {
            ScanPos.SelectedPortName = SelectedPortName;
            // A single byte is written to the sender register: 1 to open, 0 to close.
            byte transmitSpeed = isOpen ? (byte)1 : (byte)0;
            byte[] byteData = new byte[1] { transmitSpeed };
            global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandBySender(ServerProxy, ScanPos, 0x020001E9u, "SendToSenderSpeedCmd", byteData);
        }

        //扫描卡
        public void SendToScamSpeedCmd(bool isOpen, bool isMucFile)
        {
            ScanPos.SelectedPortName = SelectedPortName;
            byte transmitSpeed = 0;
            byte cmdSwitch = 0;

            // When opening, the enable byte is 2 and the speed byte is 5 for an MCU file or 4
            // otherwise. When not opening, all three writes below carry 0.
            if (isOpen)
            {
                transmitSpeed = isMucFile ? (byte)0x05 : (byte)0x04;//倍速接收
                cmdSwitch = 2;//开关远控=
            }
            // Writes go in the order enable, speed value, sign, followed by a short delay;
            // SendToScamCloseSpeedCmd clears the same registers in reverse order.
            global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, ScanPos, 0x02000177u, "SendToScanSpeedEnable", new byte[1] { cmdSwitch });

            byte[] byteData1 = new byte[1] { transmitSpeed };
            global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, ScanPos, 0x0200017Bu, "SendToScanSpeedCmd", byteData1);

            byte tSign = (byte)(isOpen ? 0x05 : 0);

            byteData1 = new byte[1] { tSign };
            global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, ScanPos, 0x010000B4u, "SendToScanSpeedSign", byteData1);

            CustomTransform.Delay(50, 10);
        }
        //扫描卡关闭
        public void SendToScamCloseSpeedCmd()
        {
            ScanPos.SelectedPortName = SelectedPortName;
            // Each new byte[1] holds a single zero, so the three registers are cleared with the
            // sign first and the enable last.
            global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, ScanPos, 0x010000B4u, "SendToScanSpeedSign", new byte[1]);

            global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, ScanPos, 0x0200017Bu, "SendToScanSpeedCmd", new byte[1]);

            global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, ScanPos, 0x02000177u, "SendToScanSpeedEnable", new byte[1]);

        }
        #endregion
    }
}
