/*
 * Translates between a screen's stored alarm configuration and the flat ConfigAlarm view model.
 * GetAlarmInfo loads the configuration from the container-resolved SystemConfigService and copies
 * selected threshold rule values into view fields. SetAlarm does the reverse, writing the view
 * fields back into the same rule objects, and both save methods call it before persisting. Each
 * view field is identified by a monitor type, an alarm level and a comparison operator, and
 * GetData or SetData locates it in the parameter's threshold table.
 */
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.ConfigCenter;
using System;
using System.Collections.Generic;
using Monitor.BLL.Common;
using Monitor.View.Mode;
using Monitor.Rule;

namespace Monitor.View.DataConvert.Config
{
    /// <summary>
    /// 报警数据
    /// </summary>
    public class AlarmDataCovert
    {
        private SystemConfigService GetManagerService()
        {
            // The service is resolved from the container on every call rather than kept in a
            // field.
            return Ioc.Ioc.Get<SystemConfigService>();
        }

        public ConfigAlarm GetAlarmInfo(ScreenAddress address)
        {
            var result = new ConfigAlarm();
            result.AlarmCfg = GetManagerService().GetAlarmConfig(address);
            // A missing configuration or an empty parameter list yields null instead of an empty
            // ConfigAlarm, so callers must check for null before reading fields.
            if (result.AlarmCfg != null && result.AlarmCfg.AlarmParameters != null && result.AlarmCfg.AlarmParameters.Count > 0)
            {
                var alarmParameter1 = result.AlarmCfg.AlarmParameters.Find(c => c.ReadType == SystemMonitorType.ApuCabinetTemperature);
                // A field is assigned only when its rule exists, so absent rules leave the
                // ConfigAlarm default in place. GetData runs once for the check and again for the
                // conversion.
                if (GetData(alarmParameter1, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterThan) != null)
                {
                    result.Temperature = Convert.ToDouble(GetData(alarmParameter1, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterThan));
                }
                var alarmParameter2 = result.AlarmCfg.AlarmParameters.Find(c => c.ReadType == SystemMonitorType.FansExceptionsCount);
                if (GetData(alarmParameter2, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterOrEqualThan) != null)
                {
                    result.Fan = Convert.ToInt32(GetData(alarmParameter2, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterOrEqualThan));
                }
                // OutputPower feeds four fields. HIGH with GreaterThan becomes LowAlarmPower, HIGH
                // with GreaterOrEqualThan becomes HighAlarmPower, LOW with GreaterOrEqualThan
                // becomes LowFaultPower, and LOW with GreaterThan becomes HighFaultPower. SetAlarm
                // uses the same pairs so the values round-trip.
                var alarmParameter3 = result.AlarmCfg.AlarmParameters.Find(c => c.ReadType == SystemMonitorType.OutputPower);
                if (GetData(alarmParameter3, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterThan) != null)
                {
                    result.LowAlarmPower = Convert.ToDouble(GetData(alarmParameter3, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterThan));
                }
                if (GetData(alarmParameter3, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterOrEqualThan) != null)
                {
                    result.HighAlarmPower = Convert.ToDouble(GetData(alarmParameter3, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterOrEqualThan));
                }
                if (GetData(alarmParameter3, AlarmConfig.AlarmLevel.LOW, Operator.GreaterOrEqualThan) != null)
                {
                    result.LowFaultPower = Convert.ToDouble(GetData(alarmParameter3, AlarmConfig.AlarmLevel.LOW, Operator.GreaterOrEqualThan));
                }
                if (GetData(alarmParameter3, AlarmConfig.AlarmLevel.LOW, Operator.GreaterThan) != null)
                {
                    result.HighFaultPower = Convert.ToDouble(GetData(alarmParameter3, AlarmConfig.AlarmLevel.LOW, Operator.GreaterThan));
                }
            }
            else
            {
                return null;
            }
            return result;
        }

