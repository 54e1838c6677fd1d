/*
 * Holds the settings for the MY9221 constant-current chip on top of ChipBaseExtendPropey: a drive
 * speed grade and five on/off switches. All five switches start as true. Each property is a plain
 * get/set pair. CopyTo writes these six values into another instance of this type. Clone builds a
 * new instance, which starts at the field defaults, and runs CopyTo on it, so the clone carries
 * the six settings declared here and whatever inherited state a new instance starts with.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 新增恒流芯片参数
    /// </summary>
    public class ChipMY9221ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 驱动速度点击档次
        /// </summary>
        private DriverCurrentSpeedType _driverSpeed = DriverCurrentSpeedType.MHzlOne;
        /// <summary>
        /// 驱动速度点击档次
        /// </summary>
        public DriverCurrentSpeedType DriverSpeed
        {
            get { return this._driverSpeed; }
            // The setter only stores the value and raises no change notification. This holds for
            // every property in this class, unlike the other chip classes in this group.
            set { this._driverSpeed = value; }
        }


        /// <summary>
        /// 异常恢复选项
        /// </summary>
        private bool _isCurrentBreakUp = true;
        /// <summary>
        /// 异常恢复选项
        /// </summary>
        public bool IsCurrentBreakUp
        {
            get { return this._isCurrentBreakUp; }
            set { this._isCurrentBreakUp = value; }
        }


        /// <summary>
        /// 时钟选项
        /// </summary>
        private bool _isInternalOscillator = true;
        /// <summary>
        /// 时钟选项
        /// </summary>
        public bool IsInternalOscillator
        {
            get { return this._isInternalOscillator; }
            set { this._isInternalOscillator = value; }
        }

        /// <summary>
        /// 上电默认值
        /// </summary>
        private bool _isDriverLED = true;
        /// <summary>
        /// 上电默认值
        /// </summary>
        public bool IsDriverLED
        {
            get { return this._isDriverLED; }
            set { this._isDriverLED = value; }

        }


        /// <summary>
        /// 自动刷新模式
        /// </summary>
        private bool _isAutoRefreshPicture = true;
        /// <summary>
        /// 自动刷新模式
        /// </summary>
        public bool IsAutoRefreshPicture
        {
            get { return this._isAutoRefreshPicture; }
            set { this._isAutoRefreshPicture = value; }
        }

        /// <summary>
        /// 连续显示
        /// </summary>
        private bool _isPictureRepeat = true;
        /// <summary>
        /// 连续显示
        /// </summary>
        public bool IsPictrueRepeat
        {
            get { return this._isPictureRepeat; }
            set { this._isPictureRepeat = value; }
        }


        #region ICloneable 成员
        /// <summary>
        /// 复制自身到目标实例，并返回目标实例
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target returns false, and nothing is written.
            if (obj == null)
            {
                return false;
            }

            // The is test also accepts subclasses of this type. Any other settings object, such as
            // a ChipMY9862ExtendProperty, returns false and is left unchanged.
            if (!(obj is ChipMY9221ExtendProperty))
            {
                return false;
            }

            ChipMY9221ExtendProperty objTarget = (ChipMY9221ExtendProperty)obj;
            // Only the six properties declared in this class are written, each through the
            // target's public setter. Inherited state on the target is not copied.
            objTarget.DriverSpeed = DriverSpeed;
            objTarget.IsAutoRefreshPicture = IsAutoRefreshPicture;
            objTarget.IsCurrentBreakUp = IsCurrentBreakUp;
            objTarget.IsDriverLED = IsDriverLED;
            objTarget.IsInternalOscillator = IsInternalOscillator;
            objTarget.IsPictrueRepeat = IsPictrueRepeat;
            return true;
        }

        /// <summary>
        /// 克隆当前实例
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The new object starts at the field defaults, and CopyTo then overwrites all six of
            // them. A fresh, non-null instance of this exact type passes both checks in CopyTo.
            ChipMY9221ExtendProperty objTarget = new ChipMY9221ExtendProperty();
            if (this.CopyTo(objTarget))
            {
                return objTarget;
            }

            return null;
        }
        #endregion
    }
}
