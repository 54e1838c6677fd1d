/*
 * Holds the automatic-brightness settings for a display: adjust period, sensor read count, on/off
 * flags, night-mode entries, an AutoBrightExtendData block and per-period configs. CopyTo writes
 * them into another instance of this type or a derived one, giving it its own lists and new
 * objects rather than shared references. Derived classes call it first and then copy their own
 * fields. Clone builds a base instance and fills it with CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class DisplaySmartBrightEasyConfigBase : ICopy, ICloneable
    {
        /// <summary>
        /// 设置的自动调节间隔时间
        /// </summary>
        public int AutoAdjustPeriod { get; set; }
        /// <summary>
        /// 传感器平均读取环境亮度次数
        /// </summary>
        public byte AutoBrightReadLuxCnt { get; set; }
        /// <summary>
        /// 调光是否开启
        /// </summary>
        public bool IsSmartEnable { get; set; }
        /// <summary>
        /// 调光是否渐变
        /// </summary>
        public bool IsBrightGradualEnable { get; set; }
        /// <summary>
        /// 夜间模式是否开启
        /// </summary>
        public bool IsEnableNightMode { get; set; }

        /// <summary>
        /// 夜间模式设置组数
        /// </summary>
        public byte NightModeCount { get; set; }

        /// <summary>
        /// 夜间模式设置列表
        /// </summary>
        public List<NightMode> NightModuList { get; set; }
        /// <summary>
        /// 调光模式
        /// </summary>
        public AutoBrightExtendData AutoBrightSetting { get; set; }
        /// <summary>
        /// 每天调亮调光设置
        /// </summary>
        public List<OneSmartBrightEasyConfig> OneDayConfigList { get; set; }

        /// <summary>
        /// The constructor gives every list and the AutoBrightSetting block a non-null starting
        /// value, so a new object can be copied or edited without null checks.
        /// </summary>
        public DisplaySmartBrightEasyConfigBase()
        {
            //默认60s
            this.AutoAdjustPeriod = 60;
            //默认传感器平均读取环境亮度次数5次
            this.AutoBrightReadLuxCnt = 5;
            this.IsSmartEnable = true;
            this.IsBrightGradualEnable = false;
            this.AutoBrightSetting = new AutoBrightExtendData();
            OneDayConfigList = new List<OneSmartBrightEasyConfig>();
            this.IsEnableNightMode = false;
            this.NightModeCount = 0;
            this.NightModuList = new List<NightMode>();
        }

        /// <summary>
        /// 拷贝该对象，或者派生类对象的基类赋值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public virtual bool CopyTo(object obj)
        {
            if (!(obj is DisplaySmartBrightEasyConfigBase))
                return false;
            DisplaySmartBrightEasyConfigBase dest = obj as DisplaySmartBrightEasyConfigBase;
            dest.AutoAdjustPeriod = this.AutoAdjustPeriod;
            dest.AutoBrightReadLuxCnt = this.AutoBrightReadLuxCnt;
            dest.IsSmartEnable = this.IsSmartEnable;
            dest.IsBrightGradualEnable = this.IsBrightGradualEnable;
            dest.IsEnableNightMode = this.IsEnableNightMode;
            // NightModeCount is copied as stored, and CopyTo does not derive it from the length of
            // the list.
            dest.NightModeCount = this.NightModeCount;
            // A null list becomes an empty one in dest. Otherwise dest gets its own list
            // holding clones of the NightMode entries.
            if (this.NightModuList == null)
                dest.NightModuList = new List<NightMode>();
            else
                dest.NightModuList = this.NightModuList.ConvertAll(item => item == null ? null : (NightMode)item.Clone());
            // AutoBrightSetting is copied into a new object through its own CopyTo, so dest never
            // shares it, and a null setting stays null in dest.
            if (AutoBrightSetting == null)
            {
                dest.AutoBrightSetting = null;
            }
            else
            {
                dest.AutoBrightSetting = new AutoBrightExtendData();
                this.AutoBrightSetting.CopyTo(dest.AutoBrightSetting);
            }
            // Unlike NightModuList, a null OneDayConfigList stays null in dest instead of becoming
            // empty. Each entry is cloned, so later edits to dest's periods leave this object's
            // periods unchanged.
            if (this.OneDayConfigList == null)
            {
                dest.OneDayConfigList = null;
            }
            else
            {
                dest.OneDayConfigList = new List<OneSmartBrightEasyConfig>();
                for (int i = 0; i < this.OneDayConfigList.Count; i++)
                {
                    OneSmartBrightEasyConfig newobj = (OneSmartBrightEasyConfig)this.OneDayConfigList[i].Clone();
                    dest.OneDayConfigList.Add(newobj);
                }
            }
            
            return true;
        }
        /// <summary>
        /// 克隆该对象
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Always creates the base type, so a derived class must override Clone to get its own
            // type back, as DisplaySmartBrightEasyConfig does.
            DisplaySmartBrightEasyConfigBase newObj = new DisplaySmartBrightEasyConfigBase();
            if (!(this.CopyTo(newObj)))
                return null;
            return newObj;
        }

    }
}
