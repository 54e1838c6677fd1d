/*
 * Settings for one period of the automatic brightness schedule: start time, schedule type,
 * brightness percent, optional colour temperature and gamma, the days it applies to, and flags for
 * enabled and already adjusted. Every setter stores the value and then raises
 * NotifyPropertyChanged with the property's name, even when the value is unchanged. CopyTo writes
 * through these setters, so the target raises one notification for each property it receives.
 * Clone runs CopyTo into a new instance.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 自动调亮调光中每一时段的设置
    /// </summary>
    [Serializable]
    public class OneSmartBrightEasyConfig : NotificationObject, ICopy, ICloneable
    {
        public OneSmartBrightEasyConfig()
        {
   
        }
        /// <summary>
        /// A new period starts enabled, while the other fields keep their type defaults, including
        /// a null CustomDayCollection.
        /// </summary>
        private bool _isConfigEnable = true;

        public bool IsConfigEnable
        {
            get { return _isConfigEnable; }
            set { _isConfigEnable = value; NotifyPropertyChanged("IsConfigEnable"); }
        }

        private DateTime _starttime;
        public DateTime StartTime
        {
            get { return _starttime; }
            set { _starttime = value; NotifyPropertyChanged("StartTime"); }
        }
        private SmartBrightAdjustType _scheduletype;
        public SmartBrightAdjustType ScheduleType
        {
            get { return _scheduletype; }
            set { _scheduletype = value; NotifyPropertyChanged("ScheduleType"); }
        }

        private bool _isColorTemp;
        public bool IsColorTemp
        {
            get { return _isColorTemp; }
            set { _isColorTemp = value; NotifyPropertyChanged("IsColorTemp"); }
        }
        /// <summary>
        /// The colour temperature is kept as a string, so no numeric range is enforced here.
        /// </summary>
        private string _colorTempValue;
        public string ColorTempValue
        {
            get { return _colorTempValue; }
            set { _colorTempValue = value; NotifyPropertyChanged("ColorTempValue"); }
        }
        private float _brightPercent;
        public float BrightPercent
        {
            get { return _brightPercent; }
            set { _brightPercent = value; NotifyPropertyChanged("BrightPercent"); }
        }

        private bool _isEnableGamma;
        public bool IsEnableGamma
        {
            get { return _isEnableGamma; }
            set { _isEnableGamma = value; NotifyPropertyChanged("IsEnableGamma"); }
        }
        private float _gammaValue;
        public float GammaValue
        {
            get { return _gammaValue; }
            set { _gammaValue = value; NotifyPropertyChanged("GammaValue"); }
        }

        private List<DayOfWeek> _customdaycollection;
        public List<DayOfWeek> CustomDayCollection
        {
            get { return _customdaycollection; }
            set { _customdaycollection = value; NotifyPropertyChanged("CustomDayCollection"); }
        }

        /// <summary>
        /// This flag is copied like any other setting, so a clone carries over whether the period
        /// was marked adjusted.
        /// </summary>
        private bool isHasAdjusted;
        public bool IsHasAdjusted
        {
            get { return isHasAdjusted; }
            set { isHasAdjusted = value; NotifyPropertyChanged("IsHasAdjusted"); }
        }

        public bool CopyTo(object obj)
        {
            if (!(obj is OneSmartBrightEasyConfig))
                return false;
            OneSmartBrightEasyConfig dest = obj as OneSmartBrightEasyConfig;
            dest.IsConfigEnable = this.IsConfigEnable;
            dest.StartTime = this.StartTime;
            dest.ScheduleType = this.ScheduleType;
            dest.BrightPercent = this.BrightPercent;
            dest.IsColorTemp = this.IsColorTemp;
            dest.ColorTempValue = this.ColorTempValue;
            dest.IsEnableGamma = this.IsEnableGamma;
            dest.GammaValue = this.GammaValue;
            dest.IsHasAdjusted = this.IsHasAdjusted;
            // dest gets a new list, so adding or removing days there does not touch this object's
            // list, and a null list stays null.
            if (this.CustomDayCollection == null)
                dest.CustomDayCollection = null;
            else
            {
                dest.CustomDayCollection = new List<DayOfWeek>();
                for (int i = 0; i < this.CustomDayCollection.Count; i++)
                    dest.CustomDayCollection.Add(this.CustomDayCollection[i]);
            }
            return true;

        }

        public object Clone()
        {
            OneSmartBrightEasyConfig obj = new OneSmartBrightEasyConfig();
            if (!(CopyTo(obj)))
                return null;
            return obj;
        }
    }
}
