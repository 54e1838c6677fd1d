/*
 * Holds one NT27002S chip configuration as four register banks (Red, Green, Blue, VRed). Each
 * bank's RegisterArray has four blocks of 49 (0x31) words, 196 in all. Most properties reach a
 * small bit field inside one word: the getter reads it from block 0, and the setter passes each
 * block's current word and the new field value to SetBitsValue, then stores the result back.
 * Because of that, several unrelated properties share a word. Two 8-byte groups carry each bank's
 * FirstRegValue and SecondRegValue, and a 0x820-byte special group carries every RegisterArray
 * word, interleaved by register offset. CopyTo, Clone and SetChipRegisterDefaultValue copy or
 * reset whole banks.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public partial class ChipNT27002SRGBVExtendProperty:ChipBaseExtendPropey, ISpecialGroupRegistor,IFirstGroupRegistor,ISecondGroupRegistor
    {
        /// <summary>
        /// Byte length of each small register group: four banks times one little-endian 16-bit
        /// word. FromFirstGroupBytes and FromSecondGroupBytes reject shorter arrays before changing
        /// anything.
        /// </summary>
        private const int RegistorDataLen = 8;

        #region 通用属性
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }
        public override byte ChipLibVersion
        { 
            get
            {
                return 0x00;
            }      
        }
        /// <summary>
        /// Words per bank that CopyTo copies: four blocks of 49 (0x31) registers. Every per-block
        /// index used in this type stays below it. The highest ones are 0x0c + 5*7 + 49*3 = 194 in
        /// SavingMode and 0x93 + 48 = 195 in the special group.
        /// </summary>
        public readonly int REG_LENGTH = 196;

       
        /// <summary>
        /// Scan type is kept biased by one in the 5..0 field of Green word 0. That word also holds
        /// NO_GCLK (8..6), FrameStartTime (10..9), F_gclk (13..11) and GraySteps (15..14). Example:
        /// a stored 7 reads as 8.
        /// </summary>
        public byte ScanType
        {
            get
            {
                // The 5..0 field is six bits, so the result is 1 to 64, which fits the byte cast.
                byte tempByte = (byte)(UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0], 5, 0) + 1);
                return tempByte;
            }
            set
            {
                //用绿色芯片的SCAN_NUM寄存器控制进出小卡的扫描类型
                for (int i = 0; i < 4; i++)
                {
                    // Stores value - 1 into word 0 of each block (indices 0, 49, 98, 147). The
                    // value must be at least 1 so that value - 1 is not negative before the ushort
                    // cast. Setting 16 stores 15.
                    GreenProperty.RegisterArray[0 + 49 * i] = GreenProperty.RegisterArray[0 + 49 * i].SetBitsValue(5, 0, (ushort)(value - 1));
                }
            }
        }
        #endregion


        #region 4个属性类

        /// <summary>
        /// One ChipNT27002SExtendProperty per colour bank, created by field initializers. The
        /// properties below read and write their RegisterArray, FirstRegValue and SecondRegValue.
        /// CopyTo fills a target's existing banks instead of sharing these references.
        /// </summary>
        public ChipNT27002SExtendProperty RedProperty = new ChipNT27002SExtendProperty();
        public ChipNT27002SExtendProperty GreenProperty = new ChipNT27002SExtendProperty();
        public ChipNT27002SExtendProperty BlueProperty = new ChipNT27002SExtendProperty();
        public ChipNT27002SExtendProperty VRedProperty = new ChipNT27002SExtendProperty();
        #endregion

        #region 多个寄存器组合属性

        /// <summary>
        /// Stored in the 8..8 bit of VRed FirstRegValue, directly above ChannelCloseMode in 7..0.
        /// FirstRegValue is a single value per bank, not per block, so there is no block loop. It
        /// reaches the chip through the first register group.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return (UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 8, 8) > 0) ? true : false;
            }
            set
            {
                // true stores 1 and false stores 0. The rest of FirstRegValue is passed through
                // SetBitsValue along with the new bit.
                VRedProperty.FirstRegValue = VRedProperty.FirstRegValue.SetBitsValue(8, 8, (ushort)(value == true ? 1 : 0));
            }
        }
        /// <summary>
        /// 红色芯片的GAIN[9:0]
        /// </summary>
        public int MyRedGain
        {
            get
            {
                // Red gain is the 15..7 field of VRed word 1 in block 0. The same word holds
                // ShadowEliminationVoltageR (3..0) and PulseWidthCompensationR (6..4), so all
                // three red values live in the VRed bank, not the Red one.
                int tempByte = UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0x01], 15, 7);
                return tempByte;
            }
            set
            {
                // 0x31 (49) is the block stride, so the gain goes to VRed words 1, 50, 99 and 148.
                // The int is cast to ushort with no range check, so any limit on the field width
                // comes from SetBitsValue.
                for (int i = 0; i < 4; i++)
                {
                    VRedProperty.RegisterArray[0x01 + (0x31) * i] = VRedProperty.RegisterArray[0x01 + (0x31) * i].SetBitsValue(15, 7, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// RED芯片的gain_range[1:0]
        /// </summary>
        public byte RedRangeGain
        {
            get
            {
                // The three gain-range fields share Blue word 3: Red in 11..10, Green in 13..12,
                // Blue in 15..14. The ColorTemperature3 fields sit below them in 9..1, so this one
                // word feeds six properties.
                byte tempByte = (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x03], 11, 10);
                return tempByte;
            }
            set
            {
                for (int i = 0; i < 4; i++)
                {
                    // The byte value goes unchanged into Blue words 3, 52, 101 and 150.
                    BlueProperty.RegisterArray[0x03 + (0x31) * i] = BlueProperty.RegisterArray[0x03 + (0x31) * i].SetBitsValue(11, 10, value);
                }
            }
        }
        /// <summary>
        /// 绿色芯片的GAIN[9:0]
        /// </summary>
        public int MyGreenGain
        {
            get
            {
                // Green gain is the 15..7 field of Green word 2, which it shares with
                // ShadowEliminationVoltageG and PulseWidthCompensationG. Unlike the red and blue
                // gains it is held in its own colour's bank.
                int tempByte = UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0x02], 15, 7);
                return tempByte;
            }
            set
            {
                for (int i = 0; i < 4; i++)
                {
                    // Same stride as the other gains: Green words 2, 51, 100 and 149.
                    GreenProperty.RegisterArray[0x02 + (0x31) * i] = GreenProperty.RegisterArray[0x02 + (0x31) * i].SetBitsValue(15, 7, (ushort)(value));
                }
            }
        }

        /// <summary>
        /// GREEN芯片的gain_range[1:0]
        /// </summary>
        public byte GreenRangeGain
        {

            get
            {
                // Green range is the 13..12 field of Blue word 3, between RedRangeGain and
                // BlueRangeGain.
                byte tempByte = (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x03], 13, 12);
                return tempByte;
            }
            set
            {
                for (int i = 0; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x03 + (0x31) * i] = BlueProperty.RegisterArray[0x03 + (0x31) * i].SetBitsValue(13, 12, value);
                }
            }
        }

        /// <summary>
        /// 蓝色芯片的GAIN[9:0]
        /// </summary>
        public int MyBlueGain
        {
            get
            {
                // Blue gain is the 15..7 field of VRed word 2, the word that also holds
                // ShadowEliminationVoltageB and PulseWidthCompensationB.
                int tempByte = UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0x02], 15, 7);
                return tempByte;
            }
            set
            {
                for (int i = 0; i < 4; i++)
                {
                    VRedProperty.RegisterArray[0x02 + (0x31) * i] = VRedProperty.RegisterArray[0x02 + (0x31) * i].SetBitsValue(15, 7, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// BLUE芯片的gain_range[1:0]
        /// </summary>
        public byte BlueRangeGain
        {

            get
            {
                // Blue range takes the top two bits, 15..14, of Blue word 3.
                byte tempByte = (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x03], 15, 14);
                return tempByte;
            }
            set
            {
                for (int i = 0; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x03 + (0x31) * i] = BlueProperty.RegisterArray[0x03 + (0x31) * i].SetBitsValue(15, 14, value);
                }
            }
        }

        /// <summary>
        /// 颜色标注显示时的灰度级
        /// </summary>
        public int GraySteps
        {
            get
            {
                // The 15..14 field is two bits (0 to 3), so GraySteps reads 13 to 16. A stored 2
                // reads as 15.
                int tempByte = UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0x00], 15, 14);
                return tempByte + 13; // tempByte表示该数据加上13才为真正值              
            }
            set
            {
                // Setting 15 stores 2 in every block. Callers keep the value in 13..16, the range
                // the getter can return; GetTrueGraySteps only ever passes values from that range.
                value -= 13;//保存时，需要减去13
                for (int i = 0; i < 4; i++)
                {
                    GreenProperty.RegisterArray[0x00 + (0x31) * i] = GreenProperty.RegisterArray[0x00 + (0x31) * i].SetBitsValue(15, 14, (ushort)(value));
                }
            }
        }

        /// <summary>
        /// 获取真正的灰度值
        /// </summary>
        public int GetTrueGraySteps
        {
            get
            {
                // 8192 * 2^(GraySteps - 13) equals 2^GraySteps, so GraySteps 13, 14, 15 and 16
                // give 8192, 16384, 32768 and 65536. The cast is exact because Math.Pow of 2 with
                // a whole exponent yields an exact double.
                int tempByte = (int)(8192 * System.Math.Pow(2.0, GraySteps - 13));
                return tempByte;
            }

            set
            {
                // Only the four exact powers of two select a GraySteps value. Example: 32768 sets
                // GraySteps 15, which stores 2 in the field of all four Green word 0 copies.
                if (value == 8192)
                {
                    GraySteps = 13;
                }
                else if (value == 16384)
                {
                    GraySteps = 14;
                }
                else if (value == 32768)
                {
                    GraySteps = 15;
                }
                else if (value == 65536)
                {
                    GraySteps = 16;
                }
                else
                {
                    // Any other value, such as 10000 or 0, falls back to GraySteps 13, so the
                    // property then reads 8192.
                    GraySteps = 13;
                }
            }
        }
        /// <summary>
        /// GCLK降频
        /// </summary>
        public int NO_GCLK
        {
            get
            {
                // NO_GCLK is the 8..6 field of Green word 0. It is three bits wide, so the getter
                // returns 0 to 7 and needs no clamp.
                int tempByte = UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0x00], 8, 6);
                return tempByte;
            }
            set
            {
                int tempByte = value;//0~7,需要限幅
                // Values above 7 are cut to 7 before the loop, so 9 is stored as 7 in all four
                // blocks.
                if (tempByte > 7)
                {
                    tempByte = 7;
                }
                for (int i = 0; i < 4; i++)
                {
                    GreenProperty.RegisterArray[0x00 + (0x31) * i] = GreenProperty.RegisterArray[0x00 + (0x31) * i].SetBitsValue(8, 6, (ushort)(tempByte));
                }

            }
        }

        /// <summary>
        /// PWM_RATE相位控制
        /// </summary>
        public int F_gclk
        {
            get
            {
                // The 13..11 field could hold 0 to 7, but the getter caps the result at 4, so a
                // stored 6 reads as 4.
                int tempByte = UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0x00], 13, 11);
                if (tempByte > 4) { tempByte = 4; }
                return tempByte;
            }
            set
            {
                // Values above 4 are written as 4. A larger field value can still arrive through
                // whole-word writes such as FromSpecialGroupBytes, and the getter then reports 4.
                if (value > 4) { value = 4; }
                for (int i = 0; i < 4; i++)
                {
                    GreenProperty.RegisterArray[0x00 + (0x31) * i] = GreenProperty.RegisterArray[0x00 + (0x31) * i].SetBitsValue(13, 11, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// 帧起始时间
        /// </summary>
        public int FrameStartTime
        {
            get
            {
                // Two-bit 10..9 field of Green word 0. The setter does not clamp, so callers keep
                // the value within what two bits can hold.
                int tempByte = UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0x00], 10, 9);//标记表示该属性范围为 0~3
                return tempByte;
            }
            set
            {
                for (int i = 0; i < 4; i++)
                {
                    GreenProperty.RegisterArray[0x00 + (0x31) * i] = GreenProperty.RegisterArray[0x00 + (0x31) * i].SetBitsValue(10, 9, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// 行间时间
        /// </summary>
        public int ScanBetweenTime
        {
            get
            {
                // The 5..2 field is four bits and could hold 0 to 15. Both accessors cap it at 0xB
                // (11), so a stored 14 reads as 11.
                int tempByte = UShortOperation.GetBitsValue(RedProperty.RegisterArray[0x01], 5, 2);//标记可以限幅从0~0xB
                if (tempByte > 0xB) { tempByte = 0xB; }
                return tempByte;//标记表示该属性范围为0~0xB tempByte
            }
            set
            {
                // The cap is applied before the loop, so all four blocks get the same capped
                // value.
                if (value > 0xB) { value = 0xB; }
                for (int i = 0; i < 4; i++)
                {
                    RedProperty.RegisterArray[0x01 + (0x31) * i] = RedProperty.RegisterArray[0x01 + (0x31) * i].SetBitsValue(5, 2, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// 消影时间
        /// </summary>
        public int ShadowEliminationTime
        {
            get
            {
                // Five-bit 4..0 field of Blue word 0. It shares the word with PrechargeTime (9..5)
                // and ScanShadowEliminationTime (12..10).
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x00], 4, 0);
                return tempByte;
            }
            set
            {
                for (int i = 0; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x00 + (0x31) * i] = BlueProperty.RegisterArray[0x00 + (0x31) * i].SetBitsValue(4, 0, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// 预充时间
        /// </summary>
        public int PrechargeTime
        {
            get
            {
                // PrechargeTime is the 9..5 field of Blue word 0; neither accessor clamps it.
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x00], 9, 5);
                return tempByte;
            }
            set
            {
                for (int i = 0; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x00 + (0x31) * i] = BlueProperty.RegisterArray[0x00 + (0x31) * i].SetBitsValue(9, 5, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// 行消影时间
        /// </summary>
        public int ScanShadowEliminationTime
        {
            get
            {
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x00], 12, 10);
                return tempByte;//标记表示该属性范围为0~7 tempByte
            }
            set
            {
                // This setter writes blocks 1 to 3 first and block 0 last. Each block is a
                // separate word, so the order gives the same result as the setters that start at
                // block 0.
                for (int i = 1; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x00 + (0x31) * i] = BlueProperty.RegisterArray[0x00 + (0x31) * i].SetBitsValue(12, 10, (ushort)(value));
                }
                BlueProperty.RegisterArray[0x00] = BlueProperty.RegisterArray[0x00].SetBitsValue(12, 10, (ushort)(value));
            }
        }
        /// <summary>
        /// 先开延吐时间
        /// </summary>
        public int ScanOpeningDelayTime
        {
            get
            {
                // Three scan fields share VRed word 0: opening delay in 3..0, closing delay in
                // 7..4 and scan shadow-elimination voltage in 11..8. All three read only block 0.
                int tempByte = UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0x00], 3, 0);
                return tempByte;
            }
            set
            {
                for (int i = 1; i < 4; i++)
                {
                    VRedProperty.RegisterArray[0x00 + (0x31) * i] = VRedProperty.RegisterArray[0x00 + (0x31) * i].SetBitsValue(3, 0, (ushort)(value));
                }
                VRedProperty.RegisterArray[0x00] = VRedProperty.RegisterArray[0x00].SetBitsValue(3, 0, (ushort)(value));
            }
        }
        /// <summary>
        /// 后关延吐时间
        /// </summary>
        public int ScanCloseingDelayTime
        {
            get
            {
                // Closing delay is the 7..4 field of VRed word 0. Its setter follows the same
                // block 1 to 3, then block 0 order as its neighbours.
                int tempByte = UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0x00], 7, 4);
                return tempByte;
            }
            set
            {
                for (int i = 1; i < 4; i++)
                {
                    VRedProperty.RegisterArray[0x00 + (0x31) * i] = VRedProperty.RegisterArray[0x00 + (0x31) * i].SetBitsValue(7, 4, (ushort)(value));
                }
                VRedProperty.RegisterArray[0x00] = VRedProperty.RegisterArray[0x00].SetBitsValue(7, 4, (ushort)(value));
            }
        }
        /// <summary>
        /// 行消影电压
        /// </summary>
        public int ScanShadowEliminationVoltage
        {
            get
            {
                // The voltage takes 11..8 of VRed word 0, above both delay fields.
                int tempByte = UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0x00], 11, 8);
                return tempByte;
            }
            set
            {
                for (int i = 1; i < 4; i++)
                {
                    VRedProperty.RegisterArray[0x00 + (0x31) * i] = VRedProperty.RegisterArray[0x00 + (0x31) * i].SetBitsValue(11, 8, (ushort)(value));
                }
                VRedProperty.RegisterArray[0x00] = VRedProperty.RegisterArray[0x00].SetBitsValue(11, 8, (ushort)(value));
            }
        }
        /// <summary>
        /// 红色芯片消影电压
        /// </summary>
        public int ShadowEliminationVoltageR
        {
            get
            {
                // This is the 3..0 field of VRed word 1, the word that also holds the red gain.
                // Each colour's shadow-elimination voltage sits in whichever bank word holds that
                // colour's gain.
                int tempByte = UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0x01], 3, 0);
                return tempByte;
            }
            set
            {
                // Block 0 is written first here, then blocks 1 to 3 at indices 50, 99 and 148.
                VRedProperty.RegisterArray[0x01] = VRedProperty.RegisterArray[0x01].SetBitsValue(3, 0, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    VRedProperty.RegisterArray[0x01 + 0x31 * i] = VRedProperty.RegisterArray[0x01 + 0x31 * i].SetBitsValue(3, 0, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// 绿色芯片消影电压
        /// </summary>
        public int ShadowEliminationVoltageG
        {
            get
            {
                // Green's voltage is the 3..0 field of Green word 2, beside the green gain.
                int tempByte = UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0x02], 3, 0);
                return tempByte;
            }
            set
            {
                GreenProperty.RegisterArray[0x02] = GreenProperty.RegisterArray[0x02].SetBitsValue(3, 0, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    GreenProperty.RegisterArray[0x02 + 0x31 * i] = GreenProperty.RegisterArray[0x02 + 0x31 * i].SetBitsValue(3, 0, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// 蓝色芯片消影电压
        /// </summary>
        public int ShadowEliminationVoltageB
        {
            get
            {
                // Blue's voltage is the 3..0 field of VRed word 2, beside the blue gain.
                int tempByte = UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0x02], 3, 0);
                return tempByte;
            }
            set
            {
                VRedProperty.RegisterArray[0x02] = VRedProperty.RegisterArray[0x02].SetBitsValue(3, 0, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    VRedProperty.RegisterArray[0x02 + 0x31 * i] = VRedProperty.RegisterArray[0x02 + 0x31 * i].SetBitsValue(3, 0, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// 红色脉冲补偿
        /// </summary>
        public int PulseWidthCompensationR
        {
            get
            {
                // Pulse-width compensation takes the 6..4 field of the same word as the colour's
                // voltage, here VRed word 1. That word then holds voltage 3..0, compensation 6..4
                // and gain 15..7.
                int tempByte = UShortOperation.GetBitsValue(VRedProperty.RegisterArray[1], 6, 4);
                return tempByte;
            }
            set
            {
                VRedProperty.RegisterArray[1] = VRedProperty.RegisterArray[1].SetBitsValue(6, 4, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    VRedProperty.RegisterArray[1 + 0x31 * i] = VRedProperty.RegisterArray[1 + 0x31 * i].SetBitsValue(6, 4, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// 绿色脉冲补偿
        /// </summary>
        public int PulseWidthCompensationG
        {
            get
            {
                // The 6..4 field of Green word 2.
                int tempByte = UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0x02], 6, 4);
                return tempByte;
            }
            set
            {
                GreenProperty.RegisterArray[0x02] = GreenProperty.RegisterArray[0x02].SetBitsValue(6, 4, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    GreenProperty.RegisterArray[0x02 + 0x31 * i] = GreenProperty.RegisterArray[0x02 + 0x31 * i].SetBitsValue(6, 4, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// 蓝色脉冲补偿
        /// </summary>
        public int PulseWidthCompensationB
        {
            get
            {
                // The 6..4 field of VRed word 2.
                int tempByte = UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0x02], 6, 4);
                return tempByte;
            }
            set
            {
                VRedProperty.RegisterArray[0x02] = VRedProperty.RegisterArray[0x02].SetBitsValue(6, 4, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    VRedProperty.RegisterArray[0x02 + 0x31 * i] = VRedProperty.RegisterArray[0x02 + 0x31 * i].SetBitsValue(6, 4, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// R1色预充电压
        /// </summary>
        public int PrechargeVoltagR
        {
            get
            {
                // Red precharge voltage is the 14..10 field of Red word 2. ColorTemperature1R
                // (4..0) and ColorTemperature2R (9..5) fill that word below it, so the three red
                // pre-levels share one word.
                int tempByte = UShortOperation.GetBitsValue(RedProperty.RegisterArray[0x02], 14, 10);
                return tempByte;
            }
            set
            {
                RedProperty.RegisterArray[0x02] = RedProperty.RegisterArray[0x02].SetBitsValue(14, 10, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    RedProperty.RegisterArray[0x02 + 0x31 * i] = RedProperty.RegisterArray[0x02 + 0x31 * i].SetBitsValue(14, 10, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// G1色预充电压
        /// </summary>
        public int PrechargeVoltagG
        {
            get
            {
                // Green pre-levels live in Blue word 2, with the same 14..10, 9..5 and 4..0 layout
                // that the red ones use in Red word 2.
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x02], 14, 10);
                return tempByte;
            }
            set
            {
                BlueProperty.RegisterArray[0x02] = BlueProperty.RegisterArray[0x02].SetBitsValue(14, 10, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x02 + 0x31 * i] = BlueProperty.RegisterArray[0x02 + 0x31 * i].SetBitsValue(14, 10, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// B1色预充电压
        /// </summary>
        public int PrechargeVoltagB
        {
            get
            {
                // Blue pre-levels live in Red word 3, again with 14..10 for precharge voltage and
                // 9..5 and 4..0 for the first two bias levels.
                int tempByte = UShortOperation.GetBitsValue(RedProperty.RegisterArray[0x03], 14, 10);
                return tempByte;
            }
            set
            {
                RedProperty.RegisterArray[0x03] = RedProperty.RegisterArray[0x03].SetBitsValue(14, 10, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    RedProperty.RegisterArray[0x03 + 0x31 * i] = RedProperty.RegisterArray[0x03 + 0x31 * i].SetBitsValue(14, 10, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// R1色预偏压
        /// </summary>
        public int ColorTemperature1R
        {
            get
            {
                // The 4..0 field of Red word 2. The setter writes words 2, 51, 100 and 149.
                int tempByte = UShortOperation.GetBitsValue(RedProperty.RegisterArray[0x02], 4, 0);
                return tempByte;
            }
            set
            {
                RedProperty.RegisterArray[0x02] = RedProperty.RegisterArray[0x02].SetBitsValue(4, 0, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    RedProperty.RegisterArray[0x02 + 0x31 * i] = RedProperty.RegisterArray[0x02 + 0x31 * i].SetBitsValue(4, 0, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// G1色预偏压
        /// </summary>
        public int ColorTemperature1G
        {
            get
            {
                // The 4..0 field of Blue word 2.
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x02], 4, 0);
                return tempByte;
            }
            set
            {
                BlueProperty.RegisterArray[0x02] = BlueProperty.RegisterArray[0x02].SetBitsValue(4, 0, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x02 + 0x31 * i] = BlueProperty.RegisterArray[0x02 + 0x31 * i].SetBitsValue(4, 0, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// B1色预偏压
        /// </summary>
        public int ColorTemperature1B
        {
            get
            {
                // The 4..0 field of Red word 3.
                int tempByte = UShortOperation.GetBitsValue(RedProperty.RegisterArray[0x03], 4, 0);
                return tempByte;
            }
            set
            {
                RedProperty.RegisterArray[0x03] = RedProperty.RegisterArray[0x03].SetBitsValue(4, 0, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    RedProperty.RegisterArray[0x03 + 0x31 * i] = RedProperty.RegisterArray[0x03 + 0x31 * i].SetBitsValue(4, 0, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// R2色预偏压
        /// </summary>
        public int ColorTemperature2R
        {
            get
            {
                // The 9..5 field of Red word 2, between ColorTemperature1R and PrechargeVoltagR.
                int tempByte = UShortOperation.GetBitsValue(RedProperty.RegisterArray[0x02], 9, 5);
                return tempByte;
            }
            set
            {
                RedProperty.RegisterArray[0x02] = RedProperty.RegisterArray[0x02].SetBitsValue(9, 5, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    RedProperty.RegisterArray[0x02 + 0x31 * i] = RedProperty.RegisterArray[0x02 + 0x31 * i].SetBitsValue(9, 5, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// G2色预偏压
        /// </summary>
        public int ColorTemperature2G
        {
            get
            {
                // The 9..5 field of Blue word 2.
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x02], 9, 5);
                return tempByte;
            }
            set
            {
                BlueProperty.RegisterArray[0x02] = BlueProperty.RegisterArray[0x02].SetBitsValue(9, 5, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x02 + 0x31 * i] = BlueProperty.RegisterArray[0x02 + 0x31 * i].SetBitsValue(9, 5, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// B2色预偏压
        /// </summary>
        public int ColorTemperature2B
        {
            get
            {
                // The 9..5 field of Red word 3.
                int tempByte = UShortOperation.GetBitsValue(RedProperty.RegisterArray[0x03], 9, 5);
                return tempByte;
            }
            set
            {
                RedProperty.RegisterArray[0x03] = RedProperty.RegisterArray[0x03].SetBitsValue(9, 5, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    RedProperty.RegisterArray[0x03 + 0x31 * i] = RedProperty.RegisterArray[0x03 + 0x31 * i].SetBitsValue(9, 5, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// R3色预偏压
        /// </summary>
        public int ColorTemperature3R
        {
            get
            {
                // The third bias level is narrower, three bits. All three colours share Blue word
                // 3: R in 3..1, G in 6..4, B in 9..7, below the gain-range fields. Bit 0 of that
                // word is not touched by any property here.
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x03], 3, 1);
                return tempByte;
            }
            set
            {
                BlueProperty.RegisterArray[0x03] = BlueProperty.RegisterArray[0x03].SetBitsValue(3, 1, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x03 + 0x31 * i] = BlueProperty.RegisterArray[0x03 + 0x31 * i].SetBitsValue(3, 1, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// G3色预偏压
        /// </summary>
        public int ColorTemperature3G
        {
            get
            {
                // The 6..4 field of Blue word 3.
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x03], 6, 4);
                return tempByte;
            }
            set
            {
                BlueProperty.RegisterArray[0x03] = BlueProperty.RegisterArray[0x03].SetBitsValue(6, 4, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x03 + 0x31 * i] = BlueProperty.RegisterArray[0x03 + 0x31 * i].SetBitsValue(6, 4, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// B3色预偏压
        /// </summary>
        public int ColorTemperature3B
        {
            get
            {
                // The 9..7 field of Blue word 3, directly below RedRangeGain at 11..10.
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x03], 9, 7);
                return tempByte;
            }
            set
            {
                BlueProperty.RegisterArray[0x03] = BlueProperty.RegisterArray[0x03].SetBitsValue(9, 7, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x03 + 0x31 * i] = BlueProperty.RegisterArray[0x03 + 0x31 * i].SetBitsValue(9, 7, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// 异常状态显示图
        /// </summary>
        public int AbnormalStatePattern
        {
            get
            {
                // Three-bit 15..13 field of Green word 1. Any stored value above 2 reads as 0
                // rather than being capped at 2, so a stored 5 reads as 0.
                int tempByte = UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0x01], 15, 13);

                if (tempByte > 2) { tempByte = 0; }
                return tempByte;
            }
            set
            {
                // Out-of-range input is reset the same way before writing, so setting 3 stores 0
                // in all four blocks.
                if (value > 2) { value = 0; }
                GreenProperty.RegisterArray[0x01] = GreenProperty.RegisterArray[0x01].SetBitsValue(15, 13, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    GreenProperty.RegisterArray[0x01 + 0x31 * i] = GreenProperty.RegisterArray[0x01 + 0x31 * i].SetBitsValue(15, 13, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// R1色开点电压
        /// </summary>
        public int OpenVoltageR
        {
            get
            {
                // The three open voltages are two-bit fields of Blue word 1: R in 1..0, G in 5..4,
                // B in 9..8.
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x01], 1, 0);
                return tempByte;
            }
            set
            {
                BlueProperty.RegisterArray[0x01] = BlueProperty.RegisterArray[0x01].SetBitsValue(1, 0, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x01 + 0x31 * i] = BlueProperty.RegisterArray[0x01 + 0x31 * i].SetBitsValue(1, 0, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// G1色开点电压
        /// </summary>
        public int OpenVoltageG
        {
            get
            {
                // The 5..4 field of Blue word 1.
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x01], 5, 4);
                return tempByte;
            }
            set
            {
                BlueProperty.RegisterArray[0x01] = BlueProperty.RegisterArray[0x01].SetBitsValue(5, 4, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x01 + 0x31 * i] = BlueProperty.RegisterArray[0x01 + 0x31 * i].SetBitsValue(5, 4, (ushort)(value));
                }
            }
        }
        /// <summary>
        /// B1色开点电压
        /// </summary>
        public int OpenVoltageB
        {
            get
            {
                // The 9..8 field of Blue word 1.
                int tempByte = UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0x01], 9, 8);
                return tempByte;
            }
            set
            {
                BlueProperty.RegisterArray[0x01] = BlueProperty.RegisterArray[0x01].SetBitsValue(9, 8, (ushort)(value));
                for (int i = 1; i < 4; i++)
                {
                    BlueProperty.RegisterArray[0x01 + 0x31 * i] = BlueProperty.RegisterArray[0x01 + 0x31 * i].SetBitsValue(9, 8, (ushort)(value));
                }
            }
        }
        /// <summary>
        ///开点电压寄存器复制
        /// </summary>
        public bool DICOpenDateReplication
        {
            get
            {
                // Single bit 15 of VRed word 7, read from block 0. The setter copies the bit into
                // words 7, 56, 105 and 154.
                return (UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0x07], 15, 15) > 0) ? true : false;
            }
            set
            {
                VRedProperty.RegisterArray[0x07] = VRedProperty.RegisterArray[0x07].SetBitsValue(15, 15, (ushort)((value == true ? 1 : 0)));
                for (int i = 1; i < 4; i++)
                {
                    VRedProperty.RegisterArray[0x07 + 0x31 * i] = VRedProperty.RegisterArray[0x07 + 0x31 * i].SetBitsValue(15, 15, (ushort)((value == true ? 1 : 0)));
                }
            }
        }
        /// <summary>
        ///解密强制使用暗开点电压1 
        /// </summary>
        public bool DICOpenDark
        {
            get
            {
                // Single bit 12 of Red word 8, read from block 0.
                return (UShortOperation.GetBitsValue(RedProperty.RegisterArray[0x08], 12, 12) > 0) ? true : false;
            }
            set
            {
                RedProperty.RegisterArray[0x08] = RedProperty.RegisterArray[0x08].SetBitsValue(12, 12, (ushort)((value == true ? 1 : 0)));
                for (int i = 1; i < 4; i++)
                {
                    RedProperty.RegisterArray[0x08 + 0x31 * i] = RedProperty.RegisterArray[0x08 + 0x31 * i].SetBitsValue(12, 12, (ushort)((value == true ? 1 : 0)));
                }
            }
        }
        /// <summary>
        /// 低刷节能
        /// </summary> 
        public bool SavingMode
        {
            // The getter reports only bit 0 of VRed word 9 in block 0. The setter writes sixteen
            // words in every block.
            get { return (UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0x09], 0, 0) > 0) ? true : false; }
            set
            {
                // i selects the block (stride 49) and j one of eight entries spaced five words
                // apart: VRed offsets 9, 14, ..., 44 and Green offsets 12, 17, ..., 47, all inside
                // their block. The largest index reached is Green 0x0c + 35 + 147 = 194, below
                // REG_LENGTH.
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // The flag goes into bit 0 of both words through SetBitsValue. The stride
                        // of 5 follows the groups of five words that SetChipRegisterDefaultValue
                        // lays out from offset 9.
                        VRedProperty.RegisterArray[0x09 + 5 * j + 49
         * i] = VRedProperty.RegisterArray[0x09 + 5 * j + 49 * i].SetBitsValue(0, 0, (ushort)((value == true ? 1 : 0)));
                        GreenProperty.RegisterArray[0x0c + 5 * j + 49 * i] = GreenProperty.RegisterArray[0x0c + 5 * j + 49 * i].SetBitsValue(0, 0, (ushort)((value == true ? 1 : 0)));
                    }
                }
            }          
        }
        /// <summary>
        /// 温度自动选择降亮使能控制位
        /// </summary>
        public bool TemperatureSelevtorEn
        {
            // Bit 2 of Green word 1, next to TemperatureSelevtorLevel in 4..3 and below
            // AbnormalStatePattern in 15..13.
            get { return (UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0x01], 2, 2) > 0) ? true : false; }
            set
            {
                GreenProperty.RegisterArray[0x01] = GreenProperty.RegisterArray[0x01].SetBitsValue(2, 2, (ushort)((value == true ? 1 : 0)));
                for (int i = 1; i < 4; i++)
                {
                    GreenProperty.RegisterArray[0x01 + 0x31 * i] = GreenProperty.RegisterArray[0x01 + 0x31 * i].SetBitsValue(2, 2, (ushort)((value == true ? 1 : 0)));
                }
            }
        }
        /// <summary>
        /// 温度自动选择降亮开启后的亮度降低等级
        /// </summary>
        public int TemperatureSelevtorLevel
        {
            get
            {
                // Two-bit level in 4..3 of Green word 1, returned without a clamp.
                return UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0x01], 4, 3);
            }
            set
            {
                GreenProperty.RegisterArray[0x01] = GreenProperty.RegisterArray[0x01].SetBitsValue(4, 3, (ushort)value);
                for (int i = 1; i < 4; i++)
                {
                    GreenProperty.RegisterArray[0x01 + 0x31 * i] = GreenProperty.RegisterArray[0x01 + 0x31 * i].SetBitsValue(4, 3, (ushort)value);
                }
            }
        }
        /// <summary>
        /// 外部开关
        /// </summary>
        public int ChannelCloseMode
        {
            get
            {
                // Low byte, 7..0, of VRed FirstRegValue; IsAdvancedMode holds the bit just above
                // it. Like that flag it is one value per bank and is sent with the first group.
                return UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 7, 0);
            }
            set
            {
                VRedProperty.FirstRegValue = VRedProperty.FirstRegValue.SetBitsValue(7, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 文件编号
        /// </summary>
        public int FileNumber
        {
            get
            {
                // Low byte of VRed SecondRegValue, which is sent with the second register group.
                return UShortOperation.GetBitsValue(VRedProperty.SecondRegValue, 7, 0);
            }
            set
            {
                VRedProperty.SecondRegValue = VRedProperty.SecondRegValue.SetBitsValue(7, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 复制数据到其他对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false without touching anything when the target is null or not this type.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipNT27002SRGBVExtendProperty))
            {
                return false;
            }
            ChipNT27002SRGBVExtendProperty desProperty = obj as ChipNT27002SRGBVExtendProperty;            
            // The advanced-mode flag and then the whole VRed first and second group words are
            // copied before the block data.
            desProperty.IsAdvancedMode = IsAdvancedMode;
            desProperty.VRedProperty.FirstRegValue = VRedProperty.FirstRegValue;
            desProperty.VRedProperty.SecondRegValue = VRedProperty.SecondRegValue;
            // Copies all 196 words of each of the four banks, so every block is carried over, not
            // just block 0.
            for (int i = 0; i < REG_LENGTH; i++)
            {
                desProperty.RedProperty.RegisterArray[i] = RedProperty.RegisterArray[i];
                desProperty.GreenProperty.RegisterArray[i] = GreenProperty.RegisterArray[i];
                desProperty.BlueProperty.RegisterArray[i] = BlueProperty.RegisterArray[i];
                desProperty.VRedProperty.RegisterArray[i] = VRedProperty.RegisterArray[i];
            }
            // The result also depends on each bank's own CopyTo. && stops at the first bank that
            // returns false, so later banks are then not passed to their CopyTo, although their
            // RegisterArray words were already copied above.
            if (this.RedProperty.CopyTo(desProperty.RedProperty) && this.GreenProperty.CopyTo(desProperty.GreenProperty)
                && this.BlueProperty.CopyTo(desProperty.BlueProperty) && this.VRedProperty.CopyTo(desProperty.VRedProperty))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override object Clone()
        {
            // Builds a fresh instance, whose constructor sets ChipType, and fills it through
            // CopyTo.
            ChipNT27002SRGBVExtendProperty newProperty = new ChipNT27002SRGBVExtendProperty();
            if (CopyTo(newProperty))
            {
                return newProperty;
            }
            else
            {
                // A failed CopyTo gives null rather than the partly filled object, so callers
                // check the result.
                return null;
            }
        }
        /// <summary>
        /// The field initializers create the four banks before this body runs, then ChipType is set
        /// for this chip.
        /// </summary>
        public ChipNT27002SRGBVExtendProperty()
            : base()
        {
            this.ChipType = ChipType.Chip_NT27002S;
        }
        #endregion

        #region 16进制操作
        /// <summary>
        /// Writes only byte 35 and the gray-level word at bytes 93 and 94 of the caller's table;
        /// all other bytes keep their contents.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Needs at least 131 bytes; the highest index written is 94.
            if (data == null || data.Length <= 130)
            {
                return false;
            }

            data[35] = 0x07;
            // 2^GraySteps is stored little-endian. GraySteps 13 gives 8192 = 0x2000, so data[93] =
            // 0x00 and data[94] = 0x20. This is the same number GetTrueGraySteps reports.
            int tempGraySteps = (int)System.Math.Pow(2, GraySteps);
            data[93] = (byte)(tempGraySteps);
            data[94] = (byte)(tempGraySteps >> 8);

            return true;
        }

        /// <summary>
        /// Returns true only when the array length equals MaxValueInfo.MAX_PARAMETER_TABLE_LEN.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 特殊处理的接口


        #region 第一组寄存器配置
        /// <summary>
        /// Eight bytes: one little-endian word per bank, in Red, Green, Blue, VRed order.
        /// </summary>
        public int FirstDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }

        /// <summary>
        /// 2 &lt;&lt; 24 evaluates to 0x02000000 (33554432).
        /// </summary>
        public int FirstStartIndex
        {
            get
            {
                return 2 << 24; // 0x02000000;
            }
        }
        /// <summary>
        /// 亮度组寄存器
        /// </summary>
        public int FirstRegisterAddr
        {
            get
            {
                return 0x8D;
            }
        }
        // 把配置信息的寄存器取出来
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Arrays shorter than 8 bytes are rejected before any bank changes; bytes beyond the
            // first 8 are ignored.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            // Each pair is little-endian, so bytes 0x34, 0x12 give 0x1234. A byte plus a byte
            // shifted left by 8 never exceeds 0xFFFF, so the ushort cast loses nothing.
            RedProperty.FirstRegValue=(ushort)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));

            return true;
        }
        // 从0开始配置，第一组寄存器
        public byte[] GetFirstGroupBytes()
        {
            //消色差前的配置
            byte[] data = new byte[]  {                  
               (byte)RedProperty.FirstRegValue,(byte)(RedProperty.FirstRegValue>>8), 
               (byte)GreenProperty.FirstRegValue,(byte)(GreenProperty.FirstRegValue>>8), 
               (byte)BlueProperty.FirstRegValue,(byte)(BlueProperty.FirstRegValue>>8), 
               (byte)VRedProperty.FirstRegValue,(byte)(VRedProperty.FirstRegValue>>8)
            };
            // The array is the inverse of FromFirstGroupBytes: low byte first, banks in Red,
            // Green, Blue, VRed order. Passing it back restores the same four FirstRegValue words.
            return data;
        }
        #endregion


        #region 第二组寄存器配置
        /// <summary>
        /// Same 8-byte size as the first group, shared through RegistorDataLen.
        /// </summary>
        public int SecondDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }

        /// <summary>
        /// 2 &lt;&lt; 2 evaluates to 8.
        /// </summary>
        public int SecondStartIndex
        {
            get
            {
                return 2 << 2; // 0x0000008
            }
        }
        /// <summary>
        /// 亮度组寄存器
        /// </summary>
        public int SecondRegisterAddr
        {
            get
            {
                return 0xEA;
            }
        }
        // 把配置信息的寄存器取出来
        public bool FromSecondGroupBytes(byte[] data)
        {
            // Same length rule as the first group: fewer than 8 bytes returns false with nothing
            // changed.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            // Same little-endian order as the first group, but into SecondRegValue, where
            // FileNumber keeps its VRed byte.
            RedProperty.SecondRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.SecondRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.SecondRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.SecondRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }
        // 第二组寄存器
        public byte[] GetSecondGroupBytes()
        {
            //消色差前的配置
            byte[] data = new byte[]  {                  
               (byte)RedProperty.SecondRegValue,(byte)(RedProperty.SecondRegValue>>8), 
               (byte)GreenProperty.SecondRegValue,(byte)(GreenProperty.SecondRegValue>>8), 
               (byte)BlueProperty.SecondRegValue,(byte)(BlueProperty.SecondRegValue>>8), 
               (byte)VRedProperty.SecondRegValue,(byte)(VRedProperty.SecondRegValue>>8)
            };
            // Mirror of FromSecondGroupBytes: eight bytes in Red, Green, Blue, VRed order.
            return data;
        }
        #endregion

        #region 特殊参数专用组
        /// <summary>
        /// 0x820 = 2080 bytes: 0x200 leading bytes plus 49 records of 32 bytes (1568). This matches
        /// the array GetSpecialGroupBytes builds and the minimum FromSpecialGroupBytes accepts.
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                return 0x820;
            }
        }
        public uint SpecialRegisterAddr
        {
            get
            {
                return 0x1b000000; // 每组地址数据不一样，该芯片需要用到所有的地址，用批量的方式调整每个地址组，所有序号可以从0开始，特殊处理就行
            }
        }
        /// <summary>
        /// 通过每个分屏，每个芯片的R G B VR数据，整理成数组中，用批量的方式发送，需要手工处理数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] data = new byte[0x820];
            for (int i = 0; i < 0x200; i++)
            {
                data[i] = 0x00;
            }
            // Record i collects register offset i from every block of every bank as 16
            // little-endian words. Blocks are taken from 3 down to 0, at base offsets 0x93, 0x62,
            // 0x31 and 0x00 (147, 98, 49, 0).
            for (int i = 0; i < 0x31; i++)          // 前0x200个字节为0，上位机没设置
            {
                // The first 16 bytes of a record hold Red and Green word pairs for blocks 3, 2, 1
                // and 0. For i = 1 the record starts at 0x220 and its first word is Red word 148.
                data[0x200 + 32 * i] = (byte)(RedProperty.RegisterArray[0x93 + i]);
                data[0x200 + 32 * i + 1] = (byte)(RedProperty.RegisterArray[0x93 + i] >> 8);
                data[0x200 + 32 * i + 2] = (byte)(GreenProperty.RegisterArray[0x93 + i]);
                data[0x200 + 32 * i + 3] = (byte)(GreenProperty.RegisterArray[0x93 + i] >> 8);
                data[0x200 + 32 * i + 4] = (byte)(RedProperty.RegisterArray[0x62 + i]);
                data[0x200 + 32 * i + 5] = (byte)(RedProperty.RegisterArray[0x62 + i] >> 8);
                data[0x200 + 32 * i + 6] = (byte)(GreenProperty.RegisterArray[0x62 + i]);
                data[0x200 + 32 * i + 7] = (byte)(GreenProperty.RegisterArray[0x62 + i] >> 8);
                data[0x200 + 32 * i + 8] = (byte)(RedProperty.RegisterArray[0x31 + i]);
                data[0x200 + 32 * i + 9] = (byte)(RedProperty.RegisterArray[0x31 + i] >> 8);
                data[0x200 + 32 * i + 10] = (byte)(GreenProperty.RegisterArray[0x31 + i]);
                data[0x200 + 32 * i + 11] = (byte)(GreenProperty.RegisterArray[0x31 + i] >> 8);
                data[0x200 + 32 * i + 12] = (byte)(RedProperty.RegisterArray[0x00 + i]);
                data[0x200 + 32 * i + 13] = (byte)(RedProperty.RegisterArray[0x00 + i] >> 8);
                data[0x200 + 32 * i + 14] = (byte)(GreenProperty.RegisterArray[0x00 + i]);
                data[0x200 + 32 * i + 15] = (byte)(GreenProperty.RegisterArray[0x00 + i] >> 8);
                // Bytes 16 to 31 repeat that pattern for Blue and VRed. For i = 1 the last word,
                // at 0x23E, is VRed word 1.
                data[0x200 + 32 * i + 16] = (byte)(BlueProperty.RegisterArray[0x93 + i]);
                data[0x200 + 32 * i + 17] = (byte)(BlueProperty.RegisterArray[0x93 + i] >> 8);
                data[0x200 + 32 * i + 18] = (byte)(VRedProperty.RegisterArray[0x93 + i]);
                data[0x200 + 32 * i + 19] = (byte)(VRedProperty.RegisterArray[0x93 + i] >> 8);
                data[0x200 + 32 * i + 20] = (byte)(BlueProperty.RegisterArray[0x62 + i]);
                data[0x200 + 32 * i + 21] = (byte)(BlueProperty.RegisterArray[0x62 + i] >> 8);
                data[0x200 + 32 * i + 22] = (byte)(VRedProperty.RegisterArray[0x62 + i]);
                data[0x200 + 32 * i + 23] = (byte)(VRedProperty.RegisterArray[0x62 + i] >> 8);
                data[0x200 + 32 * i + 24] = (byte)(BlueProperty.RegisterArray[0x31 + i]);
                data[0x200 + 32 * i + 25] = (byte)(BlueProperty.RegisterArray[0x31 + i] >> 8);
                data[0x200 + 32 * i + 26] = (byte)(VRedProperty.RegisterArray[0x31 + i]);
                data[0x200 + 32 * i + 27] = (byte)(VRedProperty.RegisterArray[0x31 + i] >> 8);
                data[0x200 + 32 * i + 28] = (byte)(BlueProperty.RegisterArray[0x00 + i]);
                data[0x200 + 32 * i + 29] = (byte)(BlueProperty.RegisterArray[0x00 + i] >> 8);
                data[0x200 + 32 * i + 30] = (byte)(VRedProperty.RegisterArray[0x00 + i]);
                data[0x200 + 32 * i + 31] = (byte)(VRedProperty.RegisterArray[0x00 + i] >> 8); // 32个字节一组，共49组
            }
            return data;
        }
        // 把配置信息的寄存器取出来
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // The full 0x820 bytes must be present; the leading 0x200 bytes are then skipped
            // without being read.
            if (data == null || data.Length < 0x820)
            {
                return false;
            }
            for (int i = 0; i < 0x31; i++)
            {
                // Reverses GetSpecialGroupBytes word for word; | here works like + because the low
                // byte and the shifted high byte never overlap. All 196 words of each bank are
                // replaced, so every block of every bank takes its value from the data.
                RedProperty.RegisterArray[0x93 + i] = (ushort)(data[0x200 + 32 * i] | data[0x200 + 32 * i + 1] << 8);
                GreenProperty.RegisterArray[0x93 + i] = (ushort)(data[0x200 + 32 * i + 2] | data[0x200 + 32 * i + 3] << 8);
                RedProperty.RegisterArray[0x62 + i] = (ushort)(data[0x200 + 32 * i + 4] | data[0x200 + 32 * i + 5] << 8);
                GreenProperty.RegisterArray[0x62 + i] = (ushort)(data[0x200 + 32 * i + 6] | data[0x200 + 32 * i + 7] << 8);
                RedProperty.RegisterArray[0x31 + i] = (ushort)(data[0x200 + 32 * i + 8] | data[0x200 + 32 * i + 9] << 8);
                GreenProperty.RegisterArray[0x31 + i] = (ushort)(data[0x200 + 32 * i + 10] | data[0x200 + 32 * i + 11] << 8);
                RedProperty.RegisterArray[0x00 + i] = (ushort)(data[0x200 + 32 * i + 12] | data[0x200 + 32 * i + 13] << 8);
                GreenProperty.RegisterArray[0x00 + i] = (ushort)(data[0x200 + 32 * i + 14] | data[0x200 + 32 * i + 15] << 8);
                BlueProperty.RegisterArray[0x93 + i] = (ushort)(data[0x200 + 32 * i + 16] | data[0x200 + 32 * i + 17] << 8);
                VRedProperty.RegisterArray[0x93 + i] = (ushort)(data[0x200 + 32 * i + 18] | data[0x200 + 32 * i + 19] << 8);
                BlueProperty.RegisterArray[0x62 + i] = (ushort)(data[0x200 + 32 * i + 20] | data[0x200 + 32 * i + 21] << 8);
                VRedProperty.RegisterArray[0x62 + i] = (ushort)(data[0x200 + 32 * i + 22] | data[0x200 + 32 * i + 23] << 8);
                BlueProperty.RegisterArray[0x31 + i] = (ushort)(data[0x200 + 32 * i + 24] | data[0x200 + 32 * i + 25] << 8);
                VRedProperty.RegisterArray[0x31 + i] = (ushort)(data[0x200 + 32 * i + 26] | data[0x200 + 32 * i + 27] << 8);
                BlueProperty.RegisterArray[0x00 + i] = (ushort)(data[0x200 + 32 * i + 28] | data[0x200 + 32 * i + 29] << 8);
                VRedProperty.RegisterArray[0x00 + i] = (ushort)(data[0x200 + 32 * i + 30] | data[0x200 + 32 * i + 31] << 8);
            }
            return true;
        }
        #endregion
        #endregion
        /// <summary>
        /// 设置当前属性值为默认值，给上位机使用的函数
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Each pass writes the same 49 words per bank into one block. Offsets 9 to 48 form
            // eight groups of five, the groups SavingMode steps through. Offsets 9, 14 and 19
            // start groups with one word pattern and 24 to 44 with another. FirstRegValue and
            // SecondRegValue are not reset here.
            for (int i = 0; i < 4; i++)
            {
                // Word 0 of each bank is set here, including Green word 0, which backs ScanType,
                // NO_GCLK, FrameStartTime, F_gclk and GraySteps. These values decide what those
                // properties read until they are set.
                RedProperty.RegisterArray[49 * i] = 0x1450;
                GreenProperty.RegisterArray[49 * i] = 0x4EBB;
                BlueProperty.RegisterArray[49 * i] = 0x2483;
                VRedProperty.RegisterArray[49 * i] = 0x6811;
                // Words 1 to 3 carry the packed gain, voltage, compensation, open-voltage and bias
                // fields that the properties above read from block 0.
                RedProperty.RegisterArray[1 + 49 * i] = 0x010D;
                GreenProperty.RegisterArray[1 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[1 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[1 + 49 * i] = 0x4f03;
                RedProperty.RegisterArray[2 + 49 * i] = 0x4000;
                GreenProperty.RegisterArray[2 + 49 * i] = 0x4387;
                BlueProperty.RegisterArray[2 + 49 * i] = 0x3400;
                VRedProperty.RegisterArray[2 + 49 * i] = 0x2103;
                RedProperty.RegisterArray[3 + 49 * i] = 0x4C00;
                GreenProperty.RegisterArray[3 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[3 + 49 * i] = 0x0001;
                VRedProperty.RegisterArray[3 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[4 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[4 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[4 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[4 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[5 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[5 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[5 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[5 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[6 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[6 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[6 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[6 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[7 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[7 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[7 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[7 + 49 * i] = 0x0000;
                // Red word 8 is the word whose bit 12 DICOpenDark reads.
                RedProperty.RegisterArray[8 + 49 * i] = 0x1000;
                GreenProperty.RegisterArray[8 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[8 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[8 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[9 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[9 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[9 + 49 * i] = 0x03dE;
                VRedProperty.RegisterArray[9 + 49 * i] = 0x008c;
                RedProperty.RegisterArray[10 + 49 * i] = 0x03d0;
                GreenProperty.RegisterArray[10 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[10 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[10 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[11 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[11 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[11 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[11 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[12 + 49 * i] = 0x03c0;
                GreenProperty.RegisterArray[12 + 49 * i] = 0x00cc;
                BlueProperty.RegisterArray[12 + 49 * i] = 0x03d0;
                VRedProperty.RegisterArray[12 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[13 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[13 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[13 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[13 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[14 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[14 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[14 + 49 * i] = 0x03de;
                VRedProperty.RegisterArray[14 + 49 * i] = 0x008c;
                RedProperty.RegisterArray[15 + 49 * i] = 0x03d0;
                GreenProperty.RegisterArray[15 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[15 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[15 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[16 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[16 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[16 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[16 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[17 + 49 * i] = 0x03c0;
                GreenProperty.RegisterArray[17 + 49 * i] = 0x00cc;
                BlueProperty.RegisterArray[17 + 49 * i] = 0x03d0;
                VRedProperty.RegisterArray[17 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[18 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[18 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[18 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[18 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[19 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[19 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[19 + 49 * i] = 0x03de;
                VRedProperty.RegisterArray[19 + 49 * i] = 0x008c;
                RedProperty.RegisterArray[20 + 49 * i] = 0x03d0;
                GreenProperty.RegisterArray[20 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[20 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[20 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[21 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[21 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[21 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[21 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[22 + 49 * i] = 0x03c0;
                GreenProperty.RegisterArray[22 + 49 * i] = 0x00cc;
                BlueProperty.RegisterArray[22 + 49 * i] = 0x03d0;
                VRedProperty.RegisterArray[22 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[23 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[23 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[23 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[23 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[24 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[24 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[24 + 49 * i] = 0x03c0;
                VRedProperty.RegisterArray[24 + 49 * i] = 0x00cc;
                RedProperty.RegisterArray[25 + 49 * i] = 0x03d0;
                GreenProperty.RegisterArray[25 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[25 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[25 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[26 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[26 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[26 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[26 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[27 + 49 * i] = 0x03de;
                GreenProperty.RegisterArray[27 + 49 * i] = 0x008c;
                BlueProperty.RegisterArray[27 + 49 * i] = 0x03d0;
                VRedProperty.RegisterArray[27 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[28 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[28 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[28 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[28 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[29 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[29 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[29 + 49 * i] = 0x03c0;
                VRedProperty.RegisterArray[29 + 49 * i] = 0x00cc;
                RedProperty.RegisterArray[30 + 49 * i] = 0x03d0;
                GreenProperty.RegisterArray[30 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[30 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[30 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[31 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[31 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[31 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[31 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[32 + 49 * i] = 0x03de;
                GreenProperty.RegisterArray[32 + 49 * i] = 0x008c;
                BlueProperty.RegisterArray[32 + 49 * i] = 0x03d0;
                VRedProperty.RegisterArray[32 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[33 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[33 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[33 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[33 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[34 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[34 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[34 + 49 * i] = 0x03c0;
                VRedProperty.RegisterArray[34 + 49 * i] = 0x00cc;
                RedProperty.RegisterArray[35 + 49 * i] = 0x03d0;
                GreenProperty.RegisterArray[35 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[35 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[35 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[36 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[36 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[36 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[36 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[37 + 49 * i] = 0x03de;
                GreenProperty.RegisterArray[37 + 49 * i] = 0x008c;
                BlueProperty.RegisterArray[37 + 49 * i] = 0x03d0;
                VRedProperty.RegisterArray[37 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[38 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[38 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[38 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[38 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[39 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[39 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[39 + 49 * i] = 0x03c0;
                VRedProperty.RegisterArray[39 + 49 * i] = 0x00cc;
                RedProperty.RegisterArray[40 + 49 * i] = 0x03d0;
                GreenProperty.RegisterArray[40 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[40 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[40 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[41 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[41 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[41 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[41 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[42 + 49 * i] = 0x03de;
                GreenProperty.RegisterArray[42 + 49 * i] = 0x008c;
                BlueProperty.RegisterArray[42 + 49 * i] = 0x03d0;
                VRedProperty.RegisterArray[42 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[43 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[43 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[43 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[43 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[44 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[44 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[44 + 49 * i] = 0x03c0;
                VRedProperty.RegisterArray[44 + 49 * i] = 0x00cc;
                RedProperty.RegisterArray[45 + 49 * i] = 0x03d0;
                GreenProperty.RegisterArray[45 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[45 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[45 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[46 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[46 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[46 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[46 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[47 + 49 * i] = 0x03de;
                GreenProperty.RegisterArray[47 + 49 * i] = 0x008c;
                BlueProperty.RegisterArray[47 + 49 * i] = 0x03d0;
                VRedProperty.RegisterArray[47 + 49 * i] = 0x0000;
                RedProperty.RegisterArray[48 + 49 * i] = 0x0000;
                GreenProperty.RegisterArray[48 + 49 * i] = 0x0000;
                BlueProperty.RegisterArray[48 + 49 * i] = 0x0000;
                VRedProperty.RegisterArray[48 + 49 * i] = 0x0000;         
            }
            // After the loop, block 1 offsets 9 to 48 (indices 0x3a to 0x61) are rewritten with
            // the two patterns swapped. Its first three groups take the pattern the other blocks
            // use from offset 24 on, and its last five take the one they use at 9, 14 and 19.
            RedProperty.RegisterArray[0x3a] = 0x0000;
            GreenProperty.RegisterArray[0x3a] = 0x0000;
            BlueProperty.RegisterArray[0x3a] = 0x03c0;
            VRedProperty.RegisterArray[0x3a] = 0x00cc;
            RedProperty.RegisterArray[0x3b] = 0x03d0;
            GreenProperty.RegisterArray[0x3b] = 0x0000;
            BlueProperty.RegisterArray[0x3b] = 0x0000;
            VRedProperty.RegisterArray[0x3b] = 0x0000;
            RedProperty.RegisterArray[0x3c] = 0x0000;
            GreenProperty.RegisterArray[0x3c] = 0x0000;
            BlueProperty.RegisterArray[0x3c] = 0x0000;
            VRedProperty.RegisterArray[0x3c] = 0x0000;
            // At block 1 offset 12, for example, Red, Green and Blue now hold 0x03de, 0x008c and
            // 0x03d0, where the loop had set 0x03c0, 0x00cc and 0x03d0.
            RedProperty.RegisterArray[0x3d] = 0x03de;
            GreenProperty.RegisterArray[0x3d] = 0x008c;
            BlueProperty.RegisterArray[0x3d] = 0x03d0;
            VRedProperty.RegisterArray[0x3d] = 0x0000;
            RedProperty.RegisterArray[0x3e] = 0x0000;
            GreenProperty.RegisterArray[0x3e] = 0x0000;
            BlueProperty.RegisterArray[0x3e] = 0x0000;
            VRedProperty.RegisterArray[0x3e] = 0x0000;
            RedProperty.RegisterArray[0x3f] = 0x0000;
            GreenProperty.RegisterArray[0x3f] = 0x0000;
            BlueProperty.RegisterArray[0x3f] = 0x03c0;
            VRedProperty.RegisterArray[0x3f] = 0x00cc;
            RedProperty.RegisterArray[0x40] = 0x03d0;
            GreenProperty.RegisterArray[0x40] = 0x0000;
            BlueProperty.RegisterArray[0x40] = 0x0000;
            VRedProperty.RegisterArray[0x40] = 0x0000;
            RedProperty.RegisterArray[0x41] = 0x0000;
            GreenProperty.RegisterArray[0x41] = 0x0000;
            BlueProperty.RegisterArray[0x41] = 0x0000;
            VRedProperty.RegisterArray[0x41] = 0x0000;
            RedProperty.RegisterArray[0x42] = 0x03de;
            GreenProperty.RegisterArray[0x42] = 0x008c;
            BlueProperty.RegisterArray[0x42] = 0x03d0;
            VRedProperty.RegisterArray[0x42] = 0x0000;
            RedProperty.RegisterArray[0x43] = 0x0000;
            GreenProperty.RegisterArray[0x43] = 0x0000;
            BlueProperty.RegisterArray[0x43] = 0x0000;
            VRedProperty.RegisterArray[0x43] = 0x0000;
            RedProperty.RegisterArray[0x44] = 0x0000;
            GreenProperty.RegisterArray[0x44] = 0x0000;
            BlueProperty.RegisterArray[0x44] = 0x03c0;
            VRedProperty.RegisterArray[0x44] = 0x00cc;
            RedProperty.RegisterArray[0x45] = 0x03d0;
            GreenProperty.RegisterArray[0x45] = 0x0000;
            BlueProperty.RegisterArray[0x45] = 0x0000;
            VRedProperty.RegisterArray[0x45] = 0x0000;
            RedProperty.RegisterArray[0x46] = 0x0000;
            GreenProperty.RegisterArray[0x46] = 0x0000;
            BlueProperty.RegisterArray[0x46] = 0x0000;
            VRedProperty.RegisterArray[0x46] = 0x0000;
            RedProperty.RegisterArray[0x47] = 0x03de;
            GreenProperty.RegisterArray[0x47] = 0x008c;
            BlueProperty.RegisterArray[0x47] = 0x03d0;
            VRedProperty.RegisterArray[0x47] = 0x0000;
            RedProperty.RegisterArray[0x48] = 0x0000;
            GreenProperty.RegisterArray[0x48] = 0x0000;
            BlueProperty.RegisterArray[0x48] = 0x0000;
            VRedProperty.RegisterArray[0x48] = 0x0000;
            RedProperty.RegisterArray[0x49] = 0x0000;
            GreenProperty.RegisterArray[0x49] = 0x0000;
            BlueProperty.RegisterArray[0x49] = 0x03de;
            VRedProperty.RegisterArray[0x49] = 0x008c;
            RedProperty.RegisterArray[0x4a] = 0x03d0;
            GreenProperty.RegisterArray[0x4a] = 0x0000;
            BlueProperty.RegisterArray[0x4a] = 0x0000;
            VRedProperty.RegisterArray[0x4a] = 0x0000;
            RedProperty.RegisterArray[0x4b] = 0x0000;
            GreenProperty.RegisterArray[0x4b] = 0x0000;
            BlueProperty.RegisterArray[0x4b] = 0x0000;
            VRedProperty.RegisterArray[0x4b] = 0x0000;
            RedProperty.RegisterArray[0x4c] = 0x03c0;
            GreenProperty.RegisterArray[0x4c] = 0x00cc;
            BlueProperty.RegisterArray[0x4c] = 0x03d0;
            VRedProperty.RegisterArray[0x4c] = 0x0000;
            RedProperty.RegisterArray[0x4d] = 0x0000;
            GreenProperty.RegisterArray[0x4d] = 0x0000;
            BlueProperty.RegisterArray[0x4d] = 0x0000;
            VRedProperty.RegisterArray[0x4d] = 0x0000;
            RedProperty.RegisterArray[0x4e] = 0x0000;
            GreenProperty.RegisterArray[0x4e] = 0x0000;
            BlueProperty.RegisterArray[0x4e] = 0x03de;
            VRedProperty.RegisterArray[0x4e] = 0x008c;
            RedProperty.RegisterArray[0x4f] = 0x03d0;
            GreenProperty.RegisterArray[0x4f] = 0x0000;
            BlueProperty.RegisterArray[0x4f] = 0x0000;
            VRedProperty.RegisterArray[0x4f] = 0x0000;
            RedProperty.RegisterArray[0x50] = 0x0000;
            GreenProperty.RegisterArray[0x50] = 0x0000;
            BlueProperty.RegisterArray[0x50] = 0x0000;
            VRedProperty.RegisterArray[0x50] = 0x0000;
            RedProperty.RegisterArray[0x51] = 0x03c0;
            GreenProperty.RegisterArray[0x51] = 0x00cc;
            BlueProperty.RegisterArray[0x51] = 0x03d0;
            VRedProperty.RegisterArray[0x51] = 0x0000;
            RedProperty.RegisterArray[0x52] = 0x0000;
            GreenProperty.RegisterArray[0x52] = 0x0000;
            BlueProperty.RegisterArray[0x52] = 0x0000;
            VRedProperty.RegisterArray[0x52] = 0x0000;
            RedProperty.RegisterArray[0x53] = 0x0000;
            GreenProperty.RegisterArray[0x53] = 0x0000;
            BlueProperty.RegisterArray[0x53] = 0x03de;
            VRedProperty.RegisterArray[0x53] = 0x008c;
            RedProperty.RegisterArray[0x54] = 0x03d0;
            GreenProperty.RegisterArray[0x54] = 0x0000;
            BlueProperty.RegisterArray[0x54] = 0x0000;
            VRedProperty.RegisterArray[0x54] = 0x0000;
            RedProperty.RegisterArray[0x55] = 0x0000;
            GreenProperty.RegisterArray[0x55] = 0x0000;
            BlueProperty.RegisterArray[0x55] = 0x0000;
            VRedProperty.RegisterArray[0x55] = 0x0000;
            RedProperty.RegisterArray[0x56] = 0x03c0;
            GreenProperty.RegisterArray[0x56] = 0x00cc;
            BlueProperty.RegisterArray[0x56] = 0x03d0;
            VRedProperty.RegisterArray[0x56] = 0x0000;
            RedProperty.RegisterArray[0x57] = 0x0000;
            GreenProperty.RegisterArray[0x57] = 0x0000;
            BlueProperty.RegisterArray[0x57] = 0x0000;
            VRedProperty.RegisterArray[0x57] = 0x0000;
            RedProperty.RegisterArray[0x58] = 0x0000;
            GreenProperty.RegisterArray[0x58] = 0x0000;
            BlueProperty.RegisterArray[0x58] = 0x03de;
            VRedProperty.RegisterArray[0x58] = 0x008c;
            RedProperty.RegisterArray[0x59] = 0x03d0;
            GreenProperty.RegisterArray[0x59] = 0x0000;
            BlueProperty.RegisterArray[0x59] = 0x0000;
            VRedProperty.RegisterArray[0x59] = 0x0000;
            RedProperty.RegisterArray[0x5a] = 0x0000;
            GreenProperty.RegisterArray[0x5a] = 0x0000;
            BlueProperty.RegisterArray[0x5a] = 0x0000;
            VRedProperty.RegisterArray[0x5a] = 0x0000;
            RedProperty.RegisterArray[0x5b] = 0x03c0;
            GreenProperty.RegisterArray[0x5b] = 0x00cc;
            BlueProperty.RegisterArray[0x5b] = 0x03d0;
            VRedProperty.RegisterArray[0x5b] = 0x0000;
            RedProperty.RegisterArray[0x5c] = 0x0000;
            GreenProperty.RegisterArray[0x5c] = 0x0000;
            BlueProperty.RegisterArray[0x5c] = 0x0000;
            VRedProperty.RegisterArray[0x5c] = 0x0000;
            RedProperty.RegisterArray[0x5d] = 0x0000;
            GreenProperty.RegisterArray[0x5d] = 0x0000;
            BlueProperty.RegisterArray[0x5d] = 0x03de;
            VRedProperty.RegisterArray[0x5d] = 0x008c;
            RedProperty.RegisterArray[0x5e] = 0x03d0;
            GreenProperty.RegisterArray[0x5e] = 0x0000;
            BlueProperty.RegisterArray[0x5e] = 0x0000;
            VRedProperty.RegisterArray[0x5e] = 0x0000;
            RedProperty.RegisterArray[0x5f] = 0x0000;
            GreenProperty.RegisterArray[0x5f] = 0x0000;
            BlueProperty.RegisterArray[0x5f] = 0x0000;
            VRedProperty.RegisterArray[0x5f] = 0x0000;
            RedProperty.RegisterArray[0x60] = 0x03c0;
            GreenProperty.RegisterArray[0x60] = 0x00cc;
            BlueProperty.RegisterArray[0x60] = 0x03d0;
            VRedProperty.RegisterArray[0x60] = 0x0000;
            RedProperty.RegisterArray[0x61] = 0x0000;
            GreenProperty.RegisterArray[0x61] = 0x0000;
            BlueProperty.RegisterArray[0x61] = 0x0000;
            // Block 1 offsets 0 to 8 keep the loop values, so only offsets 9 to 48 differ from
            // blocks 0, 2 and 3. The getters read block 0 and do not show this difference.
            VRedProperty.RegisterArray[0x61] = 0x0000;
        }
    }


}
