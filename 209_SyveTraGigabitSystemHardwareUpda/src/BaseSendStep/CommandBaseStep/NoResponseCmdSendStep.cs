/*
 * Builds one write request from a HardwareUpdateParamBase and sends it through the server proxy.
 * It reports Step_Complete as soon as the send call returns true, without waiting for any reply
 * from the device. The packed address is split into storage area and start address, and the
 * command text is parsed into bytes. After a successful send, the configured wait time is applied.
 * A wrong parameter type, a command that cannot be parsed or a refused send reports Step_Fail
 * instead.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate.BaseSendStep.CommandBaseStep
{
    /// <summary>
    /// 发送无返回响应的指令的步骤
    /// </summary>
    class NoResponseCmdSendStep : UpdateStepBase
    {
        /// <summary>
        /// 开始步骤
        /// </summary>
        /// <param name="parameter">参数</param>
        /// <param name="callBack">综合调用</param>
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // Stored first so that every NotifyCallback below, the failure paths included, reaches
            // the caller.
            _compeletCallBackCallBack = callBack;
            if (!(parameter is HardwareUpdateParamBase))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            PackageRequestWriteData writeData;
            HardwareUpdateParamBase param = parameter as HardwareUpdateParamBase;

            int timeOut = param.PackConfig.TimeOut;
            PackConfig config = param.PackConfig;
            uint add = config.Address;
            // The high 16 bits pick the storage area and the low 16 bits the start address; for
            // example, 0x00030010 gives area 3 and start 0x0010.
            UInt16 storageArea = (UInt16)(add >> 16);
            UInt16 startAddress = (UInt16)add;
            Byte[] data = null;
            ScannerInfo devAddr = param.DeviceAddr;
            if (!CommonStepMethod.ParseCommand(out data, config.Data))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            writeData = new PackageRequestWriteData(devAddr.PortName, HWCommonValue.COMPUTERADDR, devAddr.SenderAddr,
                    (Byte)param.DeviceTypes, devAddr.PortAddr, devAddr.ScanBoardAddr, storageArea, startAddress, 0, timeOut, "", false, data,
                    data.Length, null, null);

            writeData.Reserved2 = Convert.ToByte(param.PackConfig.SpecialPackID);

            writeData.UserToken = param;
            if (!param.ServerProxy.SendRequestWriteData(writeData))
            {
                SystemLogCtrl.Info("NoResponseCmdSendStep >> SendRequestWriteData return false!");
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            CommonStepMethod.SetWaitTime(config.WaitTime);
            NotifyCallback(StepResultType.Step_Complete);
        }
    }
}
