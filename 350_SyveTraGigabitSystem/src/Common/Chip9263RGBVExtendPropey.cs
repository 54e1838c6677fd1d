/*
 * Holds four ChipMY9263ExtendProperty objects for red, green, blue and virtual red while itself
 * deriving from ChipMY9263ExtendProperty. CopyTo copies only the four channel objects into the
 * target's matching ones and reports false if any of them fails. It does not call the base CopyTo,
 * so values set on the instance itself through the inherited members are not part of this copy.
 * Clone creates a fresh instance and fills it through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 继承Chip9263ExtendProperty 用于RGBV
    /// </summary>
    public class Chip9263RGBVExtendPropey : ChipMY9263ExtendProperty
    {
        public ChipMY9263ExtendProperty RedProperty = new ChipMY9263ExtendProperty();
        public ChipMY9263ExtendProperty GreenProperty = new ChipMY9263ExtendProperty();
        public ChipMY9263ExtendProperty BlueProperty = new ChipMY9263ExtendProperty();
        public ChipMY9263ExtendProperty VRedProperty = new ChipMY9263ExtendProperty();
        #region ICloneable 成员

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The target must be this RGBV type; a plain ChipMY9263ExtendProperty is rejected even
            // though this class derives from it.
            if (!(obj is Chip9263RGBVExtendPropey))
            {
                return false;
            }

            Chip9263RGBVExtendPropey InctanceObj = (Chip9263RGBVExtendPropey)obj;

            // Each channel is copied regardless of earlier results, and any single false makes the
            // overall result false.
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
            Chip9263RGBVExtendPropey Ret = new Chip9263RGBVExtendPropey();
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
