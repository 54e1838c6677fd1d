/*
 * Performs an encrypted handshake with a device by writing the pack's configured data to its
 * address, retrying on timeout until a reply succeeds or all rounds are spent. StartUpdateStep
 * stores the proxy and sets both counters from ExecuteTimes before the first attempt;
 * HandShakeCompleteRequest reports Step_Complete on a good reply and otherwise calls
 * NextHandShake. NextHandShake retries after a wait while _executeTimes lasts, then, while
 * _totalTimes lasts, sends a reset command, changes the port's baud rate and starts a new round.
 * With ExecuteTimes 2 this allows three rounds of three attempts, nine in all, before Step_Fail.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class HandshakeStep : UpdateStepBase
    {
        /// <summary>
        /// Counts round switches; its parity picks the baud rate, with odd giving low and even
        /// giving high.
        /// </summary>
        private int _switchCount = 0;
        /// <summary>
        /// Retries left in the current round, reset to ExecuteTimes at each new round, while
        /// _totalTimes counts the rounds left.
        /// </summary>
        private int _executeTimes = 0;
        private int _totalTimes = 0;
        private readonly string RESET_COMMAND = "00";
        private readonly string SETSENDER_ENCRYPTHANDSHAKE_TAG = "EncryptHandShakeTag";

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
            _switchCount = 0;
            _executeTimes = param.PackConfig.ExecuteTimes;
            _totalTimes = param.PackConfig.ExecuteTimes;

            EncryptHandShake(param);
        }

        private void HardwareHandShake(HardwareUpdateParamBase param)
        {
            // Reducing modulo 2 keeps the counter at 0 or 1, so the first switch picks the low
            // rate and the next one the high rate.
            _switchCount = _switchCount % 2;

            if (_switchCount == 0)
            {
                HandShakeWithBoundRate(ServerComBaudRateType.ServerCom_Baud_HIGH, param);
            }
            else
            {
                HandShakeWithBoundRate(ServerComBaudRateType.ServerCom_Baud_LOW, param);
            }
        }

        /// <summary>
        /// 切换双发器波特率进行握手
        /// </summary>
        private void HandShakeWithBoundRate(ServerComBaudRateType boundRate, HardwareUpdateParamBase param)
        {
            // A refused baud-rate change fails the step; otherwise the handshake is sent again at
            // the new rate.
            if (((LCTServerMessageProxy)(object)_proxy).SendChangebaudRate(param.DeviceAddr.PortName, boundRate))
            {
                EncryptHandShake(param);
            }
            else
            {
                NotifyCallback(StepResultType.Step_Fail);
            }
        }

        private void EncryptHandShake(HardwareUpdateParamBase param)
        {
            PackConfig config = param.PackConfig;
            uint address = config.Address;
            int timeOut = config.TimeOut;
            ushort high = (ushort)(address >> 16);
            ushort low = (ushort)address;
            byte[] data = null;
            ScannerInfo scanner = param.DeviceAddr;

            // The data is parsed from the configured command string, and an unparsable string
            // fails the step before anything is sent.
            if (!CommonStepMethod.ParseCommand(out data, config.Data))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            PackageRequestWriteData package = new PackageRequestWriteData(
                scanner.PortName, HWCommonValue.COMPUTERADDR, scanner.SenderAddr, (byte)param.DeviceTypes, scanner.PortAddr, scanner.ScanBoardAddr,
                high, low, (byte)WriteDataType.Write_Data, timeOut, SETSENDER_ENCRYPTHANDSHAKE_TAG, false, data, data.Length, null, HandShakeCompleteRequest);
            package.Reserved2 = System.Convert.ToByte(param.PackConfig.SpecialPackID);
            package.UserToken = param;
            // The reply arrives in HandShakeCompleteRequest with param as UserToken for the next
            // attempt.
            _proxy.SendRequestWriteData(package);
        }

        private void HandShakeCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestWriteData request = e.Request as PackageRequestWriteData;
            HardwareUpdateParamBase param = request.UserToken as HardwareUpdateParamBase;
            if ((IsTimeOut(request.PackResult, request.CommResult, request.AckCode)))
                NextHandShake(param);
            else NotifyCallback(StepResultType.Step_Complete);
        }

        private void NextHandShake(HardwareUpdateParamBase param)
        {
            int sleepTime = param.PackConfig.WaitTime;
            if (!(_executeTimes > 0))
            {
                if (_totalTimes > 0)//发送次数大于0，有可能接收器重启
                {
                    _switchCount++;
                    _totalTimes--;
                    _executeTimes = param.PackConfig.ExecuteTimes;

                    // The reset goes out through a clone of param carrying RESET_COMMAND and no
                    // callback, so its result is never reported back here; the baud switch and
                    // handshake follow.
                    HardwareUpdateParamBase cloneParam = param.GetClone();
                    cloneParam.ServerProxy = _proxy;
                    cloneParam.PackConfig.Data = RESET_COMMAND;
                    //先发重启命令到另外一个波特率
                    ResetStep resetSecletedBaudRateAndStartApp = new ResetStep();
                    resetSecletedBaudRateAndStartApp.StartUpdateStep(cloneParam, null);

                    //再进行握手设置
                    HardwareHandShake(param);
                    return;
                }
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            #region 需要等待的情况
            // Each retry within a round waits the configured WaitTime before resending.
            CommonStepMethod.SetWaitTime(sleepTime);
            #endregion
            _executeTimes--;
            EncryptHandShake(param);
        }
    }
}
