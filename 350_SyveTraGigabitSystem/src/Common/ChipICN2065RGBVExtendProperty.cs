/*
 * Holds the extended register settings for an ICN2065 chip in an RGBV arrangement as four
 * per-channel ChipICN2065ExtendProperty objects: red, green, blue and a fourth V-red channel. The
 * red, green and blue channels start from preset register tables with advanced mode off, while the
 * V-red channel keeps whatever defaults its own type gives. CopyTo pushes each channel into the
 * matching channel of another instance of this class, and Clone builds a fresh instance and fills
 * it through CopyTo. Each channel's own CopyTo does the actual copying.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    #region 芯片扩展参数(RGBV,中间切换)
    /// <summary>
    /// RGBV,中间切换
    /// </summary>
    public class ChipICN2065RGBVExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Default register table for the red channel. It matches the green table except for the
        /// Twelve, Thirteen, TwentySix, ThirtyOne and ThirtyTwo entries, so a change to a shared
        /// value has to be made in each table separately.
        /// </summary>
        public ChipICN2065ExtendProperty RedProperty = new ChipICN2065ExtendProperty
        {
            IsAdvancedMode = false,

            ThreeRegValue = 543,
            FourRegValue = 799,
            FiveRegValue = 1027,
            SixRegValue = 1292,
            SevenRegValue = 1538,
            EightRegValue = 1824,
            NineRegValue = 2080,
            TenRegValue = 2312,
            ElevenRegValue = 2568,
            TwelveRegValue = 2944,
            ThirteenRegValue = 3073,
            ForteenRegValue = 3329,
            FifteenRegValue = 3588,
            SixteenRegValue = 3841,
            SeveteenRegValue = 4226,
            EighteenRegValue = 4385,
            NineteenRegValue = 4609,
            TwentyRegValue = 4864,
            TwentyOneRegValue = 5120,
            TwentyTwoRegValue = 5376,
            TwentyThreeRegValue = 5632,
            TwentyFourRegValue = 6128,
            TwentyFiveRegValue = 6175,
            TwentySixRegValue = 6400,
            TwentySevenRegValue = 6687,
            TwentyEightRegValue = 6928,
            TwentyNineRegValue = 7376,
            ThirtyRegValue = 7434,
            ThirtyOneRegValue = 7746,
            ThirtyTwoRegValue = 7940,
            ThirtyThreeRegValue = 8200,
            ThirtyFourRegValue = 8449,
            ThirtyFiveRegValue = 8732,
            ThirtySixRegValue = 28672,
            ThirtySevenRegValue = 28928,
            ThirtyEightRegValue = 29184,
            ThirtyNineRegValue = 29440,
            FortyRegValue = 29696,
            FortyOneRegValue = 61440,
            FortyTwoRegValue = 61696,
            FortyThreeRegValue = 61952,
            FortyFourRegValue = 62208,
            FortyFiveRegValue = 62464,
            FortySixRegValue = 62720,
            FortySevenRegValue = 8960,
        };
        /// <summary>
        /// Default register table for the green channel. Compared with blue, only the TwentyFive,
        /// TwentySix, ThirtyOne and ThirtyThree entries differ. The values from ThirtySix onward
        /// are the same in all three colour tables.
        /// </summary>
        public ChipICN2065ExtendProperty GreenProperty = new ChipICN2065ExtendProperty
        {
            IsAdvancedMode = false,

            ThreeRegValue = 543,
            FourRegValue = 799,
            FiveRegValue = 1027,
            SixRegValue = 1292,
            SevenRegValue = 1538,
            EightRegValue = 1824,
            NineRegValue = 2080,
            TenRegValue = 2312,
            ElevenRegValue = 2568,
            TwelveRegValue = 2816,
            ThirteenRegValue = 3104,
            ForteenRegValue = 3329,
            FifteenRegValue = 3588,
            SixteenRegValue = 3841,
            SeveteenRegValue = 4226,
            EighteenRegValue = 4385,
            NineteenRegValue = 4609,
            TwentyRegValue = 4864,
            TwentyOneRegValue = 5120,
            TwentyTwoRegValue = 5376,
            TwentyThreeRegValue = 5632,
            TwentyFourRegValue = 6128,
            TwentyFiveRegValue = 6175,
            TwentySixRegValue = 6480,
            TwentySevenRegValue = 6687,
            TwentyEightRegValue = 6928,
            TwentyNineRegValue = 7376,
            ThirtyRegValue = 7434,
            ThirtyOneRegValue = 7750,
            ThirtyTwoRegValue = 7968,
            ThirtyThreeRegValue = 8200,
            ThirtyFourRegValue = 8449,
            ThirtyFiveRegValue = 8732,
            ThirtySixRegValue = 28672,
            ThirtySevenRegValue = 28928,
            ThirtyEightRegValue = 29184,
            ThirtyNineRegValue = 29440,
            FortyRegValue = 29696,
            FortyOneRegValue = 61440,
            FortyTwoRegValue = 61696,
            FortyThreeRegValue = 61952,
            FortyFourRegValue = 62208,
            FortyFiveRegValue = 62464,
            FortySixRegValue = 62720,
            FortySevenRegValue = 8960,
        };
        /// <summary>
        /// Default register table for the blue channel. It is initialised independently, so each
        /// instance gets its own object rather than sharing one with the other channels.
        /// </summary>
        public ChipICN2065ExtendProperty BlueProperty = new ChipICN2065ExtendProperty
        {
            IsAdvancedMode = false,

            ThreeRegValue = 543,
            FourRegValue = 799,
            FiveRegValue = 1027,
            SixRegValue = 1292,
            SevenRegValue = 1538,
            EightRegValue = 1824,
            NineRegValue = 2080,
            TenRegValue = 2312,
            ElevenRegValue = 2568,
            TwelveRegValue = 2816,
            ThirteenRegValue = 3104,
            ForteenRegValue = 3329,
            FifteenRegValue = 3588,
            SixteenRegValue = 3841,
            SeveteenRegValue = 4226,
            EighteenRegValue = 4385,
            NineteenRegValue = 4609,
            TwentyRegValue = 4864,
            TwentyOneRegValue = 5120,
            TwentyTwoRegValue = 5376,
            TwentyThreeRegValue = 5632,
            TwentyFourRegValue = 6128,
            TwentyFiveRegValue = 6191,
            TwentySixRegValue = 6400,
            TwentySevenRegValue = 6687,
            TwentyEightRegValue = 6928,
            TwentyNineRegValue = 7376,
            ThirtyRegValue = 7434,
            ThirtyOneRegValue = 7752,
            ThirtyTwoRegValue = 7968,
            ThirtyThreeRegValue = 8208,
            ThirtyFourRegValue = 8449,
            ThirtyFiveRegValue = 8732,
            ThirtySixRegValue = 28672,
            ThirtySevenRegValue = 28928,
            ThirtyEightRegValue = 29184,
            ThirtyNineRegValue = 29440,
            FortyRegValue = 29696,
            FortyOneRegValue = 61440,
            FortyTwoRegValue = 61696,
            FortyThreeRegValue = 61952,
            FortyFourRegValue = 62208,
            FortyFiveRegValue = 62464,
            FortySixRegValue = 62720,
            FortySevenRegValue = 8960,
        };
        /// <summary>
        /// The initializer is empty, so the V-red channel takes every value, including
        /// IsAdvancedMode, from the defaults of ChipICN2065ExtendProperty itself, not from the red
        /// table.
        /// </summary>
        public ChipICN2065ExtendProperty VRedProperty = new ChipICN2065ExtendProperty
        {
        };

        /// <summary>
        /// 复制到目标对象，返回成功与否
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // A null target returns false before anything is touched, so the caller gets a failure
            // and no partial copy.
            if (obj == null)
            { return false; }

            // Only another RGBV instance has the four channel fields to copy into. Any other type
            // is rejected rather than partly filled.
            if (!(obj is ChipICN2065RGBVExtendProperty))
            {
                return false;
            }

            ChipICN2065RGBVExtendProperty objProperty = (ChipICN2065RGBVExtendProperty)obj;
            // Starts optimistic and is cleared by any failing channel. Each if below runs
            // regardless of earlier results, so a failure in red still lets green, blue and V-red
            // be copied. A false return can therefore mean the target was partly updated.
            bool result = true; 

            // Copies into the target's existing channel objects rather than replacing them, so the
            // target keeps its own channel instances.
            if(!this.RedProperty.CopyTo(objProperty.RedProperty))
            { result = false; }

            if (!this.GreenProperty.CopyTo(objProperty.GreenProperty))
            { result = false; }

            if (!this.BlueProperty.CopyTo(objProperty.BlueProperty))
            { result = false; }

            // V-red is copied last. Its result counts toward the overall result the same way as
            // the colour channels.
            if (!this.VRedProperty.CopyTo(objProperty.VRedProperty))
            { result = false; }

            // True only if all four channel copies succeeded.
            return result;
        }
    
        public override object Clone()
        {
            // A new instance already carries its own default tables. CopyTo then overwrites them
            // with this instance's channel values, so the clone does not share channel objects
            // with the source.
            ChipICN2065RGBVExtendProperty property = new ChipICN2065RGBVExtendProperty();
            if (CopyTo(property))
            { return property; }

            // Reached only when some channel copy failed. Callers get null instead of a partly
            // copied object and must check for it.
            return null;
        }
    }
    #endregion
}
