/*
 * Smart-brightness settings for one display. NightMode holds one night window and its brightness
 * cap. DisplaySmartBrightEasyConfigBase holds the adjustment period, lux read count, enable flags,
 * night-mode list, auto-brightness data and the day's schedule entries, and
 * DisplaySmartBrightEasyConfig adds the display's UDID. Each Clone creates a fresh instance of its
 * own type and fills it through CopyTo; the derived CopyTo runs the base copy before setting its
 * own field. CopyTo returns false and leaves the target untouched when the target is null or of
 * the wrong type.
 */
using System;
using System.Collections.Generic;
using Nova.Tools;

namespace SyveTra.GigabitSystem.Common
{
    public class NightMode
    {
        public NightMode()
        {
            // Defaults are a 30 percent cap from 18:00 to 07:00. The end is earlier in the day
            // than the start, so the window as given runs past midnight, and both values carry the
            // same fixed date.
            NightModeMaxBrightPercent = 30;
            NightModeStartTime = new DateTime(2017, 1, 1, 18, 0, 0);
            NightModeEndTime = new DateTime(2017, 1, 1, 7, 0, 0);
        }

        /// <summary>
        /// 夜间模式起始时间
        /// </summary>
        public DateTime NightModeStartTime { get; set; }
        /// <summary>
        /// 夜间模式结束时间
        /// </summary>
        public DateTime NightModeEndTime { get; set; }
        /// <summary>
        /// 夜间模式屏体支持最大亮度百分比
        /// </summary>
        public float NightModeMaxBrightPercent { get; set; }

        /// <summary>
        /// Copies the three values onto obj. The is check rejects null and unrelated types with
        /// false, while a subclass of NightMode is accepted.
        /// </summary>
        public virtual bool CopyTo(object obj)
        {
            if (!(obj is NightMode))
            {
                return false;
            }
            else
            {
                NightMode config = obj as NightMode;
                config.NightModeEndTime = this.NightModeEndTime;
                config.NightModeStartTime = this.NightModeStartTime;
                config.NightModeMaxBrightPercent = this.NightModeMaxBrightPercent;
                return true;
            }
        }

        /// <summary>
        /// With this class's CopyTo the type check always passes, so the null return is reached
        /// only if an override of CopyTo returns false.
        /// </summary>
        public virtual object Clone()
        {
            NightMode obj = new NightMode();
            if (!CopyTo(obj))
            {
                return null;
            }
            else
            {
                return obj;
            }
        }
    }

    /// <summary>
    /// 智能亮度配置基类
    /// </summary>
    public class DisplaySmartBrightEasyConfigBase : ICopy, ICloneable
    {
        public DisplaySmartBrightEasyConfigBase()
        {
            this.AutoAdjustPeriod = 60;
            this.AutoBrightReadLuxCnt = 5;
            this.IsSmartEnable = true;
            this.IsBrightGradualEnable = false;
            this.AutoBrightSetting = new AutoBrightExtendData();
            this.OneDayConfigList = new List<OneSmartBrightEasyConfig>();
            this.IsEnableNightMode = false;
            // NightModeCount is stored apart from NightModuList.Count; CopyTo copies each as it
            // stands without comparing them.
            this.NightModeCount = 0;
            this.NightModuList = new List<NightMode>();
        }
        /// <summary>
        /// 自动调节周期(默认60秒)
        /// </summary>
        public Int32 AutoAdjustPeriod { get; set; }
        /// <summary>
        /// 连续读取照度次数(默认5次)
        /// </summary>
        public Byte AutoBrightReadLuxCnt { get; set; }
        /// <summary>
        /// 是否启动智能调节(默认启动)
        /// </summary>
        public bool IsSmartEnable { get; set; }
        /// <summary>
        /// 是否启动亮度渐变(默认不启动)
        /// </summary>
        public bool IsBrightGradualEnable { get; set; }
        /// <summary>
        /// 是否启动夜间模式(默认不启动)
        /// </summary>
        public bool IsEnableNightMode { get; set; }
        /// <summary>
        /// 夜间模式个数
        /// </summary>
        public Byte NightModeCount { get; set; }
        /// <summary>
        /// 夜间模式参数列表
        /// </summary>
        public List<NightMode> NightModuList { get; set; }
        /// <summary>
        /// 自动亮度参数配置
        /// </summary>
        public AutoBrightExtendData AutoBrightSetting { get; set; }
        /// <summary>
        /// 智能亮度配置信息(一天中的)
        /// </summary>
        public List<OneSmartBrightEasyConfig> OneDayConfigList { get; set; }

