/*
 * Runs a whole update as a queue of sub-steps: an optional group command step first, one
 * OneFileUpdateBaseStep per configured file, and an optional group command step last.
 * StartUpdateStep builds the queue and starts the first entry. Every sub-step gets
 * CompeletCallBack, which starts the next entry on Step_Complete and passes any other result
 * straight to the caller, ending the run. An empty queue reports Step_Complete. The queue and the
 * caller's callback are instance fields, and a new StartUpdateStep call replaces both.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 由零开始升级的公共流程步骤
    /// </summary>
    public class FromScratchUpdateStep : IUpdateStep
    {
        /// <summary>
        /// Caller's callback; it gets the final Step_Complete or the first result that is not
        /// Step_Complete.
        /// </summary>
        private HardwareUpdateCompeletCallBack _compeletCallBackCallBack = null;
        private Queue<UpdataStepInfo> _updateStepQueue = null;
        /// <summary>
        /// 启动由零升级步骤入口
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="callBack"></param>
        public void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // A null parameter fails this test as well; the callback argument is used directly
            // because the field is not set yet.
            if (!(parameter is UpdateParam))
            {
                callBack(new StepResultBase { StepResultType = StepResultType.Step_Fail });
                return;
            }


            UpdateParam updateParam = parameter as UpdateParam;
            _compeletCallBackCallBack = callBack;
            _updateStepQueue = new Queue<UpdataStepInfo>();

            // If building fails, none of the entries already queued is started, and the caller
            // only sees Step_Fail.
            if (!CreateStartUpdateStepQueue(updateParam))
            {
                _compeletCallBackCallBack(new StepResultBase { StepResultType = StepResultType.Step_Fail });
            }
            else
            {
                GoNextUpdateStep();
            }
        }
        /// <summary>
        /// 创建由零开始升级流程的步骤队列
        /// </summary>
        /// <returns></returns>
        private bool CreateStartUpdateStepQueue(UpdateParam param)
        {
            // Every step built here targets a single device, so each parameter carries DeviceCount
            // 1.
            int deviceCount = 1;

            int fileCount = param.FileConfigList.Count;

            int TotalLen = 0;

            int curFileLen = 0;

            int fileLen = 0;

            //发送前置组合命令
            if (param.BeforeStartCmd != null)
            {
                UpdataStepInfo updataStepInfo1 = new UpdataStepInfo();
                ExtendGroupSendParam stepParam = new ExtendGroupSendParam();
                stepParam.DeviceCount = deviceCount;
                stepParam.GroupCommandList = param.BeforeStartCmd;
                stepParam.DeviceAddr = param.DeviceAddr;
                stepParam.DeviceTypes = param.DeviceTypes;
                stepParam.ModuleID = param.ModuleID;
                stepParam.ServerProxy = param.ServerProxy;
                updataStepInfo1.UpdateParam = stepParam;
                updataStepInfo1.UpdateStep = new ExtendGroupSendStep();
                _updateStepQueue.Enqueue(updataStepInfo1);
            }

            //获取总文件大小
            if (!CommonStepMethod.GetTotalFileLength(param.FileConfigList, out TotalLen))
            {
                return false;
            }

            // 每个文件的步骤创建
            for (int i = 0; i < fileCount; i++)
            {
                UpdataStepInfo updataStepInfo = new UpdataStepInfo();
                OneFileUpdateBaseParam fileUpdateParam = new OneFileUpdateBaseParam();

                string tempFilePath = param.FileConfigList[i].FilePath;
                fileUpdateParam.FileConfig = param.FileConfigList[i];
                fileUpdateParam.FileCount = fileCount;
                fileUpdateParam.DeviceAddr = param.DeviceAddr;
                fileUpdateParam.DeviceTypes = param.DeviceTypes;
                fileUpdateParam.ModuleID = param.ModuleID;
                fileUpdateParam.ServerProxy = param.ServerProxy;
                fileUpdateParam.IsFileAddrNoIncrease = param.FileConfigList[i].IsFileAddrNoIncrease;
                fileUpdateParam.DeviceCount = deviceCount;
                fileUpdateParam.TotalFileLen = TotalLen;
                updataStepInfo.UpdateParam = fileUpdateParam;

                //获取当前文件已发送长度
                fileUpdateParam.CurruntFileLen = curFileLen;

                if (!CommonStepMethod.GetCurruntFileLength(tempFilePath, out fileLen))
                {
                    // A file whose length cannot be read stops building, and the whole run reports
                    // Step_Fail.
                    return false;
                }
                fileUpdateParam.FileLen = fileLen;
                curFileLen += fileLen;

                updataStepInfo.UpdateStep = new OneFileUpdateBaseStep();

                _updateStepQueue.Enqueue(updataStepInfo);
            }

            //发送后置组合命令
            if (param.EndSendCmd != null)
            {
                UpdataStepInfo updataStepInfo2 = new UpdataStepInfo();
                ExtendGroupSendParam stepParam = new ExtendGroupSendParam();
                stepParam.DeviceCount = deviceCount;
                stepParam.GroupCommandList = param.EndSendCmd;
                stepParam.DeviceAddr = param.DeviceAddr;
                stepParam.DeviceTypes = param.DeviceTypes;
                stepParam.ModuleID = param.ModuleID;
                stepParam.ServerProxy = param.ServerProxy;
                updataStepInfo2.UpdateParam = stepParam;
                updataStepInfo2.UpdateStep = new ExtendGroupSendStep();
                _updateStepQueue.Enqueue(updataStepInfo2);
            }

            return true;
        }
        /// <summary>
        /// 开始下一步骤
        /// </summary>
        /// <returns></returns>
        private bool GoNextUpdateStep()
        {
            // The queue is null only if this runs before StartUpdateStep has created it; that case
            // reports Step_Fail.
            if (_updateStepQueue == null)
            {
                _compeletCallBackCallBack(new StepResultBase { StepResultType = StepResultType.Step_Fail });
                return false;
            }

            // Reached after the last entry finishes, and at once when there are no files and no
            // group commands.
            if (_updateStepQueue.Count == 0)
            {
                _compeletCallBackCallBack(new StepResultBase { StepResultType = StepResultType.Step_Complete });
                return false;
            }

            UpdataStepInfo updataStepInfo = _updateStepQueue.Dequeue();

            IUpdateStep updateStep = updataStepInfo.UpdateStep;

            // If the sub-step calls back before it returns, the next step starts inside this call,
            // so a run of synchronous steps nests on the stack.
            updateStep.StartUpdateStep(updataStepInfo.UpdateParam, new HardwareUpdateCompeletCallBack(CompeletCallBack));

            return true;
        }

        /// <summary>
        /// 接受上一步传回的完成消息处理回调
        /// </summary>
        /// <param name="ResultBase"></param>
        private void CompeletCallBack(StepResultBase ResultBase)
        {
            // Only Step_Complete advances the run; any other result ends it and leaves the
            // remaining entries unstarted in the queue.
            if (ResultBase.StepResultType == StepResultType.Step_Complete)
            {
                GoNextUpdateStep();
            }
            else
            {
                _compeletCallBackCallBack(ResultBase);
            }
        }

        public event CompleteStepEventHandler CompleteStepEvent;
    }
}
