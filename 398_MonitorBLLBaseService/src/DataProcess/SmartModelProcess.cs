/*
 * Converts a scan board's smart-module reading into lists of per-module monitor items, grouped by
 * monitor type. Process walks ModuleInfoList by index and pairs each module with the flash
 * topology entry at the same index to build its location. For each monitor type that IsFindMonitor
 * accepts, it appends one item per module through AddSmartModelMonitorItem. Row-line flat-cable
 * status also needs the screen's fixed info, fetched once per call through the IScreenFixInfoGet
 * service, and is decoded by SmartModelFlatCableStatusHelper. IsSameFlashModel gives a yes/no
 * answer from the work-state parameter configuration.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Monitor;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;
using SyveTra.GigabitSystem.Common;
using MuduleRowLineStatus = SyveTra.GigabitSystem.Monitor.OneModuleErrorInfo;
using SyveTra.LCTServerBaseProxy;

namespace Monitor.BLL.BaseService.DataProcess
{
    internal class SmartModelProcess : MonitorProcess
    {
        /// <summary>
        /// Resolved once from the container in the constructor and reused by every Process call.
        /// </summary>
        private IScreenFixInfoGet _fixGet;

        public SmartModelProcess(MonitorReadTypeConfig config)
            : base(config)
	    {
            _fixGet = Monitor.Ioc.Ioc.Get<IScreenFixInfoGet>();
	    }

        /// <summary>
        /// Creates the list the first time a monitor type appears and appends after that, so items
        /// keep module order within each type.
        /// </summary>
        private void AddSmartModelMonitorItem(Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> result,SmartModelMonitorItem monitorItem)
        {
            if (result.ContainsKey(monitorItem.MonitorType))
            {
                result[monitorItem.MonitorType].Add(monitorItem);
            }
            else
            {
                result.Add(monitorItem.MonitorType, new List<SmartModelMonitorItem>() { monitorItem });
            }
        }

        public Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> Process(ScanBDSmartModelState state, ScanBDReadAddressInfo address)
        {
            Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> result = new Dictionary<SystemMonitorType, List<SmartModelMonitorItem>>();
            // A missing state or module list gives an empty dictionary, never null, so callers can
            // iterate the result directly.
            if (state == null || state.ModuleInfoList == null)
            {
                return result;
            }
            ReadResultStateType readResult = ReadResultStateType.ReadComplate;
            if (state.Result == MonitorReadResult.Timeout)
            {
                readResult = ReadResultStateType.ReadFail;
            }
            else if (state.Result == MonitorReadResult.Abort)
            {
                readResult = ReadResultStateType.ReadFail;
            }
            #region 行线盘互查引接状态获取配置参数

            ScreenFixInfo screenFixInfo =null;
            // The fixed info is looked up once before the loop, keyed by _config.Address, and only
            // when flat-cable status is wanted; otherwise it stays null.
            if (IsFindMonitor(SystemMonitorType.SmartModelFlatCableStatus))
            {
                // 获取扫描板配置信息 
                screenFixInfo = _fixGet.GetScreenDefineFixInfo(_config.Address);
            }
            #endregion
            
            // i is both the module index and the topology index. Null modules are skipped but i
            // still advances, which keeps later modules aligned with their topology entries.
            for (int i = 0; i < state.ModuleInfoList.Count; i++)
            {
                OneModuleInfo moduleState = state.ModuleInfoList[i];
                if (moduleState == null)
                {
                    continue;
                }
                // 初始化模组位置信息
                SmartModelMonitorItem.SmartModelLocationInfo locationInfo = new SmartModelMonitorItem.SmartModelLocationInfo();
                // If the topology list is shorter than the module list, or the entry is null, the
                // module keeps the default location created above.
                if (state.FlashPTopology != null && state.FlashPTopology.FlashTopologyAndMeaasges != null && state.FlashPTopology.FlashTopologyAndMeaasges.Count > i)
                {
                    FlashTopologyAndMeaasge flashTp = state.FlashPTopology.FlashTopologyAndMeaasges[i];
                    if (flashTp != null)
                    {
                        locationInfo = new SmartModelMonitorItem.SmartModelLocationInfo()
                                           {
                                               StartX = flashTp.StartXOfThisFlash,
                                               StartY = flashTp.StartYOfThisFlash,
                                               PixelCols = flashTp.PixelColsOfThisFlash,
                                               PixelRows = flashTp.PixelRowsOfThisFlash,
                                               SerialNumOfThisBus = flashTp.SerialNumOfThisBus,
                                               FlashSerialNumOnThisBus = flashTp.FlashSerialNumOnThisBus,
                                               ThisFlashExist = flashTp.ThisFlashExist,
                                               TotalFlashCascadedOnThisBus = flashTp.TotalFlashCascadedOnThisBus,
                                               GroupNumInModule = flashTp.GroupNumInModule
                                           };
                    }
                }

                // 模组工作状态
                if (IsFindMonitor(SystemMonitorType.SmartModelWorkState))
                {
                    var workStatus = new SmartModelWorkStatus()
                    {
                        WorkState = moduleState.IsConnectModule ? DeviceWorkStateType.Connected : DeviceWorkStateType.Disconnected,
                        LocationInfo = locationInfo,
                        ReadResultState = readResult
                    };
                    AddSmartModelMonitorItem(result, workStatus);
                }

                // 电源电压
                if (IsFindMonitor(SystemMonitorType.SmartModelVoltage))
                {
                    var voltage = new SmartModelVoltage()
                                      {
                                          Value = new VoltageValue()
                                                      {
                                                          IsValid = moduleState.PowerInfo.IsValid,
                                                          Value = moduleState.PowerInfo.Value,
                                                      },
                                          LocationInfo = locationInfo,
                                          ReadResultState = readResult
                                      };
                    AddSmartModelMonitorItem(result, voltage);
                }

                // 最高温度
                if (IsFindMonitor(SystemMonitorType.SmartModelTemperature))
                {
                    var temperature = new SmartModelTemperature()
                    {
                        Value = new TemperatureValue()
                        {
                            IsValid = moduleState.TemperInfo.IsValid,
                            Value = moduleState.TemperInfo.Value,
                        },
                        LocationInfo = locationInfo,
                        ReadResultState = readResult
                    };
                    AddSmartModelMonitorItem(result, temperature);
                }

                // 工作时间
                if (IsFindMonitor(SystemMonitorType.SmartModelWorkTime))
                {
                    var worktime = new SmartModelWorkTime()
                    {
                        WorkTime = moduleState.WorkTime,
                        LocationInfo = locationInfo,
                        ReadResultState = readResult
                    };
                    AddSmartModelMonitorItem(result, worktime);
                }

                // 行线盘互查引接状态
                if (IsFindMonitor(SystemMonitorType.SmartModelFlatCableStatus))
                {
                    // Without the scan board property or its standard LED module property, no
                    // flat-cable item is produced for any module.
                    if (screenFixInfo != null && screenFixInfo.Property != null && screenFixInfo.Property.StandardLedModuleProp != null)
                    {
                        var environment = new GetMuduleRowLineStatusEnvironment()
                                              {
                                                  DecodeType = screenFixInfo.Property.StandardLedModuleProp.DecType,
                                                  ScanMode = screenFixInfo.Property.StandardLedModuleProp.ScanType
                                              };
                        // The module's index is passed along with the decode and scan types. A
                        // null result means no item for that module, so this list can be shorter
                        // than the other lists.
                        MuduleRowLineStatus status = SmartModelFlatCableStatusHelper.GetMuduleRowLineStatus(moduleState, i, environment);
                        if (status != null)
                        {
                            var item = new SmartModelFlatCableStatus()
                            {
                                MuduleRowLineStatus = status,
                                LocationInfo = locationInfo,
                                ReadResultState = readResult
                            };
                            AddSmartModelMonitorItem(result, item);
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// 判断智能模组是否为同款模式：新参数模式或扩展参数为0时为同款模式。
        /// </summary>
        /// <returns></returns>
        private bool IsSameFlashModel()
        {
            // Example: an old-style config with GeneralExtendedValue 2 gives false, while any
            // NewModel config gives true whatever its extended value.
            MonitorReadTypeConfig.ParameterConfig config = this.GetMonitorParam(SystemMonitorType.SmartModelWorkState);
            if (config.ParameterModel == MonitorReadTypeConfig.ParameterConfigMode.NewModel)
            {
                return true;
            }
            else
            {
                if (config.GeneralExtendedValue == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }  
    }

    /// <summary>
    /// 行线盘互查引接状态辅助 
    /// </summary>
    internal class GetMuduleRowLineStatusEnvironment
    {
        /// <summary>
        /// 解码类型
        /// </summary>
        public DecodeType DecodeType { get; set; }
      
        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanMode { get; set; }
    }
}
