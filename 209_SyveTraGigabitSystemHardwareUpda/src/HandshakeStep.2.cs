/*
 * Repeats an encrypted handshake write until the device replies, changing baud rate between rounds
 * of retries. StartUpdateStep sets both counters from PackConfig.ExecuteTimes and sends the first
 * handshake. HandShakeCompleteRequest completes the step on a good reply and otherwise calls
 * NextHandShake. NextHandShake retries after WaitTime until the round's budget is spent. It then
 * sends RESET_COMMAND through a ResetStep, switches the port to 115200 or 921600 and starts a new
 * round. The counters are instance fields, so one instance serves one handshake sequence at a
 * time.
 */
using System;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 加密握手步骤
    /// </summary>
    public class HandshakeStep : UpdateStepBase
    {
        /// <summary>
        /// Raised once per new round, and its parity picks the baud rate for that round.
        /// </summary>
        private int _switchCount = 0;
        /// <summary>
        /// Retries left in the current round.
        /// </summary>
        private int _executeTimes = 0;
        /// <summary>
        /// New rounds left before the step fails.
        /// </summary>
        private int _totalTimes = 0;
        /// <summary>
        /// Written into a cloned config's Data as the command the ResetStep sends between rounds.
        /// </summary>
        private readonly string RESET_COMMAND = "00";

        private readonly string SETSENDER_ENCRYPTHANDSHAKE_TAG = "EncryptHandShakeTag"; //将接收卡加密握手

        /// <summary>
        /// 开始升级
        /// </summary>
        /// <param name="parameter">参数类型（类型为HardwareUpdateParamBase）</param>
        /// <param name="callBack">监听回调函数</param>
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            if (!(parameter is HardwareUpdateParamBase))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            var param = parameter as HardwareUpdateParamBase;
            _proxy = param.ServerProxy; 
            _switchCount = 0;
            // With ExecuteTimes 3, each round is 1 send plus 3 retries. There is the first round
            // plus 3 more, so 16 sends in all before Step_Fail. With ExecuteTimes 0, the first
            // timeout fails at once.
            _executeTimes = param.PackConfig.ExecuteTimes;
            _totalTimes =
                param.PackConfig.ExecuteTimes;

            EncryptHandShake(param);
        }

        /// <summary>
        /// 硬件尝试握手
        /// </summary>
        private void HardwareHandShake(HardwareUpdateParamBase param)
        {
            // Round 1 after the start uses 921600, round 2 uses 115200, and so on. The first round
            // uses whatever rate the port already has.
            _switchCount %= 2;
            if (_switchCount == 0)
            {
                HandShakeWithBoundRate(ServerComBaudRateType._115200, param);
            }
            else
            {
                HandShakeWithBoundRate(ServerComBaudRateType._921600, param);
            }
        }

        /// <summary>
        /// 以某个波特率发送握手命令
        /// </summary>
        /// <param name="boundRate"></param>
        private void HandShakeWithBoundRate(ServerComBaudRateType boundRate, HardwareUpdateParamBase param)
        {
            // If the baud change fails no handshake is sent and the step reports failure.
            if (((LCTServerMessageProxy)_proxy).SendChangebaudRate(param.DeviceAddr.PortName, boundRate))
            {
                EncryptHandShake(param);
            }
            else
            {
                NotifyCallback(StepResultType.Step_Fail);
            }
        }

        /// <summary>
        /// 执行一次加密握手命令
        /// </summary>
        private void EncryptHandShake(HardwareUpdateParamBase param)
        {
            int timeOut = param.PackConfig.TimeOut;
            var config = param.PackConfig;
            uint configAddr = config.Address;
            ushort highAddr = (ushort)(configAddr >> 16);
            ushort lowAddr = (ushort)(configAddr);
            byte[] configConmand = null;
            var scanner = param.DeviceAddr;

            // Data is parsed into the command bytes, and a string that cannot be parsed fails the
            // step without sending.
            if (!CommonStepMethod.ParseCommand(out configConmand, config.Data))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            PackageRequestWriteData sendConfigRequest = new PackageRequestWriteData(scanner.PortName, HWCommonValue.COMPUTERADDR,
               scanner.SenderAddr, (byte)param.DeviceTypes, scanner.PortAddr,
               scanner.ScanBoardAddr, highAddr, lowAddr, 0x0, timeOut, SETSENDER_ENCRYPTHANDSHAKE_TAG, false, configConmand,
               configConmand.Length, null, new Nova.Message.Common.CompletePackageRequestEventHandler(HandShakeCompleteRequest));

            sendConfigRequest.Reserved2 = Convert.ToByte(param.PackConfig.SpecialPackID);
            // Carries the parameters to HandShakeCompleteRequest, which needs them to retry.
            sendConfigRequest.UserToken = param;

            _proxy.SendRequestWriteData(sendConfigRequest);

        }

        /// <summary>
        /// 握手命令发送完成回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandShakeCompleteRequest(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {

            PackageRequestWriteData request = e.Request as PackageRequestWriteData;
            HardwareUpdateParamBase param = request.UserToken as HardwareUpdateParamBase;

            // Uses the inherited IsTimeOut on the reply's result codes, and any timeout leads to
            // another attempt instead of a failure.
            if (!IsTimeOut(request.PackResult, request.CommResult, request.AckCode))
            {
                NotifyCallback(StepResultType.Step_Complete);
            }
            else
                NextHandShake(param);
        }

        /// <summary>
        /// 继续发送握手命令
        /// </summary>
        /// <param name="param"></param>
        private void NextHandShake(HardwareUpdateParamBase param)
        {
            int waitTime = param.PackConfig.WaitTime;
            if (_executeTimes <= 0)
            {
                if (_totalTimes <= 0)
                {
                    NotifyCallback(StepResultType.Step_Fail);
                    return;
                }
                _switchCount++;
                _totalTimes--;
                _executeTimes =param.PackConfig.ExecuteTimes;
                // The reset runs on a clone whose Data is replaced by RESET_COMMAND, rather than
                // on param itself. Its null callback means its result is not observed here.
                HardwareUpdateParamBase tempParam = param.GetClone();
                tempParam.ServerProxy = _proxy;
                tempParam.PackConfig.Data = RESET_COMMAND;
                ResetStep resetStep = new ResetStep();
                resetStep.StartUpdateStep(tempParam,null);
                HardwareHandShake(param);
                return;

            }
            // Waits between retries within a round, before the next send.
            CommonStepMethod.SetWaitTime(waitTime);
            _executeTimes--;
            EncryptHandShake(param);
        }

    }
}
