/*
 * Sends one configured write command to a device and reports the outcome through the step
 * callback. StartUpdateStep checks the parameter and stores the callback and proxy.
 * HardwareCommandSend builds a write request whose reply handler is RecvReplyEvent, and the
 * parameter object rides along in UserToken so the handler can read the same configuration. A
 * successful send reports nothing by itself; the result comes from RecvReplyEvent. That handler
 * may first report a save, restart or reload notice, then either completes after the configured
 * wait or hands scanner boards to the speed helper's free-scanner check.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Device;
using LCT.Utils.Models;
using LCT.DataManager;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 命令发送基类
    /// </summary>
    public class CommandSendBaseStep : UpdateStepBase
    {
        public override void StartUpdateStep(Object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            // A null parameter also fails this test, so it is reported as Step_Fail before the
            // proxy is touched.
            if (!(parameter is HardwareUpdateParamBase))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            HardwareUpdateParamBase t_UpdateParameter = parameter as HardwareUpdateParamBase;
            _proxy = t_UpdateParameter.ServerProxy;
            HardwareCommandSend(t_UpdateParameter);
        }

        private void HardwareCommandSend(HardwareUpdateParamBase param)
        {
            // 获取超时时间
            int _TimeOut = param.PackConfig.TimeOut;
            // 获取配置文件中的节点
            PackConfig t_PackConfig = param.PackConfig;
            // 获取节点中的addr
            uint t_Address = t_PackConfig.Address;
            // 截取高16位地址
            UInt16 highAddr = (UInt16)(t_Address >> 16);
            // 截取低16位地址
            UInt16 lowAddr = (UInt16)t_Address;
            byte[] dataContent;
            ScannerInfo m_DeviceAddr = param.DeviceAddr;
            // If the configured data text cannot be turned into bytes, the step fails before any
            // request is built.
            if (!CommonStepMethod.ParseCommand(out dataContent, t_PackConfig.Data))
            {
                this.NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            PackageRequestWriteData packReq = new PackageRequestWriteData(m_DeviceAddr.PortName, HWCommonValue.COMPUTERADDR, m_DeviceAddr.SenderAddr,
                                    (Byte)param.DeviceTypes, m_DeviceAddr.PortAddr, m_DeviceAddr.ScanBoardAddr, highAddr, lowAddr,
                                    0, _TimeOut, "", false,
                                    dataContent, dataContent.Length, null, RecvReplyEvent);
            packReq.Reserved2 = Convert.ToByte(param.PackConfig.SpecialPackID);
            
            // RecvReplyEvent casts UserToken back to HardwareUpdateParamBase, so it must be set
            // before sending.
            packReq.UserToken = param;      // 这里传入的User_Token是在接收到数据包的时候使用
            // Only a rejected send is reported here; on a true return the step waits for
            // RecvReplyEvent. Before failing, the speed helper, when present, is asked to make
            // sure speed mode is closed.
            if (!(_proxy.SendRequestWriteData(packReq)))
            {
                SystemLogCtrl.Info("SendRequestWriteData return false!");
                param.UpdateProgramHelper?.EnsureSpeedClosed();
                this.NotifyCallback(StepResultType.Step_Fail);
                return;
            }
        }

        /// <summary>
        /// 收到命令回复时候的事件处理程序，读取数据完成、写入数据完成等回复命令的事件处理函数，在构造数据包时定义
        /// </summary>
        private void RecvReplyEvent(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestWriteData packReq = e.Request as PackageRequestWriteData;                // 作显式类型转换

            HardwareUpdateParamBase param = packReq.UserToken as HardwareUpdateParamBase;
            int tWaitTime = param.PackConfig.WaitTime;

            // 接收到数据包，但是命令执行失败
            if (CommonStepMethod.IsTimeOut(packReq.PackResult,packReq.CommResult, packReq.AckCode))
            {
                param.UpdateProgramHelper?.EnsureSpeedClosed();
                this.NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            // NotifyBeginWait can report an intermediate result for save, restart or reload tags,
            // so the callback may be called twice for one step.
            this.NotifyBeginWait(param.StepTag);

            UpdateProgramHelper = param.UpdateProgramHelper;
            // 写1m速率的操作
            if (param.DeviceTypes == DeviceTypes.Scan && UpdateProgramHelper != null && UpdateProgramHelper.IsSupportSpeedUpdate)
            {
                Action closeActionForFailed = null;
                Action backupActionForTimeup = null;
                // Both actions are chosen from IsOpenScanSpeed before the next line clears it;
                // when speed was not open they stay null. They read the UpdateProgramHelper
                // property when run, not at this point.
                if(UpdateProgramHelper.IsOpenScanSpeed)
                {
                    closeActionForFailed = delegate ()
                    {
                        UpdateProgramHelper.SendToScamCloseSpeedCmd();
                    };
                    backupActionForTimeup = delegate () {
                        UpdateProgramHelper.SendToSenderSpeedCmd(false);
                    };
                }
                UpdateProgramHelper.IsOpenScanSpeed = false;
                // CheckScannerIsFree gets the configured wait time and reports its own final
                // result, which is forwarded unchanged.
                UpdateProgramHelper.CheckScannerIsFree(tWaitTime,delegate(StepResultType StepResultType) {
                    NotifyCallback(StepResultType);
                },closeActionForFailed, backupActionForTimeup);
            }
            else
            {
                // Non-scanner devices, and scanners without speed support, wait the configured
                // time and then report completion.
                CommonStepMethod.SetWaitTime(tWaitTime);
                this.NotifyCallback(StepResultType.Step_Complete);
            }
        }

        private void NotifyBeginWait(string stepTag)
        {
            // Tags not listed here send no intermediate notice.
            switch (stepTag)
            {
                case HWCommonValue.ScannerFPGASave:
                case HWCommonValue.ScannerMCUSave:
                case HWCommonValue.ScannerFontSave:
                    NotifyCallback(StepResultType.Step_BeginDeviceSave);
                    break;
                case HWCommonValue.ScannerFPGARestart:
                case HWCommonValue.ScannerMCURestart:
                    NotifyCallback(StepResultType.Step_BeginDeviceRestart);
                    break;
                case HWCommonValue.SenderNoForceReload:
                case HWCommonValue.SenderForceReload:
                    NotifyCallback(StepResultType.Step_BeginDeviceReload);
                    break;
            }
        }

    }
}
