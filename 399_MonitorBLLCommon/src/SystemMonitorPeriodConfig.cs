/*
 * Holds the refresh-period settings: period type, refresh period, error-read count and the list of
 * cycles. Each instance gets the same fixed Key and its creation time. Equals compares the three
 * scalar settings and then the cycle lists element by element in order. Time and Key take no part
 * in the comparison, and CompareTo only reports whether two configs are equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// LED显示屏定时刷新周期配置类
    /// </summary>
    public class SystemMonitorPeriodConfig : ConfigBase
    {          
        /// <summary>
        /// 间隔类型
        /// </summary>
        public MonitorPeriodType PeriodType { get; set; }

        /// <summary>
        /// 刷新周期
        /// </summary>
        public int RefreshPeriod { get; set; }
    
        /// <summary>
        /// 设置界面支持的周期列表
        /// </summary>
        public List<CycleConfig> CycleConfigs { get; set; }

        ///<summary>
        /// 错误读取次数 
        ///</summary>
        public int ErrorReadCount { get; set; }


        /// <summary>
        /// 初始化实例
        /// </summary>
        public SystemMonitorPeriodConfig()
        {
            this.Key = "SystemMonitorPeriodConfig";

            // Local clock time at construction.
            this.Time = DateTime.Now;
        }

        /// <summary>
        /// 比较两个值
        /// </summary>      
        public override int CompareTo(Object obj)
        {
            // Returns 0 for equal and -1 otherwise in either direction, so it tells "changed" from
            // "unchanged" and gives no ordering.
            if (Equals(obj))
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// 重载：判等实现
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {            
            if ( obj != null && obj is SystemMonitorPeriodConfig)
            {
                SystemMonitorPeriodConfig target = obj as SystemMonitorPeriodConfig;

                if (PeriodType == target.PeriodType && RefreshPeriod == target.RefreshPeriod && ErrorReadCount == target.ErrorReadCount)
                {
                    // Covers the same list instance and both lists being null.
                    if (CycleConfigs == target.CycleConfigs) return true;
                    // The count check is needed because Zip stops at the shorter list; without it
                    // [A] and [A, B] would compare equal.
                    if (CycleConfigs != null && target.CycleConfigs != null && CycleConfigs.Count == target.CycleConfigs.Count
                        && CycleConfigs.Zip(target.CycleConfigs, SameCycle).All(same => same)) return true;

                    
                }                
            }

            return false;
        }

        /// <summary>
        /// Compares two cycles by their stored fields; JobMark follows from Hour and Minute.
        /// </summary>
        private static bool SameCycle(CycleConfig a, CycleConfig b)
        {
            // A null cycle matches only another null cycle.
            if (a == null || b == null) return a == b;
            // Sign arrays are compared by content in order, so two separately built arrays with
            // the same elements count as equal.
            return a.Cycle == b.Cycle && a.Hour == b.Hour && a.Minute == b.Minute && a.RepeatSecond == b.RepeatSecond
                && (a.Sign == b.Sign || (a.Sign != null && b.Sign != null && a.Sign.SequenceEqual(b.Sign)));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
