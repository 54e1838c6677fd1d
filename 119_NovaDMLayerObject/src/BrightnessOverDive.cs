/*
 * Holds one brightness overdrive setting: an on/off flag and three integer brightness values.
 * CopyTo writes all four values into an existing target. Clone creates a new instance and fills it
 * through CopyTo. Every field is a value type, so a clone shares no state with its source.
 */
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 亮度过冲
    /// </summary>
    public class BrightnessOverDive : IDeepCopyReferenceType<BrightnessOverDive>,
            IDeepCloneable<BrightnessOverDive>
    {
        #region Field
        /// <summary>
        /// The field has no initializer, so a new instance starts with overdrive off.
        /// </summary>
        private bool _IsBrightnessOverDive;
        /// <summary>
        /// The three brightness fields start at zero. This class applies no range check, so any int
        /// is stored as given.
        /// </summary>
        private int _BrightnessPre;
        private int _BrightnessAfter;
        /// <summary>
        /// 屏题的当前亮度
        /// </summary>
        private int _BrightnessCur;
        #endregion

        #region Properties
        /// <summary>
        /// 是否开启亮度过冲功能
        /// </summary>
        public bool IsBrightnessOverDive
        {
            get
            {
                return _IsBrightnessOverDive;
            }
            set
            {
                _IsBrightnessOverDive = value;
            }
        }

        public int BrightnessPre
        {
            get
            {
                return _BrightnessPre;
            }
            set
            {
                _BrightnessPre = value;
            }
        }

        public int BrightnessAfter
        {
            get
            {
                return _BrightnessAfter;
            }
            set
            {
                _BrightnessAfter = value;
            }
        }
        /// <summary>
        /// 屏题的当前亮度
        /// </summary>
        public int BrightnessCur
        {
            get
            {
                return _BrightnessCur;
            }
            set
            {
                _BrightnessCur = value;
            }
        }

        #endregion

        #region interface
        #region IDeepCloneable

        /// <summary>
        /// Null comes back only when CopyTo fails, and that cannot happen here because the target
        /// is a newly created, non-null instance.
        /// </summary>
        public BrightnessOverDive Clone()
        {
            var obj = new BrightnessOverDive();

            if (!this.CopyTo(obj))
                return null;
            return obj;
        }

        #endregion

        #region IDeepCopyReferenceType

        /// <summary>
        /// A null target returns false and nothing is written. Otherwise all four values on obj are
        /// overwritten and the method returns true.
        /// </summary>
        public bool CopyTo(BrightnessOverDive obj)
        {
            if (obj == null)
                return false;

            obj.IsBrightnessOverDive = this.IsBrightnessOverDive;
            obj.BrightnessPre = this.BrightnessPre;
            obj.BrightnessAfter = this.BrightnessAfter;
            obj.BrightnessCur = this.BrightnessCur;

            return true;
        }
        #endregion
        #endregion
    }
}
