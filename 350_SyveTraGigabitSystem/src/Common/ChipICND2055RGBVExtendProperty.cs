/*
 * Groups four ChipICND2055ExtendProperty objects, one each for red, green and blue plus a fourth
 * named VRedProperty, and copies or clones them as one unit. The red, green and blue objects start
 * from object initializers that turn on advanced mode and preset 45 register values. VRedProperty
 * uses the nested type's parameterless constructor, so it takes whatever defaults that type
 * supplies. CopyTo hands each nested object to its own CopyTo against the target's matching
 * object. Clone builds a fresh instance and fills it in the same way.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 包含4个ICND2055扩展属性的类
    /// </summary>
    public class ChipICND2055RGBVExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// This is the red preset. It matches the green preset except for four values:
        /// ThirteenRegValue (0x0C01 vs 0x0C08), TwentySixRegValue (0x1900 vs 0x1950),
        /// ThirtyOneRegValue (0x1E42 vs 0x1E46) and ThirtyTwoRegValue (0x1F04 vs 0x1F20). These
        /// presets are only a starting state, because a CopyTo or Clone into this instance writes
        /// the source's nested values over them.
        /// </summary>
        public ChipICND2055ExtendProperty RedProperty = new ChipICND2055ExtendProperty()
          {
              IsAdvancedMode = true,
              ThreeRegValue = 0x021F,
              FourRegValue = 0x031F,
              FiveRegValue = 0x0403,
              SixRegValue = 0x050C,
              SevenRegValue = 0x0602,
              EightRegValue = 0x0720,
              NineRegValue = 0x0820,
              TenRegValue = 0x0908,
              ElevenRegValue = 0x0A08,
              TwelveRegValue = 0x0B00,
              ThirteenRegValue = 0x0C01,
              ForteenRegValue = 0x0D01,
              FifteenRegValue = 0x0E04,
              SixteenRegValue = 0x0F01,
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
        /// This is the green preset. It matches the blue preset except for four values:
        /// TwentyFiveRegValue (0x181F vs 0x182F), TwentySixRegValue (0x1950 vs 0x1900),
        /// ThirtyOneRegValue (0x1E46 vs 0x1E48) and ThirtyThreeRegValue (0x2008 vs 0x2010). Editing
        /// one colour's preset does not change the others, since each initializer is written out
        /// separately.
        /// </summary>
        public ChipICND2055ExtendProperty GreenProperty = new ChipICND2055ExtendProperty()
          {
              IsAdvancedMode = true,
              ThreeRegValue = 0x021F,
              FourRegValue = 0x031F,
              FiveRegValue = 0x0403,
              SixRegValue = 0x050C,
              SevenRegValue = 0x0602,
              EightRegValue = 0x0720,
              NineRegValue = 0x0820,
              TenRegValue = 0x0908,
              ElevenRegValue = 0x0A08,
              TwelveRegValue = 0x0B00,
              ThirteenRegValue = 0x0C08,
              ForteenRegValue = 0x0D01,
              FifteenRegValue = 0x0E04,
              SixteenRegValue = 0x0F01,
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
        /// 蓝色ICND2055扩展属性
        /// </summary>
        public ChipICND2055ExtendProperty BlueProperty = new ChipICND2055ExtendProperty()
          {
              IsAdvancedMode = true,
              ThreeRegValue = 0x021F,
              FourRegValue = 0x031F,
              FiveRegValue = 0x0403,
              SixRegValue = 0x050C,
              SevenRegValue = 0x0602,
              EightRegValue = 0x0720,
              NineRegValue = 0x0820,
              TenRegValue = 0x0908,
              ElevenRegValue = 0x0A08,
              TwelveRegValue = 0x0B00,
              ThirteenRegValue = 0x0C08,
              ForteenRegValue = 0x0D01,
              FifteenRegValue = 0x0E04,
              SixteenRegValue = 0x0F01,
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
        /// 负极性ICND2055扩展属性
        /// </summary>
        public ChipICND2055ExtendProperty VRedProperty = new ChipICND2055ExtendProperty();

        /// <summary>
        /// 重写复制方法
        /// </summary>
        /// <param name="obj">待赋值对象</param>
        /// <returns>成功true 失败false</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // This is an is test, so a derived type is accepted too. Only the four nested objects
            // declared here are copied onto it.
            if (!(obj is ChipICND2055RGBVExtendProperty))
            {
                return false;
            }

            ChipICND2055RGBVExtendProperty tempObj = (ChipICND2055RGBVExtendProperty)obj;

            // The result starts as true and is only ever lowered, so all four nested copies run
            // even after an earlier one fails. A false return can therefore leave the target
            // partly updated.
            bool result = true;

            // Each nested object is copied into the target's existing nested instance rather than
            // replacing it by reference, so source and target keep separate nested objects
            // afterwards.
            if (!RedProperty.CopyTo(tempObj.RedProperty))
            {
                result = false;
            }
            if (!GreenProperty.CopyTo(tempObj.GreenProperty))
            {
                result = false;
            }
            if (!BlueProperty.CopyTo(tempObj.BlueProperty))
            {
                result = false;
            }
            if (!VRedProperty.CopyTo(tempObj.VRedProperty))
            {
                result = false;
            }

            // This is true only when all four nested CopyTo calls reported success.
            return result;
        }

        /// <summary>
        /// 重写克隆方法
        /// </summary>
        /// <returns>对象的克隆对象</returns>
        public override object Clone()
        {
            // The fresh instance carries the red, green and blue presets and a default
            // VRedProperty until CopyTo writes the source's nested values over them.
            ChipICND2055RGBVExtendProperty tempExtendProperty = new ChipICND2055RGBVExtendProperty();
            // Null is returned when any nested copy reports false, even though some data may
            // already have been copied into the discarded instance.
            if (CopyTo(tempExtendProperty))
            {
                return tempExtendProperty;
            }
            else
            {
                return null;
            }
        }
    }
}
