/*
 * Turns a list of pack commands into a queue of sub-steps and runs them in list order, one after
 * another. Commands that are not common are dispatched by CmdName to handshake, special-pack start
 * and end, serve-handshake or reset steps. Common commands become CommandSendBaseStep, and unknown
 * tags are dropped. Steps from a special-pack start up to its end report through the start step's
 * CompleteSpStep, and the start step is also handed the end step and its parameters. Any result
 * other than Step_Complete goes straight to the caller and ends the chain. An emptied queue
 * reports Step_Complete.
 */
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// Shared settings for every command in the group. DeviceCount reaches only serve-handshake
    /// steps.
    /// </summary>
    public class ExtendGroupSendParam : HardwareUpdateParamBase
    {
        /// <summary>
        /// Processed in order; each entry gives at most one queued step.
        /// </summary>
        public List<PackConfig> GroupCommandList { get; set; }
        /// <summary>
        /// <设备数量，用于计算超时>
        /// </summary>
        public int DeviceCount { get; set; }
    }
    /// <summary>
    /// Implements IUpdateStep directly rather than deriving from UpdateStepBase, so it keeps its
    /// own callback and builds each StepResultBase itself.
    /// </summary>
    public class ExtendGroupSendStep : IUpdateStep
    {
        private HardwareUpdateCompeletCallBack _compeletCallBackCallBack = null;
        private Queue<UpdataStepInfo> _updateStepQueue = null;
        /// <summary>
        /// A null or wrong-typed parameter fails right away; the callback must not be null, because
        /// it is invoked without a check.
        /// </summary>
        public void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            if(!(parameter is ExtendGroupSendParam))
            {
                _compeletCallBackCallBack.Invoke(new StepResultBase() { StepResultType = StepResultType.Step_Fail });
                return;
            }
            
            ExtendGroupSendParam param = parameter as ExtendGroupSendParam;
            // A new queue for each start, so a restarted instance drops any steps left from an
            // earlier run.
            _updateStepQueue = new Queue<UpdataStepInfo>();

            if (!CreateStartUpdateStepQueue(param))
            {
                _compeletCallBackCallBack.Invoke(new StepResultBase() { StepResultType = StepResultType.Step_Fail });
                return;
            }

            GoNextUpdateStep();
        }

        public event CompleteStepEventHandler CompleteStepEvent;

        private void Dummy()
        {
            // "消除该事件永不使用的警告"
            CompleteStepEvent?.Invoke(null, null);
        }

        /// <summary>
        /// Each started step gets CompeletCallBack, so the next step begins only when the current
        /// one reports Step_Complete.
        /// </summary>
        private bool GoNextUpdateStep()
        {
            if (null == _updateStepQueue)
            {
                _compeletCallBackCallBack.Invoke(new StepResultBase() { StepResultType = StepResultType.Step_Fail });
                return false;
            }

            if (0 == _updateStepQueue.Count)
            {
                _compeletCallBackCallBack.Invoke(new StepResultBase() { StepResultType = StepResultType.Step_Complete });
                return false;
            }

            UpdataStepInfo updata = _updateStepQueue.Dequeue();
            IUpdateStep updateStepBase = updata.UpdateStep;
            updateStepBase.StartUpdateStep(updata.UpdateParam, CompeletCallBack);

            return true;
        }

        /// <summary>
        /// The range flag is set before the subscription check and cleared before it on the end
        /// tag. Example: [HANDSHAKE, SP_START, common cmd, SP_END, RESET] queues Handshake,
        /// StartSpecialPack, CommandSendBase, EndSpecialPack and Reset. StartSpecialPack and
        /// CommandSendBase subscribe to CompleteSpStep, and EndSpecialPack is linked to the start
        /// step instead.
        /// </summary>
        private bool CreateStartUpdateStepQueue(ExtendGroupSendParam param)
        {
            List<PackConfig> commandList = param.GroupCommandList;
            bool isInSpecialPackRange = false;
            StartSpecialPackStep tampStartStep = null;
            foreach (PackConfig item in commandList)
            {
                IUpdateStep updateStep = null;
                HardwareUpdateParamBase updataParam = null;
                if (!item.IsCommonCmd)
                {
                    if (item.CmdName == HWCommandTag.HANDSHAKE_TAG)
                    {
                        updataParam = CreateUpdateStepParam(item, param);
                        updateStep = new HandshakeStep();
                    }
                    else if (item.CmdName == HWCommandTag.SEND_SPECIALPACK_START_TAG)
                    {
                        isInSpecialPackRange = true;
                        updataParam = CreateUpdateStepParam(item, param);
                        updateStep = new StartSpecialPackStep();

                        // Keeps the latest start step; a second start tag before an end replaces
                        // it.
                        tampStartStep = updateStep as StartSpecialPackStep;
                    }
                    else if (item.CmdName == HWCommandTag.SEND_SPECIALPACK_END_TAG)
                    {
                        isInSpecialPackRange = false;
                        updataParam = CreateUpdateStepParam(item, param);
                        updateStep = new EndSpecialPackStep();

                        // An end tag with no earlier start tag still queues its step but links it
                        // to nothing.
                        if (null != tampStartStep)
                        {
                            tampStartStep.EndStep = updateStep as EndSpecialPackStep;
                            tampStartStep.EndStepArgs = updataParam;
                        }
                    }
                    else if (item.CmdName == HWCommandTag.SERVEHANDSHAKE_TAG)
                    {
                        // Both serve-handshake variants get the richer ServeHandshakeParam
                        // carrying DeviceCount; every other tag gets the base parameter type.
                        updataParam = CreateServeHandshakeStepParam(item, param);
                        updateStep = new ServeHandshakeStep();
                    }
                    else if (item.CmdName == HWCommandTag.SEND_FORE_RESET_TAG)
                    {
                        updataParam = CreateUpdateStepParam(item, param);
                        updateStep = new ResetStep();
                    }
                    else if (item.CmdName == HWCommandTag.SEND_NO_FORE_RESET_TAG)
                    {
                        // Both reset tags map to the same ResetStep type, differing only in the
                        // PackConfig it receives.
                        updataParam = CreateUpdateStepParam(item, param);
                        updateStep = new ResetStep();
                    }
                    else if (item.CmdName == HWCommandTag.SEND_NO_FORE_SERVEHANDSHAKE_TAG)
                    {
                        updataParam = CreateServeHandshakeStepParam(item, param);
                        updateStep = new ServeHandshakeStep();
                    }
                }
                else
                {
                    updataParam = CreateUpdateStepParam(item, param);
                    updateStep = new CommandSendBaseStep();
                }

                if (isInSpecialPackRange && null != updateStep)
                {
                    // tampStartStep is non-null here, since the flag is only set in the same
                    // branch that assigns it.
                    updateStep.CompleteStepEvent += tampStartStep.CompleteSpStep;
                }

                // Unknown tags that are not common leave both values null and are skipped without
                // a log entry.
                if (null != updataParam && null != updateStep)
                {
                    AddUpdataStepInfoToQueue(updataParam, updateStep);
                }
            }

            return true;
        }

        private void AddUpdataStepInfoToQueue(HardwareUpdateParamBase stepParam, IUpdateStep updateStep)
        {
            UpdataStepInfo upInfo = new UpdataStepInfo();
            upInfo.UpdateStep = updateStep;
            upInfo.UpdateParam = stepParam;
            _updateStepQueue.Enqueue(upInfo);
        }

        private HardwareUpdateParamBase CreateServeHandshakeStepParam(PackConfig command, ExtendGroupSendParam param)
        {
            // Same fields as CreateUpdateStepParam plus DeviceCount.
            ServeHandshakeParam serveHandshake = new ServeHandshakeParam();
            serveHandshake.ServerProxy = param.ServerProxy;
            serveHandshake.DeviceTypes = param.DeviceTypes;
            serveHandshake.DeviceAddr = param.DeviceAddr;
            serveHandshake.PackConfig = command;
            serveHandshake.DeviceCount = param.DeviceCount;
            return serveHandshake;
        }

        private HardwareUpdateParamBase CreateUpdateStepParam(PackConfig command, ExtendGroupSendParam param)
        {
            HardwareUpdateParamBase updataParam = new HardwareUpdateParamBase();
            updataParam.ServerProxy = param.ServerProxy;
            updataParam.DeviceTypes = param.DeviceTypes;
            updataParam.DeviceAddr = param.DeviceAddr;
            updataParam.PackConfig = command;
            return updataParam;
        }

        /// <summary>
        /// Same routing as the other queue runners: only Step_Complete continues, and anything else
        /// is returned to the owner.
        /// </summary>
        private void CompeletCallBack(StepResultBase ResultBase)
        {
            if (ResultBase.StepResultType == StepResultType.Step_Complete)
            {
                GoNextUpdateStep();
            }
            else
            {
                _compeletCallBackCallBack.Invoke(ResultBase);
            }
        }
    }
}
