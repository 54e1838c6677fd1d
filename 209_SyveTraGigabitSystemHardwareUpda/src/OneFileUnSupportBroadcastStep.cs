/*
 * Updates one file on several devices one after another by queuing a separate
 * OneFileUpdateBaseStep for each device or plug-in sub-card and running the queue in order.
 * CreateStartUpdateStepQueue decides how many entries to make and gives each entry a cloned
 * parameter with its sender address or sub-card index set. CompeletCallBack starts the next entry
 * on Step_Complete and forwards any other result to the caller, which stops the run. An empty
 * queue reports Step_Complete.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 不支持广播的升级过程，需要逐个升级
    /// </summary>
    public class OneFileUnSupportBroadcastStep : IUpdateStep
    {
        public event CompleteStepEventHandler CompleteStepEvent;
        private HardwareUpdateCompeletCallBack _compeletCallBackCallBack = null;
        private Queue<UpdataStepInfo> _updateStepQueue = null;
        /// <summary>
        /// 启动升级步骤入口
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="callBack"></param>
        public void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // A null parameter fails this test as well and goes straight to the callback argument,
            // since the field is not set yet.
            if (!(parameter is OneFileUpdateBaseParam))
            {
                SystemLogCtrl.Info($"jdoe >>>> OneFileUnSupportBroadcastStep >> CreateStartUpdateStepQueue : Param Convort Error!");
                callBack(new StepResultBase { StepResultType = StepResultType.Step_Fail });
                return;
            }

            OneFileUpdateBaseParam updateParam = parameter as OneFileUpdateBaseParam;
            _compeletCallBackCallBack = callBack;
            _updateStepQueue = new Queue<UpdataStepInfo>();

            // If building fails, no entry is started and the caller sees only Step_Fail.
            if (!CreateStartUpdateStepQueue(updateParam))
            {
                SystemLogCtrl.Info($"jdoe >>>> OneFileUnSupportBroadcastStep >> CreateStartUpdateStepQueue : CreateStartUpdateStepQueue Error!");
                _compeletCallBackCallBack(new StepResultBase { StepResultType = StepResultType.Step_Fail });
            }
            else
            {
                GoNextUpdateStep();
            }
        }


        /// <summary>
        /// 升级下一步设备
        /// </summary>
        /// <returns></returns>
        private bool GoNextUpdateStep()
        {
            if (_updateStepQueue == null)
            {
                _compeletCallBackCallBack(new StepResultBase { StepResultType = StepResultType.Step_Fail });
                return false;
            }

            // Also reached at once when DeviceCount is zero or negative, because then no entry is
            // queued.
            if (_updateStepQueue.Count == 0)
            {
                _compeletCallBackCallBack(new StepResultBase { StepResultType = StepResultType.Step_Complete });
                return false;
            }

            UpdataStepInfo updataStepInfo = _updateStepQueue.Dequeue();

            IUpdateStep updateStep = updataStepInfo.UpdateStep;

            updateStep.StartUpdateStep(updataStepInfo.UpdateParam, new HardwareUpdateCompeletCallBack(CompeletCallBack));

            return true;
        }

        /// <summary>
        /// 前序支持的单个设备升级结束消息
        /// </summary>
        private void CompeletCallBack(StepResultBase ResultBase)
        {
            // Only Step_Complete moves on to the next device; any other result is forwarded
            // unchanged and the remaining devices are not started.
            if (ResultBase.StepResultType == StepResultType.Step_Complete)
            {
                GoNextUpdateStep();
            }
            else
            {
                _compeletCallBackCallBack(ResultBase);
            }
        }

        /// <summary>
        /// 创建每个升级步骤的信息队列
        /// </summary>
        private bool CreateStartUpdateStepQueue(OneFileUpdateBaseParam param)
        {
            // This starts as the caller's device count and drops to 1 only in the single-sender
            // case below.
            int deviceCount = param.DeviceCount;
            bool bBroadcast = false;

            if (param.IsPlugDevice)
            {
                // Plug devices need the sub-card list, and it must hold at least DeviceCount
                // entries, otherwise indexing it in the loop throws.
                if (param.SubCarIndexs == null)
                {
                    SystemLogCtrl.Info($"jdoe >>>> OneFileUnSupportBroadcastStep >>　CreateStartUpdateStepQueue : SubCarIndex Error!");
                    return false;
                }
            }
            else
            {

                // This is true only for a COMM_PORT device with a non-null address whose sender is
                // not the broadcast address. In that case a single entry is queued and its sender
                // address is kept.
                bBroadcast = (param.DeviceTypes == DeviceTypes.COMM_PORT) && (null != param.DeviceAddr) && !(param.DeviceAddr.SenderAddr == SystemAddress.SENDER_BROADCAST_ADDRESS);

                if (bBroadcast)
                {
                    deviceCount = 1;
                }
            }

            for (int i = 0; i < deviceCount; i++)
            {
                UpdataStepInfo updataStepInfo = new UpdataStepInfo();
                // Each entry gets the object returned by GetClone, and the device-specific fields
                // below are set on that object.
                OneFileUpdateBaseParam fileUpdateParam = param.GetClone();

                fileUpdateParam.ServerProxy = param.ServerProxy;

                // A plug device's sub-cards all sit on the sender given, so its address is kept.
                if (!bBroadcast && !param.IsPlugDevice)
                {
                    // With DeviceCount 3 the entries get sender addresses 2, 1 and 0 in queue
                    // order.
                    fileUpdateParam.DeviceAddr.SenderAddr = (byte)(deviceCount - (i + 1)); //倒序更新设备,更新的时候末尾的sender地址会有变化，导致面板一直轮询
                }


                fileUpdateParam.DeviceCount = deviceCount;
                // Entries for non-plug devices carry sub-card index 0.
                fileUpdateParam.SubCarIndex = param.IsPlugDevice ? param.SubCarIndexs[i] : (byte)0;
                updataStepInfo.UpdateParam = fileUpdateParam;

                if (updataStepInfo.UpdateParam.UpdateProgramHelper != null)
                {
                    // The helper is given the same proxy as the entry itself.
                    updataStepInfo.UpdateParam.UpdateProgramHelper.ServerProxy = param.ServerProxy; 
                }
                updataStepInfo.UpdateStep = new OneFileUpdateBaseStep();
                _updateStepQueue.Enqueue(updataStepInfo);
            }
            return true;
        }
    }
}
