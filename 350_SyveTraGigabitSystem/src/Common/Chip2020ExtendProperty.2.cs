/*
 * Holds one brightness gain value for a chip and copies it between instances. Setting
 * BrightnessGain stores the int and then raises a change notification through the base class. The
 * setter does no range check and does not skip an unchanged value. CopyTo writes the gain into
 * another object and reports whether it could. Clone builds a fresh instance and fills it through
 * CopyTo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 2020扩展属性
    /// </summary>
    public class Chip2020ExtendProperty : ChipBaseExtendPropey
    {
        private int _brightnessGain = 0;
        /// <summary>
        /// 增益
        /// </summary>
        public int BrightnessGain
        {
            get { return _brightnessGain; }
            set 
            {
                _brightnessGain = value;
                NotifyPropertyChanged("BrightnessGain");
            }
        }
        /// <summary>
        /// 拷贝自身至目标对象中
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The is test also accepts a subclass. Such a target gets only the gain copied.
            if (!(obj is Chip2020ExtendProperty))
            {
                return false;
            }

            Chip2020ExtendProperty data = (Chip2020ExtendProperty)obj;
            data.BrightnessGain = this.BrightnessGain;
            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            Chip2020ExtendProperty data = new Chip2020ExtendProperty();

            // A freshly built instance always passes both checks in CopyTo, so this branch returns
            // the filled copy.
            if (this.CopyTo(data))
            {
                return data;
            }

            return null;
        }
    }
}
