/*
 * Keeps a set of unsigned error counters for monitoring and lets them be copied between instances.
 * CopyTo writes every counter onto an existing MonitorErrData, and Clone builds a fresh instance
 * and fills it through CopyTo. A counter added to the class must also be added to CopyTo, or
 * copies will keep it at zero.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class MonitorErrData : ICopy, ICloneable
    {
        /// <summary>屏体总体状态错误次数</summary>
        public uint SBStatusErrCount = 0;

        /// <summary>烟雾报警错误次数</summary>
        public uint SmokeAlarmCount = 0;

        /// <summary>温度报警错误次数</summary>
        public uint TemperatureAlarmCount = 0;

        /// <summary>湿度报警错误次数</summary>
        public uint HumidityAlarmCount = 0;

        /// <summary>风扇数据错误次数</summary>
        public uint FanAlarmSwitchCount = 0;

        /// <summary>电源数据错误次数</summary>
        public uint PowerAlarmSwitchCount = 0;

        /// <summary>电源插座个数错误次数</summary>
        public uint SoketAlarmCount = 0;

        /// <summary>背部电源错误次数</summary>
        public uint BackPowerAlarmCount = 0;

        /// <summary>监控卡状态错误次数</summary>
        public uint MCStatusErrCount = 0;

        /// <summary>总开关错误次数</summary>
        public uint GeneralSwitchErrCount = 0;

        /// <summary>发送卡DVI异常次数</summary>
        public uint SenderDviExceptionCnt = 0;

        /// <summary>智能模块状态错误次数</summary>
        public uint SmartModuleStateErrCount = 0;

        /// <summary>
        /// Copy兑现数据
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>bool</returns>
        public bool CopyTo(object obj)
        {
            // The is test is false for null and for any other type, so such input returns false
            // instead of throwing.
            if (!(obj is MonitorErrData))
            {
                return false;
            }

            // The counters are value types, so each assignment copies the number, and later
            // changes to either object stay separate.
            MonitorErrData destObj = (MonitorErrData)obj;
            destObj.SBStatusErrCount = this.SBStatusErrCount;
            destObj.SmokeAlarmCount = this.SmokeAlarmCount;
            destObj.TemperatureAlarmCount = this.TemperatureAlarmCount;
            destObj.HumidityAlarmCount = this.HumidityAlarmCount;
            destObj.FanAlarmSwitchCount = this.FanAlarmSwitchCount;
            destObj.PowerAlarmSwitchCount = this.PowerAlarmSwitchCount;
            destObj.BackPowerAlarmCount = this.BackPowerAlarmCount;
            destObj.SoketAlarmCount = this.SoketAlarmCount;
            destObj.MCStatusErrCount = this.MCStatusErrCount;
            destObj.GeneralSwitchErrCount = this.GeneralSwitchErrCount;
            destObj.SenderDviExceptionCnt = this.SenderDviExceptionCnt;
            destObj.SmartModuleStateErrCount = this.SmartModuleStateErrCount;
            // True means every counter was written; there is no partial copy.
            return true;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>对象</returns>
        public object Clone()
        {
            MonitorErrData destObj = new MonitorErrData();
            // destObj is always a fresh MonitorErrData, so CopyTo returns true here and Clone
            // hands back the filled copy.
            if (!this.CopyTo(destObj))
            {
                return null;
            }
            else
            {
                return destObj;
            }
        }
    }
}
