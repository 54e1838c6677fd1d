/*
 * Encodes and decodes the settings of an MY9748 driver chip for three registers. Each register is
 * a buffer of a chip-type byte, two flag bytes, and four little-endian 16-bit words for Red,
 * Green, Blue and VRed at bytes 3-10. The IsAdvancedMode flag inside ChipExtend chooses the path.
 * When it is off, words are built from per-colour fields, the scan type and the parallel-chip
 * count through three private helpers; when it is on, the raw RegValueConfig words kept in
 * ChipExtend are sent, with a few fields patched in by the mask methods. Each FromBytes method
 * checks length and chip type, then fills the raw words and per-colour fields it finds.
 * FromBytesSecondReg also restores the mode from bit 15 of the VRed word, and PartNumPerRef and
 * MutiRate stay in step whenever either is assigned.
 */
using Nova.Equipment.Port.Base;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 驱动芯片类型:MY9748
    /// </summary>
    public class ChipMY9748RegistorConfig : ChipMBI5052RegistorConfig
    {
        #region 属性
        /// <summary>
        /// 芯片MY9748参数
        /// </summary>
        public Chip9748RGBVExtendPropey ChipExtend
        {
            // Returns the live instance that every encoder and decoder below reads and writes, so
            // edits made through this reference change the next buffer produced.
            get { return _chipExtend; }
            // Copies the incoming values into the existing object instead of replacing it, so
            // references taken earlier from the getter stay tied to this configuration.
            set { value.CopyTo(_chipExtend); }
        }

        /// <summary>
        /// 扫描方式
        /// </summary>
        /// <remarks>注意：数据库存储ScanType为实际值+1</remarks>
        public ScanType ScanType
        {
            // Values here are one-based: GetDataFromExtend writes _scanType - 1 into bits 10-15 of
            // the first-register word and FromBytes adds 1 back, so ScanType 16 becomes register
            // field 15.
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 图像灰度选择
        /// </summary>
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }

        /// <summary>
        /// 一组内并联驱动芯片的数量
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set
            {
                _partNumPerRef = value;
                // Keeps the register code in step with the count; for example, 3 chips gives code
                // 2 while the stored count stays 3.
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        /// <summary>
        /// 一组内并联驱动芯片的数量
        /// </summary>
        protected byte MutiRate
        {
            get { return _mutiRate; }
            set
            {
                // Rebuilding the count from the code turns a code set by FromBytes into a power of
                // two, so code 2 gives 4 and any code above 3 gives 1.
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        /// <summary>
        /// 芯片MY9748寄存器参数
        /// </summary>
        private Chip9748RGBVExtendPropey _chipExtend = new Chip9748RGBVExtendPropey();
        #endregion

        #region 字段
        /// <summary>
        /// 扫描方式
        /// </summary>
        private ScanType _scanType = (ScanType)byte.MaxValue;

        /// <summary>
        /// 图像灰度选择
        /// </summary>
        public byte _graySelect = 0;

        /// <summary>
        /// 一组内并联驱动芯片的数量
        /// </summary>
        private int _partNumPerRef = 0;

        /// <summary>
        /// 一组内并联驱动芯片的数量
        /// </summary>
        protected byte _mutiRate = 0;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数：初始化
        /// </summary>
        public ChipMY9748RegistorConfig()
        {
            // Unlike the other constructor, this one leaves the scan type at its byte.MaxValue
            // not-set marker, so GetMask returns false until ScanType is assigned.
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 9;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <param name="graySelect">图像灰度选择</param>
        /// <param name="partNumPerRef">一组内并联驱动芯片的数量</param>
        /// <param name="isClearGhost">是否消影</param>
        /// <param name="redExtend">芯片参数GammaTable</param>
        public ChipMY9748RegistorConfig(ScanType scanType,
            byte graySelect,
            int partNumPerRef,
            bool isClearGhost,
            Chip9748RGBVExtendPropey redExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            // The base constructor has already run with the scan type and count; the properties
            // are set again here so that _mutiRate, the gray selection and the copied ChipExtend
            // reflect the arguments.
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            PartNumPerRef = partNumPerRef;
            GraySelect = graySelect;
            // The argument is copied into the existing _chipExtend through the property setter
            // rather than stored by reference.
            ChipExtend = redExtend;
            // Writing the field directly clears the not-set marker, which lets GetMask proceed.
            _scanType = scanType;
        }
        #endregion

        #region 公共方法
        #region 并联数量当前级数转换
        /// <summary>
        /// 将一组内并联驱动芯片的数量转换成MY9748寄存器信息
        /// </summary>
        /// <param name="partNumPerRef">组内芯片的并联个数</param>
        /// <returns>0~3分别对应并联1、2、4、8个芯片</returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Rounds up to the next supported group size of 1, 2, 4 or 8 and returns its code 0-3,
            // so 3 gives 2 and 5 gives 3. Zero and negative counts give 0, and counts above 8
            // match no branch and also give 0.
            byte byteValue = 0;
            if (partNumPerRef <= 1)
            {
                byteValue = 0;
            }
            else if (partNumPerRef <= 2)
            {
                byteValue = 1;
            }
            else if (partNumPerRef <= 4)
            {
                byteValue = 2;
            }
            else if (partNumPerRef <= 8)
            {
                byteValue = 3;
            }
            return byteValue;
        }

        /// <summary>
        /// 将一组内并联驱动芯片的数量转换成MY9748寄存器信息
        /// </summary>
        /// <param name="mutiRate">0~3分别对应并联1、2、4、8个芯片</param>
        /// <returns>组内芯片的并联个数</returns>
        private int MutiRateToPartNum(byte mutiRate)
        {
            // Inverse of PartNumToMutiRate for codes 0-3, computed as 1 << code: 0 gives 1, 1
            // gives 2, 2 gives 4 and 3 gives 8. Any larger code falls back to 1.
            int Num = 1;
            if (mutiRate <= 3)
            {
                Num = 1 << mutiRate;
            }
            return Num;
        }
        #endregion

        /// <summary>
        /// 转换成字节码
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // The buffer is sized by DATA_LEN_THIRD_REG even for the first register, while
            // FromBytes checks its input against DATA_LEN. The layout is byte 0 for chip type,
            // bytes 1-2 for flags, then Red, Green, Blue and VRed words low byte first at 3-4,
            // 5-6, 7-8 and 9-10.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;

            // In basic mode only the gains are written here; advanced mode emits the stored raw
            // first-register words unchanged.
            if (!_chipExtend.IsAdvancedMode)
            {
                //不重复写，不使能扩展参数
                data[1] = 63;
                // 63 is 0x3F, covering exactly the six low bits this branch fills in the low byte,
                // and 0 covers none of the high byte. GetMask writes the complementary 0xC0 and
                // 0xFF in the same mode.
                data[2] = 0;

                // Each gain drops its two low bits to fit a six-bit field; for example, RedGain
                // 200 >> 2 = 50 = 0x32, so data[3] = 0x32 and data[4] = 0.
                ushort reg = (ushort)0x0000;
                byte rgain = (byte)(RedGain >> 2);
                byte ggain = (byte)(GreenGain >> 2);
                byte bgain = (byte)(BlueGain >> 2);
                byte vrgain = (byte)(VRedGain >> 2);

                reg = (ushort)(rgain & 0x3F);
                data[3] = (byte)(reg);
                data[4] = (byte)(reg >> 8);
                // reg keeps only bits 6-15 of the previous word, which are zero here because only
                // six-bit gains were ever put in. Each colour word is therefore just its own
                // six-bit gain with a zero high byte.
                reg = (ushort)((reg & 0xFFC0) | (ggain & 0x3F));
                data[5] = (byte)(reg);
                data[6] = (byte)(reg >> 8);
                reg = (ushort)((reg & 0xFFC0) | (bgain & 0x3F));
                data[7] = (byte)(reg);
                data[8] = (byte)(reg >> 8);
                reg = (ushort)((reg & 0xFFC0) | (vrgain & 0x3F));
                data[9] = (byte)(reg);
                data[10] = (byte)(reg >> 8);
            }
            else
            {
                //不重复写，使能扩展参数
                data[1] = 255;// 0xFF;
                data[2] = 255;// 0xFF;
                // Low byte first, then high byte, matching how FromBytes reassembles each word.
                data[3] = (byte)_chipExtend.RedRegValueConfigFirst;
                data[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigFirst;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigFirst;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)_chipExtend.VRedRegValueConfigFirst;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);
            }

            return data;
        }

        /// <summary>
        /// 从字节数组转换
        /// </summary>
        /// <param name="data">字节数据</param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Accepts only a buffer of exactly DATA_LEN bytes whose first byte is a defined chip
            // type equal to _configChipType. Any other length, an undefined type byte or a
            // different chip returns false before any state changes.
            if ((data == null) || (data.Length != DATA_LEN))
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType type = ChipTypeHelper.Parse(chipType.ToString());
            if (type != this._configChipType)
            {
                return false;
            }
            ushort rpit1 = 0;
            ushort gpit1 = 0;
            ushort bpit1 = 0;
            ushort vrpit1 = 0;
            // Words are read little-endian; the flag bytes 1 and 2 are not examined.
            rpit1 = (ushort)((data[4] << 8) + data[3]);
            gpit1 = (ushort)((data[6] << 8) + data[5]);
            bpit1 = (ushort)((data[8] << 8) + data[7]);
            vrpit1 = (ushort)((data[10] << 8) + data[9]);

            // For example, bytes B2 3E give 0x3EB2. That decodes to gain bits 0x32 (RedGain 200),
            // CurrentSet1 1 from bit 7, CurrentSet2 0 from bit 6, rate code 2 from bits 8-9
            // (PartNumPerRef 4) and scan field 15 from bits 10-14 (ScanType 16).
            byte rgain = (byte)((rpit1 & 0x3F));
            byte ggain = (byte)((gpit1 & 0x3F));
            byte bgain = (byte)((bpit1 & 0x3F));
            byte vrgain = (byte)((vrpit1 & 0x3F));
            int stype = 0;
            // Only the red word supplies scan type and rate code. A field whose value plus one is
            // not a ScanType member rejects the whole buffer, and nothing has been changed yet at
            // that point.
            stype = ((rpit1 >> 10) & 0x001f);
            if (!Enum.IsDefined(typeof(ScanType), stype + 1))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (stype + 1).ToString());
            // Going through the MutiRate property also resets PartNumPerRef to the matching power
            // of two.
            MutiRate = (byte)((rpit1 >> 8) & 0x3);
            // Shifting left by 2 restores the gain scale but not its two lowest bits, so a gain of
            // 201 encoded by ToBytes reads back as 200.
            RedGain = (byte)(rgain << 2);
            GreenGain = (byte)(ggain << 2);
            BlueGain = (byte)(bgain << 2);
            VRedGain = (byte)(vrgain << 2);
            // Current bits come from each colour's own word; the VRed word contributes only its
            // gain.
            _chipExtend.RedProperty.CurrentSet1 = (byte)((rpit1 >> 7) & 0x1);
            _chipExtend.GreenProperty.CurrentSet1 = (byte)((gpit1 >> 7) & 0x1);
            _chipExtend.BlueProperty.CurrentSet1 = (byte)((bpit1 >> 7) & 0x1);
            _chipExtend.RedProperty.CurrentSet2 = (byte)((rpit1 >> 6) & 0x1);
            _chipExtend.GreenProperty.CurrentSet2 = (byte)((gpit1 >> 6) & 0x1);
            _chipExtend.BlueProperty.CurrentSet2 = (byte)((bpit1 >> 6) & 0x1);
            // The raw words are kept so advanced-mode encoding can send them again; no VRed raw
            // word is stored here.
            _chipExtend.RedRegValueConfigFirst = rpit1;
            _chipExtend.GreenRegValueConfigFirst = gpit1;
            _chipExtend.BlueRegValueConfigFirst = bpit1;
            return true;
        }
        #endregion
        #region 掩码

        /// <summary>
        /// 重写GetMask方法
        /// </summary>
        /// <param name="data">掩码字节码</param>
        /// <returns>是否</returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // Returns false while the scan type still holds the not-set marker or exceeds 32. The
            // limit keeps ScanType - 1 within 0-31, which fits bits 10-14 of the word; 32 would
            // reach bit 15.
            if (_scanType == (ScanType)byte.MaxValue)
            {
                return false;
            }
            if ((int)_scanType > 32)
            {
                return false;
            }
            ushort reg = 0;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!_chipExtend.IsAdvancedMode)
            {
                // Bytes 1-2 here are the complement of ToBytes' 0x3F and 0x00. The words carry the
                // bits 6-15 that ToBytes leaves at zero: scan field, rate code and the two current
                // bits.
                data[1] = 0xC0;
                data[2] = 0xFF;
                reg = GetDataFromExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Red);
                data[3] = (byte)(reg & 0xFF);
                data[4] = (byte)((reg >> 8) & 0xFF);
                reg = GetDataFromExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Green);
                data[5] = (byte)(reg & 0xFF);
                data[6] = (byte)((reg >> 8) & 0xFF);
                reg = GetDataFromExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Blue);
                data[7] = (byte)(reg & 0xFF);
                data[8] = (byte)((reg >> 8) & 0xFF);
                reg = GetDataFromExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.VRed);
                data[9] = (byte)(reg & 0xFF);
                data[10] = (byte)((reg >> 8) & 0xFF);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                // Only bit 1 of the rate code is moved, to bit 6 of each low byte. PartNumPerRef 4
                // or 8 (code 2 or 3) adds 0x40, while 1 or 2 (code 0 or 1) adds nothing.
                int rate = PartNumToMutiRate(PartNumPerRef);
                byte mutiRate = (byte)(((rate & 2) << 5) & 0xFF);
                // The flag is ORed onto the stored raw word, so a bit 6 already set in the raw low
                // byte stays set whatever the rate.
                data[3] = (byte)((byte)_chipExtend.RedRegValueConfigFirst | mutiRate);
                data[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)((byte)_chipExtend.GreenRegValueConfigFirst | mutiRate);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)((byte)_chipExtend.BlueRegValueConfigFirst | mutiRate);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)((byte)_chipExtend.VRedRegValueConfigFirst | mutiRate);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);
            }
            return true;
        }
        #endregion

        #region 第二寄存器

        /// <summary>
        /// 将芯片配置转换成寄存器数据
        /// </summary>
        /// <returns>寄存器数据(芯片的第二寄存器配置)</returns>
        public override byte[] ToBytesSecondReg()
        {
            // Bytes 1-2 are 0xFF in both modes for this register.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            // Basic mode rebuilds the words from the per-colour fields; advanced mode sends the
            // stored raw second-register words.
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort reg = 0;
                reg = GetSecondDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Red);
                data[3] = (byte)(reg & 0xFF);
                data[4] = (byte)((reg >> 8) & 0xFF);
                reg = GetSecondDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Green);
                data[5] = (byte)(reg & 0xFF);
                data[6] = (byte)((reg >> 8) & 0xFF);
                reg = GetSecondDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Blue);
                data[7] = (byte)(reg & 0xFF);
                data[8] = (byte)((reg >> 8) & 0xFF);
                reg = GetSecondDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.VRed);
                data[9] = (byte)(reg & 0xFF);
                data[10] = (byte)((reg >> 8) & 0xFF);
            }
            else
            {
                // The VRed raw second word is sent as stored; FromBytesSecondReg never assigns it.
                data[3] = (byte)(_chipExtend.RedRegValueConfigSecond);
                data[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigSecond);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigSecond);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigSecond);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }
            // Bit 15 of the VRed word carries the mode flag that FromBytesSecondReg reads back. It
            // overrides whatever that bit held, which in basic mode is the top bit of VRed's field
            // at bits 12-15.
            if (_chipExtend.IsAdvancedMode)
            {
                data[10] = (byte)(data[10] | 0x80);
            }
            else
            {
                data[10] = (byte)(data[10] & 0x7F);
            }
            return data;
        }

        /// <summary>
        /// 获取第二寄存器的掩码值
        /// </summary>
        /// <param name="data">第二寄存器掩码</param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Always returns true and never leaves data null.
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort reg = 0;
            if (!_chipExtend.IsAdvancedMode)
            {
                reg = GetSecondDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Red);
                data[3] = (byte)(reg & 0xFF);
                data[4] = (byte)((reg >> 8) & 0xFF);
                reg = GetSecondDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Green);
                data[5] = (byte)(reg & 0xFF);
                data[6] = (byte)((reg >> 8) & 0xFF);
                reg = GetSecondDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Blue);
                data[7] = (byte)(reg & 0xFF);
                data[8] = (byte)((reg >> 8) & 0xFF);
                reg = GetSecondDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.VRed);
                data[9] = (byte)(reg & 0xFF);
                data[10] = (byte)((reg >> 8) & 0xFF);
            }
            else
            {
                // In advanced mode, bits 3-5 of the red, green and blue raw words are replaced by
                // the current GrayscaleSelect and DummyGclkEn settings. The VRed word passes
                // through unchanged apart from the mode bit.
                byte dummyGclkEnVal = 0;
                if (_chipExtend.DummyGclkEn)
                {
                    dummyGclkEnVal = 1;
                }
                reg = (ushort)(reg | (_chipExtend.GrayscaleSelect << 4));
                reg = (ushort)(reg | (dummyGclkEnVal << 3));
                // 0xFFC7 clears bits 3-5 before the OR. For example, raw 0x1234 with
                // GrayscaleSelect 2 and DummyGclkEn true gives reg 0x28 and (0x1234 & 0xFFC7) |
                // 0x28 = 0x122C, so data[3] = 0x2C and data[4] = 0x12.
                data[3] = (byte)((_chipExtend.RedRegValueConfigSecond & 0xFFC7) | reg);
                data[4] = (byte)(((_chipExtend.RedRegValueConfigSecond & 0xFFC7) | reg) >> 8);
                data[5] = (byte)((_chipExtend.GreenRegValueConfigSecond & 0xFFC7) | reg);
                data[6] = (byte)(((_chipExtend.GreenRegValueConfigSecond & 0xFFC7) | reg) >> 8);
                data[7] = (byte)((_chipExtend.BlueRegValueConfigSecond & 0xFFC7) | reg);
                data[8] = (byte)(((_chipExtend.BlueRegValueConfigSecond & 0xFFC7) | reg) >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigSecond);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }
            // Sets the same bit 15 mode marker as ToBytesSecondReg, so the mask and the data agree
            // on that bit.
            if (_chipExtend.IsAdvancedMode)
            {
                data[10] = (byte)(data[10] | 0x80);
            }
            else
            {
                data[10] = (byte)(data[10] & 0x7F);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组转换
        /// </summary>
        /// <param name="data">字节数据</param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Unlike FromBytes, this checks the length against DATA_LEN_THIRD_REG, the size every
            // encoder in this class allocates.
            if ((data == null) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType type = ChipTypeHelper.Parse(chipType.ToString());
            if (type != this._configChipType)
            {
                return false;
            }
            ushort redReg = 0;
            ushort greenReg = 0;
            ushort blueReg = 0;
            // Only the red, green and blue words are decoded; from the VRed word only the mode bit
            // in byte 10 is used.
            redReg = (ushort)((data[4] << 8) + data[3]);
            greenReg = (ushort)((data[6] << 8) + data[5]);
            blueReg = (ushort)((data[8] << 8) + data[7]);
            _chipExtend.RedRegValueConfigSecond = redReg;
            _chipExtend.GreenRegValueConfigSecond = greenReg;
            _chipExtend.BlueRegValueConfigSecond = blueReg;
            // The field layout matches GetSecondDataFormExtend: bits 12-15 are low-grayscale
            // compensation, 8-11 first-scan compensation, 6-7 compensation mode and 0-2
            // CurrentSet3.
            _chipExtend.RedProperty.LowGrayscaleCompensation = (byte)((redReg >> 0xC) & 0xF);
            _chipExtend.GreenProperty.LowGrayscaleCompensation = (byte)((greenReg >> 0xC) & 0xF);
            _chipExtend.BlueProperty.LowGrayscaleCompensation = (byte)((blueReg >> 0xC) & 0xF);
            _chipExtend.RedProperty.FirstScanCompensation = (byte)((redReg >> 0x8) & 0xF);
            _chipExtend.GreenProperty.FirstScanCompensation = (byte)((greenReg >> 0x8) & 0xF);
            _chipExtend.BlueProperty.FirstScanCompensation = (byte)((blueReg >> 0x8) & 0xF);
            _chipExtend.RedProperty.CompensationMode = (byte)((redReg >> 0x6) & 0x3);
            _chipExtend.GreenProperty.CompensationMode = (byte)((greenReg >> 0x6) & 0x3);
            _chipExtend.BlueProperty.CompensationMode = (byte)((blueReg >> 0x6) & 0x3);
            _chipExtend.RedProperty.CurrentSet3 = (byte)((redReg >> 0x0) & 0x7);
            _chipExtend.GreenProperty.CurrentSet3 = (byte)((greenReg >> 0x0) & 0x7);
            _chipExtend.BlueProperty.CurrentSet3 = (byte)((blueReg >> 0x0) & 0x7);
            // GrayscaleSelect (bits 4-5) and DummyGclkEn (bit 3) are single shared settings, so
            // they are taken from the red word alone.
            _chipExtend.GrayscaleSelect = (byte)((redReg >> 0x4) & 0x3);
            _chipExtend.DummyGclkEn = ((((redReg >> 0x3) & 0x1) > 0x0) ? 1 : 0) == 1;
            // This is the only place in this class where the mode is recovered from data, and it
            // changes which branch every encoder above takes afterwards.
            if ((data[10] & 0x80) == 0x80)//使用分段模式或扩展模式
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }
            return true;
        }
        #endregion

        #region 第三寄存器

        /// <summary>
        /// 将芯片配置转换成第三寄存器数据
        /// </summary>
        /// <returns>寄存器数据(芯片的第三寄存器配置)</returns>
        public override byte[] ToBytesThirdReg()
        {
            // Same buffer layout as the other registers; bytes 1-2 are always 0xFF here.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            // Basic mode packs the per-colour ghost and adjustment fields; advanced mode sends the
            // stored raw third-register words.
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort reg = 0;
                reg = GetThirdDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Red);
                data[3] = (byte)(reg & 0xFF);
                data[4] = (byte)((reg >> 8) & 0xFF);
                reg = GetThirdDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Green);
                data[5] = (byte)(reg & 0xFF);
                data[6] = (byte)((reg >> 8) & 0xFF);
                reg = GetThirdDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Blue);
                data[7] = (byte)(reg & 0xFF);
                data[8] = (byte)((reg >> 8) & 0xFF);
                reg = GetThirdDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.VRed);
                data[9] = (byte)(reg & 0xFF);
                data[10] = (byte)((reg >> 8) & 0xFF);
            }
            else
            {
                // The VRed raw third word is sent as stored; FromBytesThirdReg never assigns it.
                data[3] = (byte)(_chipExtend.RedRegValueConfigThird);
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigThird);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigThird);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigThird);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }
            return data;
        }

        /// <summary>
        /// 获取第三寄存器的掩码值
        /// </summary>
        /// <param name="data">掩码字节码</param>
        /// <returns></returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Produces the same bytes as ToBytesThirdReg and always returns true.
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort reg = 0;
                reg = GetThirdDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Red);
                data[3] = (byte)(reg & 0xFF);
                data[4] = (byte)((reg >> 8) & 0xFF);
                reg = GetThirdDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Green);
                data[5] = (byte)(reg & 0xFF);
                data[6] = (byte)((reg >> 8) & 0xFF);
                reg = GetThirdDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.Blue);
                data[7] = (byte)(reg & 0xFF);
                data[8] = (byte)((reg >> 8) & 0xFF);
                reg = GetThirdDataFormExtend(_chipExtend, ChipMY9748RegistorConfig.ColorType.VRed);
                data[9] = (byte)(reg & 0xFF);
                data[10] = (byte)((reg >> 8) & 0xFF);
            }
            else
            {
                data[3] = (byte)(_chipExtend.RedRegValueConfigThird);
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigThird);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigThird);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigThird);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组转换
        /// </summary>
        /// <param name="data">字节数据</param>
        /// <returns></returns>
        public override bool FromBytesThirdReg(byte[] data)
        {
            // Uses the same length and chip-type checks as FromBytesSecondReg; on failure nothing
            // is changed.
            if ((data == null) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType type = ChipTypeHelper.Parse(chipType.ToString());
            if (type != this._configChipType)
            {
                return false;
            }
            ushort redReg = 0;
            ushort greenReg = 0;
            ushort blueReg = 0;
            // Only the red, green and blue words are read; the VRed bytes are ignored.
            redReg = (ushort)((data[4] << 8) + data[3]);
            greenReg = (ushort)((data[6] << 8) + data[5]);
            blueReg = (ushort)((data[8] << 8) + data[7]);
            _chipExtend.RedRegValueConfigThird = redReg;
            _chipExtend.GreenRegValueConfigThird = greenReg;
            _chipExtend.BlueRegValueConfigThird = blueReg;
            // The layout matches GetThirdDataFormExtend: bits 12-15 are LastGhostAbatement1, 8-11
            // LastGhostAbatement2, 4-7 NextGhostAbatement, 2-3 Adjustment and 0-1
            // FailureLEDElimination.
            _chipExtend.RedProperty.NextGhostAbatement = (byte)((redReg >> 0x4) & 0xF);
            _chipExtend.GreenProperty.NextGhostAbatement = (byte)((greenReg >> 0x4) & 0xF);
            _chipExtend.BlueProperty.NextGhostAbatement = (byte)((blueReg >> 0x4) & 0xF);
            _chipExtend.RedProperty.Adjustment = (byte)((redReg >> 0x2) & 0x3);
            _chipExtend.GreenProperty.Adjustment = (byte)((greenReg >> 0x2) & 0x3);
            _chipExtend.BlueProperty.Adjustment = (byte)((blueReg >> 0x2) & 0x3);
            _chipExtend.RedProperty.LastGhostAbatement1 = (byte)((redReg >> 0xC) & 0xF);
            _chipExtend.GreenProperty.LastGhostAbatement1 = (byte)((greenReg >> 0xC) & 0xF);
            _chipExtend.BlueProperty.LastGhostAbatement1 = (byte)((blueReg >> 0xC) & 0xF);
            _chipExtend.RedProperty.LastGhostAbatement2 = (byte)((redReg >> 0x8) & 0xF);
            _chipExtend.GreenProperty.LastGhostAbatement2 = (byte)((greenReg >> 0x8) & 0xF);
            _chipExtend.BlueProperty.LastGhostAbatement2 = (byte)((blueReg >> 0x8) & 0xF);
            _chipExtend.RedProperty.FailureLEDElimination = (byte)((redReg >> 0x0) & 0x3);
            _chipExtend.GreenProperty.FailureLEDElimination = (byte)((greenReg >> 0x0) & 0x3);
            _chipExtend.BlueProperty.FailureLEDElimination = (byte)((blueReg >> 0x0) & 0x3);
            return true;
        }
        #endregion
        /// <summary>
        /// 从扩展类型中取值芯片寄存器值
        /// </summary>
        /// <param name="extend">扩展类型</param>
        /// <param name="colorType">颜色类型</param>
        /// <returns>取到的寄存器值</returns>
        private ushort GetDataFromExtend(
            Chip9748RGBVExtendPropey extend,
            ChipMY9748RegistorConfig.ColorType colorType)
        {
            // Builds a first-register word without gain: bits 10-15 hold ScanType - 1, bits 8-9
            // the rate code from PartNumPerRef, bit 7 CurrentSet1 and bit 6 CurrentSet2. For
            // example, ScanType 16, PartNumPerRef 4, CurrentSet1 1 and CurrentSet2 0 give 0x3C00 |
            // 0x200 | 0x80 = 0x3E80.
            ushort data = 0;
            if (colorType == ChipMY9748RegistorConfig.ColorType.Red)
            {
                // Relies on _scanType being set; GetMask, the only caller here, has already
                // rejected the not-set marker and values over 32.
                ushort scanType = (ushort)((ushort)_scanType - 1);
                data = (ushort)(scanType << 10);
                byte mutiRate = PartNumToMutiRate(PartNumPerRef);
                data = (ushort)(data | (mutiRate << 8));
                data = (ushort)(data | (extend.RedProperty.CurrentSet1 << 7));
                data = (ushort)(data | (extend.RedProperty.CurrentSet2 << 6));
            }
            else if (colorType == ChipMY9748RegistorConfig.ColorType.VRed)
            {
                // VRed reuses the red channel's current bits and has no separate properties in
                // this word.
                ushort scanType = (ushort)((ushort)_scanType - 1);
                data = (ushort)(data | (scanType << 10));
                byte mutiRate = PartNumToMutiRate(PartNumPerRef);
                data = (ushort)(data | (mutiRate << 8));
                data = (ushort)(data | (extend.RedProperty.CurrentSet1 << 7));
                data = (ushort)(data | (extend.RedProperty.CurrentSet2 << 6));
            }
            else if (colorType == ChipMY9748RegistorConfig.ColorType.Green)
            {
                ushort scanType = (ushort)((ushort)_scanType - 1);
                data = (ushort)(data | (scanType << 10));
                byte mutiRate = PartNumToMutiRate(PartNumPerRef);
                data = (ushort)(data | (mutiRate << 8));
                data = (ushort)(data | (extend.GreenProperty.CurrentSet1 << 7));
                data = (ushort)(data | (extend.GreenProperty.CurrentSet2 << 6));
            }
            else
            {
                // Blue and any other ColorType value land in this branch.
                ushort scanType = (ushort)((ushort)_scanType - 1);
                data = (ushort)(data | (scanType << 10));
                byte mutiRate = PartNumToMutiRate(PartNumPerRef);
                data = (ushort)(data | (mutiRate << 8));
                data = (ushort)(data | (extend.BlueProperty.CurrentSet1 << 7));
                data = (ushort)(data | (extend.BlueProperty.CurrentSet2 << 6));
            }
            return data;
        }

        /// <summary>
        /// 从扩展类型中取值芯片第二组寄存器值
        /// </summary>
        /// <param name="extend">扩展类型</param>
        /// <param name="colorType">颜色类型</param>
        /// <returns>取到的寄存器值</returns>
        private ushort GetSecondDataFormExtend(
            Chip9748RGBVExtendPropey extend,
            ChipMY9748RegistorConfig.ColorType colorType)
        {
            // Packs the per-colour compensation fields and CurrentSet3 at bits 12-15, 8-11, 6-7
            // and 0-2. It then adds the shared GrayscaleSelect from bit 4 and DummyGclkEn at bit
            // 3, the layout FromBytesSecondReg decodes.
            ushort data = 0;
            if (colorType == ChipMY9748RegistorConfig.ColorType.Red)
            {
                data = (ushort)(extend.RedProperty.LowGrayscaleCompensation << 12);
                data = (ushort)(data | (extend.RedProperty.FirstScanCompensation << 8));
                data = (ushort)(data | (extend.RedProperty.CompensationMode << 6));
                data = (ushort)(data | extend.RedProperty.CurrentSet3);
            }
            else if (colorType == ChipMY9748RegistorConfig.ColorType.VRed)
            {
                // VRed again takes the red channel's fields.
                data = (ushort)(data | (extend.RedProperty.LowGrayscaleCompensation << 12));
                data = (ushort)(data | (extend.RedProperty.FirstScanCompensation << 8));
                data = (ushort)(data | (extend.RedProperty.CompensationMode << 6));
                data = (ushort)(data | extend.RedProperty.CurrentSet3);
            }
            else if (colorType == ChipMY9748RegistorConfig.ColorType.Green)
            {
                data = (ushort)(data | (extend.GreenProperty.LowGrayscaleCompensation << 12));
                data = (ushort)(data | (extend.GreenProperty.FirstScanCompensation << 8));
                data = (ushort)(data | (extend.GreenProperty.CompensationMode << 6));
                data = (ushort)(data | extend.GreenProperty.CurrentSet3);
            }
            else
            {
                data = (ushort)(data | (extend.BlueProperty.LowGrayscaleCompensation << 12));
                data = (ushort)(data | (extend.BlueProperty.FirstScanCompensation << 8));
                data = (ushort)(data | (extend.BlueProperty.CompensationMode << 6));
                data = (ushort)(data | extend.BlueProperty.CurrentSet3);
            }
            byte dummyGclkEnVal = 0;
            if (extend.DummyGclkEn)
            {
                dummyGclkEnVal = 1;
            }
            // Applied after the colour branch, so all four words carry the same shared settings in
            // these bits.
            data = (ushort)(data | (extend.GrayscaleSelect << 4));
            data = (ushort)(data | (dummyGclkEnVal << 3));
            return data;
        }

        /// <summary>
        /// 从扩展类型中取值芯片第三组寄存器值
        /// </summary>
        /// <param name="extend">扩展类型</param>
        /// <param name="colorType">颜色类型</param>
        /// <returns>取到的寄存器值</returns>
        private ushort GetThirdDataFormExtend(
            Chip9748RGBVExtendPropey extend,
            ChipMY9748RegistorConfig.ColorType colorType)
        {
            // Packs the third-register fields per colour; VRed and Red share RedProperty, and Blue
            // also covers any other ColorType value.
            ushort data = 0;
            if (colorType == ChipMY9748RegistorConfig.ColorType.Red)
            {
                data = (ushort)(extend.RedProperty.NextGhostAbatement << 4);
                data = (ushort)(data | (extend.RedProperty.Adjustment << 2));
                data = (ushort)(data | extend.RedProperty.FailureLEDElimination);
                data = (ushort)(data | (extend.RedProperty.LastGhostAbatement1 << 12));
                data = (ushort)(data | (extend.RedProperty.LastGhostAbatement2 << 8));
            }
            else if (colorType == ChipMY9748RegistorConfig.ColorType.VRed)
            {
                data = (ushort)(data | (extend.RedProperty.NextGhostAbatement << 4));
                data = (ushort)(data | (extend.RedProperty.Adjustment << 2));
                data = (ushort)(data | extend.RedProperty.FailureLEDElimination);
                data = (ushort)(data | (extend.RedProperty.LastGhostAbatement1 << 12));
                data = (ushort)(data | (extend.RedProperty.LastGhostAbatement2 << 8));
            }
            else if (colorType == ChipMY9748RegistorConfig.ColorType.Green)
            {
                data = (ushort)(data | (extend.GreenProperty.NextGhostAbatement << 4));
                data = (ushort)(data | (extend.GreenProperty.Adjustment << 2));
                data = (ushort)(data | extend.GreenProperty.FailureLEDElimination);
                data = (ushort)(data | (extend.GreenProperty.LastGhostAbatement1 << 12));
                data = (ushort)(data | (extend.GreenProperty.LastGhostAbatement2 << 8));
            }
            else
            {
                data = (ushort)(data | (extend.BlueProperty.NextGhostAbatement << 4));
                data = (ushort)(data | (extend.BlueProperty.Adjustment << 2));
                data = (ushort)(data | extend.BlueProperty.FailureLEDElimination);
                data = (ushort)(data | (extend.BlueProperty.LastGhostAbatement1 << 12));
                data = (ushort)(data | (extend.BlueProperty.LastGhostAbatement2 << 8));
            }
            return data;
        }

        /// <summary>
        /// Sets the type written to byte 0 of every buffer and compared by each FromBytes method.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MY9748;
        }

        #region MyRegion
        /// <summary>
        /// 颜色类型
        /// </summary>
        protected enum ColorType : int
        {
            /// <summary>
            /// Used only to choose a branch in the three private helpers; the numeric values are
            /// never written to a buffer.
            /// </summary>
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }
        #endregion

    }
}
