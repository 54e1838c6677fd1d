/*
 * Turns one file's configured command list into an ordered chain of update steps and runs it.
 * OneFileUpdateBaseParam holds the file, device and length values. OneFileUpdateBaseStep maps each
 * PackConfig, by command name, to a step such as handshake, file count, file length, device index,
 * file data, reset or special-pack bracket, and builds that step's parameter from those values.
 * Steps run one at a time: a completion starts the next, a failure goes up unchanged, and an empty
 * queue reports Step_Complete. Three non-forced command kinds run only when IsLastFile is true.
 */
using System.Collections.Generic;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class OneFileUpdateBaseParam : HardwareUpdateParamBase
    {      
        /// <summary>
        /// This value is passed unchanged to the file-data step's parameter.
        /// </summary>
        public int SinglePacketLength { get; set; }

        ///是否是全发一包的最后一个文件
        public bool IsLastFile { get; set; }

        ///总共控制器和级联屏的数量
        public int DeviceCount { get; set; }
        
        ///总的文件个数
        public int FileCount { get; set; }

        ///发送文件的总大小
        public int TotalFileLen { get; set; }

        ///已经发送文件的总个数
        public int CurruntFileLen { get; set; }

        ///正在发送文件的大小
        public int FileLen { get; set; }

        /// <summary>
        /// FromScratchUpdateStep copies this from FileConfig, but the per-file step passes
        /// FileConfig's own flag to the data step.
        /// </summary>
        public bool IsFileAddrNoIncrease { get; set; }

        /// <summary>
        /// DeviceIndexStep sends this as the device index. OneFileUnSupportBroadcastStep sets it
        /// per sub-card, and uses 0 for targets that are not plug devices.
        /// </summary>
        public byte SubCarIndex { get; set; }

        public bool IsPlugDevice { get; set; }

        /// <summary>
        /// Holds the scanned sub-card indexes. OneFileUnSupportBroadcastStep queues one per-file
        /// run per entry, and fails if the list is null.
        /// </summary>
        public List<byte> SubCarIndexs { get; set; }

        /// <summary>
        /// 当前发送文件的配置项
        /// </summary>
        public StepFileConfig FileConfig { get; set; }

        /// <summary>
        /// Gives each queued per-device run its own parameter object. How deep the copy goes is
        /// decided by LClone.
        /// </summary>
        public OneFileUpdateBaseParam GetClone()
        {
            return Common.LClone.GetClone(this);
        }
    }

    #region 全发一包步骤
    public class OneFileUpdateBaseStep : UpdateStepBase
    {
        private Queue<UpdataStepInfo> _updateStepQueue = null;
        /// <summary>
        /// 一个文件有多个命令
        /// 最后一个文件会有多个发包
        /// </summary>
        private int _deviceCount = 0;

        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // A wrong parameter type fails through the caller's delegate, because the stored
            // callback is not set yet.
            if (!(parameter is OneFileUpdateBaseParam))
            {
                callBack.Invoke(new StepResultBase()
                {
                    StepResultType = StepResultType.Step_Fail
                });
                return;
            }

            OneFileUpdateBaseParam param = parameter as OneFileUpdateBaseParam;
            _compeletCallBackCallBack = callBack;

            _updateStepQueue = new Queue<UpdataStepInfo>();
            // This must come before CreateStartUpdateStepQueue, because
            // CreateServeHandshakeStepParam reads the field while the queue is being built.
            _deviceCount = param.DeviceCount;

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

        private bool CreateStartUpdateStepQueue(OneFileUpdateBaseParam param)
        {
            // When this is false, the reload, non-forced reset and non-forced serve-handshake
            // commands are skipped entirely, with no step or parameter created.
            bool isLoadCmd = param.IsLastFile;
            bool isSpecialPackStep = false;

            List<PackConfig> packConfigs = param.FileConfig.CommandConfig;

            StartSpecialPackStep currStartSpecialPackStep = null;

            // Steps are queued in configuration order, which is also the order they run in.
            foreach (PackConfig item in packConfigs)
            {
                IUpdateStep updateStep = null;
                HardwareUpdateParamBase updateStepParam = null;
                // Every common command becomes a CommandSendBaseStep. Only the reload tag is gated
                // on IsLastFile.
                if (item.IsCommonCmd)
                {
                    if (item.CmdName == HWCommandTag.SEND_SENDER_NO_FORCE_RELOAD_TAG)
                    {
                        if (!isLoadCmd)
                        {
                            continue;
                        }

                        updateStepParam = CreateUpdateStepParam(item, param);
                        updateStep = new CommandSendBaseStep();
                    }
                    else
                    {
                        updateStepParam = CreateUpdateStepParam(item, param);
                        updateStep = new CommandSendBaseStep();
                    }
                }
                else
                {
                    // A non-common command whose name matches none of these tags gets no step and
                    // is left out of the queue.
                    if (item.CmdName == HWCommandTag.HANDSHAKE_TAG)
                    {
                        updateStepParam = CreateUpdateStepParam(item, param);
                        updateStep = new HandshakeStep();
                    }
                    else if (item.CmdName == HWCommandTag.SENDFILE_TAG)
                    {
                        // The file-data step gets its own parameter type, which carries the path,
                        // file index and MCU packing flags from the file configuration.
                        updateStepParam = CreateFileSendStepParam(item, param);
                        updateStep = new FileDataSendStep();
                    }
                    else if (item.CmdName == HWCommandTag.SENDFILE_COUNT_TAG)
                    {
                        updateStepParam = CreateFileCountSendStepParam(item, param);
                        updateStep = new FileCountSendStep();
                    }
                    else if (item.CmdName == HWCommandTag.SENDFILE_LENGTH_TAG)
                    {
                        updateStepParam = CreateFileLengthSendStepParam(item, param);
                        updateStep = new FileDataLengthSendStep();
                    }
                    else if (item.CmdName == HWCommandTag.SEND_DEVICEINDEX_TAG)
                    {
                        updateStepParam = CreateDeviceIndexStepParam(item, param);
                        updateStep = new DeviceIndexStep();
                    }
                    else if (item.CmdName == HWCommandTag.SEND_SPECIALPACK_START_TAG)
                    {
                        // The flag is raised before the subscription check below, so the start
                        // step itself is also wired to its own CompleteSpStep.
                        isSpecialPackStep = true;
                        updateStepParam = CreateUpdateStepParam(item, param);
                        updateStep = new StartSpecialPackStep();
                        currStartSpecialPackStep = (updateStep as StartSpecialPackStep);
                    }
                    else if (item.CmdName == HWCommandTag.SEND_SPECIALPACK_END_TAG)
                    {
                        // The flag drops before the check below, so the end step is not
                        // subscribed. It is linked to the start step instead.
                        isSpecialPackStep = false;
                        updateStepParam = CreateUpdateStepParam(item, param);
                        updateStep = new EndSpecialPackStep();
                        // An end tag with no earlier start is queued without a link. When there
                        // are several starts, the end links to the most recent one.
                        if (currStartSpecialPackStep != null)
                        {
                            currStartSpecialPackStep.EndStep = (updateStep as EndSpecialPackStep);
                            ///记得传EndSpecialPack Argument
                            currStartSpecialPackStep.EndStepArgs = updateStepParam;
                        }
                    }
                    else if (item.CmdName == HWCommandTag.SERVEHANDSHAKE_TAG)
                    {
                        updateStepParam = CreateServeHandshakeStepParam(item, param);
                        updateStep = new ServeHandshakeStep();
                    }
                    else if (item.CmdName == HWCommandTag.SEND_FORE_RESET_TAG)
                    {
                        updateStepParam = CreateUpdateStepParam(item, param);
                        updateStep = new ResetStep();
                    }
                    else if (item.CmdName == HWCommandTag.SEND_NO_FORE_RESET_TAG)
                    {
                        if (!isLoadCmd)
                        {
                            continue;
                        }
                        updateStepParam = CreateUpdateStepParam(item, param);
                        updateStep = new ResetStep();
                    }
                    else if (item.CmdName == HWCommandTag.SEND_NO_FORE_SERVEHANDSHAKE_TAG)
                    {
                        if (!isLoadCmd)
                        {
                            continue;
                        }
                        updateStepParam = CreateServeHandshakeStepParam(item, param);
                        updateStep = new ServeHandshakeStep();
                    }
                }

                // Every step queued between a start tag and its end tag has its CompleteStepEvent
                // wired to that start step's CompleteSpStep. Gated commands skipped by continue
                // are never wired.
                if (isSpecialPackStep && updateStep != null)
                {
                    updateStep.CompleteStepEvent += (currStartSpecialPackStep as StartSpecialPackStep).CompleteSpStep;
                }

                if (updateStepParam != null && updateStep != null)
                {
                    AddUpdataStepInfoToQueue(updateStepParam, updateStep);
                }
            }
            // Every path through the loop ends here with true.
            return true;
        }

        private HardwareUpdateParamBase CreateDeviceIndexStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            DeviceIndexStepParam stepParam = new DeviceIndexStepParam();

            stepParam.ServerProxy = param.ServerProxy;
            stepParam.DeviceTypes = param.DeviceTypes;
            stepParam.DeviceAddr = param.DeviceAddr;
            stepParam.PackConfig = command;
            stepParam.ModuleID = param.ModuleID;
            // The sub-card index chosen for this run becomes the device index sent to the device.
            stepParam.DeviceIndex = param.SubCarIndex;
            return stepParam;
        }

        private FileDataLengthSendParam CreateFileLengthSendStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            FileDataLengthSendParam stepParam = new FileDataLengthSendParam();

            stepParam.ServerProxy = param.ServerProxy;
            stepParam.DeviceTypes = param.DeviceTypes;
            stepParam.DeviceAddr = param.DeviceAddr;
            stepParam.FilePath = param.FileConfig.FilePath;
            stepParam.PackConfig = command;

            // The lengths pass through unchanged; FromScratchUpdateStep computed the running and
            // total values.
            stepParam.CurruntFileLen = param.CurruntFileLen;
            stepParam.TotalFileLen = param.TotalFileLen;
            stepParam.FileLen = param.FileLen;
            return stepParam;
        }

        private FileCountSendParam CreateFileCountSendStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            FileCountSendParam stepParam = new FileCountSendParam();

            stepParam.ServerProxy = param.ServerProxy;
            stepParam.DeviceTypes = param.DeviceTypes;
            stepParam.DeviceAddr = param.DeviceAddr;
            // FileCount is the total number of files in the run. The index comes from the file's
            // own configuration, not from its queue position.
            stepParam.FileTotalCount = param.FileCount;
            stepParam.FileCurrentIndex = param.FileConfig.FileIndex;
            stepParam.PackConfig = command;
            return stepParam;
        }

        private FileSendStepParam CreateFileSendStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            FileSendStepParam stepParam = new FileSendStepParam();
            stepParam.TempFilePath = param.FileConfig.FilePath;
            stepParam.ServerProxy = param.ServerProxy;
            stepParam.DeviceTypes = param.DeviceTypes;
            stepParam.DeviceAddr = param.DeviceAddr;
            stepParam.FileCount = param.FileCount;
            stepParam.CurrntFileIndex = param.FileConfig.FileIndex;
            stepParam.IsFileAddrNoIncrease = param.FileConfig.IsFileAddrNoIncrease;
            stepParam.PackConfig = command;
            stepParam.SinglePacketLength = param.SinglePacketLength;
            stepParam.IsMCUFile = param.FileConfig.IsMCUFile;
            stepParam.NeedMcuPackage256Size = param.FileConfig.NeedMcuPackage256Size;

            return stepParam;
        }

        private void AddUpdataStepInfoToQueue(HardwareUpdateParamBase stepParam, IUpdateStep updateStep)
        {
            // Each queue entry pairs a freshly created step instance with its parameter.
            UpdataStepInfo updataParam = new UpdataStepInfo();
            updataParam.UpdateStep = updateStep;
            updataParam.UpdateParam = stepParam;
            _updateStepQueue.Enqueue(updataParam);
        }

        private HardwareUpdateParamBase CreateServeHandshakeStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            ServeHandshakeParam stepParam = new ServeHandshakeParam();
            stepParam.ServerProxy = param.ServerProxy;
            stepParam.DeviceTypes = param.DeviceTypes;
            stepParam.DeviceAddr = param.DeviceAddr;
            stepParam.PackConfig = command;
            // This reads the field rather than param.DeviceCount. Both hold the same value,
            // because StartUpdateStep copies it before the queue is built.
            stepParam.DeviceCount = _deviceCount;
            return stepParam;
        }

        private HardwareUpdateParamBase CreateUpdateStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            // Only this builder sets StepTag, copying the command name into it.
            HardwareUpdateParamBase stepParam = new HardwareUpdateParamBase();
            stepParam.ServerProxy = param.ServerProxy;
            stepParam.DeviceTypes = param.DeviceTypes;
            stepParam.DeviceAddr = param.DeviceAddr;
            stepParam.PackConfig = command;
            stepParam.StepTag = command.CmdName;
            return stepParam;
        }

        private bool GoNextUpdateStep()
        {
            // This branch is reached only if StartUpdateStep has not built the queue.
            if (_updateStepQueue == null)
            {
                NotifyCallback(StepResultType.Step_Fail);

                return false;
            }

            if (_updateStepQueue.Count == 0)
            {
                // Completion goes through the base class's NotifyCallback, whereas a failure in
                // CompeletCallBack forwards the child's result object directly.
                NotifyCallback(StepResultType.Step_Complete);

                return false;
            }

            ///按照次序依次启动
            UpdataStepInfo upStepInfo = _updateStepQueue.Dequeue();
            IUpdateStep updateStep = upStepInfo.UpdateStep;
            // The next step is started only from CompeletCallBack, so each child decides when the
            // chain advances.
            updateStep.StartUpdateStep(upStepInfo.UpdateParam, CompeletCallBack);
            return true;
        }

        private void CompeletCallBack(StepResultBase ResultBase)
        {
            if (ResultBase.StepResultType == StepResultType.Step_Complete)
            {
                GoNextUpdateStep();
            }
            else
            {
                // A child's failure result goes to the caller unchanged, ending this file's chain
                // with the remaining steps left in the queue.
                _compeletCallBackCallBack.Invoke(ResultBase);
            }
        }
    }
    #endregion
}
