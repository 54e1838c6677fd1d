/*
 * Builds the update step for a RVCard3DType device: a CommonUpdateStep paired with an UpdateParam
 * holding the device address, proxy, before-start and end commands, and one StepFileConfig per
 * file in the data package. Each file gets the port's maximum packet size, its command list minus
 * the FROMNONE general commands, a resolved file path and a running index from 1. Any exception
 * while building is logged and turns the result into null.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    /// <summary>
    /// 发送卡3D数据
    /// </summary>
    class Card3DStep : ConfigStepBase
    {
        public Card3DStep(ILCTServerBaseProxy proxy) : base(proxy) { }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            //控制卡
            int fileIndex = 1;   //文件序号（用于监视升级进度）
            UpdataStepInfo updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = new CommonUpdateStep();

            UpdateParam updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = _proxy;
            updateParam.DeviceTypes = DeviceTypes.RVCard3DType;
            updateParam.FileConfigList = new List<StepFileConfig>();
            try
            {
                // A missing command section stays null rather than failing.
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;
                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    StepFileConfig temp = new StepFileConfig();
                    // Looks the port up in the proxy's equipment table; a port that is not in the
                    // table throws, and the catch below turns that into null.
                    temp.SinglePacketLength = _proxy.EquipmentTable[deviceAddr.PortName].MaxCommuPackageSize;
                    temp.CommandConfig = s.CommandConfig;
                    temp.IsSupportBroadcast = s.IsSupportBroadcast;
                    temp.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    temp.CommandConfig.RemoveAll(a=>a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    // Indexes follow list order, e.g. three files get 1, 2 and 3.
                    temp.FileIndex = fileIndex;
                    temp.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    updateParam.FileConfigList.Add(temp);
                    fileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("stepcfg >>>> Get Card3DStep Error：{0}", ex.Message));
                return null;
            }
            updataStepInfo.UpdateParam = updateParam;
            return updataStepInfo;
        }
    }
}
