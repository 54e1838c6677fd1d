/*
 * Holds the register image of a four-channel LED driver chip (red, green, blue and a fourth VRed
 * channel) and turns it into the byte blocks and register commands sent to a scan board. Each
 * channel is a ChipTBS5266BExtendProperty whose RegValue array of 16-bit registers is the shared
 * state. Almost every typed property is a view onto one bit field of that array: getters read one
 * channel, usually Blue, Red or VRed, and setters write the same field into Red, Green and Blue,
 * directly or through SetRegValue. The byte builders (GetSpecialGroupBytes, the Get0x.. helpers,
 * Get300RegGroupByte, ToArray) pack the current registers, and several of them first change
 * register bits, so call order decides what gets sent. A 256-step current-gain table and a fixed
 * set of point-detect commands serve the ICurrentGainChip and ISupportPointDetect contracts.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Chip data object for the RGBV variant, marked for reflection discovery. It aggregates four
    /// per-channel register sets and exposes bit-field properties, packers and unpackers for the
    /// special register group, board parameter serialization, current-gain mapping and point-detect
    /// commands.
    /// </summary>
    [NeedReflect]
    public class ChipTBS5266BRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip, ISupportPointDetect
    {
        #region ----Constants----

        /// <summary>
        /// Bytes per register slot in the packed group: four channels times two little-endian
        /// bytes, in the order Red, Green, Blue, VRed.
        /// </summary>
        private const int RegistorDataLen = 8;
        /// <summary>
        /// Number of registers per channel in the special group (indices 0x00 to 0x2E);
        /// SetChipRegisterDefaultValue fills exactly this many, and 47 slots times 8 bytes gives
        /// the 376-byte block.
        /// </summary>
        public const int REGLENGTH = 47;
        public const int REGREMOVEBADPOINTSLENGTH = 6;

      
        /// <summary>
        /// Gray LUT长度
        /// </summary>
        public const int PWM_LUT_LENGTH = 15;

        #endregion //Constants

        #region ----Field----
        /// <summary>
        /// Gain table read by GetDefaultGain, GetStepCurrentGain and GetGainRange; built in the
        /// constructor and replaced only through the CurrentGainStepInfo setter.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;
        #endregion //Field

        #region ----Properties----

        /// <summary>
        /// Red channel registers; most setters write here and the packers read it as the first two
        /// bytes of every slot.
        /// </summary>
        public ChipTBS5266BExtendProperty RedProperty { get; set; } = new ChipTBS5266BExtendProperty();

        public ChipTBS5266BExtendProperty GreenProperty { get; set; } = new ChipTBS5266BExtendProperty();

        public ChipTBS5266BExtendProperty BlueProperty { get; set; } = new ChipTBS5266BExtendProperty();

        /// <summary>
        /// Fourth channel registers. Only the VRed-specific properties (MinPAM, MaxPAM, BitShift,
        /// IsAdvancedMode, IsOpenHighLightEffectiveMode, TestGrade) write here; SetRegValue and the
        /// default loaders leave it alone.
        /// </summary>
        public ChipTBS5266BExtendProperty VRedProperty { get; set; } = new ChipTBS5266BExtendProperty();

        /// <summary>
        /// Starts at 4, and FromArray sets it back to 4 whenever board data is read.
        /// </summary>
        public byte BitBase { get; set; } = 4;

        
        /// <summary>
        /// 有寄存器地址，才算特殊功能组，无寄存器地址的算特殊命令
        /// 这里定义的FF默认组寄存器地址为0x1b00 0000,但最终号卡驱动要求的地址为0x1b00F000，F代表全RGBV组，其它地址为组地址 0/1/2
        /// FF组是除了修正组之外的 所有寄存器，0组时 所有颜色的0组。
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // The special group's base address, 0x1B000000; the command builders below use it
            // split as HightAddress 0x1b00 and LowAddress 0x0000.
            get { return 0x1B000000; }
        }

        #endregion //Properties

        

        #region ----Constructors----

        /// <summary>
        /// Sets the chip type, builds the 256-step gain table used by the gain lookups, and
        /// preconfigures point detection so that registers are configured on the FF group.
        /// </summary>
        public ChipTBS5266BRGBVExtendProperty()
        {
            ChipType = ChipTBS5266BInfo.ConstChipType;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();

            // The initializer sets the detect mode and range-based threshold but not
            // ThresholdGradeRange, which GetPointDetectRegistorCmdInfo reads later.
            PointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.V2V,
                IsUseThreshold = false,
                IsUseThresholdRange = true,
                Threshold = ThresholdType.ABSOLUTE_VALUE,

                ThresholdGradeCount = 0x00,
                ConfigGroupType = RegisterGroupType.FF,
                IsNeedConfigRegister = true,
            };
            IsNeedConfigureReg = true;

        }
        #endregion //Constructors

        #region ----Methods----
        public override bool IsUseNewModule
        {
            get { return true; }
        }


        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 加1级灰度偏置
        /// </summary>
        public int GrayPlus { get; set; }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public byte ScanType
        {
            // Register 0x04 bits 5..0 hold the scan count minus one. With the default 0x003F the
            // field is 63, so the getter returns 64.
            get { return (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0x04], 0x05, 0x00) + 1); }
            set
            {
                // The setter stores value - 1 in Blue, Green and Red; a value of 0 becomes
                // (ushort)-1, i.e. 0xFFFF, before SetBitsValue is applied.
                this.BlueProperty.RegValue[0x04] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x04], 0x05, 0x00, (ushort)(value - 1));
                this.GreenProperty.RegValue[0x04] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x04], 0x05, 0x00, (ushort)(value - 1));
                this.RedProperty.RegValue[0x04] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x04], 0x05, 0x00, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 刷新率
        /// </summary>
        public byte RefNumPerVs
        {
            // Register 0x00 layout used by several properties: bits 15..10 DisTime, 9..8 subfield,
            // 6..4 gray depth, 3..0 this refresh count.
            get { return (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0x00], 3, 0); }
            set
            {
                this.BlueProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x00], 3, 0, value);
                this.GreenProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x00], 3, 0, value);
                this.RedProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x00], 3, 0, value);
            }
        }


        /// <summary>
        /// 子场数（4/8）
        /// </summary>
        public byte Subfield
        {
            // Bit 14 of register 0x0E selects the mode. When it is clear, the subfield count comes
            // from register 0x00 bits 9..8; when it is set, the getter reports 4 no matter what
            // the setter received. The defaults (0x0E = 0x0028, 0x00 = 0x0240) read as 2.
            get { return (byte)(RegFourteenBitFourteen <= 0 ? RegZeroBitNineToEight : 0x04); }
            set
            {
                // Values above 3 set the flag and zero bits 9..8. Setting 8 therefore reads back
                // as 4, while setting 2 clears the flag and stores 2 in bits 9..8.
                RegFourteenBitFourteen = (byte)(value > 0x03 ? 0x01 : 0);
                RegZeroBitNineToEight = (byte)(value > 0x03 ? 0x00 : value & 0x03);
            }
        }

        /// <summary>
        /// 14 bit
        /// </summary>
        public byte RegFourteenBitFourteen
        {
            // Single-bit field, bit 14 of register 0x0E, read from Blue and written to all three
            // colour channels.
            get { return (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0x0E], 0x0E, 0x0E); }
            set
            {
                this.BlueProperty.RegValue[0x0E] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x0E], 0x0E, 0x0E, value);
                this.GreenProperty.RegValue[0x0E] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x0E], 0x0E, 0x0E, value);
                this.RedProperty.RegValue[0x0E] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x0E], 0x0E, 0x0E, value);
            }
        }

        /// <summary>
        /// 0寄存器，9-8bit
        /// </summary>
        public byte RegZeroBitNineToEight
        {
            // Two-bit field, bits 9..8 of register 0x00; the setter writes the low two bits of the
            // argument through SetBitsValue.
            get { return (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0x00], 0x09, 0x08); }
            set
            {
                this.BlueProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x00], 0x09, 0x08, value);
                this.GreenProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x00], 0x09, 0x08, value);
                this.RedProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x00], 0x09, 0x08, value);
            }
        }

        /// <summary>
        /// 时分时间
        /// </summary>
        public Byte SepTime
        {
            // Low byte of register 0x08, read from Blue and written to Red, Green and Blue.
            get { return (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0x08], 7, 0); }
            set
            {
                this.BlueProperty.RegValue[0x08] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x08], 7, 0, value);
                this.GreenProperty.RegValue[0x08] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x08], 7, 0, value);
                this.RedProperty.RegValue[0x08] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x08], 7, 0, value);
            }
        }

        /// <summary>
        /// 通道消隐时间
        /// </summary>
        public Byte ChnDegTime
        {
            // Read-only view of the low byte of register 0x09 taken from Red, unlike most
            // neighbours, which read Blue.
            get { return (byte)UShortOperation.GetBitsValue(this.RedProperty.RegValue[0x09], 7, 0); }
        }

        /// <summary>
        /// 通道预驱动时间
        /// </summary>
        public Byte ChnPreDrv
        {
            get { return (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0x0C], 7, 0); }
        }

        /// <summary>
        /// 消隐时间
        /// </summary>
        public byte DisTime
        {
            // Six-bit field at bits 15..10 of register 0x00.
            get { return (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0x00], 15, 10); }
            set
            {
                this.BlueProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x00], 15, 10, value);
                this.GreenProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x00], 15, 10, value);
                this.RedProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x00], 15, 10, value);
            }
        }

        /// <summary>
        /// GCLK分频N
        /// </summary>
        public byte GclkFreqN
        {
            // Register 0x19 bits 2..0 store N minus one. The default 0x7392 has 2 there, so N
            // reads as 3.
            get { return (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0x19], 2, 0) + 1); }
            set
            {
                this.BlueProperty.RegValue[0x19] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x19], 2, 0, (ushort)(value - 1));
                this.RedProperty.RegValue[0x19] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x19], 2, 0, (ushort)(value - 1));
                this.GreenProperty.RegValue[0x19] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x19], 2, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// GCLK分频M
        /// </summary>
        public byte GclkFreqM
        {
            // Register 0x19 bits 12..8 store M minus one. With 0x7392 the field is 0x13 = 19, so M
            // reads as 20.
            get { return (byte)(UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0x19], 12, 8) + 1); }
            set
            {
                this.BlueProperty.RegValue[0x19] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x19], 12, 8, (ushort)(value - 1));
                this.RedProperty.RegValue[0x19] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x19], 12, 8, (ushort)(value - 1));
                this.GreenProperty.RegValue[0x19] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x19], 12, 8, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// GCLK分频倍率
        /// 
        /// 备注 ACT是1,2,4,6,8这5个值
        /// </summary>
        public byte GclkFreqDIV
        {
            get
            {
                // Bit 3 of register 0x1A enables division; when it is clear, the ratio is 1 and
                // bits 5..4 are ignored.
                if (UShortOperation.GetBitsValue(this.RedProperty.RegValue[0x1A], 3, 3) == 0)
                {
                    return 1;
                }
                else
                {
                    return (byte)((UShortOperation.GetBitsValue(this.RedProperty.RegValue[0x1A], 5, 4) + 1) * 2);
                } 
            }
            set
            {
                if (value != 1)
                {
                    // Bits 5..4 store value/2 - 1 and are read back as (field + 1) * 2. For
                    // example, 6 stores 2 and reads 6, and 8 stores 3 and reads 8. Integer
                    // division sends an odd value such as 3 to 0, which reads back as 2.
                    this.BlueProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x1A], 5, 4, (ushort)(value / 2 - 1));
                    this.RedProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x1A], 5, 4, (ushort)(value / 2 - 1));
                    this.GreenProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x1A], 5, 4, (ushort)(value / 2 - 1));

                    // The enable bit is set after the ratio bits in every channel, and the else
                    // branch clears both fields, so a ratio of 1 always leaves register 0x1A bits
                    // 5..3 at zero.
                    this.RedProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x1A], 3, 3, (ushort)1);
                    this.GreenProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x1A], 3, 3, (ushort)1);
                    this.BlueProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x1A], 3, 3, (ushort)1);
                }
                else
                {
                    this.BlueProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x1A], 5, 4, (ushort)0);
                    this.RedProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x1A], 5, 4, (ushort)0);
                    this.GreenProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x1A], 5, 4, (ushort)0);

                    this.RedProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x1A], 3, 3, (ushort)0);
                    this.GreenProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x1A], 3, 3, (ushort)0);
                    this.BlueProperty.RegValue[0x1A] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x1A], 3, 3, (ushort)0);
                }
            }
        }

        /// <summary>
        /// 灰度深度
        /// </summary>
        public byte GrayDepth
        {
            // Same bits 6..4 of register 0x00 that PAMBitWidth reads and that PWMBitWidth
            // subtracts from 16, so changing the gray depth changes both widths written by
            // ToArray.
            get { return (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0x00], 6, 4); }
            set
            {
                this.BlueProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[0x00], 6, 4, value);
                this.RedProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[0x00], 6, 4, value);
                this.GreenProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[0x00], 6, 4, value);

                // GrayPlus mirrors the stored depth. It is copied by CopyTo but has no register of
                // its own.
                GrayPlus = value;
            }
        }

        /// <summary>
        /// 低功耗模式
        /// </summary>
        public byte LowPowerMode
        {
            get
            {
                byte mode = 0;
                // The mode is decoded from Red only: bit 10 of 0x17, bits 5, 4, 2 and 1 of 0x11,
                // and bit 8 of 0x0B.
                ushort bit1 = UShortOperation.GetBitsValue(this.RedProperty.RegValue[0x17], 10, 10);
                ushort bit2 = UShortOperation.GetBitsValue(this.RedProperty.RegValue[0x11], 5, 5);
                ushort bit3 = UShortOperation.GetBitsValue(this.RedProperty.RegValue[0x11], 4, 4);
                ushort bit4 = UShortOperation.GetBitsValue(this.RedProperty.RegValue[0x11], 2, 2);
                ushort bit5 = UShortOperation.GetBitsValue(this.RedProperty.RegValue[0x11], 1, 1);
                ushort bit6 = UShortOperation.GetBitsValue(this.RedProperty.RegValue[0x0B], 8, 8);

                // Any pattern other than the two exact ones and bit 10 set falls back to 0. The
                // loaded defaults (0x17 = 0x0100, 0x11 = 0x0037, 0x0B = 0x0378) have bit 1 of 0x11
                // set, so they read as mode 0.
                if (bit1 == 0 && bit2 == 0 && bit3 == 0 && bit4 == 0 && bit5 == 0 && bit6 == 0)
                {
                    mode = 0;
                }
                else if (bit1 == 0 && bit2 == 1 && bit3 == 1 && bit4 == 1 && bit5 == 0 && bit6 == 1)
                {
                    mode = 1;
                }
                else if (bit1 == 1)
                {
                    mode = 2;
                }
                return mode;
            }
            set
            {
                // Modes 0 and 1 write all six bits through SetRegValue, so Red, Green and Blue
                // stay in step. Values other than 0, 1 and 2 change nothing.
                switch (value)
                {
                    case 0:
                        //正常模式
                        SetRegValue(0x17, (0), 10, 10);
                        SetRegValue(0x11, (0), 5, 5);
                        SetRegValue(0x11, (0), 4, 4);
                        SetRegValue(0x11, (0), 2, 2);
                        SetRegValue(0x11, (0), 1, 1);
                        SetRegValue(0x0B, (0), 8, 8);

                        break;
                    case 1:
                        //低功耗模式
                        SetRegValue(0x17, (0), 10, 10);
                        SetRegValue(0x11, (1), 5, 5);
                        SetRegValue(0x11, (1), 4, 4);
                        SetRegValue(0x11, (1), 2, 2);
                        SetRegValue(0x11, (0), 1, 1);
                        SetRegValue(0x0B, (1), 8, 8);

                        break;
                    // Mode 2 sets only bit 10 of 0x17 and leaves the other five bits as they were;
                    // the getter checks that bit first after the two exact patterns.
                    case 2:
                        SetRegValue(0x17, (1), 10, 10);
                        break;
                }
            }
        }

        public byte PWMBitWidth
        {
            // With the default depth field of 4, the PWM width is 12 and the PAM width is 4;
            // ToArray packs both into byte 113 when multi-gray is on.
            get { return (byte)(16 - UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0], 6, 4)); }
        }

        public byte PAMBitWidth
        {
            get { return (byte)UShortOperation.GetBitsValue(this.BlueProperty.RegValue[0], 6, 4); }
        }

        public byte MinPAM
        {
            // VRed register 0x01 bits 6..3. ToArray shifts this into bits 6..3 of board byte 114,
            // and FromArray reads it back from the same position.
            get { return (byte)UShortOperation.GetBitsValue(this.VRedProperty.RegValue[1], 6, 3); }
            set 
            {
                this.VRedProperty.RegValue[0x01] = UShortOperation.SetBitsValue(this.VRedProperty.RegValue[1], 6, 3, value);
            }
        }

        public byte MaxPAM
        {
            // VRed register 0x02 bits 3..0. It also scales the 15-entry table built by
            // Get0x38003C00Bytes.
            get { return (byte)UShortOperation.GetBitsValue(this.VRedProperty.RegValue[0x02], 3, 0); }
            set 
            {
                this.VRedProperty.RegValue[0x02] = UShortOperation.SetBitsValue(this.VRedProperty.RegValue[0x02], 3, 0, value);
            }
        }

        public byte BitShift
        {
            // VRed register 0x03 bits 4..0, masked to five bits again when ToArray writes byte
            // 115.
            get { return (byte)UShortOperation.GetBitsValue(this.VRedProperty.RegValue[0x03], 4, 0); }
            set
            {
                this.VRedProperty.RegValue[0x03] = UShortOperation.SetBitsValue(this.VRedProperty.RegValue[0x03], 4, 0, value);
            }
        }

        /// <summary>
        /// 开路保护
        /// </summary>
        public bool EnableOpenCircuitProtection
        {
            // Bit 9 of register 0x1E. Get300RegGroupByte toggles it while building its sequence
            // and leaves it set.
            get { return UShortOperation.GetBitsValue(RedProperty.RegValue[0x1E], 9, 9) == 1; }
            set
            {
                SetRegValue(0x1E, (ushort)(value ? 1 : 0), 9, 9);
            }
        }

        public bool EnableShortCircuitProtection
        {
            get { return UShortOperation.GetBitsValue(RedProperty.RegValue[0x1E], 11, 11) == 1; }
            set
            {
                SetRegValue(0x1E, (ushort)(value ? 1 : 0), 11, 11);
            }
        }

        /// <summary>
        /// 是否开启了高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // VRed register 0x00 shares bit 0 (advanced mode), bit 1 (highlight mode) and bits
            // 4..2 (test grade); each accessor rewrites only its own field.
            get { return UShortOperation.GetBitsValue(this.VRedProperty.RegValue[0x00], 0, 0) == 1; }
            set { this.VRedProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.VRedProperty.RegValue[0x00], 0, 0, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 是否开启了高亮生效模式
        /// </summary>
        public bool IsOpenHighLightEffectiveMode
        {
            get { return UShortOperation.GetBitsValue(this.VRedProperty.RegValue[0x00], 1, 1) == 1; }
            set { this.VRedProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.VRedProperty.RegValue[0x00], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 多灰度
        /// </summary>
        public bool MGEnable
        {
            // Bit 9 of register 0x02. When set, ToArray writes 0x80 at byte 380 and fills the
            // multi-gray bytes 113 to 117.
            get { return UShortOperation.GetBitsValue(this.RedProperty.RegValue[0x02], 9, 9) == 1; }
            set { SetRegValue(0x02, (ushort)(value ? 1 : 0), 9, 9); }
        }

        public byte MG
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RedProperty.RegValue[0x02], 3, 0); }
            // SetRegValue takes the low bit before the high bit, so (0, 3) here is the same field,
            // bits 3..0, that the getter reads. The default 0x0088 gives MG = 8 with the enable
            // bit clear.
            set { SetRegValue(0x02, value, 0, 3); }
        }

        /// <summary>
        /// 测试级数
        /// </summary>
        public ushort TestGrade
        {
            // Three-bit grade (0 to 7). Get0x0fRegValue maps grades 0 to 4 to a register 0x0F
            // pattern and leaves the register untouched for 5 to 7.
            get { return UShortOperation.GetBitsValue(this.VRedProperty.RegValue[0x00], 4, 2); }
            set { this.VRedProperty.RegValue[0x00] = UShortOperation.SetBitsValue(this.VRedProperty.RegValue[0x00], 4, 2, value); }
        }

        /// <summary>
        /// 特殊组 0x1B00F000的数据长度
        /// </summary>
        public int SpecialDataLen
        {
            // 47 registers times 8 bytes gives 376, the length of GetSpecialGroupBytes' result.
            get { return REGLENGTH * RegistorDataLen; }
        }

        #endregion

        #region ----Methods----




        /// <summary>
        /// 获取特殊组寄存器数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Slot i holds register i for all four channels, each little-endian. For example, Red
            // 0x0240 at index 0 becomes bytes 0x40, 0x02 at offsets 0 and 1, and register 0x1D
            // starts at offset 29 * 8 = 232.
            var bytes = new byte[REGLENGTH * RegistorDataLen];
            for (int i = 0; i < REGLENGTH; i++)
            {
                bytes[i * RegistorDataLen] = (byte)RedProperty.RegValue[i];
                bytes[i * RegistorDataLen + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                bytes[i * RegistorDataLen + 2] = (byte)GreenProperty.RegValue[i];
                bytes[i * RegistorDataLen + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                bytes[i * RegistorDataLen + 4] = (byte)BlueProperty.RegValue[i];
                bytes[i * RegistorDataLen + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                bytes[i * RegistorDataLen + 6] = (byte)VRedProperty.RegValue[i];
                bytes[i * RegistorDataLen + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            return bytes;
        }


        /// <summary>
        /// 要写入 0x38003C00的数据--15级灰度
        /// </summary>
        /// <returns></returns>
        public byte[] Get0x38003C00Bytes()
        {
            // Each entry is MaxPAM * 16 / (i + 1), rounded. With MaxPAM = 15 the entries are 240,
            // 120, 80, 60, 48, ..., 16, and since MaxPAM is a four-bit field the first entry never
            // exceeds 240.
            var bytes = new byte[PWM_LUT_LENGTH];
            Double indexValue;
            for (int i = 0; i < PWM_LUT_LENGTH; i++)
            {
                indexValue = MaxPAM * 16.0/(i + 1.0);
                bytes[i] = (byte)(Math.Round(indexValue));
            }
            return bytes;
        }

        /// <summary>
        /// One slot of the GetSpecialGroupBytes layout for a single register index, taken from the
        /// registers as they stand at the moment of the call.
        /// </summary>
        public byte[] GetOneRegGroupByte(int index)
        {
            Byte[] bytes = new byte[RegistorDataLen];

            bytes[0] = (byte)RedProperty.RegValue[index];
            bytes[1] = (byte)(RedProperty.RegValue[index] >> 8);
            bytes[2] = (byte)GreenProperty.RegValue[index];
            bytes[3] = (byte)(GreenProperty.RegValue[index] >> 8);
            bytes[4] = (byte)BlueProperty.RegValue[index];
            bytes[5] = (byte)(BlueProperty.RegValue[index] >> 8);
            bytes[6] = (byte)VRedProperty.RegValue[index];
            bytes[7] = (byte)(VRedProperty.RegValue[index] >> 8);

            return bytes;
        }

        /// <summary>
        /// Builds a slot in which all four channels carry the low 16 bits of regval. For example,
        /// 0x1E2F yields 2F 1E repeated four times; higher bits are dropped.
        /// </summary>
        public byte[] GetOneRegGroup(uint regval)
        {
            Byte[] bytes = new byte[RegistorDataLen];

            bytes[0] = (byte)regval;
            bytes[1] = (byte)(regval >> 8);
            bytes[2] = (byte)regval;
            bytes[3] = (byte)(regval >> 8);
            bytes[4] = (byte)regval;
            bytes[5] = (byte)(regval >> 8);
            bytes[6] = (byte)regval;
            bytes[7] = (byte)(regval >> 8);
            return bytes;
        }

        /// <summary>
        /// Builds eight 8-byte slots. It first clears open-circuit protection and sets bit 15 of
        /// 0x1D, then emits the 0x1E2F filler, register 30 (0x1E), the filler, register 29 (0x1D)
        /// and the filler. It then restores protection and clears the bit before emitting 29, the
        /// filler and 30. Each slot snapshots the registers when it is copied, so moving the state
        /// changes would change the bytes.
        /// </summary>
        public byte[] Get300RegGroupByte()
        {
            Byte[] bytes = new byte[RegistorDataLen * 8];

            EnableOpenCircuitProtection = false;
            SetRegValue(0x1D, 1, 15, 15);

            Array.Copy(GetOneRegGroup(0x1E2F), 0, bytes, 0 * RegistorDataLen, RegistorDataLen);

            Array.Copy(GetOneRegGroupByte(30), 0, bytes, 1 * RegistorDataLen, RegistorDataLen);

            Array.Copy(GetOneRegGroup(0x1E2F), 0, bytes, 2 * RegistorDataLen, RegistorDataLen);

            Array.Copy(GetOneRegGroupByte(29), 0, bytes, 3 * RegistorDataLen, RegistorDataLen);

            Array.Copy(GetOneRegGroup(0x1E2F), 0, bytes, 4 * RegistorDataLen, RegistorDataLen);

            // From here the object stays with protection enabled and 0x1D bit 15 cleared after the
            // method returns.
            EnableOpenCircuitProtection = true;
            SetRegValue(0x1D, 0, 15, 15);

            Array.Copy(GetOneRegGroupByte(29), 0, bytes, 5 * RegistorDataLen, RegistorDataLen);
            
            Array.Copy(GetOneRegGroup(0x1E2F), 0, bytes, 6 * RegistorDataLen, RegistorDataLen);
           
            Array.Copy(GetOneRegGroupByte(30), 0, bytes, 7 * RegistorDataLen, RegistorDataLen);

            return bytes;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Needs at least 376 bytes; extra bytes are ignored. A null or short array returns
            // false before any register is changed.
            if (data == null || data.Length < REGLENGTH * RegistorDataLen)
            {
                return false;
            }

            for (int i = 0; i < REGLENGTH; i++)
            {
                // The exact inverse of GetSpecialGroupBytes: each channel's register is rebuilt as
                // low byte | high byte << 8 from its two bytes in the slot.
                RedProperty.RegValue[i] = (ushort)(data[i * RegistorDataLen] | (data[i * RegistorDataLen + 1] << 8));
                GreenProperty.RegValue[i] = (ushort)(data[i * RegistorDataLen + 2] | (data[i * RegistorDataLen + 3] << 8));
                BlueProperty.RegValue[i] = (ushort)(data[i * RegistorDataLen + 4] | (data[i * RegistorDataLen + 5] << 8));
                VRedProperty.RegValue[i] = (ushort)(data[i * RegistorDataLen + 6] | (data[i * RegistorDataLen + 7] << 8));
            }

            return true;
        }
        /// <summary>
        /// 饰条开路检测 特殊组  0x38007700
        /// </summary>
        /// <returns></returns>
        public byte[] Get0x1dRegValueOpenCur()
        {
            // Clears bits 14 and 13 of register 0x1D in Red, Green and Blue, then returns that
            // register's 8-byte slot from offset 29 * 8 = 232. The change stays in the registers
            // after the call.
            var bytes = new byte[8];
            SetRegValue(0x1d, 0, 14, 14);
            SetRegValue(0x1d, 0, 13, 13);

            Array.Copy(GetSpecialGroupBytes(), 232, bytes, 0, 8);
            return bytes;
        }
        /// <summary>
        /// 饰条短路检测 特殊组  0x38007900   
        /// </summary>
        /// <returns></returns>
        public byte[] Get0x1dRegValueShortCur()
        {
            // Same slot as Get0x1dRegValueOpenCur, but bit 13 is set instead of cleared, so
            // calling the two in turn flips only that bit.
            var bytes = new byte[8];
            SetRegValue(0x1d, 0, 14, 14);
            SetRegValue(0x1d, 1, 13, 13);

            Array.Copy(GetSpecialGroupBytes(), 232, bytes, 0, 8);
            return bytes;

        }
        /// <summary>
        /// 自检级数配置  特殊组 3800 0F00
        /// </summary>
        /// <returns></returns>
        public byte[] Get0x0fRegValue()
        {
            var bytes = new byte[8];

            // Each grade from 0 to 4 replaces all 16 bits of register 0x0F; offset 120 below is
            // slot 15, i.e. register 0x0F.
            if (TestGrade == 0)
            {
                SetRegValue(0x0f,49160,0,15);//0xC008

            }
            if ( TestGrade == 1)
            {
                SetRegValue(0x0f, 24580, 0, 15);//0x6004

            }
            if (TestGrade == 2)
            {
                SetRegValue(0x0f, 12290, 0, 15);//0x3002

            }
            if ( TestGrade == 3)
            {
                SetRegValue(0x0f, 6145, 0, 15);//0x1801

            }
            if ( TestGrade == 4)
            {
                SetRegValue(0x0f, 65535, 0, 15);//0xFFFF

            }

            Array.Copy(GetSpecialGroupBytes(), 120, bytes, 0, 8);
            return bytes;
        }
        /// <summary>
        /// 检测次数配置  特殊组 38007800
        /// </summary>
        /// <returns></returns>
        public byte[] Get0x1eRegValue()
        {
            var bytes = new byte[8];

            // Overwrites the low byte of register 0x1E with 32 and leaves bits 15..8, including
            // both protection bits, as they were; offset 240 is slot 30, i.e. 0x1E.
            SetRegValue(0x1e, 32, 0, 7);

            Array.Copy(GetSpecialGroupBytes(), 240, bytes, 0, 8);
            return bytes;
        }

    #endregion //Methods

        #region ----ICopyable Interface Methods----
         /// <summary>
        /// compaired with CopyTo()
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or any other type, leaving the target unchanged.
            if(!(obj is ChipTBS5266BRGBVExtendProperty))
            {
                return false;
            }

            ChipTBS5266BRGBVExtendProperty property = (ChipTBS5266BRGBVExtendProperty)obj;

            // These setters run on the target before the channel copies below. ScanType writes the
            // source's Blue-read value into the target's Red, Green and Blue.
            property.IsAdvancedMode = IsAdvancedMode;
            property.ScanType = ScanType;
            property.IsOpenHighLightEffectiveMode = IsOpenHighLightEffectiveMode;
            property.GrayPlus = GrayPlus;

            // The && chain stops at the first channel whose CopyTo fails, so later channels are
            // not copied and the method returns false.
            if(RedProperty.CopyTo(property.RedProperty)
            && GreenProperty.CopyTo(property.GreenProperty)
            && BlueProperty.CopyTo(property.BlueProperty)
            && VRedProperty.CopyTo(property.VRedProperty))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 重载ICloneable接口的Clone()方法
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The fresh instance goes through the constructor, so it has its own gain table and
            // point-detect parameters before CopyTo fills the registers. A failed copy returns
            // null.
            ChipTBS5266BRGBVExtendProperty property = new ChipTBS5266BRGBVExtendProperty();

            if (!this.CopyTo(property))
            {
                return null;
            }

            return property;
        }

        /// <summary>
        /// 转换为数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Writes fixed chip settings and the multi-gray and highlight fields into a board
            // parameter buffer; buffers of 256 bytes or fewer, or null, return false untouched.
            if (data == null || data.Length <= 256)
            {
                return false;
            }

          
                // Each of the four runs writes the same two-byte pair three times in a row: 01 00
                // at 141 to 146, AA 01 at 234 to 239, 55 00 at 245 to 250, and 55 01 at 344 to
                // 349.
                int index = 141; //index +=8
                for (int i = 0; i < 3; i++)
                {
                    data[index++] = 0x01; //141
                    data[index++] = 0x00; //142
                }
                index = 234; //index +=8
                for (int i = 0; i < 3; i++)
                {
                    data[index++] = 0xAA; //234
                    data[index++] = 0x01; //235
                }
                index = 245;//index +=8
                for (int i = 0; i < 3; i++)
                {
                    data[index++] = 0x55;//245
                    data[index++] = 0x00;//246
                }
                index = 344;//index +=8
                for (int i = 0; i < 3; i++)
                {
                    data[index++] = 0x55;//344
                    data[index++] = 0x01;//345
                }

                // REGLENGTH is used here as the offset 47, so byte 47 is set to 1.
                data[REGLENGTH] = 0x01;

                data[6 * 8] = 0x00;//芯片库版本

                data[7 * 8 + 3] = 0x20;//电源供电电压

                data[7 * 8 + 4] = 0x02;//供电方式 电阻

                data[7 * 8 + 5] = 0x18;//供电电阻
                //以下26-27字节是最大灰度级数 注意其它语言可能要用不同方法转换
                data[93] = (byte)scanProperty.MaxGammaValue;
                // MaxGammaValue is stored little-endian in bytes 93 and 94; for example, 4095
                // becomes FF 0F.
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

                // Byte 380 is always rewritten; bytes 113 to 117 are left as they were when
                // multi-gray is off.
                data[380] = (byte)(MGEnable ? 0x80 : 0x00);
                if (MGEnable)
                {
                    // PAM width in bits 7..5 and PWM width in bits 4..0. With the default depth
                    // field of 4 this gives (4 << 5) + 12 = 140, i.e. 0x8C.
                    data[113] = (byte)(((PAMBitWidth & 0x07) << 5) + (PWMBitWidth & 0x1F));
                    // MinPAM occupies bits 6..3 and the added 4 sets bit 2; FromArray reads back
                    // only bits 6..3.
                    data[114] = (byte)(((MinPAM & 0x0F) << 3) + 4);
                    data[117] = (byte)(MaxPAM & 0x0F);
                    data[115] = (byte)(BitShift & 0x1F);
                }
                if (IsOpenHighLightEffectiveMode)
                {
                    // Only bit 0 of byte 254 is changed; the other seven bits keep whatever the
                    // caller had in the buffer.
                    data[254] = (byte)(data[254] | 1);
                }
                else
                {
                    data[254] = (byte)(data[254] & ~1);
                }

            return true;
        }

        /// <summary>
        /// 读取板卡返回数据查表转换成单板参数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {            
            // Recovers MinPAM from bits 6..3 of byte 114, matching ToArray's encoding. For
            // example, 0x2C (MinPAM 5 << 3 plus 4) decodes to 5.
            MinPAM = (byte)((data[114] >> 3) & 0x0F);  //多灰度最低电流=MinPAM*16/0xFF/(IMaxY*16/1023)
            BitBase = 4;    //4bit
            // The ORed high bits go to the setter, which writes bits 3..0 of VRed register 0x02;
            // scanProperty itself is not modified.
            MaxPAM = (byte)(data[117] | 0b11110000);    //多灰度最大电流
            BitShift = (byte)(data[115] | 0b11100000);  //多灰度bit偏移

            // The result uses the same more-than-256-byte threshold as ToArray.
            return data.Length > 256;
        }
        #endregion

        /// <summary>
        /// Bits 2..0 of register 0x01. The default 0x200C reads as 4, with bit 3 already set.
        /// </summary>
        public byte GradualTransitionOptimization1
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[0x01], 2, 0); 
            }
            set
            {
                // Writes bits 2..0 in Red, Green and Blue.
                SetRegValue(0x01, value, 0, 2);
                // Bit 3 acts as an enable that follows the level: 0 clears it, and any nonzero
                // level sets it. For example, 3 gives bits 3..0 = 1011.
                SetRegValue(0x01, value < 1 ? (ushort)0 : (ushort)1, 3, 3);  
            }
        }

        /// <summary>
        /// 设置驱动IC为默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Loads all 47 registers (0x00 to 0x2E) into Red, Green and Blue. VRed is not written,
            // so its fields keep their previous values.
            SetRegDefaultValue(0x00, 0x0240);
            SetRegDefaultValue(0x01, 0x200C);
            SetRegDefaultValue(0x02, 0x0088);
            SetRegDefaultValue(0x03, 0xFF00);
            SetRegDefaultValue(0x04, 0x003F);
            SetRegDefaultValue(0x05, 0x0000);
            SetRegDefaultValue(0x06, 0xFF00);
            SetRegDefaultValue(0x07, 0x3F00);
            SetRegDefaultValue(0x08, 0x0000);
            SetRegDefaultValue(0x09, 0x0000);
            SetRegDefaultValue(0x0A, 0x0404);
            SetRegDefaultValue(0x0B, 0x0378);
            SetRegDefaultValue(0x0C, 0x0320);
            SetRegDefaultValue(0x0D, 0x0100);
            SetRegDefaultValue(0x0E, 0x0028);
            SetRegDefaultValue(0x0F, 0xFF00);
            SetRegDefaultValue(0x10, 0x0000);
            SetRegDefaultValue(0x11, 0x0037);
            SetRegDefaultValue(0x12, 0x0000);
            SetRegDefaultValue(0x13, 0x0032);
            SetRegDefaultValue(0x14, 0x0080);
            SetRegDefaultValue(0x15, 0x0024);
            SetRegDefaultValue(0x16, 0x0144);
            SetRegDefaultValue(0x17, 0x0100);  
            SetRegDefaultValue(0x18, 0x0605);
            SetRegDefaultValue(0x19, 0x7392);
            SetRegDefaultValue(0x1A, 0x0000);
            SetRegDefaultValue(0x1B, 0x0000);
            SetRegDefaultValue(0x1C, 0x0000);
            SetRegDefaultValue(0x1D, 0x0020);
            SetRegDefaultValue(0x1E, 0x0020);
            SetRegDefaultValue(0x1F, 0x0001);
            SetRegDefaultValue(0x20, 0x0000);
            SetRegDefaultValue(0x21, 0x0000);
            SetRegDefaultValue(0x22, 0x0000);
            SetRegDefaultValue(0x23, 0x0000);
            SetRegDefaultValue(0x24, 0x0000); 
            SetRegDefaultValue(0x25, 0x1010); 
            SetRegDefaultValue(0x26, 0x0000);
            SetRegDefaultValue(0x27, 0x1010);
            SetRegDefaultValue(0x28, 0x0000);
            SetRegDefaultValue(0x29, 0x0000);
            SetRegDefaultValue(0x2A, 0x0000);
            SetRegDefaultValue(0x2B, 0x0000);
            SetRegDefaultValue(0x2C, 0x0000);
            SetRegDefaultValue(0x2D, 0x0000);
            SetRegDefaultValue(0x2E, 0x0000);
            // The six remove-bad-points registers correspond to REGREMOVEBADPOINTSLENGTH; all but
            // index 3 get one shared value.
            SetRemoveBadPointsRegDefaultValue(0x00, 0x00AA);
            SetRemoveBadPointsRegDefaultValue(0x01, 0x01AA);
            SetRemoveBadPointsRegDefaultValue(0x02, 0x1640);
            // Index 3 is the only register with per-channel defaults: Blue differs from Red and
            // Green (0x1408 against 0x1400).
            SetRemoveBadPointsDivRGBRegDefaultValue(0x03, 0x1400, 0x1400, 0x1408);
            SetRemoveBadPointsRegDefaultValue(0x04, 0x0055); //小灰度修正
            SetRemoveBadPointsRegDefaultValue(0x05, 0x0155); //CRC校验值  
        }

        /// <summary>
        /// Replaces a whole register in the three colour channels; it does not touch VRed.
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
        /// The argument order is (low, high), the reverse of UShortOperation's (high, low); callers
        /// must pass the low bit first, as MG and LowPowerMode do.
        /// </summary>
        private void SetRegValue(int index, ushort value, byte low, byte high)
        {
            RedProperty.RegValue[index] = UShortOperation.SetBitsValue(RedProperty.RegValue[index], high, low, value);
            GreenProperty.RegValue[index] = UShortOperation.SetBitsValue(GreenProperty.RegValue[index], high, low, value);
            BlueProperty.RegValue[index] = UShortOperation.SetBitsValue(BlueProperty.RegValue[index], high, low, value);
        }

        private void SetRemoveBadPointsDivRGBRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RemoveBadPointsRegValue[index] = redRegValue;
            GreenProperty.RemoveBadPointsRegValue[index] = greenRegValue;
            BlueProperty.RemoveBadPointsRegValue[index] = blueRegValue;
        }
        #region ICurrentGainChip Members

        /// <summary>
        /// 红色增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int RedGain
        {           
            // The int setter keeps only the low 8 bits through the byte cast, so 256 stores 0 and
            // 300 stores 44; the same holds for the other three channels.
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 绿色增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 蓝色增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// VRed增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 增益映射比例
        /// </summary>
        private int _gainMappingScale{get;set;}
        /// <summary>
        /// Passes straight through to the private backing property, with no range check and no link
        /// to the gain table.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set {  _gainMappingScale = value; } 
        }

        /// <summary>
        /// 电流增益设置范围信息
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Each read builds a new default table and ignores what the setter stored. The
            // setter's table still reaches GetDefaultGain, GetStepCurrentGain and GetGainRange
            // through _currentGainStepInfo.
            get
            {
                return this.CreateDefineCurrentGainStepInfo();
            }
            set
            {
                this._currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            // Step i maps to register value i and gain i / 255, so step 0 is 0.0, step 255 is 1.0
            // and step 56 is about 0.2196.
            info.TotalStep = 256;
            for (int i = 0; i < info.TotalStep; i++)
            {
                RegistorGainMapping gainMap = new RegistorGainMapping();
                gainMap.CurrentGain = i / (float)(info.TotalStep - 1);
                gainMap.RegistorValue =   i ; 
                info.GainStepMapping.Add(i, gainMap);
            }
            return info;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Current = 0.6 * gain * 24000 / resistance, in mA. For example, gain 0.5 at
            // resistance 1000 gives 7.2; a zero resistance yields float infinity or NaN, not an
            // exception.
            return 0.6f * currentGain * 24 * 1000 / resitanceValue; //单位mA
        }

        public float GetGainFromCurrent(float resitanceValue,float current)
        {
            // Inverse of GetCurrentFromGain: 7.2 mA at resistance 1000 gives 7200 / 14400 = 0.5.
            return (current * resitanceValue) / (0.6f * 24000); // n *255
        }

        /// <summary>
        /// 默认的电流步级
        /// </summary>
        /// <param name="current"></param>
        /// <returns></returns>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 56 is looked up in the stored table, so a table set through CurrentGainStepInfo
            // must contain key 56. With the default table this returns register 56 and gain about
            // 0.2196.
            defalutStep = 56; //参考小卡
            RegistorGainMapping regGain = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = regGain.RegistorValue;
            currentGain = regGain.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器值返回实际的电流步级值,及电流比率
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public void GetStepCurrentGain(int registorValue,out int step, out float currentGain)
        {
            // Only the upper bound is clamped. For example, 300 becomes step 255 with gain 1.0,
            // while values from 0 to 255 pass through.
            step = registorValue;
            if(step > (_currentGainStepInfo.TotalStep -1))
            {
                step = (_currentGainStepInfo.TotalStep - 1);
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;

            //计算准确的电流值,这里是模拟
            foreach (var item in _currentGainStepInfo.GainStepMapping)
            {
                // The search compares against the unclamped register value and, on a match,
                // overrides the clamped step. With the default table (register equals step) it
                // returns the same step for 0 to 255 and finds nothing for 300.
                if (item.Value.RegistorValue == registorValue)
                {
                    step = item.Key;
                    currentGain = item.Value.CurrentGain;
                    return;
                }
            }
        }    

        /// <summary>
        /// 获取当前最大增益和最小增益
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both outputs stay 0 if no table is stored. Otherwise they come from the first and
            // last steps, 0.0 and 1.0 with the default table.
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                // The last entry is TotalStep - 1, i.e. key 255 for the default 256-step table.
                int currStep = _currentGainStepInfo.TotalStep;//256
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[currStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取当前增益所要发送的指令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdInfoList = new List<RegisterCmdInfo>();

            // A single write of the whole 376-byte special group to 0x1b00:0000 in the FF group,
            // so the gains go out together with every other register currently held.
            RegisterCmdInfo cmd3V0x1c000000 = new RegisterCmdInfo()
                {
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0000 },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.FF,
                };
            cmdInfoList.Add(cmd3V0x1c000000);

            return cmdInfoList;
        }
        #endregion

        #region ISupportPointDetect Members

        public PointDetectParameter PointDetectParameter { get; set; }
        public bool IsNeedConfigureReg { get; set; }
        /// <summary>
        /// Six 8-byte writes to consecutive slots from 0x1b00:0300 to 0x0328. Each carries a
        /// low/high byte pair for Red, Green and Blue and zeros for VRed, following the
        /// special-group slot layout.
        /// </summary>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    // The fourth command takes ThresholdGradeRange - 1 as its high byte and has
                    // bit 7 forced on. For example, a range of 8 gives 0x87; a range of 0 wraps to
                    // 0xFF.
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0300 },
                    RegisterData = GetPointDetectRegData(PWM_LUT_LENGTH, 0x00000000),
                    RegisterType = RegisterGroupType.FF,
                },
                new RegisterCmdInfo()
                {
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0308 },
                    RegisterData = GetPointDetectRegData(0xFF,0xFF),
                    RegisterType = RegisterGroupType.FF,
                },
                new RegisterCmdInfo()
                {
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0310 },
                    RegisterData = GetPointDetectRegData(29,0x00000000),
                    RegisterType = RegisterGroupType.FF,
                },
                new RegisterCmdInfo()
                {
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0318 },
                    RegisterData = GetPointDetectRegData1((byte)(PointDetectParameter.ThresholdGradeRange -1), 0x00000020),
                    RegisterType = RegisterGroupType.FF,
                },
                new RegisterCmdInfo()
                {
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0320 },
                    RegisterData = GetPointDetectRegData(0x1E, 0x00000000),
                    RegisterType = RegisterGroupType.FF,
                },
                new RegisterCmdInfo()
                {
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0328 },
                    RegisterData = GetPointDetectRegData(0x00, 0x20),
                    RegisterType = RegisterGroupType.FF,
                }
            };
        }

        /// <summary>
        /// Like GetPointDetectRegData, but ORs 0x80 into the high byte before filling the three
        /// colour pairs.
        /// </summary>
        private byte[] GetPointDetectRegData1(byte high, byte low)
        {
            byte[] resultByte = new byte[8];
            // Bit 7 is always set here, regardless of the range value passed in.
            high |= 0x80;
            for (int i = 0; i < 6; i = i + 2)
            {
                resultByte[i] = low;
                resultByte[i + 1] = high;
            }
            return resultByte;
        }

        /// <summary>
        /// Fills bytes 0 to 5 with three (low, high) pairs for Red, Green and Blue; bytes 6 and 7,
        /// the VRed pair, stay zero.
        /// </summary>
        private byte[] GetPointDetectRegData(byte high, byte low)
        {
            byte[] resultByte = new byte[8];
            for (int i = 0; i < 6; i = i + 2)
            {
                resultByte[i] = low;
                resultByte[i + 1] = high;
            }
            return resultByte;
        }

        /// <summary>
        /// Reads back the same six 8-byte slots that GetPointDetectRegistorCmdInfo writes, in the
        /// same order, so results can be matched to commands by position.
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                { 
                    ReadParamDataLength = 8, 
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0300 }, 
                    RegisterType = RegisterGroupType.FF
                },
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = 8, 
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0308 },
                    RegisterType = RegisterGroupType.FF
                } ,
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = 8, 
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0310 }, 
                    RegisterType = RegisterGroupType.FF
                },
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = 8, 
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0318 }, 
                    RegisterType = RegisterGroupType.FF
                },
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = 8,
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0320 },
                    RegisterType = RegisterGroupType.FF
                },
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = 8, 
                    Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0328 }, 
                    RegisterType = RegisterGroupType.FF
                }
            };
        }

        #endregion
    }
}
