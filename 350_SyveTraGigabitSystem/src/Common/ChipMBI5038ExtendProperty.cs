/*
 * Holds one colour channel's MBI5038 settings: switch speed, power mode and thermal shutdown as
 * flags, and output current as a byte. Each setter stores its value and then raises a change
 * notice. CopyTo copies all four through the setters onto another instance, and Clone fills a
 * fresh instance that way.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ChipMBI5038扩展属性数据类
    /// </summary>
    public class ChipMBI5038ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 设置开关速度 0 Slow 1 Fast
        /// </summary>
        private bool _switchSpeed;

        /// <summary>
        /// 设置开关速度 0 Slow 1 Fast
        /// </summary>
        public bool SwitchSpeed
        {
            get
            {
                return this._switchSpeed;
            }

            set
            {
                // The value is stored and then the notice is raised on every assignment, even when
                // the value is unchanged.
                this._switchSpeed = value;
                this.NotifyPropertyChanged("SwitchSpeed");
            }
        }

        /// <summary>
        /// 输出电流设置
        /// </summary>
        private byte _currentSelection;

        /// <summary>
        /// 输出电流设置
        /// </summary>
        public byte CurrentSelection
        {
            get
            {
                // A new instance reports 0 here until set.
                return this._currentSelection;
            }

            set
            {
                // Any byte from 0 to 255 is accepted without validation and is copied unchanged by
                // CopyTo.
                this._currentSelection = value;
                this.NotifyPropertyChanged("CurrentSelection");
            }
        }

        /// <summary>
        ///  功耗设置 0 Low 1 Noumal
        /// </summary>
        private bool _powerMode;

        /// <summary>
        ///  功耗设置 0 Low 1 Noumal
        /// </summary>
        public bool PowerMode
        {
            get
            {
                return this._powerMode;
            }

            set
            {
                this._powerMode = value;
                this.NotifyPropertyChanged("PowerMode");
            }
        }

        /// <summary>
        /// 热关断 0 Disable 1 Enable
        /// </summary>
        private bool _thermalShutdown = true;

        /// <summary>
        /// 热关断 0 Disable 1 Enable
        /// </summary>
        public bool ThermalShutdown
        {
            get
            {
                // A new instance returns true here because its backing field starts true, while
                // the other three settings start false or 0.
                return this._thermalShutdown;
            }

            set
            {
                this._thermalShutdown = value;
                this.NotifyPropertyChanged("ThermalShutdown");
            }
        }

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
            if (!(obj is ChipMBI5038ExtendProperty))
            {
                return false;
            }

            ChipMBI5038ExtendProperty currentData = (ChipMBI5038ExtendProperty)obj;
            // All four settings are copied through their setters, so the target raises four change
            // notices. A setting added to this class must be added here too, or clones will keep
            // its default.
            currentData.SwitchSpeed = this.SwitchSpeed;
            currentData.CurrentSelection = this.CurrentSelection;
            currentData.PowerMode = this.PowerMode;
            currentData.ThermalShutdown = this.ThermalShutdown;
            // Once the null and type checks pass, nothing can fail, so false only means obj was
            // null or of another type.
            return true;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>浅复制的示例对象</returns>
        public override object Clone()
        {
            ChipMBI5038ExtendProperty newObj = new ChipMBI5038ExtendProperty();
            // CopyTo into a fresh instance of this type always returns true, so Clone never
            // returns null.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
