/*
 * Groups four ChipSM16359ExtendProperty objects, one each for red, green, blue and VRed, all
 * created together with the container. CopyTo copies channel by channel into the target's own
 * channel objects rather than sharing them, and Clone builds a new container and fills it that
 * way.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16359RGBVExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// red插入此级芯片扩展属性
        /// </summary>
        public ChipSM16359ExtendProperty RedProperty = new ChipSM16359ExtendProperty();
        /// <summary>
        /// green插入此级芯片扩展属性
        /// </summary>
        public ChipSM16359ExtendProperty GreenProperty = new ChipSM16359ExtendProperty();
        /// <summary>
        /// blue插入此级芯片扩展属性
        /// </summary>
        public ChipSM16359ExtendProperty BlueProperty = new ChipSM16359ExtendProperty();
        /// <summary>
        /// vred插入此级芯片扩展属性
        /// </summary>
        public ChipSM16359ExtendProperty VRedProperty = new ChipSM16359ExtendProperty();
        #region 属性方法
        /// <summary>
        /// Returns false for a null target or one that is not a ChipSM16359RGBVExtendProperty.
        /// Otherwise all four channel copies are attempted even after one fails, and the result is
        /// true only if all four report success. The base CopyTo is not called.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipSM16359RGBVExtendProperty))
            {
                return false;
            }
                    ChipSM16359RGBVExtendProperty chip = (ChipSM16359RGBVExtendProperty)obj;

                    bool ret=true;
                    if (!this.RedProperty.CopyTo(chip.RedProperty))
                    {
                        ret = false;
                    }
                    if(!this.GreenProperty.CopyTo(chip.GreenProperty))
                    {
                        ret = false;
                    }
                    if (!this.BlueProperty.CopyTo(chip.BlueProperty))
                    {
                        ret = false;
                    }
                    if (!this.VRedProperty.CopyTo(chip.VRedProperty))
                    {
                        ret = false;
                    }

            return ret;
        }

        /// <summary>
        /// Returns null when any channel copy reported failure, so a partly copied container is not
        /// handed back.
        /// </summary>
        public override object Clone()
        {
            ChipSM16359RGBVExtendProperty chipExtendProperty = new ChipSM16359RGBVExtendProperty();
            if(this.CopyTo(chipExtendProperty))
            {
                return chipExtendProperty;
            }
            return null;

        }
        #endregion

    }

}
