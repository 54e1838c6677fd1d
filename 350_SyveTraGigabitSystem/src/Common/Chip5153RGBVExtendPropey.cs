/*
 * Keeps one Chip5153ExtendProperty per channel (red, green, blue and virtual red) and copies or
 * clones them as a set. CopyTo copies channel by channel into the target's existing objects. It
 * reports failure if any channel copy fails, while still attempting the rest.
 * Chip5252RGBVExtendPropey inherits all of this unchanged.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 由Chip5153ExtendProperty组成 用于RGBV
    /// </summary>
    public class Chip5153RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// Separate instances per channel, so changing one channel's settings never affects
        /// another.
        /// </summary>
        public Chip5153ExtendProperty RedProperty = new Chip5153ExtendProperty();
        public Chip5153ExtendProperty GreenProperty = new Chip5153ExtendProperty();
        public Chip5153ExtendProperty BlueProperty = new Chip5153ExtendProperty();
        public Chip5153ExtendProperty VRedProperty = new Chip5153ExtendProperty();
        #region ICloneable 成员

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5153RGBVExtendPropey))
            {
                return false;
            }

            Chip5153RGBVExtendPropey InctanceObj = (Chip5153RGBVExtendPropey)obj;

            bool bRet = true;
            // The per-channel copy logic lives in Chip5153ExtendProperty; this method only
            // combines the four results.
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
            // Creates this exact type even when called on the derived Chip5252RGBVExtendPropey,
            // which does not override Clone, so cloning that subclass yields a
            // Chip5153RGBVExtendPropey.
            Chip5153RGBVExtendPropey Ret = new Chip5153RGBVExtendPropey();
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
