/*
 * Runs one composite update. From an UpdateParam it queues an optional before-command group step,
 * one sending step per file and an optional end-command group step, then starts them one at a
 * time. Each step is started with CompeletCallBack: on Step_Complete that callback starts the next
 * step, and on any other result it hands the result straight to the caller. An emptied queue
 * reports Step_Complete. The caller's callback and the queue sit in fields that each
 * StartUpdateStep call replaces, so one instance drives one update at a time.
 */
using System.Collections.Generic;
using System.Linq;
using Nova.Codec.KeyCodec;
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Device.Property;
/*
 * 通用的升级步骤，包括前后命令包（通过群组步骤命令发出）
 * 文件发送（使用一个文件发送步骤来周期执行）
 * 该步骤的执行顺序为：1.构造步骤顺序队列  2.从队列中取出一个步骤并执行操作，同时为其步
 * 骤设置一个完成后的回调（该回调中将先查询请求队列步骤是否为完成，然后再从队列中取出下一
 * 个步骤，如此反复直至队列所有步骤执行完毕）
 * */
namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class CommonUpdateStep : IUpdateStep
    {
        // 升级步骤完成后事件
        public event CompleteStepEventHandler CompleteStepEvent;
       
        /// <summary>
        /// Raises CompleteStepEvent with null sender and arguments when it has subscribers.
        /// </summary>
        private void Dummy()
        {
            if (null != CompleteStepEvent)
            {
                CompleteStepEvent(null, null);
            }  
        }
        
        /// <summary>
        /// 启动升级步骤
        /// </summary>
        /// <param name="parameter">启动步骤参数</param>
        /// <param name="callBack">步骤执行完成后的回调</param>
        public void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // Anything that is not an UpdateParam, null included, fails at once through the given
            // callback, before any field is set.
            if (!(parameter is UpdateParam))
            {
                callBack(new StepResultBase() {StepResultType = StepResultType.Step_Fail});
                return;
            }

            //从参数中获得构造与执行该步骤需要 的具体参数
            UpdateParam param = parameter as UpdateParam;

            //步骤执行完成后的回调句柄
            _compeletCallBackCallBack = callBack;
            // A new queue on each start drops any steps left over from an earlier run that stopped
            // on a failure.
            this._updateStepQueue = new Queue<UpdataStepInfo>();

            //创建顺序执行的步骤队列
            if (!CreateStartUpdateStepQueue(param))
            {
                _compeletCallBackCallBack(new StepResultBase() {StepResultType = StepResultType.Step_Fail});
                return;
            }

             //依次执行队列步骤
             GoNextUpdateStep();
        }

        /// <summary>
        /// 执行下一个步骤
        /// </summary>
        /// <returns></returns>
        private bool GoNextUpdateStep()
        {
            // The queue is null only before StartUpdateStep has created it.
            if (null == _updateStepQueue)
            {
                _compeletCallBackCallBack(new StepResultBase() {StepResultType = StepResultType.Step_Fail});
                return false;
            }
            //队列为空，所有步骤均执行完成
            if (0 == _updateStepQueue.Count)
            {
                // Reached after the last step completes, or at once when nothing was queued, for
                // example with no before or end commands and an empty file list.
                _compeletCallBackCallBack(new StepResultBase() {StepResultType = StepResultType.Step_Complete});
                return false;
            }
            
            UpdataStepInfo updataStepInfo= _updateStepQueue.Dequeue();
            IUpdateStep updateStep = updataStepInfo.UpdateStep;

            // If a step calls back synchronously, the next step starts inside this call, so the
            // call stack grows with each such step.
            updateStep.StartUpdateStep(updataStepInfo.UpdateParam, new HardwareUpdateCompeletCallBack(CompeletCallBack));
            return true;
        }
        
        /// <summary>
        /// 构造升级队列（有前后命令）
        /// </summary>
        /// <param name="param"></param>
        private bool CreateStartUpdateStepQueue(UpdateParam param)
        {
            // Returns false, with the queue partly filled, when the port is not in EquipmentTable
            // or a total or per-file length cannot be read; StartUpdateStep then reports Step_Fail
            // and runs none of the queued steps.
            int iTotalFileLen = 0;
            int iCurrentFileLen = 0;
            int iSingleFileLen = 0;
            int iFileCount = param.FileConfigList.Count;

            string key = param.DeviceAddr.PortName;
            if(!param.ServerProxy.EquipmentTable.ContainsKey(key))
            {
                return false;
            }
            // The port's EquipTypeCount goes to every group and file step as DeviceCount.
            int deviceCount = param.ServerProxy.EquipmentTable[key].EquipTypeCount;
            /*
             * 获取发送文件的总大小
             * */
            if (!CommonStepMethod.GetTotalFileLength(param.FileConfigList, out iTotalFileLen))
            {
                return false;
            }

            //前置群组步骤命令
            if (null != param.BeforeStartCmd)
            {
                UpdataStepInfo updataStepInfo = new UpdataStepInfo();
                ExtendGroupSendParam groupParam = new ExtendGroupSendParam();
                groupParam.DeviceCount = deviceCount;
                groupParam.GroupCommandList = param.BeforeStartCmd;
                groupParam.DeviceAddr = param.DeviceAddr;
                groupParam.DeviceTypes = param.DeviceTypes;
                groupParam.ModuleID = param.ModuleID;
                groupParam.ServerProxy = param.ServerProxy;
                updataStepInfo.UpdateParam = groupParam;
                updataStepInfo.UpdateStep = new ExtendGroupSendStep();
                _updateStepQueue.Enqueue(updataStepInfo);
            }

            //按文件循环入队列
            for (int iLoop = 0; iLoop < iFileCount; iLoop++)
            {                
                UpdataStepInfo updataStepInfo = new UpdataStepInfo();
                OneFileUpdateBaseParam fileParam = new OneFileUpdateBaseParam();

                string sFilePath = param.FileConfigList[iLoop].FilePath;

                fileParam.FileConfig = param.FileConfigList[iLoop];
                fileParam.FileCount = iFileCount;
                fileParam.DeviceAddr = param.DeviceAddr;
                fileParam.DeviceTypes = param.DeviceTypes;
                fileParam.ModuleID = param.ModuleID;
                fileParam.ServerProxy = param.ServerProxy;
                fileParam.IsLastFile = (iLoop + 1) == iFileCount ? true : false;
                fileParam.IsFileAddrNoIncrease = param.FileConfigList[iLoop].IsFileAddrNoIncrease;
                fileParam.DeviceCount = deviceCount;
                
                fileParam.TotalFileLen = iTotalFileLen;
                // CurruntFileLen is the summed length of the earlier files, so lengths 100, 200
                // and 50 give 0, 100 and 300, and only the third step gets IsLastFile.
                fileParam.CurruntFileLen = iCurrentFileLen;
                fileParam.SinglePacketLength = param.FileConfigList[iLoop].SinglePacketLength;
                if (!CommonStepMethod.GetCurruntFileLength(sFilePath, out iSingleFileLen))
                {
                    return false;
                }
                fileParam.FileLen = iSingleFileLen;
                iCurrentFileLen = iCurrentFileLen + iSingleFileLen;

                updataStepInfo.UpdateParam = fileParam;

                if(param.DeviceTypes == DeviceTypes.N9)
                {
                    //N9设备需要升级类这个是必须的
                    updataStepInfo.UpdateParam.UpdateProgramHelper = param.UpdateProgramHelper;
                }
                // Files that do not support broadcast get OneFileUnSupportBroadcastStep, and the
                // rest use OneFileUpdateBaseStep.
                if (!param.FileConfigList[iLoop].IsSupportBroadcast)
                {
                    updataStepInfo.UpdateStep = new OneFileUnSupportBroadcastStep();
                }
                else
                {
                    updataStepInfo.UpdateStep = new OneFileUpdateBaseStep();
                }

                _updateStepQueue.Enqueue(updataStepInfo);
            }
            if (null != param.EndSendCmd)
            {
                // N9 外加的处理部分 ！
                if (param.DeviceTypes == DeviceTypes.N9 && param.UpdateProgramHelper != null && param.UpdateProgramHelper.IsSupportSpeedUpdate == true)
                {
                    //删除重启命令
                    int indexOfRestart = param.EndSendCmd.FindIndex(a => a.Address == 0x0100000Bu);
                    // Only the first command at that address is removed, and param.EndSendCmd is
                    // edited in place.
                    if (indexOfRestart != -1)
                    {
                        param.EndSendCmd.RemoveAt(indexOfRestart);
                    }
                }

                UpdataStepInfo updataStepInfo = new UpdataStepInfo();
                ExtendGroupSendParam groupParam = new ExtendGroupSendParam();
                groupParam.DeviceCount = deviceCount;
                groupParam.GroupCommandList = param.EndSendCmd;
                groupParam.DeviceAddr = param.DeviceAddr;
                groupParam.DeviceTypes = param.DeviceTypes;
                groupParam.ModuleID = param.ModuleID;
                groupParam.ServerProxy = param.ServerProxy;
                updataStepInfo.UpdateParam = groupParam;
                // The end group step gets UpdateProgramHelper for every device type, while file
                // steps get it only for N9 and the before group step never gets it.
                updataStepInfo.UpdateParam.UpdateProgramHelper = param.UpdateProgramHelper;
                updataStepInfo.UpdateStep = new ExtendGroupSendStep();
                _updateStepQueue.Enqueue(updataStepInfo);
            }

            return true;
        }

        /// <summary>
        /// 每个步骤执行完成后的回调句柄
        /// 每次回调中将执行队列里的下一个步骤
        /// </summary>
        /// <param name="ResultBase"></param>
        private void CompeletCallBack(StepResultBase ResultBase)
        {
            // Any result other than Step_Complete goes to the caller unchanged, and the remaining
            // queued steps are never started.
            if (ResultBase.StepResultType == StepResultType.Step_Complete)
            {
                GoNextUpdateStep();
            }
            else
            {
                _compeletCallBackCallBack(ResultBase);
            }
        }

        // 升级完成后回调
        private HardwareUpdateCompeletCallBack _compeletCallBackCallBack = null;
        // 升级步骤队列
        private Queue<UpdataStepInfo> _updateStepQueue = null;
        
    }
}
