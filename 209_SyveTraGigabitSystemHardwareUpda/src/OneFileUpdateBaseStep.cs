/*
 * Runs every command configured for one file as a queue of steps. CreateStartUpdateStepQueue walks
 * FileConfig.CommandConfig in order and picks a step type and a parameter from each command's name
 * and common-command flag. It skips some commands unless IsLastFile is true. Steps made between a
 * special-pack start command and an end command are wired to the start step's CompleteSpStep, and
 * the end step is attached to the start step. Each finished step starts the next one; the first
 * result that is not Step_Complete goes to the caller, and an emptied queue reports Step_Complete.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 升级一个文件的所有步骤
    /// </summary>
    public class OneFileUpdateBaseStep : UpdateStepBase
    {
        /// <summary>
        /// Steps for the current file, taken front to back by GoNextUpdateStep and rebuilt on each
        /// StartUpdateStep call.
        /// </summary>
        private Queue<UpdataStepInfo> _updateStepQueue = null;
        /// <summary>
        /// Device count taken from the parameter in StartUpdateStep and copied into every
        /// serve-handshake parameter.
        /// </summary>
        private int _deviceCount = 0;
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            // A null parameter fails this test and goes straight to the callback argument, since
            // the field is not set yet.
            if (!(parameter is OneFileUpdateBaseParam))
            {
                callBack(new StepResultBase { StepResultType = StepResultType.Step_Fail });
                return;
            }

            OneFileUpdateBaseParam updateParam = parameter as OneFileUpdateBaseParam;
            _compeletCallBackCallBack = callBack;
            _updateStepQueue = new Queue<UpdataStepInfo>();
            _deviceCount = updateParam.DeviceCount;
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
        /// 创建一个文件的所有升级步骤
        /// </summary>
        private bool CreateStartUpdateStepQueue(OneFileUpdateBaseParam param)
        {
            // When IsLastFile is false, three commands below are skipped with continue before any
            // step or parameter is made for them. In the FromScratchUpdateStep flow IsLastFile is
            // never set, so there they are skipped.
            bool isLastFile = param.IsLastFile;
            // True from a special-pack start command until the next end command; each step made
            // while it is true subscribes to the start step's CompleteSpStep.
            bool isSpecialProc = false;

            List<PackConfig> commands = param.FileConfig.CommandConfig;

            // Holds the most recent special-pack start step. An end command is linked to it, and
            // an end command with no start before it stays unlinked.
            StartSpecialPackStep startSpecialPackStep = null;

            foreach (PackConfig command in commands)
            {
                // Both stay null for a non-common command with an unrecognised name, so nothing is
                // queued for that command.
                IUpdateStep updateStep = null;
                HardwareUpdateParamBase stepParam = null;

                if (!command.IsCommonCmd)
                {
                    //命令包握手
                    if (command.CmdName == HWCommandTag.HANDSHAKE_TAG)
                    {
                        stepParam = CreateUpdateStepParam(command, param);
                        updateStep = new HandshakeStep();
                    }
                    //文件全部数据包发送
                    else if (command.CmdName == HWCommandTag.SENDFILE_TAG)
                    {
                        stepParam = CreateFileSendStepParam(command, param);
                        updateStep = new FileDataSendStep();
                    }
                    //发送当前文件计数
                    else if (command.CmdName == HWCommandTag.SENDFILE_COUNT_TAG)
                    {
                        stepParam = CreateFileCountSendStepParam(command, param);
                        updateStep = new FileCountSendStep();
                    }
                    //发送已经本文件已发送的数据长度
                    else if (command.CmdName == HWCommandTag.SENDFILE_LENGTH_TAG)
                    {
                        stepParam = CreateFileLengthSendStepParam(command, param);
                        updateStep = new FileDataLengthSendStep();
                    }
                    else if (command.CmdName == HWCommandTag.SEND_DEVICEINDEX_TAG)
                    {
                        stepParam = CreateDeviceIndexStepParam(command, param);
                        updateStep = new DeviceIndexStep();
                    }
                    else if (command.CmdName == HWCommandTag.SEND_SPECIALPACK_START_TAG)
                    {
                        // The flag is set before the subscription check below, so the start step
                        // subscribes to its own CompleteSpStep.
                        isSpecialProc = true;
                        stepParam = CreateUpdateStepParam(command, param);
                        updateStep = new StartSpecialPackStep();
                        startSpecialPackStep = updateStep as StartSpecialPackStep;
                    }
                    else if (command.CmdName == HWCommandTag.SEND_SPECIALPACK_END_TAG)
                    {
                        // The flag is cleared before the check, so the end step itself does not
                        // subscribe.
                        isSpecialProc = false;
                        stepParam = CreateUpdateStepParam(command, param);
                        updateStep = new EndSpecialPackStep();
                        if (startSpecialPackStep != null)
                        {
                            // The start step is given the end step and the end step's parameter.
                            startSpecialPackStep.EndStep = updateStep as EndSpecialPackStep;
                            startSpecialPackStep.EndStepArgs = stepParam;
                        }
                    }
                    //最后文件或单一文件传输完后发送服务握手包
                    else if (command.CmdName == HWCommandTag.SERVEHANDSHAKE_TAG)
                    {
                        stepParam = CreateServeHandshakeStepParam(command, param);
                        updateStep = new ServeHandshakeStep();
                    }
                    //最后文件或单一文件传输完后发送结束并重启命令包
                    else if (command.CmdName == HWCommandTag.SEND_FORE_RESET_TAG)
                    {
                        stepParam = CreateUpdateStepParam(command, param);
                        updateStep = new ResetStep();
                    }
                    //非最后一个文件时，发送文件传输完成且不重启命令包
                    else if (command.CmdName == HWCommandTag.SEND_NO_FORE_RESET_TAG)
                    {
                        if (isLastFile == false)
                            continue;
                        stepParam = CreateUpdateStepParam(command, param);
                        updateStep = new ResetStep();
                    }
                    else if (command.CmdName == HWCommandTag.SEND_NO_FORE_SERVEHANDSHAKE_TAG)
                    {
                        if (isLastFile == false)
                            continue;
                        stepParam = CreateServeHandshakeStepParam(command, param);
                        updateStep = new ServeHandshakeStep();
                    }
                }
                else
                {
                    // 非组件升级文件
                    // 一次通信命令发送完成且不重启命令包 (非最后一个文件时，在批量升级时，需要使用)
                    if (command.CmdName == HWCommandTag.SEND_SENDER_NO_FORCE_RELOAD_TAG)
                    {
                        // Same IsLastFile rule as for the non-common reset and serve-handshake
                        // commands above.
                        if (isLastFile == false)
                        {
                            continue;
                        }
                        stepParam = CreateUpdateStepParam(command, param);
                        updateStep = new CommandSendBaseStep();
                    }
                    else // 普通的通信通用命令走这里
                    {
                        // Every other common command becomes a CommandSendBaseStep with the
                        // generic parameter.
                        stepParam = CreateUpdateStepParam(command, param);
                        updateStep = new CommandSendBaseStep();
                    }
                }

                // This also holds for every command after a start that has no matching end, up to
                // the end of the list.
                if (isSpecialProc && updateStep != null)
                {
                    updateStep.CompleteStepEvent += new CompleteStepEventHandler(startSpecialPackStep.CompleteSpStep);
                }

                // Steps are queued in CommandConfig order, and that is the order in which they
                // run.
                if (stepParam != null && updateStep != null)
                {
                    AddUpdataStepInfoToQueue(stepParam, updateStep);
                }
            }
            // Every return from this method gives true. An empty command list leaves the queue
            // empty, so the step completes at once.
            return true;
        }

        /// <summary>
        /// 创建设备索引命令的参数
        /// </summary>
        /// <param name="command"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private HardwareUpdateParamBase CreateDeviceIndexStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            DeviceIndexStepParam deviceIndexParam = new DeviceIndexStepParam();
            deviceIndexParam.ServerProxy = param.ServerProxy;
            deviceIndexParam.DeviceTypes = param.DeviceTypes;
            deviceIndexParam.DeviceAddr = param.DeviceAddr;
            deviceIndexParam.PackConfig = command;
            deviceIndexParam.ModuleID = param.ModuleID;
            // The sub-card index becomes the device index; non-plug entries carry 0.
            deviceIndexParam.DeviceIndex = param.SubCarIndex;
            return deviceIndexParam;
        }
        /// <summary>
        /// 创建发送文件长度动作参数
        /// </summary>
        /// <param name="command">头文件配置结构体</param>
        /// <returns>文件长度发送动作参数</returns>
        private FileDataLengthSendParam CreateFileLengthSendStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            FileDataLengthSendParam fileLengthSendParam = new FileDataLengthSendParam();
            fileLengthSendParam.ServerProxy = param.ServerProxy;
            fileLengthSendParam.DeviceTypes = param.DeviceTypes;
            fileLengthSendParam.DeviceAddr = param.DeviceAddr;
            fileLengthSendParam.FilePath = param.FileConfig.FilePath;
            fileLengthSendParam.PackConfig = command;
            // The three length fields are copied unchanged from the file parameter.
            fileLengthSendParam.CurruntFileLen = param.CurruntFileLen;
            fileLengthSendParam.TotalFileLen = param.TotalFileLen;
            fileLengthSendParam.FileLen = param.FileLen;
            return fileLengthSendParam;
        }
        /// <summary>
        /// 创建发送文件计数数据步骤的参数
        /// </summary>
        /// <param name="command">命令配置结构体</param>
        /// <returns>发送文件计数步骤的参数</returns>
        private FileCountSendParam CreateFileCountSendStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            FileCountSendParam fileCountSendParam = new FileCountSendParam();
            fileCountSendParam.ServerProxy = param.ServerProxy;
            fileCountSendParam.DeviceTypes = param.DeviceTypes;
            fileCountSendParam.DeviceAddr = param.DeviceAddr;
            fileCountSendParam.FileTotalCount = param.FileCount;
            // The current index comes from the file config's FileIndex and is not computed from
            // the position in any list.
            fileCountSendParam.FileCurrentIndex = param.FileConfig.FileIndex;
            fileCountSendParam.PackConfig = command;
            return fileCountSendParam;
        }

        /// <summary>
        /// 创建传送文件步骤需要的参数
        /// </summary>
        /// <param name="command">命令包配置结构体</param>
        /// <returns>发送文件步骤的参数</returns>
        private FileSendStepParam CreateFileSendStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            FileSendStepParam fileSendParam = new FileSendStepParam();
            fileSendParam.TempFilePath = param.FileConfig.FilePath;
            fileSendParam.ServerProxy = param.ServerProxy;
            fileSendParam.DeviceTypes = param.DeviceTypes;
            fileSendParam.DeviceAddr = param.DeviceAddr;
            fileSendParam.FileCount = param.FileCount;
            fileSendParam.CurrntFileIndex = param.FileConfig.FileIndex;
            fileSendParam.IsFileAddrNoIncrease = param.FileConfig.IsFileAddrNoIncrease;
            fileSendParam.PackConfig = command;
            fileSendParam.SinglePacketLength = param.SinglePacketLength;
            fileSendParam.IsMCUFile = param.FileConfig.IsMCUFile;
            fileSendParam.NeedMcuPackage256Size = param.FileConfig.NeedMcuPackage256Size;
            // Besides addressing, the send parameter takes the packet length, the MCU flags and
            // the program helper.
            fileSendParam.UpdateProgramHelper = param.UpdateProgramHelper;
            return fileSendParam;
        }
        /// <summary>
        /// 添加信息到队列
        /// </summary>
        /// <param name="stepParam">步骤参数</param>
        /// <param name="updateStep">升级步骤</param>
        private void AddUpdataStepInfoToQueue(HardwareUpdateParamBase stepParam, IUpdateStep updateStep)
        {
            UpdataStepInfo updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = updateStep;
            updataStepInfo.UpdateParam = stepParam;
            _updateStepQueue.Enqueue(updataStepInfo);
        }

        /// <summary>
        /// 创建服务握手命令参数
        /// </summary>
        /// <param name="command"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private HardwareUpdateParamBase CreateServeHandshakeStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            ServeHandshakeParam serveHandshakeParam = new ServeHandshakeParam();
            serveHandshakeParam.ServerProxy = param.ServerProxy;
            serveHandshakeParam.DeviceTypes = param.DeviceTypes;
            serveHandshakeParam.DeviceAddr = param.DeviceAddr;
            serveHandshakeParam.PackConfig = command;
            // _deviceCount is the field set in StartUpdateStep, equal to the parameter's
            // DeviceCount.
            serveHandshakeParam.DeviceCount = _deviceCount;
            return serveHandshakeParam;
        }

        /// <summary>
        /// 创建升级基本步骤参数
        /// </summary>
        /// <param name="command"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private HardwareUpdateParamBase CreateUpdateStepParam(PackConfig command, OneFileUpdateBaseParam param)
        {
            HardwareUpdateParamBase updateStepParam = new HardwareUpdateParamBase();
            updateStepParam.ServerProxy = param.ServerProxy;
            updateStepParam.DeviceTypes = param.DeviceTypes;
            updateStepParam.DeviceAddr = param.DeviceAddr;
            updateStepParam.PackConfig = command;
            // StepTag gives the step that receives this generic parameter the command name.
            updateStepParam.StepTag = command.CmdName;
            updateStepParam.UpdateProgramHelper = param.UpdateProgramHelper;
            return updateStepParam;
        }
        /// <summary>
        /// 接受上一步传回的完成消息处理回调
        /// </summary>
        /// <param name="ResultBase"></param>
        private void CompeletCallBack(StepResultBase ResultBase)
        {
            if (ResultBase.StepResultType == StepResultType.Step_Complete)
            {
                GoNextUpdateStep();
            }
            else
            {
                // A failure passes the inner step's result object through unchanged, while
                // GoNextUpdateStep reports through NotifyCallback.
                _compeletCallBackCallBack(ResultBase);
            }
        }
        /// <summary>
        /// 启动下一步骤
        /// </summary>
        /// <returns></returns>
        private bool GoNextUpdateStep()
        {
            // The queue is null only if this runs before StartUpdateStep has created it; that case
            // reports Step_Fail.
            if (_updateStepQueue == null)
            {
                NotifyCallback(StepResultType.Step_Fail);
                return false;
            }

            if (_updateStepQueue.Count == 0)
            {
                NotifyCallback(StepResultType.Step_Complete);
                return false;
            }

            UpdataStepInfo updataStepInfo = _updateStepQueue.Dequeue();

            IUpdateStep updateStep = updataStepInfo.UpdateStep;

            // If the step calls back before it returns, the next step starts inside this call, so
            // synchronous steps nest on the stack.
            updateStep.StartUpdateStep(
                updataStepInfo.UpdateParam,
                 new HardwareUpdateCompeletCallBack(CompeletCallBack)
                 );

            return true;
        }
    }
}