        /// <summary>
        /// Plain values are assigned directly, and every list gets a new container, so adding or
        /// removing entries in the copy's lists leaves the source's lists unchanged.
        /// </summary>
        public virtual bool CopyTo(object obj)
        {
            if (!(obj is DisplaySmartBrightEasyConfigBase))
            {
                return false;
            }
            else
            {
                DisplaySmartBrightEasyConfigBase config = obj as DisplaySmartBrightEasyConfigBase;
                config.AutoAdjustPeriod = AutoAdjustPeriod;
                config.AutoBrightReadLuxCnt = AutoBrightReadLuxCnt;
                config.IsSmartEnable = IsSmartEnable;
                config.IsBrightGradualEnable = IsBrightGradualEnable;
                config.IsEnableNightMode = IsEnableNightMode;
                config.NightModeCount = NightModeCount;
                // The night-mode list and its entries are cloned, so the copy and the source share
                // no NightMode objects.
                if (NightModuList == null)
                    config.NightModuList = new List<NightMode>();
                else
                {
                    config.NightModuList = new List<NightMode>();
                    // A null entry stays null instead of being cloned, so the copy keeps the
                    // source's count and positions. A null source list becomes an empty list,
                    // unlike the other two members, which stay null.
                    for (Int32 i = 0; i < NightModuList.Count; i++)
                        config.NightModuList.Add(NightModuList[i] == null ? null : (NightMode)NightModuList[i].Clone());
                }

                if (AutoBrightSetting == null)
                    config.AutoBrightSetting = null;
                else
                {
                    // The copy gets its own AutoBrightExtendData, filled by the source object's
                    // CopyTo, rather than sharing the source's instance.
                    config.AutoBrightSetting = new AutoBrightExtendData();
                    this.AutoBrightSetting.CopyTo(config.AutoBrightSetting);
                }
                if (OneDayConfigList == null)
                    config.OneDayConfigList = null;
                else
                {
                    config.OneDayConfigList = new List<OneSmartBrightEasyConfig>();
                    for (Int32 i = 0; i < OneDayConfigList.Count; i++)
                    {
                        // Each entry is cloned and cast back. There is no null check here, so a
                        // null entry throws NullReferenceException, unlike a null NightMode entry
                        // above.
                        OneSmartBrightEasyConfig obj1 = (OneSmartBrightEasyConfig)OneDayConfigList[i].Clone();
                        config.OneDayConfigList.Add(obj1);
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// A subclass that overrides CopyTo but not Clone has a base-type object passed to its
        /// CopyTo here. DisplaySmartBrightEasyConfig overrides both, so its type check is met.
        /// </summary>
        public virtual object Clone()
        {
            DisplaySmartBrightEasyConfigBase obj = new DisplaySmartBrightEasyConfigBase();
            if (!CopyTo(obj))
            {
                return null;
            }
            else
            {
                return obj;
            }
        }
    }

    /// <summary>
    /// 智能亮度实体类
    /// </summary>
    [Serializable]
    public class DisplaySmartBrightEasyConfig : DisplaySmartBrightEasyConfigBase
    {
        /// <summary>
        /// DisplayUDID is a plain field-backed property that raises no notification; CopyTo passes
        /// on the same string reference.
        /// </summary>
        private string _displayudid;
        /// <summary>
        /// 显示屏udid
        /// </summary>
        public string DisplayUDID
        {
            get { return _displayudid; }
            set { _displayudid = value; }
        }
        public override bool CopyTo(object obj)
        {
            // A plain DisplaySmartBrightEasyConfigBase target gets false and is not modified, even
            // though the base CopyTo alone would accept it.
            if (!(obj is DisplaySmartBrightEasyConfig))
            {
                return false;
            }
            else
            {
                // base.CopyTo cannot return false here, because obj has already passed the
                // stricter derived type check.
                base.CopyTo(obj);
                var config = obj as DisplaySmartBrightEasyConfig;
                config.DisplayUDID = this.DisplayUDID;
                return true;
            }
        }
        /// <summary>
        /// This overrides the base Clone, so a call through a DisplaySmartBrightEasyConfigBase
        /// reference also keeps DisplayUDID.
        /// </summary>
        public override object  Clone()
        {
            DisplaySmartBrightEasyConfig obj = new DisplaySmartBrightEasyConfig();
            if (!CopyTo(obj))
            {
                return null;
            }
            else
            {
                return obj;
            }
        }
    }
}
