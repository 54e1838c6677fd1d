/*
 * Holds three tuning values for the 5051B chip and can copy them onto another instance or produce
 * a clone. Each setter stores its value and then calls the inherited NotifyPropertyChanged with
 * the property's name, so every assignment raises a notification. Assignments made during copying
 * raise notifications too. Clone builds a fresh instance and fills it through CopyTo, so copying
 * goes through the public properties rather than the fields.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5051B 专属
    /// </summary>
    public class Chip5051BExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// Zero by default; Clone overwrites it through CopyTo, so this default only matters for
        /// instances built directly.
        /// </summary>
        private byte _eliminateAfterLow = 0;
        public byte EliminateAfterLow
        {
            get
            {
                return this._eliminateAfterLow;
            }
            set
            {
                this._eliminateAfterLow = value;
                // The name is passed as a literal string, so it must be edited together with the
                // property if the property is renamed.
                this.NotifyPropertyChanged("EliminateAfterLow");
            }
        }
        private byte _firstSweepElimination = 0;
        /// <summary>
        /// 首航消除
        /// </summary>
        public byte FirstSweepElimination
        {
            get
            {
                return this._firstSweepElimination;
            }
            set
            {
                this._firstSweepElimination = value;
                this.NotifyPropertyChanged("FirstSweepElimination");
            }
        }

        private bool m_GrayscaleUniformitySettingEn = false;
        /// <summary>
        /// 灰度均匀性设置使能信号
        /// </summary>
        public bool GrayscaleUniformitySettingEn
        {
            get
            {
                return this.m_GrayscaleUniformitySettingEn;
            }
            set
            {
                this.m_GrayscaleUniformitySettingEn = value;
                this.NotifyPropertyChanged("GrayscaleUniformitySettingEn");
            }
        }
        #region ICloneable 成员

        /// <summary>
        /// Returns false without touching anything when the target is null or not a
        /// Chip5051BExtendPropey. Otherwise it copies all three values through their setters, so
        /// the target raises one notification per value, and returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5051BExtendPropey))
            {
                return false;
            }
            Chip5051BExtendPropey InctanceObj = (Chip5051BExtendPropey)obj;
            InctanceObj.EliminateAfterLow = this.EliminateAfterLow;
            InctanceObj.FirstSweepElimination = this.FirstSweepElimination;
            InctanceObj.GrayscaleUniformitySettingEn = this.GrayscaleUniformitySettingEn;
            return true;
        }

        public override object Clone()
        {
            Chip5051BExtendPropey Ret = new Chip5051BExtendPropey();
            // Ret is a new instance of this same type, so CopyTo passes both checks and the null
            // branch is not reached here.
            if (this.CopyTo(Ret))
            {
                return Ret;
            }
            else
            {
                return null;
            }
        }

        #endregion

    }
}
