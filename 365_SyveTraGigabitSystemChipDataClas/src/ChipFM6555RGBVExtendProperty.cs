/*
 * Holds the register image of an FM6555RGBV driver chip as four per-channel register sets: red,
 * green, blue and a fourth set named VRed. Each set holds 16-bit registers indexed 0 to 47, and
 * the class exposes selected bit fields of them as simple properties. The shared properties read
 * from the red set and write the same field into red, green and blue, so those three stay in step;
 * VRed is touched only by IsAdvancedMode, the gain value, the group block and CopyTo. The whole
 * image packs into a 384-byte block of eight bytes per register index, which is also the payload
 * of the gain send and read commands. ToArray and FromArray move a few timing bytes between a
 * buffer of at least 256 bytes and a ScanBoardProperty. The class is exported through MEF as a
 * ChipBaseExtendPropey.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// xml文件中是类的全名，包括命名空间
    /// </summary>
    [Export(typeof(Common.ChipBaseExtendPropey))]
    public class ChipFM6555RGBVExtendProperty : Common.ChipBaseExtendPropey, ISpecialGroupRegistor,ICurrentGainChip
    {

        #region 参数
        /// <summary>
        /// Sets the loop bound and block size for the special group: 48 registers times 8 bytes is
        /// 384. Every channel's RegisterArray must hold at least this many entries, since the code
        /// indexes up to 47.
        /// </summary>
        public readonly int REG_LENGTH = 48;//寄存器数量
        public ChipFM6555ExtendProperty RedProperty = new ChipFM6555ExtendProperty();
        public ChipFM6555ExtendProperty GreenProperty = new ChipFM6555ExtendProperty();
        public ChipFM6555ExtendProperty BlueProperty = new ChipFM6555ExtendProperty();
        /// <summary>
        /// Fourth register set. The shared properties below do not write it, so its registers
        /// change only through IsAdvancedMode, VRedGain, FromSpecialGroupBytes or CopyTo.
        /// </summary>
        public ChipFM6555ExtendProperty VRedProperty = new ChipFM6555ExtendProperty();

        #endregion

        /// <summary>
        /// The constructor sets the chip type and builds the gain table at once. GetDefaultGain and
        /// GetStepCurrentGain index that table without a null check, so it must exist before either
        /// is called.
        /// </summary>
        public ChipFM6555RGBVExtendProperty()
        {
            base.ChipType = Common.ChipType.FM6555RGBV;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region 简化属性
        #region 共有属性

        /// <summary>
        /// 消隐位数
        /// 0b00:消隐2bit,0b01:消隐4bit,0b10:消隐6bit,0b11:消隐8bit
        /// </summary>
        [XmlIgnore]
        public byte LowAshUniformity
        {
            get
            {
                // Reads the two-bit field at bits 7 to 6 of register 16 from the red set only.
                // With the default 0x1082, the low byte 0x82 gives 0b10 here.
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[16], 7, 6);
            }
            set
            {
                // The same field is written into red, green and blue so that a later read from red
                // alone matches all three. VRed is not written.
                this.RedProperty.RegisterArray[16] =
                    UShortOperation.SetBitsValue(RedProperty.RegisterArray[16], 7, 6, value);
                this.GreenProperty.RegisterArray[16] =
                    UShortOperation.SetBitsValue(GreenProperty.RegisterArray[16], 7, 6, value); ;
                this.BlueProperty.RegisterArray[16] =
                    UShortOperation.SetBitsValue(BlueProperty.RegisterArray[16], 7, 6, value); ;              
            }
        }

        /// <summary>
        /// 低灰耦合增强模式
        /// </summary>
        [XmlIgnore]
        public bool CoupledEnhancedModeEn
        {
            get
            {
                // Bit 6 of register 32, read from red. The defaults differ by channel (0x2008 for
                // red and green, 0x2010 for blue), but the setter forces one value into all three.
                return UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[32], 6, 6) > 0;
            }
            set
            {
                this.RedProperty.RegisterArray[32] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[32], 6, 6, (ushort)(value ? 1 : 0));
                this.GreenProperty.RegisterArray[32] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[32], 6, 6, (ushort)(value ? 1 : 0));
                this.BlueProperty.RegisterArray[32] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[32], 6, 6, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 消灯
        /// </summary>
        [XmlIgnore]
        public bool FailureLEDElimination
        {
            get
            {
                // Bit 1 of register 22 in the red set; any nonzero field reads as true.
                return UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[22], 1, 1) > 0; ;
            }
            set
            {
                this.RedProperty.RegisterArray[22] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[22], 1, 1, (ushort)(value ? 1 : 0));
                this.GreenProperty.RegisterArray[22] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[22], 1, 1, (ushort)(value ? 1 : 0));
                this.BlueProperty.RegisterArray[22] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[22], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 扫描数(扫描周期)
        /// </summary>
        [XmlIgnore]
        public byte ScanCount
        {
            get
            {
                // The six-bit field holds the count minus one, so a field of 31 (default 0x021F)
                // reads as 32 and the largest field, 63, reads as 64.
                return (byte)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[2], 5, 0) + 1);
            }
            set
            {
                // Stores value - 1 to match the getter: setting 32 writes 31. No lower bound is
                // applied here, so callers should pass at least 1.
                this.RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[2], 5, 0, (ushort)(value - 1));
                this.GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[2], 5, 0, (ushort)(value - 1));
                this.BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[2], 5, 0, (ushort)(value - 1));
            }
        }
        /// <summary>
        /// GCLK数
        /// </summary>
        [XmlIgnore]
        public ushort GclkNum
        {
            get
            {
                // Only register 7 is read; its eight-bit field holds the count divided by 4. The
                // default field 0x20 = 32 reads as 128.
                return (ushort)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[7], 7, 0) * 4);
            }
            set
            {
                // Registers 8 and 7 both receive value / 4, truncated. 1023 and 1020 both store
                // 255 and read back as 1020, so only multiples of 4 round-trip exactly.
                this.RedProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[8], 7, 0, (ushort)(value / 4));
                this.RedProperty.RegisterArray[7] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[7], 7, 0, (ushort)(value / 4));

                this.GreenProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[8], 7, 0, (ushort)(value / 4));
                this.GreenProperty.RegisterArray[7] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[7], 7, 0, (ushort)(value / 4));
                this.BlueProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[8], 7, 0, (ushort)(value / 4));
                this.BlueProperty.RegisterArray[7] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[7], 7, 0, (ushort)(value / 4));

            }
        }
        /// <summary>
        /// Refresh rate number in one VS 
        /// </summary>
        [XmlIgnore]
        public ushort RefNumPerVs
        {
            get
            {
                // The seven-bit field holds the rate minus one, so field 31 (default 0x031F) reads
                // as 32 and field 127 reads as 128.
                return (ushort)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[3], 6, 0) + 1);
            }
            set
            {
                // Caps the value at 128, the most the seven-bit field can hold after subtracting
                // one. Setting 200 stores 127, which reads back as 128.
                ushort v = value > 128 ? (ushort)128 : value;
                this.RedProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[3], 6, 0, (ushort)(v - 1));
                this.GreenProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[3], 6, 0, (ushort)(v - 1));
                this.BlueProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[3], 6, 0, (ushort)(v - 1));
            }
        }

        /// <summary>
        /// 子场
        /// </summary>
        [XmlIgnore]
        public byte SubField
        {
            get
            {
                // Derived from GclkNum rather than stored separately: the default GclkNum 128
                // gives 1024 / 128 = 8 sub-fields.
                return GclkNumToSubFiled(this.GclkNum);
            }
            set
            {
                // Writes through GclkNum, so the value is quantised twice. Setting 10 gives 1024 /
                // 10 = 102, stored as 25, read back as 100, and 1024 / 100 = 10 again. Setting 64
                // gives 16, stored as 4, and the getter returns 32 for any count below 32.
                GclkNum = SubFiledToGclkNum(value);
            }
        }

        /// <summary>
        /// GCLK频率P
        /// </summary>
        [XmlIgnore]
        public byte GclkFreqP
        {
            get
            {
                // Five-bit field, bits 4 to 0 of register 5, returned as stored with no offset.
                return (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[5], 4, 0);
            }
            set
            {
                this.RedProperty.RegisterArray[5] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[5], 4, 0, value);
                this.GreenProperty.RegisterArray[5] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[5], 4, 0, value);
                this.BlueProperty.RegisterArray[5] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[5], 4, 0, value);
            }
        }

        /// <summary>
        /// GCLK频率M,不能为0
        /// </summary>
        [XmlIgnore]
        public byte GclkFreqM
        {
            get
            {
                // Five-bit field, bits 4 to 0 of register 4, read from red only. Red defaults to 2
                // while green and blue default to 3, so the getter reports 2 until a set unifies
                // them.
                byte val = (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[4], 4, 0);
                // A stored zero is reported as 1, so readers never see 0. The setter still writes
                // the raw value, so setting 0 stores 0 and then reads as 1.
                if (val <= 0)
                    val = 1;
                return val;
            }
            set
            {
                this.RedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[4], 4, 0, value);
                this.GreenProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[4], 4, 0, value);
                this.BlueProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[4], 4, 0, value);
            }
        }

        /// <summary>
        /// GCLK频率N
        /// </summary>
        [XmlIgnore]
        public byte GclkFreqN
        {
            get
            {
                // The two-bit field goes through RegValueToGclkFreqN, so the reported N is 1, 2 or
                // 4, never the raw field.
                return RegValueToGclkFreqN((byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[6], 1, 0));
            }
            set
            {
                // The value is converted per channel with GclkFreqNToRegValue; setting 4 stores 3
                // and reads back as 4.
                this.RedProperty.RegisterArray[6] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[6], 1, 0, GclkFreqNToRegValue(value));
                this.GreenProperty.RegisterArray[6] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[6], 1, 0, GclkFreqNToRegValue(value));
                this.BlueProperty.RegisterArray[6] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[6], 1, 0, GclkFreqNToRegValue(value));
            }
        }

        /// <summary>
        /// Gclk频率N转寄存器的值
        /// </summary>
        /// <param name="gclkFreqN"></param>
        /// <returns></returns>
        byte GclkFreqNToRegValue(byte gclkFreqN)
        {
            // Maps N to the two-bit field: 1 and 2 map to themselves and anything else, including
            // 0 and 3, becomes 3. Setting 3 therefore reads back as 4.
            switch (gclkFreqN)
            {
                case 1:
                    return 1;
                case 2:
                    return 2;
                default:
                    return 3;
            }
        }
        /// <summary>
        /// 寄存器的值转Gclk频率N
        /// </summary>
        /// <param name="regVal"></param>
        /// <returns></returns>

        byte RegValueToGclkFreqN(byte regVal)
        {
            // Inverse mapping: field 3 gives 4 and field 2 gives 2. Field 1 and field 0 both give
            // 1.
            switch (regVal)
            {
                case 3: return 4;
                case 2: return 2;
                default: return 1;

            }
        }

     

        /// <summary>
        /// 黑场节能
        /// </summary>
        [XmlIgnore]
        public byte BlackScreenEnergySaving
        {
            get
            {
                // This reads 1 only when bits 4 and 2 are both set. Other bits in the byte, such
                // as the DisplayMode bit 3, do not affect it.
                if ((this.RedProperty.RegisterArray[19] & 0b00010100) == 0b00010100)
                    return 1;
                else
                    return 0;
            }
            set
            {
                // Any nonzero value collapses to level 1: setting 5 writes 1 into bits 2 and 4,
                // and the getter returns 1.
                byte bscLevel = 0;
                if (value > 0)
                    bscLevel = 1;//高亮节能

                // Bits 2 and 4 are set or cleared together in each colour channel so that the
                // getter's two-bit mask test holds.
                this.RedProperty.RegisterArray[19] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[19], 2, 2, bscLevel);
                this.RedProperty.RegisterArray[19] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[19], 4, 4, bscLevel);

                this.GreenProperty.RegisterArray[19] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[19], 2, 2, bscLevel);
                this.GreenProperty.RegisterArray[19] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[19], 4, 4, bscLevel);

                this.BlueProperty.RegisterArray[19] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[19], 2, 2, bscLevel);
                this.BlueProperty.RegisterArray[19] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[19], 4, 4, bscLevel);
            }
        }

        /// <summary>
        /// 显示模式:第三位
        /// </summary>
        [XmlIgnore]
        public byte DisplayMode
        {
            get
            {
                // Bit 3 of register 19 in red, sharing the register with the two energy-saving
                // bits. The single-bit writes in both setters leave the other property's bit as it
                // was.
                return (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[19], 3, 3); ;
            }
            set
            {
                this.RedProperty.RegisterArray[19] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[19], 3, 3, value);
                this.GreenProperty.RegisterArray[19] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[19], 3, 3, value);
                this.BlueProperty.RegisterArray[19] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[19], 3, 3, value);
            }
        }
        /// <summary>
        /// 进阶/传统模式：
        /// true:进阶模式 
        /// false:传统模式
        /// </summary>
        [XmlIgnore]
        public bool IsAdvancedMode
        {
            get
            {
                // Unlike the other shared properties, this lives only in the VRed set, at bit 0 of
                // register 0.
                return UShortOperation.GetBitsValue(this.VRedProperty.RegisterArray[0], 0, 0) == 1;
            }
            set
            {
                // Only VRed is written, so copying or loading the colour sets never changes this
                // mode.
                this.VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.VRedProperty.RegisterArray[0], 0, 0, (byte)(value ? 1 : 0));
            }
        }
        #endregion
        #endregion

        #region 基础信息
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
                return 0;
            }
        }


        /// <summary>
        /// Assigns all 48 registers of red, green and blue. The tables are not identical; for
        /// example, register 4 is 0x0402 in red and 0x0403 in green and blue, and registers 24, 25,
        /// 30, 31 and 32 also differ. VRed is not assigned here.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedProperty.RegisterArray[0] = 0x0055;
            RedProperty.RegisterArray[1] = 0x0155;
            RedProperty.RegisterArray[2] = 0x021F;
            RedProperty.RegisterArray[3] = 0x031F;
            RedProperty.RegisterArray[4] = 0x0402;
            RedProperty.RegisterArray[5] = 0x0507;
            RedProperty.RegisterArray[6] = 0x0602;
            RedProperty.RegisterArray[7] = 0x0720;
            RedProperty.RegisterArray[8] = 0x0820;
            RedProperty.RegisterArray[9] = 0x0908;
            RedProperty.RegisterArray[10] = 0x0A08;
            RedProperty.RegisterArray[11] = 0x0B00;
            RedProperty.RegisterArray[12] = 0x0C01;
            RedProperty.RegisterArray[13] = 0x0D01;
            RedProperty.RegisterArray[14] = 0x0E04;
            RedProperty.RegisterArray[15] = 0x0F01;
            RedProperty.RegisterArray[16] = 0x1082;
            RedProperty.RegisterArray[17] = 0x1121;
            RedProperty.RegisterArray[18] = 0x1201;
            RedProperty.RegisterArray[19] = 0x1300;
            RedProperty.RegisterArray[20] = 0x1400;
            RedProperty.RegisterArray[21] = 0x1500;
            RedProperty.RegisterArray[22] = 0x1600;
            RedProperty.RegisterArray[23] = 0x17F0;
            RedProperty.RegisterArray[24] = 0x181F;
            RedProperty.RegisterArray[25] = 0x1900;
            RedProperty.RegisterArray[26] = 0x1A1F;
            RedProperty.RegisterArray[27] = 0x1B10;
            RedProperty.RegisterArray[28] = 0x1CD0;
            RedProperty.RegisterArray[29] = 0x1D0A;
            RedProperty.RegisterArray[30] = 0x1E42;
            RedProperty.RegisterArray[31] = 0x1F04;
            RedProperty.RegisterArray[32] = 0x2008;
            RedProperty.RegisterArray[33] = 0x2101;
            RedProperty.RegisterArray[34] = 0x221C;
            RedProperty.RegisterArray[35] = 0x7000;
            RedProperty.RegisterArray[36] = 0x7100;
            RedProperty.RegisterArray[37] = 0x7200;
            RedProperty.RegisterArray[38] = 0x7300;
            RedProperty.RegisterArray[39] = 0x7400;
            RedProperty.RegisterArray[40] = 0xF000;
            RedProperty.RegisterArray[41] = 0xF100;
            RedProperty.RegisterArray[42] = 0xF200;
            RedProperty.RegisterArray[43] = 0xF300;
            RedProperty.RegisterArray[44] = 0xF400;
            RedProperty.RegisterArray[45] = 0xF500;
            RedProperty.RegisterArray[46] = 0x2300;
            RedProperty.RegisterArray[47] = 0x0000;

            GreenProperty.RegisterArray[0] = 0x0055;
            GreenProperty.RegisterArray[1] = 0x0155;
            GreenProperty.RegisterArray[2] = 0x021F;
            GreenProperty.RegisterArray[3] = 0x031F;
            GreenProperty.RegisterArray[4] = 0x0403;
            GreenProperty.RegisterArray[5] = 0x0507;
            GreenProperty.RegisterArray[6] = 0x0602;
            GreenProperty.RegisterArray[7] = 0x0720;
            GreenProperty.RegisterArray[8] = 0x0820;
            GreenProperty.RegisterArray[9] = 0x0908;
            GreenProperty.RegisterArray[10] = 0x0A08;
            GreenProperty.RegisterArray[11] = 0x0B00;
            GreenProperty.RegisterArray[12] = 0x0C08;
            GreenProperty.RegisterArray[13] = 0x0D01;
            GreenProperty.RegisterArray[14] = 0x0E04;
            GreenProperty.RegisterArray[15] = 0x0F01;
            GreenProperty.RegisterArray[16] = 0x1082;
            GreenProperty.RegisterArray[17] = 0x1121;
            GreenProperty.RegisterArray[18] = 0x1201;
            GreenProperty.RegisterArray[19] = 0x1300;
            GreenProperty.RegisterArray[20] = 0x1400;
            GreenProperty.RegisterArray[21] = 0x1500;
            GreenProperty.RegisterArray[22] = 0x1600;
            GreenProperty.RegisterArray[23] = 0x17F0;
            GreenProperty.RegisterArray[24] = 0x181F;
            GreenProperty.RegisterArray[25] = 0x1950;
            GreenProperty.RegisterArray[26] = 0x1A1F;
            GreenProperty.RegisterArray[27] = 0x1B10;
            GreenProperty.RegisterArray[28] = 0x1CD0;
            GreenProperty.RegisterArray[29] = 0x1D0A;
            GreenProperty.RegisterArray[30] = 0x1E46;
            GreenProperty.RegisterArray[31] = 0x1F20;
            GreenProperty.RegisterArray[32] = 0x2008;
            GreenProperty.RegisterArray[33] = 0x2101;
            GreenProperty.RegisterArray[34] = 0x221C;
            GreenProperty.RegisterArray[35] = 0x7000;
            GreenProperty.RegisterArray[36] = 0x7100;
            GreenProperty.RegisterArray[37] = 0x7200;
            GreenProperty.RegisterArray[38] = 0x7300;
            GreenProperty.RegisterArray[39] = 0x7400;
            GreenProperty.RegisterArray[40] = 0xF000;
            GreenProperty.RegisterArray[41] = 0xF100;
            GreenProperty.RegisterArray[42] = 0xF200;
            GreenProperty.RegisterArray[43] = 0xF300;
            GreenProperty.RegisterArray[44] = 0xF400;
            GreenProperty.RegisterArray[45] = 0xF500;
            GreenProperty.RegisterArray[46] = 0x2300;
            GreenProperty.RegisterArray[47] = 0x0000;

            BlueProperty.RegisterArray[0] = 0x0055;
            BlueProperty.RegisterArray[1] = 0x0155;
            BlueProperty.RegisterArray[2] = 0x021F;
            BlueProperty.RegisterArray[3] = 0x031F;
            BlueProperty.RegisterArray[4] = 0x0403;
            BlueProperty.RegisterArray[5] = 0x0507;
            BlueProperty.RegisterArray[6] = 0x0602;
            BlueProperty.RegisterArray[7] = 0x0720;
            BlueProperty.RegisterArray[8] = 0x0820;
            BlueProperty.RegisterArray[9] = 0x0908;
            BlueProperty.RegisterArray[10] = 0x0A08;
            BlueProperty.RegisterArray[11] = 0x0B00;
            BlueProperty.RegisterArray[12] = 0x0C08;
            BlueProperty.RegisterArray[13] = 0x0D01;
            BlueProperty.RegisterArray[14] = 0x0E04;
            BlueProperty.RegisterArray[15] = 0x0F01;
            BlueProperty.RegisterArray[16] = 0x1082;
            BlueProperty.RegisterArray[17] = 0x1121;
            BlueProperty.RegisterArray[18] = 0x1201;
            BlueProperty.RegisterArray[19] = 0x1300;
            BlueProperty.RegisterArray[20] = 0x1400;
            BlueProperty.RegisterArray[21] = 0x1500;
            BlueProperty.RegisterArray[22] = 0x1600;
            BlueProperty.RegisterArray[23] = 0x17F0;
            BlueProperty.RegisterArray[24] = 0x182F;
            BlueProperty.RegisterArray[25] = 0x1900;
            BlueProperty.RegisterArray[26] = 0x1A1F;
            BlueProperty.RegisterArray[27] = 0x1B10;
            BlueProperty.RegisterArray[28] = 0x1CD0;
            BlueProperty.RegisterArray[29] = 0x1D0A;
            BlueProperty.RegisterArray[30] = 0x1E48;
            BlueProperty.RegisterArray[31] = 0x1F20;
            BlueProperty.RegisterArray[32] = 0x2010;
            BlueProperty.RegisterArray[33] = 0x2101;
            BlueProperty.RegisterArray[34] = 0x221C;
            BlueProperty.RegisterArray[35] = 0x7000;
            BlueProperty.RegisterArray[36] = 0x7100;
            BlueProperty.RegisterArray[37] = 0x7200;
            BlueProperty.RegisterArray[38] = 0x7300;
            BlueProperty.RegisterArray[39] = 0x7400;
            BlueProperty.RegisterArray[40] = 0xF000;
            BlueProperty.RegisterArray[41] = 0xF100;
            BlueProperty.RegisterArray[42] = 0xF200;
            BlueProperty.RegisterArray[43] = 0xF300;
            BlueProperty.RegisterArray[44] = 0xF400;
            BlueProperty.RegisterArray[45] = 0xF500;
            BlueProperty.RegisterArray[46] = 0x2300;
            BlueProperty.RegisterArray[47] = 0x0000;
        }


        public override bool ToArray(Common.ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Every index written below is under 256, so this length check covers all of them. A
            // short or null buffer returns false and the buffer is left unchanged.
            if (data == null || data.Length < 256)
                return false;
            //三原色和V的reg[35]值一样，所以直接取这路的值赋值字节流
            data[35] = 0x23;
            //R路参数在负载值和GRB一致，所以可以使用任意一路的值设置，bl
            //GRB路参数不一样，需要每一路都设置，又因为R相等，故这里用红光的值
            //bit7~0:子场数，CP和CM之间的数值
            data[59] = (byte)(scanProperty.SubFields);
            //bit18~16:GCLK频率设定P 0b000:16	0b001:17 0b010:18 0b011:19 0b100:20 0b101:21 0b110:22 0b111:23
            //IIC非模块映射：FM6555可能不会用组参数方式写，暂时使用常规的IIC格式方式下发参数
            //设置GclkP
            data[60] = GclkFreqP;
            // Values come from this object's red registers through the properties, not from
            // scanProperty. A stored M of 0 is sent as 1 because of the getter.
            data[61] = GclkFreqM;
            //bit31~30:GCLK频率设定N
            data[62] = GclkFreqN;
            //实际IC的伽马计算公式是8次曲线运算
            data[93] = (byte)scanProperty.MaxGammaValue;//red
            // The gamma value goes out little-endian: low byte at 93, high byte at 94.
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            //BCt为下发的数据，B_CThior中，每个级别数据有效位数是8bit，计算公式是：
            //	B_CThior[k] = Clamp(((((((((Gmax[i] * BCt) >> 7) * BCt) >> 7) * BCt) >> 7) * BCt) >> 7)
            //					, 0, 255);
            //	B_CTlow[k] = Clamp(((((((((Gmax[i] * (256 - 2 * BCt)) >> 8) * BCt) >> 7) * BCt) >> 7) * B_Cthior[k]) >> 7)
            //					, 0, 255);
            //实际取高4bit，获取方式为：((B_CThior[k] >> 4) + (B_CTlow[k] >> 4) + 1) >> 1;
            //以此8bit数据根据对应的权值求和后得到12bit的数据GammaData[12]，
            //权值储存在B_W[12][8]中，再输出该数值至DA，

            // gamma参数
            int paraIndex = 141;//第141-147
            // i takes 0, 2 and 4, so the three pairs land at 141/142, 143/144 and 145/146. The
            // same pattern holds for the two loops below.
            for (int i = 0; i < 6; i += 2)//3*gamma=0
            {
                data[paraIndex + i] = 0xAA;
                data[paraIndex + i + 1] = 0x00;
            }

            // Pairs land at 234 to 239, each set to 0xAA then 0x01.
            paraIndex = 234;//第234-240
            for (int i = 0; i < 6; i += 2)//12bit 偏置
            {
                data[paraIndex + i] = 0xAA;
                data[paraIndex + i + 1] = 0x01;
            }
            // Pairs land at 245 to 250, each set to 0x55 then 0x00.
            paraIndex = 245;//第245-251
            for (int i = 0; i < 6; i += 2)//12bit 增益
            {
                data[paraIndex + i] = 0x55;
                data[paraIndex + i + 1] = 0x00;
            }

            // Bytes not named above are left as the caller supplied them.
            return true;
        }

        public override bool FromArray(byte[] data, ref Common.ScanBoardProperty scanProperty)
        {
            // FromArray fills scanProperty only; it does not write any register of this object, so
            // the chip properties keep their current values.
            if (data == null || data.Length < 256)
                return false;
            //bit7~0:子场数，CP和CM之间的数值
            scanProperty.SubFields = data[59];
            //bit18~16:GCLK频率设定P 0b000:16	0b001:17 0b010:18 0b011:19 0b100:20 0b101:21 0b110:22 0b111:23 
            scanProperty.GclkFreqP = data[60];
            //GCLK频率设定M，0x00：1	0x01：2	0x02：3 0x03：4	0x04：5	……	0x0F：16
            scanProperty.GclkFreqM = data[61];
            //bit31~30:GCLK频率设定N   GCLK频率=20/(N+3)xM
            scanProperty.GclkFreqN = data[62];
            return true;
        }
        #endregion

        #region 系统多态
        /// <summary>
        /// Null or a different type returns false before anything is written. Otherwise the
        /// target's shared fields are set through its own setters, then each channel's registers
        /// are copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is ChipFM6555RGBVExtendProperty))
                return false;
            ChipFM6555RGBVExtendProperty property = (ChipFM6555RGBVExtendProperty)obj;
            property.FailureLEDElimination = this.FailureLEDElimination;
            property.ScanCount = this.ScanCount;
            property.GclkNum = this.GclkNum;
            property.GclkFreqP = this.GclkFreqP;
            property.GclkFreqM = this.GclkFreqM;
            property.GclkFreqN = this.GclkFreqN;
            property.RefNumPerVs = this.RefNumPerVs;
            // Setting SubField after GclkNum derives GclkNum again from it. A source GclkNum of
            // 100 gives SubField 10, which gives 102, stored as 25 and read as 100, so the value
            // stays the same.
            property.SubField = this.SubField;
            property.BlackScreenEnergySaving = this.BlackScreenEnergySaving;
            property.DisplayMode = this.DisplayMode;
            property.IsAdvancedMode = this.IsAdvancedMode;
            bool b = true;
            if (!RedProperty.CopyTo(property.RedProperty))
                b = false;
            if (!GreenProperty.CopyTo(property.GreenProperty))
                b = false;
            if (!BlueProperty.CopyTo(property.BlueProperty))
                b = false;
            if (!VRedProperty.CopyTo(property.VRedProperty))
                b = false;
            // The result reported is base.CopyTo's, after all four channel copies have run.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// The new instance builds its own gain table in its constructor before CopyTo fills the
        /// registers. Null is returned only when CopyTo reports false.
        /// </summary>
        public override object Clone()
        {
            ChipFM6555RGBVExtendProperty property = new ChipFM6555RGBVExtendProperty();
            if (CopyTo(property))
                return property;
            return null;
        }
        #endregion

        #region 亮度调芯(特殊组参数)
        #region ISpecialGroupRegistor 成员

        /// <summary>
        /// 每个灯的特殊组数据大小(字节)
        /// </summary>
        [XmlIgnore]
        public int SpecialDataLen
        {
            get
            {
                // 48 registers times 8 bytes (two per channel for four channels) gives 384.
                return REG_LENGTH * 8;
            }
        }

        [XmlIgnore]
        /// <summary>
        /// 特殊寄存器地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                // The send and read commands below use high half 0x1B00 with low half 0, which
                // together form this same 32-bit value.
                return 0x1B000000;
            }
        }
        /// <summary>
        /// 根据寄存器获取字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // The layout is interleaved by register index: for index i, bytes i*8 to i*8+7 hold
            // red, green, blue and VRed, each low byte first. Red register 2 at its default 0x021F
            // becomes byte 16 = 0x1F and byte 17 = 0x02.
            byte[] temp = new byte[REG_LENGTH * 8];//48*8
            for (int i = 0; i < REG_LENGTH; i++)
            {
                temp[i * 8] = (byte)RedProperty.RegisterArray[i];
                temp[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);

                temp[i * 8 + 2] = (byte)GreenProperty.RegisterArray[i];
                temp[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);

                temp[i * 8 + 4] = (byte)BlueProperty.RegisterArray[i];
                temp[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                temp[i * 8 + 6] = (byte)VRedProperty.RegisterArray[i];
                temp[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }
            return temp;
        }
        /// <summary>
        /// 根据字节数组更新寄存器的值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Arrays shorter than 384 bytes are rejected before any register changes. Longer
            // arrays are accepted, and only the first 384 bytes are read.
            if (data == null || data.Length < REG_LENGTH * 8)
                return false;
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // This reverses GetSpecialGroupBytes: bytes 16 = 0x1F and 17 = 0x02 rebuild red
                // register 2 as 0x021F.
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegisterArray[i]= (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }
        #endregion
        #endregion

        #region 系统电流调芯接口
        /// <summary>
        /// Only stored and returned through GainMappingScale; no calculation in this class reads
        /// it.
        /// </summary>
        private int _gainMappingScale = 0;
        /// <summary>
        /// Built once by the constructor. Replacing it through CurrentGainStepInfo changes what the
        /// lookup methods below return.
        /// </summary>
        private Common.CurrentGainStepInfo _currentGainStepInfo = null;
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }
            set
            {
                // The int is cast to ushort without a range check, so negative or oversized values
                // wrap under default unchecked arithmetic: -1 becomes 65535.
                RedProperty.CurrentGain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.CurrentGain;
            }
            set
            {
                GreenProperty.CurrentGain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.CurrentGain;
            }
            set
            {
                BlueProperty.CurrentGain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.CurrentGain;
            }
            set
            {
                VRedProperty.CurrentGain = (ushort)value;
            }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // The send command carries the full 384-byte block of all 48 registers, not only the
            // gain fields.
            get
            {
                return true;
            }
        }

        [XmlIgnore]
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

        [XmlIgnore]
        public Common.CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // The getter returns the table in use, which the methods below also read through
                // _currentGainStepInfo.
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }
        /// <summary>
        /// 创建系统电流步进信息
        /// </summary>
        /// <returns></returns>
        Common.CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            Common.CurrentGainStepInfo currentGainStepInfo = new Common.CurrentGainStepInfo();
            // Steps are keyed 0 to 171, and each step's register value equals its key.
            currentGainStepInfo.TotalStep = 172;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                ///level0：电流增益：0.2205 调芯值： 0 
                ///level1：电流增益：0.22575 调芯值： 1
                ///level2：电流增益：0.231 调芯值： 2
                ///……
                ///level85：电流增益：0.66675 调芯值： 85
                Common.RegistorGainMapping regGain = new Common.RegistorGainMapping();
                regGain.RegistorValue = i;
                if (i <= 85)
                {
                    // Fine range: step 0 gives 0.2205 and step 85 gives 0.2205 + 85 * 0.00525 =
                    // 0.66675.
                    regGain.CurrentGain = 0.2205f + i * 0.00525f;
                }
                else
                {
                    // Coarse range, equal to (i - 43) * 0.0156. Step 86 gives 43 * 0.0156 =
                    // 0.6708, and step 171 gives 128 * 0.0156 = 1.9968, the table maximum.
                    regGain.CurrentGain = (i + 84 -127) * 0.0156f;
                }
                currentGainStepInfo.GainStepMapping.Add(i, regGain);
            }
            return currentGainStepInfo;
        }
        /// <summary>
        /// 根据当前增益值和电阻计算当前值（R=0.6*Gc*24/Ic）
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float result = 0;
            // Current = 0.6 * gain * 24000 / resistance. For gain 0.36225 and resistance 10: 0.6 *
            // 0.36225 * 24000 / 10 = 521.64. A resistance of 0 gives float infinity rather than an
            // exception.
            result = 0.6f * currentGain * 24 * 1000 / resitanceValue;

            return result;
        }
        /// <summary>
        /// 根据当前值和电阻计算增益值（R=0.6*Gc*24/Ic）
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float result = 0;
            // Inverse of GetCurrentFromGain: 521.64 * 10 / 14400 = 0.36225.
            result = (current * resitanceValue / (0.6f * 24 * 1000));
            return result;
        }
        /// <summary>
        /// 获取默认的增益值和电流值
        /// </summary>
        /// <param name="defalutStep"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // Step 27 in the default table has register value 27 and gain 0.2205 + 27 * 0.00525 =
            // 0.36225.
            defalutStep = 27;
            Common.RegistorGainMapping regGain = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = regGain.RegistorValue;
            currentGain = regGain.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器的值获取当前的步进和电流值
        /// </summary>
        /// <param name="regVlaue"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step, which holds for the default table,
            // where key and register value are equal.
            step = registorValue;
            // Only the upper end is clamped: a register value of 200 becomes step 171, giving gain
            // 1.9968.
            if (step > _currentGainStepInfo.TotalStep - 1)
                step = _currentGainStepInfo.TotalStep - 1;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取电流增益最大值和最小值
        /// </summary>
        /// <param name="minGain"></param>
        /// <param name="maxGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // Without a table, both outputs stay 0.
            if (_currentGainStepInfo == null) return;
            int totalstep = _currentGainStepInfo.TotalStep;
            minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
            // Reads the first and last steps: 0.2205 and 1.9968 with the default table.
            maxGain = _currentGainStepInfo.GainStepMapping[totalstep - 1].CurrentGain;
        }


        /// <summary>
        /// 获取发送详细的电流调芯命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> regs = new List<RegisterCmdInfo>()
            {
                //电流值
                new RegisterCmdInfo()
                {
                    // RegisterData is the 384-byte block taken at call time, so gains and other
                    // registers must be set before this list is built.
                    Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0 },
                    RegisterData = GetSpecialGroupBytes(),
                   RegisterType = RegisterGroupType.GroupArrayRegister
                },
             };
            return regs;
        }


        /// <summary>
        /// 获取发送详细的电流调芯回读命令
        /// </summary>
        /// <returns></returns>
        public List<Common.ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<Common.ScanParamRegisterReadCmd> regsReqCmds = new List<Common.ScanParamRegisterReadCmd>() {
                new Common.ScanParamRegisterReadCmd()
                {
                   // The requested length is the 384 bytes that FromSpecialGroupBytes requires, in
                   // the same interleaved layout.
                   ReadParamDataLength = SpecialDataLen,
                   Address=new Common.RegisterAddress(){HightAddress=0x1B00,LowAddress=0}
                },
            };
            return regsReqCmds;
        }
        #endregion

        #region 不会直接调用，只给赋值使用
        byte RegValueToSubField(byte regValue)
        {

            if (regValue <= 0b00001000)
                return 32;
            else if (regValue <= 0b00010000)
                return 16;
            else if (regValue <= 0b00100000)
                return 8;
            else if (regValue <= 0b01000000)
                return 4;
            else if (regValue <= 0b10000000)
                return 2;
            else
                return 1;
        }
        byte SubFiledToRegValue(byte subFiled)
        {
            if (subFiled <= 1)
                return 0b11111111;
            else if (subFiled <= 2)
                return 0b10000000;
            else if (subFiled <= 4)
                return 0b01000000;
            else if (subFiled <= 8)
                return 0b00100000;
            else if (subFiled <= 16)
                return 0b00010000;
            else
                return 0b00001000;
        }



        #endregion

        #region 子场数GCLK转换
        byte GclkNumToSubFiled(ushort gclkNum)
        {
            // 1020 is the value SubFiledToGclkNum uses for one sub-field, so it maps back to 1
            // instead of 1024 / 1020 = 1 by division.
            if (gclkNum == 1020)
                return 1;
            // Counts below 32, including 0, return 32 before the division, which also avoids
            // dividing by zero.
            if (gclkNum < 32)
                return 32;
            // Integer division: 512 gives 2 and 100 gives 10.
            return (byte)(1024 / gclkNum);
        }
        ushort SubFiledToGclkNum(byte subFiled)
        {
            // Zero and one both map to 1020, the largest multiple of 4 that fits the eight-bit
            // field as 255.
            if (subFiled <= 1)
                return 1020;
            // Integer division: 10 gives 102 and 3 gives 341. The GclkNum setter then truncates
            // these to multiples of 4.
            return (ushort)(1024 / subFiled);
        }
        #endregion

    }
}
