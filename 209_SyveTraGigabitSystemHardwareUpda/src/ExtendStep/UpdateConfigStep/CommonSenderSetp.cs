/*
 * Builds the general update step for a sending card, with a per-file packet size that depends on
 * the card model. It first checks that the proxy exists and knows the device's port, maps the
 * port's ModuleID to a card type, and loads a list of card types from the device config file. MCU
 * files on card types in that list are sent in 256-byte packets; all other files use the port's
 * maximum packet size. The rest matches the other builders: commands, file indexes from 1,
 * resolved paths, and null with a log on any failure.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Device;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    /// <summary>
    /// 发送发送卡数据(通用)
    /// </summary>
    class CommonSenderSetp : ConfigStepBase
    {
        public CommonSenderSetp(ILCTServerBaseProxy proxy) : base(proxy) { }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            // Runs before the try block, so a missing port is reported here instead of through an
            // exception; SenderConfigStepFinder has already rejected a null deviceAddr.
            if (_proxy == null ||!_proxy.EquipmentTable.ContainsKey(deviceAddr.PortName))
            {
                SystemLogCtrl.Error(string.Format("stepcfg >>>> _proxy == null || !_proxy.EquipmentTable.ContainsKey(deviceAddr.PortName)"));
                return null;
            }
            NSCardType cardType = CustomTransform.ModelIdToNSCarType(_proxy.EquipmentTable[deviceAddr.PortName].ModuleID);

            List<NSCardType> needMcuPackage256SizeCardList = new List<NSCardType>();
            // If the config file cannot be read into the list, no step is built.
            bool devConfigRes = HardwareFileHandle.ParamDeSerializedXmlFromFile<List<NSCardType>>(HWCommonPath.DEVICE_CONFIG_FILE, ref needMcuPackage256SizeCardList);
            if (!devConfigRes)
            {
                SystemLogCtrl.Error(string.Format("stepcfg >>>> ParamDeSerializedXmlFromFile false"));
                return null;
            }
            bool isNeedMcuPackage256Size = false;
            isNeedMcuPackage256Size = needMcuPackage256SizeCardList.Exists(s=> s == cardType);

            //发送发送卡
            int fileIndex = 1;   //文件序号（用于监视升级进度）
            UpdataStepInfo updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = new CommonUpdateStep();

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
                    StepFileConfig temp = new StepFileConfig();
                    // E.g. an MCU file on a listed card gets 256, while a non-MCU file on the same
                    // card, or an MCU file on an unlisted card, gets MaxCommuPackageSize.
                    if (s.IsMCUFile && isNeedMcuPackage256Size)
                    {
                        temp.SinglePacketLength = 256;
                    }
                    else
                    {
                        temp.SinglePacketLength = _proxy.EquipmentTable[deviceAddr.PortName].MaxCommuPackageSize;
                    }
                    temp.CommandConfig = s.CommandConfig;
                    temp.IsSupportBroadcast = s.IsSupportBroadcast;
                    temp.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    temp.IsMCUFile = s.IsMCUFile;
                    // The card-level flag is stored on every file, MCU or not.
                    temp.NeedMcuPackage256Size = isNeedMcuPackage256Size;
                    temp.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    temp.FileIndex = fileIndex;
                    temp.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    updateParam.FileConfigList.Add(temp);
                    fileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("stepcfg >>>> Get CommonUpdateStep Error：{0}", ex.Message));
                return null;
            }

            updataStepInfo.UpdateParam = updateParam;

            return updataStepInfo;
        }
    }
}