        public bool SetConfigAlarm(ConfigAlarm configAlarm)
        {
            // The view fields are written into the rule objects of configAlarm.AlarmCfg in place
            // before saving. A null model or a null AlarmCfg returns false without calling the
            // service.
            SetAlarm(ref configAlarm);
            if (configAlarm == null || configAlarm.AlarmCfg == null)
            {
                return false;
            }
            return GetManagerService().SaveAlarmConfig(configAlarm.AlarmCfg);
        }

        public bool SetConfigListAlarm(ConfigAlarm configAlarm, List<ScreenAddress> addressList)
        {
            SetAlarm(ref configAlarm);
            if (configAlarm == null || configAlarm.AlarmCfg == null)
            {
                return false;
            }
            var configList = new List<AlarmConfig>();
            // addressList must be non-null. Each address gets a Clone of the already-updated
            // configuration with its Address replaced, and all copies are saved in one
            // SaveAlarmConfigs call. An empty list passes an empty list to the service.
            for (int i = 0; i < addressList.Count; i++)
            {
                var newConfig = new AlarmConfig();
                newConfig = (AlarmConfig)configAlarm.AlarmCfg.Clone();
                newConfig.Address = addressList[i];
                configList.Add(newConfig);
            }
            return GetManagerService().SaveAlarmConfigs(configList);

        }


        /// <summary>
        /// Returns without change for a null model or a null AlarmCfg. AlarmParameters itself must
        /// be non-null here. Fields whose parameter or rule is missing are dropped silently by
        /// SetData.
        /// </summary>
        public void SetAlarm(ref ConfigAlarm configAlarm)
        {
            if (configAlarm == null || configAlarm.AlarmCfg == null)
            {
                return;
            }
            var alarmParameter1 = configAlarm.AlarmCfg.AlarmParameters.Find(c => c.ReadType == SystemMonitorType.ApuCabinetTemperature);
            SetData(alarmParameter1, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterThan, configAlarm.Temperature);
            var alarmParameter2 = configAlarm.AlarmCfg.AlarmParameters.Find(c => c.ReadType == SystemMonitorType.FansExceptionsCount);
            SetData(alarmParameter2, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterOrEqualThan, configAlarm.Fan);
            var alarmParameter3 = configAlarm.AlarmCfg.AlarmParameters.Find(c => c.ReadType == SystemMonitorType.OutputPower);
            SetData(alarmParameter3, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterThan, configAlarm.LowAlarmPower);
            SetData(alarmParameter3, AlarmConfig.AlarmLevel.HIGH, Operator.GreaterOrEqualThan, configAlarm.HighAlarmPower);
            SetData(alarmParameter3, AlarmConfig.AlarmLevel.LOW, Operator.GreaterOrEqualThan, configAlarm.LowFaultPower);
            SetData(alarmParameter3, AlarmConfig.AlarmLevel.LOW, Operator.GreaterThan, configAlarm.HighFaultPower);
        }


        /// <summary>
        /// Returns the Value of the first rule under alarmLevel whose Operator equals oper. It
        /// returns null when the parameter, table, level or rule is absent, so a rule whose Value
        /// is null reads the same as a missing one.
        /// </summary>
        private object GetData(AlarmConfig.AlarmParameter parameter, AlarmConfig.AlarmLevel alarmLevel, Operator oper)
        {
            if (parameter != null && parameter.ThresholdTable != null)
            {
                if (parameter.ThresholdTable.ContainsKey(alarmLevel))
                {
                    foreach (var item in parameter.ThresholdTable[alarmLevel].Rules)
                    {
                        if (item.Operator == oper)
                        {
                            return item.Value;

                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike GetData, this overwrites every matching rule, not only the first. No rule is
        /// created when none matches.
        /// </summary>
        private void SetData(AlarmConfig.AlarmParameter parameter, AlarmConfig.AlarmLevel alarmLevel, Operator oper, object value)
        {
            if (parameter != null && parameter.ThresholdTable != null)
            {
                if (parameter.ThresholdTable.ContainsKey(alarmLevel))
                {
                    foreach (var item in parameter.ThresholdTable[alarmLevel].Rules)
                    {
                        if (item.Operator == oper)
                        {
                            item.Value = value;

                        }
                    }
                }
            }
        }

    }
}
