/*
 * Keeps alarm counters for screen monitoring as unsigned 32-bit fields that start at zero. CopyTo
 * overwrites each counter of another MonitorErrData with this object's values and reports false
 * for null or any other type. Clone builds a fresh instance through CopyTo. Because every field is
 * a value type, a copy shares nothing with its source.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 屏体监控中用到的报警的计数和显示
    /// </summary>
    [Serializable()]
    public class MonitorErrData : ICopy, ICloneable
    {
        /// <summary>
        /// 扫描卡工作状态错误的次数统计
        /// </summary>
        public uint SBStatusErrCount = 0;
        /// <summary>
        /// 烟雾报警的次数统计
        /// </summary>
        public uint SmokeAlarmCount = 0;
        /// <summary>
        /// 温度报警次数统计
        /// </summary>
        public uint TemperatureAlarmCount = 0;
        /// <summary>
        /// 湿度报警次数统计
        /// </summary>
        public uint HumidityAlarmCount = 0;
        /// <summary>
        /// 风扇状态错误的次数统计
        /// </summary>
        public uint FanAlarmSwitchCount = 0;
        /// <summary>
        /// 模组强电电压异常的次数统计
        /// </summary>
        public uint PowerAlarmSwitchCount = 0;
        /// <summary>
        /// 接插件接触不良的次数统计
        /// </summary>
        public uint SoketAlarmCount = 0;
        /// <summary>
        /// 后备电源掉电次数统计
        /// </summary>
        public uint BackPowerAlarmCount = 0;

        /// <summary>
        /// 监控卡状态异常的次数统计
        /// </summary>
        public uint MCStatusErrCount = 0;

        /// <summary>
        /// 内部开关异常的次数统计
        /// </summary>
        public uint GeneralSwitchErrCount = 0;

        /// <summary>
        /// 发送卡DVI接口异常次数统计。
        /// </summary>
        public uint SenderDviExceptionCnt = 0;

        /// <summary>
        /// A uint like the other counters: it cannot go below zero, and in an unchecked context it
        /// wraps to 0 past 4294967295.
        /// </summary>
        public uint SmartModuleStateErrCount = 0;

        /// <summary>
        /// 对当前对象赋值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // The is test is also false for null, so a null argument returns false instead of
            // throwing.
            if (!(obj is MonitorErrData))
            {
                return false;
            }
            MonitorErrData otherObj = (MonitorErrData)obj;
            // All twelve counters are copied here. A new counter field needs a line here too, or
            // copies and clones keep the target's old or default value.
            otherObj.SBStatusErrCount = this.SBStatusErrCount;
            otherObj.SmokeAlarmCount = this.SmokeAlarmCount;
            otherObj.TemperatureAlarmCount = this.TemperatureAlarmCount;
            otherObj.HumidityAlarmCount = this.HumidityAlarmCount;
            otherObj.FanAlarmSwitchCount = this.FanAlarmSwitchCount;
            otherObj.PowerAlarmSwitchCount = this.PowerAlarmSwitchCount;
            otherObj.BackPowerAlarmCount = this.BackPowerAlarmCount;
            otherObj.SoketAlarmCount = this.SoketAlarmCount;
            otherObj.MCStatusErrCount = this.MCStatusErrCount;
            otherObj.GeneralSwitchErrCount = this.GeneralSwitchErrCount;
            otherObj.SenderDviExceptionCnt = this.SenderDviExceptionCnt;
            otherObj.SmartModuleStateErrCount = this.SmartModuleStateErrCount;

            return true;
        }

        /// <summary>
        /// 生成当前对象的克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // CopyTo on a fresh MonitorErrData passes the type check, so Clone returns the new
            // object with every counter copied.
            MonitorErrData cloneObj = new MonitorErrData();
            bool bRet = this.CopyTo(cloneObj);
            if (bRet == false)
            {
                return null;
            }
            return cloneObj;
        }
    }
}
