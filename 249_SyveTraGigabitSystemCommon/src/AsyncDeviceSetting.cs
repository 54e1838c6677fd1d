/*
 * Static wrappers send three kinds of device settings (acquisition, hardware monitoring and spot
 * inspection) for a given serial number. Each one copies this layer's config object into the
 * access-layer type and starts an asynchronous set call on a newly created setter object. The
 * access layer's success and failure callbacks are both turned into a SetConfigResult, and only
 * its IsSucess flag tells the two outcomes apart. Hardware monitoring config goes through a deep
 * copy of its nested tables first. Spot inspection info is already the access-layer type, so it is
 * passed through as is.
 */
using Novc.Platform.DAL.Player.Access.SyveTra.SpotInspection;
using Novc.Platform.DAL.Player.Access.SyveTra.TestScreen;
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Keeps no state between calls, so calls for different devices do not share anything here; the
    /// result arrives later through the handler, not as a return value.
    /// </summary>
    public class AsyncSetConfig
    {
        /// <summary>
        /// 设置采集卡采集设置
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="aconfig"></param>
        /// <param name="setResultHandle"></param>
        public static void SetAcquisitionConfig(string sn, AcquisitionConfig aconfig, Action<SetConfigResult> setResultHandle)
        {
            // The access-layer types are written out in full because this namespace declares its
            // own AcquisitionConfig and HWConfig classes with the same simple names as those
            // access-layer namespaces.
            var param = new Novc.Platform.DAL.Player.Access.SyveTra.AcquisitionConfig.SetAcquisitionConfig();
            // Only these three fields are copied, with no range check, so a DataPeriod of 0 or a
            // negative RetryCount reaches the device exactly as given.
            var info = new Novc.Platform.DAL.Player.Access.SyveTra.AcquisitionConfig.AcquisitionInfo()
            {
                DataPeriod = aconfig.DataPeriod,
                IsAutoRefresh = aconfig.IsAutoRefresh,
                RetryCount = aconfig.RetryCount,
            };
            // The first lambda handles success and the second handles failure. A null handler is
            // checked only when a callback fires, so the request is still sent and its outcome is
            // simply dropped.
            param.SetAcquisitionInfo(sn, info,
                result => { if (setResultHandle != null) setResultHandle(new SetConfigResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }); },
                result => { if (setResultHandle != null) setResultHandle(new SetConfigResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }); });

        }

        /// <summary>
        /// 设置硬件监控参数
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="aconfig"></param>
        /// <param name="setResultHandle"></param>
        public static void SetHWConfig(string sn, HWConfig aconfig, Action<SetConfigResult> setResultHandle)
        {
            // A new setter is created for each call, as in the other two methods.
            var param = new Novc.Platform.DAL.Player.Access.SyveTra.HWConfig.SetHWConfig();
            // The nested monitoring table is deep-copied into access-layer types before sending,
            // because the two layers use different classes with the same shape.
            var info = HWConfigToHWConfigInfo(aconfig);
            param.SetHWConfigInfo(sn, info,
                result => { if (setResultHandle != null) setResultHandle(new SetConfigResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }); },
                result => { if (setResultHandle != null) setResultHandle(new SetConfigResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }); });
        }

        /// <summary>
        /// Builds the access-layer HWConfigInfo field by field. A null or empty ConfigTable becomes
        /// a null table rather than an empty array. Example: two entries, the first with 3 AdvParam
        /// and the second with none, give a 2-element table whose first AdvParam has 3 elements and
        /// whose second is null. Every entry and every AdvParam element is dereferenced, so they
        /// must not be null.
        /// </summary>
        private static Novc.Platform.DAL.Player.Access.SyveTra.HWConfig.HWConfigInfo HWConfigToHWConfigInfo(HWConfig aconfig)
        {

            Novc.Platform.DAL.Player.Access.SyveTra.HWConfig.ParameterMonitoringConfig[] configTable = null;
            // Treats an empty array the same as null, so the device never receives a zero-length
            // table.
            if (aconfig.ConfigTable != null && aconfig.ConfigTable.Length > 0)
            {
                configTable = new Novc.Platform.DAL.Player.Access.SyveTra.HWConfig.ParameterMonitoringConfig[aconfig.ConfigTable.Length];
                for (int i = 0; i < aconfig.ConfigTable.Length; i++)
                {
                    // Declared inside the loop so an entry without extended parameters gets null,
                    // not the array built for the previous entry.
                    Novc.Platform.DAL.Player.Access.SyveTra.HWConfig.ParameterExtendedConfig[] advParam = null;
                    if (aconfig.ConfigTable[i].AdvParam != null && aconfig.ConfigTable[i].AdvParam.Length > 0)
                    {
                        advParam = new Novc.Platform.DAL.Player.Access.SyveTra.HWConfig.ParameterExtendedConfig[aconfig.ConfigTable[i].AdvParam.Length];
                        for (int j = 0; j < aconfig.ConfigTable[i].AdvParam.Length; j++)
                        {
                            advParam[j] = new Novc.Platform.DAL.Player.Access.SyveTra.HWConfig.ParameterExtendedConfig()
                            {
                                ParamContent = aconfig.ConfigTable[i].AdvParam[j].ParamContent,
                                ReceiveCardId = aconfig.ConfigTable[i].AdvParam[j].ReceiveCardId
                            };
                        }
                    }
                    // ConfigType, ParamType and the other scalar values are copied unchanged;
                    // their meaning is left to the device.
                    configTable[i] = new Novc.Platform.DAL.Player.Access.SyveTra.HWConfig.ParameterMonitoringConfig()
                    {
                        AdvParam = advParam,
                        ConfigType = aconfig.ConfigTable[i].ConfigType,
                        GeneralParam = aconfig.ConfigTable[i].GeneralParam,
                        MonitoringEnable = aconfig.ConfigTable[i].MonitoringEnable,
                        ParamType = aconfig.ConfigTable[i].ParamType,
                        ExtendParam = aconfig.ConfigTable[i].ExtendParam
                    };
                }
            }

            // SN comes from aconfig.SN, not from the sn argument of SetHWConfig, so the payload
            // and the call target can name different serial numbers.
            var info = new Novc.Platform.DAL.Player.Access.SyveTra.HWConfig.HWConfigInfo()
            {
                SN = aconfig.SN,
                ConfigTable = configTable,
                MonitoringType = aconfig.MonitoringType
            };
            return info;
        }

        /// <summary>
        /// 设置智能巡检参数
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="aconfig"></param>
        /// <param name="setResultHandle"></param>
        public static void SetSpotInspectionConfig(string sn, SpotInspectionInfo aconfig, Action<SetConfigResult> setResultHandle)
        {
            // SpotInspectionInfo is already the access-layer type, so it is passed by reference
            // with no copy or conversion.
            var param = new Novc.Platform.DAL.Player.Access.SyveTra.SpotInspection.SetSpotInspectionConfig();
            param.SetSpotInspectionInfo(sn, aconfig,
                result => { if (setResultHandle != null) setResultHandle(new SetConfigResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description }); },
                result => { if (setResultHandle != null) setResultHandle(new SetConfigResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description }); });
        }
    }

    /// <summary>
    /// 采集卡采集设置参数
    /// </summary>
    public class AcquisitionConfig
    {
        /// <summary>
        /// 周期（毫秒）
        /// </summary>
        public int DataPeriod { get; set; }

        /// <summary>
        /// 自动刷新
        /// </summary>
        public bool IsAutoRefresh { get; set; }

        /// <summary>
        /// 发送重试次数
        /// </summary>
        public int RetryCount { get; set; }
    }

    /// <summary>
    /// 硬件监控参数设置
    /// </summary>
    public class HWConfig
    {
        /// <summary>
        /// 接收卡序列号
        /// </summary>
        public string SN { get; set; }

        /// <summary>
        /// 监控方式 0网络监控 1接口监控
        /// </summary>
        public byte MonitoringType { get; set; }
        /// <summary>
        /// 监控选项开关，告知驱动当前需要对哪些开启监控,如果某些不配置，则默认不进行监控。
        /// </summary>
        public ParameterMonitoringConfig[] ConfigTable { get; set; }

        /// <summary>
        /// 扩展参数集
        /// </summary>
        public class ParameterExtendedConfig
        {
            /// <summary>
            /// 接收卡ID
            /// </summary>
            public string ReceiveCardId { get; set; }
            /// <summary>
            /// 参数具体数值
            /// </summary>
            public int ParamContent { get; set; }
        }

        /// <summary>
        /// 监控项参数具体含义
        /// </summary>
        public class ParameterMonitoringConfig
        {
            /// <summary>
            /// 监控项类型 
            /// //定义当前参数配置类型：1-通用参数配置2-电压//3-温度//4-扫描//5-BnL重要监控项设置//7-传感器//11-军规设置//
            /// </summary>
            public byte ConfigType { get; set; }

            /// <summary>
            /// 监控开关
            /// </summary>
            public bool MonitoringEnable { get; set; }

            /// <summary>
            /// 参数类型
            /// </summary>
            public byte ParamType { get; set; }

            /// <summary>
            /// 具体参数内容
            /// </summary>
            public int GeneralParam { get; set; }

            /// <summary>
            /// 多卡监控时的监控参数集合
            /// </summary>
            public HWConfig.ParameterExtendedConfig[] AdvParam { get; set; }
            /// <summary>
            /// 扩展参数
            /// </summary>
            public int ExtendParam { get; set; }

        }

    }

    /// <summary>
    /// Adds nothing to ResultBase; it exists so the setting callbacks get their own result type,
    /// filled with Sn, IsSucess, ErrorCode and Description.
    /// </summary>
    public class SetConfigResult : ResultBase
    {

    }
}
