/*
 * Updates plug-in cards by running a queue built in one pass. The queue holds an optional group
 * send of BeforeStartCmd, one single-file step for each FileConfigList entry, then an optional
 * group send of EndSendCmd. Steps run one at a time; Step_Complete starts the next step, and any
 * other result goes to the caller. An emptied queue reports Step_Complete. Each file step gets the
 * total file length from CommonStepMethod, the sum of the lengths before it, and its own length.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Device.Property;
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// SubCarIndex is passed to each file step as a single slot, next to the full SubCarIndexs
    /// list.
    /// </summary>
    public class PlugCarUpdateStepParam : UpdateParam
    {
        /// <summary>
        /// <要升级的插卡索引>
        /// </summary>
        public byte SubCarIndex { get; set; }

        /// <summary>
        /// 升级PlugCarDir文件夹下的所有插卡
        /// </summary>
        public List<byte> SubCarIndexs { get; set; }
    }
    public class PlugCarUpdateStep : UpdateStepBase
    {
        private Queue<UpdataStepInfo> _updateStepQueue = null;
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            SystemLogCtrl.Info(string.Format("devlog >>>> PlugCarUpdateStep"));

            _compeletCallBackCallBack = callBack;
            if (!(parameter is PlugCarUpdateStepParam))
            {
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            

            // A new queue on each start replaces any steps left from an earlier run of this
            // instance.
            PlugCarUpdateStepParam param = parameter as PlugCarUpdateStepParam;
            _updateStepQueue = new Queue<UpdataStepInfo>();

            if (!CreateStartUpdateStepQueue(param))
            {
                SystemLogCtrl.Info(string.Format("devlog >>>> PlugCarUpdateStep >> CreateStartUpdateStepQueue Fail!"));
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }

            GoNextUpdateStep();
        }

        private bool GoNextUpdateStep()
        {
            if (null == _updateStepQueue)
            {
                NotifyCallback(StepResultType.Step_Fail);
                return false;
            }

            if (0 == _updateStepQueue.Count)
            {
                NotifyCallback(StepResultType.Step_Complete);
                return false;
            }

            UpdataStepInfo updata = _updateStepQueue.Dequeue();
            IUpdateStep updateStepBase = updata.UpdateStep;
            updateStepBase.StartUpdateStep(updata.UpdateParam, CompeletCallBack);

            return true;
        }

        /// <summary>
        /// Fails when SubCarIndexs is null or empty; its count becomes the device count for every
        /// group and file step. Example: files of 100, 50 and 30 bytes get CurruntFileLen 0, 100
        /// and 150 and FileLen 100, 50 and 30. Only the third has IsLastFile set.
        /// </summary>
        private bool CreateStartUpdateStepQueue(PlugCarUpdateStepParam param)
        {
            int exceptAddrIncreaseFilesLen = 0; // 总的发送文件长度
            int currFileLen = 0;                // 当前发送文件长度
            int curFileContentLen = 0;
            int countOfFile = param.FileConfigList.Count;   // 文件个数
            int deviceCount = 0;
            byte slot = param.SubCarIndex;
            if(null == param.SubCarIndexs
                || 0 == param.SubCarIndexs.Count)
            {
                SystemLogCtrl.Info(string.Format("devlog >>>> PlugCarUpdateStep >> CreateStartUpdateStepQueue >> param.SubCarIndexs == null || param.SubCarIndexs.Count == 0"));
                return false;
            }
            deviceCount = param.SubCarIndexs.Count;

            #region 发送特殊命令前执行的命令
            // Queued ahead of every file, so these commands finish before any file data is sent.
            if (null != param.BeforeStartCmd)
            {
                UpdataStepInfo upInfo = new UpdataStepInfo();
                ExtendGroupSendParam groupQuery = new ExtendGroupSendParam();
                groupQuery.DeviceCount = deviceCount;
                groupQuery.GroupCommandList = param.BeforeStartCmd;
                groupQuery.DeviceAddr = param.DeviceAddr;
                groupQuery.DeviceTypes = param.DeviceTypes;
                groupQuery.ModuleID = param.ModuleID;
                groupQuery.ServerProxy = param.ServerProxy;
                upInfo.UpdateParam = groupQuery;
                upInfo.UpdateStep = new ExtendGroupSendStep();
                _updateStepQueue.Enqueue(upInfo);
            }
            #endregion

            // Must succeed before any file step is built, because every file step carries this
            // total.
            if (!CommonStepMethod.GetTotalFileLength(param.FileConfigList, out exceptAddrIncreaseFilesLen))
            {
                return false;
            }
            for (int fileIndex = 0; fileIndex < countOfFile; fileIndex++)
            {
                UpdataStepInfo upInfo = new UpdataStepInfo();
                OneFileUpdateBaseParam updateBaseParam = new OneFileUpdateBaseParam();
                string fileName = param.FileConfigList[fileIndex].FilePath;

                updateBaseParam.FileConfig = param.FileConfigList[fileIndex];
                updateBaseParam.FileCount = countOfFile;
                updateBaseParam.DeviceAddr = param.DeviceAddr;
                updateBaseParam.DeviceTypes = param.DeviceTypes;
                updateBaseParam.ModuleID = param.ModuleID;
                updateBaseParam.ServerProxy = param.ServerProxy;
                // True only for the last index; FileCount still counts every file.
                updateBaseParam.IsLastFile = fileIndex + 1 == countOfFile;
                updateBaseParam.IsFileAddrNoIncrease = param.FileConfigList[fileIndex].IsFileAddrNoIncrease;
                updateBaseParam.DeviceCount = deviceCount;
                updateBaseParam.TotalFileLen = exceptAddrIncreaseFilesLen;
                // Set before this file's length is added, so it is the sum of the files before it.
                updateBaseParam.CurruntFileLen = currFileLen;
                updateBaseParam.SubCarIndex = slot;
                updateBaseParam.SubCarIndexs = param.SubCarIndexs;
                updateBaseParam.IsPlugDevice = true;

                // A length failure aborts the build; steps already queued never run, because
                // StartUpdateStep then reports Step_Fail.
                if (!CommonStepMethod.GetCurruntFileLength(fileName, out curFileContentLen))
                {
                    SystemLogCtrl.Info(string.Format("devlog >>>> PlugCarUpdateStep >> CreateStartUpdateStepQueue : GetCurruntFileLength Error!"));
                    return false;
                }

                updateBaseParam.FileLen = curFileContentLen;
                currFileLen = currFileLen + curFileContentLen;

                upInfo.UpdateParam = updateBaseParam;

                // Files that do not support broadcast get a separate step type; the parameters are
                // the same either way.
                if (!param.FileConfigList[fileIndex].IsSupportBroadcast)
                {
                    upInfo.UpdateStep = new OneFileUnSupportBroadcastStep();
                }
                else
                {
                    upInfo.UpdateStep = new OneFileUpdateBaseStep();
                }


                _updateStepQueue.Enqueue(upInfo);
            }

            #region 发送特殊命令后执行的命令
            // Queued after the last file, so these commands run only once every file step has
            // completed.
            if (null != param.EndSendCmd)
            {
                UpdataStepInfo upInfo = new UpdataStepInfo();
                ExtendGroupSendParam groupQuery = new ExtendGroupSendParam();
                groupQuery.DeviceCount = deviceCount;
                groupQuery.GroupCommandList = param.EndSendCmd;
                groupQuery.DeviceAddr = param.DeviceAddr;
                groupQuery.DeviceTypes = param.DeviceTypes;
                groupQuery.ModuleID = param.ModuleID;
                groupQuery.ServerProxy = param.ServerProxy;
                upInfo.UpdateParam = groupQuery;
                upInfo.UpdateStep = new ExtendGroupSendStep();
                _updateStepQueue.Enqueue(upInfo);
            }
            #endregion

            return true;
        }

        /// <summary>
        /// A failure in any sub-step, group sends included, is forwarded at once and the rest of
        /// the queue is never started.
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
