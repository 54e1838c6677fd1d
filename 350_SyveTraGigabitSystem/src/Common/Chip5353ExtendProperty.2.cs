/*
 * Stores the per-channel tuning values for this chip family. There are six byte settings: deghost
 * level, two scan fusion values, two low-gray improvement values and an open-detect gray level.
 * There are also three boolean switches. Each setter stores its value first and then raises a
 * change notification named after the property, so a listener reading the property sees the new
 * value. No setter checks ranges or skips unchanged values. CopyTo moves all nine values into
 * another instance, and Clone relies on it to produce a separate copy. Chip5353RGBVExtendPropey
 * holds four instances of this type, one per color channel, and copies each one through this
 * CopyTo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5353扩展属性
    /// </summary>
    public class Chip5353ExtendProperty : ChipBaseExtendPropey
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
        /// The backing field is declared after its property, which C# allows. Its initial 0 is what
        /// a new instance, and so a Clone target before CopyTo, starts from.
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
        /// Unlike the two byte low-gray settings above, this one is a bool, and it starts false.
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

            // The is test lets a subclass instance through as a target. Only the nine values
            // declared here are written to it.
            if (!(obj is Chip5353ExtendProperty))
            {
                return false;
            }

            Chip5353ExtendProperty data = (Chip5353ExtendProperty)obj;
            // Each assignment goes through the target's setter. The target therefore raises one
            // change notification per property, nine in all, even when a value is already equal.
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
            Chip5353ExtendProperty data = new Chip5353ExtendProperty();

            // A new instance of this type always passes CopyTo's null and type checks, so this
            // returns the filled copy rather than null.
            if (this.CopyTo(data))
            {
                return data;
            }

            return null;
        }
    }
}
