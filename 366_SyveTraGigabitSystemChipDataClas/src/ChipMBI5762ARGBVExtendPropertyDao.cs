/*
 * Keeps a chip's settings as four channel objects (RedProperty, GreenProperty, BlueProperty,
 * VRedProperty), each with a RegValue word array and a RegValue100 word array, and exposes named
 * bit fields over those words. Each field getter decodes bits of one RegValue word. Its setter
 * writes the same bits into that word and into the RegValue100 indices that match the slots
 * GetSpecialGroupBytes copies that word into. GetSpecialGroupBytes serializes the first 18
 * RegValue words of all four channels into a 0x300-byte buffer. GetCurrentGainSendCmds sends that
 * buffer at the special register address, and GetRemovePointsRegValue reshuffles it into a shorter
 * block. ToArray writes gamma and a wait value derived from PerFrameOriginWaitTime, DIV and
 * CoefficientM into a scan board buffer, while the gain members map a 128-step register table to
 * gain values.
 */
using System;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// In the comments below, "Red word n" means RedProperty.RegValue[n], and likewise for Green,
    /// Blue and VRed. GetBitsValue and SetBitsValue take the high bit first, so (12, 8) covers bits
    /// 12 to 8. SetBitsValue returns the updated word, which is why every setter assigns its result
    /// back.
    /// </summary>
    [NeedReflectAttribute]
    public class ChipMBI5762ARGBVExtendPropertyDao : ChipBaseExtendPropey, ICurrentGainChip, ISpecialGroupRegistor
        , ISupportPointDetect
    {
        /// <summary>
        /// Sets the chip type and builds the default 128-step gain table. It also sets up point
        /// detection by gain in the GroupGai register group, with no threshold and no register
        /// configuration. Register words are left as the channel objects' own constructors give
        /// them; SetChipRegisterDefaultValue is the method that loads this chip's defaults.
        /// </summary>
        public ChipMBI5762ARGBVExtendPropertyDao()
        {
            this.ChipType = new ChipType(346, false);

            this._currentGainStepInfo = this.CreateDefineCurrentGainStepInfo();
            this.PointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.Gain,
                IsUseThreshold = false,
                Threshold = ThresholdType.Low,
                ThresholdGradeCount = 0,
                ConfigGroupType = RegisterGroupType.GroupGai,
                IsNeedConfigRegister = false
            };
        }
        
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// The four channel objects are created by property initializers, which run before the
        /// constructor body. Word i of Red, Green, Blue and VRed forms the 8 bytes of slot i in
        /// GetSpecialGroupBytes, two bytes per channel in that order. VRed holds only
        /// IsAdvancedMode and VRedGain here.
        /// </summary>
        public ChipMBI5762AExtendPropertyDao RedProperty { get; set; } = new ChipMBI5762AExtendPropertyDao();
        public ChipMBI5762AExtendPropertyDao GreenProperty { get; set; } = new ChipMBI5762AExtendPropertyDao();
        public ChipMBI5762AExtendPropertyDao BlueProperty { get; set; } = new ChipMBI5762AExtendPropertyDao();
        public ChipMBI5762AExtendPropertyDao VRedProperty { get; set; } = new ChipMBI5762AExtendPropertyDao();

        /// <summary>
        /// Bits 12-8 of Red word 0, stored minus one, so the 5-bit field reads 1 to 32; a raw 15
        /// reads as 16.
        /// </summary>
        public byte ScanType
        {
            get => (byte)(RedProperty.RegValue[0].GetBitsValue(12, 8) + 1);
            set
            {
                // Word 0 is written in RegValue and in RegValue100 indices 3 and 20, the slots
                // GetSpecialGroupBytes fills from word 0. Changing only RegValue would leave those
                // RegValue100 copies out of step.
                RedProperty.RegValue[0] = RedProperty.RegValue[0].SetBitsValue(12, 8, (ushort)(value - 1));
                RedProperty.RegValue100[3] = RedProperty.RegValue100[3].SetBitsValue(12, 8, (ushort)(value - 1));
                RedProperty.RegValue100[20] = RedProperty.RegValue100[20].SetBitsValue(12, 8, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Bits 6-5 of Red word 0 hold 16 minus the depth, so raw 0 to 3 reads 16 down to 13;
        /// setting 14 stores 2.
        /// </summary>
        public byte GrayDepth
        {
            get => (byte)(16 - RedProperty.RegValue[0].GetBitsValue(6, 5));
            set
            {
                RedProperty.RegValue[0] = RedProperty.RegValue[0].SetBitsValue(6, 5, (ushort)(16 - value));
                RedProperty.RegValue100[3] = RedProperty.RegValue100[3].SetBitsValue(6, 5, (ushort)(16 - value));
                RedProperty.RegValue100[20] = RedProperty.RegValue100[20].SetBitsValue(6, 5, (ushort)(16 - value));
            }
        }

        /// <summary>
        /// Bits 3-2 of Red word 0 hold a base-2 exponent, so reads are 1, 2, 4 or 8. The setter
        /// stores Math.Log(value, 2) and the cast drops any fraction, so 4 stores 2, and 6 also
        /// stores 2 and reads back as 4.
        /// </summary>
        public byte SubField
        {
            get => (byte)Math.Pow(2, RedProperty.RegValue[0].GetBitsValue(3, 2));
            set
            {
                RedProperty.RegValue[0] = RedProperty.RegValue[0].SetBitsValue(3, 2, (ushort)Math.Log(value, 2));
                RedProperty.RegValue100[3] = RedProperty.RegValue100[3].SetBitsValue(3, 2, (ushort)Math.Log(value, 2));
                RedProperty.RegValue100[20] = RedProperty.RegValue100[20].SetBitsValue(3, 2, (ushort)Math.Log(value, 2));
            }
        }

        /// <summary>
        /// Bits 1-0 of Red word 0, stored minus one, so reads range from 1 to 4.
        /// </summary>
        public byte LowGrayHomogeneityEnhance
        {
            get => (byte)(RedProperty.RegValue[0].GetBitsValue(1, 0) + 1);
            set
            {
                RedProperty.RegValue[0] = RedProperty.RegValue[0].SetBitsValue(1, 0,(ushort)( value - 1));
                RedProperty.RegValue100[3] = RedProperty.RegValue100[3].SetBitsValue(1, 0, (ushort)(value - 1));
                RedProperty.RegValue100[20] = RedProperty.RegValue100[20].SetBitsValue(1, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Bit 15 of Green word 0; true only when the bit is 1.
        /// </summary>
        public bool LineScanSynchronization
        {
            get => GreenProperty.RegValue[0].GetBitsValue(15, 15) == 1;
            set
            {
                GreenProperty.RegValue[0] = GreenProperty.RegValue[0].SetBitsValue(15, 15, value ? (ushort)1 : (ushort)0);
                GreenProperty.RegValue100[3] = GreenProperty.RegValue100[3].SetBitsValue(15, 15, value ? (ushort)1 : (ushort)0);
                GreenProperty.RegValue100[20] = GreenProperty.RegValue100[20].SetBitsValue(15, 15, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// Bits 14-10 of Green word 0, read and written raw, 0 to 31.
        /// </summary>
        public byte HighGrayMissTimeOne
        {
            get => (byte)GreenProperty.RegValue[0].GetBitsValue(14, 10);
            set
            {
                GreenProperty.RegValue[0] = GreenProperty.RegValue[0].SetBitsValue(14, 10, value);
                GreenProperty.RegValue100[3] = GreenProperty.RegValue100[3].SetBitsValue(14, 10, value);
                GreenProperty.RegValue100[20] = GreenProperty.RegValue100[20].SetBitsValue(14, 10, value);
            }
        }

        /// <summary>
        /// Bits 9-0 of Green word 0. A read adds 2 to the raw value, except that raw 0 reads as 3,
        /// so raw 0 and raw 1 both give 3 and raw 5 gives 7. The setter stores value minus 2, so
        /// setting 7 stores 5.
        /// </summary>
        public ushort BlankingTime
        {
            get
            {
                ushort temp = GreenProperty.RegValue[0].GetBitsValue(9, 0);

                return (ushort)(temp == 0 ? 3 : temp + 2);
            }
            set
            {
                GreenProperty.RegValue[0] = GreenProperty.RegValue[0].SetBitsValue(9, 0, (ushort)(value - 2));
                GreenProperty.RegValue100[3] = GreenProperty.RegValue100[3].SetBitsValue(9, 0, (ushort)(value - 2));
                GreenProperty.RegValue100[20] = GreenProperty.RegValue100[20].SetBitsValue(9, 0, (ushort)(value - 2));
            }
        }

        /// <summary>
        /// Bit 12 of Blue word 0.
        /// </summary>
        public bool GrayScaleEnhanceMode
        {
            get => BlueProperty.RegValue[0].GetBitsValue(12, 12) == 1;
            set
            {
                BlueProperty.RegValue[0] = BlueProperty.RegValue[0].SetBitsValue(12, 12, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[3] = BlueProperty.RegValue100[3].SetBitsValue(12, 12, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[20] = BlueProperty.RegValue100[20].SetBitsValue(12, 12, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// Bit 11 of Blue word 0. GetRemovePointsRegValue sets this bit in its copy of word 0
        /// whatever this property holds.
        /// </summary>
        public bool RemoveBadPointsEnable
        {
            get => BlueProperty.RegValue[0].GetBitsValue(11, 11) == 1;
            set
            {
                BlueProperty.RegValue[0] = BlueProperty.RegValue[0].SetBitsValue(11, 11, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[3] = BlueProperty.RegValue100[3].SetBitsValue(11, 11, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[20] = BlueProperty.RegValue100[20].SetBitsValue(11, 11, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// Stored minus one in bits 10-8, giving 1 to 8. It is also a factor in the wait-time value
        /// ToArray writes.
        /// </summary>
        public byte DIV
        {
            get => (byte)(BlueProperty.RegValue[0].GetBitsValue(10, 8) + 1);
            set
            {
                BlueProperty.RegValue[0] = BlueProperty.RegValue[0].SetBitsValue(10, 8, (ushort)(value - 1));
                BlueProperty.RegValue100[3] = BlueProperty.RegValue100[3].SetBitsValue(10, 8, (ushort)(value - 1));
                BlueProperty.RegValue100[20] = BlueProperty.RegValue100[20].SetBitsValue(10, 8, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Bits 7-0 of Blue word 0, with the same rule as BlankingTime: raw 0 or 1 reads 3, other
        /// raw values read raw plus 2 (raw 255 reads 257), and the setter stores value minus 2.
        /// </summary>
        public ushort GradientTransitionOptimizationTime
        {
            get
            {
                ushort temp = BlueProperty.RegValue[0].GetBitsValue(7, 0);

                return temp == 0 ? (ushort)3 : (ushort)(temp + 2);
            }

            set
            {
                BlueProperty.RegValue[0] = BlueProperty.RegValue[0].SetBitsValue(7, 0, (ushort)(value - 2));
                BlueProperty.RegValue100[3] = BlueProperty.RegValue100[3].SetBitsValue(7, 0, (ushort)(value - 2));
                BlueProperty.RegValue100[20] = BlueProperty.RegValue100[20].SetBitsValue(7, 0, (ushort)(value - 2));
            }
        }

        /// <summary>
        /// Bits 12-10 of Red word 1, raw 0 to 7. Word 1 setters also write RegValue100 indices 0,
        /// 2, 18 and 21, the slots GetSpecialGroupBytes fills from word 1.
        /// </summary>
        public byte CoefficientM
        {
            get => (byte)RedProperty.RegValue[1].GetBitsValue(12, 10);
            set
            {
                RedProperty.RegValue[1] = RedProperty.RegValue[1].SetBitsValue(12, 10, value);
                RedProperty.RegValue100[0] = RedProperty.RegValue100[0].SetBitsValue(12, 10, value);
                RedProperty.RegValue100[2] = RedProperty.RegValue100[2].SetBitsValue(12, 10, value);
                RedProperty.RegValue100[18] = RedProperty.RegValue100[18].SetBitsValue(12, 10, value);
                RedProperty.RegValue100[21] = RedProperty.RegValue100[21].SetBitsValue(12, 10, value);
            }
        }
        /// <summary>
        /// 根据系数寄存器的值获取对应的值 
        /// </summary>
        public byte GetCoefficientMValue
        {
            // Maps the raw CoefficientM field to the divisor ToArray uses. 1 gives 0x0E (14), 2
            // gives 0x10 (16), 3 gives 0x12 (18) and 7 gives 0x14 (20). Every other value, 0 and 4
            // to 6, gives 0x0C (12). Each branch rereads CoefficientM from the register word.
            get
            {
                if (this.CoefficientM == 1)
                {
                    return 0x0E;
                }
                else if (this.CoefficientM == 2)
                {
                    return 0x10;
                }
                else if (this.CoefficientM == 3)
                {
                    return 0x12;
                }
                else if (this.CoefficientM == 7)
                {
                    return 0x14;
                }
                else
                {
                    return 0x0C;
                }
            }
        }

        /// <summary>
        /// Bits 9-8 of Red word 1, read as a bool that is true only when the two-bit field equals
        /// 1, so raw 2 or 3 reads false. The setter writes 1 or 0, which also clears bit 9.
        /// </summary>
        public bool DLLRange
        {
            get => RedProperty.RegValue[1].GetBitsValue(9, 8) == 1;
            set
            {
                RedProperty.RegValue[1] = RedProperty.RegValue[1].SetBitsValue(9, 8, value ? (ushort)1 : (ushort)0);
                RedProperty.RegValue100[0] = RedProperty.RegValue100[0].SetBitsValue(9, 8, value ? (ushort)1 : (ushort)0);
                RedProperty.RegValue100[2] = RedProperty.RegValue100[2].SetBitsValue(9, 8, value ? (ushort)1 : (ushort)0);
                RedProperty.RegValue100[18] = RedProperty.RegValue100[18].SetBitsValue(9, 8, value ? (ushort)1 : (ushort)0);
                RedProperty.RegValue100[21] = RedProperty.RegValue100[21].SetBitsValue(9, 8, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// Bit 0 of Green word 1. GetSpecialGroupBytes overrides this bit in the copies it emits,
        /// clearing it in slot 0 and setting it in slot 2, while slots 18 and 21 keep the stored
        /// value.
        /// </summary>
        public bool DCLKReset
        {
            get => GreenProperty.RegValue[1].GetBitsValue(0, 0) == 1;
            set
            {
                GreenProperty.RegValue[1] = GreenProperty.RegValue[1].SetBitsValue(0, 0, value ? (ushort)1 : (ushort)0);
                GreenProperty.RegValue100[0] = GreenProperty.RegValue100[0].SetBitsValue(0, 0, value ? (ushort)1 : (ushort)0);
                GreenProperty.RegValue100[2] = GreenProperty.RegValue100[2].SetBitsValue(0, 0, value ? (ushort)1 : (ushort)0);
                GreenProperty.RegValue100[18] = GreenProperty.RegValue100[18].SetBitsValue(0, 0, value ? (ushort)1 : (ushort)0);
                GreenProperty.RegValue100[21] = GreenProperty.RegValue100[21].SetBitsValue(0, 0, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// Bit 15 of Blue word 1.
        /// </summary>
        public bool DigitalReset
        {
            get => BlueProperty.RegValue[1].GetBitsValue(15, 15) == 1;
            set
            {
                BlueProperty.RegValue[1] = BlueProperty.RegValue[1].SetBitsValue(15, 15, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[0] = BlueProperty.RegValue100[0].SetBitsValue(15, 15, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[2] = BlueProperty.RegValue100[2].SetBitsValue(15, 15, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[18] = BlueProperty.RegValue100[18].SetBitsValue(15, 15, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[21] = BlueProperty.RegValue100[21].SetBitsValue(15, 15, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// Bits 13-12 of Blue word 1, raw 0 to 3. GetSpecialGroupBytes clears both bits in slots 0
        /// and 2 and forces bit 13 on and bit 12 off in slot 18, so only slot 21 carries the stored
        /// value.
        /// </summary>
        public byte DLLFunction
        {
            get => (byte)BlueProperty.RegValue[1].GetBitsValue(13, 12);
            set
            {
                BlueProperty.RegValue[1] = BlueProperty.RegValue[1].SetBitsValue(13, 12, value);
                BlueProperty.RegValue100[0] = BlueProperty.RegValue100[0].SetBitsValue(13, 12, value);
                BlueProperty.RegValue100[2] = BlueProperty.RegValue100[2].SetBitsValue(13, 12, value);
                BlueProperty.RegValue100[18] = BlueProperty.RegValue100[18].SetBitsValue(13, 12, value);
                BlueProperty.RegValue100[21] = BlueProperty.RegValue100[21].SetBitsValue(13, 12, value);
            }
        }

        /// <summary>
        /// Bit 2 of Blue word 1.
        /// </summary>
        public bool EnhanceDynamicPlusPowerSaving
        {
            get => BlueProperty.RegValue[1].GetBitsValue(2, 2) == 1;
            set
            {
                BlueProperty.RegValue[1] = BlueProperty.RegValue[1].SetBitsValue(2, 2, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[0] = BlueProperty.RegValue100[0].SetBitsValue(2, 2, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[2] = BlueProperty.RegValue100[2].SetBitsValue(2, 2, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[18] = BlueProperty.RegValue100[18].SetBitsValue(2, 2, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[21] = BlueProperty.RegValue100[21].SetBitsValue(2, 2, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// Bit 1 of Blue word 1.
        /// </summary>
        public bool PowerSavingMode
        {
            get => BlueProperty.RegValue[1].GetBitsValue(1, 1) == 1;
            set
            {
                BlueProperty.RegValue[1] = BlueProperty.RegValue[1].SetBitsValue(1, 1, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[0] = BlueProperty.RegValue100[0].SetBitsValue(1, 1, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[2] = BlueProperty.RegValue100[2].SetBitsValue(1, 1, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[18] = BlueProperty.RegValue100[18].SetBitsValue(1, 1, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue100[21] = BlueProperty.RegValue100[21].SetBitsValue(1, 1, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// Bits 9-0 of Green word 2, raw 0 to 1023, mirrored to RegValue100 indices 4 and 22, the
        /// slots of word 2. ToArray raises a stored 0 to 1 before using it.
        /// </summary>
        public ushort PerFrameOriginWaitTime
        {
            get => GreenProperty.RegValue[2].GetBitsValue(9, 0);
            set
            {
                GreenProperty.RegValue[2] = GreenProperty.RegValue[2].SetBitsValue(9, 0, value);
                GreenProperty.RegValue100[4] = GreenProperty.RegValue100[4].SetBitsValue(9, 0, value);
                GreenProperty.RegValue100[22] = GreenProperty.RegValue100[22].SetBitsValue(9, 0, value);
            }
        }

        /// <summary>
        /// Bit 4 of Red word 3. Word 3 setters mirror into RegValue100 indices 1, 5, 19 and 23.
        /// GetSpecialGroupBytes clears this bit in slot 1 and sets it in slot 19 regardless of the
        /// stored value.
        /// </summary>
        public bool DLLReset
        {
            get => RedProperty.RegValue[3].GetBitsValue(4, 4) == 1;
            set
            {
                RedProperty.RegValue[3] = RedProperty.RegValue[3].SetBitsValue(4, 4, value ? (ushort)1 : (ushort)0);
                RedProperty.RegValue100[1] = RedProperty.RegValue100[1].SetBitsValue(4, 4, value ? (ushort)1 : (ushort)0);
                RedProperty.RegValue100[5] = RedProperty.RegValue100[5].SetBitsValue(4, 4, value ? (ushort)1 : (ushort)0);
                RedProperty.RegValue100[19] = RedProperty.RegValue100[19].SetBitsValue(4, 4, value ? (ushort)1 : (ushort)0);
                RedProperty.RegValue100[23] = RedProperty.RegValue100[23].SetBitsValue(4, 4, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// Bits 3-0 of Red word 3, raw 0 to 15.
        /// </summary>
        public byte AdvanceLowGrayscaleColorShiftCompensationOne
        {
            get => (byte)RedProperty.RegValue[3].GetBitsValue(3, 0);
            set
            {
                RedProperty.RegValue[3] = RedProperty.RegValue[3].SetBitsValue(3, 0, value);
                RedProperty.RegValue100[1] = RedProperty.RegValue100[1].SetBitsValue(3, 0, value);
                RedProperty.RegValue100[5] = RedProperty.RegValue100[5].SetBitsValue(3, 0, value);
                RedProperty.RegValue100[19] = RedProperty.RegValue100[19].SetBitsValue(3, 0, value);
                RedProperty.RegValue100[23] = RedProperty.RegValue100[23].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// Bits 6-0 of Green word 3, raw 0 to 127.
        /// </summary>
        public byte AdvanceLowGrayscaleUniformityOptimization
        {
            get => (byte)GreenProperty.RegValue[3].GetBitsValue(6, 0);
            set
            {
                GreenProperty.RegValue[3] = GreenProperty.RegValue[3].SetBitsValue(6, 0, value);
                GreenProperty.RegValue100[1] = GreenProperty.RegValue100[1].SetBitsValue(6, 0, value);
                GreenProperty.RegValue100[5] = GreenProperty.RegValue100[5].SetBitsValue(6, 0, value);
                GreenProperty.RegValue100[19] = GreenProperty.RegValue100[19].SetBitsValue(6, 0, value);
                GreenProperty.RegValue100[23] = GreenProperty.RegValue100[23].SetBitsValue(6, 0, value);
            }
        }

        public bool GradientCompensation
        {
            get => BlueProperty.RegValue[3].GetBitsValue(5, 5) == 1;
            set
            {
                BlueProperty.RegValue[3] = BlueProperty.RegValue[3].SetBitsValue(5, 5, value ? (ushort)5 : (ushort)0);
                BlueProperty.RegValue100[1] = BlueProperty.RegValue100[1].SetBitsValue(5, 5, value ? (ushort)5 : (ushort)0);
                BlueProperty.RegValue100[5] = BlueProperty.RegValue100[5].SetBitsValue(5, 5, value ? (ushort)5 : (ushort)0);
                BlueProperty.RegValue100[19] = BlueProperty.RegValue100[19].SetBitsValue(5, 5, value ? (ushort)5 : (ushort)0);
                BlueProperty.RegValue100[23] = BlueProperty.RegValue100[23].SetBitsValue(5, 5, value ? (ushort)5 : (ushort)0);
            }
        }

        /// <summary>
        /// Bits 4-3 of Blue word 3 read true only when both bits are set (field 3), so raw 1 or 2
        /// reads false. The setter writes 3 or 0.
        /// </summary>
        public bool NTimesRefreshFun
        {
            get => BlueProperty.RegValue[3].GetBitsValue(4, 3) == 3;
            set
            {
                BlueProperty.RegValue[3] = BlueProperty.RegValue[3].SetBitsValue(4, 3, value ? (ushort)3 : (ushort)0);
                BlueProperty.RegValue100[1] = BlueProperty.RegValue100[1].SetBitsValue(4, 3, value ? (ushort)3 : (ushort)0);
                BlueProperty.RegValue100[5] = BlueProperty.RegValue100[5].SetBitsValue(4, 3, value ? (ushort)3 : (ushort)0);
                BlueProperty.RegValue100[19] = BlueProperty.RegValue100[19].SetBitsValue(4, 3, value ? (ushort)3 : (ushort)0);
                BlueProperty.RegValue100[23] = BlueProperty.RegValue100[23].SetBitsValue(4, 3, value ? (ushort)3 : (ushort)0);
            }
        }

        /// <summary>
        /// Bits 2-0 of Blue word 3, stored minus one, so reads range from 1 to 8.
        /// </summary>
        public byte NTimesRefreshNumber
        {
            get => (byte)(BlueProperty.RegValue[3].GetBitsValue(2, 0) + 1);
            set
            {
                BlueProperty.RegValue[3] = BlueProperty.RegValue[3].SetBitsValue(2, 0, (ushort)(value - 1));
                BlueProperty.RegValue100[1] = BlueProperty.RegValue100[1].SetBitsValue(2, 0, (ushort)(value - 1));
                BlueProperty.RegValue100[5] = BlueProperty.RegValue100[5].SetBitsValue(2, 0, (ushort)(value - 1));
                BlueProperty.RegValue100[19] = BlueProperty.RegValue100[19].SetBitsValue(2, 0, (ushort)(value - 1));
                BlueProperty.RegValue100[23] = BlueProperty.RegValue100[23].SetBitsValue(2, 0, (ushort)(value - 1));
            }
        }
        
        /// <summary>
        /// A 5-bit value split across two channels of word 9: the upper four bits sit in Red bits
        /// 15-12 and the lowest bit in Green bit 3. Red field 10 with Green bit 1 reads 10 * 2 + 1
        /// = 21, and the setter writes value &gt;&gt; 1 and value &amp; 1 back the same way. Word 9
        /// is mirrored to RegValue100 indices 9 and 27.
        /// </summary>
        public byte LowGrayColorCompensationThreeR
        {
            get => (byte)((RedProperty.RegValue[9].GetBitsValue(15, 12) << 1) + GreenProperty.RegValue[9].GetBitsValue(3, 3));
            set
            {
                RedProperty.RegValue[9] = RedProperty.RegValue[9].SetBitsValue(15, 12, (ushort)(value >> 1));
                GreenProperty.RegValue[9] = GreenProperty.RegValue[9].SetBitsValue(3, 3, (ushort)(value & 0x01));
                RedProperty.RegValue100[9] = RedProperty.RegValue100[9].SetBitsValue(15, 12, (ushort)(value >> 1));
                GreenProperty.RegValue100[9] = GreenProperty.RegValue100[9].SetBitsValue(3, 3, (ushort)(value & 0x01));
                RedProperty.RegValue100[27] = RedProperty.RegValue100[27].SetBitsValue(15, 12, (ushort)(value >> 1));
                GreenProperty.RegValue100[27] = GreenProperty.RegValue100[27].SetBitsValue(3, 3, (ushort)(value & 0x01));
            }
        }

        /// <summary>
        /// Same layout as LowGrayColorCompensationThreeR on word 10, mirrored to RegValue100
        /// indices 10 and 28.
        /// </summary>
        public byte LowGrayColorCompensationThreeG
        {
            get => (byte)((RedProperty.RegValue[10].GetBitsValue(15, 12) << 1) + GreenProperty.RegValue[10].GetBitsValue(3, 3));
            set
            {
                RedProperty.RegValue[10] = RedProperty.RegValue[10].SetBitsValue(15, 12, (ushort)(value >> 1));
                GreenProperty.RegValue[10] = GreenProperty.RegValue[10].SetBitsValue(3, 3, (ushort)(value & 0x01));
                RedProperty.RegValue100[10] = RedProperty.RegValue100[10].SetBitsValue(15, 12, (ushort)(value >> 1));
                GreenProperty.RegValue100[10] = GreenProperty.RegValue100[10].SetBitsValue(3, 3, (ushort)(value & 0x01));
                RedProperty.RegValue100[28] = RedProperty.RegValue100[28].SetBitsValue(15, 12, (ushort)(value >> 1));
                GreenProperty.RegValue100[28] = GreenProperty.RegValue100[28].SetBitsValue(3, 3, (ushort)(value & 0x01));
            }
        }

        /// <summary>
        /// Same layout as LowGrayColorCompensationThreeR on word 11, mirrored to RegValue100
        /// indices 11 and 29.
        /// </summary>
        public byte LowGrayColorCompensationThreeB
        {
            get => (byte)((RedProperty.RegValue[11].GetBitsValue(15, 12) << 1) + GreenProperty.RegValue[11].GetBitsValue(3, 3));
            set
            {
                RedProperty.RegValue[11] = RedProperty.RegValue[11].SetBitsValue(15, 12, (ushort)(value >> 1));
                GreenProperty.RegValue[11] = GreenProperty.RegValue[11].SetBitsValue(3, 3, (ushort)(value & 0x01));
                RedProperty.RegValue100[11] = RedProperty.RegValue100[11].SetBitsValue(15, 12, (ushort)(value >> 1));
                GreenProperty.RegValue100[11] = GreenProperty.RegValue100[11].SetBitsValue(3, 3, (ushort)(value & 0x01));
                RedProperty.RegValue100[29] = RedProperty.RegValue100[29].SetBitsValue(15, 12, (ushort)(value >> 1));
                GreenProperty.RegValue100[29] = GreenProperty.RegValue100[29].SetBitsValue(3, 3, (ushort)(value & 0x01));
            }
        }

        /// <summary>
        /// Reads Green bits 2-0 of word 9 as the upper part and Blue bits 15-14 as the lower two
        /// bits, so Green 5 and Blue 2 read 5 * 4 + 2 = 22. The setter puts value &gt;&gt; 2 into
        /// the Green bits and derives the Blue bits from value &amp; 0x0B. It mirrors to
        /// RegValue100 indices 9 and 27.
        /// </summary>
        public byte LowGrayColorCompensationFourR
        {
            get => (byte)((GreenProperty.RegValue[9].GetBitsValue(2, 0) << 2) + BlueProperty.RegValue[9].GetBitsValue(15, 14));
            set
            {
                GreenProperty.RegValue[9] = GreenProperty.RegValue[9].SetBitsValue(2, 0, (ushort)(value >> 2));
                BlueProperty.RegValue[9] = BlueProperty.RegValue[9].SetBitsValue(15, 14, (ushort)(value & 0x0B));
                GreenProperty.RegValue100[9] = GreenProperty.RegValue100[9].SetBitsValue(2, 0, (ushort)(value >> 2));
                BlueProperty.RegValue100[9] = BlueProperty.RegValue100[9].SetBitsValue(15, 14, (ushort)(value & 0x0B));
                GreenProperty.RegValue100[27] = GreenProperty.RegValue100[27].SetBitsValue(2, 0, (ushort)(value >> 2));
                BlueProperty.RegValue100[27] = BlueProperty.RegValue100[27].SetBitsValue(15, 14, (ushort)(value & 0x0B));
            }
        }

        /// <summary>
        /// Same split as LowGrayColorCompensationFourR on word 10, mirrored to RegValue100 indices
        /// 10 and 28.
        /// </summary>
        public byte LowGrayColorCompensationFourG
        {
            get => (byte)((GreenProperty.RegValue[10].GetBitsValue(2, 0) << 2) + BlueProperty.RegValue[10].GetBitsValue(15, 14));
            set
            {
                GreenProperty.RegValue[10] = GreenProperty.RegValue[10].SetBitsValue(2, 0, (ushort)(value >> 2));
                BlueProperty.RegValue[10] = BlueProperty.RegValue[10].SetBitsValue(15, 14, (ushort)(value & 0x0B));
                GreenProperty.RegValue100[10] = GreenProperty.RegValue100[10].SetBitsValue(2, 0, (ushort)(value >> 2));
                BlueProperty.RegValue100[10] = BlueProperty.RegValue100[10].SetBitsValue(15, 14, (ushort)(value & 0x0B));
                GreenProperty.RegValue100[28] = GreenProperty.RegValue100[28].SetBitsValue(2, 0, (ushort)(value >> 2));
                BlueProperty.RegValue100[28] = BlueProperty.RegValue100[28].SetBitsValue(15, 14, (ushort)(value & 0x0B));
            }
        }

        /// <summary>
        /// Same split as LowGrayColorCompensationFourR on word 11, mirrored to RegValue100 indices
        /// 11 and 29.
        /// </summary>
        public byte LowGrayColorCompensationFourB
        {
            get => (byte)((GreenProperty.RegValue[11].GetBitsValue(2, 0) << 2) + BlueProperty.RegValue[11].GetBitsValue(15, 14));
            set
            {
                GreenProperty.RegValue[11] = GreenProperty.RegValue[11].SetBitsValue(2, 0, (ushort)(value >> 2));
                BlueProperty.RegValue[11] = BlueProperty.RegValue[11].SetBitsValue(15, 14, (ushort)(value & 0x0B));
                GreenProperty.RegValue100[11] = GreenProperty.RegValue100[11].SetBitsValue(2, 0, (ushort)(value >> 2));
                BlueProperty.RegValue100[11] = BlueProperty.RegValue100[11].SetBitsValue(15, 14, (ushort)(value & 0x0B));
                GreenProperty.RegValue100[29] = GreenProperty.RegValue100[29].SetBitsValue(2, 0, (ushort)(value >> 2));
                BlueProperty.RegValue100[29] = BlueProperty.RegValue100[29].SetBitsValue(15, 14, (ushort)(value & 0x0B));
            }
        }

        /// <summary>
        /// Both parts come from Blue word 9: bits 13-11 as the upper part and bits 2-1 as the lower
        /// two bits, so 6 and 3 read 6 * 4 + 3 = 27. The setter chains two SetBitsValue calls so
        /// both parts land in one assignment per word, mirrored to RegValue100 indices 9 and 27.
        /// </summary>
        public byte LowGrayColorCompensationFiveR
        {
            get => (byte)((BlueProperty.RegValue[9].GetBitsValue(13, 11) << 2) + BlueProperty.RegValue[9].GetBitsValue(2, 1));
            set
            {
                BlueProperty.RegValue[9] = BlueProperty.RegValue[9].SetBitsValue(13, 11, (ushort)(value >> 2)).SetBitsValue(2, 1, (ushort)(value & 0x0B));
                BlueProperty.RegValue100[9] = BlueProperty.RegValue100[9].SetBitsValue(13, 11, (ushort)(value >> 2)).SetBitsValue(2, 1, (ushort)(value & 0x0B));
                BlueProperty.RegValue100[27] = BlueProperty.RegValue100[27].SetBitsValue(13, 11, (ushort)(value >> 2)).SetBitsValue(2, 1, (ushort)(value & 0x0B));
            }
        }

        /// <summary>
        /// Same layout as LowGrayColorCompensationFiveR on Blue word 10, mirrored to RegValue100
        /// indices 10 and 28.
        /// </summary>
        public byte LowGrayColorCompensationFiveG
        {
            get => (byte)((BlueProperty.RegValue[10].GetBitsValue(13, 11) << 2) + BlueProperty.RegValue[10].GetBitsValue(2, 1));
            set
            {
                BlueProperty.RegValue[10] = BlueProperty.RegValue[10].SetBitsValue(13, 11, (ushort)(value >> 2)).SetBitsValue(2, 1, (ushort)(value & 0x0B));
                BlueProperty.RegValue100[10] = BlueProperty.RegValue100[10].SetBitsValue(13, 11, (ushort)(value >> 2)).SetBitsValue(2, 1, (ushort)(value & 0x0B));
                BlueProperty.RegValue100[28] = BlueProperty.RegValue100[28].SetBitsValue(13, 11, (ushort)(value >> 2)).SetBitsValue(2, 1, (ushort)(value & 0x0B));
            }
        }

        /// <summary>
        /// Same layout as LowGrayColorCompensationFiveR on Blue word 11, mirrored to RegValue100
        /// indices 11 and 29.
        /// </summary>
        public byte LowGrayColorCompensationFiveB
        {
            get => (byte)((BlueProperty.RegValue[11].GetBitsValue(13, 11) << 2) + BlueProperty.RegValue[11].GetBitsValue(2, 1));
            set
            {
                BlueProperty.RegValue[11] = BlueProperty.RegValue[11].SetBitsValue(13, 11, (ushort)(value >> 2)).SetBitsValue(2, 1, (ushort)(value & 0x0B));
                BlueProperty.RegValue100[11] = BlueProperty.RegValue100[11].SetBitsValue(13, 11, (ushort)(value >> 2)).SetBitsValue(2, 1, (ushort)(value & 0x0B));
                BlueProperty.RegValue100[29] = BlueProperty.RegValue100[29].SetBitsValue(13, 11, (ushort)(value >> 2)).SetBitsValue(2, 1, (ushort)(value & 0x0B));
            }
        }

        /// <summary>
        /// Bit 0 of VRed word 0. Unlike the other fields, it writes only RegValue and not
        /// RegValue100. GetSpecialGroupBytes still emits it in the last two bytes of slots 3 and
        /// 20.
        /// </summary>
        public bool IsAdvancedMode
        {
            get => VRedProperty.RegValue[0].GetBitsValue(0, 0) == 1;
            set
            {
                VRedProperty.RegValue[0] = VRedProperty.RegValue[0].SetBitsValue(0, 0, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// numGroups is 36, the number of 8-byte slots GetSpecialGroupBytes builds and the number
        /// of RegValue100 indices SetChipRegisterDefaultValue fills. REG_LENGTH is the Blue default
        /// for words 6 to 8.
        /// </summary>
        const int bitsPerGroup = 8;
        const int numGroups = 36;
        public const int REG_LENGTH = 128;
        
        private int _gainMappingScale = 0;
        /// <summary>
        /// Built in the constructor. GetDefaultGain and GetStepCurrentGain index it directly, and
        /// GetGainRange checks it for null first.
        /// </summary>
        CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// Matches the 0x300-byte buffer GetSpecialGroupBytes returns and FromSpecialGroupBytes
        /// requires.
        /// </summary>
        public int SpecialDataLen => 0x300;

        /// <summary>
        /// Its upper 16 bits, 0x1B00, are the HightAddress that GetCurrentGainSendCmds uses.
        /// </summary>
        public uint SpecialRegisterAddr => 0x1B000000;

        /// <summary>
        /// Writes words 0 to 17 of each channel little-endian into 8-byte slots, so word i fills
        /// bytes i*8 to i*8+7 of the first 0x90 bytes. It then builds a 36-slot block from the same
        /// bytes and places it at offset 256. RegValue100 is not read here, so the block always
        /// reflects the current RegValue words.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] bytData = new byte[0x300];
            byte[] tmp = new byte[0x90];

            for (int i = 0; i < 18; i++)
            {
                bytData[i * 8] = (byte)RedProperty.RegValue[i];
                bytData[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                bytData[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                bytData[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                bytData[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                bytData[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                bytData[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                bytData[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);

                tmp[i * 8] = (byte)RedProperty.RegValue[i];
                tmp[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                tmp[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                tmp[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                tmp[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                tmp[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                tmp[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                tmp[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }

            // Block layout: word 0 goes to slots 3 and 20; word 1 to slots 0, 2, 18 and 21; word 2
            // to slots 4 and 22; word 3 to slots 1, 5, 19 and 23. Each word n from 6 to 17 goes to
            // slots n and n+18. The property setters mirror words into RegValue100 at these same
            // indices.
            byte[] res = new byte[0x120];

            // Base slot number; the offsets below are written relative to it, so with 1 they
            // resolve to the slot numbers listed above.
            int i1 = 0x01;

            Array.Copy(tmp, 8 * (i1 - 1), res, 8 * (i1 + 2), 8);
            Array.Copy(tmp, 8 * (i1 - 1), res, 8 * (i1 + 0x13), 8);

            // Slot 0 is word 1 with Green bit 0 cleared through byte 2 and Blue bits 12-13 cleared
            // through byte 5.
            Array.Copy(tmp, 8 * i1, res, 8 * (i1 - 1), 8);
            res[0x02] &= 0xFE;
            res[0x05] &= 0xCF;

            // Slot 2 is word 1 with Green bit 0 set instead, and with Blue bits 12-13 cleared.
            Array.Copy(tmp, 8 * i1, res, 8 * (i1 + 1), 8);
            res[0x12] |= 0x01;
            res[0x15] &= 0xCF;

            // Slot 18 (bytes 0x90-0x97) is word 1 with Green bit 14 set through byte 0x93, and
            // with Blue bit 13 set and bit 12 cleared through byte 0x95.
            Array.Copy(tmp, 8 * i1, res, 8 * (i1 + 17), 8);
            res[0x93] |= 0x40;
            res[0x95] = (byte)((res[0x95] | 0x20) & 0xEF);

            // Slot 21 keeps word 1 unchanged.
            Array.Copy(tmp, 8 * i1, res, 8 * (i1 + 20), 8);

            Array.Copy(tmp, 8 * (i1 + 1), res, 8 * (i1 + 3), 8);
            Array.Copy(tmp, 8 * (i1 + 1), res, 8 * (i1 + 21), 8);

            // Slot 1 is word 3 with Red bit 4 cleared through byte 0x08.
            Array.Copy(tmp, 8 * (i1 + 2), res, 8 * i1, 8);
            res[0x08] &= 0xEF;

            Array.Copy(tmp, 8 * (i1 + 2), res, 8 * (i1 + 4), 8);
            Array.Copy(tmp, 8 * (i1 + 2), res, 8 * (i1 + 18), 8);

            // Slot 19 (bytes 0x98-0x9F) is word 3 with Red bit 4 set. This OR must follow the copy
            // into slot 19, or the copy would overwrite it.
            res[0x98] |= 0x10;

            Array.Copy(tmp, 8 * (i1 + 2), res, 8 * (i1 + 22), 8);

            // Copies words 6 to 17 into slots 6 to 17 and again into slots 24 to 35; for example,
            // i = 4 sends word 9 to slots 9 and 27.
            for (int i = 1; i <= 12; i++)
            {
                Array.Copy(tmp, 8 * (i + 5), res, 8 * (i + 5), 8);
                Array.Copy(tmp, 8 * (i + 5), res, 8 * (i + 23), 8);
            }

            // Bytes 256 to 543 of the result hold the block; bytes 0x90 to 255 and from 544 up to
            // 0x2FF stay zero.
            Array.Copy(res, 0, bytData, 256, 0x120);

            return bytData;
        }

        /// <summary>
        /// Reverses the first part of GetSpecialGroupBytes: it reads words 0 to 17 of all four
        /// channels from the first 0x90 bytes, little-endian. It returns false and changes nothing
        /// on null or fewer than 0x300 bytes. The block at offset 256 is not read, and RegValue100
        /// keeps its old contents.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 0x300)
            {
                return false;
            }

            for (int i = 0; i < 18; i++)
            {
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | data[i * 8 + 1] << 8);
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }

            return true;
        }

        /// <summary>
        /// Builds a 10-slot, 0x50-byte block from the first section of GetSpecialGroupBytes, so it
        /// uses RegValue only. Slot 0 is word 1, slot 1 is word 0, and slots 2 and 3 are words 2
        /// and 3. Slots 4 to 6 and 7 to 9 are two copies of words 6 to 8.
        /// </summary>
        public byte[] GetRemovePointsRegValue()
        {
            byte[] res = new byte[0x50];
            byte[] tmp = GetSpecialGroupBytes();

            int i1 = 0x01;

            Array.Copy(tmp, 8 * (i1 - 1), res, 8 * i1, 8);
            Array.Copy(tmp, 8 * i1, res, 8 * (i1 - 1), 8);

            Array.Copy(tmp, 8 * (i1 + 1), res, 8 * (i1 + 1), 8);
            Array.Copy(tmp, 8 * (i1 + 2), res, 8 * (i1 + 2), 8);

            Array.Copy(tmp, 8 * (i1 + 5), res, 8 * (i1 + 3), 8);
            Array.Copy(tmp, 8 * (i1 + 6), res, 8 * (i1 + 4), 8);
            Array.Copy(tmp, 8 * (i1 + 7), res, 8 * (i1 + 5), 8);

            Array.Copy(tmp, 8 * (i1 + 5), res, 8 * (i1 + 6), 8);
            Array.Copy(tmp, 8 * (i1 + 6), res, 8 * (i1 + 7), 8);
            Array.Copy(tmp, 8 * (i1 + 7), res, 8 * (i1 + 8), 8);
            // Forces RemoveBadPointsEnable on: byte 5 of slot 1 is the Blue high byte of word 0,
            // and 0x08 there is word bit 11.
            res[0x0D] = (byte)(res[0x0D] | 0x08);

            // In the first copy of words 6 to 8 (slots 4 to 6), bit 15 of the Red and Green words
            // is cleared. The second copy (slots 7 to 9) has it set, so the two copies differ only
            // in those bits.
            res[0x21] &= 0x7f;
            res[0x23] &= 0x7f;
            res[0x29] &= 0x7f;
            res[0x2B] &= 0x7f;
            res[0x31] &= 0x7f;
            res[0x33] &= 0x7f;

            res[0x39] = (byte)(res[0x39] | 0x80);
            res[0x3B] = (byte)(res[0x3B] | 0x80);
            res[0x41] = (byte)(res[0x41] | 0x80);
            res[0x43] = (byte)(res[0x43] | 0x80);
            res[0x49] = (byte)(res[0x49] | 0x80);
            res[0x4B] = (byte)(res[0x4B] | 0x80);

            return res;
        }

        /// <summary>
        /// Returns false without changes when obj is not this type. Otherwise it assigns six fields
        /// through the target's setters, which also write the target's RegValue100 mirrors. It then
        /// calls CopyTo on each channel in the order Red, Green, Blue, VRed, and &amp;&amp; stops
        /// at the first false, leaving later channels uncopied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipMBI5762ARGBVExtendPropertyDao instance))
            {
                return false;
            }

            instance.GrayDepth = this.GrayDepth;
            instance.ScanType = this.ScanType;

            instance.PerFrameOriginWaitTime = this.PerFrameOriginWaitTime;
            instance.DIV = this.DIV;
            instance.CoefficientM = this.CoefficientM;

            instance.IsAdvancedMode = IsAdvancedMode;

            return this.RedProperty.CopyTo(instance.RedProperty)
                && this.GreenProperty.CopyTo(instance.GreenProperty)
                && this.BlueProperty.CopyTo(instance.BlueProperty)
                && this.VRedProperty.CopyTo(instance.VRedProperty);
        }

        /// <summary>
        /// Returns a fresh instance filled by CopyTo, or null if any channel copy reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipMBI5762ARGBVExtendPropertyDao newObj = new ChipMBI5762ARGBVExtendPropertyDao();

            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Writes MaxGammaValue little-endian at 0x5D and 0x5E before the length check, so a buffer
        /// of 256 bytes or fewer still receives it while the method returns false. Longer buffers
        /// also get 3 at 0x23 and the wait value at 0x15E and 0x15F, so they need at least 0x160
        /// bytes.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            data[0x5D] = (byte)scanProperty.MaxGammaValue;
            data[0x5E] = (byte)(scanProperty.MaxGammaValue >> 8);

            if (data.Length > 256)
            {
                data[0x23] = 3;

                // A stored 0 is raised to 1 through the setter, which changes this object and its
                // RegValue100 mirrors. Because DIV is at least 1 and the divisor positive, val is
                // then at least 1.
                if (this.PerFrameOriginWaitTime == 0)
                {
                    this.PerFrameOriginWaitTime = 1;
                }


                // val is ceil(wait * DIV / divisor * 2), with the divisor from
                // GetCoefficientMValue. Wait 100, DIV 4 and CoefficientM 2 (divisor 16) give 100 *
                // 4 / 16 * 2 = 50. Wait 1, DIV 1 and CoefficientM 0 (divisor 12) give about 0.167,
                // rounded up to 1.
                ushort val = (ushort)Math.Ceiling((double)this.PerFrameOriginWaitTime * this.DIV / this.GetCoefficientMValue * 2);

                data[0x15E] = (byte)val;
                data[0x15F] = (byte)(val >> 8);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true for a non-null buffer longer than 256 bytes and false otherwise, leaving
        /// scanProperty and this object unchanged in both cases.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data != null)
            {
                if (data.Length > 256)
                {                    
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Loads defaults for RegValue words 0 to 17 and RegValue100 indices 0 to 35 of Red, Green
        /// and Blue; VRed is not touched. The RegValue100 entries follow the slot layout of
        /// GetSpecialGroupBytes: for example, indices 3 and 20 repeat word 0, and indices 2 and 21
        /// repeat word 1.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            this.SetRegDefaultValue(0, 0x1F0C, 0x9C69, 0x00D5);
            this.SetRegDefaultValue(1, 0x1C1C, 0x8F03, 0x2000);
            this.SetRegDefaultValue(2, 0x0000, 0x0C00, 0x0001);
            this.SetRegDefaultValue(3, 0x0011, 0x0400, 0x0000);
            this.SetRegDefaultValue(4, 0x0000, 0x0000, 0x0000);
            this.SetRegDefaultValue(5, 0x0000, 0x0000, 0x0000);
            this.SetRegDefaultValue(6, 0x8842, 0x8401, ChipMBI5762ARGBVExtendPropertyDao.REG_LENGTH);
            this.SetRegDefaultValue(7, 0x8842, 0xB001, ChipMBI5762ARGBVExtendPropertyDao.REG_LENGTH);
            this.SetRegDefaultValue(8, 0x8842, 0xC001, ChipMBI5762ARGBVExtendPropertyDao.REG_LENGTH);
            this.SetRegDefaultValue(9, 0x0000, 0x0000, 0x0200);
            this.SetRegDefaultValue(10, 0x0000, 0x0000, 0x0200);
            this.SetRegDefaultValue(11, 0x0000, 0x0000, 0x0200);
            this.SetRegDefaultValue(12, 0x0000, 0x003F, 0x0007);
            this.SetRegDefaultValue(13, 0x0000, 0x003F, 0x0007);
            this.SetRegDefaultValue(14, 0x0000, 0x003F, 0x0007);
            this.SetRegDefaultValue(15, 0x0000, 0x0300, 0x0000);
            this.SetRegDefaultValue(16, 0x0000, 0x0300, 0x0000);
            this.SetRegDefaultValue(17, 0x0000, 0x0300, 0x0000);

            // Index 0 is word 1 with Green bit 0 cleared (0x8F02 against 0x8F03), and index 1 is
            // word 3 with Red bit 4 cleared (0x0001 against 0x0011). These match the Green and Red
            // bit changes GetSpecialGroupBytes makes to slots 0 and 1.
            this.SetReg100DefaultValue(0, 0x1C1C, 0x8F02, 0x2000);
            this.SetReg100DefaultValue(1, 0x0001, 0x0400, 0x0000);
            this.SetReg100DefaultValue(2, 0x1C1C, 0x8F03, 0x2000);
            this.SetReg100DefaultValue(3, 0x1F0C, 0x9C69, 0x00D5);
            this.SetReg100DefaultValue(4, 0x0000, 0x0C00, 0x0001);
            this.SetReg100DefaultValue(5, 0x0011, 0x0400, 0x0000);
            this.SetReg100DefaultValue(6, 0x8842, 0x8401, ChipMBI5762ARGBVExtendPropertyDao.REG_LENGTH);
            this.SetReg100DefaultValue(7, 0x010A, 0x0420, 0x0200);
            this.SetReg100DefaultValue(8, 0x0000, 0x804F, 0x0007);
            this.SetReg100DefaultValue(9, 0x0000, 0x0300, 0x0000);
            this.SetReg100DefaultValue(10, 0x89C2, 0xC801, 0x0C80);
            this.SetReg100DefaultValue(11, 0x010C, 0x0420, 0x0200);
            this.SetReg100DefaultValue(12, 0x0000, 0x8055, 0x0007);
            this.SetReg100DefaultValue(13, 0x0000, 0x0300, 0x0000);
            this.SetReg100DefaultValue(14, 0x89C2, 0xD801, 0x0C80);
            this.SetReg100DefaultValue(15, 0x0109, 0x0420, 0x0200);
            this.SetReg100DefaultValue(16, 0x0000, 0x801C, 0x0007);
            this.SetReg100DefaultValue(17, 0x0000, 0x0300, 0x0000);
            // Index 18 is word 1 with Green bit 14 set (0xCF03 against 0x8F03), matching the
            // change GetSpecialGroupBytes makes to slot 18.
            this.SetReg100DefaultValue(18, 0x1C1C, 0xCF03, 0x2000);
            this.SetReg100DefaultValue(19, 0x0011, 0x0400, 0x0000);
            this.SetReg100DefaultValue(20, 0x1F0C, 0x9C69, 0x00D5);
            this.SetReg100DefaultValue(21, 0x1C1C, 0x8F03, 0x2000);
            this.SetReg100DefaultValue(22, 0x0000, 0x0C00, 0x0001);
            this.SetReg100DefaultValue(23, 0x0011, 0x0400, 0x0000);
            this.SetReg100DefaultValue(24, 0x8842, 0x8401, ChipMBI5762ARGBVExtendPropertyDao.REG_LENGTH);
            this.SetReg100DefaultValue(25, 0x010A, 0x0420, 0x0200);
            this.SetReg100DefaultValue(26, 0x0000, 0x804F, 0x0007);
            this.SetReg100DefaultValue(27, 0x0000, 0x0300, 0x0000);
            this.SetReg100DefaultValue(28, 0x89C2, 0xC801, 0x0C80);
            this.SetReg100DefaultValue(29, 0x010C, 0x0420, 0x0200);
            this.SetReg100DefaultValue(30, 0x0000, 0x8055, 0x0007);
            this.SetReg100DefaultValue(31, 0x0000, 0x0300, 0x0000);
            this.SetReg100DefaultValue(32, 0x89C2, 0xD801, 0x0C80);
            this.SetReg100DefaultValue(33, 0x0109, 0x0420, 0x0200);
            this.SetReg100DefaultValue(34, 0x0000, 0x801C, 0x0007);
            this.SetReg100DefaultValue(35, 0x0000, 0x0300, 0x0000);
        }
        /// <summary>
        /// Sets one RegValue100 index for Red, Green and Blue; VRed is left as it is.
        /// </summary>
        private void SetReg100DefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            this.RedProperty.RegValue100[index] = redRegValue;
            this.GreenProperty.RegValue100[index] = greenRegValue;
            this.BlueProperty.RegValue100[index] = blueRegValue;
        }
        /// <summary>
        /// Sets one RegValue word for Red, Green and Blue; VRed is left as it is.
        /// </summary>
        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            this.RedProperty.RegValue[index] = redRegValue;
            this.GreenProperty.RegValue[index] = greenRegValue;
            this.BlueProperty.RegValue[index] = blueRegValue;
        }

        #region ICurrentGainChip

        /// <summary>
        /// All three colour gains are stored on GreenProperty as CurrentGainR, CurrentGainG and
        /// CurrentGainB. The setters cast to byte, so in an unchecked context only the low 8 bits
        /// are kept; for example, 300 becomes 44.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int RedGain
        {
            get
            {
                return this.GreenProperty.CurrentGainR;
            }
            set
            {
                this.GreenProperty.CurrentGainR = (byte)value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int GreenGain
        {
            get
            {
                return this.GreenProperty.CurrentGainG;
            }
            set
            {
                this.GreenProperty.CurrentGainG = (byte)value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int BlueGain
        {
            get
            {
                return this.GreenProperty.CurrentGainB;
            }
            set
            {
                this.GreenProperty.CurrentGainB = (byte)value;
            }
        }
        /// <summary>
        /// Stored on VRedProperty.CurrentGainR, with the same byte cast as the other gains.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain
        {
            get
            {
                return this.VRedProperty.CurrentGainR;
            }
            set
            {
                this.VRedProperty.CurrentGainR = (byte)value;
            }
        }
        /// <summary>
        /// 标记发送增益之前是否先读取寄存器
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// A plain stored value, 0 until it is set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                _gainMappingScale = value;
            }
        }
        /// <summary>
        /// The getter returns, and the setter replaces, the table that GetDefaultGain,
        /// GetStepCurrentGain and GetGainRange read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }
        /// <summary>
        /// Builds 128 entries keyed 0 to 127, where each key equals its register value. Keys 0 to
        /// 126 get 0.125 + i * 0.00694, so 0 gives 0.125, 63 about 0.5622 and 126 about 0.9994. Key
        /// 127 is set to exactly 1 after the loop.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainInfo = new CurrentGainStepInfo();
            gainInfo.TotalStep = 128;

            // Stops one short of TotalStep so the last step can be added separately with gain 1.
            for (int i = 0; i < gainInfo.TotalStep - 1; i++)
            {
                RegistorGainMapping regGainMapping = new RegistorGainMapping()
                {
                    RegistorValue = i,
                    CurrentGain = Convert.ToSingle(0.125 + (i * 0.00694))
                };

                gainInfo.GainStepMapping.Add(i, regGainMapping);
            }

            RegistorGainMapping regGainMapping128 = new RegistorGainMapping()
            {
                RegistorValue = 127,
                CurrentGain = 1
            };
            gainInfo.GainStepMapping.Add(127, regGainMapping128);
            return gainInfo;
        }

        /// <summary>
        /// Equals 14400 * currentGain / resitanceValue, since 0.6 * 24 * 1000 = 14400; gain 1 with
        /// resistance 1440 gives 10.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// Reverses GetCurrentFromGain up to the extra 0.001 in the divisor: current 10 with
        /// resistance 1440 gives just under 1.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return current * resitanceValue / 14400.001f;
        }

        /// <summary>
        /// Reports step 0 of the table: register 0 and, with the built-in table, gain 0.125. It
        /// indexes the table without a null check, so CurrentGainStepInfo must hold a table with
        /// key 0.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        /// <summary>
        /// Step and register value are the same number here; register 10 gives step 10 and, with
        /// the built-in table, gain 0.125 + 10 * 0.00694 = 0.1944. registorValue is expected to be
        /// a key of the table.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// Returns 0 for both when no table is set. Otherwise it returns the first entry and the
        /// entry at TotalStep - 1, which are 0.125 and 1 for the built-in table.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;

            if (_currentGainStepInfo != null)
            {
                int count = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[count - 1].CurrentGain;
            }
        }

        /// <summary>
        /// Sends one command: the full GetSpecialGroupBytes buffer at high address 0x1B00, low
        /// address 0, tagged GroupGai, the group the point-detect setup names. The bytes are taken
        /// from the RegValue words at call time, so field changes made after this call are not
        /// included.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> lstCmdInfo = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0 },
                    RegisterData = this.GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.GroupGai
                }
            };

            return lstCmdInfo;
        }
        #endregion

        #region ISupportPointDetect

        public PointDetectParameter PointDetectParameter { get; set; }

        /// <summary>
        /// Returns null, so this chip supplies no point-detect write commands.
        /// </summary>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// Returns null, so this chip supplies no point-detect read commands.
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }

        #endregion
    }
}
