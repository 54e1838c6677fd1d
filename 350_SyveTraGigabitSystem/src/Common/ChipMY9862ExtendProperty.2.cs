/*
 * Holds the settings for the MY9862 constant-current chip: a compensation switch and three
 * byte-sized settings, all starting at false or 0. Each setter stores the value and then calls
 * NotifyPropertyChanged with the property's name, so listeners bound to the object learn of every
 * edit. CopyTo pushes the four values through a same-typed target's setters. Clone makes a default
 * instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 新增恒流芯片参数
    /// </summary>
    public class ChipMY9862ExtendProperty : ChipBaseExtendPropey
    {

        private bool _CompensationMode = false;
        /// <summary>
        /// 补偿模式
        /// </summary>
        public bool CompensationMode
        {
            get
            {
                return _CompensationMode;
            }
            set
            {
                _CompensationMode = value;
                // The string passed must match the property name exactly, or listeners will wait
                // for a name that never arrives. Change it together with the property when
                // renaming.
                this.NotifyPropertyChanged("CompensationMode");
            }
        }

        private byte _LowAshImprovement = 0;
        /// <summary>
        /// 低灰改善
        /// </summary>
        public byte LowAshImprovement
        {
            get
            {
                return _LowAshImprovement;
            }
            set
            {
                // Any byte from 0 to 255 is stored as given. No range is checked here, and the
                // same holds for the other two byte settings.
                _LowAshImprovement = value;
                this.NotifyPropertyChanged("LowAshImprovement");
            }
        }

        private byte _firstSweepCompensation = 0x00;
        /// <summary>
        /// 第一扫描补偿
        /// </summary>
        public byte FirstSweepCompensation
        {
            get
            {
                return _firstSweepCompensation;
            }
            set
            {
                _firstSweepCompensation = value;
                this.NotifyPropertyChanged("FirstSweepCompensation");
            }
        }

        private byte _eliminateGhostingSet = 0x00;
        /// <summary>
        /// 消隐设置
        /// </summary>
        public byte EliminateGhostingSet
        {
            get
            {
                return _eliminateGhostingSet;
            }
            set
            {
                _eliminateGhostingSet = value;
                this.NotifyPropertyChanged("EliminateGhostingSet");
            }
        }

        #region ICloneable 成员

        /// <summary>
        /// 复制自身到目标实例，并返回目标实例
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Rejects null and any object that is not this type or a subclass, returning false
            // with the target untouched.
            if (!(obj is ChipMY9862ExtendProperty))
            {
                return false;
            }

            ChipMY9862ExtendProperty objTarget = (ChipMY9862ExtendProperty)obj;
            // Each assignment runs the target's setter, so the target raises one change
            // notification per property, four in all. Inherited state is not copied, and no base
            // CopyTo is called.
            objTarget.CompensationMode = CompensationMode;
            objTarget.LowAshImprovement = LowAshImprovement;
            objTarget.EliminateGhostingSet = EliminateGhostingSet;
            objTarget.FirstSweepCompensation = FirstSweepCompensation;
            return true;
        }

        /// <summary>
        /// 克隆当前实例
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // A fresh instance starts from the field defaults and passes CopyTo's type check, so
            // the filled object is returned.
            ChipMY9862ExtendProperty objTarget = new ChipMY9862ExtendProperty();
            if (this.CopyTo(objTarget))
            {
                return objTarget;
            }

            return null;
        }
        #endregion
    }
}
