/*
 * Packs and unpacks the settings of one LED driver chip type across a first, second and third
 * register, each exchanged as a byte frame. Byte 0 holds the configured chip type and bytes 1 and
 * 2 hold two header bytes. Bytes 3 to 10 hold four little-endian 16-bit words, for red, green,
 * blue and VRed in that order. In normal mode each word is built bit by bit from the gains, the
 * scan type, the chip-count rate and the fields of the extension object, while in advanced mode
 * the raw words stored on that object are copied through. The From methods check the chip-type
 * byte, invert the layout and write the decoded fields back into the same extension instance and
 * gains, so that instance is the state every method shares.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

#pragma warning disable 1591  //屏蔽变量的注释
#pragma warning disable 1712  //屏蔽枚举的注释

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9348芯片寄存器配置
    /// </summary>
    public class ChipMY9348RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// Turns on the special, second and third registers and sets the special-register length to
        /// 9. The scan type stays Unknown, so GetMask returns false until ScanType is set.
        /// </summary>
        public ChipMY9348RegistorConfig()
        {
            _isUseSpecialRegistor = true;

            DATA_LEN_SPECIAL_REG = 9;

            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
        }

        /// <summary>
        /// Passes the scan type, chip count and ghost flag to the base and then stores them here as
        /// well. PartNumPerRef goes through its setter so the rate is derived, and redExtend is
        /// handed to CopyTo with the owned instance as the target, so the argument reference itself
        /// is not kept.
        /// </summary>
        public ChipMY9348RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost
            , Chip9348RGBVExtendPropey redExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;

            PartNumPerRef = partNumPerRef;
            GraySelect = graySelect;
            ChipExtend = redExtend;
            _scanType = scanType;
        }

        /// <summary>
        /// 芯片扩展信息
        /// </summary>
        public Chip9348RGBVExtendPropey ChipExtend
        {
            get { return _chipExtend; }
            // The setter keeps the same instance and passes it to value.CopyTo as the target, so
            // references already handed out by the getter stay live. A null value throws
            // NullReferenceException.
            set { value.CopyTo(_chipExtend); }
        }

        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanType
        {
            // The stored value minus one is packed into bits 10 to 14 of every first-register
            // word, and FromBytes stores that field plus one.
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 灰阶选择
        /// </summary>
        public byte _graySelect;

        /// <summary>
        /// 灰阶选择
        /// </summary>
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }

        /// <summary>
        /// 每芯片数据个数，参考MBI芯片类
        /// </summary>
        public int PartNumPerRef
        {
            set
            {
                // Stores the count as given and derives the rate from it, so the pair can
                // disagree: 3 is kept as 3 while the rate becomes 2, which the MutiRate setter
                // would turn into 4.
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }

            get
            {
                return _partNumPerRef;
            }
        }

        /// <summary>
        /// 芯片扩展信息
        /// </summary>
        private Chip9348RGBVExtendPropey _chipExtend = new Chip9348RGBVExtendPropey();

        /// <summary>
        /// GetMask returns false while the value is still Unknown.
        /// </summary>
        private ScanType _scanType = ScanType.Unknown;

        /// <summary>
        /// 一个数据周期刷新的芯片个数
        /// </summary>
        private int _partNumPerRef;

        /// <summary>
        /// 芯片个数适应率
        /// </summary>
        protected byte _mutiRate;

        /// <summary>
        /// Setting the rate overwrites the chip count with 2 to the power of the rate, so after
        /// FromBytes the count is 1, 2, 4 or 8.
        /// </summary>
        protected byte MutiRate
        {
            set
            {
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }

            get
            {
                return _mutiRate;
            }
        }

        /// <summary>
        /// Rounds the count up to the next power of two and returns its exponent: 1 or less gives
        /// 0, 2 gives 1, 3 or 4 give 2, and 5 to 8 give 3. Counts above 8 match no branch and
        /// return 0, the same as 1. Every result fits the two-bit field at bits 8 and 9 of the
        /// first-register word.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 0;

            if (partNumPerRef <= 1)
            {
                mutiRate = 0;
            }
            else if ((partNumPerRef > 1) && (partNumPerRef <= 2))
            {
                mutiRate = 1;
            }
            else if ((partNumPerRef > 2) && (partNumPerRef <= 4))
            {
                mutiRate = 2;
            }
            else if ((partNumPerRef > 4) && (partNumPerRef <= 8))
            {
                mutiRate = 3;
            }

            return mutiRate;
        }

        /// <summary>
        /// Rate r (r at most 7) gives 2 to the power r chips, and larger rates give 1. Rate 3 gives 8.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNumPerRef = 1;

            // FromBytes only passes rates 0 to 3, read from a two-bit field.
            if (mutiRate <= 7)
            {
                partNumPerRef = 1 << mutiRate;
            }

            return partNumPerRef;
        }

        /// <summary>
        /// Chooses which per-colour properties the word builders read. In those builders VRed has
        /// no property set of its own and reads RedProperty.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed,
        }

        /// <summary>
        /// 从寄存器配置转换到字节流
        /// </summary>
        public override byte[] ToBytes()
        {
            // The words go to bytes 3-4, 5-6, 7-8 and 9-10, low byte first, in red, green, blue,
            // VRed order.
            byte[] data = new byte[DATA_LEN_THIRD_REG];

            data[0] = (byte)_configChipType;
            // Normal mode builds the words from the gains, while advanced mode copies the stored
            // first-register words.
            if (!_chipExtend.IsAdvancedMode)
            {
                // Read as a little-endian word, the header bytes form 0x003F, which covers the
                // same six low bits the currents occupy. GetMask writes the complement, 0xFFC0.
                data[1] = 0x3F;
                data[2] = 0x00;
                UInt16 regValue = 0;

                // Each gain is cut to six bits by dropping its two low bits, so 0xFF becomes 0x3F
                // and gains 0 to 3 all become 0. FromBytes shifts back left, so 0xFF reads back as
                // 0xFC.
                byte redCurrent = (byte)(RedGain >> 2);
                byte greenCurrent = (byte)(GreenGain >> 2);
                byte blueCurrent = (byte)(BlueGain >> 2);
                byte redVCurrent = (byte)(VRedGain >> 2);


                regValue = (UInt16)(redCurrent & 0x3F);
                data[3] = (byte)regValue;
                data[4] = (byte)(regValue >> 0x08);
                // The upper bits kept from the previous word are all zero, because only the
                // six-bit red current was placed in it. Each later word therefore carries just its
                // own current.
                regValue = (UInt16)(greenCurrent & 0x3F | regValue & 0xFFC0);
                data[5] = (byte)regValue;
                data[6] = (byte)(regValue >> 0x08);
                regValue = (UInt16)(blueCurrent & 0x3F | regValue & 0xFFC0);
                data[7] = (byte)regValue;
                data[8] = (byte)(regValue >> 0x08);
                regValue = (UInt16)(redVCurrent & 0x3F | regValue & 0xFFC0);
                data[9] = (byte)regValue;
                data[10] = (byte)(regValue >> 0x08);
            }
            else
            {
                // Advanced mode sends the stored words unchanged, low byte first, behind two 0xFF
                // header bytes.
                data[1] = 0xFF;
                data[2] = 0xFF;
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
        /// 从字节流转换到寄存器配置
        /// </summary>
        /// <param name="data"></param>
        public override bool FromBytes(byte[] data)
        {
            // A null array or a length other than DATA_LEN returns false before any state changes.
            if (data == null || data.Length != DATA_LEN) return false;

            int chipTypeValue = data[0];
            // Byte 0 must be a defined chip type and must equal the type set by SetConfigChipType,
            // so a frame for another chip is refused.
            if (!ChipTypeHelper.IsDefined(chipTypeValue))
                return false;

            if (ChipTypeHelper.Parse(chipTypeValue.ToString()) != _configChipType)
                return false;

            UInt16 redRegValue = 0, greenRegValue = 0, blueRegValue = 0;

            // Each word is rebuilt as the high byte shifted up by 8 plus the low byte, so the
            // bytes 0x85 and 0x0C give 0x0C85.
            redRegValue = (UInt16)(data[4] << 8);
            redRegValue = (UInt16)(redRegValue + data[3]);
            greenRegValue = (UInt16)(data[6] << 8);
            greenRegValue = (UInt16)(greenRegValue + data[5]);
            blueRegValue = (UInt16)(data[8] << 8);
            blueRegValue = (UInt16)(blueRegValue + data[7]);
            UInt16 redVRegValue = (UInt16)(data[10] << 8);
            redVRegValue = (UInt16)(redVRegValue + data[9]);

            // Only the six low bits are taken as the current.
            byte redCurrent = (byte)(redRegValue & 0x3F);
            byte greenCurrent = (byte)(greenRegValue & 0x3F);
            byte blueCurrent = (byte)(blueRegValue & 0x3F);
            byte redVCurrent = (byte)(redVRegValue & 0x3F);
            int tempValue = 0;

            // Bits 10 to 14 of the red word hold the scan type minus one. For 0x0C85 the field is
            // 3, so ScanType value 4 is checked and stored. An undefined value returns false while
            // only locals have been touched.
            tempValue = (redRegValue >> 10) & 0x1F;
            if (!Enum.IsDefined(typeof(ScanType), (tempValue + 1)))
                return false;
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (tempValue + 1).ToString());

            // Through the setter, this also resets _partNumPerRef to 2 to the power of the rate.
            MutiRate = (byte)((redRegValue >> 8) & 0x03);

            // The currents are widened back to eight-bit gains by shifting left by two, so 0x05
            // gives 0x14.
            RedGain = (byte)(redCurrent << 2);
            GreenGain = (byte)(greenCurrent << 2);
            BlueGain = (byte)(blueCurrent << 2);
            VRedGain = (byte)(redVCurrent << 2);

            // Bit 7 of each word is CurrentSet1 and bit 6 is CurrentSet2. For red 0x0C85 these are
            // 1 and 0.
            _chipExtend.RedProperty.CurrentSet1 = (byte)((redRegValue >> 7) & 0x01);
            _chipExtend.GreenProperty.CurrentSet1 = (byte)((greenRegValue >> 7) & 0x01);
            _chipExtend.BlueProperty.CurrentSet1 = (byte)((blueRegValue >> 7) & 0x01);

            _chipExtend.RedProperty.CurrentSet2 = (byte)((redRegValue >> 6) & 0x01);
            _chipExtend.GreenProperty.CurrentSet2 = (byte)((greenRegValue >> 6) & 0x01);
            _chipExtend.BlueProperty.CurrentSet2 = (byte)((blueRegValue >> 6) & 0x01);

            return true;
        }

        /// <summary>
        /// 获取Mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // The output is null whenever false is returned.
            if (_scanType == ScanType.Unknown) return false;
            // Values above 32 are refused, so the value minus one fits the five bits from 10 to
            // 14.
            if ((int)_scanType > 32) return false;
            UInt16 regValue = 0;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!_chipExtend.IsAdvancedMode)
            {
                // The header 0xC0 0xFF reads as the word 0xFFC0, which covers every bit except the
                // six current bits that ToBytes fills.
                data[1] = 0xC0;
                data[2] = 0xFF;
                // Each word carries the scan type, the rate and the two current-set bits, with the
                // current bits left at zero.
                regValue = GetDataFromExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(regValue & 0xFF);
                data[4] = (byte)((regValue >> 0x08) & 0xFF);
                regValue = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(regValue & 0xFF);
                data[6] = (byte)((regValue >> 0x08) & 0xFF);
                regValue = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(regValue & 0xFF);
                data[8] = (byte)((regValue >> 0x08) & 0xFF);
                regValue = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(regValue & 0xFF);
                data[10] = (byte)((regValue >> 0x08) & 0xFF);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                // Bit 1 of the rate is moved to bit 6 of each low byte. A count of 3 to 8 gives
                // rate 2 or 3 and ORs in 0x40, while a count of 1 or 2 leaves the stored low bytes
                // as they are. The high bytes are never changed.
                byte muti = (byte)((PartNumToMutiRate(PartNumPerRef) & 0x02) << 0x05);
                data[3] = (byte)(((byte)_chipExtend.RedRegValueConfigFirst) | muti);
                data[4] = (byte)((_chipExtend.RedRegValueConfigFirst >> 8));
                data[5] = (byte)(((byte)_chipExtend.GreenRegValueConfigFirst) | muti);
                data[6] = (byte)((_chipExtend.GreenRegValueConfigFirst >> 8));
                data[7] = (byte)(((byte)_chipExtend.BlueRegValueConfigFirst) | muti);
                data[8] = (byte)((_chipExtend.BlueRegValueConfigFirst >> 8));
                data[9] = (byte)(((byte)_chipExtend.VRedRegValueConfigFirst) | muti);
                data[10] = (byte)((_chipExtend.VRedRegValueConfigFirst >> 8));
            }


            return true;
        }

        /// <summary>
        /// 从寄存器配置转换到第二个寄存器的数据
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            // Same frame layout as ToBytes, with 0xFF in both header bytes in either mode.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;//mask
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 regValue = 0;
                // Each word mixes that colour's compensation fields with the grayscale select and
                // dummy bits, which all colours share.
                regValue = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)regValue;
                data[4] = (byte)(regValue >> 8);
                regValue = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)regValue;
                data[6] = (byte)(regValue >> 8);
                regValue = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)regValue;
                data[8] = (byte)(regValue >> 8);
                regValue = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)regValue;
                data[10] = (byte)(regValue >> 8);
            }
            else
            {
                // Advanced mode passes the stored second-register words through unchanged.
                data[3] = (byte)_chipExtend.RedRegValueConfigSecond;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigSecond;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigSecond;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)_chipExtend.VRedRegValueConfigSecond;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }

            return data;
        }

        /// <summary>
        /// 获取第二个寄存器的Mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            // Builds exactly the bytes that ToBytesSecondReg builds and always returns true.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 regValue = 0;
                regValue = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)regValue;
                data[4] = (byte)(regValue >> 8);
                regValue = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)regValue;
                data[6] = (byte)(regValue >> 8);
                regValue = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)regValue;
                data[8] = (byte)(regValue >> 8);
                regValue = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)regValue;
                data[10] = (byte)(regValue >> 8);
            }
            else
            {
                data[3] = (byte)_chipExtend.RedRegValueConfigSecond;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigSecond;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigSecond;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)_chipExtend.VRedRegValueConfigSecond;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }

            return true;
        }

        /// <summary>
        /// 从字节流转换到第二个寄存器的寄存器配置
        /// </summary>
        /// <param name="data"></param>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // The length must equal DATA_LEN_THIRD_REG, the size every builder allocates. The
            // chip-type byte is then checked as in FromBytes.
            if (data == null || data.Length != DATA_LEN_THIRD_REG) return false;

            int chipTypeValue = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeValue))
                return false;

            if (ChipTypeHelper.Parse(chipTypeValue.ToString()) != _configChipType)
                return false;

            UInt16 redRegValue = 0, greenRegValue = 0, blueRegValue = 0;

            // Only the red, green and blue words are read; bytes 9 and 10 are not used.
            redRegValue = (UInt16)(data[4] << 8);
            redRegValue = (UInt16)(redRegValue + data[3]);
            greenRegValue = (UInt16)(data[6] << 8);
            greenRegValue = (UInt16)(greenRegValue + data[5]);
            blueRegValue = (UInt16)(data[8] << 8);
            blueRegValue = (UInt16)(blueRegValue + data[7]);

            // The raw words are stored for advanced mode, then split into the fields that normal
            // mode builds from.
            _chipExtend.RedRegValueConfigSecond = redRegValue;
            _chipExtend.GreenRegValueConfigSecond = greenRegValue;
            _chipExtend.BlueRegValueConfigSecond = blueRegValue;

            // Bits 12 to 15 hold the low-grayscale compensation, bits 8 to 11 the first-scan
            // compensation, bits 6 and 7 the compensation mode and bits 0 to 2 CurrentSet3. For
            // 0x5A47 these are 5, 0xA, 1 and 7.
            _chipExtend.RedProperty.LowGrayscaleCompensation = (byte)((redRegValue >> 12) & 0x0F);
            _chipExtend.GreenProperty.LowGrayscaleCompensation = (byte)((greenRegValue >> 12) & 0x0F);
            _chipExtend.BlueProperty.LowGrayscaleCompensation = (byte)((blueRegValue >> 12) & 0x0F);

            _chipExtend.RedProperty.FirstScanCompensation = (byte)((redRegValue >> 8) & 0x0F);
            _chipExtend.GreenProperty.FirstScanCompensation = (byte)((greenRegValue >> 8) & 0x0F);
            _chipExtend.BlueProperty.FirstScanCompensation = (byte)((blueRegValue >> 8) & 0x0F);

            _chipExtend.RedProperty.CompensationMode = (byte)((redRegValue >> 6) & 0x03);
            _chipExtend.GreenProperty.CompensationMode = (byte)((greenRegValue >> 6) & 0x03);
            _chipExtend.BlueProperty.CompensationMode = (byte)((blueRegValue >> 6) & 0x03);

            _chipExtend.RedProperty.CurrentSet3 = (byte)(redRegValue & 0x07);
            _chipExtend.GreenProperty.CurrentSet3 = (byte)(greenRegValue & 0x07);
            _chipExtend.BlueProperty.CurrentSet3 = (byte)(blueRegValue & 0x07);

            // The grayscale select at bits 4 and 5 and the dummy flag at bit 3 are shared by all
            // colours, so they are read from the red word only. For 0x5A47 they give 0 and false.
            _chipExtend.GrayscaleSelect = (byte)((redRegValue >> 4) & 0x03);
            _chipExtend.DummyGclkEn = ((redRegValue >> 3) & 0x01) > 0 ? true : false;

            return true;
        }

        /// <summary>
        /// 从寄存器配置转换到第三个寄存器的数据
        /// </summary>
        public override byte[] ToBytesThirdReg()
        {
            // Same frame layout as the other builders, with 0xFF in both header bytes.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 regValue = 0;
                regValue = GetThirdDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)regValue;
                data[4] = (byte)(regValue >> 8);
                regValue = GetThirdDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)regValue;
                data[6] = (byte)(regValue >> 8);
                regValue = GetThirdDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)regValue;
                data[8] = (byte)(regValue >> 8);
                regValue = GetThirdDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)regValue;
                data[10] = (byte)(regValue >> 8);
            }
            else
            {
                // Advanced mode passes the stored third-register words through unchanged.
                data[3] = (byte)_chipExtend.RedRegValueConfigThird;
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigThird;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigThird;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);
                data[9] = (byte)_chipExtend.VRedRegValueConfigThird;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }

            return data;
        }

        /// <summary>
        /// 获取第三个寄存器的Mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;
            // Builds exactly the bytes that ToBytesThirdReg builds and always returns true.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 regValue = 0;
                regValue = GetThirdDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)regValue;
                data[4] = (byte)(regValue >> 8);
                regValue = GetThirdDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)regValue;
                data[6] = (byte)(regValue >> 8);
                regValue = GetThirdDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)regValue;
                data[8] = (byte)(regValue >> 8);
                regValue = GetThirdDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)regValue;
                data[10] = (byte)(regValue >> 8);
            }
            else
            {
                data[3] = (byte)_chipExtend.RedRegValueConfigThird;
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigThird;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigThird;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);
                data[9] = (byte)_chipExtend.VRedRegValueConfigThird;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }

            return true;
        }

        /// <summary>
        /// 从字节流转换到第三个的寄存器配置
        /// </summary>
        /// <param name="data"></param>
        public override bool FromBytesThirdReg(byte[] data)
        {
            // The length and chip-type checks match FromBytesSecondReg, and a failed check leaves
            // every field untouched.
            if (data == null || data.Length != DATA_LEN_THIRD_REG) return false;

            int chipTypeValue = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeValue))
                return false;

            if (ChipTypeHelper.Parse(chipTypeValue.ToString()) != _configChipType)
                return false;

            UInt16 redRegValue = 0, greenRegValue = 0, blueRegValue = 0;

            redRegValue = (UInt16)(data[4] << 8);
            redRegValue = (UInt16)(redRegValue + data[3]);
            greenRegValue = (UInt16)(data[6] << 8);
            greenRegValue = (UInt16)(greenRegValue + data[5]);
            blueRegValue = (UInt16)(data[8] << 8);
            blueRegValue = (UInt16)(blueRegValue + data[7]);

            _chipExtend.RedRegValueConfigThird = redRegValue;
            _chipExtend.GreenRegValueConfigThird = greenRegValue;
            _chipExtend.BlueRegValueConfigThird = blueRegValue;

            // For each colour, bits 4 to 7 hold the next-ghost abatement and bits 2 and 3 the
            // adjustment. For 0x3C9F these are 9 and 3.
            _chipExtend.RedProperty.NextGhostAbatement = (byte)((redRegValue >> 4) & 0x0F);
            _chipExtend.GreenProperty.NextGhostAbatement = (byte)((greenRegValue >> 4) & 0x0F);
            _chipExtend.BlueProperty.NextGhostAbatement = (byte)((blueRegValue >> 4) & 0x0F);

            _chipExtend.RedProperty.Adjustment = (byte)((redRegValue >> 2) & 0x03);
            _chipExtend.GreenProperty.Adjustment = (byte)((greenRegValue >> 2) & 0x03);
            _chipExtend.BlueProperty.Adjustment = (byte)((blueRegValue >> 2) & 0x03);
            // Bits 12 to 15 and 8 to 11 are shared fields read from the red word only. For 0x3C9F
            // they are 3 and 0xC.
            _chipExtend.LastGhostAbatement1 = (byte)((redRegValue >> 12) & 0x0F);
            _chipExtend.LastGhostAbatement2 = (byte)((redRegValue >> 8) & 0x0F);

            // The flag is set only when both low bits are 1, matching the builder, which writes 3
            // or 0. A word with 1 or 2 in those bits reads as false.
            _chipExtend.FailureLEDElimination = ((redRegValue & 0x03) == 3) ? true : false;

            return true;
        }

        /// <summary>
        /// Builds a first-register word with the current bits left at zero. Bits 10 to 14 hold the
        /// scan type minus one, bits 8 and 9 the rate derived from PartNumPerRef, bit 7 CurrentSet1
        /// and bit 6 CurrentSet2. With scan value 4, eight chips and both bits set, this gives
        /// 0xC00 | 0x300 | 0x80 | 0x40 = 0x0FC0.
        /// </summary>
        private UInt16 GetDataFromExtend(Chip9348RGBVExtendPropey extend, ColorType colorType)
        {
            UInt16 regValue = 0;
            if (colorType == ColorType.Red)
            {
                regValue = (UInt16)(((UInt16)_scanType - 1) << 10);
                byte muti = PartNumToMutiRate(PartNumPerRef);
                regValue = (UInt16)(regValue | (muti << 8));
                // The current-set values are shifted without a mask, so they must be 0 or 1 to
                // stay in their own bit.
                regValue = (UInt16)(regValue | extend.RedProperty.CurrentSet1 << 7);
                regValue = (UInt16)(regValue | extend.RedProperty.CurrentSet2 << 6);
            }
            else if (colorType == ColorType.VRed)
            {
                // VRed takes its current-set bits from RedProperty, so it always matches red.
                UInt16 scan = (UInt16)((UInt16)_scanType - 1);
                regValue = (UInt16)(regValue | (scan << 10));
                byte muti = PartNumToMutiRate(PartNumPerRef);
                regValue = (UInt16)(regValue | (muti << 8));
                regValue = (UInt16)(regValue | extend.RedProperty.CurrentSet1 << 7);
                regValue = (UInt16)(regValue | extend.RedProperty.CurrentSet2 << 6);
            }
            else if (colorType == ColorType.Green)
            {
                UInt16 scan = (UInt16)((UInt16)_scanType - 1);
                regValue = (UInt16)(regValue | (scan << 10));
                byte muti = PartNumToMutiRate(PartNumPerRef);
                regValue = (UInt16)(regValue | (muti << 8));
                regValue = (UInt16)(regValue | extend.GreenProperty.CurrentSet1 << 7);
                regValue = (UInt16)(regValue | extend.GreenProperty.CurrentSet2 << 6);
            }
            else
            {
                UInt16 scan = (UInt16)((UInt16)_scanType - 1);
                regValue = (UInt16)(regValue | (scan << 10));
                byte muti = PartNumToMutiRate(PartNumPerRef);
                regValue = (UInt16)(regValue | (muti << 8));
                regValue = (UInt16)(regValue | extend.BlueProperty.CurrentSet1 << 7);
                regValue = (UInt16)(regValue | extend.BlueProperty.CurrentSet2 << 6);
            }

            return regValue;
        }

        /// <summary>
        /// Packs the fields in the layout that FromBytesSecondReg decodes. No field is masked, so
        /// each must fit its width of four, four, two or three bits, or it overlaps the next field.
        /// VRed reuses RedProperty.
        /// </summary>
        private UInt16 GetSecondDataFormExtend(Chip9348RGBVExtendPropey extend, ColorType colorType)
        {
            UInt16 regValue = 0;
            if (colorType == ColorType.Red)
            {
                regValue = (UInt16)(extend.RedProperty.LowGrayscaleCompensation << 12);
                regValue = (UInt16)(regValue | extend.RedProperty.FirstScanCompensation << 8);
                regValue = (UInt16)(regValue | extend.RedProperty.CompensationMode << 6);
                regValue = (UInt16)(regValue | extend.RedProperty.CurrentSet3);
            }
            else if (colorType == ColorType.VRed)
            {
                regValue = (UInt16)(regValue | extend.RedProperty.LowGrayscaleCompensation << 12);
                regValue = (UInt16)(regValue | extend.RedProperty.FirstScanCompensation << 8);
                regValue = (UInt16)(regValue | extend.RedProperty.CompensationMode << 6);
                regValue = (UInt16)(regValue | extend.RedProperty.CurrentSet3);
            }
            else if (colorType == ColorType.Green)
            {
                regValue = (UInt16)(regValue | extend.GreenProperty.LowGrayscaleCompensation << 12);
                regValue = (UInt16)(regValue | extend.GreenProperty.FirstScanCompensation << 8);
                regValue = (UInt16)(regValue | extend.GreenProperty.CompensationMode << 6);
                regValue = (UInt16)(regValue | extend.GreenProperty.CurrentSet3);
            }
            else
            {
                regValue = (UInt16)(regValue | extend.BlueProperty.LowGrayscaleCompensation << 12);
                regValue = (UInt16)(regValue | extend.BlueProperty.FirstScanCompensation << 8);
                regValue = (UInt16)(regValue | extend.BlueProperty.CompensationMode << 6);
                regValue = (UInt16)(regValue | extend.BlueProperty.CurrentSet3);
            }

            // The dummy flag becomes 1 or 0 at bit 3. It is added to every colour's word after the
            // per-colour fields, along with the grayscale select at bits 4 and 5.
            byte dummy = 0;
            if (extend.DummyGclkEn)
            {
                dummy = 1;
            }
            regValue = (UInt16)(regValue | extend.GrayscaleSelect << 4);
            regValue = (UInt16)(regValue | (dummy << 3));

            return regValue;
        }

        /// <summary>
        /// Packs the shared last-ghost fields at bits 12 to 15 and 8 to 11, the per-colour
        /// next-ghost abatement at 4 to 7 and the adjustment at 2 and 3. The two low bits are 3
        /// when failure LED elimination is on. Red with next-ghost 9, adjustment 3, last-ghost 3
        /// and 0xC and the flag on gives 0x3C9F.
        /// </summary>
        private UInt16 GetThirdDataFormExtend(Chip9348RGBVExtendPropey extend, ColorType colorType)
        {
            UInt16 regValue = 0;
            if (colorType == ColorType.Red)
            {
                regValue = (UInt16)(extend.RedProperty.NextGhostAbatement << 4);
                regValue = (UInt16)(regValue | extend.RedProperty.Adjustment << 2);
            }
            else if (colorType == ColorType.VRed)
            {
                regValue = (UInt16)(regValue | extend.RedProperty.NextGhostAbatement << 4);
                regValue = (UInt16)(regValue | extend.RedProperty.Adjustment << 2);
            }
            else if (colorType == ColorType.Green)
            {
                regValue = (UInt16)(regValue | extend.GreenProperty.NextGhostAbatement << 4);
                regValue = (UInt16)(regValue | extend.GreenProperty.Adjustment << 2);
            }
            else
            {
                regValue = (UInt16)(regValue | extend.BlueProperty.NextGhostAbatement << 4);
                regValue = (UInt16)(regValue | extend.BlueProperty.Adjustment << 2);
            }
            regValue = (UInt16)(regValue | (extend.LastGhostAbatement1 << 12));
            regValue = (UInt16)(regValue | extend.LastGhostAbatement2 << 8);

            // Both low bits are set together or cleared together, which is what FromBytesThirdReg
            // tests for.
            byte LED = 0;
            if (extend.FailureLEDElimination)
            {
                LED = 3;
            }
            regValue = (UInt16)(regValue | LED);

            return regValue;
        }
        public override void SetConfigChipType()
        {
            // Byte 0 of every frame is written from this value, and every From method refuses
            // frames that carry any other type.
            _configChipType = ChipType.Chip_MY9348;
        }
    }
}
