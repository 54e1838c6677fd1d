/*
 * Expands one file update into a per-device sequence for devices that are updated one by one
 * rather than by a single broadcast. From one OneFileUpdateBaseParam it clones a parameter for
 * each target, sets each clone's sender address or sub-card index, and queues an
 * OneFileUpdateBaseStep for it. The queue then runs in order: each completion starts the next
 * step, any other result goes to the caller and stops the run, and an empty queue reports
 * Step_Complete.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Log;
using System;
namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class OneFileUnSupportBroadcastStep : IUpdateStep
    {
        private HardwareUpdateCompeletCallBack _compeletCallBackCallBack = null;
        private Queue<UpdataStepInfo> _updateStepQueue = null;

        #region interface implement. IUpdateStep
        public event CompleteStepEventHandler CompleteStepEvent;
        #endregion

        public void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // The stored callback is not set yet, so this failure goes through the caller's
            // delegate.
            if (!(parameter is OneFileUpdateBaseParam))
            {
                SystemLogCtrl.Info(String.Format("devuser >>>> OneFileUnSupportBroadcastStep >> CreateStartUpdateStepQueue : Param Convort Error!"));
                callBack.Invoke(new StepResultBase()
                {
                    StepResultType = StepResultType.Step_Fail
                });
                return;
            }

            OneFileUpdateBaseParam param = parameter as OneFileUpdateBaseParam;
            _compeletCallBackCallBack = callBack;

            _updateStepQueue = new Queue<UpdataStepInfo>();

            if (!CreateStartUpdateStepQueue(param))
            {
                SystemLogCtrl.Info(String.Format("devuser >>>> OneFileUnSupportBroadcastStep >> CreateStartUpdateStepQueue : CreateStartUpdateStepQueue Error!"));
                _compeletCallBackCallBack.Invoke(new StepResultBase()
                {
                    StepResultType = StepResultType.Step_Fail
                });
                return;
            }

            GoNextUpdateStep();
        }

        private bool GoNextUpdateStep()
        {
            // This branch is reached only if StartUpdateStep has not built the queue.
            if (_updateStepQueue == null)
            {
                _compeletCallBackCallBack.Invoke(new StepResultBase()
                {
                    StepResultType = StepResultType.Step_Fail
                });

                return false;
            }

            if (_updateStepQueue.Count == 0)
            {
                _compeletCallBackCallBack.Invoke(new StepResultBase()
                {
                    StepResultType = StepResultType.Step_Complete
                });

                return false;
            }

            ///按照次序依次启动
            UpdataStepInfo upStepInfo = _updateStepQueue.Dequeue();
            IUpdateStep updateStep = upStepInfo.UpdateStep;
            updateStep.StartUpdateStep(upStepInfo.UpdateParam, CompeletCallBack);
            return true;
        }

        /// <summary>
        /// On failure the child's own result object reaches the caller unchanged, and any remaining
        /// queued targets are not started.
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

        /// <summary>
        /// 重新起扫设备时=>子卡需要独立单独制作操作步骤集合
        /// 针对全发一包的文件 且会控单元或互动屏选择全部设备时=>全发一包:G4Basic/BaseData1/BaseData2/BaseParameter1
        /// </summary>
        private bool CreateStartUpdateStepQueue(OneFileUpdateBaseParam param)
        {
            int deviceCount = param.DeviceCount;
            // For a plug device, the number of targets is the number of scanned sub-cards, not
            // DeviceCount.
            if (param.IsPlugDevice)
            {
                ///扫描到的有几个子卡，就执行几次步骤
                if (param.SubCarIndexs == null)
                {
                    SystemLogCtrl.Info(String.Format("devuser >>>> OneFileUnSupportBroadcastStep >>　CreateStartUpdateStepQueue : SubCarIndex Error!"));
                    return false;
                }
                // An empty list gives zero targets, so the queue stays empty and the step reports
                // Step_Complete at once.
                deviceCount = param.SubCarIndexs.Count;
            }

            for (int i = 0; i < deviceCount; i++)
            {
                UpdataStepInfo stepParam = new UpdataStepInfo();
                // Each target needs its own parameter object, because the sender address and
                // sub-card index differ per queued step.
                OneFileUpdateBaseParam updateStepParam = param.GetClone();
                updateStepParam.ServerProxy = param.ServerProxy;
                // Sender addresses are assigned in reverse order. With 3 devices the queue runs
                // senders 2, 1 and then 0. A plug device's sub-cards all sit on the sender given.
                if (!param.IsPlugDevice)
                    updateStepParam.DeviceAddr.SenderAddr = (byte)(deviceCount - (i + 1));
                // Every clone carries the final target count, which the per-file step copies into
                // its serve-handshake parameters.
                updateStepParam.DeviceCount = deviceCount;

                // Sub-card indexes are used in list order. Targets that are not plug devices all
                // use index 0.
                updateStepParam.SubCarIndex = param.IsPlugDevice ? param.SubCarIndexs[i] : (byte)0x00;
                stepParam.UpdateParam = updateStepParam;
                stepParam.UpdateStep = new OneFileUpdateBaseStep();
                _updateStepQueue.Enqueue(stepParam);
            }

            return true;
        }
    }
}
