/*
 * Builds the update step for a DistributorType device: a CommonUpdateStep with an UpdateParam
 * carrying the address, proxy, before-start and end commands, and one StepFileConfig per package
 * file. Each file gets the port's maximum packet size, its commands without the FROMNONE general
 * ones, a resolved path and an index counted from 1. Any exception is logged and makes the method
 * return null.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;

/*
 功能：分线配置中心类
*/
namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    /// <summary>
    /// 发送数据 Step
    /// </summary>
    class DistributorStep : ConfigStepBase
    {
        public DistributorStep(ILCTServerBaseProxy proxy) : base(proxy) { }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            //分线盒
            int fileIndex = 1;   //文件序号（用于监视升级进度）
            UpdataStepInfo updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = new CommonUpdateStep();

            UpdateParam updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = _proxy;

            updateParam.DeviceTypes = DeviceTypes.DistributorType;
            updateParam.FileConfigList = new List<StepFileConfig>();
            try
            {
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                // Left null when the package has no end command.
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;
                // A null file list throws here and is caught below, so the step comes back null.
                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    StepFileConfig temp = new StepFileConfig();
                    // The port must exist in the proxy's equipment table, or the lookup throws.
                    temp.SinglePacketLength = _proxy.EquipmentTable[deviceAddr.PortName].MaxCommuPackageSize;
                    temp.CommandConfig = s.CommandConfig;
                    temp.IsSupportBroadcast = s.IsSupportBroadcast;
                    temp.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    temp.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    // E.g. the second file in the list gets 2.
                    temp.FileIndex = fileIndex;
                    temp.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    updateParam.FileConfigList.Add(temp);
                    fileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("stepcfg >>>> Get DistributorStep Error：{0}", ex.Message));
                return null;
            }
            updataStepInfo.UpdateParam = updateParam;
            return updataStepInfo;
        }
    }
}
