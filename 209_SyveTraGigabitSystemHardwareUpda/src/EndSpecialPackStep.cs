/*
 * Sends the end special package synchronously and reports the result through the step callback.
 * StartUpdateStep checks the parameter type, takes the proxy and calls SendSpecialPackage. Only
 * when that succeeds does it wait WaitTime and report Step_Complete.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class EndSpecialPackStep : UpdateStepBase
    {
        /// <summary>
        /// 开始执行步骤
        /// </summary>
        /// <param name="parameter">执行参数</param>
        /// <param name="callBack"></param>
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // Stored first, so a wrong parameter type can still be reported.
            _compeletCallBackCallBack = callBack;
            if (!(parameter is HardwareUpdateParamBase))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            HardwareUpdateParamBase param = parameter as HardwareUpdateParamBase;
            _proxy = param.ServerProxy;
            int waitTime = param.PackConfig.WaitTime;

            if (!SendSpecialPackage(param))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            //任务间等待
            CommonStepMethod.SetWaitTime(waitTime);
            NotifyCallback(StepResultType.Step_Complete);
        }




        /// <summary>
        /// 发送专用升级命令(End)
        /// </summary>
        /// <param name="param"></param>
        private bool SendSpecialPackage(HardwareUpdateParamBase param)
        {
            int retValue = 0;
            UInt16 nTimeOut = 0xffff;

            Byte nSpecPackID = System.Convert.ToByte(param.PackConfig.SpecialPackID);
            int timeOut = param.PackConfig.TimeOut;
            // The timeout is capped to fit a UInt16: TimeOut 70000 becomes 65535 and 3000 stays
            // 3000. A negative TimeOut makes Convert.ToUInt16 throw.
            nTimeOut = timeOut > 0xffff ? nTimeOut : System.Convert.ToUInt16(timeOut);
            // The proxy must be an LCTServerMessageProxy, since the call goes through that type.
            // Success also needs the returned value to be exactly 1.
            if (!(_proxy as LCTServerMessageProxy).SendEndRequestSpecialPacke(new SpecialPackageRequest(nSpecPackID, nTimeOut), out retValue))
            {
                SystemLogCtrl.Info("fail to SendSpecialPackage!");
                return false;
            }
            if (retValue != 1)
            {
                SystemLogCtrl.Info("result != 1");
                return false;
            }
            return true;
        }


    }
}
