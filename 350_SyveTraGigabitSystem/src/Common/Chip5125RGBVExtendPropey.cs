/*
 * Holds MBI525 settings as four per-colour ChipMBI525ExtendProperty channels plus five settings
 * that belong to the whole chip rather than to one colour. Each setter stores its value and then
 * raises a change notice through NotifyPropertyChanged, so bound views follow every assignment.
 * CopyTo first copies the channels, then the chip-wide settings, and writes IsAdvancedMode last.
 * Clone builds a fresh instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5125扩展属性数据类
    /// </summary>
    public class Chip5125RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// 高级模式
        /// </summary>
        private bool _isAdvancedMode;

        /// <summary>
        /// oe plus 时间
        /// </summary>
        private int _OEPlusWidth = 1;

        /// <summary>
        /// 硬件重置1
        /// </summary>
        private bool _hardwareResetOne = true;

        /// <summary>
        /// 硬件重置2
        /// </summary>
        private int _hardwareResetTwo;

        /// <summary>
        /// 软件重置
        /// </summary>
        private int _softwareReset;

        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return this._isAdvancedMode;
            }

            set
            {
                // The setter stores the value first and notifies second, so a handler that reads
                // the property sees the new value. There is no equality check, so assigning the
                // same value again still raises a notice.
                this._isAdvancedMode = value;
                this.NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// oe plus 时间 0.1us
        /// </summary>
        public int OEPlusWidth
        {
            get
            {
                // A new instance reports 1 here until set; every other int setting in this class
                // starts at 0.
                return this._OEPlusWidth;
            }

            set
            {
                // The setter accepts any int without a range check, including zero and negative
                // values.
                this._OEPlusWidth = value;
                this.NotifyPropertyChanged("OEPlusWidth");
            }
        }

        /// <summary>
        /// 硬件重置1
        /// </summary>
        public bool HardwareResetOne
        {
            get
            {
                // A new instance reports true here, unlike IsAdvancedMode, which starts false.
                return this._hardwareResetOne;
            }

            set
            {
                this._hardwareResetOne = value;
                this.NotifyPropertyChanged("HardwareResetOne");
            }
        }

        /// <summary>
        /// 硬件重置2
        /// </summary>
        public int HardwareResetTwo
        {
            get
            {
                return this._hardwareResetTwo;
            }

            set
            {
                // The setter accepts any int without a range check.
                this._hardwareResetTwo = value;
                this.NotifyPropertyChanged("HardwareResetTwo");
            }
        }

        /// <summary>
        /// 软件重置
        /// </summary>
        public int SoftwareReset
        {
            get
            {
                return this._softwareReset;
            }

            set
            {
                // The setter stores and notifies with no range check; CopyTo passes the value
                // across unchanged.
                this._softwareReset = value;
                this.NotifyPropertyChanged("SoftwareReset");
            }
        }

        /// <summary>
        /// 红色扩展属性
        /// </summary>
        public ChipMBI525ExtendProperty RedProperty = new ChipMBI525ExtendProperty();

        /// <summary>
        /// 绿色扩展属性
        /// </summary>
        public ChipMBI525ExtendProperty GreenProperty = new ChipMBI525ExtendProperty();

        /// <summary>
        /// 蓝扩展属性
        /// </summary>
        public ChipMBI525ExtendProperty BlueProperty = new ChipMBI525ExtendProperty();

        /// <summary>
        /// 第二红色扩展属性
        /// </summary>
        public ChipMBI525ExtendProperty VRedProperty = new ChipMBI525ExtendProperty();

        /// <summary>
        /// 拷贝数据
        /// </summary>
        /// <param name="obj">拷贝到目的obj, 如果objc为null 本方法返回false,如果objc不为null,本方法返回true 会覆盖Obj的实例属性</param>
        /// <returns>如果ObjC为空或拷贝失败返回false 拷贝成功返回true</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5125RGBVExtendPropey))
            {
                return false;
            }
            Chip5125RGBVExtendPropey currentData = (Chip5125RGBVExtendPropey)obj;
            // Each channel copy runs regardless of earlier failures, and result turns false if any
            // channel copy returns false.
            bool result = true;
            if (!this.RedProperty.CopyTo(currentData.RedProperty))
            {
                result = false;
            }
            if (!this.GreenProperty.CopyTo(currentData.GreenProperty))
            {
                result = false;
            }
            if (!this.BlueProperty.CopyTo(currentData.BlueProperty))
            {
                result = false;
            }
            if (!this.VRedProperty.CopyTo(currentData.VRedProperty))
            {
                result = false;
            }
            // The chip-wide settings are copied after the channels and are written even when a
            // channel copy failed. The returned value reflects only channel failures, never these
            // assignments.
            currentData.OEPlusWidth = this.OEPlusWidth;
            currentData.HardwareResetOne = this.HardwareResetOne;
            currentData.HardwareResetTwo = this.HardwareResetTwo;
            currentData.SoftwareReset = this.SoftwareReset;
            // IsAdvancedMode is written last, so a handler reacting to its notice already sees
            // OEPlusWidth, HardwareResetOne, HardwareResetTwo and SoftwareReset copied.
            currentData.IsAdvancedMode = this.IsAdvancedMode;
            return result;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>浅复制的示例对象</returns>
        public override object Clone()
        {
            Chip5125RGBVExtendPropey newObj = new Chip5125RGBVExtendPropey();
            // The fresh instance starts with OEPlusWidth 1 and HardwareResetOne true, and CopyTo
            // overwrites both with the source's values. Clone returns null only if a channel copy
            // reported false.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
