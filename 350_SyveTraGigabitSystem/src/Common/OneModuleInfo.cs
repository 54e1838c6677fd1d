/*
 * Records one module's connection flags, voltage, temperature, work time, TBS readings and raw
 * status bytes. CopyTo overwrites an existing OneModuleInfo with these values and gives the target
 * its own copy of the byte array. Clone creates a new instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class OneModuleInfo : ICopy, ICloneable
    {
        /// <summary>
        /// 模组是否连接
        /// </summary>
        public bool IsConnectModule = false;

        /// <summary>
        /// 模组是否连接TBS
        /// </summary>
        public bool IsConnectModuleTBS { get; set; } = false;

        /// <summary>
        /// 模组电压
        /// </summary>
        public ValueInfo PowerInfo;

        /// <summary>
        /// 模组温度
        /// </summary>
        public ValueInfo TemperInfo;

        /// <summary>
        /// 累计工作时间
        /// </summary>
        public int WorkTime;

        /// <summary>
        /// 模组电压
        /// </summary>
        public ValueInfo PowerInfoTBS { get; set; }

        /// <summary>
        /// 模组温度
        /// </summary>
        public ValueInfo TemperInfoTBS { get; set; }

        /// <summary>
        /// TBS错误结果
        /// </summary>
        public BitErrInfo BitErrInfoTBS { get; set; }

        /// <summary>
        /// 原始模组数据
        /// </summary>
        public byte[] ModuleStatusBytes;

        /// <summary>
        /// copy 自身
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>bool</returns>
        public bool CopyTo(object obj)
        {
            // Null or a different type makes CopyTo return false without touching anything.
            if (!(obj is OneModuleInfo))
            {
                return false;
            }

            OneModuleInfo copyObj = (OneModuleInfo)obj;
            copyObj.IsConnectModule = this.IsConnectModule;
            copyObj.IsConnectModuleTBS = this.IsConnectModuleTBS;
            // ValueInfo is a struct (ScannerMonitorData sets fields on an unassigned ValueInfo
            // local), so these readings are copied by value.
            copyObj.PowerInfo = this.PowerInfo;
            copyObj.TemperInfo = this.TemperInfo;
            copyObj.WorkTime = this.WorkTime;
            copyObj.PowerInfoTBS = this.PowerInfoTBS;
            copyObj.TemperInfoTBS = this.TemperInfoTBS;
            // BitErrInfoTBS is assigned as it is, with no Clone call, unlike the byte array below.
            copyObj.BitErrInfoTBS = this.BitErrInfoTBS;

            // A null source array stays null in the copy rather than becoming an empty array.
            if (ModuleStatusBytes == null)
            {
                copyObj.ModuleStatusBytes = null;
            }
            else
            {
                // Array.Clone makes a new byte array, so editing the copy's status bytes leaves
                // the source unchanged.
                copyObj.ModuleStatusBytes = (byte[])this.ModuleStatusBytes.Clone();
            }
            return true;
        }

        /// <summary>
        /// 复制自身对象
        /// </summary>
        /// <returns>对象</returns>
        public object Clone()
        {
            OneModuleInfo copyObj = new OneModuleInfo();
            if (!this.CopyTo(copyObj))
            {
                return null;
            }
            else
            {
                return copyObj;
            }
        }
    }
}
