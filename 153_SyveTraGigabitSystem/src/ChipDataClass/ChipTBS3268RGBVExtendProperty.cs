/*
 * Models one LED driver chip's settings as four parallel banks of 16-bit registers: RedProperty,
 * GreenProperty, BlueProperty and VRedProperty. Each tuning property has no storage of its own;
 * its getter extracts a bit field from one bank's RegisterArray through UShortOperation, and its
 * setter writes the whole word back with the result of SetBitsValue, so many properties share one
 * word. Many fields are stored one below the value shown, and several settings pair a separate
 * enable bit with a value field so that 0 reads as off. SetChipRegisterDefaultValue loads default
 * words, GetSpecialGroupBytes and FromSpecialGroupBytes convert the banks to and from one
 * interleaved little-endian block, and CopyTo and Clone duplicate an instance bank by bank.
 */
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 物理：DP3268
    /// </summary>
    [NeedReflect]
    public class ChipTBS3268RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor
    {
        #region 属性定义


        /// <summary>
        /// 是否使用新模组版本
        /// </summary>
        public override bool IsUseNewModule
        {
            // A constant true, independent of any register content.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            // A constant 0; nothing in the banks changes it.
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Number of 16-bit registers per bank that GetSpecialGroupBytes and FromSpecialGroupBytes
        /// walk. Each register index takes 8 bytes in the block (2 per bank), so 40 registers fill
        /// bytes 0 to 319, well inside the 768 bytes reserved before the bad-point area. Raising it
        /// past 96 would make the loop write into the bad-point area at offset 768.
        /// </summary>
        public readonly int REG_LENGTH = 40;
         /// <summary>
        /// 扫描方式
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            // Bits 7 to 5 of Green register 1, stored without offset, so a 3-bit field gives 0 to
            // 7. The same word also holds LineBlankToStrength (bits 14 to 12) and the
            // LineBlankLevel enable (bit 15). XmlIgnore makes XmlSerializer skip this property, so
            // it is not written as a separate XML element.
            get => (byte)UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[1], 7, 5);
            set => this.GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[1], 7, 5, value);
        }

        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // Bit 0 of VRed register 0, read as true only when it is 1. This is the only setting
            // property that reads or writes the VRed bank.
            get => UShortOperation.GetBitsValue(this.VRedProperty.RegisterArray[0], 0, 0) == 1;
            set => this.VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.VRedProperty.RegisterArray[0], 0, 0, (ushort)(value ? 1 : 0));
        }

        /// <summary>
        /// 灰度位深度
        /// </summary>
        public byte GrayDepth
        {
            // The field holds 16 minus the depth, not the depth itself. With bits 6 to 4 of Blue
            // register 0 equal to 3, the getter returns 16 − 3 = 13; setting 14 writes 16 − 14 =
            // 2. A 3-bit field therefore covers depths 16 down to 9.
            get => (byte)(16 - UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[0], 6, 4));
            set => this.BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[0], 6, 4, (ushort)(16 - value));
        }

        /// <summary>
        /// 每参考每路恒流源数量
        /// </summary>
        public byte PartNumPerRef
        {
            // Bits 9 to 8 of Blue register 0, stored as given, so 0 to 3. It shares the word with
            // GrayDepth (bits 6 to 4) and GradualTransitionOptimization (bits 15 to 12).
            get => (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[0], 9, 8);
            set => this.BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[0], 9, 8, value);
        }


        /// <summary>
        /// 内部Clock驱动使能
        /// </summary>
        public bool InsideClockEn
        {
            // Inverted flag: the feature counts as enabled when bit 1 of Red register 22 is 0. The
            // setter writes 0 for true and 1 for false, so the all-zero default word reads as
            // enabled.
            get => UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[22], 1, 1) != 1;
            set => this.RedProperty.RegisterArray[22] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[22], 1, 1, (ushort)(value ? 0 : 1));
        }

        /// <summary>
        /// InsideGclk分频倍数
        /// </summary>
        public byte InsideGclkDoubleClock
        {
            // Bits 6 to 0 of Green register 22 store the factor minus one. A raw 0 reads as 1, and
            // a raw 127 reads as 128. The setter subtracts one before writing, so the visible
            // range is 1 to 128.
            get => (byte)(UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[22], 6, 0) + 1);
            set => this.GreenProperty.RegisterArray[22] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[22], 6, 0, (ushort)(value - 1));
        }



        /// <summary>
        /// InsideGclk降低分频系数1
        /// </summary>
        public byte InsideGclkFractionalClock1
        {
            // Bits 11 to 8 of Green register 22, with the same minus-one storage as
            // InsideGclkDoubleClock: raw 0 to 15 appears as 1 to 16.
            get => (byte)(UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[22], 11, 8) + 1);
            set => this.GreenProperty.RegisterArray[22] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[22], 11, 8, (ushort)(value - 1));
        }

        /// <summary>
        /// InsideGclk降低分频系数2
        /// </summary>
        public byte InsideGclkFractionalClock2
        {
            // The top four bits (15 to 12) of the same Green register 22. Together with the two
            // fields above it, this setting fills that word completely, so all three setters
            // rewrite the same word.
            get => (byte)(UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[22], 15, 12) + 1);
            set => this.GreenProperty.RegisterArray[22] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[22], 15, 12, (ushort)(value - 1));
        }

        /// <summary>
        /// 屏幕黑坑1调节粗调
        /// </summary>
        public byte BlackBatter1
        {
            // Low byte of Red register 3, stored as given (0 to 255). BlackBatter2 holds the high
            // byte of the same word, so the two values together make up the whole register.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[3], 7, 0);
            set => this.RedProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[3], 7, 0, value);
        }

        /// <summary>
        /// 屏幕黑坑2调节细调
        /// </summary>
        public byte BlackBatter2
        {
            // High byte (bits 15 to 8) of Red register 3, without offset.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[3], 15, 8);
            set => this.RedProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[3], 15, 8, value);
        }






        #region 灰度均匀性饱和度


        /// <summary>
        /// 黑平衡校校正值G0校正系数R
        /// </summary>
        public int GainR
        {
            // Low byte of Red register 7, stored one below the value shown, so raw 0 to 255 reads
            // as 1 to 256. This is why the property is an int rather than a byte. For example, raw
            // 0x80 reads as 129, and setting 129 writes 0x80. The R, G and B variants use
            // registers 7, 9 and 11.
            get => UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[7], 7, 0) + 1;
            set => this.RedProperty.RegisterArray[7] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[7], 7, 0, (ushort)(value - 1));
        }


        /// <summary>
        /// 黑平衡校校正值G0校正系数G
        /// </summary>
        public int GainG
        {
            // Same encoding as GainR, on Red register 9.
            get => UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[9], 7, 0) + 1;
            set => this.RedProperty.RegisterArray[9] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[9], 7, 0, (ushort)(value - 1));
        }



        /// <summary>
        /// 黑平衡校校正值G0校正系数B
        /// </summary>
        public int GainB
        {
            // Same encoding as GainR, on Red register 11.
            get => UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[11], 7, 0) + 1;
            set => this.RedProperty.RegisterArray[11] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[11], 7, 0, (ushort)(value - 1));
        }

        /// <summary>
        /// 非线性补偿预驱动电压值相对开通电压值的电压切点R
        /// </summary>
        public byte KneeVoltageR
        {
            // Bits 6 to 4 of Red register 8, stored as given (0 to 7). Registers 8, 10 and 12 are
            // the per-colour second words for R, G and B. Each one also carries LowGrayOffset,
            // GainLevelSetting, EMIBetter5 and the low part of EMIBetter4.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[8], 6, 4);
            set => this.RedProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[8], 6, 4, value);
        }


        /// <summary>
        /// 非线性补偿预驱动电压值相对开通电压值的电压切点G
        /// </summary>
        public byte KneeVoltageG
        {
            // Same field as KneeVoltageR, in Red register 10.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[10], 6, 4);
            set => this.RedProperty.RegisterArray[10] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[10], 6, 4, value);
        }


        /// <summary>
        /// 非线性补偿预驱动电压值相对开通电压值的电压切点B
        /// </summary>
        public byte KneeVoltageB
        {
            // Same field as KneeVoltageR, in Red register 12.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[12], 6, 4);
            set => this.RedProperty.RegisterArray[12] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[12], 6, 4, value);
        }


        /// <summary>
        /// 功耗2振铃补偿位置R 0为OFF此功能
        /// </summary>
        public byte CouplingOptimizationSetting2R
        {
            get
            {
                // Enable-plus-value encoding: bit 13 of Blue register 7 is the on/off flag, and
                // bits 12 to 8 hold the value minus one. When the flag is clear, the getter
                // returns 0 whatever the value bits contain. When it is set, raw 0 to 31 reads as
                // 1 to 32.
                if (UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[7], 13, 13) == 0)
                    return 0;
                else
                    return (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[7], 12, 8) + 1);
            }
            set
            {
                if (value == 0)
                {
                    // Off clears the whole six-bit span 13 to 8 in one call, so the flag and the
                    // stored value both return to zero.
                    this.BlueProperty.RegisterArray[7] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[7], 13, 8,
                        0);
                }
                else
                {
                    // The flag and the value are written in two steps, each reading the word the
                    // previous step produced. For example, setting 5 sets bit 13 and then stores 4
                    // in bits 12 to 8, and the getter turns that back into 4 + 1 = 5.
                    this.BlueProperty.RegisterArray[7] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[7], 13,
                        13, 1);
                    this.BlueProperty.RegisterArray[7] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[7], 12,
                        8, (ushort)(value - 1));
                }
            }
        }

        /// <summary>
        /// 功耗2振铃补偿位置G 0为OFF此功能
        /// </summary>
        public byte CouplingOptimizationSetting2G
        {
            get
            {
                if (UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[9], 13, 13) == 0)
                    return 0;
                else
                    return (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[9], 12, 8) + 1);
            }
            set
            {
                if (value == 0)
                {
                    this.BlueProperty.RegisterArray[9] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[9], 13,
                        8, 0);
                }
                else
                {
                    this.BlueProperty.RegisterArray[9] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[9], 13,
                        13, 1);
                    this.BlueProperty.RegisterArray[9] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[9], 12,
                        8, (ushort)(value - 1));
                }
            }
        }

        /// <summary>
        /// 功耗2振铃补偿位置B 0为OFF此功能
        /// </summary>
        public byte CouplingOptimizationSetting2B
        {
            // Uses the shared helper with register index 11. The encoding is identical to the R
            // and G properties above, which spell out the same logic for indexes 7 and 9.
            get => CouplingOptimizationSetting2Get(11);
            set => CouplingOptimizationSetting2Set(11, value);
        }

        /// <summary>
        /// Reads bit 13 of Blue register `index` as the enable flag. It returns 0 when the flag is
        /// clear, otherwise bits 12 to 8 plus one, giving 1 to 32.
        /// </summary>
        private byte CouplingOptimizationSetting2Get(int index)
        {
           
            if (UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[index], 13, 13) == 0)
                return 0;
            else
                return (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[index], 12, 8) + 1);
        }

        /// <summary>
        /// Inverse of CouplingOptimizationSetting2Get for the same register index. 0 clears bits 13
        /// to 8, and any other value sets bit 13 and stores value − 1 in bits 12 to 8.
        /// </summary>
        private void CouplingOptimizationSetting2Set(int index, byte value)
        {

            if (value == 0)
            {
                // Clearing the flag together with the value field leaves the register with zeros
                // across bits 13 to 8, matching what the getter treats as off.
                this.BlueProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[index], 13,
                    8, 0);
            }
            else
            {
                // The flag is set first; the next statement then rewrites the same word with the
                // value field. Both assignments must target the same array slot, otherwise one of
                // the writes would be lost.
                this.BlueProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[index], 13,
                    13, 1);
                this.BlueProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[index], 12,
                    8, (ushort)(value - 1));
            }
        }



        #endregion

        #region Hi-R调试

        /// <summary>
        /// 重影优化R是否开启
        /// </summary>
        public bool ListBlankToStrengthREn
        {
            // Bit 3 of Blue register 7. Registers 7, 9 and 11 of the Blue bank hold the per-colour
            // ghosting fields for R, G and B: strength in bits 2 to 0, this enable in bit 3, the
            // Pro flag in bit 4, the ListBlankLevel flag in bit 5, and
            // CouplingOptimizationSetting2 in bits 13 to 8.
            get => UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[7], 3, 3) == 1;
            set => this.BlueProperty.RegisterArray[7] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[7], 3, 3, (ushort)(value ? 1 : 0));
        }
        /// <summary>
        /// 重影优化G是否开启
        /// </summary>
        public bool ListBlankToStrengthGEn
        {
            // Same bit as ListBlankToStrengthREn, in Blue register 9.
            get => UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[9], 3, 3) == 1;
            set => this.BlueProperty.RegisterArray[9] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[9], 3, 3, (ushort)(value ? 1 : 0));
        }
        /// <summary>
        /// 重影优化B是否开启
        /// </summary>
        public bool ListBlankToStrengthBEn
        {
            // Same bit as ListBlankToStrengthREn, in Blue register 11.
            get => UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[11], 3, 3) == 1;
            set => this.BlueProperty.RegisterArray[11] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[11], 3, 3, (ushort)(value ? 1 : 0));
        }

        /// <summary>
        /// 重影MOS补偿开启
        /// </summary>
        public bool ListBlankToStrengthProR
        {
            // Bit 4 of Blue register 7, next to the bit-3 enable in the same word.
            get => UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[7], 4, 4) == 1;
            set => this.BlueProperty.RegisterArray[7] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[7], 4, 4, (ushort)(value ? 1 : 0));
        }
        /// <summary>
        /// 重影MOS补偿开启
        /// </summary>
        public bool ListBlankToStrengthProG
        {
            // Bit 4 of Blue register 9.
            get => UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[9], 4, 4) == 1;
            set => this.BlueProperty.RegisterArray[9] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[9], 4, 4, (ushort)(value ? 1 : 0));
        }
        /// <summary>
        /// 重影MOS补偿开启
        /// </summary>
        public bool ListBlankToStrengthProB
        {
            // Bit 4 of Blue register 11.
            get => UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[11], 4, 4) == 1;
            set => this.BlueProperty.RegisterArray[11] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[11], 4, 4, (ushort)(value ? 1 : 0));
        }
        /// <summary>
        /// 重影困处等级R
        /// </summary>
        public byte ListBlankToStrengthR
        {
            // Bits 2 to 0 of Blue register 7 stored minus one, so raw 0 to 7 reads as 1 to 8. For
            // example, raw 4 reads as 5. This field is independent of the bit-3 enable flag.
            get => (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[7], 2, 0) + 1);
            set => this.BlueProperty.RegisterArray[7] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[7], 2, 0, (ushort)(value - 1));
        }

        /// <summary>
        /// 重影困处等级G
        /// </summary>
        public byte ListBlankToStrengthG
        {
            // Same encoding as ListBlankToStrengthR, on Blue register 9.
            get => (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[9], 2, 0) + 1);
            set => this.BlueProperty.RegisterArray[9] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[9], 2, 0, (ushort)(value - 1));
        }
        /// <summary>
        /// 重影困处等级B
        /// </summary>
        public byte ListBlankToStrengthB
        {
            // Same encoding as ListBlankToStrengthR, on Blue register 11.
            get => (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[11], 2, 0) + 1);
            set => this.BlueProperty.RegisterArray[11] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[11], 2, 0, (ushort)(value - 1));
        }




        /// <summary>
        /// 重影灰度选择R
        /// </summary>
        public byte ListBlankLevelR
        {
            // Register 7 selects the R colour for the helpers below.
            get => ListBlankLevelGet(7);
            set => ListBlankLevelSet(7, value);
        }
        /// <summary>
        /// 重影灰度选择G
        /// </summary>
        public byte ListBlankLevelG
        {
            get => ListBlankLevelGet(9);
            set => ListBlankLevelSet(9, value);
        }
        /// <summary>
        /// 重影灰度选择B
        /// </summary>
        public byte ListBlankLevelB
        {
            get => ListBlankLevelGet(11);
            set => ListBlankLevelSet(11, value);
        }
        /// <summary>
        /// The enable flag and the value live in different banks at the same index. The flag is bit
        /// 5 of Blue[index], and the value is bits 12 to 8 of Green[index], stored minus one. A
        /// clear flag reads as 0, and a set flag with raw 6 reads as 7.
        /// </summary>
        private byte ListBlankLevelGet(int index)
        {
            // The Green value bits are ignored when the Blue flag is clear, so a stale value left
            // in Green does not show through.
            if (UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[index], 5, 5) == 0)
                return 0;
            else
                return (byte)(UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[index], 12, 8) + 1);
        }
        /// <summary>
        /// Writes both banks. 0 clears the Blue flag and zeroes the Green field. Any other value
        /// sets the flag and stores value − 1, so 1 to 32 are the values that round-trip.
        /// </summary>
        private void ListBlankLevelSet(int index, byte value)
        {

            if (value == 0)
            {
                this.BlueProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[index], 5,
                    5, 0);
                // Zeroing the Green field as well keeps an off setting fully cleared in both
                // banks, not just hidden by the flag.
                this.GreenProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[index],
                    12, 8, 0);
            }
            else
            {
                this.BlueProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[index], 5,
                    5, 1);
                // For example, setting 3 stores 2 in Green[index] bits 12 to 8 after the Blue flag
                // has been set.
                this.GreenProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[index],
                    12, 8, (ushort)(value - 1));
            }
        }


        /// <summary>
        /// 重影困扰模式R
        /// </summary>
        public byte ListBlankModeR
        {
            // A single bit, bit 6 of Green register 8, so only 0 and 1 are representable. The R, G
            // and B variants use Green registers 8, 10 and 12.
            get => (byte)UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[8], 6, 6);
            set => this.GreenProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[8], 6, 6, value);
        }
        /// <summary>
        /// 重影困扰模式G
        /// </summary>
        public byte ListBlankModeG
        {
            get => (byte)UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[10], 6, 6);
            set => this.GreenProperty.RegisterArray[10] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[10], 6, 6, value);
        }
        /// <summary>
        /// 重影困扰模式B
        /// </summary>
        public byte ListBlankModeB
        {
            get => (byte)UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[12], 6, 6);
            set => this.GreenProperty.RegisterArray[12] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[12], 6, 6, value);
        }

        /// <summary>
        /// 低灰度抬升补偿R
        /// </summary>
        public byte LowGrayOffsetCompsentionR
        {
            // Low nibble (bits 3 to 0) of Red register 8, stored as given (0 to 15).
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[8], 3, 0);
            set => this.RedProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[8], 3, 0, value);
        }
        /// <summary>
        /// 低灰度抬升补偿G
        /// </summary>
        public byte LowGrayOffsetCompsentionG
        {
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[10], 3, 0);
            set => this.RedProperty.RegisterArray[10] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[10], 3, 0, value);
        }
        /// <summary>
        /// 低灰度抬升补偿B
        /// </summary>
        public byte LowGrayOffsetCompsentionB
        {
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[12], 3, 0);
            set => this.RedProperty.RegisterArray[12] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[12], 3, 0, value);
        }




        /// <summary>
        /// 改善区间4R
        /// </summary>
        public byte EMIBetter4R
        {
            // Register 8 selects the R colour. The value is split across the Red and Green banks
            // by the helpers below.
            get => EMIBetter4Get(8);
            set => EMIBetter4Set(8, value);
        }


        /// <summary>
        /// Builds a 0 to 7 value from two banks. Bits 15 to 14 of Red[index] supply 0 to 3, and bit
        /// 0 of Green[index] adds 4 when set. For example, Red bits equal to 2 with the Green bit
        /// set read as 2 + 4 = 6.
        /// </summary>
        private byte EMIBetter4Get(int index)
        {
            int c = 0;
            // `c` stays 0 unless the Green bit is 1, so values below 4 come only from the Red
            // field.
            if (UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[index], 0, 0) == 1)
            {
                c = 4;
            }
            return (byte)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[index], 15, 14) + c);
        }

        /// <summary>
        /// Inverse of EMIBetter4Get for the same register index, sharing register index 8, 10 or 12
        /// with the Red-bank fields above.
        /// </summary>
        private void EMIBetter4Set(int index, byte value)
        {
            // Values of 4 or more set the Green bit and store the remainder in the Red field. For
            // example, 6 sets Green bit 0 and writes 2 to Red bits 15 to 14. Values from 0 to 3
            // clear the Green bit and are stored directly.
            if (value >= 4)
            {
                this.GreenProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[index], 0, 0, 1);
                this.RedProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[index], 15, 14, (ushort)(value-4));
            }
            else
            {
                // The Green bit must be cleared explicitly here; otherwise a previous value of 4
                // or more would keep adding 4 to the reading.
                this.GreenProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[index], 0, 0, 0);
                this.RedProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[index], 15, 14, value);
            }
        }

            
       

        /// <summary>
        /// 改善区间4G
        /// </summary>
        public byte EMIBetter4G
        {
            // Register 10 holds the G colour for this split field.
            get => EMIBetter4Get(10);
            set => EMIBetter4Set(10, value);
        }
        /// <summary>
        /// 改善区间4B
        /// </summary>
        public byte EMIBetter4B
        {
            // Register 12 holds the B colour for this split field.
            get => EMIBetter4Get(12);
            set => EMIBetter4Set(12, value);
        }


        /// <summary>
        /// 改善区间5R
        /// </summary>
        public byte EMIBetter5R
        {
            // Bits 13 to 11 of Red register 8, stored as given (0 to 7). These sit directly below
            // the Red half of EMIBetter4 in bits 15 to 14.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[8], 13, 11);
            set => this.RedProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[8], 13, 11, value);

        }
        /// <summary>
        /// 改善区间5G
        /// </summary>
        public byte EMIBetter5G
        {
            // Same field as EMIBetter5R, in Red register 10.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[10], 13, 11);
            set => this.RedProperty.RegisterArray[10] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[10], 13, 11, value);
        }
        /// <summary>
        /// 改善区间5B
        /// </summary>
        public byte EMIBetter5B
        {
            // Same field as EMIBetter5R, in Red register 12.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[12], 13, 11);
            set => this.RedProperty.RegisterArray[12] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[12], 13, 11, value);
        }

 

        /// <summary>
        /// 增益水平等级设置，提高增益补偿上限R
        /// </summary>
        public byte GainLevelSettingR
        {
            // Bits 10 to 9 of Red register 8 stored minus one, so raw 0 to 3 reads as levels 1 to
            // 4.
            get => (byte)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[8], 10, 9) + 1);
            set => this.RedProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[8], 10, 9, (ushort)(value - 1));
        }
        /// <summary>
        /// 增益水平等级设置，提高增益补偿上限G
        /// </summary>
        public byte GainLevelSettingG
        {
            // Same encoding as GainLevelSettingR, on Red register 10.
            get => (byte)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[10], 10, 9) + 1);
            set => this.RedProperty.RegisterArray[10] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[10], 10, 9, (ushort)(value - 1));
        }
        /// <summary>
        /// 增益水平等级设置，提高增益补偿上限B
        /// </summary>
        public byte GainLevelSettingB
        {
            // Same encoding as GainLevelSettingR, on Red register 12.
            get => (byte)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[12], 10, 9) + 1);
            set => this.RedProperty.RegisterArray[12] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[12], 10, 9, (ushort)(value - 1));
        }



        /// <summary>
        /// 预驱动强度等级调节R  需要分屏幕比对，如42/27
        /// </summary>
        public byte PredriveStrengthR
        {
            // Bits 14 to 13 of Red register 7 stored minus one (levels 1 to 4). These lie between
            // the PredriveLevel flag in bit 15 and the PredriveLevel value in bits 12 to 8 of the
            // same word.
            get => (byte)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[7], 14, 13) + 1);
            set => this.RedProperty.RegisterArray[7] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[7], 14,
                13, (ushort)(value - 1));
        }

        /// <summary>
        /// 预驱动强度等级调节G 
        /// </summary>
        public byte PredriveStrengthG
        {
            // Same encoding as PredriveStrengthR, on Red register 9.
            get => (byte)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[9], 14, 13) + 1);
            set => this.RedProperty.RegisterArray[9] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[9], 14, 13,
                (ushort)(value - 1));
        }

        /// <summary>
        /// 预驱动强度等级调节B
        /// </summary>
        public byte PredriveStrengthB
        {
            // Same encoding as PredriveStrengthR, on Red register 11.
            get => (byte)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[11], 14, 13) + 1);
            set => this.RedProperty.RegisterArray[11] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[11], 14,
                13, (ushort)(value - 1));
        }


        /// <summary>
        /// 预驱动的电压值背离开通电压值的程度R  0开关
        /// </summary>
        public byte PredriveLevelR
        {
            // Index 7 selects the R colour, the same Red register that holds GainR and
            // PredriveStrengthR.
            get => PredriveLevelGet(7);
            set => PredriveLevelSet(7, value);
        }

        /// <summary>
        /// 预驱动的电压值背离开通电压值的程度G  0开关
        /// </summary>
        public byte PredriveLevelG
        {
            get => PredriveLevelGet(9);
            set => PredriveLevelSet(9, value);
        }

        /// <summary>
        /// 预驱动的电压值背离开通电压值的程度B  0开关
        /// </summary>
        public byte PredriveLevelB
        {
            get => PredriveLevelGet(11);
            set => PredriveLevelSet(11, value);
        }


        /// <summary>
        /// Bit 15 of Red[index] is the enable flag, and bits 12 to 8 hold the level minus one. A
        /// clear flag reads as 0; a set flag with raw 9 reads as 10. Registers 7, 9 and 11 serve R,
        /// G and B.
        /// </summary>
        private byte PredriveLevelGet(int index)
        {
            // With the flag clear, the value bits are not consulted at all.
            if (UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[index], 15, 15) == 0)
            {
                return 0;
            }
            else
                return (byte)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[index], 12, 8) + 1);
        }
        /// <summary>
        /// 0 clears both the flag and the value field, using two separate writes because bit 15 and
        /// bits 12 to 8 are not adjacent. Bits 14 to 13, used by PredriveStrength, are not in
        /// either written span.
        /// </summary>
        private void PredriveLevelSet(int index, byte value)
        {
            if (value == 0)
            {
                this.RedProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[index], 15,
                    15, 0);
                this.RedProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[index],
                    12, 8, 0);
            }
            else
            {
                // For a nonzero value, the flag is set first and then value − 1 is stored. For
                // example, 10 leaves raw 9 in bits 12 to 8.
                this.RedProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[index], 15,
                    15, 1);
                this.RedProperty.RegisterArray[index] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[index],
                    12, 8, (ushort)(value - 1));
            }
        }

        #endregion

        #region 动态坏点

        /// <summary>
        /// 动态坏点亮灰阶阈值R
        /// </summary>
        public byte OpenTestGradeR
        {
            // Red register 25 packs the three colour thresholds as adjacent 3-bit fields: R in
            // bits 8 to 6, G in bits 5 to 3, B in bits 2 to 0. Each is stored as given, 0 to 7.
            // Bits 9 and 10 of the same word belong to IsOpenTestGrade and SetBadPointConfigEn.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[25], 8, 6);
            set => this.RedProperty.RegisterArray[25] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[25], 8, 6, value);

        }
        /// <summary>
        /// 动态坏点亮灰阶阈值G
        /// </summary>
        public byte OpenTestGradeG
        {
            // Middle 3-bit field of Red register 25.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[25], 5, 3);
            set => this.RedProperty.RegisterArray[25] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[25], 5, 3, value);
        }
        /// <summary>
        /// 动态坏点亮灰阶阈值B
        /// </summary>
        public byte OpenTestGradeB
        {
            // Lowest 3-bit field of Red register 25.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[25], 2, 0);
            set => this.RedProperty.RegisterArray[25] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[25], 2, 0, value);
        }



        /// <summary>
        /// 动态亮灰阶阈值控制
        /// </summary>
        public bool IsOpenTestGrade
        {
            // Only a setter is defined, so bit 9 of Red register 25 can be written through this
            // property but not read back from it. XmlSerializer also skips public properties that
            // lack a getter.
            set => this.RedProperty.RegisterArray[25] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[25], 9, 9, (ushort)(value ? 1 : 0));
        }


        /// <summary>
        /// 坏点LED补偿
        /// </summary>
        public bool SetBadPointConfigEn
        {
            // Bit 10 of Red register 25, sitting just above IsOpenTestGrade's bit 9.
            get => UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[25], 10, 10) == 1;
            set => this.RedProperty.RegisterArray[25] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[25], 10, 10, (ushort)(value ? 1 : 0));
        }

        #endregion

        #region 底色调节

        /// <summary>
        /// 黑毛刺优化开启状态
        /// </summary>
        public byte GradualTransitionOptimization
        {
            // Bit 15 of Blue register 0 is the enable flag, and bits 14 to 12 hold the level minus
            // one. A clear flag reads as 0; otherwise raw 0 to 7 reads as 1 to 8.
            get
            {
                if (UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[0], 15, 15) == 0)
                    return 0;
                else
                    return (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[0], 14, 12) + 1);
            }
            set
            {
                // 0 clears the flag and zeroes bits 14 to 12 in two writes to the same word.
                if (value == 0)
                {
                    this.BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[0], 15,
                        15, 0);
                    this.BlueProperty.RegisterArray[0] =
                        UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[0], 14, 12, 0);
                }
                else
                {
                    // The flag is set before the level is stored. For example, setting 3 leaves
                    // bit 15 set and raw 2 in bits 14 to 12.
                    this.BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[0], 15,
                        15, 1);
                    this.BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[0], 14,
                        12, (ushort)(value - 1));
                }
            }
        }

        /// <summary>
        /// 动态节能开关
        /// </summary>
        public bool DynamicEnergySaving1
        {
            // Bit 0 of Red register 5. DynamicEnergySaving2 uses bit 1 of the same word.
            get => UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[5], 0, 0) == 1;
            set => this.RedProperty.RegisterArray[5] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[5], 0, 0, (ushort)(value ? 1 : 0));
        }

        /// <summary>
        /// 动态节能开关
        /// </summary>
        public bool DynamicEnergySaving2
        {
            // Bit 1 of Red register 5.
            get => UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[5], 1, 1) == 1;
            set => this.RedProperty.RegisterArray[5] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[5], 1, 1, (ushort)(value ? 1 : 0));
        }


        #endregion

        #region List优化


        /// <summary>
        /// 行重阴优化开启
        /// </summary>
        public byte LineBlanking
        {
            // Bit 14 of Blue register 1 is the enable flag, and bits 7 to 0 hold the value with no
            // offset, unlike most enable-plus-value settings here. A set flag with a raw value of
            // 0 also reads as 0.
            get
            {
                if (UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[1], 14, 14) == 0)
                    return 0;
                else
                    return (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[1], 7, 0);
            }
            set
            {
                // 0 clears the flag and zeroes the low byte, so off leaves no residual value.
                if (value == 0)
                {
                    this.BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[1], 14,
                        14, 0);
                    this.BlueProperty.RegisterArray[1] =
                        UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[1], 7, 0, 0);
                }
                else
                {
                    // Nonzero values are written unchanged to bits 7 to 0 after the flag is set.
                    // For example, 20 reads back as 20.
                    this.BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[1], 14,
                        14, 1);
                    this.BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[1], 7, 0,
                        value);
                }
            }
        }
        /// <summary>
        /// 行重阴优化开启
        /// </summary>
        public byte LineBlankToStrength
        {
            // Bits 14 to 12 of Green register 1 stored minus one, giving 1 to 8. The same word
            // also holds ScanType (bits 7 to 5) and the LineBlankLevel flag (bit 15).
            get => (byte)(UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[1], 14, 12) + 1);
            set => this.GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[1], 14,
                12, (ushort)(value - 1));
        }
        /// <summary>
        /// 行重阴优化开启
        /// </summary>
        public bool LineBlankLevelEn
        {
            // This is the same bit 15 of Green register 1 that LineBlankLevel uses as its enable
            // flag. Setting this to false makes LineBlankLevel read 0 while its stored value in
            // Blue register 1 is kept.
            get => UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[1], 15, 15) == 1;
            set => this.GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[1], 15, 15,
                (ushort)(value ? 1 : 0));
        }
        /// <summary>
        /// 行重阴灰度选择
        /// </summary>
        public byte LineBlankLevel
        {
            get
            {
                // The flag comes from the Green bank and the value from the Blue bank, both at
                // register 1. The value is bits 12 to 8 of Blue[1] plus one, so raw 4 reads as 5.
                if (UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[1], 15, 15) == 0)
                    return 0;
                else
                    return (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[1], 12, 8) + 1);
            }
            set
            {
                // Off clears Green[1] bit 15 and zeroes Blue[1] bits 12 to 8. Bit 14 and bits 7 to
                // 0 of Blue[1], used by LineBlanking, are outside the cleared span.
                if (value == 0)
                {
                    this.GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[1], 15,
                        15, 0);
                    this.BlueProperty.RegisterArray[1] =
                        UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[1], 12, 8, 0);
                }
                else
                {
                    // For a nonzero value, the flag is set in Green and value − 1 is written into
                    // Blue bits 12 to 8.
                    this.GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[1], 15,
                        15, 1);
                    this.BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[1], 12,
                        8, (ushort)(value - 1));
                }
            }
        }






        #endregion

        #region 驱动部分

        /// <summary>
        /// 扫描模式
        /// </summary>
        public byte ScanMode
        {
            // Bit 5 of Red register 1, a single-bit value of 0 or 1.
            get => (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[1], 5, 5);
            set => this.RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[1], 5, 5, value);
        }



        /// <summary>
        /// 改善区间1
        /// </summary>
        public byte EMIBetter1
        {
            // Bits 3 to 2 of Blue register 3 stored minus one, giving 1 to 4.
            get => (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[3], 3, 2) + 1);
            set => this.BlueProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[3], 3, 2, (ushort)(value - 1));
        }

        /// <summary>
        /// 改善区间2
        /// </summary>
        public byte EMIBetter2
        {
            get
            {
                // The 4-bit stored value is split: its low two bits are Green[3] bits 15 to 14,
                // and its high two bits are Blue[3] bits 1 to 0.
                byte low = (byte)UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[3], 15, 14);
                byte high = (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[3], 1, 0);
                // Shifting the high part left by 2 puts it back in its place. For example, low = 1
                // and high = 2 give 1 + 8 + 1 = 10, so the range is 1 to 16.
                high <<= 2;
                return (byte)(low + high + 1);
            }
            set
            {
                // The shown value is reduced by one before splitting, mirroring the + 1 in the
                // getter.
                value -= 1;
                this.GreenProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[3], 15, 14, value);
                // The Blue field receives the stored value shifted right by 2, which is its upper
                // two bits. The Green field is given the whole decremented value in the line
                // above.
                this.BlueProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[3], 1, 0, (ushort)(value >> 2));
            }
        }

        /// <summary>
        /// 改善区间3
        /// </summary>
        public int EMIBetter3
        {
            // Low byte of Red register 4 stored minus one, so raw 0 to 255 reads as 1 to 256. This
            // is why the type is int.
            get => UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[4], 7, 0) + 1;
            set => this.RedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[4], 7, 0, (ushort)(value - 1));
        }


        /// <summary>
        /// 功耗2振铃补偿位置1 0为OFF此功能
        /// </summary>
        public byte CouplingOptimizationSetting1
        {
            get
            {
                // The enable flag is bit 12 of Green register 3, and the value is bits 11 to 8 of
                // Blue register 3, stored minus one. A clear flag reads as 0; otherwise raw 0 to
                // 15 reads as 1 to 16.
                if (UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[3], 12, 12) == 0)
                    return 0;
                else
                    return (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[3], 11, 8) + 1);
            }
            set
            {
                if (value == 0)
                {
                    // Off clears the Green flag and zeroes the Blue value bits 11 to 8. Blue bits
                    // 3 to 0, used by EMIBetter1 and EMIBetter2, are outside that span.
                    this.GreenProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[3], 12,
                        12, 0);
                    this.BlueProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[3], 11, 8,
                        0);
                }
                else
                {
                    // For a nonzero value, the flag is set first and then value − 1 is written.
                    // For example, 7 leaves raw 6 in Blue[3] bits 11 to 8.
                    this.GreenProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[3], 12,
                        12, 1);
                    this.BlueProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[3], 11, 8,
                        (ushort)(value - 1));
                }
            }
        }

        /// <summary>
        /// 预驱动时间调节
        /// </summary>
        public byte PredriveTime
        {
            // Bits 9 to 2 of Blue register 4, an 8-bit field stored as given, so the byte fits it
            // exactly. Bits 1 to 0 of the same word belong to ListBlankingTimeExtend.
            get => (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[4], 9, 2);
            set => this.BlueProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[4], 9, 2, value);
        }

        /// <summary>
        /// Latch后消隐时间继续拓宽
        /// </summary>
        public byte ListBlankingTimeExtend
        {
            // Bits 1 to 0 of Blue register 4 stored minus one, giving 1 to 4.
            get => (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[4], 1, 0) + 1);
            set => this.BlueProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[4], 1, 0, (ushort)(value - 1));
        }

        /// <summary>
        /// 消隐时间
        /// </summary>
        public byte ListBlankingTime
        {
            // High byte of Green register 4, stored as given. ScanBetween holds the low byte of
            // the same word.
            get => (byte)UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[4], 15, 8);
            set => this.GreenProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[4], 15, 8, value);
        }

        /// <summary>
        /// 开启时序控制
        /// </summary>
        public byte ScanBetween
        {
            // Low byte of Green register 4, stored as given.
            get => (byte)UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[4], 7, 0);
            set => this.GreenProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[4], 7, 0, value);
        }


        #endregion


        #region 下载数据格式

        /// <summary>
        /// Each bank holds a RegisterArray of 16-bit words and a BadPointRegValue array that the
        /// properties, the byte conversion and the defaults all index directly. The field
        /// initializers create all four banks with the object, so the properties can be used right
        /// after construction.
        /// </summary>
        public ChipTBS3268ExtendProperty RedProperty = new ChipTBS3268ExtendProperty();
        public ChipTBS3268ExtendProperty GreenProperty = new ChipTBS3268ExtendProperty();
        public ChipTBS3268ExtendProperty BlueProperty = new ChipTBS3268ExtendProperty();
        /// <summary>
        /// Fourth bank. Among the settings, only IsAdvancedMode uses it. It is serialized alongside
        /// the other banks in the special group block but is not included in GetGroupBytes, and
        /// SetChipRegisterDefaultValue does not load it.
        /// </summary>
        public ChipTBS3268ExtendProperty VRedProperty = new ChipTBS3268ExtendProperty();

        #endregion

        #endregion

        #region 函数定义

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipTBS3268RGBVExtendProperty()
        {
            // Fixes this instance's ChipType identifier at construction.
            this.ChipType = new ChipType(265);
        }

        /// <summary>
        /// 数据拷贝
        /// </summary>
        /// <param name="obj">待拷贝数据对象</param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Fails without copying for null or for any object that is not this same chip type.
            if (obj == null)
                return false;

            if (!(obj is ChipTBS3268RGBVExtendProperty))
                return false;

            ChipTBS3268RGBVExtendProperty p = (ChipTBS3268RGBVExtendProperty)obj;
            // ScanType is copied through its property before the banks are copied. Its bits live
            // in GreenProperty register 1, which the bank copy below also handles.
            p.ScanType = this.ScanType;
            // The && chain copies the banks in the order Red, Green, Blue, VRed and stops at the
            // first bank whose CopyTo returns false. The remaining banks of the target are then
            // left as they were, and false is returned.
            if (this.RedProperty.CopyTo(p.RedProperty) && this.GreenProperty.CopyTo(p.GreenProperty)
                && this.BlueProperty.CopyTo(p.BlueProperty) && this.VRedProperty.CopyTo(p.VRedProperty))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 拷贝数据
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // A fresh instance is created and filled through CopyTo, so cloning follows exactly
            // the same bank-by-bank rules.
            ChipTBS3268RGBVExtendProperty p = new ChipTBS3268RGBVExtendProperty();
            if (this.CopyTo(p))
            {
                return p;
            }

            // Returns null rather than a partly filled object when any bank copy reports failure.
            return null;
        }

        /// <summary>
        /// 特殊分组寄存器的数据长度
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                // 768 bytes are reserved for the interleaved registers, followed by three 8-byte
                // slots for the bad-point words, 792 bytes in all.
                return 768 + 3 * 8;
            }
        }

        /// <summary>
        /// 特殊分组寄存器的起始地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                // Start address returned to callers of this special group. It is a fixed constant
                // and does not depend on any register value.
                return 0x1B000000;
            }
        }

        /// <summary>
        /// 获取特殊分组寄存器的下载数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // A new byte array starts zeroed, so any byte that the code below does not write,
            // including the gap from 320 to 767, stays 0.
            byte[] buff = new byte[SpecialDataLen];

            // 给每个寄存器赋值
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Register i takes 8 bytes at offset i × 8: Red, Green, Blue and VRed words in
                // that order, each low byte first. For example, register 3 occupies bytes 24 to
                // 31, with Red at 24 to 25 and VRed at 30 to 31.
                buff[i * 4 * 2 + 0] = (byte)this.RedProperty.RegisterArray[i];
                buff[i * 4 * 2 + 1] = (byte)(this.RedProperty.RegisterArray[i] >> 8);
                buff[i * 4 * 2 + 2] = (byte)this.GreenProperty.RegisterArray[i];
                buff[i * 4 * 2 + 3] = (byte)(this.GreenProperty.RegisterArray[i] >> 8);
                buff[i * 4 * 2 + 4] = (byte)this.BlueProperty.RegisterArray[i];
                buff[i * 4 * 2 + 5] = (byte)(this.BlueProperty.RegisterArray[i] >> 8);
                buff[i * 4 * 2 + 6] = (byte)this.VRedProperty.RegisterArray[i];
                buff[i * 4 * 2 + 7] = (byte)(this.VRedProperty.RegisterArray[i] >> 8);
            }

            // Bad-point entry k takes an 8-byte slot at 768 + k × 8, with Red, Green and Blue
            // words at offsets 0, 2 and 4, low byte first. Offsets 6 to 7 of each slot are not
            // written here, so they stay 0.
            buff[768 + 0] = (byte)this.RedProperty.BadPointRegValue[0];
            buff[768 + 1] = (byte)(this.RedProperty.BadPointRegValue[0] >> 8);
            buff[768 + 2] = (byte)this.GreenProperty.BadPointRegValue[0];
            buff[768 + 3] = (byte)(this.GreenProperty.BadPointRegValue[0] >> 8);
            buff[768 + 4] = (byte)this.BlueProperty.BadPointRegValue[0];
            buff[768 + 5] = (byte)(this.BlueProperty.BadPointRegValue[0] >> 8);
            buff[768 + 8] = (byte)this.RedProperty.BadPointRegValue[1];
            buff[768 + 9] = (byte)(this.RedProperty.BadPointRegValue[1] >> 8);
            buff[768 + 10] = (byte)this.GreenProperty.BadPointRegValue[1];
            buff[768 + 11] = (byte)(this.GreenProperty.BadPointRegValue[1] >> 8);
            buff[768 + 12] = (byte)this.BlueProperty.BadPointRegValue[1];
            buff[768 + 13] = (byte)(this.BlueProperty.BadPointRegValue[1] >> 8);
            buff[768 + 16] = (byte)this.RedProperty.BadPointRegValue[2];
            buff[768 + 17] = (byte)(this.RedProperty.BadPointRegValue[2] >> 8);
            buff[768 + 18] = (byte)this.GreenProperty.BadPointRegValue[2];
            buff[768 + 19] = (byte)(this.GreenProperty.BadPointRegValue[2] >> 8);
            buff[768 + 20] = (byte)this.BlueProperty.BadPointRegValue[2];
            buff[768 + 21] = (byte)(this.BlueProperty.BadPointRegValue[2] >> 8);


            return buff;
        }

        /// <summary>
        /// 从下载数据格式中解析数据
        /// </summary>
        /// <param name="data">数据内容</param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Rejects null or anything shorter than 792 bytes before any bank is touched, so a
            // failed call changes nothing. Longer arrays are accepted, and bytes past 791 are
            // ignored.
            if (data == null || data.Length < SpecialDataLen)
                return false;

            for (int i = 0; i < REG_LENGTH; i++)
            {

                // Rebuilds each word from the same layout GetSpecialGroupBytes uses: the even byte
                // is the low half, and the next byte is shifted up by 8. For example, bytes 0x34
                // and 0x12 give 0x1234.
                this.RedProperty.RegisterArray[i] = (ushort)(data[i * 4 * 2 + 0] | (data[i * 4 * 2 + 1] << 8));
                this.GreenProperty.RegisterArray[i] = (ushort)(data[i * 4 * 2 + 2] | (data[i * 4 * 2 + 3] << 8));
                this.BlueProperty.RegisterArray[i] = (ushort)(data[i * 4 * 2 + 4] | (data[i * 4 * 2 + 5] << 8));
                this.VRedProperty.RegisterArray[i] = (ushort)(data[i * 4 * 2 + 6] | (data[i * 4 * 2 + 7] << 8));
            }

            // Reads all four words of each 8-byte bad-point slot, including the VRed word at
            // offsets 6 to 7.
            this.RedProperty.BadPointRegValue[0] = (ushort)(data[768 + 0] | (data[768 + 1] << 8));
            this.GreenProperty.BadPointRegValue[0] = (ushort)(data[768 + 2] | (data[768 + 3] << 8));
            this.BlueProperty.BadPointRegValue[0] = (ushort)(data[768 + 4] | (data[768 + 5] << 8));
            this.VRedProperty.BadPointRegValue[0] = (ushort)(data[768 + 6] | (data[768 + 7] << 8));
            this.RedProperty.BadPointRegValue[1] = (ushort)(data[768 + 8] | (data[768 + 9] << 8));
            this.GreenProperty.BadPointRegValue[1] = (ushort)(data[768 + 10] | (data[768 + 11] << 8));
            this.BlueProperty.BadPointRegValue[1] = (ushort)(data[768 + 12] | (data[768 + 13] << 8));
            this.VRedProperty.BadPointRegValue[1] = (ushort)(data[768 + 14] | (data[768 + 15] << 8));
            this.RedProperty.BadPointRegValue[2] = (ushort)(data[768 + 16] | (data[768 + 17] << 8));
            this.GreenProperty.BadPointRegValue[2] = (ushort)(data[768 + 18] | (data[768 + 19] << 8));
            this.BlueProperty.BadPointRegValue[2] = (ushort)(data[768 + 20] | (data[768 + 21] << 8));
            this.VRedProperty.BadPointRegValue[2] = (ushort)(data[768 + 22] | (data[768 + 23] << 8));

            return true;
        }

        /// <summary>
        /// 获取指定行的16进制格式数据
        /// </summary>
        /// <param name="index">行号</param>
        /// <returns>RGB的顺序</returns>
        public byte[] GetGroupBytes(int index)
        {
            // Returns only the Red, Green and Blue words of one register, six bytes low byte
            // first, with VRed left out. The index is used directly on each RegisterArray with no
            // range check of its own.
            byte[] buff = new byte[6];

            buff[0] = (byte)this.RedProperty.RegisterArray[index];
            buff[1] = (byte)(this.RedProperty.RegisterArray[index] >> 8);
            buff[2] = (byte)this.GreenProperty.RegisterArray[index];
            buff[3] = (byte)(this.GreenProperty.RegisterArray[index] >> 8);
            buff[4] = (byte)this.BlueProperty.RegisterArray[index];
            buff[5] = (byte)(this.BlueProperty.RegisterArray[index] >> 8);

            return buff;
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Loads fixed default words into registers 0 to 39 of the Red, Green and Blue banks.
            // VRedProperty is not written here, so it keeps whatever it held before the call.
            this.RedProperty.RegisterArray[0] = 0x0000;
            this.RedProperty.RegisterArray[1] = 0x0013;
            this.RedProperty.RegisterArray[2] = 0xff00;
            this.RedProperty.RegisterArray[3] = 0x0000;
            this.RedProperty.RegisterArray[4] = 0x0000;
            this.RedProperty.RegisterArray[5] = 0x0004;
            this.RedProperty.RegisterArray[6] = 0xD801;
            this.RedProperty.RegisterArray[7] = 0x1080;
            this.RedProperty.RegisterArray[8] = 0x2420;
            this.RedProperty.RegisterArray[9] = 0x1080;
            this.RedProperty.RegisterArray[10] = 0x2420;
            this.RedProperty.RegisterArray[11] = 0x1080;
            this.RedProperty.RegisterArray[12] = 0x2420;
            this.RedProperty.RegisterArray[13] = 0x7101;
            this.RedProperty.RegisterArray[14] = 0xf719;
            this.RedProperty.RegisterArray[15] = 0x7D31;
            this.RedProperty.RegisterArray[16] = 0x8142;
            this.RedProperty.RegisterArray[17] = 0x075A;
            this.RedProperty.RegisterArray[18] = 0x8D72;
            this.RedProperty.RegisterArray[19] = 0x9183;
            this.RedProperty.RegisterArray[20] = 0x179B;
            this.RedProperty.RegisterArray[21] = 0x9DB3;
            this.RedProperty.RegisterArray[22] = 0x0000;//内部Clock驱动使能,补线模式
            this.RedProperty.RegisterArray[23] = 0x0036;
            this.RedProperty.RegisterArray[24] = 0x0000;
            this.RedProperty.RegisterArray[25] = 0x0000;
            this.RedProperty.RegisterArray[26] = 0x0000;
            this.RedProperty.RegisterArray[27] = 0x0000;
            this.RedProperty.RegisterArray[28] = 0x0000;
            this.RedProperty.RegisterArray[29] = 0xFFC0;
            this.RedProperty.RegisterArray[30] = 0x0000;
            this.RedProperty.RegisterArray[31] = 0x0000;
            this.RedProperty.RegisterArray[32] = 0x0000;
            this.RedProperty.RegisterArray[33] = 0x0420;
            this.RedProperty.RegisterArray[34] = 0x0000;
            this.RedProperty.RegisterArray[35] = 0x0000;
            this.RedProperty.RegisterArray[36] = 0x0000;
            this.RedProperty.RegisterArray[37] = 0x0000;
            this.RedProperty.RegisterArray[38] = 0x0000;
            this.RedProperty.RegisterArray[39] = 0x0000;

            // Green bank defaults. Register 1 is among them, which sets ScanType,
            // LineBlankToStrength and the LineBlankLevel flag all at once.
            this.GreenProperty.RegisterArray[0] = 0x0080;
            this.GreenProperty.RegisterArray[1] = 0x30C0;
            this.GreenProperty.RegisterArray[2] = 0x0000;
            this.GreenProperty.RegisterArray[3] = 0x0800;
            this.GreenProperty.RegisterArray[4] = 0x0000;
            this.GreenProperty.RegisterArray[5] = 0x0015;
            this.GreenProperty.RegisterArray[6] = 0x0006;
            this.GreenProperty.RegisterArray[7] = 0x1000;
            this.GreenProperty.RegisterArray[8] = 0x0041;
            this.GreenProperty.RegisterArray[9] = 0x1000;
            this.GreenProperty.RegisterArray[10] = 0x0041;
            this.GreenProperty.RegisterArray[11] = 0x1000;
            this.GreenProperty.RegisterArray[12] = 0x0041;
            this.GreenProperty.RegisterArray[13] = 0x0D28;
            this.GreenProperty.RegisterArray[14] = 0x2589;
            this.GreenProperty.RegisterArray[15] = 0x00EB;
            this.GreenProperty.RegisterArray[16] = 0x4E2C;
            this.GreenProperty.RegisterArray[17] = 0x668E;
            this.GreenProperty.RegisterArray[18] = 0x00EF;
            this.GreenProperty.RegisterArray[19] = 0x8F30;
            this.GreenProperty.RegisterArray[20] = 0xA792;
            this.GreenProperty.RegisterArray[21] = 0x00F3;
            this.GreenProperty.RegisterArray[22] = 0x9463;        //内部Clock驱动使能,补线模式
            this.GreenProperty.RegisterArray[23] = 0x0000;
            this.GreenProperty.RegisterArray[24] = 0x1000;
            this.GreenProperty.RegisterArray[25] = 0x0000;
            this.GreenProperty.RegisterArray[26] = 0x0000;
            this.GreenProperty.RegisterArray[27] = 0x0000;
            this.GreenProperty.RegisterArray[28] = 0x0000;
            this.GreenProperty.RegisterArray[29] = 0x0800;
            this.GreenProperty.RegisterArray[30] = 0x0000;
            this.GreenProperty.RegisterArray[31] = 0x0000;
            this.GreenProperty.RegisterArray[32] = 0x0000;
            this.GreenProperty.RegisterArray[33] = 0x0000;
            this.GreenProperty.RegisterArray[34] = 0x0000;
            this.GreenProperty.RegisterArray[35] = 0x0000;
            this.GreenProperty.RegisterArray[36] = 0x0000;
            this.GreenProperty.RegisterArray[37] = 0x0000;
            this.GreenProperty.RegisterArray[38] = 0x0000;
            this.GreenProperty.RegisterArray[39] = 0x0000;

            // Blue bank defaults. Register 0 among them sets GrayDepth, PartNumPerRef and
            // GradualTransitionOptimization together.
            this.BlueProperty.RegisterArray[0] = 0x1000;
            this.BlueProperty.RegisterArray[1] = 0x1000;
            this.BlueProperty.RegisterArray[2] = 0x0000;
            this.BlueProperty.RegisterArray[3] = 0x0000;
            this.BlueProperty.RegisterArray[4] = 0x0000;
            this.BlueProperty.RegisterArray[5] = 0x0000;
            this.BlueProperty.RegisterArray[6] = 0x0000;
            this.BlueProperty.RegisterArray[7] = 0x1004;
            this.BlueProperty.RegisterArray[8] = 0x0000;
            this.BlueProperty.RegisterArray[9] = 0x1004;
            this.BlueProperty.RegisterArray[10] = 0x0000;
            this.BlueProperty.RegisterArray[11] = 0x1004;
            this.BlueProperty.RegisterArray[12] = 0x0000;
            this.BlueProperty.RegisterArray[13] = 0x5934;
            this.BlueProperty.RegisterArray[14] = 0xBABA;
            this.BlueProperty.RegisterArray[15] = 0x0000;
            this.BlueProperty.RegisterArray[16] = 0x5D44;
            this.BlueProperty.RegisterArray[17] = 0xBECA;
            this.BlueProperty.RegisterArray[18] = 0x0000;
            this.BlueProperty.RegisterArray[19] = 0x6154;
            this.BlueProperty.RegisterArray[20] = 0xC2DA;
            this.BlueProperty.RegisterArray[21] = 0x0000;
            this.BlueProperty.RegisterArray[22] = 0x4025;     //内部Clock驱动使能
            this.BlueProperty.RegisterArray[23] = 0x0000;
            this.BlueProperty.RegisterArray[24] = 0x0020;
            this.BlueProperty.RegisterArray[25] = 0x0000;
            this.BlueProperty.RegisterArray[26] = 0x0000;
            this.BlueProperty.RegisterArray[27] = 0x0000;
            this.BlueProperty.RegisterArray[28] = 0x0000;
            this.BlueProperty.RegisterArray[29] = 0x0040;
            this.BlueProperty.RegisterArray[30] = 0x0000;
            this.BlueProperty.RegisterArray[31] = 0x0000;
            this.BlueProperty.RegisterArray[32] = 0x0000;
            this.BlueProperty.RegisterArray[33] = 0x0000;
            this.BlueProperty.RegisterArray[34] = 0x0000;
            this.BlueProperty.RegisterArray[35] = 0x0000;
            this.BlueProperty.RegisterArray[36] = 0x0000;
            this.BlueProperty.RegisterArray[37] = 0x0000;
            this.BlueProperty.RegisterArray[38] = 0x0000;
            this.BlueProperty.RegisterArray[39] = 0x0000;

            //坏点LED补偿相关
            this.RedProperty.BadPointRegValue[0] = (ushort)(this.RedProperty.RegisterArray[24] & 0xc0);
            // The bad-point words are computed after the register defaults because several of them
            // are derived from register 24 of each bank. Moving them earlier would make them
            // depend on the register 24 values from before this call. With the defaults above, Red
            // register 24 is 0, so the masked Red word just above is 0.
            this.RedProperty.BadPointRegValue[1] = 0x0000;
            // Bits 8, 14 and 15 set together give 0xC100.
            this.RedProperty.BadPointRegValue[2] = 1 << 8 | 1 << 14 | 1 << 15;
            // Keeps the high byte of Green register 24. The default 0x1000 yields 0x1000.
            this.GreenProperty.BadPointRegValue[0] = (ushort)(this.GreenProperty.RegisterArray[24] & 0xFF00);
            this.GreenProperty.BadPointRegValue[1] = 0x0000;
            this.GreenProperty.BadPointRegValue[2] = 0x0000;
            // Takes the low byte of Blue register 24, clears bit 6 with 0xbf, adds 0x40 and then
            // adds bit 15. The default 0x0020 gives 0x20 + 0x40 = 0x60, and adding bit 15 gives
            // 0x8060.
            this.BlueProperty.BadPointRegValue[0] = (ushort)((1 << 15) + ((this.BlueProperty.RegisterArray[24] & 0xff & 0xbf) + 0x40));
            this.BlueProperty.BadPointRegValue[1] = 0x1000;
            this.BlueProperty.BadPointRegValue[2] = 0x0000;
        }

        #endregion
    }
}
