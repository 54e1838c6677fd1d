/*
 * Runs a full group update as a chain of child steps. From an UpdateParam it queues an optional
 * start command group, then one OneFileUpdateBaseStep per configured file, then an optional end
 * command group, and starts them one at a time. Each child reports back through CompeletCallBack.
 * A completion starts the next queued step, while any other result is passed to the caller and
 * stops the chain. When the queue is empty, Step_Complete is reported.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class FromScratchUpdateStep : IUpdateStep
    {
        private HardwareUpdateCompeletCallBack _compeletCallBackCallBack = null;
        private Queue<UpdataStepInfo> _updateStepQueue = null;

        #region interface implement. IUpdateStep
        public event CompleteStepEventHandler CompleteStepEvent;
        #endregion

        public void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // The stored callback is not set yet, so the caller's delegate is used directly.
            if (!(parameter is UpdateParam))
            {
                callBack.Invoke(new StepResultBase()
                {
                    StepResultType = StepResultType.Step_Fail
                });
                return;
            }
            UpdateParam param = parameter as UpdateParam;
            _compeletCallBackCallBack = callBack;
            _updateStepQueue = new Queue<UpdataStepInfo>();

            // A failure here can leave a partly filled queue, but nothing from it is ever started.
            if (!CreateStartUpdateStepQueue(param))
            {
                _compeletCallBackCallBack.Invoke(new StepResultBase()
                {
                    StepResultType = StepResultType.Step_Fail
                });
                return;
            }

            GoNextUpdateStep();
        }

        private bool CreateStartUpdateStepQueue(UpdateParam param)
        {
            // All files go out as one broadcast, so the device count passed to every child is
            // fixed at 1.
            int deviceCount = 1;//全发一包 
            int fileCount = param.FileConfigList.Count;
            int totalFileLen = 0;
            int curruntFileLen = 0;
            int fileLen = 0;
            //组发-循环发送初始命令包
            if (param.BeforeStartCmd != null)
            {
                UpdataStepInfo beforeStartUpdata = new UpdataStepInfo();
                ExtendGroupSendParam stepParam = new ExtendGroupSendParam();
                stepParam.DeviceCount = deviceCount;
                stepParam.GroupCommandList = param.BeforeStartCmd;
                stepParam.DeviceAddr = param.DeviceAddr;
                stepParam.DeviceTypes = param.DeviceTypes;
                stepParam.ModuleID = param.ModuleID;
                stepParam.ServerProxy = param.ServerProxy;
                beforeStartUpdata.UpdateParam = stepParam;
                beforeStartUpdata.UpdateStep = new ExtendGroupSendStep();
                _updateStepQueue.Enqueue(beforeStartUpdata);

            }
            // The total length is computed before the loop because each file's step sends it along
            // with the running length and the file's own length.
            if (!CommonStepMethod.GetTotalFileLength(param.FileConfigList, out totalFileLen))
            {
                return false;
            }

            //组发-循环发送文件
            for (int i = 0; i < fileCount; i++)
            {
                UpdataStepInfo fileConfigUpdataStep = new UpdataStepInfo();
                OneFileUpdateBaseParam oneFileUpdataParam = new OneFileUpdateBaseParam();
                string filePath = param.FileConfigList[i].FilePath;

                //发送文件配置
                oneFileUpdataParam.FileConfig = param.FileConfigList[i];

                //发送文件配置
                oneFileUpdataParam.FileCount = fileCount;
                oneFileUpdataParam.DeviceAddr = param.DeviceAddr;
                oneFileUpdataParam.DeviceTypes = param.DeviceTypes;
                oneFileUpdataParam.ModuleID = param.ModuleID;
                oneFileUpdataParam.ServerProxy = param.ServerProxy;
                // This flag is taken from each file's configuration, so files in one run can
                // differ in whether the write address advances.
                oneFileUpdataParam.IsFileAddrNoIncrease = param.FileConfigList[i].IsFileAddrNoIncrease;

                oneFileUpdataParam.DeviceCount = deviceCount;
                // Every file gets the same total. The running length set below excludes the file
                // itself: for files of 100, 200 and 50 bytes it is 0, 100 and 300, with a total of
                // 350.
                oneFileUpdataParam.TotalFileLen = totalFileLen;
                fileConfigUpdataStep.UpdateParam = oneFileUpdataParam;

                //需要逐个累加
                oneFileUpdataParam.CurruntFileLen = curruntFileLen;
                //当前文件的大小
                if (!CommonStepMethod.GetCurruntFileLength(filePath, out fileLen))
                {
                    return false;
                }
                oneFileUpdataParam.FileLen = fileLen;
                //依次叠加,将长度值传递到子集
                curruntFileLen += fileLen;
                // IsLastFile is left at false on these parameters, so OneFileUpdateBaseStep skips
                // the commands it gates on that flag.
                fileConfigUpdataStep.UpdateStep = new OneFileUpdateBaseStep();
                _updateStepQueue.Enqueue(fileConfigUpdataStep);
            }
            //组发-循环发送结束命令包
            if (param.EndSendCmd != null)
            {
                UpdataStepInfo beforeEndUpdata = new UpdataStepInfo();
                ExtendGroupSendParam stepParam = new ExtendGroupSendParam();
                stepParam.DeviceCount = deviceCount;
                stepParam.GroupCommandList = param.EndSendCmd;
                stepParam.DeviceAddr = param.DeviceAddr;
                stepParam.DeviceTypes = param.DeviceTypes;
                stepParam.ModuleID = param.ModuleID;
                stepParam.ServerProxy = param.ServerProxy;
                beforeEndUpdata.UpdateParam = stepParam;
                beforeEndUpdata.UpdateStep = new ExtendGroupSendStep();
                _updateStepQueue.Enqueue(beforeEndUpdata);
            }

            return true;
        }

        private bool GoNextUpdateStep()
        {
            // This branch is reached only if the queue was never built, since StartUpdateStep
            // creates it before the first call here.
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
            // The child's result re-enters CompeletCallBack, so a child that completes
            // synchronously drives the rest of the chain through nested calls.
            updateStep.StartUpdateStep(upStepInfo.UpdateParam, CompeletCallBack);
            return true;
        }

        private void CompeletCallBack(StepResultBase ResultBase)
        {
            // On failure the child's own result object is forwarded unchanged, so the caller sees
            // its details.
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
