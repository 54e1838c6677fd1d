/*
 * Describes one module: its connection flag, power and temperature readings, run time and raw
 * status bytes. CopyTo assigns these onto another OneModuleInfo and clones the status array so the
 * copy holds its own bytes. Clone builds a fresh instance through CopyTo, and ScannerMonitorData
 * uses Clone when it copies its module list.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一个模组的信息
    /// </summary>
    [Serializable()]
    public class OneModuleInfo : ICopy, ICloneable
    {
        /// <summary>
        /// 是否连接有此模组
        /// </summary>
        public bool IsConnectModule = false;

        /// <summary>
        /// 该模组的强电信息
        /// </summary>
        public ValueInfo PowerInfo;
        /// <summary>
        /// 该模组的温度
        /// </summary>
        public ValueInfo TemperInfo;

        /// <summary>
        /// 模组运行时间
        /// </summary>
        public int WorkTime = 0;

        /// <summary>
        /// 模组状态
        /// </summary>
        public byte[] ModuleStatusBytes = null;

        /// <summary>
        /// 对自身对象进行赋值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Null or another type returns false without touching the target.
            if (!(obj is OneModuleInfo))
            {
                return false;
            }
            OneModuleInfo otherObj = (OneModuleInfo)obj;
            otherObj.IsConnectModule = this.IsConnectModule;
            otherObj.PowerInfo = this.PowerInfo;
            otherObj.TemperInfo = this.TemperInfo;
            otherObj.WorkTime = this.WorkTime;
            if (this.ModuleStatusBytes == null)
            {
                otherObj.ModuleStatusBytes = null;
            }
            else
            {
                // Array.Clone makes a new array with the same bytes, so later writes to either
                // object's status bytes don't reach the other. A null array stays null.
                otherObj.ModuleStatusBytes = (byte[])this.ModuleStatusBytes.Clone();
            }

            return true;
        }

        /// <summary>
        /// 生成当前对象的克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            OneModuleInfo cloneObj = new OneModuleInfo();
            bool bRet = this.CopyTo(cloneObj);
            if (bRet == false)
            {
                return null;
            }
            return cloneObj;
        }
    }
}
