/*
 * Builds the update step for a RVCardType device: a CommonUpdateStep with an UpdateParam holding
 * the address, proxy, before-start and end commands, and one StepFileConfig per package file. Each
 * file gets the port's maximum packet size, its commands without the FROMNONE general ones, a
 * resolved path and an index from 1. Any exception while building is logged and gives null.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    /// <summary>
    /// 发送接收卡数据
    /// </summary>
    class RvCardStep : ConfigStepBase
    {
        public RvCardStep(ILCTServerBaseProxy proxy) : base(proxy) { }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            //接收卡
            int fileIndex = 1;   //文件序号（用于监视升级进度）
            UpdataStepInfo updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = new CommonUpdateStep();

            UpdateParam updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = _proxy;
            updateParam.DeviceTypes = DeviceTypes.RVCardType;
            updateParam.FileConfigList = new List<StepFileConfig>();
            try
            {
                // An absent section leaves the matching command list null.
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;
                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    StepFileConfig temp = new StepFileConfig();
                    // A port missing from the equipment table throws; the catch below turns that
                    // into null.
                    temp.SinglePacketLength = _proxy.EquipmentTable[deviceAddr.PortName].MaxCommuPackageSize;
                    temp.CommandConfig = s.CommandConfig;
                    temp.IsSupportBroadcast = s.IsSupportBroadcast;
                    temp.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    // The removal works on the list just assigned to the file config.
                    temp.CommandConfig.RemoveAll(a=>a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    // E.g. for two files the indexes are 1 and 2.
                    temp.FileIndex = fileIndex;
                    temp.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    updateParam.FileConfigList.Add(temp);
                    fileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("stepcfg >>>> Get RvCardStep Error：{0}", ex.Message));
                return null;
            }
            updataStepInfo.UpdateParam = updateParam;
            return updataStepInfo;
        }
    }
}
