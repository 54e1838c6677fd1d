/*
 * Holds the register image of one RGB-plus-V driver chip as four parallel groups of 16-bit
 * registers (Red, Green, Blue, VRed) and exposes named bit fields of them as properties. Most
 * setters write a field into Red, Green and Blue alike while getters read it back from one group,
 * so those three are kept equal; VRed holds separate fields. The image converts to and from a
 * 392-byte block with eight bytes per register, and several helpers adjust a register in place
 * before slicing it from that block. A 64-step gain table backs the gain lookups, and point
 * detection uses twelve fixed 8-byte commands.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Registers are indexed 0 to 48 in every group. GetSpecialGroupBytes, GetOneRegGroupByte and
    /// FromSpecialGroupBytes share one eight-byte layout per register (Red, Green, Blue, VRed, each
    /// low byte first), so a change to that layout must be made in all three.
    /// </summary>
    [NeedReflect]
    public class ChipTBS2218RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip, ISupportPointDetect
    {
        /// <summary>
        /// Bytes per register index in the serialized block: two bytes for each of the four groups.
        /// </summary>
        private const int RegistorDataLen = 8;
        /// <summary>
        /// Number of registers per group that are serialized; with RegistorDataLen it gives
        /// SpecialDataLen = 49 × 8 = 392 bytes.
        /// </summary>
        public const int REGLENGTH = 49;
        /// <summary>
        /// Count of remove-bad-points registers given defaults in SetChipRegisterDefaultValue,
        /// indices 0 to 5.
        /// </summary>
        public const int REGREMOVEBADPOINTSLENGTH = 6;
        /// <summary>
        /// Length of the table built by Get0x38003C00Bytes; Get0x04RegValue also passes it as the
        /// high bit index 15, so that write covers bits 0 to 15 of register 4.
        /// </summary>
        public const int PWM_LUT_LENGTH = 15;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipTBS2218RGBVExtendProperty()
        {
            ChipType = new ChipType(304, false);
            // Builds the default gain table that GetDefaultGain, GetStepCurrentGain and
            // GetGainRange read; register values are filled by SetChipRegisterDefaultValue, which
            // this constructor does not call.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            // Point detection uses threshold ranges instead of a single threshold.
            // GetPointDetectRegistorCmdInfo reads ThresholdGradeRange and the per-color open
            // ranges from this object when it builds the 0x318 slot.
            PointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.Access,
                IsUseThreshold = false,
                IsUseThresholdRange = true,
                Threshold = ThresholdType.Low,
                ThresholdGradeCount = 0,
                ConfigGroupType = RegisterGroupType.FourteenGroup,
                IsNeedConfigRegister = true
            };
            IsNeedConfigureReg = true;
        }
        public uint SpecialRegisterAddr
        {
            // The high word 0x1b00 is the same HightAddress used by GetCurrentGainSendCmds and the
            // point-detect commands.
            get { return 0x1b000000; }
        }
        public override bool IsUseNewModule
        {
            get { return true; }
        }
        public override byte ChipLibVersion
        {
            get { return 0; }

        }
        /// <summary>
        /// Red物理寄存器组
        /// </summary>
        public ChipTBS2218ExtendProperty RedProperty { get; set; }= new ChipTBS2218ExtendProperty();
        /// <summary>
        /// Green物理寄存器组
        /// </summary>
        public ChipTBS2218ExtendProperty GreenProperty { get; set; } = new ChipTBS2218ExtendProperty();
        /// <summary>
        /// Blue物理寄存器组
        /// </summary>
        public ChipTBS2218ExtendProperty BlueProperty { get; set; } = new ChipTBS2218ExtendProperty();
        /// <summary>
        /// Fourth group, serialized in the last two bytes of each 8-byte register slot. SetRegValue
        /// and the default-value helpers leave it untouched; its fields are written through its own
        /// properties (IsAdvancedMode, MinPAM, MaxPAM, BitShift, TestGrade, GclkExpect) or by
        /// FromSpecialGroupBytes.
        /// </summary>
        public ChipTBS2218ExtendProperty VRedProperty { get; set; } = new ChipTBS2218ExtendProperty();

        /// <summary>
        /// Mirrors the last value assigned to GrayDepth; GrayDepthEx and FromSpecialGroupBytes
        /// change the same bits without updating it, and CopyTo copies it separately.
        /// </summary>
        public int GrayPlus { get; set; }

        /// <summary>
        /// 0:1行 1：过2行 3：过4行 6：清屏
        /// </summary>
        public byte ScanType
        {
            // Register 8 bits 0 to 6 hold the scan type minus one, read from Blue. For example,
            // setting 4 stores 3 in Red, Green and Blue, and the getter adds one back; the default
            // 0x3F reads as 64.
            get { return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[8], 6, 0) + 1); }
            set
            {
                BlueProperty.RegValue[8] = UShortOperation.SetBitsValue(BlueProperty.RegValue[8], 6, 0, (ushort)(value - 1));
                GreenProperty.RegValue[8] = UShortOperation.SetBitsValue(GreenProperty.RegValue[8], 6, 0, (ushort)(value - 1));
                RedProperty.RegValue[8] = UShortOperation.SetBitsValue(RedProperty.RegValue[8], 6, 0, (ushort)(value-1));
            }
        }

        /// <summary>
        /// BT850刷新率
        /// </summary>
        
        public byte RefNumPerVs
        {
            // Bits 0 to 3 of register 0. Register 0 also holds GrayDepth (bits 4 to 6), Subfield
            // (bits 8 and 9) and DisTime (bits 10 to 15), so each setter changes only its own
            // bits. The default 0x220 reads as RefNumPerVs 0, GrayDepth 2, Subfield 2 and DisTime
            // 0.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 3, 0); }
            set{              
                   BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 3, 0, value);
                   GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 3, 0, value);
                   RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 3, 0, value);
               }
        }

        /// <summary>
        /// 子场数，1～8
        /// </summary>
        public byte Subfield
        {
            // Two-bit field at bits 8 and 9 of register 0, stored as given with no offset.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 9, 8); }
            set
            {
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 9, 8, value);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 9, 8, value);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 9, 8, value);
            }
        }

        /// <summary>
        /// Sep时间
        /// </summary>
        public byte SepTime
        {
            // Bits 0 to 7 of register 12, read from Blue and written to all three color groups.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[12], 7, 0); }
            set
            {

                BlueProperty.RegValue[12] = UShortOperation.SetBitsValue(BlueProperty.RegValue[12], 7, 0, value);
                GreenProperty.RegValue[12] = UShortOperation.SetBitsValue(GreenProperty.RegValue[12], 7, 0, value);
                RedProperty.RegValue[12] = UShortOperation.SetBitsValue(RedProperty.RegValue[12], 7, 0, value);
            }
        }


        /// <summary>
        /// ChnDeg  时间
        /// </summary>
        public byte ChnDegTime
        {
            // Read-only view of bits 0 to 7 of register 13 in Blue; the default register value 0
            // reads as 0.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[13], 7, 0); }
        }

        /// <summary>
        /// ChnPreDrv  预驱
        /// </summary>
        public byte ChnPreDrv
        {
            // Read-only view of bits 0 to 7 of register 16 in Blue; the default 0x132 reads as
            // 0x32, that is 50.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[16], 7, 0); }
        }
        /// <summary>
        /// DisTime
        /// </summary>
        public byte DisTime
        {
            // Six-bit field, bits 10 to 15 of register 0.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 15, 10); }
            set
            {
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 15, 10, value);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 15, 10, value);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 15, 10, value);
            }
        }

        /// <summary>
        /// Gclk发生器的分频系数N (取值范围1—16) 和时钟频率设置，
        /// Gclk 时钟频率 = 20MHz ÷ N
        /// </summary>
        public byte GclkFreqN
        {
            // Register 27 bits 0 to 3 hold N minus one, so the 4-bit field covers N = 1 to 16. For
            // example, N = 2 stores 1 and gives a 10 MHz Gclk; the default 0x1810 reads as N = 1.
            get { return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[27], 3, 0) + 1); }
            set
            {
                BlueProperty.RegValue[27] = UShortOperation.SetBitsValue(BlueProperty.RegValue[27], 3, 0, (ushort)(value - 1));
                RedProperty.RegValue[27] = UShortOperation.SetBitsValue(RedProperty.RegValue[27], 3, 0, (ushort)(value - 1));
                GreenProperty.RegValue[27] = UShortOperation.SetBitsValue(GreenProperty.RegValue[27], 3, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Gclk 跑马灯的占空比系数M （取值范围 1 - 256，最小值：1）
        /// </summary>
        public byte GclkFreqM
        {
            // Bits 8 to 14 of register 27 hold M minus one in a 7-bit field. The default 0x1810
            // has 0x18 there, so M reads as 25.
            get { return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[27], 14, 8) + 1); }
            set
            {
                BlueProperty.RegValue[27] = UShortOperation.SetBitsValue(BlueProperty.RegValue[27], 14, 8, (ushort)(value - 1));
                RedProperty.RegValue[27] = UShortOperation.SetBitsValue(RedProperty.RegValue[27], 14, 8, (ushort)(value - 1));
                GreenProperty.RegValue[27] = UShortOperation.SetBitsValue(GreenProperty.RegValue[27], 14, 8, (ushort)(value - 1));
            }
        }

        /// <summary>
        ///  Gclk 跑马灯的周期系数P （取值范围  1 - 256，最小值：1）
        /// </summary>
        public byte GclkFreqP
        {
            // Bits 4 to 7 of register 27 hold P minus one in a 4-bit field. The default 0x1810 has
            // 1 there, so P reads as 2.
            get { return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[27], 7, 4) + 1); }
            set
            {
                BlueProperty.RegValue[27] = UShortOperation.SetBitsValue(BlueProperty.RegValue[27], 7, 4, (ushort)(value - 1));
                RedProperty.RegValue[27] = UShortOperation.SetBitsValue(RedProperty.RegValue[27], 7, 4, (ushort)(value - 1));
                GreenProperty.RegValue[27] = UShortOperation.SetBitsValue(GreenProperty.RegValue[27], 7, 4, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// GrayTime
        /// </summary>
        public byte GrayTime
        {
            // Bits 3 and 4 of register 26, read from Blue; the default 0x405 reads as 0.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[26], 4, 3); }
            set
            {
                // Besides the field itself, bit 6 of register 25 follows the value: cleared for 0
                // and set for anything else.
                SetRegValue(26, value, 3, 4);
                if (value == 0)
                {
                    SetRegValue(25, 0, 6, 6);
                }
                else
                {
                    SetRegValue(25, 1, 6, 6);
                }
            }
        }

        /// <summary>
        /// GrayDepth
        /// </summary>
        public byte GrayDepth
        {
            // Bits 4 to 6 of register 0; PWMBitWidth and PAMBitWidth are derived from these same
            // bits.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 6, 4); }
            set
            {
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 6, 4, value);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 6, 4, value);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 6, 4, value);
                // Kept alongside the register bits so CopyTo can carry it over; GrayDepthEx skips
                // this step.
                GrayPlus = value;
            }
        }

        /// <summary>
        /// GrayDepth
        /// </summary>
        public byte GrayDepthEx
        {
            // Same bits as GrayDepth, but this setter leaves GrayPlus unchanged.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 6, 4); }
            set
            {
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 6, 4, value);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 6, 4, value);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 6, 4, value);
            }
        }

        /// <summary>
        /// PWM BitWidth
        /// </summary>
        private byte _pWMBitWidth = 13;
        public byte PWMBitWidth
        {
            get {
                // Computed as 16 minus the GrayDepth bits; with the default GrayDepth 2 this gives
                // 14.
                byte v1 = (byte)(16 - UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 6, 4));
                return v1;
            }
            set { _pWMBitWidth = value; }
        }

        private byte _pAMBitWidth = 3;
        public byte PAMBitWidth
        {
            get {
                // Equals the GrayDepth bits, so PAMBitWidth plus PWMBitWidth is always 16.
                byte v1 = (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 6, 4);
                return v1; }
            set { _pAMBitWidth = value; }
        }

        /// <summary>
        /// MinPAM
        /// </summary>
        public byte MinPAM
        {
            // VRed register 1, bits 3 to 6; ToArray packs it into bits 3 to 6 of byte 0x72.
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[1], 6, 3); }
            set { VRedProperty.RegValue[1] = UShortOperation.SetBitsValue(VRedProperty.RegValue[1], 6, 3, value); }
        }

        /// <summary>
        /// MaxPAM
        /// </summary>
        public byte MaxPAM
        {
            // VRed register 2, bits 0 to 3; it also scales the table from Get0x38003C00Bytes.
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[2], 3, 0); }
            set { VRedProperty.RegValue[2] = UShortOperation.SetBitsValue(VRedProperty.RegValue[2], 3, 0, value); }
        }

        /// <summary>
        /// BitShift
        /// </summary>
        public byte BitShift
        {
            // VRed register 3, bits 0 to 4, matching the 5-bit mask ToArray uses at byte 0x73.
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[3], 4, 0); }
            set { VRedProperty.RegValue[3] = UShortOperation.SetBitsValue(VRedProperty.RegValue[3], 4, 0, value); }
        }

        /// <summary>
        /// 屏体节能开关
        /// </summary>
        public byte ScreenEnergySaving
        {
            // Decodes a mode from five Red-group bits: bit 5 of register 25 (psd) and bits 1, 2, 4
            // and 5 of register 19 (redpsd, pdc, ndc, bshift), weighted 5, 1, 2, 4 and 5. The
            // setter's patterns read back as follows: ndc alone gives a real sum of 4, so 0. pdc,
            // ndc and bshift give 2 + 4 + 5 = 11, so 1. psd alone gives 5, so 3. redpsd alone
            // matches none of these and reads as 2.
            get
            {
                byte switchValue;
                ushort psdAddTime = UShortOperation.GetBitsValue(RedProperty.RegValue[25], 5, 5);
                ushort redpsdEn = UShortOperation.GetBitsValue(RedProperty.RegValue[19], 1, 1);
                ushort pdcEn = UShortOperation.GetBitsValue(RedProperty.RegValue[19], 2, 2);
                ushort ndcEn = UShortOperation.GetBitsValue(RedProperty.RegValue[19], 4, 4);
                ushort bshiftOptEn = UShortOperation.GetBitsValue(RedProperty.RegValue[19], 5, 5);

                int pulseAndPulseSum = psdAddTime * 5 + pdcEn * 2 + ndcEn * 4 + bshiftOptEn * 5;
                int pulseAndPulseReal = psdAddTime * 5 + redpsdEn + pdcEn * 2 + ndcEn * 4 + bshiftOptEn * 5;
                int psdAddTimeTemp = psdAddTime * 5;
                // With the defaults (register 19 = 0x11, register 25 = 0x8) only ndc is set, so
                // the real sum is 4 and the mode reads as 0.
                if (pulseAndPulseReal == 4) switchValue = 0; //器件已经进行亮度调节的下降沿偏导亮度为0
                else if (pulseAndPulseSum == 11) switchValue = 1; //器件已经进行亮度调节的下降沿偏导亮度为1
                else if (psdAddTimeTemp == 5) switchValue = 3; //上升沿偏导亮度为3
                else switchValue = 2;

                return switchValue;
            }//屏体节能开关
            set
            {
                byte psdAddTime = 0;
                byte redpsdEn = 0;
                byte pdcEn = 0;
                byte ndcEn = 0;
                byte bshiftOptEn = 0;
                // Each mode sets only its own bits, and then all five bits are written, which
                // clears any bit left by a previous mode; any value above 2 is treated as mode 3.
                if (value == 0)
                {
                    ndcEn = 1;
                }
                else if (value == 1)
                {
                    pdcEn = 1;
                    ndcEn = 1;
                    bshiftOptEn = 1;
                }
                else if (value == 2)
                    redpsdEn = 1;//上升沿偏导亮度为2
                else
                    psdAddTime = 1;//上升沿偏导亮度为3
                SetRegValue(25, psdAddTime, 5, 5);
                SetRegValue(19, redpsdEn, 1, 1);
                SetRegValue(19, pdcEn, 2, 2);
                SetRegValue(19, ndcEn, 4, 4);
                SetRegValue(19, bshiftOptEn, 5, 5);
            }
        }

        /// <summary>
        /// 开路保护
        /// </summary>
        public bool EnableOpenCircuitProtection
        {
            get
            {
                // Bit 9 of register 31 in Red. Get300RegGroupByte clears this bit as a side
                // effect, and the default 0x20 reads as false.
                return UShortOperation.GetBitsValue(RedProperty.RegValue[31], 9, 9) == 1;
            }
            set
            {
                SetRegValue(31, (ushort)(value ? 1 : 0), 9, 9);
            }
        }
        public bool IsAdvancedMode
        {
            get
            {
                // VRed register 0 holds IsAdvancedMode (bit 0), IsOpenHighLightEffectiveMode (bit
                // 1) and TestGrade (bits 2 to 4).
                return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1;

            }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0)); }
        }
        public bool IsOpenHighLightEffectiveMode
        {
            get
            {
                // ToArray mirrors this bit into bit 0 of byte 0xfe.
                return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) == 1;

            }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value?1:0)); }
        }
        /// <summary>
        /// FromArray resets it to 4, and ToArray writes the literal 4 into byte 0x72 rather than
        /// this property.
        /// </summary>
        public byte BitBase { get; set; } = 4;//默认等于4
        /// <summary>
        /// 是否模组
        /// </summary>
        public bool MGEnable
        {
            // Bit 9 of register 2 in Red. ToArray uses it to write byte 0x17C as 0x80 or 0 and to
            // decide whether to pack the PAM fields; the default 0x8 reads as false.
            get { return UShortOperation.GetBitsValue(RedProperty.RegValue[2], 9, 9) == 1; }
            set { SetRegValue(2, (ushort)(value ? 1 : 0), 9, 9); }
        }
        public byte MG
        {
            // Bits 0 to 3 of register 2; the default 0x8 reads as 8.
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[2], 3, 0); }
            set { SetRegValue(2, value, 0, 3); }
        }
        /// <summary>
        /// 是否启用梯度增强
        /// </summary>
        public byte GradualTransitionOptimization1
        {
            // Bits 0 to 2 of register 1 hold the level, and bit 3 is set whenever the level is 1
            // or more. The default 0x1B reads as level 3 with bit 3 set.
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[1], 2, 0); }
            set
            {
                SetRegValue(1, value, 0, 2);
                SetRegValue(1, (ushort)(value < 1 ? 0 : 1), 3, 3);
            }
        }
        public ushort CouplingOptimizationTwo
        {
            // Bits 4 to 6 of register 15; the default 0x3C4 reads as 4.
            get { return UShortOperation.GetBitsValue(RedProperty.RegValue[15], 6, 4); }
            set { SetRegValue(15, value, 4, 6); }
        }

        /// <summary>
        /// 调试等级
        /// </summary>
        public ushort TestGrade
        {
            // Bits 2 to 4 of VRed register 0; Get0x04RegValue maps values 0 to 4 to a pattern for
            // register 4.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 4, 2); }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 4, 2, value); }
        }

        /// <summary>
        /// 392 bytes: 49 registers of eight bytes each.
        /// </summary>
        public int SpecialDataLen { get { return REGLENGTH * RegistorDataLen; } }
        public byte[] GetSpecialGroupBytes()
        {
              // Register index i fills bytes i × 8 to i × 8 + 7 with Red, Green, Blue and VRed,
              // low byte first. For example, register 0 at its default 0x220 becomes 0x20, 0x02 in
              // each color slot. Each group's RegValue must have at least 49 entries.
              byte[] data = new byte[REGLENGTH * RegistorDataLen];
            for (int i = 0; i < REGLENGTH; i++)
            {
                data[i*8] = (byte)(RedProperty.RegValue[i]);
                data[i*8+1] = (byte)(RedProperty.RegValue[i]>>8);
                data[i*8+2] = (byte)(GreenProperty.RegValue[i]);
                data[i*8+3] = (byte)(GreenProperty.RegValue[i]>>8);
                data[i*8+4] = (byte)(BlueProperty.RegValue[i]);
                data[i*8+5] = (byte)(BlueProperty.RegValue[i]>>8);
                data[i*8+6] = (byte)(VRedProperty.RegValue[i]);
                data[i*8+7] = (byte)(VRedProperty.RegValue[i]>>8);
              

            }
            return data;
        }
        public byte[] Get0x38003C00Bytes() 
        {
           // Entry i is MaxPAM × 16 ÷ (i + 1), rounded with Math.Round's default to-even rule.
           // With MaxPAM 15 the table runs 240, 120, 80, 60, 48 and so on, down to 16 at i = 14;
           // MaxPAM is at most 15, so every entry fits a byte.
           byte[] data = new byte[PWM_LUT_LENGTH];
            for (int i = 0; i < PWM_LUT_LENGTH; i++)
            {
                data[i] =(byte)Math.Round(MaxPAM * 16 / (double)(i + 1));
            }
            return data;
        }

        /// <summary>
        /// Repeats the low 16 bits of regval, low byte first, in all four slots and drops the
        /// higher bits; for example, 0x1F2F gives 2F 1F four times.
        /// </summary>
        public byte[] GetOneRegGroup(uint regval)
        {
            byte[] data = new byte[8];
            data[0] = (byte)(regval);
            data[1] = (byte)(regval >> 8);
            data[2] = (byte)(regval);
            data[3] = (byte)(regval >> 8);
            data[4] = (byte)(regval);
            data[5] = (byte)(regval >> 8);
            data[6] = (byte)(regval);
            data[7] = (byte)(regval >> 8);
            return data;
        }
        /// <summary>
        /// 0x300段的寄存器组
        /// </summary>
        /// <returns></returns>
        public byte[] Get300RegGroupByte()//激活模组的寄存器值
        {
            // Builds four 16-byte pairs, each a fixed 0x1F2F slot followed by a snapshot of
            // register 31 taken after one bit change: bit 9 cleared, bit 10 set, bit 10 cleared,
            // then bit 9 cleared again. The changes go through SetRegValue and stay in Red, Green
            // and Blue, leaving bits 9 and 10 cleared and EnableOpenCircuitProtection false.
            // VRed's register 31 is copied unchanged.
            byte[] data = new byte[8*8];
            Array.Copy(GetOneRegGroup(0x1F2F), 0, data, 0, 8);
            SetRegValue(31, 0, 9, 9);
            Array.Copy(GetOneRegGroupByte(31), 0, data, 8, 8);
            Array.Copy(GetOneRegGroup(0x1F2F), 0, data, 16, 8);
            SetRegValue(31, 1, 10, 10);
            Array.Copy(GetOneRegGroupByte(31), 0, data, 24, 8);
            Array.Copy(GetOneRegGroup(0x1F2F), 0, data, 32, 8);
            SetRegValue(31, 0, 10, 10);
            Array.Copy(GetOneRegGroupByte(31), 0, data, 40, 8);
            Array.Copy(GetOneRegGroup(0x1F2F), 0, data, 48, 8);
            SetRegValue(31, 0, 9, 9);
            Array.Copy(GetOneRegGroupByte(31), 0, data, 56, 8);
            return data;

        }
        /// <summary>
        /// Uses the same eight-byte slot layout as GetSpecialGroupBytes for one register index,
        /// without building the full block.
        /// </summary>
        public byte[] GetOneRegGroupByte(int index)//根据索引号获取当前通道寄存器组的值
        {
            byte[] data = new byte[8];
            data[0] = (byte)(RedProperty.RegValue[index]);
            data[1] = (byte)(RedProperty.RegValue[index] >> 8);
            data[2] = (byte) GreenProperty.RegValue[index];
            data[3] = (byte) (GreenProperty.RegValue[index] >> 8);
            data[4] = (byte) BlueProperty.RegValue[index];
            data[5] = (byte)(BlueProperty.RegValue[index] >> 8);
            data[6] = (byte)VRedProperty.RegValue[index];
            data[7] = (byte) (VRedProperty.RegValue[index] >> 8);
            return data;
        }
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Returns false and changes nothing for null or a block shorter than 392 bytes, and
            // ignores bytes beyond 392. On success all four groups, VRed included, are
            // overwritten.
            if (data == null || data.Length < SpecialDataLen)
                return false;
            for (int i = 0; i < REGLENGTH; i++)
            {
                RedProperty.RegValue[i] =(ushort)(data[i * 8] |data[i * 8 + 1] << 8);
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }
            return true;

        }

        public byte[] Get0x1fRegValue()
        {

            // Sets bits 0 to 7 of register 31 to 32 and clears bit 11 in Red, Green and Blue, then
            // slices register 31's slot from the full block at offset 31 × 8 = 248. The register
            // changes remain after the call.
            byte[] dataValue = new byte[8];
            SetRegValue(31, 32, 0, 7);
            SetRegValue(31, 0, 11, 11);
            Array.Copy(GetSpecialGroupBytes(),31*8, dataValue, 0, 8);
            return dataValue;

        }

        public byte[] Get0x04RegValue()//根据亮度几码选择对应的寄存器的值
        {
            byte[] dataValue = new byte[8];

            // TestGrade 0 to 4 picks a pattern written over bits 0 to 15 of register 4. The first
            // four patterns halve at each step (0xc008, 0x6004, 0x3002, 0x1801), and grade 4 gives
            // 0xffff. Grades 5 to 7 leave register 4 as it is, and the slot is then sliced at
            // offset 4 × 8 = 32.
            if (TestGrade == 0)
                SetRegValue(4, 0xc008, 0, PWM_LUT_LENGTH);
            else if (TestGrade == 1)
                SetRegValue(4, 0x6004, 0, PWM_LUT_LENGTH);
            else if (TestGrade == 2)
                SetRegValue(4, 0x3002, 0, PWM_LUT_LENGTH);
            else if (TestGrade == 3)
                SetRegValue(4, 0x1801, 0, PWM_LUT_LENGTH);
            else if (TestGrade == 4)
               SetRegValue(4, 0xffff, 0, PWM_LUT_LENGTH);
            Array.Copy(GetSpecialGroupBytes(), 4*8, dataValue, 0, 8);
            return dataValue;
        }


        public byte[] Get0x20RegValue()
        {
            // Clears bit 9 of register 32 in the three color groups, which persists, and returns
            // that register's slot from offset 32 × 8 = 256.
            byte[] dataValue = new byte[8];
            SetRegValue(32, 0, 9, 9);
            Array.Copy(GetSpecialGroupBytes(), 32 * 8, dataValue, 0, 8);
            return dataValue;
        }
        #region 新协议1盏可能用不到
        /// <summary>
        /// Returns false for any object that is not this type. The copied properties write register
        /// bits in the target before the four group copies run. The &amp;&amp; chain stops at the
        /// first group copy that fails, so later groups are not copied and false is returned.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipTBS2218RGBVExtendProperty))
                return false;
            ChipTBS2218RGBVExtendProperty addInfo = (ChipTBS2218RGBVExtendProperty)obj;
            addInfo.IsAdvancedMode = this.IsAdvancedMode;
            addInfo.ScanType = ScanType;
            addInfo.IsOpenHighLightEffectiveMode = this.IsOpenHighLightEffectiveMode;
            addInfo.GrayPlus = GrayPlus;
            if ((RedProperty.CopyTo(addInfo.RedProperty)) && GreenProperty.CopyTo(addInfo.GreenProperty) &&
                BlueProperty.CopyTo(addInfo.BlueProperty)&& VRedProperty.CopyTo(addInfo.VRedProperty) )
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Returns null rather than a partial copy when CopyTo fails; the new instance starts from
        /// the constructor's defaults.
        /// </summary>
        public override object Clone()
        {
            ChipTBS2218RGBVExtendProperty chipExtProperty = new ChipTBS2218RGBVExtendProperty();
            if (!CopyTo(chipExtProperty)) return null;
            return chipExtProperty;
        }

        public override bool ToArray(ScanBoardProperty scanProperty,ref byte[] data)
        {
            // Writes only when data is non-null and longer than 256 bytes, and returns false
            // otherwise. It stores four fixed runs of three byte pairs at 0x8d, 0xea, 0xf5 and
            // 0x158, fixed values at 0x2F to 0x3D, and scanProperty's MaxGammaValue low byte first
            // at 0x5D and 0x5E.
            if (data != null && data.Length > 256) // 判断Data是否为空, 如果不是空, 进行赋值
            {
                int addr = 0x8d;
                for (int i = 0; i < 3; ++i)
                {
                    data[addr++] = 1;
                    data[addr++] = 0;
                }
                addr = 0xea;
                for (int i = 0; i < 3; ++i)
                {
                    data[addr++] = 0xaa;
                    data[addr++] = 1;
                }
                addr = 0xf5;
                for (int i = 0; i < 3; ++i)
                {
                    data[addr++] = 0x55;
                    data[addr++] = 0x00;
                }
                addr = 0x158;
                for (int i = 0; i < 3; ++i)
                {
                    data[addr++] = 0x55;
                    data[addr++] = 0x01;
                }
                data[0x2F] = 1;
                data[0x30] = 0;
                data[0x3B] = 32;
                data[0x3C] = 2;
                data[0x3D] = 24;
                data[0x5D] = (byte)scanProperty.MaxGammaValue;
                data[0x5d + 1] = (byte)(scanProperty.MaxGammaValue >> 8);
                // The PAM and PWM bytes below are written only when MGEnable is set; otherwise
                // bytes 0x71 to 0x75 keep their previous contents.
                data[0x17C] = (byte)(MGEnable ? 0x80 : 0x00);
                if (MGEnable)
                {
                    // Byte 0x71 packs PAMBitWidth in bits 5 to 7 and PWMBitWidth in bits 0 to 4;
                    // with GrayDepth 2 that is (2 << 5) + 14 = 0x4E. Byte 0x72 packs MinPAM in
                    // bits 3 to 6 above the constant 4.
                    data[0x71] = (byte)(((PAMBitWidth & 0x07) << 5) + (PWMBitWidth & 0x1F));
                    data[0x72] = (byte)(((MinPAM & 0x0F) << 3) + (4 & 0x1F));
                    data[0x75] = (byte)(MaxPAM & 0xF);
                    data[0x73] = (byte)(BitShift & 0x1F);
                }
                // Only bit 0 of byte 0xfe changes; its other bits are kept.
                if(IsOpenHighLightEffectiveMode)
                  data[0xfe]=(byte)(data[0xfe]|0x01);
                else
                    data[0xfe] = (byte)(data[0xfe] & 0xFE);
                return true;
            }
            return false;
        }

        public override bool FromArray(byte[] data,ref ScanBoardProperty scanProperty)
        {
            // Unpacks bytes 0x71, 0x72, 0x73 and 0x75 with the same masks and shifts that
            // ToArray's MGEnable block uses, storing MinPAM, MaxPAM and BitShift into VRed
            // registers. The return value reports only whether the array is longer than 256 bytes.
            PWMBitWidth = (byte)(data[0x71] & 0x1F);
            PAMBitWidth = (byte)((data[0x71] >> 5) & 0x07);
            MinPAM = (byte)((data[0x72] >> 3) & 0x0F);
            BitBase = 4;
            MaxPAM = (byte)(data[0x75] & 0x0F);
            BitShift = (byte)(data[0x73] & 0x1F);
            return data.Length > 256;
        }
        #endregion 
        /// <summary>
        /// Writes defaults to all 49 registers and the six remove-bad-points registers of Red,
        /// Green and Blue; VRed is not touched. Remove-bad-points register 3 is the one entry that
        /// differs by color: Blue gets 0x1408, while Red and Green get 0x1400.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            SetRegDefaultValue(0,0x220);
            SetRegDefaultValue(1,0x1B);
            SetRegDefaultValue(2,0x8);
            SetRegDefaultValue(3,0xFFF0);
            SetRegDefaultValue(4,  0xFF);
            SetRegDefaultValue(5,  0x3F);
            SetRegDefaultValue(6,  0x0);
            SetRegDefaultValue(7,  0x0);
            SetRegDefaultValue(8,  0x3F);
            SetRegDefaultValue(9,  0x0);
            SetRegDefaultValue(10,  0xff00);
            SetRegDefaultValue(11,  0x0);
            SetRegDefaultValue(12,  0x0);
            SetRegDefaultValue(13,  0x0);
            SetRegDefaultValue(14, 0xA404);
            SetRegDefaultValue(15,  0x3C4);
            SetRegDefaultValue(16,  0x132);
            SetRegDefaultValue(17,  0x02D0);
            SetRegDefaultValue(18,  0x00);
            SetRegDefaultValue(19,  0x11);
            SetRegDefaultValue(20,  0x0);
            SetRegDefaultValue(21,  0xc2);
            SetRegDefaultValue(22,  0x0);
            SetRegDefaultValue(23,  0x07D0);
            SetRegDefaultValue(24,  0xc26c);
            SetRegDefaultValue(25,  0x8);
            SetRegDefaultValue(26,  0x405);
            SetRegDefaultValue(27, 0x1810);
            SetRegDefaultValue(28,  0x00);
            SetRegDefaultValue(29,  0x0);
            SetRegDefaultValue(30,  0x0);
            SetRegDefaultValue(31, 0x20);
            SetRegDefaultValue(32, 0x20);
            SetRegDefaultValue(33,  0x01);
            SetRegDefaultValue(34,  0x0);
            SetRegDefaultValue(35,  0x0);
            SetRegDefaultValue(36,  0x0);
            SetRegDefaultValue(37,  0x0);
            SetRegDefaultValue(38,  0x0);
            SetRegDefaultValue(39,  0x1010);
            SetRegDefaultValue(40,  0x0);
            SetRegDefaultValue(41,  0x1010);
            SetRegDefaultValue(42,  0x0);
            SetRegDefaultValue(43,  0x0);
            SetRegDefaultValue(44,  0x0);
            SetRegDefaultValue(45,  0x0);
            SetRegDefaultValue(46,  0x0);
            SetRegDefaultValue(47,  0x0);
            SetRegDefaultValue(48,  0x0);
            SetRemoveBadPointsRegDefaultValue(0, 0xAA);
            SetRemoveBadPointsRegDefaultValue(1, 0x1AA);
            SetRemoveBadPointsRegDefaultValue(2, 0x1640);
            SetRemoveBadPointsRegDefaultValueDifferent(3, 0x1400, 0x1400, 0x1408);
            SetRemoveBadPointsRegDefaultValue(4, 0x55);
            SetRemoveBadPointsRegDefaultValue(5, 0x155);
        }


        /// <summary>
        /// Puts the same value into register index of all three color groups.
        /// </summary>
        private void SetRegDefaultValue(int index, ushort val)
        {
                RedProperty.RegValue[index] = val;
                GreenProperty.RegValue[index] = val;
                BlueProperty.RegValue[index] = val;
        }
        private void SetRemoveBadPointsRegDefaultValue(int index, ushort val)
        {
            RedProperty.RemoveBadPointsRegValue[index] = val;
            GreenProperty.RemoveBadPointsRegValue[index] = val;
            BlueProperty.RemoveBadPointsRegValue[index] = val;
        }

        /// <summary>
        /// 私有方法，根据寄存器名获取业务数据实际的寄存器
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        /// <param name="low"></param>
        /// <param name="high"></param>
        private void SetRegValue(int index, ushort value, byte low, byte high)
        {
            // Writes value into bits low to high of register index in Red, Green and Blue, leaving
            // VRed alone. The argument order is low then high, the reverse of the UShortOperation
            // calls: SetRegValue(26, v, 3, 4) matches GetBitsValue(reg, 4, 3).
            RedProperty.RegValue[index] = UShortOperation.SetBitsValue(RedProperty.RegValue[index], high, low, value);
            GreenProperty.RegValue[index] = UShortOperation.SetBitsValue(GreenProperty.RegValue[index], high, low, value);
            BlueProperty.RegValue[index] = UShortOperation.SetBitsValue(BlueProperty.RegValue[index], high, low, value);
        }
        /// <summary>
        /// Lets each color group take its own remove-bad-points value at one index.
        /// </summary>
        private void SetRemoveBadPointsRegDefaultValueDifferent(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RemoveBadPointsRegValue[index] = redRegValue;
            GreenProperty.RemoveBadPointsRegValue[index] = greenRegValue;
            BlueProperty.RemoveBadPointsRegValue[index] = blueRegValue;
        }        
        #region ISetGain Members
        /// <summary>
        /// The int is cast to byte, so in an unchecked context only the low eight bits are kept;
        /// for example, 300 is stored as 44.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.CurrentGain; }
            set
            {
                RedProperty.CurrentGain = (byte)value;
            }
        }
        
         [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set
            {
                GreenProperty.CurrentGain = (byte)value;
                
            }
        }
        
         [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set
            {
                BlueProperty.CurrentGain = (byte)value;
                
            }
        }
         /// <summary>
         /// VRed has its own gain, set independently of the three color gains, with the same byte
         /// cast.
         /// </summary>
         [XmlIgnore]
        public int VRedGain
        {
        	get { return VRedProperty.CurrentGain; }
        	set
        	{
        		VRedProperty.CurrentGain = (byte)value;
        	}
        }
        private int _gainMappingScale { get; set; }
        /// <summary>
        /// 增益映射值的倍数。由于增益值映射到字段值存在小数的情况，
        /// 为了准确显示映射前后的信息，把映射前的增益值乘上这个倍数转换成整数，
        /// 然后显示结果. 增益文件存储采用这个倍数
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        /// <summary>
        /// The getter builds a new default 64-step table on every call instead of returning the
        /// stored one. The setter replaces the table that GetDefaultGain, GetStepCurrentGain and
        /// GetGainRange read.
        /// </summary>
        [XmlIgnore]

         public  CurrentGainStepInfo CurrentGainStepInfo { get{ return CreateDefineCurrentGainStepInfo();}
             set
             {
                 _currentGainStepInfo = value;
             }
         }

        /// <summary>
        /// Table read by the gain lookups; set in the constructor and replaceable through the
        /// CurrentGainStepInfo setter.
        /// </summary>
        CurrentGainStepInfo _currentGainStepInfo;
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Step i maps to register value i and gain (1.56 + i ÷ 63 × 98.44) ÷ 100. Gains
            // therefore rise linearly from 0.0156 at step 0 to 1.0 at step 63, and step 56 gives
            // about 0.8906.
            var gainInfo = new CurrentGainStepInfo();
            //最大等级数
             gainInfo.TotalStep = 64;
                for (int index = 0; index < gainInfo.TotalStep; index++)
             {
                 RegistorGainMapping gainMapping = new RegistorGainMapping
                 {
                     CurrentGain =(float)(1.56f + (float)index / 63 * 98.44)/100,
                     RegistorValue = index
                 };
                 gainInfo.GainStepMapping.Add(index, gainMapping);
             }
            return gainInfo;
        }

        /// <summary>
        /// Computes 0.6 × gain × 24 × 1000 ÷ resistance, that is 14400 × gain ÷ resistance; for
        /// example, gain 0.5 with resistance 1000 gives 7.2. This is float division, so a zero
        /// resistance yields infinity or NaN rather than an exception.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: a current of 7.2 with resistance 1000 gives 7.2 ×
            // 1000 ÷ 14400 = 0.5.
            return current * resitanceValue / (0.6f * 24 * 1000);
        }


        /// <summary>
        /// 获得默认的亮度调节倍数信息
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        
         
         public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
        
            //按照寄存器映射关系总共有64个等级
            defalutStep = 56;
            // Always reports step 56 of the stored table; with the default table that is register
            // value 56 and a gain of about 0.8906.
            var gain = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gain.RegistorValue;
            currentGain = gain.CurrentGain;
        }

        /// <summary>
        /// 获取等效step和倍数
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            //本质寄存器值和索引一样
            step = registorValue;
            // Values above the last step are clamped to it before the first lookup; for example,
            // 70 becomes step 63 with gain 1.0.
            if (step > _currentGainStepInfo.TotalStep - 1)
                step = _currentGainStepInfo.TotalStep - 1;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            // A mapping whose RegistorValue equals the original input overrides the clamped
            // result. In the default table register value equals the key, so this confirms the
            // same step for 0 to 63 and finds nothing for larger inputs.
            foreach (var gain in _currentGainStepInfo.GainStepMapping)
            {
                if (gain.Value.RegistorValue == registorValue)
                {
                    step = gain.Key;
                    currentGain = gain.Value.CurrentGain;
                    break;
                }

            }
        }
        /// <summary>
        /// 获取寄存器调节的电流范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        
        public void GetGainRange(out float maxGain, out float minGain)
        {

            // Both outputs stay 0 when no table is set. Otherwise they are the first and last
            // steps' gains, 0.0156 and 1.0 for the default table.
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

    
        /// <summary>
        /// 向模组应用当前亮度调节几码
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Sends the whole 392-byte register image as one command at high address 0x1b00 and
            // low address 0, the same base as SpecialRegisterAddr.
            List<RegisterCmdInfo> cmdInfos=new List<RegisterCmdInfo>();
            var  color = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.FourteenGroup,
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0 }
            };
            cmdInfos.Add(color);
            return cmdInfos;
        }



        #endregion

        public byte GclkExpect
        {
            // Bits 0 to 7 of VRed register 4.
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[4], 7, 0); }
            set { VRedProperty.RegValue[4] = UShortOperation.SetBitsValue(VRedProperty.RegValue[4], 7, 0, value); }
        }
        public PointDetectParameter PointDetectParameter { get; set; }

        public bool IsNeedConfigureReg { get; set; }
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // Returns twelve write commands for consecutive 8-byte slots from low address 0x300 to
            // 0x358 under high address 0x1b00. Eleven carry a fixed word from
            // GetPointDetectRegData. The slot at 0x318 uses GetPointDetectRegData1 to pack the
            // threshold grade range and the red, green and blue open-threshold ranges, each minus
            // one, so PointDetectParameter must be set first.
            return new List<RegisterCmdInfo>()
            {
                 new RegisterCmdInfo()
                 {
                     Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x300},
                     RegisterData=GetPointDetectRegData(0x04,0x00),
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new RegisterCmdInfo()
                 {
                    Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x308},
                     RegisterData=GetPointDetectRegData(0xff,0xff),
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new RegisterCmdInfo()
                 {
                     Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x310},
                     RegisterData=GetPointDetectRegData(0x20,0x00),
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new RegisterCmdInfo()
                 {
                     Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x318},
                     RegisterData=GetPointDetectRegData1((byte)(PointDetectParameter.ThresholdGradeRange-1),(byte)(PointDetectParameter.ROpenThresholdRange-1),
                     (byte)(PointDetectParameter.GOpenThresholdRange-1),(byte)(PointDetectParameter.BOpenThresholdRange-1)),
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new RegisterCmdInfo()
                 {
                     Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x320},
                     RegisterData=GetPointDetectRegData(0x1f,0x00),
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new RegisterCmdInfo()
                 {
                    Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x328},
                     RegisterData=GetPointDetectRegData(0x04,0x20),
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new RegisterCmdInfo()
                 {
                    Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x330},
                     RegisterData=GetPointDetectRegData(0xff,0xff),
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new RegisterCmdInfo()
                 {
                    Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x338},
                     RegisterData=GetPointDetectRegData(0xff,0xff),
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new RegisterCmdInfo()
                 {
                    Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x340},
                     RegisterData=GetPointDetectRegData(0xff,0xff),
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new RegisterCmdInfo()
                 {
                     Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x348},
                     RegisterData=GetPointDetectRegData(0xff,0xff),
                       RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new RegisterCmdInfo()
                 {
                    Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x350},
                     RegisterData=GetPointDetectRegData(0xff,0xff),
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new RegisterCmdInfo()
                 {
                    Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x358},
                     RegisterData=GetPointDetectRegData(0xff,0xff),
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
            };
        }


        private byte[] GetPointDetectRegData1(byte low,byte rhigh,byte ghigh,byte bhigh)
        {
            // Fills the Red, Green and Blue slots with a word holding that color's open threshold
            // in bits 0 to 5 and the 3-bit value low in bits 6 to 8. For example, low 5 and rhigh
            // 10 give 5 × 64 + 10 = 0x14A, stored as 0x4A, 0x01. The VRed slot in bytes 6 and 7
            // stays zero.
            byte[] data = new byte[8];
            // 清除保留位
            for (int index = 0; index < 6; index++)
            {
                data[index] = 0x00;
            }
            // RED_OPEN_THRESHOLD
            data[0] |= (byte) ((rhigh) & 0x3F);
            data[0] |= (byte) (((low) & 0x3) << 6);
            data[1] |= (byte) (((low) & 0x4) >> 2);

            // GREEN_OPEN_THRESHOLD 
            data[2] |= (byte) ((ghigh) & 0x3F);
            data[2] |= (byte) (((low) & 0x3) << 6);
            data[3] |= (byte) (((low) & 0x4) >> 2);

            // BLUE_OPEN_THRESHOLD
            data[4] |= (byte) ((bhigh) & 0x3F);
            data[4] |= (byte) (((low) & 0x3) << 6);
            data[5] |= (byte) (((low) & 0x4) >> 2);
            return data;
        }
        private byte[] GetPointDetectRegData(byte high, byte low)
        {
            // Puts the word high × 256 + low, low byte first, in the three color slots and leaves
            // the VRed slot zero; for example, (0x04, 0x00) gives 00 04 three times followed by 00
            // 00.
            var data = new byte[8];
            for (int index = 0; index < 6; index+= 2)
            {
                data[index] = low;
                data[index + 1] = high;
            }
            return data;
        }
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            // Reads back the same twelve 8-byte slots that GetPointDetectRegistorCmdInfo writes,
            // using Common.RegisterAddress rather than the ChipCommonData type used for the
            // writes.
            return new List<ScanParamRegisterReadCmd>()
            {
                 new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8,       
                    Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x300},
                   
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                 new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8, 
                    Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x308},
                   
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8, 
                    Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x310},
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8, 
                     Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x318},
             
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8, 
                     Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x320},
                   
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8, 
                    Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x328},
                  
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8, 
                    Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x330},
                   
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8, 
                    Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x338},
                   
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8, 
                    Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x340},
                  
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8, 
                    Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x348},
                    
                       RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8, 
                    Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x350},
                  
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
                    new ScanParamRegisterReadCmd()
                 {
                       ReadParamDataLength = 8, 
                    Address=new Common.RegisterAddress(){HightAddress=0x1b00,LowAddress=0x358},
                    
                     RegisterType=RegisterGroupType.FourteenGroup
                 },
            };
        }
    }
}
