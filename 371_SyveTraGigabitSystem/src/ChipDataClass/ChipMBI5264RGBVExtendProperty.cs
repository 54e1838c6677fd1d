/*
 * Keeps the register contents of a four-channel LED driver chip: red, green, blue and a fourth
 * channel called VRed. Each channel is a ChipMBI5264ExtendProperty holding an array of 16-bit
 * words. Most properties decode a bit field from the red registers and write the same field into
 * red, green and blue, so those three stay identical in every field set this way. IsAdvancedMode
 * and DefaultRegisterType touch VRed only. Register groups are packed into little-endian byte
 * blocks for the special, first, third and fourth groups, and the current-gain members map 64
 * register steps to a gain fraction and convert between gain and current.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF exports the class under the ChipBaseExtendPropey contract, so a composition container
    /// collecting that contract can receive an instance of it.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI5264RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, IFirstGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor, ICurrentGainChip
    {
        #region 私有成员
        /// <summary>
        /// Number of 16-bit registers per channel that the special-group loops pack and unpack.
        /// With four channels of two bytes each, the special block is 16 * 8 = 128 bytes.
        /// </summary>
        public readonly int REG_LENGTH = 16;         //寄存器长度
        /// <summary>
        /// Every shared-field getter below reads from the red registers alone. Green and blue are
        /// only written alongside red, so a value written straight into a green or blue register is
        /// not visible through these properties.
        /// </summary>
        public ChipMBI5264ExtendProperty RedProperty = new ChipMBI5264ExtendProperty(); //MBI5264 device对象
        public ChipMBI5264ExtendProperty GreenProperty = new ChipMBI5264ExtendProperty();
        public ChipMBI5264ExtendProperty BlueProperty = new ChipMBI5264ExtendProperty();
        /// <summary>
        /// VRed is written by IsAdvancedMode, DefaultRegisterType, FromSpecialGroupBytes and
        /// CopyTo. It is not touched by the shared-field setters or by SetChipRegisterDefaultValue.
        /// </summary>
        public ChipMBI5264ExtendProperty VRedProperty = new ChipMBI5264ExtendProperty();
        /// <summary>
        /// Reported as the data length of the first, third and fourth register groups.
        /// </summary>
        private readonly int RegistorDataLen = 8;
        /// <summary>
        /// Reported as the start index of the first, third and fourth register groups.
        /// </summary>
        private readonly int ScannerCMDRegistorStartIndex = 0x2000000;
        #endregion

        #region 构造函数
        public ChipMBI5264RGBVExtendProperty()
        {
            ChipType = SyveTra.GigabitSystem.Common.ChipType.CHIP_MBI5264RGBV;

            // The gain step table is built once here and cached. GetDefaultGain,
            // GetStepCurrentGain and GetGainRange read this cached copy, not the table returned by
            // the CurrentGainStepInfo getter.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }
        #endregion

        #region 公共方法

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
        /// 坏点消除
        /// </summary>
        public bool FailureLEDElimination
        {
            get
            {
                // Single bit 13 of register 0. The setter turns the bool into 1 or 0 through
                // Convert.ToInt32 and writes it to red, green and blue.
                return (RedProperty.RegisterArray[0].GetBitsValue(13, 13)) == 1;
            }

            set
            {
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(13, 13, (ushort)Convert.ToInt32(value));
                GreenProperty.RegisterArray[0] = GreenProperty.RegisterArray[0].SetBitsValue(13, 13, (ushort)Convert.ToInt32(value));
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(13, 13, (ushort)Convert.ToInt32(value));
            }
        }
        /// <summary>
        /// GCLK补偿的时钟数
        /// </summary>
        public byte GclkAddedNumer
        {
            get
            {
                // Five-bit field, bits 4..0 of register 7, so values 0 to 31 fit. Bit 15 of the
                // same register belongs to IsGrayEnhncedMode, so each setter must write only its
                // own bits.
                return (byte)RedProperty.RegisterArray[7].GetBitsValue(4, 0);
            }

            set
            {
                RedProperty.RegisterArray[7] = RedProperty.RegisterArray[7].SetBitsValue(4, 0, value);
                GreenProperty.RegisterArray[7] = GreenProperty.RegisterArray[7].SetBitsValue(4, 0, value);
                BlueProperty.RegisterArray[7] = BlueProperty.RegisterArray[7].SetBitsValue(4, 0, value);
            }
        }

        public byte SubField
        {
            get
            {
                // Bit 10 of register 1 holds the value minus one. A stored 0 reads as 1 and a
                // stored 1 reads as 2, so only 1 and 2 round-trip exactly.
                return (byte)(RedProperty.RegisterArray[1].GetBitsValue(10, 10) + 1);
            }

            set
            {
                RedProperty.RegisterArray[1] = RedProperty.RegisterArray[1].SetBitsValue(10, 10, (ushort)(value - 1));
                GreenProperty.RegisterArray[1] = GreenProperty.RegisterArray[1].SetBitsValue(10, 10, (ushort)(value - 1));
                BlueProperty.RegisterArray[1] = BlueProperty.RegisterArray[1].SetBitsValue(10, 10, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 灰度位宽
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // Builds a two-bit code from bit 7 of register 0 (low bit) and bit 14 of register
                // 1 (high bit). The reported depth is 16 minus the code: code 0 gives 16 and code
                // 3 gives 13.
                byte grayDepth = (byte)((RedProperty.RegisterArray[0].GetBitsValue(7, 7)) | ((RedProperty.RegisterArray[1].GetBitsValue(14, 14)) << 1));
                return (byte)((3 - grayDepth) + 13);
            }

            set
            {
                byte data = value;
                // Input is clamped to 13..16 before encoding, so any byte value produces a valid
                // code. The code is 3 - (data - 13). For example, 14 gives code 2, which writes 0
                // to register 0 bit 7 and 1 to register 1 bit 14; the getter then returns 3 - 2 +
                // 13 = 14.
                if (data < 13)
                {
                    data = 13;
                }
                if (data > 16)
                {
                    data = 16;
                }
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(7, 7, (ushort)((3 - ((data - 13))) & 0X01));
                GreenProperty.RegisterArray[0] = GreenProperty.RegisterArray[0].SetBitsValue(7, 7, (ushort)((3 - ((data - 13))) & 0X01));
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(7, 7, (ushort)((3 - ((data - 13))) & 0X01));

                RedProperty.RegisterArray[1] = RedProperty.RegisterArray[1].SetBitsValue(14, 14, (ushort)(((3 - ((data - 13))) & 0X02) >> 1));
                GreenProperty.RegisterArray[1] = GreenProperty.RegisterArray[1].SetBitsValue(14, 14, (ushort)(((3 - ((data - 13))) & 0X02) >> 1));
                BlueProperty.RegisterArray[1] = BlueProperty.RegisterArray[1].SetBitsValue(14, 14, (ushort)(((3 - ((data - 13))) & 0X02) >> 1));
            }
        }

        /// <summary>
        /// 扫描模式
        /// </summary>
        public byte ScanCount
        {
            get
            {
                // The count minus one is a six-bit number split across two registers. Its low five
                // bits sit in bits 12..8 of register 0 and its sixth bit in bit 2 of register 6.
                // For example, 33 is stored as 32, giving 0 in the low field and 1 in the high
                // bit. The readable range is 1 to 64.
                return (byte)((RedProperty.RegisterArray[0].GetBitsValue(12, 8) & 0X1F) + ((RedProperty.RegisterArray[6].GetBitsValue(2, 2)) << 5) + 1);
            }

            set
            {
                // Both halves come from value - 1 computed as int. A value of 0 becomes -1, which
                // masks to 31 low and 1 high, and reads back as 64.
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(12, 8, (ushort)((value - 1) & 0X1F));
                GreenProperty.RegisterArray[0] = GreenProperty.RegisterArray[0].SetBitsValue(12, 8, (ushort)((value - 1) & 0X1F));
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(12, 8, (ushort)((value - 1) & 0X1F));
                RedProperty.RegisterArray[6] = RedProperty.RegisterArray[6].SetBitsValue(2, 2, (ushort)(((value - 1) >> 5) & 0X01));
                GreenProperty.RegisterArray[6] = GreenProperty.RegisterArray[6].SetBitsValue(2, 2, (ushort)(((value - 1) >> 5) & 0X01));
                BlueProperty.RegisterArray[6] = BlueProperty.RegisterArray[6].SetBitsValue(2, 2, (ushort)(((value - 1) >> 5) & 0X01));
            }
        }

        /// <summary>
        /// 补偿时间
        /// </summary>
        public ushort CompsentionTime
        {
            get
            {
                // Ten-bit field, bits 9..0 of register 10, stored as the value minus one. The
                // getter never reports less than 3, even when the field holds 0 or 1.
                ushort value = (ushort)((RedProperty.RegisterArray[10].GetBitsValue(9, 0) + 1));
                if (value < 3)
                {
                    value = 3;
                }
                return value;
            }

            set
            {
                // Raising inputs below 1 to 1 keeps value - 1 from wrapping around as a ushort.
                // Inputs 1 and 2 are written as given but read back as 3.
                if (value < 1)
                {
                    value = 1;
                }
                RedProperty.RegisterArray[10] = RedProperty.RegisterArray[10].SetBitsValue(9, 0, (ushort)(value - 1));
                GreenProperty.RegisterArray[10] = GreenProperty.RegisterArray[10].SetBitsValue(9, 0, (ushort)(value - 1));
                BlueProperty.RegisterArray[10] = BlueProperty.RegisterArray[10].SetBitsValue(9, 0, (ushort)(value - 1));
            }
        }

        public ushort GradientTransitionOptimizationTime
        {
            get
            {
                // Same encoding as CompsentionTime, but in bits 9..0 of register 11: stored minus
                // one, read back as at least 3.
                ushort value = (ushort)((RedProperty.RegisterArray[11].GetBitsValue(9, 0) + 1));
                if (value < 3)
                {
                    value = 3;
                }
                return value;
            }

            set
            {
                // As in CompsentionTime, inputs below 1 are raised to 1 so that value - 1 stays
                // non-negative.
                if (value < 1)
                {
                    value = 1;
                }
                RedProperty.RegisterArray[11] = RedProperty.RegisterArray[11].SetBitsValue(9, 0, (ushort)(value - 1));
                GreenProperty.RegisterArray[11] = GreenProperty.RegisterArray[11].SetBitsValue(9, 0, (ushort)(value - 1));
                BlueProperty.RegisterArray[11] = BlueProperty.RegisterArray[11].SetBitsValue(9, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 刷新时间M/GCLK
        /// </summary>
        public byte M
        {
            get
            {
                // Seven-bit field, bits 13..7 of register 12, stored without offset. Register 12
                // also carries N in bits 6..2 and Div in bits 1..0.
                byte value = (byte)(RedProperty.RegisterArray[12].GetBitsValue(13, 7));
                if (value < 2)
                {
                    value = 2;
                }
                return value;
            }

            set
            {
                // Values below 2 are raised to 2 before writing, matching the floor applied by the
                // getter.
                if (value < 2)
                {
                    value = 2;
                }
                RedProperty.RegisterArray[12] = RedProperty.RegisterArray[12].SetBitsValue(13, 7, value);
                GreenProperty.RegisterArray[12] = GreenProperty.RegisterArray[12].SetBitsValue(13, 7, value);
                BlueProperty.RegisterArray[12] = BlueProperty.RegisterArray[12].SetBitsValue(13, 7, value);
            }
        }
        /// <summary>
        /// 刷新时间N/GCLK
        /// </summary>
        public byte N
        {
            get
            {
                // Five-bit field, bits 6..2 of register 12, stored directly. Both the getter and
                // the setter apply a floor of 2.
                byte value = (byte)(RedProperty.RegisterArray[12].GetBitsValue(6, 2));
                if (value < 2)
                {
                    value = 2;
                }
                return value;
            }

            set
            {
                if (value < 2)
                {
                    value = 2;
                }
                RedProperty.RegisterArray[12] = RedProperty.RegisterArray[12].SetBitsValue(6, 2, value);
                GreenProperty.RegisterArray[12] = GreenProperty.RegisterArray[12].SetBitsValue(6, 2, value);
                BlueProperty.RegisterArray[12] = BlueProperty.RegisterArray[12].SetBitsValue(6, 2, value);
            }
        }
        public byte Div
        {
            get
            {
                // Bits 1..0 of register 12 hold a code, and the divider is 2 raised to (3 - code).
                // Code 0 gives 8, code 1 gives 4, code 2 gives 2 and code 3 gives 1.
                return (byte)Math.Pow(2, 3-RedProperty.RegisterArray[12].GetBitsValue(1, 0));
            }

            set
            {
               // Inverts the getter with a base-2 logarithm, so 8 stores code 0 and 1 stores code
               // 3. Only 1, 2, 4 and 8 map to an exact code that reads back unchanged.
               byte bitsValue =  (byte)(3-(Math.Log(value, 2)));

                RedProperty.RegisterArray[12] = RedProperty.RegisterArray[12].SetBitsValue(1, 0, bitsValue);
                GreenProperty.RegisterArray[12] = GreenProperty.RegisterArray[12].SetBitsValue(1, 0,bitsValue);
                BlueProperty.RegisterArray[12] = BlueProperty.RegisterArray[12].SetBitsValue(1, 0, bitsValue);
            }
        }
        /// <summary>
        /// 是否高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Bit 0 of VRed register 0, read and written on the VRed channel only.
                // GetFirstGroupBytes and GetSpecialGroupBytes carry this register in their last
                // two bytes.
                return (VRedProperty.RegisterArray[0].GetBitsValue(0, 0)) == 1;
            }
            set
            {
                VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(0, 0, (ushort)Convert.ToInt32(value));
            }
        }
        public bool IsGrayEnhncedMode
        {
            get
            {
                // Bit 15 of register 7. Any nonzero bit value reads as true, and the setter writes
                // 1 or 0 to red, green and blue.
                return RedProperty.RegisterArray[7].GetBitsValue(15, 15) > 0;
            }

            set
            {
                byte data = (byte)(value?1:0);
                RedProperty.RegisterArray[7] = RedProperty.RegisterArray[7].SetBitsValue(15, 15, data);
                GreenProperty.RegisterArray[7] = GreenProperty.RegisterArray[7].SetBitsValue(15, 15, data);
                BlueProperty.RegisterArray[7] = BlueProperty.RegisterArray[7].SetBitsValue(15, 15, data);
            }
        }
        public byte DefaultRegisterType
        {
            get
            {
                // Three-bit field, bits 2..0 of VRed register 5, giving values 0 to 7. It is held
                // by the VRed channel alone.
                return (byte)VRedProperty.RegisterArray[5].GetBitsValue(2, 0);
            }

            set
            {
                VRedProperty.RegisterArray[5] = VRedProperty.RegisterArray[5].SetBitsValue(2, 0, value);
            }
        }
   

        #region ISpecialGroupRegistor 成员
        /// <summary>
        /// 特殊组寄存器字节数
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                // 16 registers × 4 channels × 2 bytes = 128, the same size GetSpecialGroupBytes
                // returns and FromSpecialGroupBytes requires.
                return REG_LENGTH * 8;
            }
        }


        public uint SpecialRegisterAddr
        {
            get
            {
                // The high 16 bits of this address, 0x1B00, with low part 0, match the address
                // GetCurrentGainSendCmds uses.
                return 0x1B000000u;
            }
        }

        /// <summary>
        /// 获取特殊组字节
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Register i of all four channels fills bytes 8i to 8i+7 in the order red, green,
            // blue, VRed, each low byte first. For example, red register 0 = 0x1234 puts 0x34 at
            // offset 0 and 0x12 at offset 1. Bytes 0..7 equal GetFirstGroupBytes and bytes 16..23
            // equal GetThirdGroupBytes.
            byte[] value = new byte[REG_LENGTH * 8];
            for (int index = 0; index < REG_LENGTH; index++)
            {
                value[index * 8] = (byte)RedProperty.RegisterArray[index];
                value[index * 8 + 1] = (byte)(RedProperty.RegisterArray[index] >> 8);
                value[index * 8 + 2] = (byte)GreenProperty.RegisterArray[index];
                value[index * 8 + 3] = (byte)(GreenProperty.RegisterArray[index] >> 8);
                value[index * 8 + 4] = (byte)BlueProperty.RegisterArray[index];
                value[index * 8 + 5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
                value[index * 8 + 6] = (byte)VRedProperty.RegisterArray[index];
                value[index * 8 + 7] = (byte)(VRedProperty.RegisterArray[index] >> 8);
            }
            return value;
        }
        /// <summary>
        /// 根据特殊组字节设置特殊组参数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // A null array or one shorter than 128 bytes returns false before any register is
            // changed. Longer arrays are accepted and the extra bytes are ignored.
            if (data == null || data.Length < (REG_LENGTH * 8))
            {
                return false;
            }

            // Reassembles each word as low | high << 8, the exact inverse of GetSpecialGroupBytes.
            // A round trip therefore restores all 64 registers of all four channels.
            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegisterArray[i] =(ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }

            return true;
        }

        #endregion
        #region IFirstGroupRegistor 成员


        public int FirstDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }

        public int FirstStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        public int FirstRegisterAddr
        {
            get
            {
                return 141;
            }
        }

        public byte[] GetFirstGroupBytes()
        {
            // Register 0 of each channel is packed low byte first into an 8-byte block. The last
            // pair is taken from VRed register 0.
            byte[] value = new byte[8];
            value[0] = (byte)RedProperty.RegisterArray[0];
            value[1] = (byte)(RedProperty.RegisterArray[0] >> 8);
            value[2] = (byte)GreenProperty.RegisterArray[0];
            value[3] = (byte)(GreenProperty.RegisterArray[0] >> 8);
            value[4] = (byte)BlueProperty.RegisterArray[0];
            value[5] = (byte)(BlueProperty.RegisterArray[0] >> 8);
            value[6] = (byte)VRedProperty.RegisterArray[0];
            value[7] = (byte)(VRedProperty.RegisterArray[0] >> 8);
            return value;
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            return true;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        #endregion

        #region IThirdGroupRegistor 成员

        /// <summary>
        /// 第三组寄存器长度
        /// </summary>
        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        [XmlIgnore]
        public int ThirdDataStartIndex
        {
            get
            {
                return  ScannerCMDRegistorStartIndex;
            }
        }

        [XmlIgnore]
        public int ThirdRegisterAddr
        {
            get
            {
                return 113;
            }
        }

        /// <summary>
        /// 返回第三组字节
        /// </summary>
        /// <returns></returns>
        public byte[] GetThirdGroupBytes()
        {
            // Packs register 2 of red, green, blue and VRed, each low byte first, in the same
            // layout as the special block for register index 2.
            byte[] resValue = new byte[8];
            resValue[0] = (byte)RedProperty.RegisterArray[2];
            resValue[1] = (byte)(RedProperty.RegisterArray[2] >> 8);
            resValue[2] = (byte)GreenProperty.RegisterArray[2];
            resValue[3] = (byte)(GreenProperty.RegisterArray[2] >> 8);
            resValue[4] = (byte)BlueProperty.RegisterArray[2];
            resValue[5] = (byte)(BlueProperty.RegisterArray[2] >> 8);
            resValue[6] = (byte)VRedProperty.RegisterArray[2];
            resValue[7] = (byte)(VRedProperty.RegisterArray[2] >> 8);
            return resValue;
        }

        /// <summary>
        /// 根据字节值填充第三组参数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromThirdGroupBytes(byte[] data)
        {
            return true;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }
        #endregion

        #region IFourthGroupRegistor 成员


        [XmlIgnore]
        public int FourthDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }

        [XmlIgnore]
        public int FourthStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        [XmlIgnore]
        public int FourthRegisterAddr
        {
            get
            {
                return 338;
            }
        }
        /// <summary>
        /// 返回第四组字节
        /// </summary>
        /// <returns></returns>
        public byte[] GetFourthGroupBytes()
        {
            // Packs register 3 of red, green and blue only, low byte first, into 6 bytes. VRed is
            // not included in this group.
            byte[] resValue = new byte[6];
            resValue[0] = (byte)RedProperty.RegisterArray[3];
            resValue[1] = (byte)(RedProperty.RegisterArray[3] >> 8);
            resValue[2] = (byte)GreenProperty.RegisterArray[3];
            resValue[3] = (byte)(GreenProperty.RegisterArray[3] >> 8);
            resValue[4] = (byte)BlueProperty.RegisterArray[3];
            resValue[5] = (byte)(BlueProperty.RegisterArray[3] >> 8);
            return resValue;
        }
        /// <summary>
        /// 根据字节值填充第四组参数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFourthGroupBytes(byte[] data)
        {
            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }
        #endregion




        /// <summary>
        /// Gain lookup table used by the lookup methods. The constructor fills it, and the
        /// CurrentGainStepInfo setter can replace it.
        /// </summary>
        CurrentGainStepInfo _currentGainStepInfo = null;
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // The four gain properties forward to each channel's CurrentGain. Writes cast int
                // to byte, so in the default unchecked context only the low 8 bits are kept; for
                // example, 300 is stored as 44.
                return RedProperty.CurrentGain;
            }

            set
            {
                RedProperty.CurrentGain = (byte)value;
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
                GreenProperty.CurrentGain = (byte)value;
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
                BlueProperty.CurrentGain = (byte)value;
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
                VRedProperty.CurrentGain = (byte)value;
            }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return false; }
        }

        int _gainMappingScale = 0;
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
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Each read builds and returns a new default table, so changing the returned
                // object does not affect the cached _currentGainStepInfo.
                return CreateDefineCurrentGainStepInfo();
            }

            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Builds 64 steps in which register value i maps to gain (12.5 + i / 63 × 87.5) / 100.
            // The gain rises linearly from 0.125 at step 0 to 1.0 at step 63. For example, step 27
            // gives 12.5 + 37.5 = 50, which is 0.5.
            CurrentGainStepInfo resValue = new CurrentGainStepInfo();
            resValue.TotalStep = 0x40;
            for (int i = 0; i < resValue.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = (byte)i;
                mapping.CurrentGain = ((12.5f+ i / (float)0x3F*87.5f)/100f);
                resValue.GainStepMapping.Add(i, mapping);
            }
            return resValue;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            
            float current = 0;
            // Computes current = 0.6 × gain × 24000 / resistance. For example, gain 0.5 with
            // resistance 1000 gives 7.2. Because the arithmetic is float, a zero resistance yields
            // infinity or NaN instead of throwing.
            current = 0.6f* currentGain * 24*1000/ resitanceValue;

            return current;
        }

         public float GetGainFromCurrent(float resitanceValue, float current)
        {

            float currentGain = 0;
            // Exact inverse of GetCurrentFromGain: gain = current × resistance / 14400. For
            // example, 7.2 with resistance 1000 gives back 0.5.
            currentGain = current*resitanceValue / (24 * 1000*0.6f);

            return currentGain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;

            // The default step is fixed at 27. With the table built in the constructor this yields
            // register value 27 and gain 0.5. A replaced table must contain key 27 for this lookup
            // to succeed.
            defalutStep = 27;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Step equals the register value, capped at TotalStep - 1. With the default table, 70
            // becomes 63 and gives gain 1.0. Negative register values are not raised.
            step = registorValue;
            if (step >= _currentGainStepInfo.TotalStep)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With the default table this reports a minimum of 0.125 (step 0) and a maximum of 1.0
            // (step 63). If no table is set, both outputs stay 0.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Returns one command that sends the first-group bytes, register 0 of all four
            // channels, to high address 0x1B00, low 0, as group GROUP_ID4_PARA. The bytes are
            // taken when this method is called, so the registers must be set before the call.
            List<RegisterCmdInfo> resValue = new List<RegisterCmdInfo>()
            {new RegisterCmdInfo(){
                    Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1B00,LowAddress=0},
                    RegisterData = GetFirstGroupBytes(),
                    RegisterType= RegisterGroupType.GROUP_ID4_PARA,
                }
            };
            return resValue;
        }
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> resValue = new List<ScanParamRegisterReadCmd>()
            {new ScanParamRegisterReadCmd(){
            ReadParamDataLength=SpecialDataLen,
                    Address=new Common.RegisterAddress(){HightAddress=0x1B00,LowAddress=0}
                }
            };
            return null;
        }
        #endregion
        public override bool CopyTo(object obj)
        {
            // Rejects null and any object that is not this type or a type derived from it. Shared
            // fields are copied through the target's setters, which write red, green and blue on
            // the target. Then each channel object is copied, and the result returned is the base
            // class CopyTo result.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMBI5264RGBVExtendProperty))
            {
                return false;
            }

            ChipMBI5264RGBVExtendProperty value = (ChipMBI5264RGBVExtendProperty)obj;

            value.FailureLEDElimination = FailureLEDElimination;
            value.GclkAddedNumer = GclkAddedNumer;
            value.GrayDepth = GrayDepth;
            value.SubField = SubField;

            value.IsAdvancedMode = IsAdvancedMode;

            value.CompsentionTime = CompsentionTime;
            value.GradientTransitionOptimizationTime = GradientTransitionOptimizationTime;
            value.M = M;
            value.N = N;
            value.Div = Div;
            value.IsGrayEnhncedMode = IsGrayEnhncedMode;
            bool bresult = true;
            if (!RedProperty.CopyTo(value.RedProperty))
            {
                bresult = false;
            }
            if (!GreenProperty.CopyTo(value.GreenProperty))
            {
                bresult = false;
            }
            if (!BlueProperty.CopyTo(value.BlueProperty))
            {
                bresult = false;
            }
            if (!VRedProperty.CopyTo(value.VRedProperty))
            {
                bresult = false;
            }
            return base.CopyTo(obj);
        }

        public override object Clone()
        {
            // Starts from a newly constructed instance, so it has its own cached gain table, then
            // fills it with CopyTo. Returns null if the copy reports failure.
            ChipMBI5264RGBVExtendProperty resValue = new ChipMBI5264RGBVExtendProperty();
            if (this.CopyTo(resValue))
            {
                return resValue;
            }
            return null;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Writes all 16 registers of red, green and blue. The three channels get identical
            // values except in registers 3 and 6. VRed registers are left as they were.
            RedProperty.RegisterArray[0] = 0x9F1B;
            RedProperty.RegisterArray[1] = 0xC601;
            RedProperty.RegisterArray[2] = 0xFEF9;
            RedProperty.RegisterArray[3] = 0xCC1F;
            RedProperty.RegisterArray[4] = 0x721F;
            RedProperty.RegisterArray[5] = 0x4000;
            RedProperty.RegisterArray[6] = 0x8A04;
            RedProperty.RegisterArray[7] = 0x1000;
            RedProperty.RegisterArray[8] = 0x321;
            RedProperty.RegisterArray[9] = 0x0;
            RedProperty.RegisterArray[10] = 0x49D;
            RedProperty.RegisterArray[11] = 0x72;
            RedProperty.RegisterArray[12] = 0xBF9B;
            RedProperty.RegisterArray[13] = 0x49;
            RedProperty.RegisterArray[14] = 0x0;
            RedProperty.RegisterArray[15] = 0x0;

            GreenProperty.RegisterArray[0] = 0x9F1B;
            GreenProperty.RegisterArray[1] = 0xC601;
            GreenProperty.RegisterArray[2] = 0xFEF9;
            GreenProperty.RegisterArray[3] = 0xAC1F;
            GreenProperty.RegisterArray[4] = 0x721F;
            GreenProperty.RegisterArray[5] = 0x4000;
            GreenProperty.RegisterArray[6] = 0x8C04;
            GreenProperty.RegisterArray[7] = 0x1000;
            GreenProperty.RegisterArray[8] = 0x321;
            GreenProperty.RegisterArray[9] = 0x0;
            GreenProperty.RegisterArray[10] = 0x49D;
            GreenProperty.RegisterArray[11] = 0x72;
            GreenProperty.RegisterArray[12] = 0xBF9B;
            GreenProperty.RegisterArray[13] = 0x49;
            GreenProperty.RegisterArray[14] = 0x0;
            GreenProperty.RegisterArray[15] = 0x0;

            BlueProperty.RegisterArray[0] = 0x9F1B;
            BlueProperty.RegisterArray[1] = 0xC601;
            BlueProperty.RegisterArray[2] = 0xFEF9;
            BlueProperty.RegisterArray[3] = 0x9C1F;
            BlueProperty.RegisterArray[4] = 0x721F;
            BlueProperty.RegisterArray[5] = 0x4000;
            BlueProperty.RegisterArray[6] = 0x8E04;
            BlueProperty.RegisterArray[7] = 0x1000;
            BlueProperty.RegisterArray[8] = 0x321;
            BlueProperty.RegisterArray[9] = 0x0;
            BlueProperty.RegisterArray[10] = 0x49D;
            BlueProperty.RegisterArray[11] = 0x72;
            BlueProperty.RegisterArray[12] = 0xBF9B;
            BlueProperty.RegisterArray[13] = 0x49;
            BlueProperty.RegisterArray[14] = 0x0;
            BlueProperty.RegisterArray[15] = 0x0;
        }


        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Requires an array of at least 350 bytes. Only offsets 35, 59 and 130 are written,
            // and every other byte is left untouched. A null or shorter array returns false
            // without writing anything.
            if (data != null && data.Length > 349)
            {
                data[35] = 35; //DataGroup1
                data[59] = scanProperty.DclkUnitCycle; //Dclk
                data[130] = 0; //消隐开关

                return true;
            }
            else
            {
                return false;
            }
        }


        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Accepts only an array of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes together
            // with a non-null scanProperty. No field of scanProperty or of this object is changed
            // here.
            if ((data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN) || scanProperty==null)
            {
                return false;
            }


            return true;
        }
    }
}
