/*
 * Writes a device index to the hardware as one asynchronous register write and reports the outcome
 * through the step callback. StartUpdateStep checks the parameter type, takes the proxy and calls
 * HardwareCommandSend, which builds a PackageRequestWriteData from the PackConfig and the device
 * address. The reply arrives later in RecvReplyEvent, which reads the parameter back from
 * UserToken. It reports Step_Fail on any bad result, or waits WaitTime and reports Step_Complete.
 */
using System;
using System.Text;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// Adds the one-byte index that HardwareCommandSend appends after the module ID bytes.
    /// </summary>
    public class DeviceIndexStepParam : HardwareUpdateParamBase
    {
        /// <summary>
        /// 设备索引（子车索引）
        /// </summary>
        public Byte DeviceIndex { get; set; }
    }

    public class DeviceIndexStep : UpdateStepBase
    {
        /// <summary>
        /// 开始执行步骤
        /// </summary>
        /// <param name="parameter">执行参数</param>
        /// <param name="callBack"></param>
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            SystemLogCtrl.Info("DeviceIndexStep");
            // Stored before the type check, so a wrong parameter can still be reported through
            // NotifyCallback.
            _compeletCallBackCallBack = callBack;
            if (!(parameter is DeviceIndexStepParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            DeviceIndexStepParam depp = parameter as DeviceIndexStepParam;
            _proxy = depp.ServerProxy;
            HardwareCommandSend(depp);
        }


        /// <summary>
        /// 数据下传
        /// </summary>
        /// <param name="param"></param>
        private void HardwareCommandSend(DeviceIndexStepParam param)
        {
            int timeOut = param.PackConfig.TimeOut;
            PackConfig packConfig = param.PackConfig;
            UInt32 regIndex = packConfig.Address;
            // The 32-bit Address is split into halves: 0x12345678 gives regIndexH 0x1234 and
            // regIndexL 0x5678.
            UInt16 regIndexH = (UInt16)(regIndex >> 16);
            UInt16 regIndexL = (UInt16)regIndex;


            // ModuleID is a UInt16, so this gives 2 bytes in the machine's byte order, and the
            // payload is 3 bytes in all. For example, ModuleID 0x0102 with index 5 on a
            // little-endian machine gives {0x02, 0x01, 0x05}.
            byte[] byte1 = BitConverter.GetBytes(param.ModuleID);
            byte[] array = new byte[1] { param.DeviceIndex };
            int len = byte1.Length + array.Length;
            byte[] data = new Byte[len];

            //拷贝数据
            Array.Copy(byte1, 0, data, 0, byte1.Length);
            Array.Copy(array, 0, data, byte1.Length, array.Length);

            PackageRequestWriteData request = new PackageRequestWriteData(
                param.DeviceAddr.PortName//string portName
                , HWCommonValue.COMPUTERADDR//Byte senderAddr
                , param.DeviceAddr.SenderAddr//Byte receiveAddr
                , (Byte)param.DeviceTypes//Byte deviceType
                , param.DeviceAddr.PortAddr//Byte portAddr
                , param.DeviceAddr.ScanBoardAddr//Byte slot
                , regIndexH//UInt16 regIndexH
                , regIndexL//UInt16 regIndexL
                , 0//Byte readOrWrite
                , timeOut//int timeout
                , ""//string value
                , false//Boolean IsWriteOnly
                , data//object DataValue
                , data.Length//Int32 DataValueLength
                , null//BeginPackageRequestEventHandler beginEvent
                , RecvReplyEvent//CompletePackageRequestEventHandler completeEvent
                );


            // Convert.ToByte throws for a SpecialPackID outside 0 to 255. UserToken carries the
            // parameter so RecvReplyEvent can read its WaitTime.
            request.Reserved2 = System.Convert.ToByte(param.PackConfig.SpecialPackID);
            request.UserToken = param;
            // A false return means no reply will come, so failure is reported here. On true, the
            // result is reported only from RecvReplyEvent.
            if (!_proxy.SendRequestWriteData(request))
            {
                SystemLogCtrl.Info("SendRequestWriteData Fail");
                NotifyCallback(StepResultType.Step_Fail);
            }

        }

        /// <summary>
        /// 异步回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecvReplyEvent(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestWriteData packageRequest = e.Request as PackageRequestWriteData;
            HardwareUpdateParamBase stepParam = packageRequest.UserToken as HardwareUpdateParamBase;
            int waitTime = stepParam.PackConfig.WaitTime;
            if (CommonStepMethod.IsTimeOut(packageRequest.PackResult, packageRequest.CommResult, packageRequest.AckCode))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            CommonStepMethod.SetWaitTime(waitTime);
            NotifyCallback(StepResultType.Step_Complete);
        }


    }
}
