/*
 * Runs a close-frame sequence for one device as a small queue of child steps: a no-response write,
 * then a server handshake. It first loads the card-type list from the device config XML. If the
 * card type derived from ModuleID is not in that list, it completes at once without sending
 * anything. Otherwise GreateStep fills the queue and GoNextUpdateStep starts the first step.
 * CompeletCallBack then starts the next step after each child succeeds, or passes any other result
 * to the outer callback.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareUpdate.BaseSendStep.CommandBaseStep;
using SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.ExtendStepBase;

namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.ExtendStepBase
{
    /// <summary>
    /// 向服务器发送关帧的步骤
    /// </summary>
    public class CloseFrameStep : UpdateStepBase
    {
        /// <summary>
        /// Filled only by GreateStep and drained one item per completed child step; it stays null
        /// unless StartUpdateStep gets past the card-type check.
        /// </summary>
        private Queue<UpdataStepInfo> _updateStepQueue = null;

        /// <summary>
        /// 开始步骤
        /// </summary>
        /// <param name="parameter">参数</param>
        /// <param name="callBack">综合调用</param>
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
            int moduleID = param.ModuleID;
            NSCardType cardType = CustomTransform.ModelIdToNSCarType(moduleID);
            List<NSCardType> listCardType = new List<NSCardType>();
            bool success = HardwareFileHandle.ParamDeSerializedXmlFromFile<List<NSCardType>>(HWCommonPath.DEVICE_CONFIG_FILE, ref listCardType);
            if (!success)
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            // Card types missing from the config list need no close frame, so this counts as
            // success rather than failure.
            if (!listCardType.Exists(s => s == cardType))
            {
                NotifyCallback(StepResultType.Step_Complete);
                return;
            }

            // Created before GreateStep because that method enqueues into it without checking for
            // null.
            this._updateStepQueue = new Queue<UpdataStepInfo>();
            success = GreateStep(param);
            if (!success)
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            GoNextUpdateStep();
        }

        /// <summary>
        /// 创建步骤
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns>创建步骤状态</returns>
        private bool GreateStep(HardwareUpdateParamBase param)
        {
            bool success = false;
            // Every check must pass, including the port being a key in the proxy's equipment
            // table, which supplies the device count for the handshake; otherwise nothing is
            // enqueued and false is returned.
            if (_proxy != null && param != null &&
                param.DeviceAddr != null && !string.IsNullOrEmpty(param.DeviceAddr.PortName)
                && _proxy.EquipmentTable.ContainsKey(param.DeviceAddr.PortName))
            {
                int deviceCount = _proxy.EquipmentTable[param.DeviceAddr.PortName].EquipTypeCount;

                UpdataStepInfo stepInfo = new UpdataStepInfo();

                stepInfo.UpdateStep = new NoResponseCmdSendStep();
                HardwareUpdateParamBase noResCmdUpdateParam = new HardwareUpdateParamBase();
                noResCmdUpdateParam.DeviceAddr = param.DeviceAddr;
                noResCmdUpdateParam.DeviceTypes = param.DeviceTypes;
                noResCmdUpdateParam.ServerProxy = _proxy;
                noResCmdUpdateParam.ModuleID = param.ModuleID;
                noResCmdUpdateParam.StepTag = "CloseFrame";

                PackConfig packConfig = new PackConfig();
                // NoResponseCmdSendStep splits address 6 into storage area 0 and start address 6,
                // and passes "0" to CommonStepMethod.ParseCommand to get the bytes it writes.
                packConfig.Address = 6u;
                packConfig.Data = "0";
                packConfig.TimeOut = 3000;
                noResCmdUpdateParam.PackConfig = packConfig;
                stepInfo.UpdateParam = noResCmdUpdateParam;
                this._updateStepQueue.Enqueue(stepInfo);

                UpdataStepInfo stepInfo3 = new UpdataStepInfo();
                stepInfo3.UpdateStep = new ServeHandshakeStep();

                ServeHandshakeParam serHandParam = new ServeHandshakeParam();
                serHandParam.ServerProxy = _proxy;
                serHandParam.DeviceAddr = param.DeviceAddr;
                serHandParam.DeviceCount = deviceCount;
                serHandParam.StepTag = "SoftWareHandshake";

                PackConfig paramBox = new PackConfig();
                paramBox.WaitTime = 3000;
                paramBox.ExecuteTimes = 1;
                serHandParam.PackConfig = paramBox;
                stepInfo3.UpdateParam = serHandParam;
                this._updateStepQueue.Enqueue(stepInfo3);
                success = true;
            }
            return success;
        }

        /// <summary>
        /// 前往下一个合适的步骤
        /// </summary>
        /// <returns>操作状态</returns>
        private bool GoNextUpdateStep()
        {
            if (this._updateStepQueue == null)
            {
                this.NotifyCallback(StepResultType.Step_Fail);
                return false;
            }
            // An empty queue means every queued step has finished, so the whole close-frame step
            // reports completion.
            if (this._updateStepQueue.Count == 0)
            {
                this.NotifyCallback(StepResultType.Step_Complete);
                return false;
            }

            UpdataStepInfo stepInfo = this._updateStepQueue.Dequeue();

            IUpdateStep updateStep = stepInfo.UpdateStep;

            // Passing CompeletCallBack chains the steps: the next dequeue happens only when this
            // child reports back, so the steps run one at a time in queue order.
            updateStep.StartUpdateStep(stepInfo.UpdateParam, this.CompeletCallBack);

            return true;
        }

        /// <summary>
        /// 完成发送步骤的操作返回
        /// </summary>
        /// <param name="ResultBase">完成返回的结果信息</param>
        private void CompeletCallBack(StepResultBase ResultBase)
        {
            // Any result other than Step_Complete, Step_CompleteEx included, ends the sequence and
            // goes unchanged to the outer callback, and the steps still queued are never started.
            if (ResultBase.StepResultType == StepResultType.Step_Complete)
                this.GoNextUpdateStep();
            else
                this._compeletCallBackCallBack(ResultBase);
        }
    }
}
