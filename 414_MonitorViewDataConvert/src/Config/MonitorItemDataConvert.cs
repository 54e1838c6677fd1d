/*
 * Converts between the view's flat MonitorItemConfig flags and the per-screen
 * MonitorReadTypeConfig that SystemConfigService loads and saves, whose ConfigTable holds
 * ParameterConfig entries keyed by SystemMonitorType. Reading walks the stored table and copies
 * each entry's ReadEnable into a fresh MonitorItemConfig, plus the mode and count for fans, box
 * power and backup power. Writing loads the stored config or starts a new one, then finds or
 * appends each entry through GetParameterConfig so types are updated in place. It then hands the
 * whole config back to the service to save. A second pair of public methods reads and writes only
 * the advance-mode list of one type, encoding each rectangle's sender, port and connect indexes as
 * a dash-joined receive-card id.
 */
using Monitor.BLL.Service.Config;
using Monitor.BLL.Common;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.Common;
using Monitor.Ioc;
using Monitor.View.Mode.Configure;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using static Monitor.BLL.Common.MonitorReadTypeConfig;

namespace Monitor.View.DataConvert.Config
{
    /// <summary>
    /// Holds no state of its own; every call resolves the service afresh, so each read and save
    /// goes straight to whatever that service currently holds.
    /// </summary>
    public class MonitorItemDataConvert
    {
        /// <summary>
        /// Resolved from the IoC container on each call rather than cached; both the read and the
        /// write paths go through it.
        /// </summary>
        private SystemConfigService GetManagerService()
        {
            return Ioc.Ioc.Get<SystemConfigService>();
        }
        /// <summary>
        /// 获取监控配置信息数据
        /// </summary>
        /// <param name="screenAddress"></param>
        /// <returns></returns>
        public MonitorItemConfig GetMonitorItemConfig(ScreenAddress screenAddress)
        {
            // Returned unchanged when nothing is stored, so callers get default flag values rather
            // than null.
            MonitorItemConfig monitorConfig = new MonitorItemConfig();
            MonitorReadTypeConfig monitorReadTypeConfig = GetManagerService().GetMonitorReadTypeConfig(screenAddress);
            if (monitorReadTypeConfig == null)
                return monitorConfig;
            if (monitorReadTypeConfig.ConfigTable.Count == 0)
                return monitorConfig;
            foreach (ParameterConfig para in monitorReadTypeConfig.ConfigTable)
            {
                // Each entry overwrites only the fields of its own type, and a later duplicate
                // entry for a type wins. Types with no case here are skipped, including
                // ModuleTemperatureII and SmartModuleTemperature, which the write path also
                // stores.
                switch (para.ReadType)
                {
                    //监控模块温度
                    case SystemMonitorType.ModuleTemperature:
                        {
                            monitorConfig.HasModuleTempurature = para.ReadEnable;
                            break;
                        }
                    //箱体湿传
                    case SystemMonitorType.BoxHumiture:
                        {
                            monitorConfig.HasBoxHumidity = para.ReadEnable;
                            break;
                        }
                    //多电源
                    case SystemMonitorType.PowerCount:
                        {
                            monitorConfig.HasMultipPower = para.ReadEnable;
                            // Quantity mode keeps one count for all boxes. Advance mode means
                            // settings are kept per receive card; they are only flagged here, not
                            // copied back. Any other mode leaves both fields at their defaults.
                            if (para.ParameterModel == ParameterConfigMode.QuantityMode)
                            {
                                monitorConfig.HasSepMonitorPowerBackup = false;
                                monitorConfig.PowerBackupCount = para.GeneralExtendedValue;
                            }
                            else if(para.ParameterModel == ParameterConfigMode.AdvanceMode)
                            {
                                monitorConfig.HasSepMonitorPowerBackup = true;
                            }
                            break;
                        }
                    //双接收卡
                    case SystemMonitorType.RevCountI:
                        {
                            monitorConfig.HasDoubleRcvBackup = para.ReadEnable;
                            break;
                        }
                    //监控卡
                    case SystemMonitorType.MonitorCard:
                        {
                            monitorConfig.HasMonitorCard = para.ReadEnable;
                            break;
                        }
                    //监控集线卡
                    case SystemMonitorType.MonitorHub:
                        {
                            monitorConfig.HasMonitorHub = para.ReadEnable;
                            break;
                        }
                    //箱体门状态
                    case SystemMonitorType.BoxDoorSensor:
                        {
                            monitorConfig.HasBoxDoor = para.ReadEnable;
                            break;
                        }
                    //风扇
                    case SystemMonitorType.FanCount:
                        {
                            monitorConfig.HasFans = para.ReadEnable;
                            // Same mode rule as backup power above, giving the fan count in
                            // quantity mode.
                            if (para.ParameterModel == ParameterConfigMode.QuantityMode)
                            {
                                monitorConfig.HasSepMonitorFans = false;
                                monitorConfig.FansCount = para.GeneralExtendedValue;
                            }
                            else if (para.ParameterModel == ParameterConfigMode.AdvanceMode)
                            {
                                monitorConfig.HasSepMonitorFans = true;
                            }
                            break;
                        }
                    //烟感状态
                    case SystemMonitorType.SmokeSensor:
                        {
                            monitorConfig.HasSmoke = para.ReadEnable;
                            break;
                        }
                    //箱体电源
                    case SystemMonitorType.BoxPowerCount:
                        {
                            monitorConfig.HasBoxPower = para.ReadEnable;
                            // Same mode rule again, giving the box power count in quantity mode.
                            if (para.ParameterModel == ParameterConfigMode.QuantityMode)
                            {
                                monitorConfig.HasSepMonitorPower = false;
                                monitorConfig.BoxPowerCount = para.GeneralExtendedValue;
                            }
                            else if (para.ParameterModel == ParameterConfigMode.AdvanceMode)
                            {
                                monitorConfig.HasSepMonitorPower = true;
                            }
                            break;
                        }

                    //智能模块
                    case SystemMonitorType.SmartModule:
                        {
                            monitorConfig.HasSamrtModule = para.ReadEnable;
                            break;
                        }
                    //智能模块电压
                    case SystemMonitorType.SmartModuleVoltage:
                        {
                            monitorConfig.HasModuleVoltage = para.ReadEnable;
                            break;
                        }

                    //监控模块绕组温度 
                    case SystemMonitorType.ModuleWindingTemperature:
                    //调光模式
                    case SystemMonitorType.DimmingMode:
                        {
                            // Winding temperature and dimming mode both fill the single HasWinding
                            // flag. The write path stores that flag under only one of the two
                            // types, chosen by whether a monitor card or a smart module is set.
                            monitorConfig.HasWinding = para.ReadEnable;
                            break;
                        }
                }
            }
            return monitorConfig;
        }

