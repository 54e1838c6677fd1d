/*
 * Turns a DataPackage describing a hardware update into an UpdataStepInfo, which pairs an
 * update-step object with an UpdateParam. The UpdateParam holds the device address, server proxy,
 * device type, optional start and end command lists, and one StepFileConfig per file. The finder
 * classes for the 3D card, distributor, receiving card and sending card each map dataPack.StepType
 * to a concrete builder through a private dictionary. A finder returns null for null input, logs
 * and returns null for an unknown step type, and otherwise delegates. Every builder numbers files
 * from 1 in list order, turns each file name into a temporary path, and returns null if building
 * throws, so callers must treat null as failure.
 */
using LCT.Utils.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Nova.IO.Port;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Bean;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MathKit;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.Message.Client;
using SyveTra.Message.Publish;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Services;

namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    #region 3D卡升级步骤
    /// <summary>
    /// Builds a 3D-card step; Card3DStepFinder registers it under StepType 0.
    /// </summary>
    internal class Card3DStep : ConfigStepBase
    {
        public Card3DStep(ILCTServerBaseProxy proxy) : base(proxy)
        {
        }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            // File numbers start at 1 and rise once per entry, so three entries in
            // FileConfigInfoList get FileIndex 1, 2 and 3 in list order.
            int fileIndex = 1;
            var updataStepInfo = new UpdataStepInfo();
            // The update itself runs through CommonUpdateStep; the from-scratch sender builder at
            // the end of this file uses FromScratchUpdateStep instead.
            updataStepInfo.UpdateStep = new CommonUpdateStep();
            var updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = _proxy;
            updateParam.DeviceTypes = DeviceTypes.Card3D;                                    //确认模块类型
            updateParam.FileConfigList = new List<StepFileConfig>();

            try
            {
                // A missing BeforeStartCmd or EndSendCmd block becomes a null command list, not an
                // empty one, so users of UpdateParam must check for null.
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    var stepFileConfig = new StepFileConfig();
                    // The packet size is read again for every file from the equipment entry of the
                    // device's port. Any exception here, such as from that lookup, or from a null
                    // FileConfigInfoList when ForEach is called, ends in the logged null return
                    // below.
                    stepFileConfig.SinglePacketLength = _proxy.EquipmentTable[deviceAddr.PortName].MaxCommuPackageSize;       //单个数据包大小
                    stepFileConfig.CommandConfig = s.CommandConfig;
                    stepFileConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    stepFileConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    // Commands whose CmdFromNoneType equals CMD_FROMNONETYPE_FROMNONE_GENERAL are
                    // removed from the list just assigned from the file entry.
                    stepFileConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    stepFileConfig.FileIndex = fileIndex;
                    // The stored path is the result of GetTampHardwareFilePath applied to the
                    // configured file name, not the bare name.
                    stepFileConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    updateParam.FileConfigList.Add(stepFileConfig);
                    fileIndex++;
                });
            }
            catch (Exception e)
            {
                // A failure part-way through the list discards the partly filled UpdateParam, so a
                // caller never receives a half-built file list.
                SystemLogCtrl.Error($"tkane >>>> Get Card3DStep Error：{e.Message}");
                return null;
            }

            updataStepInfo.UpdateParam = updateParam;
            return updataStepInfo;
        }
    }

    #region 3D卡升级工厂
    /// <summary>
    /// Dispatches on dataPack.StepType; the only registered key is 0, which maps to Card3DStep.
    /// </summary>
    internal class Card3DStepFinder : ConfigStepBase
    {
        private Dictionary<int, IConfigStep> _setpMap;

        public Card3DStepFinder(ILCTServerBaseProxy proxy) : base(proxy)
        {
            _setpMap = new Dictionary<int, IConfigStep>();
            _setpMap.Add(0, new Card3DStep(proxy));
        }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            // Null input is rejected without logging, unlike an unknown step type, which is logged
            // below.
            if (deviceAddr == null || dataPack == null)
            {
                return null;
            }

            IConfigStep configStep = null;
            // Example: StepType 0 returns Card3DStep's result, while StepType 1 is not found, gets
            // logged and yields null.
            bool state = _setpMap.TryGetValue(dataPack.StepType, out configStep);

            if (!state)
            {
                SystemLogCtrl.Error($"tkane >>>> Try get step failed, StepType:{dataPack.StepType}");
                return null;
            }

            // The chosen builder receives the same arguments, and its null failure result passes
            // straight back to the caller.
            return configStep.TryGetStepInfo(deviceAddr, dataPack);
        }
        #endregion
    }
    #endregion

    #region 分配器升级步骤
    /// <summary>
    /// Works the same way as Card3DStepFinder, with key 0 mapped to DistributorStep.
    /// </summary>
    internal class DistributorStepFinder : ConfigStepBase
    {
        private Dictionary<int, IConfigStep> _setpMap;
        public DistributorStepFinder(ILCTServerBaseProxy proxy) : base(proxy)
        {
            _setpMap = new Dictionary<int, IConfigStep>();
            _setpMap.Add(0, new DistributorStep(proxy));
        }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            if (deviceAddr == null || dataPack == null)
            {
                return null;
            }

            IConfigStep configStep = null;
            bool state = _setpMap.TryGetValue(dataPack.StepType, out configStep);

            if (!state)
            {
                SystemLogCtrl.Error($"tkane >>>> Try get step failed, StepType:{dataPack.StepType}");
                return null;
            }

            return configStep.TryGetStepInfo(deviceAddr, dataPack);
        }
    }
    #region 分配器升级步骤
    internal class DistributorStep : ConfigStepBase
    {
        public DistributorStep(ILCTServerBaseProxy proxy) : base(proxy)
        {
        }

        /// <summary>
        /// Matches the 3D-card builder except that DeviceTypes is Distributor and the log text
        /// differs.
        /// </summary>
        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            int fileIndex = 1;
            var updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = new CommonUpdateStep();

            var updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = _proxy;
            updateParam.DeviceTypes = DeviceTypes.Distributor;
            updateParam.FileConfigList = new List<StepFileConfig>();

            try
            {
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    var stepFileConfig = new StepFileConfig();
                    stepFileConfig.SinglePacketLength = _proxy.EquipmentTable[deviceAddr.PortName].MaxCommuPackageSize;       //单个数据包大小
                    stepFileConfig.CommandConfig = s.CommandConfig;
                    stepFileConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    stepFileConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    stepFileConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    stepFileConfig.FileIndex = fileIndex;
                    stepFileConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    updateParam.FileConfigList.Add(stepFileConfig);
                    fileIndex++;
                });
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error($"tkane >>>> Get DistributorStep Error：{e.Message}");
                return null;
            }

            updataStepInfo.UpdateParam = updateParam;
            return updataStepInfo;
        }
        #endregion
    }
    #endregion

    #region 接收卡

    /// <summary>
    /// Receiving-card builder with the same file handling as the other common builders, tagging the
    /// update as DeviceTypes.Rv.
    /// </summary>
    internal class RvCardStep : ConfigStepBase
    {
        public RvCardStep(ILCTServerBaseProxy proxy) : base(proxy)
        {
        }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            int fileIndex = 1;
            var updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = new CommonUpdateStep();
            var updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = _proxy;
            updateParam.DeviceTypes = DeviceTypes.Rv;
            updateParam.FileConfigList = new List<StepFileConfig>();

            try
            {
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    var stepFileConfig = new StepFileConfig();
                    stepFileConfig.SinglePacketLength = _proxy.EquipmentTable[deviceAddr.PortName].MaxCommuPackageSize;       //单个数据包大小
                    stepFileConfig.CommandConfig = s.CommandConfig;
                    stepFileConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    stepFileConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    stepFileConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    stepFileConfig.FileIndex = fileIndex;
                    stepFileConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    updateParam.FileConfigList.Add(stepFileConfig);
                    fileIndex++;
                });
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error($"tkane >>>> Get RvCardStep Error：{e.Message}");
                return null;
            }

            updataStepInfo.UpdateParam = updateParam;
            return updataStepInfo;
        }
    }

    /// <summary>
    /// Dispatches receiving-card requests; StepType 0 maps to RvCardStep, and any other value is
    /// logged and returns null.
    /// </summary>
    internal class RvCardStepFinder : ConfigStepBase
    {
        private Dictionary<int, IConfigStep> _rvCardSetpMap;

        public RvCardStepFinder(ILCTServerBaseProxy proxy) : base(proxy)
        {
            _rvCardSetpMap = new Dictionary<int, IConfigStep>();
            _rvCardSetpMap.Add(0, new RvCardStep(proxy));
        }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            if (deviceAddr == null || dataPack == null)
            {
                return null;
            }

            IConfigStep configStep = null;
            bool state = _rvCardSetpMap.TryGetValue(dataPack.StepType, out configStep);

            if (!state)
            {
                SystemLogCtrl.Error($"tkane >>>> Try get step failed, StepType:{dataPack.StepType}");
                return null;
            }

            return configStep.TryGetStepInfo(deviceAddr, dataPack);
        }
    }
    #endregion

    #region 发送卡
    /// <summary>
    /// Sending-card builder that also decides, file by file, whether MCU data must use a packet
    /// length of 256.
    /// </summary>
    internal class CommonSenderSetp : ConfigStepBase
    {
        public CommonSenderSetp(ILCTServerBaseProxy proxy) : base(proxy)
        {
        }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            // The proxy and the port's equipment entry are checked first, because the card-type
            // lookup and every packet size below read that entry. deviceAddr itself is not checked
            // here; SenderConfigStepFinder rejects a null one before calling.
            if (_proxy == null || !_proxy.EquipmentTable.ContainsKey(deviceAddr.PortName))
            {
                SystemLogCtrl.Error($"tkane >>>> _proxy == null || !_proxy.EquipmentTable.ContainsKey(deviceAddr.PortName)");
                return null;
            }

            // The card type is derived from the equipment's ModuleID and then matched against the
            // card types read from DEVICE_CONFIG_FILE.
            NSCardType cardType = CustomTransform.ModelIdToNSCarType((int)_proxy.EquipmentTable[deviceAddr.PortName].ModuleID);
            List<NSCardType> setCardTypes = new List<SyveTra.GigabitSystem.Common.NSCardType>();
            // If the XML file cannot be read into the list, the whole step fails with null, even
            // for a package that contains no MCU file.
            var state = HardwareFileHandle.ParamDeSerializedXmlFromFile(HWCommonPath.DEVICE_CONFIG_FILE, ref setCardTypes);

            if (!state)
            {
                SystemLogCtrl.Error($"tkane >>>> ParamDeSerializedXmlFromFile false");
                return null;
            }

            bool isNeedMcuPackage256Size = false;
            // True only when the connected card's type appears in the configured list.
            isNeedMcuPackage256Size = setCardTypes.Exists(s => s == cardType);

            // From here the code follows the other builders; the per-file differences are the
            // packet-length choice and the two extra flags.
            int fileIndex = 1;
            var updataStepInfo = new UpdataStepInfo();
            updataStepInfo.UpdateStep = new CommonUpdateStep();
            var updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = _proxy;
            updateParam.DeviceTypes = DeviceTypes.Send;                                             //确认模块类型
            updateParam.FileConfigList = new List<StepFileConfig>();

            try
            {
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    var stepFileConfig = new StepFileConfig();

                    // Example: when the card type is listed and a file is flagged IsMCUFile,
                    // SinglePacketLength is 256. A non-MCU file on the same card, or any file on
                    // an unlisted card, uses the port's MaxCommuPackageSize.
                    if (s.IsMCUFile && isNeedMcuPackage256Size)
                    {
                        stepFileConfig.SinglePacketLength = 256;
                    }
                    else
                    {
                        stepFileConfig.SinglePacketLength = _proxy.EquipmentTable[deviceAddr.PortName].MaxCommuPackageSize;       //单个数据包大小
                    }

                    stepFileConfig.CommandConfig = s.CommandConfig;
                    stepFileConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    stepFileConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    // Both the MCU flag and the 256 decision are stored on the file config
                    // alongside the chosen length, so the update step receives them too.
                    stepFileConfig.IsMCUFile = s.IsMCUFile;
                    stepFileConfig.NeedMcuPackage256Size = isNeedMcuPackage256Size;
                    stepFileConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    stepFileConfig.FileIndex = fileIndex;
                    stepFileConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    updateParam.FileConfigList.Add(stepFileConfig);
                    fileIndex++;
                });
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error($"tkane >>>> Get CommonUpdateStep Error：{e.Message}");
                return null;
            }

            updataStepInfo.UpdateParam = updateParam;
            return updataStepInfo;
        }

    }

    /// <summary>
    /// Base for every builder and finder here: it keeps the server proxy for subclasses and by
    /// default produces no step, returning null.
    /// </summary>
    internal class ConfigStepBase : IConfigStep
    {
        protected ILCTServerBaseProxy _proxy;

        public ConfigStepBase(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }

        public virtual UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            return null;
        }
    }

    /// <summary>
    /// Sending-card dispatch: StepType 0 selects CommonSenderSetp and StepType 1 selects
    /// Sender4KStep; other values are logged and return null.
    /// </summary>
    internal class SenderConfigStepFinder : ConfigStepBase
    {
        private Dictionary<int, IConfigStep> _senderConfigSetpMap;

        public SenderConfigStepFinder(ILCTServerBaseProxy proxy) : base(proxy)
        {
            _senderConfigSetpMap = new Dictionary<int, IConfigStep>();
            _senderConfigSetpMap.Add(0, new CommonSenderSetp(proxy));
            _senderConfigSetpMap.Add(1, new Sender4KStep(proxy));
        }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            if (deviceAddr == null || dataPack == null)
            {
                return null;
            }

            IConfigStep configStep = null;
            bool state = _senderConfigSetpMap.TryGetValue(dataPack.StepType, out configStep);

            if (!state)
            {
                SystemLogCtrl.Error($"tkane >>>> Try get step failed, StepType:{dataPack.StepType}");
                return null;
            }

            return configStep.TryGetStepInfo(deviceAddr, dataPack);
        }
    }
    #endregion

    #region 分立子卡
    /// <summary>
    /// From-scratch sending-card builder; it runs FromScratchUpdateStep and does not set
    /// SinglePacketLength on its file configs.
    /// </summary>
    internal class FromScratchSenderStep : ConfigStepBase
    {
        public FromScratchSenderStep(ILCTServerBaseProxy proxy) : base(proxy)
        {

        }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            int fileIndex = 1;
            var updataStepInfo = new UpdataStepInfo();
            // FromScratchUpdateStep replaces the CommonUpdateStep that the other builders use.
            updataStepInfo.UpdateStep = new FromScratchUpdateStep();
            var updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = _proxy;
            updateParam.DeviceTypes = DeviceTypes.Send;
            updateParam.FileConfigList = new List<StepFileConfig>();

            try
            {
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;

                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    var stepFileConfig = new StepFileConfig();
                    stepFileConfig.CommandConfig = s.CommandConfig;
                    stepFileConfig.IsSupportBroadcast = s.IsSupportBroadcast;
                    stepFileConfig.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    // Unlike the other builders, this one removes commands typed
                    // CMD_FROMNONETYPE_COMMON_GENERAL and keeps entries of every other type.
                    stepFileConfig.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_COMMON_GENERAL);
                    stepFileConfig.FileIndex = fileIndex;
                    stepFileConfig.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    updateParam.FileConfigList.Add(stepFileConfig);
                    fileIndex++;
                });
            }
            catch (Exception e)
            {
                // Failures here are logged at Info level with the full exception text, including
                // the stack trace, and still return null.
                SystemLogCtrl.Info($"tkane >>>> Get SenderFromScratchUpateStep Error：{e.ToString()}");
                return null;
            }

            updataStepInfo.UpdateParam = updateParam;
            return updataStepInfo;
        }
    }
    #endregion
}
