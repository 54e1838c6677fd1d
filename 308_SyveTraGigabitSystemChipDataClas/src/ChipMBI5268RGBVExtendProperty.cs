/*
 * Keeps the MBI5268 chip settings as four parallel channel objects (red, green, blue and a fourth
 * "VRed" channel), each holding sixteen 16-bit registers, and exposes named settings as bit fields
 * packed into those registers. Most setting getters read only the red copy, and their setters
 * write the same bits into red, green and blue so the three stay in step; the two VRed settings
 * touch only the VRed copy. Register images are flattened into little-endian byte blocks for the
 * special, first, third and fourth register groups, and the current-gain and bad-point commands
 * send the whole special block. The constructor builds the 64-step gain table and the bad-point
 * parameters that the gain and detection members later read.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the base extend-property type, so composition can discover it
    /// alongside other chip extensions.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI5268RGBVExtendProperty : ChipBaseExtendPropey, 
        IFirstGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor, 
        ISpecialGroupRegistor, ICurrentGainChip, ISupportPointDetect
    {
        #region 属性定义

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Number of 16-bit registers per channel; it sizes the special-group block and bounds the
        /// copy loops.
        /// </summary>
        public readonly int REG_LENGTH = 16;
        /// <summary>
        /// Each channel object owns its own RegisterArray; the bit-field properties below edit
        /// these arrays in place.
        /// </summary>
        public ChipMBI5268ExtendProperty RedProperty = new ChipMBI5268ExtendProperty();
        public ChipMBI5268ExtendProperty GreenProperty = new ChipMBI5268ExtendProperty();
        public ChipMBI5268ExtendProperty BlueProperty = new ChipMBI5268ExtendProperty();
        /// <summary>
        /// The fourth channel is written only by IsAdvancedMode, DefaultRegisterType, the
        /// special-group loader and the third group, never by the shared-field setters.
        /// </summary>
        public ChipMBI5268ExtendProperty VRedProperty = new ChipMBI5268ExtendProperty();
        /// <summary>
        /// Single flag at bit 13 of register 0, read from red and written to red, green and blue.
        /// </summary>
        public bool FailureLEDElimination
        {
            get { return RedProperty.RegisterArray[0].GetBitsValue(13, 13) == 1 ? true : false; }
            set { RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(13, 13, (ushort)(value ? 1 : 0));
                GreenProperty.RegisterArray[0] = GreenProperty.RegisterArray[0].SetBitsValue(13, 13, (ushort)(value ? 1 : 0)); 
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(13, 13, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// Five-bit field in register 7 (bits 4 down to 0), so only 0 to 31 round-trip.
        /// </summary>
        public byte GclkAddedNumer
        {
            get
            {
                var temp = (byte)RedProperty.RegisterArray[7].GetBitsValue(4, 0); 
                return temp;

            }
            set
            {
                RedProperty.RegisterArray[7] = RedProperty.RegisterArray[7].SetBitsValue(4, 0,value);
                GreenProperty.RegisterArray[7] = GreenProperty.RegisterArray[7].SetBitsValue(4, 0, value);
                BlueProperty.RegisterArray[7] = BlueProperty.RegisterArray[7].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// One-bit field in register 1 bit 10 holding the value minus one, so the readable values
        /// are 1 and 2.
        /// </summary>
        public byte SubField
        {
            get { return (byte)(RedProperty.RegisterArray[1].GetBitsValue(10, 10)+1); }
            set
            {
                RedProperty.RegisterArray[1] = RedProperty.RegisterArray[1].SetBitsValue(10, 10, (ushort)(value - 1 ));
                GreenProperty.RegisterArray[1] = GreenProperty.RegisterArray[1].SetBitsValue(10, 10, (ushort)(value - 1 ));
                BlueProperty.RegisterArray[1] = BlueProperty.RegisterArray[1].SetBitsValue(10, 10, (ushort)(value - 1 ));
            }
        }

        /// <summary>
        /// Two bits split across registers store 3 minus (depth minus 13): depth 16 stores 0 and
        /// depth 13 stores 3, so the getter maps raw 0..3 back to 16..13.
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // Low bit comes from register 0 bit 7 and high bit from register 1 bit 14; e.g.
                // bits 0 and 1 give raw 2, and 3 - 2 + 13 = 14.
                byte value = (byte)(RedProperty.RegisterArray[0].GetBitsValue(7, 7) |
                    RedProperty.RegisterArray[1].GetBitsValue(14, 14) << 1 );
                return (byte)(3-value+13);
            }
            set
            {
                byte temp = value;
                // Input is clamped to 13..16 first so the stored code always fits the two bits.
                if (temp < 13)
                {
                    temp = 13;
                }

                if (temp > 16)
                {
                    temp = 16;
                }
                // Low bit of the code goes to register 0 bit 7; e.g. depth 14 gives code 2, so
                // this bit is 0.
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(7, 7, (ushort)((byte)(3 - (temp - 13)) & 0x1));
                GreenProperty.RegisterArray[0] = GreenProperty.RegisterArray[0].SetBitsValue(7, 7, (ushort)((byte)(3 - (temp - 13)) & 0x1));
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(7, 7, (ushort)((byte)(3 - (temp - 13)) & 0x1));

                // High bit of the code goes to register 1 bit 14; for depth 14 the code 2 gives (2
                // & 2) >> 1 = 1.
                RedProperty.RegisterArray[1] = RedProperty.RegisterArray[1].SetBitsValue(14, 14, (ushort)(((3 - (temp - 13)) & 0x2) >> 1));
                GreenProperty.RegisterArray[1] = GreenProperty.RegisterArray[1].SetBitsValue(14, 14, (ushort)(((3 - (temp - 13)) & 0x2) >> 1));
                BlueProperty.RegisterArray[1] = BlueProperty.RegisterArray[1].SetBitsValue(14, 14, (ushort)(((3 - (temp - 13)) & 0x2) >> 1));
            }
        }

        /// <summary>
        /// Seven-bit count minus one spread over three registers: bits 0-4 in register 0 bits 12-8,
        /// bit 5 in register 6 bit 2, bit 6 in register 7 bit 14, giving 1 to 128.
        /// </summary>
        public byte ScanCount
        {
            get
            {
                // Reassembles (low five | bit5 << 5) + (bit6 << 6) + 1; e.g. low 31, bit5 1, bit6
                // 0 gives 31 | 32 + 0 + 1 = 64.
                var value = (byte)((RedProperty.RegisterArray[0].GetBitsValue(12, 8) & 0x1F |
                    RedProperty.RegisterArray[6].GetBitsValue(2, 2) << 5) +
                    (RedProperty.RegisterArray[7].GetBitsValue(14, 14) << 6) + 0x1);
                return value;
            }
            set
            {
                // The setter subtracts one before splitting; for 64 the stored 63 puts 31 in the
                // low field, 1 in bit 5 and 0 in bit 6.
                RedProperty.RegisterArray[7] = RedProperty.RegisterArray[7].SetBitsValue(14,14, (ushort)(((value - 1) >> 6) & 0x1));
                GreenProperty.RegisterArray[7] = GreenProperty.RegisterArray[7].SetBitsValue(14, 14,(ushort)(((value - 1) >> 6) & 0x1));
                BlueProperty.RegisterArray[7] = BlueProperty.RegisterArray[7].SetBitsValue(14, 14, (ushort)(((value - 1) >> 6) & 0x1));

                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(12, 8, (ushort)(((value - 1) & 0x1F)));
                GreenProperty.RegisterArray[0] = GreenProperty.RegisterArray[0].SetBitsValue(12, 8, (ushort)(((value - 1) & 0x1F)));
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(12, 8, (ushort)(((value - 1) & 0x1F)));

                RedProperty.RegisterArray[6] = RedProperty.RegisterArray[6].SetBitsValue(2, 2, (ushort)(((value - 1) >> 5) & 0x1));
                GreenProperty.RegisterArray[6] = GreenProperty.RegisterArray[6].SetBitsValue(2, 2, (ushort)(((value - 1) >> 5) & 0x1));
                BlueProperty.RegisterArray[6] = BlueProperty.RegisterArray[6].SetBitsValue(2, 2, (ushort)(((value - 1) >> 5) & 0x1));
            }
        }

        /// <summary>
        /// Ten-bit field in register 10 storing the value minus one; the getter never reports less
        /// than 3, even when the raw field is 0 or 1.
        /// </summary>
        public ushort CompsentionTime
        {
            get
            {
                ushort value = (ushort)(RedProperty.RegisterArray[10].GetBitsValue(9, 0) + 1);
                if(value < 3) value = 3;
                return value;
            }
            set
            {
                // Clamping to at least 1 keeps value - 1 from going negative before the cast to
                // ushort.
                if(value < 1) value = 1;
                RedProperty.RegisterArray[10] = RedProperty.RegisterArray[10].SetBitsValue(9, 0, (ushort)(value - 1));
                GreenProperty.RegisterArray[10] = GreenProperty.RegisterArray[10].SetBitsValue(9, 0, (ushort)(value - 1));
                BlueProperty.RegisterArray[10] = BlueProperty.RegisterArray[10].SetBitsValue(9, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Same layout as CompsentionTime but in register 11: ten bits, stored minus one, reported
        /// no lower than 3.
        /// </summary>
        public ushort GradientTransitionOptimizationTime
        {
            get
            {
                ushort value = (ushort)(RedProperty.RegisterArray[11].GetBitsValue(9, 0) + 1);
                if(value < 3) value = 3;
                return value;
            }
            set
            {
                if(value < 1) value = 1;
                RedProperty.RegisterArray[11] = RedProperty.RegisterArray[11].SetBitsValue(9, 0, (ushort)(value - 1));
                GreenProperty.RegisterArray[11] = GreenProperty.RegisterArray[11].SetBitsValue(9, 0,(ushort)( value - 1));
                BlueProperty.RegisterArray[11] = BlueProperty.RegisterArray[11].SetBitsValue(9, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Seven-bit field at register 12 bits 13 down to 7; values below 2 are raised to 2 on both
        /// read and write.
        /// </summary>
        public byte M
        {
            get
            {
                var temp = (byte)RedProperty.RegisterArray[12].GetBitsValue(13, 7);
                if (temp < 2)
                {
                    temp = 2;
                }
                return temp;
            }
            set
            {
                if (value < 2) value = 2;
                RedProperty.RegisterArray[12] = RedProperty.RegisterArray[12].SetBitsValue(13, 7, value);
                GreenProperty.RegisterArray[12] = GreenProperty.RegisterArray[12].SetBitsValue(13, 7, value);
                BlueProperty.RegisterArray[12] = BlueProperty.RegisterArray[12].SetBitsValue(13, 7, value);
            }
        }

        /// <summary>
        /// Five-bit field at register 12 bits 6 down to 2, sharing register 12 with M and Div;
        /// values below 2 are raised to 2 both ways.
        /// </summary>
        public byte N
        {
            get
            {
                var temp = (byte)RedProperty.RegisterArray[12].GetBitsValue(6, 2);
                if (temp < 2)
                {
                    temp = 2;
                }

                return temp;
            }
            set
            {
                if (value < 2) value = 2;
                RedProperty.RegisterArray[12] = RedProperty.RegisterArray[12].SetBitsValue(6, 2, value);
                GreenProperty.RegisterArray[12] = GreenProperty.RegisterArray[12].SetBitsValue(6, 2, value);
                BlueProperty.RegisterArray[12] = BlueProperty.RegisterArray[12].SetBitsValue(6, 2, value);
            }
        }

        /// <summary>
        /// Power-of-two divider stored as 3 minus log2 in register 12 bits 1..0; raw 0, 1, 2, 3
        /// read back as 8, 4, 2, 1.
        /// </summary>
        public byte Div
        {
            get { return (byte)Math.Pow(2, (3 - RedProperty.RegisterArray[12].GetBitsValue(1, 0))); }
            set
            {
                // E.g. setting 4 gives 3 - 2 = 1 in the two-bit field; only 1, 2, 4 and 8 map to
                // whole codes.
                var temp = (byte)(3 - Math.Log(value, 2));
                RedProperty.RegisterArray[12] = RedProperty.RegisterArray[12].SetBitsValue(1, 0, temp);
                GreenProperty.RegisterArray[12] = GreenProperty.RegisterArray[12].SetBitsValue(1, 0, temp);
                BlueProperty.RegisterArray[12] = BlueProperty.RegisterArray[12].SetBitsValue(1, 0, temp);
            }
        }

        /// <summary>
        /// Bit 0 of the VRed channel's register 0 only; red, green and blue are not changed.
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return VRedProperty.RegisterArray[0].GetBitsValue(0, 0) == 0x1 ? true : false; }
            set { VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(0, 0, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// Bit 15 of register 7, read from red and written to all three colour channels.
        /// </summary>
        public bool IsGrayEnhncedMode
        {
            get { return RedProperty.RegisterArray[7].GetBitsValue(15, 15) > 0 ? true : false; }
            set
            {
                var temp = (byte)(value ? 0x1 : 0x0);
                RedProperty.RegisterArray[7] = RedProperty.RegisterArray[7].SetBitsValue(15, 15, temp);
                GreenProperty.RegisterArray[7] = GreenProperty.RegisterArray[7].SetBitsValue(15, 15, temp);
                BlueProperty.RegisterArray[7] = BlueProperty.RegisterArray[7].SetBitsValue(15, 15, temp);
            }
        }

        /// <summary>
        /// Three-bit field in VRed register 5 (bits 2..0), so 0 to 7 round-trip.
        /// </summary>
        public byte DefaultRegisterType
        {
            get
            {
                var temp = (byte)VRedProperty.RegisterArray[5].GetBitsValue(2, 0);
                return temp;
            }
            set
            {
                var temp = value;
                VRedProperty.RegisterArray[5] = VRedProperty.RegisterArray[5].SetBitsValue(2, 0, temp);
            }
        }

       

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5268RGBVExtendProperty():base()
        {
            // Field initializers run before this body, so RedProperty already exists when its
            // bad-point grade is read below.
            ChipType = ChipType.Chip_MBI5268;
            // Built here because GetDefaultGain, GetStepCurrentGain and GetGainRange index this
            // table.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();

            // The threshold is the red channel's grade plus one; GetPointDetectRegistorCmdInfo
            // applies the reverse, subtracting one when writing the grade back.
            _pointDetectParameter = new PointDetectParameter
            {
                DetectType = DetectPointType.PixelBlackSpot,
                IsUseThreshold = true,
                Threshold = (ThresholdType)RedProperty.DislodgeBadPointsGrade + 1,
                ThresholdGradeCount = 8,
                ConfigGroupType = RegisterGroupType.ScannerSeconderyGroupType,
                IsNeedConfigRegister = true,
            };

            IsNeedConfigureReg = true;
        }

        /// <summary>
        /// 转换为byte数组以供协议类的数组探测
        /// </summary>
        /// <param name="data">数组</param>
        /// <param name="scanProperty">扫描卡属性</param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Only four fixed bytes of the parameter table are set, the rest are left as passed
            // in. Nothing is written and false is returned when data is null or has 358 bytes or
            // fewer.
            if ((data != null) && (data.Length > 358))
            {
                data[35] = 35; //扫描输出时钟控制
                // The only byte taken from the caller; scanProperty is dereferenced here, so it
                // must not be null.
                data[59] = scanProperty.DclkUnitCycle;
                data[321] = 0x55;
                //FCNT_L有一部分是PCM_OUTPUT_RISE_EDGE_OPTION,他的值应该是2
                data[358] = 2;
                return true;
            }

            return false;
        }

        /// <summary>
        /// /从DB转换为属性类
        /// </summary>
        /// <param name="data">数组</param>
        /// <param name="scanProperty">扫描卡属性</param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only validates the table length and scan property; no field is read from data into
            // either object.
            if ((data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN) || (scanProperty == null))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 拷贝该类的数据到指定类对象
        /// </summary>
        /// <param name="obj">待写入的类对象</param>
        /// <returns>成功返回true,失败返回false</returns>
        public override bool CopyTo(object obj)
        {
            // Null input and objects of another type are rejected before any field is written.
            if (obj == null)
            {
                return false;
            }

            if (obj is ChipMBI5268RGBVExtendProperty == false)
            {
                return false;
            }

            ChipMBI5268RGBVExtendProperty temp = (ChipMBI5268RGBVExtendProperty)obj;
            // Each property copy reads the source's red bits and writes them into the target's
            // red, green and blue registers.
            temp.FailureLEDElimination = FailureLEDElimination;
            temp.GclkAddedNumer = GclkAddedNumer;
            temp.GrayDepth = GrayDepth;
            temp.SubField = SubField;
            temp.IsAdvancedMode = IsAdvancedMode;
            temp.CompsentionTime = CompsentionTime;
            temp.GradientTransitionOptimizationTime = GradientTransitionOptimizationTime;
            temp.M = M;
            temp.N = N;
            temp.Div = Div;
            temp.IsGrayEnhncedMode = IsGrayEnhncedMode;

            bool ret = true;
            // The whole channel objects are then copied channel by channel into the target's
            // matching channels.
            if (RedProperty.CopyTo(temp.RedProperty) == false)
            {
                ret = false;
            }

            if (GreenProperty.CopyTo(temp.GreenProperty) == false)
            {
                ret = false;
            }

            if (BlueProperty.CopyTo(temp.BlueProperty) == false)
            {
                ret = false;
            }

            if (VRedProperty.CopyTo(temp.VRedProperty) == false)
            {
                ret = false;
            }

            // The value reported to the caller is the base class copy's result.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// 元素自身克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // A fresh instance receives this object's state through CopyTo; null is returned when
            // that copy reports failure.
            ChipMBI5268RGBVExtendProperty temp = new ChipMBI5268RGBVExtendProperty();
            if (CopyTo(temp))
            {
                return temp;
            }

            return null;
        }

        /// <summary>
        /// 扫描命令中副屏寄存器的字节数
        /// </summary>
        public int SpecialDataLen
        {
            // Sixteen registers times four channels times two bytes, i.e. 128 bytes.
            get { return REG_LENGTH * 4 * 2; }
        }

        /// <summary>
        /// 扫描命令中副屏寄存器的地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }

        /// <summary>
        /// Packs registers channel-interleaved: for register i, bytes i*8 to i*8+7 hold red, green,
        /// blue, VRed, each low byte first; e.g. register 3 fills bytes 24 to 31.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] data = new byte[REG_LENGTH * 4 * 2];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[i * 8 + 0] = (byte)RedProperty.RegisterArray[i];
                data[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                data[i * 8 + 2] = (byte)GreenProperty.RegisterArray[i];
                data[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                data[i * 8 + 4] = (byte)BlueProperty.RegisterArray[i];
                data[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                data[i * 8 + 6] = (byte)VRedProperty.RegisterArray[i];
                data[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }

            return data;
        }

        /// <summary>
        /// Reverse of GetSpecialGroupBytes; needs at least 128 bytes, and any bytes beyond that are
        /// ignored.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if ((data == null) || (data.Length < REG_LENGTH * 8))
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Rebuilds each 16-bit value as low byte | high byte << 8, matching the packing
                // order above.
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 0] | data[i * 8 + 1] << 8);
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }

            return true;
        }

        #region implement of the IfirstGroupRegistor
        /// <summary>
        /// Eight bytes is one 16-bit register for four channels; the first and third groups report
        /// this length.
        /// </summary>
        readonly int RegistorDataLen = 8;
        readonly int ScannerCMDRegistorStartIndex = 0x02000000;

        /// <summary>
        /// 第一组寄存器的长度
        /// </summary>
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 第一组寄存器的起始地址
        /// </summary>
        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// 第一组寄存器地址
        /// </summary>
        public int FirstRegisterAddr
        {
            get { return 0x8D; }
        }

        /// <summary>
        /// 获取第一组寄存器数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Bytes 0 to 5 carry register 0 of red, green and blue, each low byte first.
            byte[] regData = new byte[8];
            regData[0] = (byte)RedProperty.RegisterArray[0];
            regData[1] = (byte)(RedProperty.RegisterArray[0] >> 8);
            regData[2] = (byte)GreenProperty.RegisterArray[0];
            regData[3] = (byte)(GreenProperty.RegisterArray[0] >> 8);
            regData[4] = (byte)BlueProperty.RegisterArray[0];
            regData[5] = (byte)(BlueProperty.RegisterArray[0] >> 8);
            regData[6] = (byte)RedProperty.RegisterArray[0];
            regData[7] = (byte)(RedProperty.RegisterArray[0] >> 8);
            return regData;
        }

        /// <summary>
        /// 从字节数组中读取第一组寄存器数据
        /// </summary>
        /// <param name="data">用于记录寄存器的数组</param>
        /// <returns>失败返回false,成功返回true</returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            return true;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }
        #endregion

        #region implement of the IThirdGroupRegistor
        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        [XmlIgnore]
        public int ThirdDataStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        [XmlIgnore]
        public int ThirdRegisterAddr
        {
            get { return 0x71; }
        }

        public byte[] GetThirdGroupBytes()
        {
            // Third group is register 2 for all four channels, in red, green, blue, VRed order,
            // low byte first.
            byte[] regData = new byte[8];
            regData[0] = (byte)RedProperty.RegisterArray[2];
            regData[1] = (byte)(RedProperty.RegisterArray[2] >> 8);
            regData[2] = (byte)GreenProperty.RegisterArray[2];
            regData[3] = (byte)(GreenProperty.RegisterArray[2] >> 8);
            regData[4] = (byte)BlueProperty.RegisterArray[2];
            regData[5] = (byte)(BlueProperty.RegisterArray[2] >> 8);
            regData[6] = (byte)VRedProperty.RegisterArray[2];
            regData[7] = (byte)(VRedProperty.RegisterArray[2] >> 8);
            return regData;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            return true;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        #endregion

        #region implement of the IfourthGroupRegistor

        [XmlIgnore]
        public int FourthDataLen
        {
            get { return RegistorDataLen; }
        }

        [XmlIgnore]
        public int FourthStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        [XmlIgnore]
        public int FourthRegisterAddr
        {
            get { return 0x152; }
        }

        public byte[] GetFourthGroupBytes()
        {
            // Fourth group is register 3 for red, green and blue only, so six bytes are built.
            byte[] regData = new byte[6];
            regData[0] = (byte)RedProperty.RegisterArray[3];
            regData[1] = (byte)(RedProperty.RegisterArray[3] >> 8);
            regData[2] = (byte)GreenProperty.RegisterArray[3];
            regData[3] = (byte)(GreenProperty.RegisterArray[3] >> 8);
            regData[4] = (byte)BlueProperty.RegisterArray[3];
            regData[5] = (byte)(BlueProperty.RegisterArray[3] >> 8);
            return regData;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }
        #endregion

        #region implement of chipConfigInterface
        /// <summary>
        /// 设置芯片寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Writes all sixteen registers of red, green and blue; the VRed channel keeps its
            // current contents.
            RedProperty.RegisterArray[0] = 0x9F9B;
            GreenProperty.RegisterArray[0] = 0x9F9B;
            BlueProperty.RegisterArray[0] = 0x9F9B;

            RedProperty.RegisterArray[1] = 0xC601;
            GreenProperty.RegisterArray[1] = 0xC601;
            BlueProperty.RegisterArray[1] = 0xC601;

            // Registers 2, 3, 6, 7 and 11 take different defaults per colour, while the others are
            // shared.
            RedProperty.RegisterArray[2] = 0xFFFF;
            GreenProperty.RegisterArray[2] = 0xFDFF;
            BlueProperty.RegisterArray[2] = 0xFE9F;

            RedProperty.RegisterArray[3] = 0xE41F;
            GreenProperty.RegisterArray[3] = 0xD4F1;
            BlueProperty.RegisterArray[3] = 0xC5F7;

            RedProperty.RegisterArray[4] = 0x721F;
            GreenProperty.RegisterArray[4] = 0x721F;
            BlueProperty.RegisterArray[4] = 0x721F;
            
            RedProperty.RegisterArray[5] = 0x4000;
            GreenProperty.RegisterArray[5] = 0x4000;
            BlueProperty.RegisterArray[5] = 0x4000;

            RedProperty.RegisterArray[6] = 0x8504;
            GreenProperty.RegisterArray[6] = 0x8604;
            BlueProperty.RegisterArray[6] = 0x8004;

            RedProperty.RegisterArray[7] = 0x402C;
            GreenProperty.RegisterArray[7] = 0x402C;
            BlueProperty.RegisterArray[7] = 0x400C;

            RedProperty.RegisterArray[8] = 0x0121;
            GreenProperty.RegisterArray[8] = 0x0121;
            BlueProperty.RegisterArray[8] = 0x0121;

            RedProperty.RegisterArray[9] = 0xF0F0;
            GreenProperty.RegisterArray[9] = 0xF0F0;
            BlueProperty.RegisterArray[9] = 0xF0F0;

            RedProperty.RegisterArray[10] = 0x041C;
            GreenProperty.RegisterArray[10] = 0x041C;
            BlueProperty.RegisterArray[10] = 0x041C;

            RedProperty.RegisterArray[11] = 0x0810;
            GreenProperty.RegisterArray[11] = 0x1010;
            BlueProperty.RegisterArray[11] = 0x2C10;

            RedProperty.RegisterArray[12] = 0xA71B;
            GreenProperty.RegisterArray[12] = 0xA71B;
            BlueProperty.RegisterArray[12] = 0xA71B;

            RedProperty.RegisterArray[13] = 0x8401;
            GreenProperty.RegisterArray[13] = 0x8401;
            BlueProperty.RegisterArray[13] = 0x8401;

            RedProperty.RegisterArray[14] = 0x0000;
            GreenProperty.RegisterArray[14] = 0x0000;
            BlueProperty.RegisterArray[14] = 0x0000;

            RedProperty.RegisterArray[15] = 0x0000;
            GreenProperty.RegisterArray[15] = 0x0000;
            BlueProperty.RegisterArray[15] = 0x0000;
        }

        #endregion

        #region implement of current gain

        [XmlIgnore]
        public int RedGain
        {
            // The int passed to each gain setter is cast to byte, so in an unchecked context 300
            // would wrap to 44.
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 在计算出对应的寄存器值时，是否需要重新读取寄存器值
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return false; }
        }

        private int _gainMappingScale = 0;
        /// <summary>
        /// 芯片预定义的电流增益比例
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 芯片增益档位映射表
        /// </summary>
        [XmlIgnore]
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
        /// Builds 64 steps whose register value equals the step index and whose gain rises linearly
        /// from 12.5% to 100%.
        /// </summary>
        CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 0x40;
            for (int i = 0; i < currentGainStepInfo.TotalStep; ++i)
            {
                RegistorGainMapping regGain = new RegistorGainMapping();
                regGain.RegistorValue = (byte)i;
                // Gain = (12.5 + i/63 * 87.5) / 100; e.g. i = 0 gives 0.125, i = 27 gives (12.5 +
                // 37.5) / 100 = 0.5, i = 63 gives 1.0.
                regGain.CurrentGain = (12.5f + (float)(i / 63.0f) * (100 - 12.5f)) / 100;
                currentGainStepInfo.GainStepMapping.Add(i, regGain);
            }


            return currentGainStepInfo;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float value = 0;
            // Current = 0.6 * gain * 24 * 1000 / resistance = 14400 * gain / resistance; e.g. gain
            // 0.5 and resistance 1000 give 7.2. A zero resistance yields an infinite or NaN float
            // rather than an exception.
            value = (0.600f * currentGain * 24 * 1000) / resitanceValue;
            return value;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float value = 0;
            // Inverse of GetCurrentFromGain: 7.2 * 1000 / 14400 = 0.5.
            value = (current * resitanceValue) / (0.600f * 24 * 1000);
            return value;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;

            // Step 0x1B (27) is the default, which with the table built above means register value
            // 27 and gain 0.5.
            defalutStep = 0x1B;
            RegistorGainMapping registorGain = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = registorGain.RegistorValue;
            currentGain = registorGain.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Step and register value are the same index, so the table lookup uses the register
            // value directly.
            step = registorValue; // 芯片增益档位和寄存器值一致

            // Values past the last step are clamped to step 63, the table's top entry.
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
            // With no table both bounds stay 0; with the default table min is 0.125 and max is
            // 1.0.
            if (_currentGainStepInfo != null)
            {
                int count = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[count - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取电流增益的发送命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> regCmds = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo() 
                {
                    // The 32-bit special address is split into halves: high 0x1B00 and low 0x0000.
                    Address = new RegisterAddress() { HightAddress = (ushort)(SpecialRegisterAddr >> 16), LowAddress = (ushort)(SpecialRegisterAddr & 0x0000FFFF) },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.ScannerSeconderyGroupType
                },
            };

            return regCmds;
        }

        /// <summary>
        /// 获取电流增益的读取命令
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> regReadCmds = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = this.SpecialDataLen,
                    Address = new RegisterAddress() { HightAddress = (ushort)(SpecialRegisterAddr >> 16), LowAddress = (ushort)(SpecialRegisterAddr & 0x0000FFFF) },
                }
            };

            return null;
        }

        #endregion

        private bool IsNeedConfigureReg { get; set; }

        /// <summary>
        /// 获取或设置探测坏点的参数
        /// </summary>
        public PointDetectParameter PointDetectParameter
        {
            get { return _pointDetectParameter; }
            set { _pointDetectParameter = value; }
        }

        private PointDetectParameter _pointDetectParameter = null;

        /// <summary>
        /// 获取发送探测坏点的指令
        /// </summary>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // Threshold minus one becomes the grade on red, green and blue, reversing the
            // constructor's +1; e.g. a threshold whose underlying value is 3 gives grade 2.
            RedProperty.DislodgeBadPointsGrade = 
            GreenProperty.DislodgeBadPointsGrade =
            BlueProperty.DislodgeBadPointsGrade = (byte)((PointDetectParameter.Threshold) - 1);

            List<RegisterCmdInfo> regCmds = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo() 
                {
                    // The command carries the full 128-byte special group built from the current
                    // register arrays, at the same address as the gain command.
                    Address = new RegisterAddress() { HightAddress = (ushort)(SpecialRegisterAddr >> 16), LowAddress = (ushort)(SpecialRegisterAddr & 0x0000FFFF) },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.ScannerSeconderyGroupType
                },
            };

            return regCmds;
        }

        /// <summary>
        /// 获取发送探测坏点的指令读取值的指令
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            // 寄存器是分开的，使用此方式会自动解析数据到RedProperty.RegisterArray[9]，GreenProperty.RegisterArray[9]和BlueProperty.RegisterArray[9]中
            List<ScanParamRegisterReadCmd> regReadCmds = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    // Reads back SpecialDataLen (128) bytes from the special address, matching the
                    // size of the block written by the send command.
                    ReadParamDataLength = this.SpecialDataLen,
                    Address = new RegisterAddress() { HightAddress = (ushort)(SpecialRegisterAddr >> 16), LowAddress = (ushort)(SpecialRegisterAddr & 0x0000FFFF) },
                    RegisterType = RegisterGroupType.ScannerSeconderyGroupType
                }
            };

            return regReadCmds;
        }
    }
}
