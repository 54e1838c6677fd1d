/*
 * Holds four per-channel ICN2065 register sets (red, green, blue and V-Red) for one chip, and
 * copies or clones them as a unit. Red, green and blue start from preset register tables in their
 * field initializers, while V-Red starts from a plain ChipICN2065ExtendProperty. CopyTo hands each
 * channel to that channel type's own CopyTo. Clone builds a fresh instance and fills it through
 * CopyTo, so both share one copy path, and a new channel field must be added to CopyTo to survive
 * cloning.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// CopyTo writes into the destination's existing channel objects instead of reassigning its
    /// four public fields, so after a copy each object still holds its own channel instances.
    /// </summary>
    public class ChipICN2065RGBVExtendProperty : ChipBaseExtendPropey
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICN2065RGBVExtendProperty()
        {
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// Copies all four channel register sets into obj, which must be this type or a subclass of
        /// it; for null or another type it returns false at once and leaves obj untouched.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // Starts true and is cleared by any failed channel copy, so the result is true only
            // when all four channel copies succeed.
            bool bRet = true;
            // A null destination is reported as a false result rather than thrown as an exception.
            if (obj == null)
            {
                return false;
            }
            // The is check also admits subclasses, so a derived destination receives these four
            // channels but none of its own extra state.
            if (!(obj is ChipICN2065RGBVExtendProperty))
            {
                return false;
            }
            // This cannot be null here, because the is check above already passed.
            ChipICN2065RGBVExtendProperty Destobj = obj as ChipICN2065RGBVExtendProperty;

            // A failure does not stop the copy: later channels are still attempted in the order
            // red, green, blue, then V-Red, so on false the destination may hold a mix of new and
            // old channel values.
            if (!RedProperty.CopyTo(Destobj.RedProperty))
            {
                bRet = false;
            }
            if (!GreenProperty.CopyTo(Destobj.GreenProperty))
            {
                bRet = false;
            }
            if (!BlueProperty.CopyTo(Destobj.BlueProperty))
            {
                bRet = false;
            }
            // V-Red is copied last; without this step a clone would keep V-Red at its
            // default-constructed values.
            if (!VRedProperty.CopyTo(Destobj.VRedProperty))
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Produces a separate copy by creating a new instance and overwriting every channel
        /// through CopyTo.
        /// </summary>
        public override object Clone()
        {
            // Field initializers run here, so newobj holds the preset tables until CopyTo replaces
            // them with this object's values.
            ChipICN2065RGBVExtendProperty newobj = new ChipICN2065RGBVExtendProperty();
            // CopyTo's null and type checks always pass for newobj, so a false result can come
            // only from a channel copy failing.
            if (CopyTo(newobj))
            {
                return newobj;
            }
            else
            {
                // The partly filled instance is discarded and null is returned, so callers must
                // check the result before casting or using it.
                return null;
            }
        }
        #endregion

        #region 参数

        /// <summary>
        /// Icn2065扩展属性-红色
        /// </summary>
        public ChipICN2065ExtendProperty RedProperty = new ChipICN2065ExtendProperty
        {
            IsAdvancedMode = false,
            ThreeRegValue = 0x21F,
            FourRegValue = 0x31F,
            FiveRegValue = 0x403,
            SixRegValue = 0x50C,
            SevenRegValue = 0x602,
            EightRegValue = 0x720,
            NineRegValue = 0x820,
            TenRegValue = 0x908,
            ElevenRegValue = 0xA08,
            TwelveRegValue = 0xB80,
            ThirteenRegValue = 0xC01,
            ForteenRegValue = 0xD01,
            FifteenRegValue = 0xE04,
            SixteenRegValue = 0xF01,
            SeveteenRegValue = 0x1082,
            EighteenRegValue = 0x1121,
            NineteenRegValue = 0x1201,
            TwentyRegValue = 0x1300,
            TwentyOneRegValue = 0x1400,
            TwentyTwoRegValue = 0x1500,
            TwentyThreeRegValue = 0x1600,
            TwentyFourRegValue = 0x17F0,
            TwentyFiveRegValue = 0x181F,
            TwentySixRegValue = 0x1900,
            TwentySevenRegValue = 0x1A1F,
            TwentyEightRegValue = 0x1B10,
            TwentyNineRegValue = 0x1CD0,
            ThirtyRegValue = 0x1D0A,
            ThirtyOneRegValue = 0x1E42,
            ThirtyTwoRegValue = 0x1F04,
            ThirtyThreeRegValue = 0x2008,
            ThirtyFourRegValue = 0x2101,
            ThirtyFiveRegValue = 0x221C,
            ThirtySixRegValue = 0x7000,
            ThirtySevenRegValue = 0x7100,
            ThirtyEightRegValue = 0x7200,
            ThirtyNineRegValue = 0x7300,
            FortyRegValue = 0x7400,
            FortyOneRegValue = 0xF000,
            FortyTwoRegValue = 0xF100,
            FortyThreeRegValue = 0xF200,
            FortyFourRegValue = 0xF300,
            FortyFiveRegValue = 0xF400,
            FortySixRegValue = 0xF500,
            FortySevenRegValue = 0x2300
        };

        /// <summary>
        /// Icn2065扩展属性-绿色
        /// </summary>
        public ChipICN2065ExtendProperty GreenProperty = new ChipICN2065ExtendProperty
        {
            IsAdvancedMode = false,
            ThreeRegValue = 0x21F,
            FourRegValue = 0x31F,
            FiveRegValue = 0x403,
            SixRegValue = 0x50C,
            SevenRegValue = 0x602,
            EightRegValue = 0x720,
            NineRegValue = 0x820,
            TenRegValue = 0x908,
            ElevenRegValue = 0xA08,
            TwelveRegValue = 0xB00,
            ThirteenRegValue = 0xC20,
            ForteenRegValue = 0xD01,
            FifteenRegValue = 0xE04,
            SixteenRegValue = 0xF01,
            SeveteenRegValue = 0x1082,
            EighteenRegValue = 0x1121,
            NineteenRegValue = 0x1201,
            TwentyRegValue = 0x1300,
            TwentyOneRegValue = 0x1400,
            TwentyTwoRegValue = 0x1500,
            TwentyThreeRegValue = 0x1600,
            TwentyFourRegValue = 0x17F0,
            TwentyFiveRegValue = 0x181F,
            TwentySixRegValue = 0x1950,
            TwentySevenRegValue = 0x1A1F,
            TwentyEightRegValue = 0x1B10,
            TwentyNineRegValue = 0x1CD0,
            ThirtyRegValue = 0x1D0A,
            ThirtyOneRegValue = 0x1E46,
            ThirtyTwoRegValue = 0x1F20,
            ThirtyThreeRegValue = 0x2008,
            ThirtyFourRegValue = 0x2101,
            ThirtyFiveRegValue = 0x221C,
            ThirtySixRegValue = 0x7000,
            ThirtySevenRegValue = 0x7100,
            ThirtyEightRegValue = 0x7200,
            ThirtyNineRegValue = 0x7300,
            FortyRegValue = 0x7400,
            FortyOneRegValue = 0xF000,
            FortyTwoRegValue = 0xF100,
            FortyThreeRegValue = 0xF200,
            FortyFourRegValue = 0xF300,
            FortyFiveRegValue = 0xF400,
            FortySixRegValue = 0xF500,
            FortySevenRegValue = 0x2300
        };

        /// <summary>
        /// Icn2065扩展属性-蓝色
        /// </summary>
        public ChipICN2065ExtendProperty BlueProperty = new ChipICN2065ExtendProperty
        {
            IsAdvancedMode = false,
            ThreeRegValue = 0x21F,
            FourRegValue = 0x31F,
            FiveRegValue = 0x403,
            SixRegValue = 0x50C,
            SevenRegValue = 0x602,
            EightRegValue = 0x720,
            NineRegValue = 0x820,
            TenRegValue = 0x908,
            ElevenRegValue = 0xA08,
            TwelveRegValue = 0xB00,
            ThirteenRegValue = 0xC20,
            ForteenRegValue = 0xD01,
            FifteenRegValue = 0xE04,
            SixteenRegValue = 0xF01,
            SeveteenRegValue = 0x1082,
            EighteenRegValue = 0x1121,
            NineteenRegValue = 0x1201,
            TwentyRegValue = 0x1300,
            TwentyOneRegValue = 0x1400,
            TwentyTwoRegValue = 0x1500,
            TwentyThreeRegValue = 0x1600,
            TwentyFourRegValue = 0x17F0,
            TwentyFiveRegValue = 0x182F,
            TwentySixRegValue = 0x1900,
            TwentySevenRegValue = 0x1A1F,
            TwentyEightRegValue = 0x1B10,
            TwentyNineRegValue = 0x1CD0,
            ThirtyRegValue = 0x1D0A,
            ThirtyOneRegValue = 0x1E48,
            ThirtyTwoRegValue = 0x1F20,
            ThirtyThreeRegValue = 0x2010,
            ThirtyFourRegValue = 0x2101,
            ThirtyFiveRegValue = 0x221C,
            ThirtySixRegValue = 0x7000,
            ThirtySevenRegValue = 0x7100,
            ThirtyEightRegValue = 0x7200,
            ThirtyNineRegValue = 0x7300,
            FortyRegValue = 0x7400,
            FortyOneRegValue = 0xF000,
            FortyTwoRegValue = 0xF100,
            FortyThreeRegValue = 0xF200,
            FortyFourRegValue = 0xF300,
            FortyFiveRegValue = 0xF400,
            FortySixRegValue = 0xF500,
            FortySevenRegValue = 0x2300
        };

        /// <summary>
        /// Icn2065扩展属性-V-Red
        /// </summary>
        public ChipICN2065ExtendProperty VRedProperty = new ChipICN2065ExtendProperty();
        #endregion

    }
}
