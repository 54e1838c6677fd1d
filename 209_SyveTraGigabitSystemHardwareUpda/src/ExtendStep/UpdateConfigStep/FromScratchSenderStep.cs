/*
 * Builds a sender-card update step that runs FromScratchUpdateStep instead of CommonUpdateStep. It
 * fills an UpdateParam with the address, proxy, before-start and end commands and one
 * StepFileConfig per package file, indexed from 1. Unlike the other builders it does not set a
 * packet length, and it drops the COMMON general commands rather than the FROMNONE ones. Failures
 * are logged at Info level with the full exception text and return null.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    /// <summary>
    /// 发送发送卡数据(从零点开始)
    /// </summary>
    class FromScratchSenderStep : ConfigStepBase
    {
        public FromScratchSenderStep(ILCTServerBaseProxy proxy) : base(proxy) { }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            int fileIndex = 1;   //文件序号（用于监视升级进度）
            UpdataStepInfo updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = new FromScratchUpdateStep();

            UpdateParam updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = _proxy;
            updateParam.DeviceTypes = DeviceTypes.SenderType;
            updateParam.FileConfigList = new List<StepFileConfig>();
            try
            {
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;
                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    // SinglePacketLength is not assigned here, so it keeps whatever value
                    // StepFileConfig starts with.
                    StepFileConfig temp = new StepFileConfig();
                    temp.CommandConfig = s.CommandConfig;
                    temp.IsSupportBroadcast = s.IsSupportBroadcast;
                    temp.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    // FROMNONE general commands are not removed here, unlike in the other
                    // builders.
                    temp.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_COMMON_GENERAL);
                    temp.FileIndex = fileIndex;
                    temp.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    updateParam.FileConfigList.Add(temp);
                    fileIndex++;
                });
            }
            catch (Exception ex)
            {
                // ToString includes the stack trace, unlike the Message used by the other
                // builders.
                SystemLogCtrl.Info(string.Format("stepcfg >>>> Get SenderFromScratchUpateStep Error：{0}", ex.ToString()));
                return null;
            }
            updataStepInfo.UpdateParam = updateParam;
            // The assembled parameter is kept on updataStepInfo, which this method returns.
            return updataStepInfo;
        }
    }
}
