/*
 * Keeps the per-channel tuning values for this chip family: six byte settings and three boolean
 * switches. The bytes cover deghost level, two scan fusion values, two low-gray improvement values
 * and an open-detect gray level. Every setter first stores the value and then raises a change
 * notification with the property's name, without a range check and without comparing to the old
 * value. CopyTo writes all nine values into another instance, and Clone uses CopyTo on a fresh
 * object to make a separate copy. Chip5354RGBVExtendPropey keeps four of these, one per color
 * channel, and copies them through this CopyTo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5354扩展属性
    /// </summary>
    public class Chip5354ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// DeGhost级数
        /// </summary>
        public byte DeGhostLevel
        {
            get { return _deGhostLevel; }
            set
            {
                _deGhostLevel = value;
                NotifyPropertyChanged("DeGhostLevel");
            }
        }
        /// <summary>
        /// Declaring the field after its property changes nothing in C#. The starting 0 is what
        /// every new instance, including one built by Clone, has before CopyTo runs.
        /// </summary>
        private byte _deGhostLevel = 0;

        /// <summary>
        /// 一次扫描融合
        /// </summary>
        public byte FirstSweepEliminateFirst
        {
            get { return _firstSweepEliminateFirst; }
            set
            {
                _firstSweepEliminateFirst = value;
                NotifyPropertyChanged("FirstSweepEliminateFirst");
            }
        }
        private byte _firstSweepEliminateFirst = 0;

        /// <summary>
        /// 二次扫描融合
        /// </summary>
        public byte FirstSweepEliminateTwo
        {
            get { return _firstSweepEliminateTwo; }
            set
            {
                _firstSweepEliminateTwo = value;
                NotifyPropertyChanged("FirstSweepEliminateTwo");
            }
        }
        private byte _firstSweepEliminateTwo = 0;


        /// <summary>
        ///低灰优化1
        /// </summary>
        public byte LowAshImprovementFirst
        {
            get { return _lowAshImprovementFirst; }
            set
            {
                _lowAshImprovementFirst = value;
                NotifyPropertyChanged("LowAshImprovementFirst");
            }
        }
        private byte _lowAshImprovementFirst = 0;

        /// <summary>
        ///低灰优化2
        /// </summary>
        public byte LowAshImprovementTwo
        {
            get { return _lowAshImprovementTwo; }
            set
            {
                _lowAshImprovementTwo = value;
                NotifyPropertyChanged("LowAshImprovementTwo");
            }
        }
        private byte _lowAshImprovementTwo = 0;

        /// <summary>
        /// 等于3时使能补偿
        /// </summary>
        public bool LowAshImprovementThrid
        {
            get { return _lowAshImprovementThrid; }
            set
            {
                _lowAshImprovementThrid = value;
                NotifyPropertyChanged("LowAshImprovementThrid");
            }
        }
        /// <summary>
        /// A bool, unlike the two byte low-gray settings before it, and false by default.
        /// </summary>
        private bool _lowAshImprovementThrid = false;

        /// <summary>
        /// 增强率模式
        /// </summary>
        public bool EnhancedMode
        {
            get { return _enhancedMode; }
            set
            {
                _enhancedMode = value;
                NotifyPropertyChanged("EnhancedMode");
            }
        }
        private bool _enhancedMode = false;

        /// <summary>
        /// 低灰线性补偿Y
        /// </summary>
        public bool LowAshdimLineConpensentionY
        {
            get { return _lowAshdimLineConpensentionY; }
            set
            {
                _lowAshdimLineConpensentionY = value;
                NotifyPropertyChanged("LowAshdimLineConpensentionY");
            }
        }
        private bool _lowAshdimLineConpensentionY = false;


        /// <summary>
        /// OpenDetect灰度选择
        /// </summary>
        public byte OpenDetectPower
        {
            get { return _openDetectPower; }
            set
            {
                _openDetectPower = value;
                NotifyPropertyChanged("OpenDetectPower");
            }
        }
        private byte _openDetectPower = 0;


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

            // A subclass instance passes this test too; only the nine values of this type are
            // copied into it.
            if (!(obj is Chip5354ExtendProperty))
            {
                return false;
            }

            Chip5354ExtendProperty data = (Chip5354ExtendProperty)obj;
            // Writing through the target's setters makes the target raise a change notification
            // for each of the nine properties, whether or not the value differs.
            data.DeGhostLevel = this.DeGhostLevel;
            data.EnhancedMode = this.EnhancedMode;

            data.FirstSweepEliminateFirst = this.FirstSweepEliminateFirst;
            data.FirstSweepEliminateTwo = this.FirstSweepEliminateTwo;
            data.LowAshdimLineConpensentionY = this.LowAshdimLineConpensentionY;
            data.LowAshImprovementFirst = this.LowAshImprovementFirst;
            data.LowAshImprovementThrid = this.LowAshImprovementThrid;
            data.LowAshImprovementTwo = this.LowAshImprovementTwo;

            data.OpenDetectPower = this.OpenDetectPower;
            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            Chip5354ExtendProperty data = new Chip5354ExtendProperty();

            // A new instance of this exact type cannot fail CopyTo's null or type checks, so Clone
            // returns the filled copy here.
            if (this.CopyTo(data))
            {
                return data;
            }

            return null;
        }
    }
}
