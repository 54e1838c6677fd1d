/*
 * Makes one synchronous request through the proxy for the device to enter a special-package state,
 * then reports the outcome. StartUpdateStep sends the request with the configured pack ID and a
 * timeout clamped to 16 bits. If the device answers 1, it waits WaitTime and reports
 * Step_Complete, otherwise Step_Fail. CompleteSpStep can be attached as a handler taking a
 * CompleteStepEventArgs, and runs EndStep with EndStepArgs when the reported result is Step_Fail.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;


namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 步骤完成事件参数
    /// </summary>
    public class CompleteStepEventArgs : System.EventArgs
    {
        public StepResultBase StepResult { get; set; }
    }

    /// <summary>
    /// 开始进行升级步骤，请求发送卡进入升级过程
    /// </summary>
    public class StartSpecialPackStep : UpdateStepBase
    {
        /// <summary>
        /// 结束特殊状态
        /// </summary>
        public EndSpecialPackStep EndStep = null;

        /// <summary>
        /// 结束特殊状态参数
        /// </summary>
        public object EndStepArgs = null;

        /// <summary>
        /// 开始升级
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="callBack"></param>
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            // On a wrong parameter type the caller is told of the failure through the stored callback.
            if (!(parameter is HardwareUpdateParamBase))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            var param = parameter as HardwareUpdateParamBase;
            _proxy = param.ServerProxy;
            int waitTime = param.PackConfig.WaitTime;

            if (!SendSpecialPackage(param))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            // The wait is applied only after the device has accepted the request.
            CommonStepMethod.SetWaitTime(waitTime);


            NotifyCallback(StepResultType.Step_Complete);
        }


        public void CompleteSpStep(object sender,CompleteStepEventArgs e)
        {
            if (e.StepResult.StepResultType == StepResultType.Step_Fail)
            {
                if (EndStep != null)
                {
                    // Runs with a null callback, so its own result is not reported.
                    EndStep.StartUpdateStep(EndStepArgs, null);
                }
            }
        }

        /// <summary>
        /// 发送特殊包，请求进入隔离态
        /// </summary>
        /// <returns></returns>
        private bool SendSpecialPackage(HardwareUpdateParamBase param)
        {
            int result = 0;
            ushort timeOut = 0xFFFF;
            byte specilPackId = Convert.ToByte(param.PackConfig.SpecialPackID);
            int packetTimeOut = param.PackConfig.TimeOut;

            // Timeouts above 65535 are clamped to 0xFFFF, so 70000 becomes 65535 while 3000 stays
            // 3000. A negative value makes Convert.ToUInt16 throw.
            timeOut = packetTimeOut > 65535 ? timeOut : Convert.ToUInt16(packetTimeOut);
            if (!((LCTServerMessageProxy)_proxy).SendStartRequestSpecialPacke(new SpecialPackageRequest(specilPackId, timeOut), out result))
            {
                return false;
            }

            // Only a result of 1 counts as entry into the state, and any other value fails the
            // step.
            if (result != 1)
            {
                return false;
            }
            return true;
        }
    }
}
