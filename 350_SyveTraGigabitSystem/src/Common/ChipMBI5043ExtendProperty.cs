/*
 * Holds one colour channel's MBI5043 settings: GCLK shift, charge mode and colour-shift
 * compensation as bytes, and GCLK edge and charge enable as flags. Each setter stores its value
 * and raises a change notice. CopyTo copies all five settings onto another instance. Clone asks
 * the virtual GetRealTypeObj for the target before copying, so a subclass can make Clone produce
 * its own type.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ChipMBI5043扩展属性数据类
    /// </summary>
    public class ChipMBI5043ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// GCLK调节寄存器
        /// </summary>
        private byte _gclkShift;

        /// <summary>
        /// 预充电
        /// </summary>
        private byte _selectChargeMode;

        /// <summary>
        /// GCLK 状态  0 下降沿触发  1上升沿触发
        /// </summary>
        private bool _gclkRising;

        /// <summary>
        /// Enable Charge
        /// </summary>
        private bool _enableCharge;

        /// <summary>
        /// 颜色偏移补偿
        /// </summary>
        private byte _colorShiftCompensation;

        /// <summary>
        /// GCLK调节寄存器
        /// </summary>
        public byte GCLKShift
        {
            get
            {
                return this._gclkShift;
            }

            set
            {
                // The setter stores the value and then notifies, with no range check and no check
                // for an unchanged value.
                this._gclkShift = value;
                this.NotifyPropertyChanged("GCLKShift");
            }
        }

        /// <summary>
        /// 预充电
        /// </summary>
        public byte SelectChargeMode
        {
            get
            {
                return this._selectChargeMode;
            }

            set
            {
                // Any byte from 0 to 255 is accepted, and CopyTo passes it on unchanged.
                this._selectChargeMode = value;
                this.NotifyPropertyChanged("SelectChargeMode");
            }
        }

        /// <summary>
        /// 颜色偏移补偿
        /// </summary>
        public byte ColorShiftCompensation
        {
            get
            {
                return this._colorShiftCompensation;
            }

            set
            {
                this._colorShiftCompensation = value;
                this.NotifyPropertyChanged("ColorShiftCompensation");
            }
        }

        /// <summary>
        /// GCLK 状态  0 下降沿触发  1上升沿触发
        /// </summary>
        public bool GCLKRising
        {
            get
            {
                return this._gclkRising;
            }

            set
            {
                this._gclkRising = value;
                this.NotifyPropertyChanged("GCLKRising");
            }
        }

        /// <summary>
        /// Enable Charge
        /// </summary>
        public bool EnableCharge
        {
            get
            {
                return this._enableCharge;
            }

            set
            {
                this._enableCharge = value;
                this.NotifyPropertyChanged("EnableCharge");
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
            if (!(obj is ChipMBI5043ExtendProperty))
            {
                return false;
            }
            ChipMBI5043ExtendProperty currentData = (ChipMBI5043ExtendProperty)obj;
            // All five settings are copied through their setters in this order, so the target
            // raises five change notices. A setting added here must also be added to this list.
            currentData.ColorShiftCompensation = this.ColorShiftCompensation;
            currentData.EnableCharge = this.EnableCharge;
            currentData.GCLKRising = this.GCLKRising;
            currentData.GCLKShift = this.GCLKShift;
            currentData.SelectChargeMode = this.SelectChargeMode;
            // Nothing after the null and type checks can fail, so false only means obj was null or
            // of another type.
            return true;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>浅复制的示例对象</returns>
        public override object Clone()
        {
            // A subclass that overrides GetRealTypeObj gets a clone of its own type. The cast
            // requires the override to return a ChipMBI5043ExtendProperty or a subclass, or it
            // throws InvalidCastException. Only the five properties copied by CopyTo reach the
            // clone unless the subclass also overrides CopyTo.
            ChipMBI5043ExtendProperty newObj = (ChipMBI5043ExtendProperty)this.GetRealTypeObj();
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }

        /// <summary>
        /// 获取实际类型对象
        /// </summary>
        /// <returns>实际类型对象</returns>
        protected virtual object GetRealTypeObj()
        {
            // This default produces the base type, and subclasses override it to make Clone build
            // their own type instead.
            return new ChipMBI5043ExtendProperty();
        }
    }
}
