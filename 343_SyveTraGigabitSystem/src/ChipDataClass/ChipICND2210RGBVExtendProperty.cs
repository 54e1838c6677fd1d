/*
 * Keeps a 40-word register image for the ICND2210 chip type and exposes named bit ranges of it as
 * properties. Each getter or setter reads or rewrites one bit range of one word through
 * UShortOperation. Per-colour settings repeat in three eight-word banks: words 16-23, 24-31 and
 * 32-39. The array starts all zero until SetChipRegisterDefaultValue or FromSpecialGroupBytes
 * fills it. The image leaves the object as a 148-byte framed block, or through CopyTo and Clone.
 * ToArray and FromArray move only an advanced-mode flag and a few fixed bytes of a parameter
 * table.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported to MEF under the base type ChipBaseExtendPropey, so a composition container
    /// importing that contract can find this class without a direct reference. The special-group
    /// members further down serve the ISpecialGroupRegistor side.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipICND2210RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor
    {
        /// <summary>
        /// 芯片的寄存器个数
        /// </summary> 
        public const int REG_LENGTH = 40;

        /// <summary>
        /// 芯片寄存器值
        /// </summary>
        public ushort[] RegisterList { get; set; } = new ushort[REG_LENGTH];

        /// <summary>
        /// Fixed to true for every instance; no register or field affects it.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }
        /// <summary>
        /// Only ChipType is set here. RegisterList still holds 40 zero words from its initializer,
        /// so working register values come from a later SetChipRegisterDefaultValue or
        /// FromSpecialGroupBytes call.
        /// </summary>
        public ChipICND2210RGBVExtendProperty()
        {
            ChipType = ChipType.ICND2210;
        }
        #region 成员变量

        /// <summary>
        /// 割点电压
        /// </summary>
        public byte RKneePointVoltage
        {
            get
            {
                // Two-bit field in bits 14..13 of word 21, so 0 to 3. Word 21 also carries
                // RCouplingOptimizationTwoEn in bit 15 and RCouplingOptimizationTwo in bits 4..0,
                // and each setter starts from the current word rather than from zero. The default
                // 0xDF08 reads as 2.
                return (byte)UShortOperation.GetBitsValue(RegisterList[21], 14, 13);
            }
            set
            {
                RegisterList[21] = UShortOperation.SetBitsValue(RegisterList[21], 14, 13, value);
            }
        }

        /// <summary>
        /// Green and blue repeat the red layout eight words later, in words 29 and 37. The same
        /// stride of eight holds for every per-colour property in this class.
        /// </summary>
        public byte GKneePointVoltage
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[29], 14, 13);
            }
            set
            {
                RegisterList[29] = UShortOperation.SetBitsValue(RegisterList[29], 14, 13, value);
            }
        }

        public byte BKneePointVoltage
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[37], 14, 13);
            }
            set
            {
                RegisterList[37] = UShortOperation.SetBitsValue(RegisterList[37], 14, 13, value);
            }
        }

        /// <summary>
        /// 消线影调节等级
        /// </summary>
        public byte LineShadowEliminationLevel
        {
            get
            {
                // Word 11 packs several properties: bits 6..4 for this level (0 to 7), bit 7 for
                // LineShadowEliminationMode and bit 15 for ShadowEliminationEhancedEn. The default
                // 0x80FF reads as level 7, mode 1 and enhanced on.
                return (byte)UShortOperation.GetBitsValue(RegisterList[11], 6, 4);
            }
            set
            {
                RegisterList[11] = UShortOperation.SetBitsValue(RegisterList[11], 6, 4, value);
            }
        }
        /// <summary>
        /// 消线影模式控制
        /// </summary>
        public byte LineShadowEliminationMode
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[11], 7, 7); }
            set { RegisterList[11] = UShortOperation.SetBitsValue(RegisterList[11], 7, 7, value); }
        }
        /// <summary>
        /// 失效补偿
        /// </summary>
        public bool FailureEliminationEn { get; set; }

        /// <summary>
        /// 黑场保护
        /// </summary>
        public bool BlackScreenSavingEn
        {
            // The field is two bits wide. The setter writes 3 for true and 0 for false, while the
            // getter reports true for any nonzero pattern, so a 1 or 2 loaded from bytes also
            // reads as true. Default word 1 (0xD010) leaves these bits clear.
            get { return UShortOperation.GetBitsValue(RegisterList[1], 6, 5) > 0 ? true : false; }
            set
            {
                RegisterList[1] = UShortOperation.SetBitsValue(RegisterList[1], 6, 5, (ushort)(value ? 3 : 0));
            }
        }

        /// <summary>
        /// 数据补偿
        /// </summary>
        public byte RRemovePointCurrentAmplitude { get; set; } = 2;
        /// <summary>
        /// These amplitude values and FailureEliminationEn are plain auto-properties held outside
        /// RegisterList, so they are not part of the special-group bytes or of CopyTo.
        /// </summary>
        public byte GRemovePointCurrentAmplitude { get; set; } = 16;
        public byte BRemovePointCurrentAmplitude { get; set; } = 16;

        /// <summary>
        /// 电流增益
        /// </summary>
        public byte RCurrentGain
        {
            // Seven-bit gain in bits 6..0 of word 20, 0 to 127; the default 0xB7EA reads 106. Bit
            // 7, between gain and amplitude, has no property of its own but is read directly by
            // CaculateCurrentOutput.
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[20], 6, 0); }
            set { RegisterList[20] = UShortOperation.SetBitsValue(RegisterList[20], 6, 0, value); }
        }

        public byte GCurrentGain
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[28], 6, 0); }
            set { RegisterList[28] = UShortOperation.SetBitsValue(RegisterList[28], 6, 0, value); }
        }

        public byte BCurrentGain
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[36], 6, 0); }
            set { RegisterList[36] = UShortOperation.SetBitsValue(RegisterList[36], 6, 0, value); }
        }

        /// <summary>
        /// 电流幅度
        /// </summary>
        public byte RCurrentAmplitude
        {
            // Bits 11..8 of word 20, so 0 to 15. CaculateCurrentOutput divides by this value plus
            // one. The default reads 7.
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[20], 11, 8); }
            set { RegisterList[20] = UShortOperation.SetBitsValue(RegisterList[20], 11, 8, value); }
        }

        public byte GCurrentAmplitude
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[28], 11, 8); }
            set { RegisterList[28] = UShortOperation.SetBitsValue(RegisterList[28], 11, 8, value); }
        }
        public byte BCurrentAmplitude
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[36], 11, 8); }
            set { RegisterList[36] = UShortOperation.SetBitsValue(RegisterList[36], 11, 8, value); }
        }

        /// <summary>
        /// 刷新组数
        /// </summary>
        public byte RefreshGroupNum
        {
            // Seven bits, 14..8, of word 3. Bits 7..0 of the same word hold ShadowEliminationEn
            // and FirstLineDarkEn. The default 0x23FF reads as 35.
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[3], 14, 8); }
            set { RegisterList[3] = UShortOperation.SetBitsValue(RegisterList[3], 14, 8, value); }
        }

        /// <summary>
        /// 行灰度
        /// </summary>
        public byte RowGrayLevel
        {
            // Reads only the high byte of word 5.
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[5], 15, 8); }
            set
            {
                // The setter copies the same value into both bytes of word 5, so the two halves
                // match after a write here. The default 0x2020 gives 32 in each half.
                RegisterList[5] = UShortOperation.SetBitsValue(RegisterList[5], 15, 8, value);
                RegisterList[5] = UShortOperation.SetBitsValue(RegisterList[5], 7, 0, value);
            }
        }

        /// <summary>
        /// ChipOne扫描行数
        /// </summary>
        public byte ScanCountOfChipOne
        {
            get
            {
                // Word 1 holds chip one's count in bits 12..8 and chip two's in bits 4..0, each 0
                // to 31. Word 2 repeats this layout for chips three and four. Defaults 0xD010 and
                // 0x1010 give 16 for all four.
                return (byte)UShortOperation.GetBitsValue(RegisterList[1], 12, 8);
            }
            set
            {
                RegisterList[1] = UShortOperation.SetBitsValue(RegisterList[1], 12, 8, value);
            }
        }

        /// <summary>
        /// ChipTwo扫描行数
        /// </summary>
        public byte ScanCountOfChipTwo
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[1], 4, 0);
            }
            set
            {
                RegisterList[1] = UShortOperation.SetBitsValue(RegisterList[1], 4, 0, value);
            }
        }

        /// <summary>
        /// ChipThree扫描行数
        /// </summary>
        public byte ScanCountOfChipThree
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[2], 12, 8);
            }
            set
            {
                RegisterList[2] = UShortOperation.SetBitsValue(RegisterList[2], 12, 8, value);
            }
        }

        /// <summary>
        /// ChipFour扫描行数
        /// </summary>
        public byte ScanCountOfChipFour
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[2], 4, 0); }
            set { RegisterList[2] = UShortOperation.SetBitsValue(RegisterList[2], 4, 0, value); }
        }

        /// <summary>
        /// line段长度
        /// </summary>
        public ushort Line_Len
        {
            // Spans the whole 16-bit word 8; the default 0xA8 reads as 168.
            get { return UShortOperation.GetBitsValue(RegisterList[8], 15, 0); }
            set { RegisterList[8] = UShortOperation.SetBitsValue(RegisterList[8], 15, 0, value); }
        }
        /// <summary>
        /// row段长度
        /// </summary>
        public ushort Row_Len
        {
            // Spans the whole word 9; the default 0x96 reads as 150.
            get { return UShortOperation.GetBitsValue(RegisterList[9], 15, 0); }
            set { RegisterList[9] = UShortOperation.SetBitsValue(RegisterList[9], 15, 0, value); }
        }

        /// <summary>
        /// 是否高级模式
        /// </summary>
        private bool _isAdvancedMode = false;
        /// <summary>
        /// Not stored in RegisterList. It travels through byte 147 of the parameter table in
        /// ToArray and FromArray, and through CopyTo, but not through the special-group bytes.
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set { _isAdvancedMode = value; }
        }

        /// <summary>
        /// 消影强度
        /// </summary>
        public byte RShadowEliminationLevel
        {
            // Stored inverted: the register field holds 31 minus the level. Setting 5 writes 26
            // into bits 14..10 of word 19, and reading 26 back gives 31 - 26 = 5. With the default
            // 0x1DF4 the field is 7, so the level reads 24. Values above 31 wrap around under the
            // byte cast before reaching SetBitsValue.
            get { return (byte)(31 - UShortOperation.GetBitsValue(RegisterList[19], 14, 10)); }
            set { RegisterList[19] = UShortOperation.SetBitsValue(RegisterList[19], 14, 10, (byte)(31 - value)); }
        }

        /// <summary>
        /// Same inversion on word 27 for green and word 35 for blue. Defaults 0x2ABC and 0x3384
        /// hold fields 10 and 12, which read as levels 21 and 19.
        /// </summary>
        public byte GShadowEliminationLevel
        {
            get { return (byte)(31 - UShortOperation.GetBitsValue(RegisterList[27], 14, 10)); }
            set { RegisterList[27] = UShortOperation.SetBitsValue(RegisterList[27], 14, 10, (byte)(31 - value)); }
        }

        public byte BShadowEliminationLevel
        {
            get { return (byte)(31 - UShortOperation.GetBitsValue(RegisterList[35], 14, 10)); }
            set { RegisterList[35] = UShortOperation.SetBitsValue(RegisterList[35], 14, 10, (byte)(31 - value)); }
        }

        /// <summary>
        /// 消影时间
        /// </summary>
        public byte RShadowEliminationTime
        {
            // Bits 12..8 of word 17. The word is shared with RLowGrayFirstLineDarkCompsentionTime
            // in bits 4..0, and the default 0x101 gives 1 for both.
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[17], 12, 8); }
            set { RegisterList[17] = UShortOperation.SetBitsValue(RegisterList[17], 12, 8, value); }
        }
        public byte GShadowEliminationTime
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[25], 12, 8); }
            set { RegisterList[25] = UShortOperation.SetBitsValue(RegisterList[25], 12, 8, value); }
        }
        public byte BShadowEliminationTime
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[33], 12, 8); }
            set { RegisterList[33] = UShortOperation.SetBitsValue(RegisterList[33], 12, 8, value); }
        }
        /// <summary>
        /// 低灰均匀度
        /// </summary>
        public byte LowAshuniformity
        {
            // Two bits, 11..10 of word 12, so 0 to 3; the default 0x8C80 reads 3.
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[12], 11, 10); }
            set { RegisterList[12] = UShortOperation.SetBitsValue(RegisterList[12], 11, 10, value); }
        }

        /// <summary>
        /// 消影使能
        /// </summary>
        public bool ShadowEliminationEn
        {
            // Four-bit field written as all ones or all zeros, and any nonzero bit reads as true.
            // FirstLineDarkEn handles the low nibble of word 3 the same way, and the default
            // 0x23FF turns both on.
            get { return UShortOperation.GetBitsValue(RegisterList[3], 7, 4) > 0 ? true : false; }
            set { RegisterList[3] = UShortOperation.SetBitsValue(RegisterList[3], 7, 4, (ushort)(value ? 15 : 0)); }
        }
        /// <summary>
        /// 消影增强使能
        /// </summary>
        public bool ShadowEliminationEhancedEn
        {
            // Single bit 15 of word 11, written as 1 or 0.
            get { return UShortOperation.GetBitsValue(RegisterList[11], 15, 15) > 0 ? true : false; }
            set { RegisterList[11] = UShortOperation.SetBitsValue(RegisterList[11], 15, 15, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 低灰偏移量
        /// </summary>
        public byte RLowGrayOffset
        {
            // The getter reads only bits 12..8 of word 22, but the setter spreads the value over
            // four five-bit fields: the high and low fields of words 22 and 23. If those fields
            // differ, for instance after FromSpecialGroupBytes, the property shows only the first
            // one. Words 22 and 23 are zero after SetChipRegisterDefaultValue, so the value starts
            // at 0.
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[22], 12, 8); }
            set
            {
                RegisterList[22] = UShortOperation.SetBitsValue(RegisterList[22], 12, 8, value);
                RegisterList[22] = UShortOperation.SetBitsValue(RegisterList[22], 4, 0, value);
                RegisterList[23] = UShortOperation.SetBitsValue(RegisterList[23], 12, 8, value);
                RegisterList[23] = UShortOperation.SetBitsValue(RegisterList[23], 4, 0, value);
            }
        }

        public byte GLowGrayOffset
        {
            // Same four-field pattern on words 30 and 31 for green.
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[30], 12, 8); }
            set
            {
                RegisterList[30] = UShortOperation.SetBitsValue(RegisterList[30], 12, 8, value);
                RegisterList[30] = UShortOperation.SetBitsValue(RegisterList[30], 4, 0, value);
                RegisterList[31] = UShortOperation.SetBitsValue(RegisterList[31], 12, 8, value);
                RegisterList[31] = UShortOperation.SetBitsValue(RegisterList[31], 4, 0, value);
            }
        }

        public byte BLowGrayOffset
        {
            // Same four-field pattern on words 38 and 39 for blue.
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[38], 12, 8); }
            set
            {
                RegisterList[38] = UShortOperation.SetBitsValue(RegisterList[38], 12, 8, value);
                RegisterList[38] = UShortOperation.SetBitsValue(RegisterList[38], 4, 0, value);
                RegisterList[39] = UShortOperation.SetBitsValue(RegisterList[39], 12, 8, value);
                RegisterList[39] = UShortOperation.SetBitsValue(RegisterList[39], 4, 0, value);
            }
        }

        /// <summary>
        /// 首行黑场补偿使能
        /// </summary>
        public bool FirstLineDarkEn
        {
            get { return UShortOperation.GetBitsValue(RegisterList[3], 3, 0) > 0 ? true : false; }
            set { RegisterList[3] = UShortOperation.SetBitsValue(RegisterList[3], 3, 0, (ushort)(value ? 15 : 0)); }
        }

        /// <summary>
        /// 低灰首行黑场补偿数
        /// </summary>
        public ushort RLowGrayFirstLineDarkCompsention
        {
            get
            {
                // Ten bits, 9..0 of word 19, so 0 to 1023. It shares word 19 with the inverted
                // RShadowEliminationLevel in bits 14..10. The default 0x1DF4 reads 500.
                return UShortOperation.GetBitsValue(RegisterList[19], 9, 0);
            }
            set
            {
                RegisterList[19] = UShortOperation.SetBitsValue(RegisterList[19], 9, 0, value);
            }
        }

        public ushort GLowGrayFirstLineDarkCompsention
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterList[27], 9, 0);
            }
            set
            {
                RegisterList[27] = UShortOperation.SetBitsValue(RegisterList[27], 9, 0, value);
            }
        }

        public ushort BLowGrayFirstLineDarkCompsention
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterList[35], 9, 0);
            }
            set
            {
                RegisterList[35] = UShortOperation.SetBitsValue(RegisterList[35], 9, 0, value);
            }
        }

        /// <summary>
        /// 低灰首行黑场补偿时间
        /// </summary>
        public byte RLowGrayFirstLineDarkCompsentionTime
        {
            get
            {
                // Bits 4..0 of word 17, paired with RShadowEliminationTime in bits 12..8 of the
                // same word.
                return (byte)UShortOperation.GetBitsValue(RegisterList[17], 4, 0);
            }
            set
            {
                RegisterList[17] = UShortOperation.SetBitsValue(RegisterList[17], 4, 0, value);
            }
        }

        public byte GLowGrayFirstLineDarkCompsentionTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[25], 4, 0);
            }
            set
            {
                RegisterList[25] = UShortOperation.SetBitsValue(RegisterList[25], 4, 0, value);
            }
        }

        public byte BLowGrayFirstLineDarkCompsentionTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[33], 4, 0);
            }
            set
            {
                RegisterList[33] = UShortOperation.SetBitsValue(RegisterList[33], 4, 0, value);
            }
        }
        /// <summary>
        /// REG13.6强化模式耦合调整使能
        /// </summary>
        public bool CouplingAdjustEnhacneModeEn
        {
            // Single bit 6 of word 13. The default 0x142 has it set, so the flag starts true.
            get { return (byte)UShortOperation.GetBitsValue(RegisterList[13], 6, 6) > 0 ? true : false; }
            set
            {
                RegisterList[13] = UShortOperation.SetBitsValue(RegisterList[13], 6, 6, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 一次耦合优化电荷
        /// </summary>
        public byte RCouplingOptimizationOne
        {
            get
            {
                // The full high byte of word 16, 0 to 255. The defaults read 32 for red, 16 for
                // green (word 24 = 0x1000) and 32 for blue (word 32 = 0x2000).
                return (byte)UShortOperation.GetBitsValue(RegisterList[16], 15, 8);
            }
            set
            {
                RegisterList[16] = UShortOperation.SetBitsValue(RegisterList[16], 15, 8, value);
            }
        }

        public byte GCouplingOptimizationOne
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[24], 15, 8);
            }
            set
            {
                RegisterList[24] = UShortOperation.SetBitsValue(RegisterList[24], 15, 8, value);
            }
        }

        public byte BCouplingOptimizationOne
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[32], 15, 8);
            }
            set
            {
                RegisterList[32] = UShortOperation.SetBitsValue(RegisterList[32], 15, 8, value);
            }
        }
        /// <summary>
        /// 耦合使能
        /// </summary>
        public bool RCouplingOptimizationTwoEn
        {
            get
            {
                // Compares the one-bit field with 1. Bit 15 is set in the defaults of word 21
                // (0xDF08) and word 29 (0xC00C) but clear in word 37 (0x5F10). Red and green
                // therefore start on and blue off.
                return UShortOperation.GetBitsValue(RegisterList[21], 15, 15) == 1 ? true : false;
            }
            set
            {
                RegisterList[21] = UShortOperation.SetBitsValue(RegisterList[21], 15, 15, (ushort)(value ? 1 : 0));
            }
        }

        public bool GCouplingOptimizationTwoEn
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterList[29], 15, 15) == 1 ? true : false;
            }
            set
            {
                RegisterList[29] = UShortOperation.SetBitsValue(RegisterList[29], 15, 15, (ushort)(value ? 1 : 0));
            }
        }

        public bool BCouplingOptimizationTwoEn
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterList[37], 15, 15) == 1 ? true : false;
            }
            set
            {
                RegisterList[37] = UShortOperation.SetBitsValue(RegisterList[37], 15, 15, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 二次耦合调整使能位
        /// </summary>
        public byte RCouplingOptimizationTwo
        {
            get
            {
                // Bits 4..0 of word 21, 0 to 31, with its enable flag in bit 15 of the same word.
                // The defaults read 8 for red, 12 for green and 16 for blue.
                return (byte)UShortOperation.GetBitsValue(RegisterList[21], 4, 0);
            }
            set
            {
                RegisterList[21] = UShortOperation.SetBitsValue(RegisterList[21], 4, 0, value);
            }
        }

        public byte GCouplingOptimizationTwo
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[29], 4, 0);
            }
            set
            {
                RegisterList[29] = UShortOperation.SetBitsValue(RegisterList[29], 4, 0, value);
            }
        }

        public byte BCouplingOptimizationTwo
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[37], 4, 0);
            }
            set
            {
                RegisterList[37] = UShortOperation.SetBitsValue(RegisterList[37], 4, 0, value);
            }
        }

        /// <summary>
        /// 缓慢打开调整
        /// </summary>
        public byte RSlowlyOpen
        {
            get
            {
                // Top nibble of word 20, shared with RCurrentAmplitude and RCurrentGain; the
                // default 0xB7EA reads 11.
                return (byte)UShortOperation.GetBitsValue(RegisterList[20], 15, 12);
            }
            set
            {
                RegisterList[20] = UShortOperation.SetBitsValue(RegisterList[20], 15, 12, value);
            }
        }

        public byte GSlowlyOpen
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[28], 15, 12);
            }
            set
            {
                RegisterList[28] = UShortOperation.SetBitsValue(RegisterList[28], 15, 12, value);
            }
        }

        public byte BSlowlyOpen
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[36], 15, 12);
            }
            set
            {
                RegisterList[36] = UShortOperation.SetBitsValue(RegisterList[36], 15, 12, value);
            }
        }

        #endregion

        #region 基本成员函数

        /// <summary>
        /// Returns false, changing nothing, when the target is null or of any other type. Only
        /// IsAdvancedMode and the register words are carried over. Auto-properties outside
        /// RegisterList keep the target's own values.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipICND2210RGBVExtendProperty))
            {
                return false;
            }

            ChipICND2210RGBVExtendProperty extendProperty = (ChipICND2210RGBVExtendProperty)obj;
            extendProperty.IsAdvancedMode = this.IsAdvancedMode;
            // Copies element by element into the target's existing array instead of handing over
            // this array reference.
            Array.Copy(this.RegisterList, extendProperty.RegisterList, this.RegisterList.Length);
            return true;
        }

        public override object Clone()
        {
            // The new instance already has ChipType from its constructor, and CopyTo then fills
            // the flag and the registers. CopyTo returns false only for a null or foreign target,
            // and neither applies here, so the null return is not reached through that check.
            ChipICND2210RGBVExtendProperty extendProperty = new ChipICND2210RGBVExtendProperty();
            if (this.CopyTo(extendProperty))
            {
                return extendProperty;
            }
            return null;
        }

        #endregion

        #region 形参转数组

        /// <summary>
        /// Fixed 34-byte header placed before the register payload. SpecialDataLen and both
        /// conversion methods take their offsets from its length, so resizing it moves the payload.
        /// </summary>
        private byte[] FrameStart = new byte[]
            {
                0xA5, 0xA5, 0x23, 0x22, 0x43, 0xC9, 0x44, 0x4E,
                0x30, 0xB2, 0x35, 0x35, 0x40, 0xAC, 0x69, 0x4C,
                0x5F, 0xF5, 0x61, 0x48, 0x66, 0xE9, 0x6E, 0x65,
                0x3B, 0xE7, 0x24, 0x35, 0x22, 0xA1, 0xA5, 0xA5,
                0x00, 0x28
            };

        /// <summary>
        /// Fixed 34-byte trailer placed after the payload.
        /// </summary>
        private byte[] FrameStop = new byte[]
            {
                0xAA, 0x00, 0xA5, 0xA5, 0x22, 0xA1, 0x24, 0x35,
                0x3B, 0xE7, 0x6E, 0x65, 0x66, 0xE9, 0x61, 0x48,
                0x5F, 0xF5, 0x69, 0x4C, 0x40, 0xAC, 0x35, 0x35,
                0x30, 0xB2, 0x44, 0x4E, 0x43, 0xC9, 0x23, 0x22, 
                0xA5, 0xA5
            };

        public int SpecialDataLen
        {
            // 34 + 34 + 40 × 2 = 148 bytes, the size GetSpecialGroupBytes produces and
            // FromSpecialGroupBytes requires.
            get { return FrameStart.Length + FrameStop.Length + REG_LENGTH * 2; }
        }

        public UInt32 SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Layout: header at offsets 0..33, register words at 34..113, trailer at 114..147. The
            // size uses RegisterList.Length, so it matches SpecialDataLen as long as the array
            // keeps 40 entries.
            int length = FrameStart.Length + FrameStop.Length + RegisterList.Length * 2;
            byte[] data = new byte[length];
            Array.Copy(FrameStart, 0, data, 0, FrameStart.Length);
            Array.Copy(FrameStop, 0, data, FrameStart.Length + RegisterList.Length * 2, FrameStop.Length);
            for (int i = 0; i < RegisterList.Length; i++)
            {
                // Each word goes low byte first, so word 1 = 0xD010 becomes 0x10 at offset 36 and
                // 0xD0 at offset 37.
                data[FrameStart.Length + i * 2] = (byte)RegisterList[i];
                data[FrameStart.Length + i * 2 + 1] = (byte)(RegisterList[i] >> 8);
            }
            return data;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Any array of at least 148 bytes is accepted, and bytes past that are ignored. Only
            // the payload from offset 34 is read; header and trailer bytes are not compared. On a
            // failed check RegisterList is left unchanged.
            if (data == null || data.Length < FrameStart.Length + FrameStop.Length +
                REG_LENGTH * 2)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Rebuilds each word from a little-endian byte pair, the reverse of
                // GetSpecialGroupBytes: 0x10 and 0xD0 at offsets 36 and 37 give 0xD010 for word 1.
                RegisterList[i] = (ushort)((data[FrameStart.Length + i * 2 + 1] << 8) | data[FrameStart.Length + i * 2]);
            }
            
            return true;
        }

        #endregion

        #region 参数配置表转换

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Works on a caller-owned table of at least MAX_PARAMETER_TABLE_LEN bytes. It writes
            // only the fixed offsets below and leaves every other byte as it was.
            if (data == null || data.Length < MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // Bytes 35 and 130 get the same constants on every call, whatever the register
            // contents.
            data[35] = 0x0f;

            data[130] = 0x00;

            // Writes 1 or 0 for advanced mode; FromArray reads it back from the same offset.
            data[147] = ((byte)(IsAdvancedMode ? 1 : 0));

            // MaxGammaValue is written low byte first into bytes 93 and 94; for example, 4095
            // gives 0xFF and 0x0F. With a null scanProperty those bytes are untouched and the call
            // still succeeds.
            if (scanProperty != null)
            {
                data[93] = (byte)scanProperty.MaxGammaValue;
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            }
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Requires exactly MAX_PARAMETER_TABLE_LEN bytes. Only byte 147 is read; scanProperty
            // and RegisterList are left as they were.
            if (data == null || data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // Any nonzero byte restores advanced mode, so the 1 written by ToArray and other
            // nonzero values all give true.
            IsAdvancedMode = data[147] > 0 ? true : false;

            return true;
        }

        #endregion

        public override void SetChipRegisterDefaultValue()
        {
            // Clears every word first, so words given no value below (22, 23, 30, 31, 38 and 39)
            // end at zero instead of keeping earlier contents.
            for (int i = 0; i < RegisterList.Length; i++)
            {
                RegisterList[i] = 0;
            }

            // The colour banks get their own defaults: words 16-21 for red, 24-29 for green and
            // 32-37 for blue. Gain words 20, 28 and 36 all start at 0xB7EA.
            RegisterList[0] = 0xaaaa;
            RegisterList[1] = 0xd010;
            RegisterList[2] = 0x1010;
            RegisterList[3] = 0x23ff;
            RegisterList[4] = 0x2cc;
            RegisterList[5] = 0x2020;
            RegisterList[6] = 0x2020;
            RegisterList[7] = 0x800;
            RegisterList[8] = 0xa8;
            RegisterList[9] = 0x96;
            RegisterList[10] = 0x408;
            RegisterList[11] = 0x80ff;
            RegisterList[12] = 0x8c80;
            RegisterList[13] = 0x142;
            RegisterList[14] = 0x10;
            RegisterList[15] = 0x0;
            RegisterList[16] = 0x2000;
            RegisterList[17] = 0x101;
            RegisterList[18] = 0x6001;
            RegisterList[19] = 0x1df4;
            RegisterList[20] = 0xb7ea;
            RegisterList[21] = 0xdf08;
            RegisterList[24] = 0x1000;
            RegisterList[25] = 0x102;
            RegisterList[26] = 0x2101;
            RegisterList[27] = 0x2abc;
            RegisterList[28] = 0xb7ea;
            RegisterList[29] = 0xc00c;
            RegisterList[32] = 0x2000;
            RegisterList[33] = 0x102;
            RegisterList[34] = 0x2102;
            RegisterList[35] = 0x3384;
            RegisterList[36] = 0xb7ea;
            RegisterList[37] = 0x5f10; 
        }

        /// <summary>
        /// 计算三个颜色分量PWM输出电流,单位为mA
        /// </summary>
        /// <param name="redOutput"></param>
        /// <param name="greenOutput"></param>
        /// <param name="blueOutput"></param>
        public void CaculateCurrentOutput(out float redOutput, out float greenOutput, out float blueOutput)
        {
            // Per colour: 10 × (gain + 1) × 2 × (2 × bit 7 + 1) ÷ (amplitude + 1), computed in
            // float because of the 10f factor. With default word 20 = 0xB7EA, gain is 106, bit 7
            // is 1 and amplitude is 7, so red = 10 × 107 × 2 × 3 ÷ 8 = 802.5. The divisor is at
            // least 1, so it cannot be zero.
            redOutput = 10f * (RCurrentGain + 1) * 2 * (2 * UShortOperation.GetBitsValue(RegisterList[20], 7, 7) + 1) / ((RCurrentAmplitude & 0x0f) + 1);
            greenOutput = 10f * (GCurrentGain + 1) * 2 * (2 * UShortOperation.GetBitsValue(RegisterList[28], 7, 7) + 1) / ((GCurrentAmplitude & 0x0f) + 1);
            blueOutput = 10f * (BCurrentGain + 1) * 2 * (2 * UShortOperation.GetBitsValue(RegisterList[36], 7, 7) + 1) / ((BCurrentAmplitude & 0x0f) + 1);
        }

        /// <summary>
        /// Bits 4..0 of word 4, 0 to 31; the default 0x2CC reads 12. Word 4 also holds GclkFreqN in
        /// bits 7..6 and GclkFreqM in bits 12..8.
        /// </summary>
        public byte GclkFreqP
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterList[4], 4, 0);
            }
            set
            {
                RegisterList[4] = UShortOperation.SetBitsValue(RegisterList[4], 4, 0, value);
            }
        }

        public byte GclkFreqM
        {
            get
            {
                // A zero field is reported as 1, and the setter stores 1 in place of 0, so the
                // getter never returns 0. The default 0x2CC reads 2.
                byte m = (byte)UShortOperation.GetBitsValue(RegisterList[4], 12, 8);
                if (m <= 0)
                {
                    m = 1; 
                }

                return m;
            }
            set
            {
                RegisterList[4] = UShortOperation.SetBitsValue(RegisterList[4], 12, 8, (byte)((value >= 1) ? value : 1));
            }
        }

        public byte GclkFreqN
        {
            get
            {
                // The two-bit field is mapped so that a stored 3 reads as 4, giving the values 0,
                // 1, 2 and 4. The setter clamps 4 and above to 3, so setting 4 reads back as 4.
                // Setting 3 also stores 3 and likewise reads back as 4. The default 0x2CC has both
                // bits set, so it reads 4.
                byte n = (byte)UShortOperation.GetBitsValue(RegisterList[4], 7, 6);
                if (n == 3)
                {
                    n = (byte)(n + 1);
                }

                return n;
            }
            set
            {
                byte temp = value;
                if (temp >= 4)
                {
                    temp = 3;
                }
                RegisterList[4] = UShortOperation.SetBitsValue(RegisterList[4], 7, 6, temp);
            }
        }
    }
}
