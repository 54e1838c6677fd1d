/*
 * Sends one configured write command to a device and reports the outcome through the base class
 * callbacks. StartUpdateStep keeps the callback and proxy, then HardwareCommandSend splits the
 * configured address into two 16-bit command indices, parses the command bytes and hands a write
 * request to the proxy. The reply arrives later in RecvReplyEvent, which gets the parameters back
 * through the request's UserToken. A good reply may first announce a save, restart or reload phase
 * chosen by step tag, then sets the wait time and reports Step_Complete; a bad parse, a refused
 * send or a failed reply reports Step_Fail.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using System;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class CommandSendBaseStep : UpdateStepBase
    {
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // Stored first so that even the type check failure just below reaches the caller.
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
        private void HardwareCommandSend(HardwareUpdateParamBase param)
        {
            int timeOut = param.PackConfig.TimeOut;
            PackConfig config = param.PackConfig;
            uint addr = param.PackConfig.Address;
            // The high half of the address becomes the first index and the low half the second,
            // e.g. 0x00120034 gives 0x0012 and 0x0034.
            ushort uspackCmdIndex = (ushort)(addr >> 16);
            ushort uspackCMDIndex = (ushort)addr;
            byte[] dataByte = null;
            ScannerInfo scanter = param.DeviceAddr;
            if (!CommonStepMethod.ParseCommand(out dataByte, config.Data))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            PackageRequestWriteData pack = new PackageRequestWriteData(scanter.PortName, HWCommonValue.COMPUTERADDR, scanter.SenderAddr, (byte)param.DeviceTypes, scanter.PortAddr,
                scanter.ScanBoardAddr, uspackCmdIndex, uspackCMDIndex, 0, timeOut,
                "", false, dataByte, dataByte.Length, null, RecvReplyEvent);
            pack.Reserved2 = Convert.ToByte(param.PackConfig.SpecialPackID);
            // Carries the parameters to RecvReplyEvent, which needs their wait time and step tag.
            pack.UserToken = param;
            if (!_proxy.SendRequestWriteData(pack))
            {
                SystemLogCtrl.Info("SendRequestWriteData return false!");
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
        }

        private void RecvReplyEvent(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestWriteData pack = ((e as RecvedPackageRequestEventArgs).Request) as PackageRequestWriteData;
            HardwareUpdateParamBase param = pack.UserToken as HardwareUpdateParamBase;
            int waitTime = param.PackConfig.WaitTime;
            if (!CommonStepMethod.IsTimeOut(pack.PackResult, pack.CommResult, pack.AckCode))
            {
                // Any phase notice goes out before Step_Complete, so for a listed tag the caller
                // sees two results for one reply.
                NotifyBeginWait(param.StepTag);
                CommonStepMethod.SetWaitTime(waitTime);
                NotifyCallback(StepResultType.Step_Complete);
                return;
            }
            NotifyCallback(StepResultType.Step_Fail);
        }

        private void NotifyBeginWait(string stepTag)
        {

            switch (stepTag)
            {
                case "ScannerFPGASave":
                case "ScannerMCUSave":
                case "ScannerFontSave":
                    NotifyCallback(StepResultType.Step_BeginDeviceSave);
                    break;
                case "ScannerFPGARestart":
                case "ScannerMCURestart":
                    NotifyCallback(StepResultType.Step_BeginDeviceRestart);
                    break;
                case "SenderNoForceReload":
                case "SenderForceReload":
                    NotifyCallback(StepResultType.Step_BeginDeviceReload);
                    break;
            }

        }
    }
}
