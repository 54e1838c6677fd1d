/*
 * Asks the server proxy to start special-package mode with the configured pack id and timeout,
 * then waits the configured time and reports completion. A refused request, or a status code other
 * than 1, reports Step_Fail. CompleteSpStep is an event handler: when a later step reports
 * Step_Fail, it starts EndStep with EndStepArgs and no callback.
 */
using System;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class StartSpecialPackStep : UpdateStepBase
    {
        /// <summary>
        /// Both must be assigned before CompleteSpStep sees a failure; while EndStep is null, a
        /// failure is ignored.
        /// </summary>
        public EndSpecialPackStep EndStep = null;
        public Object EndStepArgs = null;

        public override void StartUpdateStep(Object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            if (!(parameter is HardwareUpdateParamBase))
            {
                this.NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            HardwareUpdateParamBase t_UpdateParameter = parameter as HardwareUpdateParamBase;
            _proxy = t_UpdateParameter.ServerProxy;
            // Read before sending, but applied only after the request succeeds.
            int t_WaitTime = t_UpdateParameter.PackConfig.WaitTime;            
            if (!SendSpecialPackage(t_UpdateParameter))
            {                
                this.NotifyCallback(StepResultType.Step_Fail);
                return;
            }            
            CommonStepMethod.SetWaitTime(t_WaitTime);
            this.NotifyCallback(StepResultType.Step_Complete);
        }

        public void CompleteSpStep(Object sender, CompleteStepEventArgs e)
        {            
            if (e.StepResult.StepResultType == StepResultType.Step_Fail)
            {
                if (EndStep != null)
                {
                    EndStep.StartUpdateStep(EndStepArgs, null);
                }
            }
        }              

        bool SendSpecialPackage(HardwareUpdateParamBase param)
        {
            int t_statusCode = 0;
            UInt16 t_TimeOut = UInt16.MaxValue;
            Byte t_PackID = Convert.ToByte(param.PackConfig.SpecialPackID);
            int tempData = param.PackConfig.TimeOut;
            // Timeouts above 65535 are clamped to UInt16.MaxValue. Example: 70000 becomes 65535,
            // while 3000 stays 3000.
            t_TimeOut = tempData > 65535 ? t_TimeOut : Convert.ToUInt16(tempData);            
            if (!(_proxy as LCTServerMessageProxy).SendStartRequestSpecialPacke(
                new SpecialPackageRequest(
                                                t_PackID,
                                                t_TimeOut), out t_statusCode))
            {
                return false;
            }           
            // A true return still fails unless the status code is exactly 1.
            if (t_statusCode != 1)
            {
                return false;
            }
            return true;
        }
    }
}