        /// <summary>
        /// 设置监控配置信息数据
        /// </summary>
        /// <param name="monitorConfig"></param>
        /// <param name="screenAddress"></param>
        /// <returns></returns>
        public bool SetMonitorItemConfig(MonitorItemConfig monitorConfig, ScreenAddress screenAddress)
        {
            // Any exception from building or saving the config becomes a false result.
            try
            {
                // Passing true lets monitorConfig's advance-mode lists replace the stored ones for
                // this screen.
                MonitorReadTypeConfig monitorReadTypeConfig = GetMonitorReadTypeConfig(monitorConfig, screenAddress, true);

                return GetManagerService().SaveMonitorReadTypeConfig(monitorReadTypeConfig);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the same flags to several screens in one service call. Only the screen for which
        /// screenAddress == currentScreen is true receives monitorConfig's advance-mode lists. The
        /// others keep their stored lists and, where separate monitoring is chosen, their stored
        /// mode.
        /// </summary>
        public bool SetMonitorItemConfig(MonitorItemConfig monitorConfig, List<ScreenAddress> addressList, ScreenAddress currentScreen)
        {
            try
            {

                List<MonitorReadTypeConfig> monitorReadTypeConfigList = new List<MonitorReadTypeConfig>();

                foreach (ScreenAddress screenAddress in addressList)
                {
                    // For example, with three addresses where the second equals currentScreen, the
                    // calls pass false, true, false.
                    var monitorReadTypeConfig = GetMonitorReadTypeConfig(monitorConfig, screenAddress, screenAddress == currentScreen);
                    monitorReadTypeConfigList.Add(monitorReadTypeConfig);
                }
                return GetManagerService().SaveMonitorReadTypeConfigs(monitorReadTypeConfigList);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Merges monitorConfig into the stored table of one screen. Entries for types not set here
        /// stay untouched, and each set type is found or appended, so repeated saves add no
        /// duplicates. isCurrentScreen guards every write of AdvanceExtendedConfigs, since those
        /// lists describe the cards of a particular screen.
        /// </summary>
        private MonitorReadTypeConfig GetMonitorReadTypeConfig(MonitorItemConfig monitorConfig, ScreenAddress screenAddress, bool isCurrentScreen = true)
        {
            // A null result means no stored config yet, so a new one is started.
            MonitorReadTypeConfig monitorReadTypeConfig = GetManagerService().GetMonitorReadTypeConfig(screenAddress) ?? new MonitorReadTypeConfig();
            // The address is always reset, so a newly created config is tied to the requested
            // screen.
            monitorReadTypeConfig.Address = screenAddress;
            // A stored config may have a null table; GetParameterConfig needs a list it can search
            // and append to.
            if (monitorReadTypeConfig.ConfigTable == null)
            {
                monitorReadTypeConfig.ConfigTable = new List<ParameterConfig>();
            }
            monitorReadTypeConfig.Time = DateTime.Now;
            // The monitor card always uses advance mode, but its card list is replaced only for
            // the current screen. Other screens keep the list they had, or none if the entry is
            // new.
            ParameterConfig para = GetParameterConfig(SystemMonitorType.MonitorCard, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.MonitorCard;
            para.ReadEnable = monitorConfig.HasMonitorCard;
            para.ParameterModel = ParameterConfigMode.AdvanceMode;
            if (isCurrentScreen)
            {
                para.AdvanceExtendedConfigs = monitorConfig.SepMCConfig;
            }

            para = GetParameterConfig(SystemMonitorType.MonitorHub, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.MonitorHub;
            para.ReadEnable = monitorConfig.HasMonitorHub;
            para.ParameterModel = ParameterConfigMode.Other;

            para = GetParameterConfig(SystemMonitorType.SmartModule, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.SmartModule;
            para.ReadEnable = monitorConfig.HasSamrtModule;
            para.ParameterModel = ParameterConfigMode.Other;

            // ModuleTemperatureII follows the module-temperature flag, and SmartModuleTemperature
            // below follows the smart-module flag; neither has a field of its own in
            // MonitorItemConfig.
            para = GetParameterConfig(SystemMonitorType.ModuleTemperatureII, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.ModuleTemperatureII;
            para.ReadEnable = monitorConfig.HasModuleTempurature;
            para.ParameterModel = ParameterConfigMode.Other;

            para = GetParameterConfig(SystemMonitorType.SmartModuleTemperature, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.SmartModuleTemperature;
            para.ReadEnable = monitorConfig.HasSamrtModule;
            para.ParameterModel = ParameterConfigMode.Other;

            para = GetParameterConfig(SystemMonitorType.BoxDoorSensor, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.BoxDoorSensor;
            para.ReadEnable = monitorConfig.HasBoxDoor;
            para.ParameterModel = ParameterConfigMode.Other;

            para = GetParameterConfig(SystemMonitorType.SmokeSensor, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.SmokeSensor;
            para.ReadEnable = monitorConfig.HasSmoke;
            // Smoke and humidity keep advance mode if SetSeniorInfo stored one, so their per-card
            // lists survive a flag save; otherwise they are set to Other.
            if (para.ParameterModel != ParameterConfigMode.AdvanceMode)
                para.ParameterModel = ParameterConfigMode.Other;

            para = GetParameterConfig(SystemMonitorType.BoxHumiture, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.BoxHumiture;
            para.ReadEnable = monitorConfig.HasBoxHumidity;
            if (para.ParameterModel != ParameterConfigMode.AdvanceMode)
                para.ParameterModel = ParameterConfigMode.Other;

            para = GetParameterConfig(SystemMonitorType.FanCount, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.FanCount;
            para.ReadEnable = monitorConfig.HasFans;
            // Without separate monitoring, one fan count applies in quantity mode. With it,
            // non-current screens keep their stored mode and list; saving to three screens with
            // HasSepMonitorFans true switches only the current one to advance mode.
            if (!monitorConfig.HasSepMonitorFans)
            {
                para.ParameterModel = ParameterConfigMode.QuantityMode;
                para.GeneralExtendedValue = monitorConfig.FansCount;
            }
            else
            {
                if (isCurrentScreen)
                {
                    para.ParameterModel = ParameterConfigMode.AdvanceMode;
                    para.AdvanceExtendedConfigs = monitorConfig.SepFansConfig;
                }
            }

            para = GetParameterConfig(SystemMonitorType.BoxPowerCount, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.BoxPowerCount;
            para.ReadEnable = monitorConfig.HasBoxPower;
            // Same rule as fans, using BoxPowerCount and SepPowerConfig.
            if (!monitorConfig.HasSepMonitorPower)
            {
                para.ParameterModel = ParameterConfigMode.QuantityMode;
                para.GeneralExtendedValue = monitorConfig.BoxPowerCount;

            }
            else
            {
                if (isCurrentScreen)
                {
                    para.ParameterModel = ParameterConfigMode.AdvanceMode;
                    para.AdvanceExtendedConfigs = monitorConfig.SepPowerConfig;
                }
            }
            //绕组温度与调光模式
            if (monitorConfig.HasMonitorCard)
            {
                // With a monitor card, HasWinding is stored as winding temperature and any
                // dimming-mode entry is dropped. The monitor card takes precedence when both a
                // card and a smart module are set.
                para = GetParameterConfig(SystemMonitorType.ModuleWindingTemperature, monitorReadTypeConfig.ConfigTable);
                para.ReadType = SystemMonitorType.ModuleWindingTemperature;
                para.ReadEnable = monitorConfig.HasWinding;
                para.ParameterModel = ParameterConfigMode.Other;

                var dimmingConfig = monitorReadTypeConfig.ConfigTable.Find(c => c.ReadType == SystemMonitorType.DimmingMode);
                if (dimmingConfig != null)
                {
                    monitorReadTypeConfig.ConfigTable.Remove(dimmingConfig);
                }
            }
            else if (monitorConfig.HasSamrtModule)
            {
                // With a smart module but no monitor card, the same flag is stored as dimming
                // mode, and any winding entry is dropped.
                para = GetParameterConfig(SystemMonitorType.DimmingMode, monitorReadTypeConfig.ConfigTable);
                para.ReadType = SystemMonitorType.DimmingMode;
                para.ReadEnable = monitorConfig.HasWinding;
                para.ParameterModel = ParameterConfigMode.Other;

                var windConfig = monitorReadTypeConfig.ConfigTable.Find(c => c.ReadType == SystemMonitorType.ModuleWindingTemperature);
                if (windConfig != null)
                {
                    monitorReadTypeConfig.ConfigTable.Remove(windConfig);
                }
            }
            else
            {
                // With neither, both entries are removed so the table keeps no leftover value for
                // either type.
                var f = monitorReadTypeConfig.ConfigTable.Find(c => c.ReadType == SystemMonitorType.DimmingMode);
                if (f != null)
                {
                    monitorReadTypeConfig.ConfigTable.Remove(f);
                }
                f = monitorReadTypeConfig.ConfigTable.Find(c => c.ReadType == SystemMonitorType.ModuleWindingTemperature);
                if (f != null)
                {
                    monitorReadTypeConfig.ConfigTable.Remove(f);
                }
            }
            
            // These entries are set after the branch above, so they are updated whatever the card
            // choice was.
            para = GetParameterConfig(SystemMonitorType.SmartModuleVoltage, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.SmartModuleVoltage;
            para.ReadEnable = monitorConfig.HasModuleVoltage;
            para.ParameterModel = ParameterConfigMode.Other;

            para = GetParameterConfig(SystemMonitorType.ModuleTemperature, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.ModuleTemperature;
            para.ReadEnable = monitorConfig.HasModuleTempurature;
            para.ParameterModel = ParameterConfigMode.Other;

            para = GetParameterConfig(SystemMonitorType.RevCountI, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.RevCountI;
            para.ReadEnable = monitorConfig.HasDoubleRcvBackup;
            para.ParameterModel = ParameterConfigMode.Other;

            // Backup power follows the fan rule, using PowerBackupCount and SepPowerBackupConfig.
            para = GetParameterConfig(SystemMonitorType.PowerCount, monitorReadTypeConfig.ConfigTable);
            para.ReadType = SystemMonitorType.PowerCount;
            para.ReadEnable = monitorConfig.HasMultipPower;
            if (!monitorConfig.HasSepMonitorPowerBackup)
            {
                para.ParameterModel = ParameterConfigMode.QuantityMode;
                para.GeneralExtendedValue = monitorConfig.PowerBackupCount;
            }
            else
            {
                if (isCurrentScreen)
                {
                    para.ParameterModel = ParameterConfigMode.AdvanceMode;
                    para.AdvanceExtendedConfigs = monitorConfig.SepPowerBackupConfig;
                }
            }

            // Nothing is saved here; the public setters pass this result to the service.
            return monitorReadTypeConfig;
        }

        #region 

        /// <summary>
        /// Returns the first entry of the given type, or appends an empty one and returns that, so
        /// callers must set ReadType on the result. If the table holds duplicates, only the first
        /// match is updated.
        /// </summary>
        private ParameterConfig GetParameterConfig(SystemMonitorType ReadType, List<ParameterConfig> ConfigTable)
        {
            var para = ConfigTable.Find(c => c.ReadType == ReadType);
            if (para == null)
            {
                para = new ParameterConfig();
                ConfigTable.Add(para);
            }
            return para;
        }

        #endregion

        /// <summary>
        /// 设置高级模式保存信息
        /// </summary>
        /// <param name="rectangleList">保存信息的列表</param>
        /// <param name="screenAddress">主模块地址</param>
        /// <param name="type">需要保存的类型(烟感状态或者湿度)</param>
        /// <returns></returns>
        public bool SetSeniorInfo(List<RectangleItem> rectangleList, ScreenAddress screenAddress, SystemMonitorType type)
        {
            // A null result means no stored config yet, so a new one is started.
            MonitorReadTypeConfig monitorReadTypeConfig = GetManagerService().GetMonitorReadTypeConfig(screenAddress) ?? new MonitorReadTypeConfig { Address = screenAddress };
            // Unlike the flag save, an existing config keeps its stored address; Address is set
            // only on a newly created one.
            if (monitorReadTypeConfig.ConfigTable == null)
            {
                monitorReadTypeConfig.ConfigTable = new List<ParameterConfig>();
            }
            monitorReadTypeConfig.Time = DateTime.Now;
            // Only the entry for type is touched. It is switched to advance mode and its list is
            // rebuilt from scratch, so a null or empty rectangleList leaves an empty list instead
            // of the old one. ReadEnable keeps its stored value, or the default on a new entry.
            ParameterConfig para = GetParameterConfig(type, monitorReadTypeConfig.ConfigTable);
            para.ReadType = type;
            para.ParameterModel = ParameterConfigMode.AdvanceMode;
            para.AdvanceExtendedConfigs = new List<ParameterAdvanceExtended>();
            for (int i = 0; i < rectangleList?.Count; i++)
            {
                ParameterAdvanceExtended parameterAdvanceExtended = new ParameterAdvanceExtended();

                // MointorCount goes through Convert.ToInt32, so a non-numeric string throws and
                // nothing is saved.
                parameterAdvanceExtended.ParameterValues = new List<int> { Convert.ToInt32(rectangleList[i].MointorCount) };
                // Sender 1, port 2 and connect 3 give "1-2-3"; GetSeniorInfo splits on the dash to
                // recover the three indexes.
                parameterAdvanceExtended.ReceiveCardId = string.Format("{0}-{1}-{2}", rectangleList[i].SenderIndex.ToString(), rectangleList[i].PortIndex.ToString(),rectangleList[i].ConnectIndex.ToString());
                para.AdvanceExtendedConfigs.Add(parameterAdvanceExtended);
            }
            // Exceptions are not caught here, so conversion or save errors reach the caller.
            return GetManagerService().SaveMonitorReadTypeConfig(monitorReadTypeConfig);
        }

        /// <summary>
        /// 获取高级模式保存信息
        /// </summary>
        /// <param name="screenAddress">主模块地址</param>
        /// <param name="type">湿度或烟感状态</param>
        /// <returns></returns>
        public List<RectangleItem> GetSeniorInfo(ScreenAddress screenAddress, SystemMonitorType type)
        {
            // An empty list is returned when no config is stored, when there is no entry for type,
            // or when that entry is not in advance mode or has no list.
            List<RectangleItem> rectangleItemList = new List<RectangleItem>();
            MonitorReadTypeConfig monitorReadTypeConfig = GetManagerService().GetMonitorReadTypeConfig(screenAddress);
            if (monitorReadTypeConfig == null)
                return rectangleItemList;
            if (monitorReadTypeConfig.ConfigTable.Count == 0)
                return rectangleItemList;
            // Only the first entry of the given type is read; the break ends the scan whether or
            // not it produced items.
            foreach (ParameterConfig para in monitorReadTypeConfig.ConfigTable)
            {
                if (para.ReadType == type)
                {
                    if (para.ParameterModel == ParameterConfigMode.AdvanceMode && para.AdvanceExtendedConfigs?.Count > 0)
                    {
                        for (int i = 0; i < para.AdvanceExtendedConfigs?.Count; i++)
                        {
                            RectangleItem rectangleItem = new RectangleItem();
                            // Reverses the id format written by SetSeniorInfo and ToParameterList;
                            // an id with fewer than three parts throws.
                            string[] recIdInfo = para.AdvanceExtendedConfigs[i].ReceiveCardId.Split('-');
                            rectangleItem.SenderIndex = Convert.ToInt32(recIdInfo[0]);
                            rectangleItem.PortIndex = Convert.ToInt32(recIdInfo[1]);
                            rectangleItem.ConnectIndex = Convert.ToInt32(recIdInfo[2]);
                            // Only the first parameter value is read, matching the single value
                            // written for each card.
                            rectangleItem.MointorCount = para.AdvanceExtendedConfigs[i].ParameterValues[0].ToString();
                            rectangleItemList.Add(rectangleItem);
                        }

                    }
                    break;
                }
            }
            return rectangleItemList;
        }
    }
}
