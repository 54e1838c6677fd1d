/*
 * Holds the per-group signal flags parsed from scan-board monitoring data and makes deep copies of
 * them. The types nest three levels: a board-wide list of modules, each module's list of group
 * statuses, and each group's control-signal flags on top of its inherited RGB flags. At each
 * level, Clone creates a new instance of the same type and fills it through CopyTo. Each CopyTo
 * builds a new list and clones every element, so a cloned board object shares no list or group
 * object with its source. A null list is copied as null, not as an empty list.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 一组RGB信号行线数据对应的状态
    /// 扫描
    /// </summary>
    public class ModuleOneGroupRGBStatus : OneGroupRGBStatus
    {
        /// <summary>
        /// 使能OE信号状态
        /// </summary>
        public bool IsOEOk = false;

        /// <summary>
        /// LAT信号状态
        /// </summary>
        public bool IsLatchOk = false;

        /// <summary>
        /// DCLK信号状态
        /// </summary>
        public bool IsDCLKOk = false;

        /// <summary>
        /// CTRL信号状态
        /// </summary>
        public bool IsCtrlOk = false;

        /// <summary>
        /// ABCD E信号集合状态
        /// </summary>
        public bool IsABCDOk = false;

        /// <summary>
        /// 对象拷贝
        /// </summary>
        /// <param name="obj">目的类型对象</param>
        /// <returns>true--拷贝成功  false--拷贝失败</returns>
        public bool CopyTo(object obj)
        {
            // The type test accepts this class or a subclass. Any other type, or null, leaves the
            // target untouched and returns false.
            if (!(obj is ModuleOneGroupRGBStatus))
            {
                return false;
            }

            // The inherited RGB flags are copied first through the base class; only the five
            // control-signal flags are copied here.
            base.CopyTo(obj);

            ModuleOneGroupRGBStatus tempObj = (ModuleOneGroupRGBStatus)obj;
            tempObj.IsOEOk = IsOEOk;
            tempObj.IsLatchOk = IsLatchOk;
            tempObj.IsDCLKOk = IsDCLKOk;
            tempObj.IsCtrlOk = IsCtrlOk;
            tempObj.IsABCDOk = IsABCDOk;

            return true;
        }

        /// <summary>
        /// 对象拷贝
        /// </summary>
        /// <returns>拷贝对象</returns>
        public object Clone()
        {
            ModuleOneGroupRGBStatus tempObj = new ModuleOneGroupRGBStatus();
            // The new instance is always of the right type, so the type check in CopyTo passes and
            // a non-null copy comes back.
            if (!this.CopyTo(tempObj))
            {
                return null;
            }
            return tempObj;
        }
    }

    /// <summary>
    /// 一个模块上所有组RGB信号行线数据对应的状态和模块索引信息
    /// </summary>
    public class OneModuleErrorInfo
    {
        /// <summary>
        /// 模块数据块组索引
        /// </summary>
        public int ModuleGroupIndex = -1;

        /// <summary>
        /// 所有组RGB信号行线数据对应的集合
        /// </summary>
        public List<ModuleOneGroupRGBStatus> RGBStatus = null;

        /// <summary>
        /// 对象拷贝
        /// </summary>
        /// <param name="obj">目的类型对象</param>
        /// <returns>true--拷贝成功  false--拷贝失败</returns>
        public bool CopyTo(object obj)
        {
            if (!(obj is OneModuleErrorInfo))
            {
                return false;
            }

            OneModuleErrorInfo tempUnitLineData = (OneModuleErrorInfo)obj;
            tempUnitLineData.ModuleGroupIndex = this.ModuleGroupIndex;
            // Null stays null. A non-null list, even an empty one, becomes a new list, so the
            // target never holds the source's list.
            if (this.RGBStatus == null)
            {
                tempUnitLineData.RGBStatus = null;
            }
            else
            {
                tempUnitLineData.RGBStatus = new List<ModuleOneGroupRGBStatus>();
                for (int i = 0; i < this.RGBStatus.Count; i++)
                {
                    // Each group status is cloned rather than shared, so changing a flag in the
                    // copy leaves the source's groups unchanged.
                    tempUnitLineData.RGBStatus.Add((ModuleOneGroupRGBStatus)this.RGBStatus[i].Clone());
                }
            }

            return true;
        }

        /// <summary>
        /// 对象拷贝
        /// </summary>
        /// <returns>拷贝对象</returns>
        public object Clone()
        {
            OneModuleErrorInfo tempObj = new OneModuleErrorInfo();
            if (!this.CopyTo(tempObj))
            {
                return null;
            }
            return tempObj;
        }
    }

    /// <summary>
    /// 扫描板存储的所有模块行线数据
    /// </summary>
    public class ScanBdAllModuleRowLineStatus
    {
        /// <summary>
        /// 所有模块行线数据
        /// </summary>
        public List<OneModuleErrorInfo> MuduleRowLineStatusList = null;

        /// <summary>
        /// 对象拷贝
        /// </summary>
        /// <param name="obj">目的类型对象</param>
        /// <returns>true--拷贝成功  false--拷贝失败</returns>
        public bool CopyTo(object obj)
        {
            if (!(obj is ScanBdAllModuleRowLineStatus))
            {
                return false;
            }

            ScanBdAllModuleRowLineStatus tempUnitLineData = (ScanBdAllModuleRowLineStatus)obj;
            if (this.MuduleRowLineStatusList == null)
            {
                tempUnitLineData.MuduleRowLineStatusList = null;
            }
            else
            {
                tempUnitLineData.MuduleRowLineStatusList = new List<OneModuleErrorInfo>();
                for (int i = 0; i < this.MuduleRowLineStatusList.Count; i++)
                {
                    // Each module entry is cloned through OneModuleErrorInfo.Clone, which in turn
                    // clones its groups, so the copy is new two lists deep.
                    tempUnitLineData.MuduleRowLineStatusList.Add((OneModuleErrorInfo)this.MuduleRowLineStatusList[i].Clone());
                }
            }

            return true;
        }

        /// <summary>
        /// 对象拷贝
        /// </summary>
        /// <returns>拷贝对象</returns>
        public object Clone()
        {
            ScanBdAllModuleRowLineStatus tempObj = new ScanBdAllModuleRowLineStatus();
            if (!this.CopyTo(tempObj))
            {
                return null;
            }
            return tempObj;
        }
    }
}
