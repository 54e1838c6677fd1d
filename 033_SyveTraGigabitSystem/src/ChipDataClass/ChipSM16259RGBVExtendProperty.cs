/*
 * Translates the settings of an SM16259 LED driver between four per-channel objects (red, green,
 * blue and VRed) and the 16-bit register words stored in a scan board's parameter table. ToArray
 * packs each channel into one word per register group through the GetXxxExtendBytes helpers and
 * copies the groups to fixed offsets; FromArray slices the same offsets and unpacks them through
 * FromXxxGroupBytes and the FormatXxx helpers. Settings shared by all channels, such as scan type,
 * PWM mode and multiplier grade, are pushed into every channel by their setters. IsAdvancedMode
 * decides whether most fields are rebuilt from channel properties or kept from the raw words last
 * read. A fixed 64-step current-gain table and helpers that convert between gain, current and
 * resistance sit beside the register code.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public partial class ChipSM16259RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor, ICurrentGainChip
    {

        #region 特有属性

        /// <summary>
        /// 新模组标记
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// SM16259的赋码库有两个，0）指定默认库 1）指定第二库赋码库
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 物理行数
        /// </summary>
        [XmlIgnore]
        public ScanType ScanType
        {
            set
            {
                _scanType = value;
                // All four channels get the same scan type here and in ToArray, so their
                // first-register scan bits agree.
                RedProperty.ScanTypeUshort = (byte)value;
                GreenProperty.ScanTypeUshort = (byte)value;
                BlueProperty.ScanTypeUshort = (byte)value;
                VRedProperty.ScanTypeUshort = (byte)value;

            }
            // Returns the field, not the channels' values. UpdateParamer writes this field without
            // going through the setter, so the two can differ until the setter or ToArray runs.
            get
            {
                return _scanType;
            }
        }

        /// <summary>
        /// 每Reflash点数
        /// </summary>
        [XmlIgnore]
        public int PartNumPerRef
        {
            // Stored only; no packing or unpacking method in this class reads it.
            get { return _partNumPerRef; }
            set { _partNumPerRef = value; }
        }


        /// <summary>
        /// 是否消鬼影
        /// </summary>
        [XmlIgnore]
        public bool IsClearGhost
        {
            // Stored only; no packing or unpacking method in this class reads it.
            get { return _isClearGhost; }
            set { _isClearGhost = value; }
        }

        /// <summary>
        /// 开短路检测
        /// </summary>
        [XmlIgnore]
        public bool IsOpenTest
        {
            get { return _isOpenTest; }
            // The open-test bit in the second register group is taken from each channel's own
            // IsOpenTest, not from this value; CopyTo carries this one across.
            set
            {
                _isOpenTest = value;
                NotifyPropertyChanged("IsOpenTest");
            }
        }

        /// <summary>
        /// 开短路检测等级 
        /// </summary>
        [XmlIgnore]
        public byte OpenTestGrade
        {
            get
            {
                return _openTestGrade;
            }
            // The register field for open-test voltage uses each channel's OpenTestVoltageGrade;
            // this value is only raised as a notification and carried by CopyTo.
            set
            {
                _openTestGrade = value;
                NotifyPropertyChanged("OpenTestGrade");
            }
        }


        /// <summary>
        /// 是否节能模式
        /// </summary>
        [XmlIgnore]
        public bool IsEnergySavingMolde
        {
            get { return _isEnergySavingMolde; }
            // Pushes the flag into all four channels. It reaches bit 15 of the third group only
            // when IsAdvancedMode is false.
            set
            {
                _isEnergySavingMolde = value;
                RedProperty.IsEnergySaving = value;
                GreenProperty.IsEnergySaving = value;
                BlueProperty.IsEnergySaving = value;
                VRedProperty.IsEnergySaving = value;
            }
        }


        /// <summary>
        /// 三/五管模式模式
        /// </summary>
        [XmlIgnore]
        public PWMModel PWMModle
        {
            // Reads the red channel only and relies on the setter keeping the four channels equal;
            // after FromArray each channel holds whatever its own third-group bit 3 said.
            get { return RedProperty.PWMModel; }
            set
            {
                RedProperty.PWMModel = value;
                GreenProperty.PWMModel = value;
                BlueProperty.PWMModel = value;
                VRedProperty.PWMModel = value;
            }
        }

        /// <summary>
        /// PWM分辨率扩展模式
        /// </summary>
        [XmlIgnore]
        public MultiplierGrade MultiplierGrade
        {
            // Reads the red channel only. The grade is split across two registers: bits 1–2 go to
            // first-group bits 13–14 and bit 0 goes to third-group bit 0.
            get { return RedProperty.MultiplierGrade; }
            set
            {
                RedProperty.MultiplierGrade = value;
                GreenProperty.MultiplierGrade = value;
                BlueProperty.MultiplierGrade = value;
                VRedProperty.MultiplierGrade = value;
            }
        }


        /// <summary>
        /// 高级模式
        /// </summary>
        [XmlIgnore]
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            // When true, which is the default, every GetXxxExtendBytes starts from the raw word
            // last read and overwrites only scan type, multiplier and PWM bits. When false, gain,
            // shadow, low-ash, open-test, blanking, energy-saving and shadow-voltage fields are
            // also rebuilt from channel properties.
            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// 红灯通道属性
        /// </summary>
        public ChipSM16259ExtendProperty RedProperty = new ChipSM16259ExtendProperty();

        /// <summary>
        /// 绿灯通道属性
        /// </summary>
        public ChipSM16259ExtendProperty GreenProperty = new ChipSM16259ExtendProperty();

        /// <summary>
        /// 蓝灯通道属性
        /// </summary>
        public ChipSM16259ExtendProperty BlueProperty = new ChipSM16259ExtendProperty();

        /// <summary>
        /// VR灯通道属性
        /// </summary>
        public ChipSM16259ExtendProperty VRedProperty = new ChipSM16259ExtendProperty();

        /// <summary>
        /// 新增变量
        /// </summary>
        private ScanType _scanType = default(ScanType);
        private int _partNumPerRef = 0;
        private bool _isClearGhost = false;
        private bool _isOpenTest = true;
        private byte _openTestGrade = 0;
        private bool _isEnergySavingMolde = false;
        /// <summary>
        /// Starting in advanced mode means a freshly built object writes back raw words, which are
        /// zero until FromArray or the channels set them.
        /// </summary>
        private bool _isAdvancedMode = true;

        /// <summary>
        /// Eight bytes per group: four channels times one 16-bit word. ConverOldRegisterToNewBytes
        /// uses the same length as a literal.
        /// </summary>
        private readonly int RegistorDataLen = 8;
        /// <summary>
        /// Every *StartIndex property returns this same value.
        /// </summary>
        private readonly int ScannerCMDRegistorStartIndex = 0x2000000;


        /// <summary>
        /// Stored only; nothing in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;

        /// <summary>
        /// 电流增益对照表
        /// </summary>
        CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// 坏点检测参数
        /// </summary>
        PointDetectParameter _pointDetectParameter = new PointDetectParameter();


        /// <summary>
        /// The gain table and detection defaults are built here, so every instance, including one
        /// made by Clone, owns its own copies.
        /// </summary>
        public ChipSM16259RGBVExtendProperty()
        {
            ChipType = ChipType.Chip_SM16259;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            _pointDetectParameter = CreateDefinePointDetectParameter();
        }

        /// <summary>
        /// Assigns _scanType directly, so the channels keep their old ScanTypeUshort until the
        /// ScanType setter or ToArray runs. Gains are cast to ushort and then truncated to a byte
        /// by the Gain setters (300 becomes 44). Always returns true.
        /// </summary>
        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            _scanType = scanBoardProperty.StandardLedModuleProp.ScanType;
            _isClearGhost = scanBoardProperty.IsClearGhost;
            _partNumPerRef = scanBoardProperty.SubFields;

            RedGain = (ushort)scanBoardProperty.RedGain;
            GreenGain = (ushort)scanBoardProperty.GreenGain;
            BlueGain = (ushort)scanBoardProperty.BlueGain;
            VRedGain = (ushort)scanBoardProperty.VRedGain;

            return true;
        }

        /// <summary>
        /// Stops at the first channel whose CopyTo fails and leaves dest partly updated. Of the
        /// outer state, only IsAdvancedMode, IsOpenTest and OpenTestGrade are copied, and their
        /// setters raise notifications on dest.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is ChipSM16259RGBVExtendProperty))
                return false;

            ChipSM16259RGBVExtendProperty dest = (ChipSM16259RGBVExtendProperty)obj;
            if (!this.RedProperty.CopyTo(dest.RedProperty))
                return false;

            if (!this.GreenProperty.CopyTo(dest.GreenProperty))
                return false;

            if (!this.BlueProperty.CopyTo(dest.BlueProperty))
                return false;

            if (!this.VRedProperty.CopyTo(dest.VRedProperty))
                return false;

            dest.IsAdvancedMode = this.IsAdvancedMode;
            dest.IsOpenTest = this.IsOpenTest;
            dest.OpenTestGrade = this.OpenTestGrade;
            return true;
        }

        /// <summary>
        /// Returns null instead of a half-filled copy when CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipSM16259RGBVExtendProperty dest = new ChipSM16259RGBVExtendProperty();
            if (CopyTo(dest))
                return dest;
            return null;
        }

        /// <summary>
        /// Returns false and changes nothing if the table length is wrong. Order matters: the first
        /// group must be unpacked before the third, because FromThirdGroupBytes combines its bit
        /// with the multiplier bits left by the first. Stores this same instance, not a copy, in
        /// scanProperty.ChipPropey.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
                return false;

            byte[] registerBytes = null;
            // Each slice is exactly 8 bytes, so ConverOldRegisterToNewBytes hands it back
            // unchanged.
            registerBytes = new byte[FirstDataLen];
            Array.Copy(data, FirstRegisterAddr, registerBytes, 0, FirstDataLen);
            FromFirstGroupBytes(registerBytes);

            // Runs on the same first-group slice, so the scan board's gains and this object's
            // gains end up holding the same six-bit values.
            GetScanGain(registerBytes, scanProperty);

            registerBytes = new byte[SecondDataLen];
            Array.Copy(data, SecondRegisterAddr, registerBytes, 0, SecondDataLen);
            FromSecondGroupBytes(registerBytes);

            registerBytes = new byte[ThirdDataLen];
            Array.Copy(data, ThirdRegisterAddr, registerBytes, 0, ThirdDataLen);
            FromThirdGroupBytes(registerBytes);

            // The grey-enhancement bytes sit at 0x6A, 0x6C and 0x6E (106, 108 and 110) in ToArray.
            // Each copy goes to destIndex, so red, green and blue fill bytes 0..5 in order.
            byte[] grayEnhanceData = new byte[8];
            int destIndex = 0;
            Array.Copy(data, 106, grayEnhanceData, destIndex, 2);
            destIndex += 2;
            Array.Copy(data, 108, grayEnhanceData, destIndex, 2);
            destIndex += 2;
            Array.Copy(data, 110, grayEnhanceData, destIndex, 2);
            destIndex += 2;
            // The buffer is 8 bytes, not 6, so that ConverOldRegisterToNewBytes returns it
            // unchanged; any other length would be treated as the 11-byte form and read from index
            // 3. The last two bytes stay zero and are never read.
            FromFourthGroupBytes(grayEnhanceData);

            scanProperty.ChipPropey = this;
            return true;
        }

        /// <summary>
        /// Returns false without writing if the table length is wrong. Otherwise it overwrites only
        /// the bytes of these four groups and leaves the rest of the caller's table untouched.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
                return false;

            byte[] registerBytes = null;
            // With a null scanProperty, the scan type already held by each channel is written as
            // is. All four channels are updated through the ScanType setter.
            if (scanProperty != null)
            {
                ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }

            // Groups occupy 0x8D–0x94, 0xEA–0xF1 and 0x71–0x78, and the enhancement words occupy
            // 0x6A–0x6F, so no write overlaps another.
            registerBytes = GetFirstGroupBytes();
            Array.Copy(registerBytes, 0, data, FirstRegisterAddr, FirstDataLen);


            registerBytes = GetSecondGroupBytes();
            Array.Copy(registerBytes, 0, data, SecondRegisterAddr, SecondDataLen);

            registerBytes = GetThirdGroupBytes();
            Array.Copy(registerBytes, 0, data, ThirdRegisterAddr, ThirdDataLen);

            // Only red, green and blue have an enhancement word in the table; the VRed channel's
            // fourth-group value is neither written here nor read back by FromArray.
            Array.Copy(GetFourthExtendBytes(RedProperty), 0, data, 0x6A, 0x2);
            Array.Copy(GetFourthExtendBytes(GreenProperty), 0, data, 0x6C, 0x2);
            Array.Copy(GetFourthExtendBytes(BlueProperty), 0, data, 0x6E, 0x2);

            return true;
        }

        #endregion

        #region 第一组寄存器接口

        /// <summary>
        /// 第一组寄存器长度
        /// </summary>
        public int FirstDataLen
        {
            get
            {
                return this.RegistorDataLen;
            }
        }

        /// <summary>
        /// 第一组寄存器在二进制数组中的起始索引，表示从二进制开始DWORD类型的索引数
        /// </summary>
        public int FirstStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        public int FirstRegisterAddr
        {
            // Byte offset of the first group inside the parameter table used by ToArray and
            // FromArray.
            get { return 0x8D; }
        }

        /// <summary>
        /// 获取第一组寄存器数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Word order is red, green, blue, VRed. Each word comes from BitConverter in machine
            // byte order, low byte first on usual .NET platforms.
            byte[] registerBytes = new byte[RegistorDataLen];
            int destIndex = 0;
            Array.Copy(GetFirstExtendBytes(RedProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            Array.Copy(GetFirstExtendBytes(GreenProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            Array.Copy(GetFirstExtendBytes(BlueProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            Array.Copy(GetFirstExtendBytes(VRedProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            return registerBytes;
        }


        /// <summary>
        /// 新寄存器转换到老寄存器（添加无效数据） 
        /// </summary>
        /// <returns></returns>
        public byte[] ConverToOldRegisterBytes(byte[] srcdata)
        {
            // An 11-byte input is returned as is. Otherwise the result is the chip type, 0xFF,
            // 0xFF and then input bytes 0–7. An input shorter than 8 bytes makes Array.Copy throw,
            // and bytes past index 7 are dropped.
            if (srcdata.Length == 11)
                return srcdata;

            byte[] oldRegisterData = new byte[11];
            oldRegisterData[0] = (byte)ChipType;
            oldRegisterData[1] = 0xff;
            oldRegisterData[2] = 0xff;
            Array.Copy(srcdata, 0, oldRegisterData, 3, 8);


            return oldRegisterData;
        }

        /// <summary>
        /// 老寄存器转换到新寄存器（去掉无效数据） 
        /// </summary>
        /// <returns></returns>
        public byte[] ConverOldRegisterToNewBytes(byte[] srcdata)
        {
            // An 8-byte input is returned as is. Any other length is treated as the 11-byte form
            // and bytes 3–10 are kept, so that input must hold at least 11 bytes.
            if (srcdata.Length == 8)
                return srcdata;

            byte[] newRegisterData = new byte[8];
            Array.Copy(srcdata, 3, newRegisterData, 0, 8);

            return newRegisterData;
        }

        /// <summary>
        /// 第一寄存器某一通道拓展数据
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <returns></returns>
        private byte[] GetFirstExtendBytes(ChipSM16259ExtendProperty extendProperty)
        {
            // Example: raw word 0, scan type 16 and multiplier 5. Scan gives (16−1)<<8 = 0x0F00
            // and the multiplier gives (5<<12)&0x6000 = 0x4000, so the word is 0x4F00. Outside
            // advanced mode, a gain of 57 adds 0x39 to make 0x4F39.
            byte[] dataBytes = new byte[2];

            int configvalue = extendProperty.RegValueConfigFirst;
            // Bits 8–12 hold scan type minus one, so 1–32 fits. A value of 0 wraps to 0xFF and
            // reads back as 32.
            configvalue = configvalue & 0xE0FF | ((((byte)(extendProperty.ScanTypeUshort - 1)) << 8) & 0x1F00);
            // Shifting by 12 puts grade bit 0 on bit 12, which the 0x6000 mask discards; that bit
            // is written to the third group instead.
            configvalue = configvalue & 0x9FFF | ((((byte)(extendProperty.MultiplierGrade)) << 12) & 0x6000);
            if (!IsAdvancedMode)
            {
                // Bit 15 is the shadow flag, bits 6–7 the second low-ash compensation and bits 0–5
                // the gain (0–63).
                configvalue = configvalue & 0x7FFF | ((((extendProperty.IsShadowsEnable ? 1 : 0)) << 15) & 0x8000);
                configvalue = configvalue & 0xFF3F | ((((extendProperty.LowAshCompensationTwo)) << 6) & 0xC0);
                configvalue = configvalue & 0xFFC0 | (extendProperty.Gain & 0x3F);
            }
            dataBytes = BitConverter.GetBytes((UInt16)(configvalue));

            return dataBytes;
        }

        private bool FormatFristExtendProperty(byte[] datasrc, ChipSM16259ExtendProperty property)
        {
            // Reverse of GetFirstExtendBytes, with the same bit positions. MultiplierGrade holds
            // only grade bits 1–2 (0–3) until FormatThirdExtendProperty adds bit 0. The whole word
            // is kept so advanced mode can write it back. Example: 0x4F39 gives gain 57, scan 16,
            // multiplier 2, shadows off.
            ushort DataWord = BitConverter.ToUInt16(datasrc, 0);
            property.Gain = (byte)(DataWord & 63);
            property.LowAshCompensationTwo = (byte)(DataWord >> 6 & 3);
            property.ScanTypeUshort = (byte)((DataWord >> 8 & 31) + 1);
            property.MultiplierGrade = (MultiplierGrade)(DataWord >> 13 & 3);
            property.IsShadowsEnable = ((DataWord >> 15 & 1) == 1);
            property.RegValueConfigFirst = DataWord;
            return true;
        }

        #endregion


        #region 第二组寄存器接口

        /// <summary>
        /// 第二组寄存器长度
        /// </summary>
        [XmlIgnore]
        public int SecondDataLen
        {
            get
            {
                return this.RegistorDataLen;
            }
        }

        /// <summary>
        /// 第二组寄存器在二进制数组中的起始索引，表示从二进制开始DWORD类型的索引数
        /// </summary>
        [XmlIgnore]
        public int SecondStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        [XmlIgnore]
        public int SecondRegisterAddr
        {
            get { return 0xEA; }
        }

        /// <summary>
        /// 获取第二组寄存器数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            // Same red, green, blue, VRed word order as the first group.
            byte[] registerBytes = new byte[RegistorDataLen];
            int destIndex = 0;
            Array.Copy(GetSecondExtendBytes(RedProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            Array.Copy(GetSecondExtendBytes(GreenProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            Array.Copy(GetSecondExtendBytes(BlueProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            Array.Copy(GetSecondExtendBytes(VRedProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            return registerBytes;
        }

        /// <summary>
        /// 第二寄存器某一通道拓展数据
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <returns></returns>
        private byte[] GetSecondExtendBytes(ChipSM16259ExtendProperty extendProperty)
        {
            byte[] dataBytes = new byte[2];

            // In advanced mode the stored word is returned untouched. Otherwise bits 12–14 hold
            // the first low-ash compensation, bit 11 open test, bits 4–5 the open-test voltage
            // grade and bits 2–3 the blanking mode.
            int configvalue = extendProperty.RegValueConfigSecond;
            if (!IsAdvancedMode)
            {
                configvalue = configvalue & 0x8FFF | ((((extendProperty.LowAshCompensationOne)) << 12) & 0x7000);
                configvalue = configvalue & 0xF7FF | ((((extendProperty.IsOpenTest ? 1 : 0)) << 11) & 0x800);
                configvalue = configvalue & 0xFFCF | ((((byte)(extendProperty.OpenTestVoltageGrade)) << 4) & 0x30);
                configvalue = configvalue & 0xFFF3 | ((((extendProperty.BlankingMode)) << 2) & 0xC);
            }
            dataBytes = BitConverter.GetBytes((UInt16)(configvalue));

            return dataBytes;
        }

        private bool FormatSecondExtendProperty(byte[] datasrc, ChipSM16259ExtendProperty property)
        {
            // Reverse of GetSecondExtendBytes. The whole word is kept in RegValueConfigSecond so
            // bits this class does not model survive a round trip.
            ushort DataWord = BitConverter.ToUInt16(datasrc, 0);
            property.LowAshCompensationOne = (byte)(DataWord >> 12 & 7);
            property.IsOpenTest = ((DataWord >> 11 & 1) == 1);
            property.OpenTestVoltageGrade = (OpenTestVoltageGrade)(DataWord >> 4 & 3);
            property.BlankingMode = (byte)(DataWord >> 2 & 3);
            property.RegValueConfigSecond = DataWord;
            return true;
        }

        #endregion


        #region 第三组寄存器接口

        /// <summary>
        /// 第三组寄存器长度
        /// </summary>
        [XmlIgnore]
        public int ThirdDataLen
        {
            get
            {
                return this.RegistorDataLen;
            }
        }

        /// <summary>
        /// 第三组寄存器在二进制数组中的起始索引，表示从二进制开始DWORD类型的索引数
        /// </summary>
        [XmlIgnore]
        public int ThirdDataStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        [XmlIgnore]
        public int ThirdRegisterAddr
        {
            get { return 0x71; }
        }

        /// <summary>
        /// 获取第三组寄存器数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetThirdGroupBytes()
        {
            // Same red, green, blue, VRed word order as the first group.
            byte[] registerBytes = new byte[RegistorDataLen];
            int destIndex = 0;
            Array.Copy(GetThirdExtendBytes(RedProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            Array.Copy(GetThirdExtendBytes(GreenProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            Array.Copy(GetThirdExtendBytes(BlueProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            Array.Copy(GetThirdExtendBytes(VRedProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            return registerBytes;
        }

        /// <summary>
        /// 第三寄存器某一通道拓展数据
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <returns></returns>
        private byte[] GetThirdExtendBytes(ChipSM16259ExtendProperty extendProperty)
        {
            byte[] dataBytes = new byte[2];

            int configvalue = extendProperty.RegValueConfigThird;
            // Bit 3 is set only for PWMModel.TwoModel, and bit 0 takes grade bit 0; both are
            // written even in advanced mode.
            configvalue = configvalue & 0xFFF7 | (((extendProperty.PWMModel == PWMModel.TwoModel ? 1 : 0)) << 3);
            configvalue = configvalue & 0xFFFE | ((byte)(extendProperty.MultiplierGrade) & 0x1);
            if (!IsAdvancedMode)
            {
                // Bit 15 is energy saving, bits 12–14 the first shadow voltage and bits 4–6 the
                // second.
                configvalue = configvalue & 0x7FFF | ((((extendProperty.IsEnergySaving ? 1 : 0)) << 15) & 0x8000);
                configvalue = configvalue & 0x8FFF | ((((extendProperty.ShadowVoltageOne)) << 12) & 0x7000);
                configvalue = configvalue & 0xFF8F | ((((extendProperty.ShadowVoltageTwo)) << 4) & 0x70);
            }
            dataBytes = BitConverter.GetBytes((UInt16)(configvalue));

            return dataBytes;
        }

        private bool FormatThirdExtendProperty(byte[] datasrc, ChipSM16259ExtendProperty property)
        {
            ushort DataWord = BitConverter.ToUInt16(datasrc, 0);
            property.IsEnergySaving = ((DataWord >> 15 & 1) == 1);
            property.ShadowVoltageOne = (byte)(DataWord >> 12 & 7);
            property.ShadowVoltageTwo = (byte)(DataWord >> 4 & 7);
            property.PWMModel = (PWMModel)(((DataWord & 8) >> 3) == 1 ? 1 : 0);
            // Rebuilds the full grade from this word's bit 0 and the bits 1–2 left by
            // FormatFristExtendProperty. Example: 2 from the first group and bit 0 = 1 give 1 +
            // (2<<1) = 5. Run before the first group, it would combine with a stale value.
            property.MultiplierGrade = (MultiplierGrade)(DataWord & 1) + ((byte)(property.MultiplierGrade) << 1);
            property.RegValueConfigThird = DataWord;
            return true;
        }

        #endregion


        #region 第四组寄存器 增强寄存器

        /// <summary>
        /// 第四组寄存器长度
        /// </summary>
        [XmlIgnore]
        public int FourthDataLen
        {
            get 
            { 
                return RegistorDataLen; 
            }
        }

        /// <summary>
        /// 第四组寄存器在二进制数组中的起始索引，表示从二进制开始DWORD类型的索引数
        /// </summary>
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
            // ToArray and FromArray place the enhancement words at 0x6A, 0x6C and 0x6E, not at
            // this address.
            get { return 0x152; }
        }

        /// <summary>
        /// 获取第四组寄存器数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetFourthGroupBytes()
        {
            // Six bytes: red, green and blue only, with no VRed word.
            byte[] registerBytes = new byte[6];
            int destIndex = 0;
            Array.Copy(GetFourthExtendBytes(RedProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            Array.Copy(GetFourthExtendBytes(GreenProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            Array.Copy(GetFourthExtendBytes(BlueProperty), 0, registerBytes, destIndex, 2);
            destIndex += 2;
            return registerBytes;
        }

        /// <summary>
        /// 第四寄存器某一通道拓展数据
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <returns></returns>
        private byte[] GetFourthExtendBytes(ChipSM16259ExtendProperty extendProperty)
        {
            byte[] dataBytes = new byte[2];

            int configvalue = extendProperty.RegValueConfigForth;
            if (!IsAdvancedMode)
            {
                // Bits 14–15 hold the low-ash grade; the other bits pass through from the stored
                // word.
                configvalue = configvalue & 0x3FFF | ((((byte)extendProperty.LowAshGrade) << 14) & 0xC000);
            }
            dataBytes = BitConverter.GetBytes((UInt16)(configvalue));

            return dataBytes;
        }

        private bool FormatFourthExtendProperty(byte[] datasrc, ChipSM16259ExtendProperty property)
        {
            // The whole word is kept so advanced mode can write it back unchanged.
            ushort DataWord = BitConverter.ToUInt16(datasrc, 0);
            property.LowAshGrade = (LowAshGrade)((DataWord >> 14) & 3);
            property.RegValueConfigForth = DataWord;
            return true;
        }

        #endregion

        #region 处理函数

        public bool FromFirstGroupBytes(byte[] data)
        {
            // Accepts the 8-byte group or its 11-byte form with the three header bytes. Unpacks
            // red, green, blue and VRed from consecutive word pairs.
            byte[] registerBytes = ConverOldRegisterToNewBytes(data);
            int index = 0;
            byte[] tmp = new byte[0x2];
            Array.Copy(registerBytes, index, tmp, 0, 2);
            index += 2;
            FormatFristExtendProperty(tmp, RedProperty);
            byte[] tmp2 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp2, 0, 2);
            index += 2;
            FormatFristExtendProperty(tmp2, GreenProperty);
            byte[] tmp3 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp3, 0, 2);
            index += 2;
            FormatFristExtendProperty(tmp3, BlueProperty);
            byte[] tmp4 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp4, 0, 2);
            index += 2;
            FormatFristExtendProperty(tmp4, VRedProperty);
            return true;
        }

        /// <summary>
        /// 获取扫描增益
        /// </summary>
        /// <param name="registerBytes"></param>
        /// <param name="SBProperty"></param>
        /// <returns></returns>
        public bool GetScanGain(byte[] data, ScanBoardProperty SBProperty)
        {
            // Copies gain bits 0–5 of each word into the scan board and then back into this
            // object's Gain properties. These are the same bits FromFirstGroupBytes already
            // stored, so the values agree.
            byte[] registerBytes = ConverOldRegisterToNewBytes(data);
            int index = 0;
            byte[] tmp = new byte[0x2];
            Array.Copy(registerBytes, index, tmp, 0, 2);
            index += 2;
            FormatFristScanGain(tmp, SBProperty, Color.Red);
            byte[] tmp2 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp2, 0, 2);
            index += 2;
            FormatFristScanGain(tmp2, SBProperty, Color.Green);
            byte[] tmp3 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp3, 0, 2);
            index += 2;
            FormatFristScanGain(tmp3, SBProperty, Color.Blue);
            byte[] tmp4 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp4, 0, 2);
            index += 2;
            FormatFristScanGain(tmp4, SBProperty, Color.VRed);

            RedGain = SBProperty.RedGain;
            GreenGain = SBProperty.GreenGain;
            BlueGain = SBProperty.BlueGain;
            VRedGain = SBProperty.VRedGain;

            return true;
        }

        // 从芯片回读时格式化芯片参数到结构体 
        private bool FormatFristScanGain(byte[] datasrc, ScanBoardProperty SBproperty, Color color)
        {
            // Only bits 0–5 are kept, so the gain is 0–63. The default branch cannot be reached
            // with the four Color values.
            ushort datawordLittleEndian = BitConverter.ToUInt16(datasrc, 0);

            switch (color)
            {
                case Color.Red:
                    SBproperty.RedGain = (byte)(datawordLittleEndian & 0x3F);
                    break;
                case Color.Green:
                    SBproperty.GreenGain = (byte)(datawordLittleEndian & 0x3F);
                    break;
                case Color.Blue:
                    SBproperty.BlueGain = (byte)(datawordLittleEndian & 0x3F);
                    break;
                case Color.VRed:
                    SBproperty.VRedGain = (byte)(datawordLittleEndian & 0x3F);
                    break;
                default:
                    break;
            }
            return true;
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            // Same input forms and channel order as FromFirstGroupBytes.
            byte[] registerBytes = ConverOldRegisterToNewBytes(data);
            int index = 0;
            byte[] tmp = new byte[0x2];
            Array.Copy(registerBytes, index, tmp, 0, 2);
            index += 2;
            FormatSecondExtendProperty(tmp, RedProperty);
            byte[] tmp2 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp2, 0, 2);
            index += 2;
            FormatSecondExtendProperty(tmp2, GreenProperty);
            byte[] tmp3 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp3, 0, 2);
            index += 2;
            FormatSecondExtendProperty(tmp3, BlueProperty);
            byte[] tmp4 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp4, 0, 2);
            index += 2;
            FormatSecondExtendProperty(tmp4, VRedProperty);

            return true;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            // Must run after FromFirstGroupBytes, because each channel's multiplier grade is
            // completed here from the value that call left.
            byte[] registerBytes = ConverOldRegisterToNewBytes(data);
            int index = 0;
            byte[] tmp = new byte[0x2];
            Array.Copy(registerBytes, index, tmp, 0, 2);
            index += 2;
            FormatThirdExtendProperty(tmp, RedProperty);
            byte[] tmp2 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp2, 0, 2);
            index += 2;
            FormatThirdExtendProperty(tmp2, GreenProperty);
            byte[] tmp3 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp3, 0, 2);
            index += 2;
            FormatThirdExtendProperty(tmp3, BlueProperty);
            byte[] tmp4 = new byte[0x2];
            Array.Copy(registerBytes, index, tmp4, 0, 2);
            index += 2;
            FormatThirdExtendProperty(tmp4, VRedProperty);

            return true;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            // Reads three words, so VRed keeps its previous enhancement value. An 8-byte input is
            // used as is; any other length is treated as the 11-byte form.
            byte[] registerBytes = ConverOldRegisterToNewBytes(data);
            int destIndex = 0;
            byte[] tmp = new byte[0x2];
            Array.Copy(registerBytes, destIndex, tmp, 0, 2);
            destIndex += 2;
            FormatFourthExtendProperty(tmp, RedProperty);
            byte[] tmp2 = new byte[0x2];
            Array.Copy(registerBytes, destIndex, tmp2, 0, 2);
            destIndex += 2;
            FormatFourthExtendProperty(tmp2, GreenProperty);
            byte[] tmp3 = new byte[0x2];
            Array.Copy(registerBytes, destIndex, tmp3, 0, 2);
            destIndex += 2;
            FormatFourthExtendProperty(tmp3, BlueProperty);
            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            // One command per colour at high address 0x200, with low addresses matching the table
            // offsets ToArray uses. Each carries a single 2-byte word, and no VRed command is
            // built.
            List<RegisterCmdInfo> registerList = new List<RegisterCmdInfo>()
           {

               new RegisterCmdInfo{
                   Address=new RegisterAddress()
                   {
                       HightAddress = 0x200,
                       LowAddress = 106,//6A
                   },
                    RegisterType=RegisterGroupType.GrayEnhanceGroup,
                   RegisterData = GetFourthExtendBytes(RedProperty),
               },
               new RegisterCmdInfo{
                   Address=new RegisterAddress()
                   {
                       HightAddress = 0x200,
                       LowAddress = 108,//6C
                   },
                    RegisterType=RegisterGroupType.GrayEnhanceGroup,
                   RegisterData = GetFourthExtendBytes(GreenProperty),
               },
               new RegisterCmdInfo{
                   Address=new RegisterAddress()
                   {
                       HightAddress = 0x200,
                       LowAddress = 110,//6E
                   },
                    RegisterType=RegisterGroupType.GrayEnhanceGroup,
                   RegisterData = GetFourthExtendBytes(BlueProperty),
               },
           };
            return registerList;
        }

        #endregion

        #region ICurrentGainProperty 接口

        /// <summary>
        /// The Gain setters keep only the low byte (300 becomes 44), and only bits 0–5 reach the
        /// register.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.Gain; }
            set { RedProperty.Gain = (byte)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.Gain; }
            set { GreenProperty.Gain = (byte)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.Gain; }
            set { BlueProperty.Gain = (byte)value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.Gain; }
            set { VRedProperty.Gain = (byte)value; }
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
        /// SM16259定死的步进对应的增益
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Bits 5 and 4 pick a coarse factor of 1/8, 1/4, 1/2 or 1, and bits 3–0 add a fine
            // factor from 1 to 1.9375. The 64 steps therefore rise steadily from 0.125 to 1.9375.
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();

            /// 固定6位&所以步进是64
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = (byte)(i);
                double B0 = (i & 0x01);
                double B1 = (i & 0x02) >> 1;
                double B2 = (i & 0x04) >> 2;
                double B3 = (i & 0x08) >> 3;
                double B4 = (i & 0x10) >> 4;
                double B5 = (i & 0x20) >> 5;
                // Example: i = 0 gives 0.25 × 0.5 × 1 = 0.125. i = 57 (binary 111001) gives 1 × 1
                // × (1 + 0.5 + 0.0625) = 1.5625. i = 63 gives 1.9375.
                mapping.CurrentGain = (float)(Math.Pow(4.0, (B5 - 1)) * Math.Pow(2.0, (B4 - 1)) * (1 + B3 / 2.0 + B2 / 4.0 + B1 / 8.0 + B0 / 16.0));
                currentGainStepInfo.GainStepMapping.Add(i, mapping);
            }

            return currentGainStepInfo;
        }

        /// <summary>
        /// 电流增益换算
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;
            // Example: gain 1.5625 with resistance 1000 gives 9.5 × 1.5625 × 1000 / 1000 =
            // 14.84375. A resistance of 0 yields float infinity, or NaN when the gain is also 0.
            current = 9.5f * currentGain * 1000 / resitanceValue;
            return current;
        }
        /// <summary>
        /// 电流增益换算
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0;
            // Inverse of GetCurrentFromGain: 14.84375 with resistance 1000 gives 1.5625.
            currentGain = current * resitanceValue / 9.5f / 1000;
            return currentGain;
        }



        /// <summary>
        /// 获取默认步进和对应的增益值
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            
            // With the default table, step 57 is register value 57 and gain 1.5625. The table must
            // hold key 57.
            defalutStep = 57;
            RegistorGainMapping reg = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = reg.RegistorValue;
            currentGain = reg.CurrentGain;
        }

        /// <summary>
        /// 通过寄存器值获取步进和对应的增益值
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Step and register value are the same number; with the default table only 0–63 have
            // entries.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 电流增益范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;

            // Uses the first and last entries as the extremes. That is correct for the default
            // table, which rises from 0.125 to 1.9375, but a replacement table must keep that
            // order for the result to hold.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取修改增益需要发送的命令
        /// </summary>
        /// <returns></returns>
        List<RegisterCmdInfo> ICurrentGainChip.GetCurrentGainSendCmds()
        {
            /// 老寄存器比新寄存器需要方多3个重复的字节
            List<RegisterCmdInfo> registerList = new List<RegisterCmdInfo>()
           {

               new RegisterCmdInfo{
                   // A single command at high address 0x100, low address 25. Its data is the first
                   // group in the 11-byte form: chip type, 0xFF, 0xFF and then the four channel
                   // words.
                   Address=new RegisterAddress()
                   {
                       HightAddress = 0x100,
                       LowAddress = 25,
                   },
                    RegisterType=RegisterGroupType.GrayGainGroup,
                   RegisterData = ConverToOldRegisterBytes(GetFirstGroupBytes()),
               },
                
           };
            return registerList;
        }

        #endregion


        #region 坏点处理


        /// <summary>
        /// 检测点参数
        /// </summary>
        [XmlIgnore]
        private PointDetectParameter PointDetectParameter
        {
            set
            {
                _pointDetectParameter = value;
            }
            get
            {
                return _pointDetectParameter;
            }
        }

        /// <summary>
        /// 默认的检测参数
        /// </summary>
        /// <returns></returns>
        private PointDetectParameter CreateDefinePointDetectParameter()
        {
            // Defaults detect all four colours by intensity threshold, with one local threshold
            // grade enabled and thresholding off.
            PointDetectParameter pointParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.DetectVRGB,
                Threshold = ThresholdType.IntensityThreshold,
                ThresholdGradeCount = 0x1,///启用的局部阈值等级
                IsUseThreshold = false,

            };

            return pointParameter;
        }

        #endregion

        /// <summary>
        /// Used only to pick which scan-board gain FormatFristScanGain writes.
        /// </summary>
        private enum Color
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3,
        }

    }
}
