/*
 * Sends a reset command as a register write and reports the restart and then completion, without
 * waiting for any reply. StartUpdateStep checks the parameter type and hands off to
 * HardwareCommandSend. That method parses PackConfig.Data into bytes, builds the write request
 * from the device address and Address, and sends it. It then reports Step_BeginDeviceRestart,
 * waits WaitTime for the device to restart and reports Step_Complete.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class ResetStep : UpdateStepBase
    {
        /// <summary>
        /// 开始执行步骤
        /// </summary>
        /// <param name="parameter">执行参数</param>
        /// <param name="callBack"></param>
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            if (!(parameter is HardwareUpdateParamBase))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            HardwareUpdateParamBase param = parameter as HardwareUpdateParamBase;
            _proxy = param.ServerProxy;
            HardwareCommandSend(param);
        }

        /// <summary>
        /// 发送复位命令
        /// </summary>
        /// <param name="param"></param>
        private void HardwareCommandSend(HardwareUpdateParamBase param)
        {
            int timeOut = param.PackConfig.TimeOut;
            int waitTime = param.PackConfig.WaitTime;
            PackConfig packConfig = param.PackConfig;
            UInt32 regIndex = packConfig.Address;
            UInt16 regIndexH = (UInt16)(regIndex >> 16);
            UInt16 regIndexL = (UInt16)regIndex;
            Byte[] data = null;
            ScannerInfo deviceAddr = param.DeviceAddr;

            // Data must be decimal bytes joined by '-', for example "1-0-2". A parse failure is
            // the only path in this method that reports Step_Fail.
            if (!CommonStepMethod.ParseCommand(out data, packConfig.Data))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            // No completion handler is passed, so the reply is never examined.
            PackageRequestWriteData request = new PackageRequestWriteData(
                deviceAddr.PortName//string portName
                , HWCommonValue.COMPUTERADDR//Byte senderAddr
                , deviceAddr.SenderAddr//Byte receiveAddr
                , (Byte)param.DeviceTypes//Byte deviceType
                , deviceAddr.PortAddr//Byte portAddr
                , deviceAddr.ScanBoardAddr//Byte slot
                , regIndexH//UInt16 regIndexH
                , regIndexL//UInt16 regIndexL
                , 0//Byte readOrWrite
                , timeOut//int timeout
                , ""//string value
                , false//Boolean IsWriteOnly
                , data//object DataValue
                , data.Length//Int32 DataValueLength
                , null//BeginPackageRequestEventHandler beginEvent
                , null//CompletePackageRequestEventHandler completeEvent
                );

            request.Reserved2 = System.Convert.ToByte(param.PackConfig.SpecialPackID);
            request.UserToken = param;
            // The send result is not checked, so even a failed send goes on to report the restart
            // and completion below.
            _proxy.SendRequestWriteData(request);
            // The callback receives two notifications in turn: Step_BeginDeviceRestart now and
            // Step_Complete after the wait.
            NotifyCallback(StepResultType.Step_BeginDeviceRestart);
            //等待设备重启
            CommonStepMethod.SetWaitTime(waitTime);
            NotifyCallback(StepResultType.Step_Complete);
        }
    }
}
