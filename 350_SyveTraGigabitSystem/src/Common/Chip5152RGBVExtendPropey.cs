/*
 * Groups four Chip5152ExtendProperty objects, one each for red, green, blue and virtual red, so
 * 5152 settings can be kept per channel. CopyTo copies each channel into the matching channel of
 * the target, and Clone builds a new grouped object the same way. The class adds no values of its
 * own beyond the four channel objects.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 由Chip5152ExtendProperty组成 用于RGBV
    /// </summary>
    public class Chip5152RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// Each instance creates its own four channel objects, and CopyTo fills the target's
        /// objects in place rather than replacing them.
        /// </summary>
        public Chip5152ExtendProperty RedProperty = new Chip5152ExtendProperty();
        public Chip5152ExtendProperty GreenProperty = new Chip5152ExtendProperty();
        public Chip5152ExtendProperty BlueProperty = new Chip5152ExtendProperty();
        public Chip5152ExtendProperty VRedProperty = new Chip5152ExtendProperty();
        #region ICloneable 成员

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5152RGBVExtendPropey))
            {
                return false;
            }

            Chip5152RGBVExtendPropey InctanceObj = (Chip5152RGBVExtendPropey)obj;

            // All four channel copies are attempted even after one fails. The result is false if
            // any of them returned false, for example when a target channel field has been set to
            // null.
            bool bRet = true;
            if (!this.RedProperty.CopyTo(InctanceObj.RedProperty))
            {
                bRet = false;
            }
            if (!this.GreenProperty.CopyTo(InctanceObj.GreenProperty))
            {
                bRet = false;
            }
            if (!this.BlueProperty.CopyTo(InctanceObj.BlueProperty))
            {
                bRet = false;
            }
            if (!this.VRedProperty.CopyTo(InctanceObj.VRedProperty))
            {
                bRet = false;
            }
            return bRet;
        }

        public override object Clone()
        {
            Chip5152RGBVExtendPropey Ret = new Chip5152RGBVExtendPropey();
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
