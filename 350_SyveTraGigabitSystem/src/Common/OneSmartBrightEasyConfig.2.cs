/*
 * One entry of a smart-brightness schedule. From StartTime it applies a brightness percent
 * according to ScheduleType, with optional colour temperature and gamma, an optional set of
 * weekdays, and a flag saying whether the entry has been adjusted. Every setter stores the value
 * and calls NotifyPropertyChanged with the property name. CopyTo writes all ten values to another
 * instance through those setters, so the target raises one notification per property. Clone fills
 * a fresh instance the same way.
 */
using System;
using System.Collections.Generic;
using Nova.Tools;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 单条智能调节亮度配置信息实体
    /// </summary>
    [Serializable]
    public class OneSmartBrightEasyConfig : NotificationObject, ICopy, ICloneable
    {
        private bool _isConfigEnable = true;
        /// <summary>
        /// 当前智能亮度配置是否启用(默认启用)
        /// </summary>
        public bool IsConfigEnable
        {
            get { return _isConfigEnable; }
            set 
            {
                _isConfigEnable = value;
                NotifyPropertyChanged("IsConfigEnable");
            }
        }
        /// <summary>
        /// No constructor sets this, so a new entry starts at DateTime.MinValue; nothing here
        /// checks it against other entries' start times.
        /// </summary>
        private DateTime _starttime;
        /// <summary>
        /// 配置开始时间
        /// </summary>
        public DateTime StartTime
        {
            get { return _starttime; }
            set 
            {
                _starttime = value;
                NotifyPropertyChanged("StartTime");
            }
        }
        private SmartBrightAdjustType _scheduletype;
        /// <summary>
        /// 亮度调整类型
        /// </summary>
        public SmartBrightAdjustType ScheduleType
        {
            get { return _scheduletype; }
            set 
            {
                _scheduletype = value;
                NotifyPropertyChanged("ScheduleType");
            }
        }
        private bool _isColorTemp;
        /// <summary>
        /// 是否启动色温
        /// </summary>
        public bool IsColorTemp
        {
            get { return _isColorTemp; }
            set 
            {
                _isColorTemp = value;
                NotifyPropertyChanged("IsColorTemp");
            }
        }
        /// <summary>
        /// Stored as text, not a number; CopyTo passes the same string on unchanged.
        /// </summary>
        private string _colorTempValue;
        /// <summary>
        /// 色温值
        /// </summary>
        public string ColorTempValue
        {
            get { return _colorTempValue; }
            set 
            {
                _colorTempValue = value;
                NotifyPropertyChanged("ColorTempValue");
            }
        }
        /// <summary>
        /// No range is enforced, so values outside 0 to 100 are stored as given.
        /// </summary>
        private float _brightPercent;
        /// <summary>
        /// 设定的亮度百分比
        /// </summary>
        public float BrightPercent
        {
            get { return _brightPercent; }
            set 
            {
                _brightPercent = value;
                NotifyPropertyChanged("BrightPercent");
            }
        }
        /// <summary>
        /// 是否启动Gamma
        /// </summary>
        private bool _isEnableGamma;
        public bool IsEnableGamma
        {
            get { return _isEnableGamma; }
            set 
            {
                _isEnableGamma = value;
                NotifyPropertyChanged("IsEnableGamma");
            }
        }
        private float _gammaValue;
        /// <summary>
        /// 当前智能亮度配置时间起点各颜色的Gamma值
        /// </summary>
        public float GammaValue
        {
            get { return _gammaValue; }
            set 
            {
                _gammaValue = value;
                NotifyPropertyChanged("GammaValue");
            }
        }
        /// <summary>
        /// Null is the default, and CopyTo keeps it as null, treating it differently from an empty
        /// list.
        /// </summary>
        private List<DayOfWeek> _customdaycollection = null;
        public List<DayOfWeek> CustomDayCollection
        {
            get { return _customdaycollection; }
            set 
            {
                _customdaycollection = value;
                NotifyPropertyChanged("CustomDayCollection");
            }
        }

        private bool isHasAdjusted = false;
        /// <summary>
        /// 是否已经调节，(也就是有没有显示在调谱界面)
        /// </summary>
        public bool IsHasAdjusted
        {
            get { return isHasAdjusted; }
            set { isHasAdjusted = value;
            NotifyPropertyChanged("IsHasAdjusted");
            }
        }
        public bool CopyTo(object obj)
        {
            // The is check gives false for null and for any other type, leaving nothing changed.
            if (!(obj is OneSmartBrightEasyConfig))
            {
                return false;
            }
            else
            {
                OneSmartBrightEasyConfig config = obj as OneSmartBrightEasyConfig;
                config.IsConfigEnable = this.IsConfigEnable;
                config.StartTime = this.StartTime;
                config.ScheduleType = this.ScheduleType;
                config.BrightPercent = this.BrightPercent;
                config.IsColorTemp = this.IsColorTemp;
                config.ColorTempValue = this.ColorTempValue;
                config.IsEnableGamma = this.IsEnableGamma;
                config.GammaValue = this.GammaValue;
                config.IsHasAdjusted = this.IsHasAdjusted;
                if (CustomDayCollection == null)
                {
                    config.CustomDayCollection = null;
                }
                else
                {
                    // A new list with the same days is built, so adding or removing days on the
                    // copy leaves the source's list unchanged; DayOfWeek values are copied by
                    // value.
                    config.CustomDayCollection = new List<DayOfWeek>();
                    for (Int32 i = 0; i < CustomDayCollection.Count; i++)
                    {
                        config.CustomDayCollection.Add(CustomDayCollection[i]);
                    }
                }
                return true;
            }
        }

        public object Clone()
        {
            OneSmartBrightEasyConfig obj = new OneSmartBrightEasyConfig();
            // CopyTo's type check always passes on this fresh instance, so Clone returns the
            // filled object.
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
