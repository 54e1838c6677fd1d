/*
 * Runs one composite update by turning an UpdateParam into a queue of child steps and running them
 * one after another. StartUpdateStep checks the parameter, builds the queue and starts the first
 * child. The queue holds an optional group send of the before commands, one step per file, and an
 * optional group send of the end commands. Each child reports to CompeletCallBack, which starts
 * the next step on Step_Complete and passes any other result to the caller's callback, ending the
 * run. The queue and callback are instance fields that each start replaces.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;


namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 普通刷新
    /// </summary>
    public class CommonUpdateStep:IUpdateStep
    {
        #region
        //回调函数指针
        HardwareUpdateCompeletCallBack _compeletCallBackCallBack = null;

        //刷新文件队列
        Queue<UpdataStepInfo> _updateStepQueue = null;
        #endregion


        #region IUpdateStep

        public event CompleteStepEventHandler CompleteStepEvent;
        private void Dummy()         // just to eliminate warning
        {
            if (CompleteStepEvent != null)
                CompleteStepEvent(null, null);
        }
        public void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // Any other type, null included, fails at once through the given callback, before any
            // state is stored.
            if (!(parameter is UpdateParam))
            {
                callBack(new StepResultBase { StepResultType = StepResultType.Step_Fail });
                return;
            }

            var param = parameter as UpdateParam;
            _compeletCallBackCallBack = callBack;
            _updateStepQueue = new Queue<UpdataStepInfo>();

            // If building stops part way, the steps already queued never run and only the failure
            // is reported.
            if (!CreateStartUpdateStepQueue(param))
            {
                _compeletCallBackCallBack(new StepResultBase { StepResultType = StepResultType.Step_Fail });
                return;
            }

            GoNextUpdateStep();
        }
        #endregion

        /// <summary>
        /// 开始下一个刷新步骤
        /// </summary>
        /// <returns></returns>
        bool GoNextUpdateStep()
        {
            if(_updateStepQueue == null)
            {
                _compeletCallBackCallBack(new StepResultBase { StepResultType = StepResultType.Step_Fail });
                return false;
            }

            // Completion is reported only once the queue is drained; with before commands, two
            // files and end commands there are four steps, and the fifth call reports
            // Step_Complete.
            if(_updateStepQueue.Count == 0)
            {
                _compeletCallBackCallBack(new StepResultBase { StepResultType = StepResultType.Step_Complete });
                return false;
            }

            var infoParam = _updateStepQueue.Dequeue();
            var step = infoParam.UpdateStep;
            // Progress is driven by the child calling CompeletCallBack. If a child calls back
            // synchronously, each later step runs one call deeper.
            step.StartUpdateStep(infoParam.UpdateParam, CompeletCallBack);
            return true;
        }

        /// <summary>
        /// 创建一个刷新文件的队列
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        bool CreateStartUpdateStepQueue(UpdateParam param)
        {
            // totalFileLen is the sum of all file lengths, and curruntFileLen is the running sum
            // of the files already queued.
            int totalFileLen = 0;

            int curruntFileLen = 0;

            int fileLen = 0;

            int fileCount = param.FileConfigList.Count;

            var deviceName = param.DeviceAddr.PortName;
            // The device must be present in the proxy's equipment table, because its
            // EquipTypeCount becomes the DeviceCount of every child step.
            if(!param.ServerProxy.EquipmentTable.ContainsKey(deviceName))
            {
                return false;
            }

            int deviceCount = param.ServerProxy.EquipmentTable[deviceName].EquipTypeCount;

            // The total is computed before the loop, so every file step gets the same
            // TotalFileLen.
            if (!CommonStepMethod.GetTotalFileLength(param.FileConfigList, out totalFileLen))
                return false;

            //将遍历命令添加到命令队列中
            if (param.BeforeStartCmd != null)
            {
                UpdataStepInfo tmpUpdateStep = new UpdataStepInfo();
                var groupCmdParam = new ExtendGroupSendParam();
                groupCmdParam.DeviceCount = deviceCount;
                groupCmdParam.GroupCommandList = param.BeforeStartCmd;
                groupCmdParam.DeviceAddr = param.DeviceAddr;
                groupCmdParam.DeviceTypes = param.DeviceTypes;
                groupCmdParam.ModuleID = param.ModuleID;
                groupCmdParam.ServerProxy = param.ServerProxy;
                tmpUpdateStep.UpdateParam = groupCmdParam;
                tmpUpdateStep.UpdateStep = new ExtendGroupSendStep();
                _updateStepQueue.Enqueue(tmpUpdateStep);
            }
            
            for (int i = 0; i < fileCount; i++)
            {
                UpdataStepInfo tmpUPdateStep = new UpdataStepInfo();
                var tmpUPdateBaseParam = new OneFileUpdateBaseParam();
                var fileName = param.FileConfigList[i].FilePath;

                tmpUPdateBaseParam.FileConfig = param.FileConfigList[i];
                tmpUPdateBaseParam.FileCount = fileCount;
                tmpUPdateBaseParam.DeviceAddr = param.DeviceAddr;
                tmpUPdateBaseParam.DeviceTypes = param.DeviceTypes;
                tmpUPdateBaseParam.ModuleID = param.ModuleID;
                tmpUPdateBaseParam.ServerProxy = param.ServerProxy;
                // Only the final file step is marked as last, even when an end-command step
                // follows it.
                tmpUPdateBaseParam.IsLastFile = (i + 1 == fileCount) ? true : false;
                tmpUPdateBaseParam.IsFileAddrNoIncrease = param.FileConfigList[i].IsFileAddrNoIncrease;
                tmpUPdateBaseParam.DeviceCount = deviceCount;
                tmpUPdateBaseParam.TotalFileLen = totalFileLen;
                // The offset is set before this file's length is added: for lengths 100, 200 and
                // 50 the steps get 0, 100 and 300 against a total of 350.
                tmpUPdateBaseParam.CurruntFileLen = curruntFileLen;
                tmpUPdateBaseParam.SinglePacketLength = param.FileConfigList[i].SinglePacketLength;

                // If any file's length cannot be read, building fails and none of the queued steps
                // run.
                if (!CommonStepMethod.GetCurruntFileLength(fileName, out fileLen))
                    return false;

                tmpUPdateBaseParam.FileLen = fileLen;
                curruntFileLen += fileLen;
                
                tmpUPdateStep.UpdateParam = tmpUPdateBaseParam;

                // Files without broadcast support get OneFileUnSupportBroadcastStep, and all the
                // others get OneFileUpdateBaseStep.
                if (param.FileConfigList[i].IsSupportBroadcast == false)
                {
                    tmpUPdateStep.UpdateStep = new OneFileUnSupportBroadcastStep();
                }
                else
                {
                    tmpUPdateStep.UpdateStep = new OneFileUpdateBaseStep();
                }
                _updateStepQueue.Enqueue(tmpUPdateStep);
            }

            //将结束命令添加到命令队列中
            if (param.EndSendCmd != null)
            {
                UpdataStepInfo tmpUpdateStep = new UpdataStepInfo();
                var groupCmdParam = new ExtendGroupSendParam();
                groupCmdParam.DeviceCount = deviceCount;
                groupCmdParam.GroupCommandList = param.EndSendCmd;
                groupCmdParam.DeviceAddr = param.DeviceAddr;
                groupCmdParam.DeviceTypes = param.DeviceTypes;
                groupCmdParam.ModuleID = param.ModuleID;
                groupCmdParam.ServerProxy = param.ServerProxy;
                tmpUpdateStep.UpdateParam = groupCmdParam;
                tmpUpdateStep.UpdateStep = new ExtendGroupSendStep();
                _updateStepQueue.Enqueue(tmpUpdateStep);
            }

            return true;
        }

        /// <summary>
        /// 回调函数
        /// </summary>
        /// <param name="ResultBase"></param>
        void CompeletCallBack(StepResultBase ResultBase)
        {
            // Any result other than Step_Complete, failure included, goes to the caller, and the
            // steps left in the queue never run.
            if(ResultBase.StepResultType == StepResultType.Step_Complete)
            {
                GoNextUpdateStep();
                return;
            }

            _compeletCallBackCallBack(ResultBase);
        }
    }
}
