/*
 * Converts the chip's register settings to and from byte packets for four registers: first,
 * second, third and special. The settings are the per-color fields in _chipExtend, the gains,
 * GraySelect, the scan type, MutiRate and the threshold grade. Each packet holds a chip-type byte,
 * two fixed bytes, and then one little-endian 16-bit word per color: red, green, blue and VRed, or
 * only red, green and blue for the special register. When IsAdvancedMode is false, the ToBytes and
 * GetMask methods build each word from the fields through private helpers. When it is true, they
 * copy the raw words stored in _chipExtend. The FromBytes methods check the packet, store the raw
 * words and unpack the fields again. PartNumPerRef and MutiRate stay linked, so setting either one
 * recomputes the other.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Extends ChipMBI5052RegistorConfig with its own layouts for the first, second, third and
    /// special registers, plus its own chip type, threshold grading and special-register length.
    /// </summary>
    public class ChipMBI5354RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// Selects which color word a helper builds. The values are only compared, never used as
        /// byte offsets. The packet order (red at bytes 3-4, green at 5-6, blue at 7-8, VRed at
        /// 9-10) is written out in each method.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }

        /// <summary>
        /// 包含芯片属性的寄存器配置类
        /// </summary>
        private Chip5354RGBVExtendPropey _chipExtend = new Chip5354RGBVExtendPropey();
        /// <summary>
        /// The setter passes the existing _chipExtend to value.CopyTo and never replaces the
        /// field's reference. Any code holding the old instance therefore keeps seeing the current
        /// object.
        /// </summary>
        public Chip5354RGBVExtendPropey ChipExtend
        {
            get { return _chipExtend; }
            set { value.CopyTo(_chipExtend); }
        }


        /// <summary>
        /// Holds the gray-scale setting packed into bits 12-13 of the red special word. 13, 14, 15
        /// and 16 encode as 3, 2, 1 and 0. Any other value encodes as 3 and reads back as 13.
        /// </summary>
        public byte _graySelect = 0x00;
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }


        /// <summary>
        /// 联动数
        /// </summary>
        private int _partNumPerRef = 0;
        /// <summary>
        /// Setting this also rounds the count up to a 2-bit rate through PartNumToMutiRate. For
        /// example, 3 parts gives rate 2, and MutiRate then reads back as 4 parts.
        /// </summary>
        public int PartNumPerRef
        {
            get
            {
                return _partNumPerRef;
            }
            set
            {
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }


        /// <summary>
        /// Holds the 2-bit rate written into bits 10-11 of the red special word. It changes only
        /// together with _partNumPerRef through the two setters, or directly in the field
        /// initializer.
        /// </summary>
        protected byte _mutiRate = 0;
        /// <summary>
        /// Setting this recomputes _partNumPerRef through MutiRateToPartNum, the inverse of
        /// PartNumToMutiRate for 1, 2, 4 and 8 parts: rate 3 reads back as 8 parts.
        /// </summary>
        protected byte MutiRate
        {
            get
            {
                return _mutiRate;
            }
            set
            {
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }


        /// <summary>
        /// Sets the defaults for this chip. The second, third and special registers are all
        /// enabled, and the threshold starts at Grade1 of four grades, which matches the 2-bit
        /// threshold field (bits 9-10) of the third register.
        /// </summary>
        public ChipMBI5354RegistorConfig()
        {
            _isUseThreshold = true;
            _isUseSpecialRegistor = true;
            // The special packet is 9 bytes: the chip-type byte, two fixed bytes, and three 16-bit
            // words for red, green and blue, with no VRed word.
            DATA_LEN_SPECIAL_REG = 9;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
            _configChipType = ChipType.Chip_MBI5354;
        }

        /// <summary>
        /// Runs the base constructor first, then writes the same defaults as the parameterless
        /// constructor, plus the caller's scan type, gray select, part count and extension
        /// properties.
        /// </summary>
        public ChipMBI5354RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, Chip5354RGBVExtendPropey redExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _isUseThreshold = true;

            _scanType = scanType;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseSpecialRegistor = true;
            // Uses the property rather than the field, so _mutiRate is derived from the same part
            // count.
            this.PartNumPerRef = partNumPerRef;
            DATA_LEN_SPECIAL_REG = 9;
            this.GraySelect = graySelect;
            // Copies redExtend into the existing _chipExtend through the ChipExtend setter, so the
            // caller's object is not kept.
            this.ChipExtend = redExtend;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
            _configChipType = ChipType.Chip_MBI5354;
        }



        /// <summary>
        /// 联动数转化为联动数掩码
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Maps a part count to the smallest rate whose power of two covers it: 1 or less gives
            // 0, 2 gives 1, 3-4 give 2, and 5-8 give 3. A count above 8 matches no branch and
            // keeps the starting value 0.
            byte mutiRate = 0x00;
            if (partNumPerRef <= 1)
            {
                mutiRate = 0;
            }
            else if (partNumPerRef <= 2)
            {
                mutiRate = 1;
            }
            else if (partNumPerRef <= 4)
            {
                mutiRate = 2;
            }
            else if (partNumPerRef <= 8)
            {
                mutiRate = 3;
            }
            return mutiRate;
        }

        /// <summary>
        /// Any rate from 0 to 7 maps to 2 to the power of rate parts. Larger values leave the default of 1.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNumPerRef = 0x01;
            if (mutiRate <= 0x07)
            {
                // For example, rate 3 gives 1 << 3 = 8 parts.
                partNumPerRef = 1 << mutiRate;
            }
            return partNumPerRef;
        }




        #region bytes与struct相互转换
        /// <summary>
        /// Builds the first-register packet. When IsAdvancedMode is false, each color word carries
        /// only its gain. When it is true, bytes 1 and 2 become 0xFF and the four stored first
        /// words are copied unchanged.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] result = new byte[DATA_LEN_THIRD_REG];

            result[0] = (byte)_configChipType;
            result[1] = 0xFC;
            result[2] = 0x01;

            byte redMatched, greenMatched, blueMatched, vRedMatched;
            // Each gain loses its lowest bit before packing. For example, RedGain 201 becomes 100,
            // and FromBytes later restores it as 200.
            redMatched = (byte)(this.RedGain >> 1);
            greenMatched = (byte)(this.GreenGain >> 1);
            blueMatched = (byte)(this.BlueGain >> 1);
            vRedMatched = (byte)(this.VRedGain >> 1);

            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 temp = 0;

                // Shifts the 7-bit gain into bits 2-8. The mask 0x01FC keeps only those bits. For
                // example, gain 200 gives 100 << 2 = 0x0190, so bytes 3-4 are 0x90 and 0x01.
                temp = (UInt16)((redMatched << 2) & 0x01FC);
                result[3] = (byte)temp;
                result[4] = (byte)(temp >> 8);

                temp = (UInt16)((greenMatched << 2) & 0x01FC);
                result[5] = (byte)temp;
                result[6] = (byte)(temp >> 8);

                temp = (UInt16)((blueMatched << 2) & 0x01FC);
                result[7] = (byte)temp;
                result[8] = (byte)(temp >> 8);

                temp = (UInt16)((vRedMatched << 2) & 0x01FC);
                result[9] = (byte)temp;
                result[10] = (byte)(temp >> 8);
            }
            else
            {
                result[1] = 0xFF;
                result[2] = 0xFF;

                result[3] = (byte)_chipExtend.RedRegValueConfigFirst;
                result[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);
                result[5] = (byte)_chipExtend.GreenRegValueConfigFirst;
                result[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);
                result[7] = (byte)_chipExtend.BlueRegValueConfigFirst;
                result[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);
                result[9] = (byte)_chipExtend.VRedRegValueConfigFirst;
                result[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);
            }
            return result;

        }

        /// <summary>
        /// Parses a first-register packet into the four stored first words, the per-color bit 10
        /// and bit 11 flags, IsAdvancedMode and the four gains. Bytes 1 and 2 are not read. It
        /// returns false and changes nothing if the length, chip byte or chip type check fails.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            // The length must equal DATA_LEN_THIRD_REG exactly. All four register packets except
            // the special one share this length.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int idChip = data[0];
            // Rejects a chip byte that ChipTypeHelper does not recognize, then rejects a
            // recognized chip that differs from _configChipType. Both checks run before any state
            // is written.
            if (!ChipTypeHelper.IsDefined(idChip))
            {
                return false;
            }
            ChipType chipStyle = ChipTypeHelper.Parse(idChip.ToString());
            if (chipStyle != _configChipType)
            {
                return false;
            }
            UInt16 redRegValueConfigFirst = 0;
            UInt16 greenRegValueConfigFirst = 0;
            UInt16 blueRegValueConfigFirst = 0;
            UInt16 vRedRegValueConfigFirst = 0;

            // Each word is little-endian: the high byte is at the odd offset. For example, bytes
            // 3-4 of 0x90, 0x01 give 0x0190.
            redRegValueConfigFirst = (UInt16)((data[4] << 8) + data[3]);
            greenRegValueConfigFirst = (UInt16)((data[6] << 8) + data[5]);
            blueRegValueConfigFirst = (UInt16)((data[8] << 8) + data[7]);
            vRedRegValueConfigFirst = (UInt16)((data[10] << 8) + data[9]);

            _chipExtend.RedRegValueConfigFirst = redRegValueConfigFirst;
            _chipExtend.GreenRegValueConfigFirst = greenRegValueConfigFirst;
            _chipExtend.BlueRegValueConfigFirst = blueRegValueConfigFirst;
            _chipExtend.VRedRegValueConfigFirst = vRedRegValueConfigFirst;


            _chipExtend.RedProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(redRegValueConfigFirst);
            _chipExtend.GreenProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(greenRegValueConfigFirst);
            _chipExtend.BlueProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(blueRegValueConfigFirst);
            // The VRed flags are decoded from the VRed word.
            _chipExtend.VRedProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(vRedRegValueConfigFirst);

            _chipExtend.RedProperty.LowAshImprovementThrid = GetLowAshThridExtend(redRegValueConfigFirst);
            _chipExtend.GreenProperty.LowAshImprovementThrid = GetLowAshThridExtend(greenRegValueConfigFirst);
            _chipExtend.BlueProperty.LowAshImprovementThrid = GetLowAshThridExtend(blueRegValueConfigFirst);
            _chipExtend.VRedProperty.LowAshImprovementThrid = GetLowAshThridExtend(vRedRegValueConfigFirst);

            // Bit 0 of the VRed word carries the mode. It is the same bit GetDataFromExtend sets
            // for VRed when IsAdvancedMode is true.
            if ((byte)(vRedRegValueConfigFirst & 0x01) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            { _chipExtend.IsAdvancedMode = false; }

            // Reverses the ToBytes packing by taking bits 2-8 and doubling. For example, 0x0190 >>
            // 2 = 100, and 100 << 1 = 200. Every decoded gain is therefore even.
            RedGain = (byte)(((redRegValueConfigFirst >> 2) & 0x7F) << 1);
            GreenGain = (byte)(((greenRegValueConfigFirst >> 2) & 0x7F) << 1);
            BlueGain = (byte)(((blueRegValueConfigFirst >> 2) & 0x7F) << 1);
            VRedGain = (byte)(((vRedRegValueConfigFirst >> 2) & 0x7F) << 1);
            return true;
        }

        /// <summary>
        /// 获取第一个配置寄存器
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            UInt16 temp = 0;
            // Builds the first-register mask packet. When IsAdvancedMode is false, it starts from
            // the stored first words and rewrites only bits 10-11, and bit 0 for VRed, through
            // GetDataFromExtend. ToBytes instead builds the words from the gains.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;

            if (_chipExtend.IsAdvancedMode == false)
            {
                // These fixed bytes differ from the ones ToBytes writes in the same mode, so the
                // two packets are not interchangeable.
                data[1] = 0x03;
                data[2] = 0xFE;

                //RED蝠値
                temp = GetDataFromExtend(_chipExtend, ColorType.Red); ;
                // Every word in this method and the ones below is split low byte first, matching
                // the order the FromBytes methods read.
                data[3] = (byte)(temp & 0xff);
                data[4] = (byte)(temp >> 8 & 0xff);

                //GREEN蝠値
                temp = GetDataFromExtend(_chipExtend, ColorType.Green); ;
                data[5] = (byte)(temp & 0xff);
                data[6] = (byte)(temp >> 8 & 0xff);

                //BLUE蝠値
                temp = GetDataFromExtend(_chipExtend, ColorType.Blue); ;
                data[7] = (byte)(temp & 0xff);
                data[8] = (byte)(temp >> 8 & 0xff);

                //VRED蝠値
                temp = GetDataFromExtend(_chipExtend, ColorType.VRed); ;
                data[9] = (byte)(temp & 0xff);
                data[10] = (byte)(temp >> 8 & 0xff);
            }
            else
            {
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
            return true;
        }

        /// <summary>
        /// Builds the second-register packet: bytes 1-2 are always 0xFF. Normal mode packs the
        /// de-ghost level, the first-sweep value and the enhanced flag per color. Advanced mode
        /// copies the four stored second words.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] result = new byte[DATA_LEN_THIRD_REG];

            result[0] = (byte)_configChipType;
            result[1] = 0xFF;
            result[2] = 0xFF;
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 temp = 0;

                //RED蝠値
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Red); ;
                result[3] = (byte)temp;
                result[4] = (byte)(temp >> 8);

                //GREEN蝠値
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Green); ;
                result[5] = (byte)temp;
                result[6] = (byte)(temp >> 8);

                //BLUE蝠値
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Blue); ;
                result[7] = (byte)temp;
                result[8] = (byte)(temp >> 8);

                //VRED蝠値
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.VRed); ;
                result[9] = (byte)temp;
                result[10] = (byte)(temp >> 8);
            }
            else
            {
                result[3] = (byte)_chipExtend.RedRegValueConfigSecond;
                result[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);
                result[5] = (byte)_chipExtend.GreenRegValueConfigSecond;
                result[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);
                result[7] = (byte)_chipExtend.BlueRegValueConfigSecond;
                result[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);
                result[9] = (byte)_chipExtend.VRedRegValueConfigSecond;
                result[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }
            return result;
        }

        /// <summary>
        /// Produces the same bytes as ToBytesSecondReg, returned through the out parameter, and
        /// always returns true.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 temp = 0;

                //RED蝠値
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Red); ;//Red
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                //GREEN蝠値
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Green); ;
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                //BULE蝠値
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.Blue); ;
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                //VRED蝠値
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.VRed); ;
                data[9] = (byte)temp;
                data[10] = (byte)(temp >> 8);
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
        /// Parses a second-register packet after the same length and chip checks as FromBytes. It
        /// stores the four raw second words, then unpacks bits 8-11, bits 1-4 and bit 5 of each
        /// word into that color's properties.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int idChip = data[0];
            if (!ChipTypeHelper.IsDefined(idChip))
            {
                return false;
            }
            ChipType chipStyle = ChipTypeHelper.Parse(idChip.ToString());
            if (chipStyle != _configChipType)
            {
                return false;
            }

            UInt16 redRegValueConfigSecond = 0;
            UInt16 greenRegValueConfigSecond = 0;
            UInt16 blueRegValueConfigSecond = 0;
            UInt16 vRedRegValueConfigSecond = 0;

            redRegValueConfigSecond = (UInt16)((data[4] << 8) + data[3]);
            greenRegValueConfigSecond = (UInt16)((data[6] << 8) + data[5]);
            blueRegValueConfigSecond = (UInt16)((data[8] << 8) + data[7]);
            vRedRegValueConfigSecond = (UInt16)((data[10] << 8) + data[9]);


            _chipExtend.RedRegValueConfigSecond = redRegValueConfigSecond;
            _chipExtend.GreenRegValueConfigSecond = greenRegValueConfigSecond;
            _chipExtend.BlueRegValueConfigSecond = blueRegValueConfigSecond;
            _chipExtend.VRedRegValueConfigSecond = vRedRegValueConfigSecond;


            // Bits 8-11 give a 4-bit level from 0 to 15. For example, word 0x0A00 gives 10.
            _chipExtend.RedProperty.DeGhostLevel = (byte)((redRegValueConfigSecond >> 8) & 0x0F);
            _chipExtend.GreenProperty.DeGhostLevel = (byte)((greenRegValueConfigSecond >> 8) & 0x0F);
            _chipExtend.BlueProperty.DeGhostLevel = (byte)((blueRegValueConfigSecond >> 8) & 0x0F);
            _chipExtend.VRedProperty.DeGhostLevel = (byte)((vRedRegValueConfigSecond >> 8) & 0x0F);

            // Bits 1-4 give the first-sweep value. For example, word 0x0016 gives (0x16 >> 1) &
            // 0x0F = 0x0B.
            _chipExtend.RedProperty.FirstSweepEliminateFirst = (byte)((redRegValueConfigSecond >> 1) & 0x0F);
            _chipExtend.GreenProperty.FirstSweepEliminateFirst = (byte)((greenRegValueConfigSecond >> 1) & 0x0F);
            _chipExtend.BlueProperty.FirstSweepEliminateFirst = (byte)((blueRegValueConfigSecond >> 1) & 0x0F);
            _chipExtend.VRedProperty.FirstSweepEliminateFirst = (byte)((vRedRegValueConfigSecond >> 1) & 0x0F);

            // Bit 5 decides EnhancedMode, matching the 0x20 that GetSecondDataFormExtend sets.
            _chipExtend.RedProperty.EnhancedMode = GetEnhanceMode(redRegValueConfigSecond);
            _chipExtend.GreenProperty.EnhancedMode = GetEnhanceMode(greenRegValueConfigSecond);
            _chipExtend.BlueProperty.EnhancedMode = GetEnhanceMode(blueRegValueConfigSecond);
            _chipExtend.VRedProperty.EnhancedMode = GetEnhanceMode(vRedRegValueConfigSecond);
            return true;

        }

        /// <summary>
        /// Builds the third-register packet with bytes 1-2 set to 0xFF. Normal mode packs the
        /// per-color fields and the shared threshold through GetThridDataFormExtend. Advanced mode
        /// copies the four stored third words.
        /// </summary>
        public override byte[] ToBytesThirdReg()
        {
            byte[] result = new byte[DATA_LEN_THIRD_REG];

            result[0] = (byte)_configChipType;
            result[1] = 0xFF;
            result[2] = 0xFF;
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 temp = 0;

                //RED蝠値
                temp = GetThridDataFormExtend(_chipExtend, ColorType.Red); ;
                result[3] = (byte)temp;
                result[4] = (byte)(temp >> 8);

                //GREEN蝠値
                temp = GetThridDataFormExtend(_chipExtend, ColorType.Green); ;
                result[5] = (byte)temp;
                result[6] = (byte)(temp >> 8);

                //BLUE蝠値
                temp = GetThridDataFormExtend(_chipExtend, ColorType.Blue); ;
                result[7] = (byte)temp;
                result[8] = (byte)(temp >> 8);

                //VRED蝠値
                temp = GetThridDataFormExtend(_chipExtend, ColorType.VRed); ;
                result[9] = (byte)temp;
                result[10] = (byte)(temp >> 8);
            }
            else
            {
                result[3] = (byte)_chipExtend.RedRegValueConfigThird;
                result[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);
                result[5] = (byte)_chipExtend.GreenRegValueConfigThird;
                result[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);
                result[7] = (byte)_chipExtend.BlueRegValueConfigThird;
                result[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);
                result[9] = (byte)_chipExtend.VRedRegValueConfigThird;
                result[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }

            return result;

        }


        /// <summary>
        /// Produces the same bytes as ToBytesThirdReg through the out parameter and always returns
        /// true.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 temp = 0;

                //RED蝠値
                temp = GetThridDataFormExtend(_chipExtend, ColorType.Red); ;//Red
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                //GREEN蝠値
                temp = GetThridDataFormExtend(_chipExtend, ColorType.Green); ;
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                //BLUE蝠値
                temp = GetThridDataFormExtend(_chipExtend, ColorType.Blue); ;
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                //VRED蝠値
                temp = GetThridDataFormExtend(_chipExtend, ColorType.VRed); ;
                data[9] = (byte)temp;
                data[10] = (byte)(temp >> 8);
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
        /// Parses a third-register packet after the usual length and chip checks. It stores the
        /// four raw third words and unpacks each color's fields, then sets the shared threshold
        /// from the red word alone.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int idChip = data[0];
            if (!ChipTypeHelper.IsDefined(idChip))
            {
                return false;
            }
            ChipType chipStyle = ChipTypeHelper.Parse(idChip.ToString());
            if (chipStyle != _configChipType)
            {
                return false;
            }
            UInt16 redRegValueConfigThird = 0;
            UInt16 greenRegValueConfigThird = 0;
            UInt16 blueRegValueConfigThird = 0;
            UInt16 vRedRegValueConfigThird = 0;

            redRegValueConfigThird = (UInt16)((data[4] << 8) + data[3]);
            greenRegValueConfigThird = (UInt16)((data[6] << 8) + data[5]);
            blueRegValueConfigThird = (UInt16)((data[8] << 8) + data[7]);
            vRedRegValueConfigThird = (UInt16)((data[10] << 8) + data[9]);

            _chipExtend.RedRegValueConfigThird = redRegValueConfigThird;
            _chipExtend.GreenRegValueConfigThird = greenRegValueConfigThird;
            _chipExtend.BlueRegValueConfigThird = blueRegValueConfigThird;
            _chipExtend.VRedRegValueConfigThird = vRedRegValueConfigThird;


            // The field layout is bits 0-3 LowAshImprovementFirst, bits 4-6
            // FirstSweepEliminateTwo, bits 7-8 OpenDetectPower, bits 9-10 threshold, and bits
            // 11-12 LowAshImprovementTwo. This is the same layout GetThridDataFormExtend writes.
            _chipExtend.RedProperty.FirstSweepEliminateTwo = (byte)((redRegValueConfigThird >> 4) & 0x07);
            _chipExtend.GreenProperty.FirstSweepEliminateTwo = (byte)((greenRegValueConfigThird >> 4) & 0x07);
            _chipExtend.BlueProperty.FirstSweepEliminateTwo = (byte)((blueRegValueConfigThird >> 4) & 0x07);
            _chipExtend.VRedProperty.FirstSweepEliminateTwo = (byte)((vRedRegValueConfigThird >> 4) & 0x07);

            _chipExtend.RedProperty.LowAshImprovementFirst = (byte)(redRegValueConfigThird & 0x0F);
            _chipExtend.GreenProperty.LowAshImprovementFirst = (byte)(greenRegValueConfigThird & 0x0F);
            _chipExtend.BlueProperty.LowAshImprovementFirst = (byte)(blueRegValueConfigThird & 0x0F);
            _chipExtend.VRedProperty.LowAshImprovementFirst = (byte)(vRedRegValueConfigThird & 0x0F);

            _chipExtend.RedProperty.LowAshImprovementTwo = (byte)((redRegValueConfigThird >> 11) & 0x03);
            _chipExtend.GreenProperty.LowAshImprovementTwo = (byte)((greenRegValueConfigThird >> 11) & 0x03);
            _chipExtend.BlueProperty.LowAshImprovementTwo = (byte)((blueRegValueConfigThird >> 11) & 0x03);
            _chipExtend.VRedProperty.LowAshImprovementTwo = (byte)((vRedRegValueConfigThird >> 11) & 0x03);

            _chipExtend.RedProperty.OpenDetectPower = (byte)((redRegValueConfigThird >> 7) & 0x03);
            _chipExtend.GreenProperty.OpenDetectPower = (byte)((greenRegValueConfigThird >> 7) & 0x03);
            _chipExtend.BlueProperty.OpenDetectPower = (byte)((blueRegValueConfigThird >> 7) & 0x03);
            _chipExtend.VRedProperty.OpenDetectPower = (byte)((vRedRegValueConfigThird >> 7) & 0x03);

            // Only the red word's bits 9-10 are read. All four words are encoded with the same
            // threshold, so the other words' copies are ignored. The two bits cover every case
            // 0-3, giving Grade1 to Grade4.
            byte threshold = (byte)((redRegValueConfigThird >> 9) & 0x03);
            switch (threshold)
            {
                case 0:
                    _threshold = ThresholdType.Grade1;
                    break;
                case 1:
                    _threshold = ThresholdType.Grade2;
                    break;
                case 2:
                    _threshold = ThresholdType.Grade3;
                    break;
                case 3:
                    _threshold = ThresholdType.Grade4;
                    break;
                default:
                    _threshold = ThresholdType.Grade1;
                    break;
            }

            return true;
        }

        /// <summary>
        /// This chip has no separate threshold packet, since the threshold lives in the third
        /// register. The method always returns false with data set to null.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {

            data = null;
            return false;
        }

        /// <summary>
        /// Builds the 9-byte special packet. In normal mode, red carries the flags, scan, rate and
        /// gray fields, green carries the power and gain fields, and blue is always 0. In advanced
        /// mode, it copies the stored special words after updating bit 4.
        /// </summary>
        public override byte[] ToBytesSpecialReg()
        {
            byte[] result = new byte[DATA_LEN_SPECIAL_REG];

            result[0] = (byte)_configChipType;
            result[1] = 0xFF;
            result[2] = 0xFF;
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 temp = 0;

                //RED蝠値
                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Red); ;
                result[3] = (byte)temp;
                result[4] = (byte)(temp >> 8);

                //GREEN蝠値
                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Green); ;
                result[5] = (byte)temp;
                result[6] = (byte)(temp >> 8);

                //BULE蝠値
                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue); ;
                // GetSpecialDataFormExtend has no blue branch, so bytes 7-8 are always zero in
                // normal mode.
                result[7] = (byte)temp;
                result[8] = (byte)(temp >> 8);
            }
            else
            {
                // This writes bit 4 back into all three stored special words, so calling this
                // method changes _chipExtend. Bit 4 is set with 0x0010 and cleared with 0xFFEF.
                if (_chipExtend.EnableGCLKMutiplier)
                {
                    _chipExtend.RedRegValueConfigSpecial = (UInt16)(_chipExtend.RedRegValueConfigSpecial | 0x0010);
                    _chipExtend.GreenRegValueConfigSpecial = (UInt16)(_chipExtend.GreenRegValueConfigSpecial | 0x0010);
                    _chipExtend.BlueRegValueConfigSpecial = (UInt16)(_chipExtend.BlueRegValueConfigSpecial | 0x0010);
                }
                else
                {
                    _chipExtend.RedRegValueConfigSpecial = (UInt16)(_chipExtend.RedRegValueConfigSpecial & 0xFFEF);
                    _chipExtend.GreenRegValueConfigSpecial = (UInt16)(_chipExtend.GreenRegValueConfigSpecial & 0xFFEF);
                    _chipExtend.BlueRegValueConfigSpecial = (UInt16)(_chipExtend.BlueRegValueConfigSpecial & 0xFFEF);
                }
                result[3] = (byte)_chipExtend.RedRegValueConfigSpecial;
                result[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);
                result[5] = (byte)_chipExtend.GreenRegValueConfigSpecial;
                result[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);
                result[7] = (byte)_chipExtend.BlueRegValueConfigSpecial;
                result[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);
            }

            return result;
        }

        /// <summary>
        /// In advanced mode this writes the scan field (bits 5 to 9) and the rate field (bits 10
        /// and 11) of the stored red word before copying it. The result depends on the current _scanType
        /// and MutiRate.
        /// </summary>
        public override bool GetMaskSpecialReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            // Normal mode gives the same bytes as ToBytesSpecialReg. The advanced branch instead
            // updates the scan and rate fields and leaves bit 4 as stored.
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 temp = 0;

                //RED蝠値
                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Red); ;
                data[3] = (byte)temp; ;//Red
                data[4] = (byte)(temp >> 8);

                //GREEN蝠値
                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)temp; ;
                data[6] = (byte)(temp >> 8);

                //BULE蝠値
                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)temp; ;
                data[8] = (byte)(temp >> 8);
            }
            else
            {
                // The scan field stores the enum value minus one. For example, a ScanType whose
                // numeric value is 8 is written as 7 << 5 = 0x00E0.
                UInt16 tmpDir = (UInt16)((int)_scanType - 1);
                // 64543 is 0xFC1F, which clears bits 5-9 before the scan value is inserted. 62463
                // is 0xF3FF, which clears bits 10-11 for the rate.
                _chipExtend.RedRegValueConfigSpecial = (UInt16)((_chipExtend.RedRegValueConfigSpecial & 64543) | ((tmpDir & 31) << 5));
                _chipExtend.RedRegValueConfigSpecial = (UInt16)((_chipExtend.RedRegValueConfigSpecial & 62463) | ((MutiRate & 3) << 10));
                data[3] = (byte)_chipExtend.RedRegValueConfigSpecial;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigSpecial;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigSpecial;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);
            }

            return true;
        }

        /// <summary>
        /// Parses the special packet after the length check against DATA_LEN_SPECIAL_REG and the
        /// chip checks. It stores the three raw words, then decodes the red flags, rate, scan type
        /// and gray select, and the green power and gain fields.
        /// </summary>
        public override bool FromBytesSpecialReg(byte[] data)
        {

            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int idChip = data[0];
            if (!ChipTypeHelper.IsDefined(idChip))
            {
                return false;
            }
            ChipType chipStyle = ChipTypeHelper.Parse(idChip.ToString());
            if (chipStyle != _configChipType)
            {
                return false;
            }
            UInt16 redRegValueConfigSpecial = 0;
            UInt16 greenRegValueConfigSpecial = 0;
            UInt16 blueRegValueConfigSpecial = 0;

            // Only three words are read. Bytes 9-10 are not part of this packet.
            redRegValueConfigSpecial = (UInt16)((data[4] << 8) + data[3]);
            greenRegValueConfigSpecial = (UInt16)((data[6] << 8) + data[5]);
            blueRegValueConfigSpecial = (UInt16)((data[8] << 8) + data[7]);


            _chipExtend.RedRegValueConfigSpecial = redRegValueConfigSpecial;
            _chipExtend.GreenRegValueConfigSpecial = greenRegValueConfigSpecial;
            _chipExtend.BlueRegValueConfigSpecial = blueRegValueConfigSpecial;

            // Bit 3 gives EnableLowImprovement and bit 4 gives EnableGCLKMutiplier.
            _chipExtend.EnableLowImprovement = (redRegValueConfigSpecial & 0x08) == 0x08 ? true : false;
            _chipExtend.EnableGCLKMutiplier = ((redRegValueConfigSpecial >> 4) & 0x01) == 0x01 ? true : false;
            // EnableLowAshUniformity is true only when bits 0-2 equal exactly 0b110. For example,
            // low bits 0b111 give false, even though bits 1-2 are set.
            _chipExtend.EnableLowAshUniformity = (redRegValueConfigSpecial & 0x07) == 0x06 ? true : false;

            // Setting MutiRate through the property also recomputes PartNumPerRef as 2 to the power of rate.
            MutiRate = (byte)((redRegValueConfigSpecial >> 10) & 0x03);
            int tmpMin = 0;
            // Bits 5-9 hold the scan value minus one. By the time the check below fails, the raw
            // words, the flags and MutiRate have already been updated, and only the scan type,
            // gray select and green fields are left unchanged.
            tmpMin = (redRegValueConfigSpecial >> 5) & 0b00011111;
            if (!Enum.IsDefined(typeof(ScanType), tmpMin + 1))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (tmpMin + 1).ToString());

            // Bits 12-13 map back as 3 to 13, 2 to 14, 1 to 15 and 0 to 16. This is the inverse of
            // the GraySelect encoding.
            byte grayScale = (byte)((redRegValueConfigSpecial >> 12) & 0x03);
            switch (grayScale)
            {
                case 0x03:
                    GraySelect = 13;
                    break;
                case 0x02:
                    GraySelect = 14;
                    break;
                case 0x01:
                    GraySelect = 15;
                    break;
                case 0x00:
                    GraySelect = 16;
                    break;
                default:
                    GraySelect = 13;
                    break;
            }

            // The green word carries bit 0 energy conserve, bit 5 failure-LED elimination, bits
            // 6-8 GlobalCurrentGainAdjust and bits 9-10 GlobalCurrentGainConst.
            _chipExtend.EnableEnergyConserve = ((greenRegValueConfigSpecial & 0x01) == 0x01) ? true : false;
            _chipExtend.FailureLEDElimination = ((greenRegValueConfigSpecial >> 5) & 0x01) == 0x01 ? true : false;
            _chipExtend.GlobalCurrentGainAdjust = (byte)((greenRegValueConfigSpecial >> 6) & 0x07);
            _chipExtend.GlobalCurrentGainConst = (byte)((greenRegValueConfigSpecial >> 9) & 0x03);

            return true;
        }


        /// <summary>
        /// Builds one first-register word for the mask packet. It keeps the color's stored first
        /// word, clears bits 10-11 with 0xF3FF, then sets bit 10 from LowAshImprovementThrid and
        /// bit 11 from LowAshdimLineConpensentionY.
        /// </summary>
        private UInt16 GetDataFromExtend(Chip5354RGBVExtendPropey extend, ColorType colorType)
        {
            UInt16 temp = 0;
            if (colorType == ColorType.Red)
            {
                // For example, a stored 0x0C91 with both flags false becomes 0x0091. With only the
                // bit-11 flag set, it becomes 0x0891.
                temp = (UInt16)(extend.RedRegValueConfigFirst & 0xF3FF);

                if (extend.RedProperty.LowAshImprovementThrid)
                {
                    temp = (UInt16)(temp | 0x0400);
                }
                if (extend.RedProperty.LowAshdimLineConpensentionY)
                {
                    temp = (UInt16)(temp | 0x0800);
                }

            }
            else if (colorType == ColorType.VRed)
            {
                temp = (UInt16)(extend.VRedRegValueConfigFirst & 0xF3FF);
                if (extend.VRedProperty.LowAshImprovementThrid)
                {
                    temp = (UInt16)(temp | 0x0400);
                }
                if (extend.VRedProperty.LowAshdimLineConpensentionY)
                {
                    temp = (UInt16)(temp | 0x0800);
                }
                // Only the VRed word carries the mode flag, in bit 0. This helper can set that bit
                // but does not clear it, so a stored bit 0 stays in place.
                if (extend.IsAdvancedMode)
                {
                    temp = (UInt16)(temp | 0x0001);
                }
            }
            else if (colorType == ColorType.Green)
            {
                temp = (UInt16)(extend.GreenRegValueConfigFirst & 0xF3FF);
                if (extend.GreenProperty.LowAshImprovementThrid)
                {
                    temp = (UInt16)(temp | 0x0400);
                }
                if (extend.GreenProperty.LowAshdimLineConpensentionY)
                {
                    temp = (UInt16)(temp | 0x0800);
                }
            }
            else if (colorType == ColorType.Blue)
            {
                temp = (UInt16)(extend.BlueRegValueConfigFirst & 0xF3FF);
                if (extend.BlueProperty.LowAshImprovementThrid)
                {
                    temp = (UInt16)(temp | 0x0400);
                }
                if (extend.BlueProperty.LowAshdimLineConpensentionY)
                {
                    temp = (UInt16)(temp | 0x0800);
                }
            }
            return temp;

        }


        /// <summary>
        /// Builds one second-register word from scratch: DeGhostLevel shifted to bit 8,
        /// FirstSweepEliminateFirst shifted to bit 1, and 0x20 when EnhancedMode is set. Neither
        /// number field is masked here.
        /// </summary>
        private UInt16 GetSecondDataFormExtend(Chip5354RGBVExtendPropey extend, ColorType colorType)
        {
            UInt16 temp = 0;
            if (colorType == ColorType.Red)
            {
                // For example, level 10, first-sweep value 11 and EnhancedMode true give 0x0A00 |
                // 0x16 | 0x20 = 0x0A36.
                temp = (UInt16)(extend.RedProperty.DeGhostLevel << 8);
                temp = (UInt16)(temp | extend.RedProperty.FirstSweepEliminateFirst << 1);
                if (extend.RedProperty.EnhancedMode)
                {
                    temp = (UInt16)(temp | 0x20);
                }
            }
            else if (colorType == ColorType.Green)
            {
                temp = (UInt16)(temp | extend.GreenProperty.DeGhostLevel << 8);
                temp = (UInt16)(temp | extend.GreenProperty.FirstSweepEliminateFirst << 1);
                if (extend.GreenProperty.EnhancedMode)
                {
                    temp = (UInt16)(temp | 0x20);
                }
            }
            else if (colorType == ColorType.Blue)
            {
                temp = (UInt16)(temp | extend.BlueProperty.DeGhostLevel << 8);
                temp = (UInt16)(temp | extend.BlueProperty.FirstSweepEliminateFirst << 1);
                if (extend.BlueProperty.EnhancedMode)
                {
                    temp = (UInt16)(temp | 0x20);
                }
            }
            else if (colorType == ColorType.VRed)
            {
                temp = (UInt16)(temp | extend.VRedProperty.DeGhostLevel << 8);
                temp = (UInt16)(temp | extend.VRedProperty.FirstSweepEliminateFirst << 1);
                if (extend.VRedProperty.EnhancedMode)
                {
                    temp = (UInt16)(temp | 0x20);
                }

            }
            return temp;
        }



        /// <summary>
        /// Builds one third-register word from the color's fields, each masked to its width, then
        /// adds the shared threshold in bits 9-10. Any value other than the three named colors
        /// falls to the VRed branch.
        /// </summary>
        private UInt16 GetThridDataFormExtend(Chip5354RGBVExtendPropey extend, ColorType colorType)
        {
            UInt16 temp = 0;
            if (colorType == ColorType.Red)
            {
                // For example, FirstSweepEliminateTwo 5, LowAshImprovementFirst 9,
                // LowAshImprovementTwo 2 and OpenDetectPower 1 give 0x0050 | 0x0009 | 0x1000 |
                // 0x0080 = 0x10D9.
                temp = (UInt16)((extend.RedProperty.FirstSweepEliminateTwo & 0x07) << 4);
                temp = (UInt16)(temp | extend.RedProperty.LowAshImprovementFirst & 0x0F);
                temp = (UInt16)(temp | ((extend.RedProperty.LowAshImprovementTwo & 0x03) << 11));
                temp = (UInt16)(temp | (extend.RedProperty.OpenDetectPower & 0x03) << 7);
            }
            else if (colorType == ColorType.Green)
            {
                temp = (UInt16)(temp | (extend.GreenProperty.FirstSweepEliminateTwo & 0x07) << 4);
                temp = (UInt16)(temp | extend.GreenProperty.LowAshImprovementFirst & 0x0F);
                temp = (UInt16)(temp | ((extend.GreenProperty.LowAshImprovementTwo & 0x03) << 11));
                temp = (UInt16)(temp | (extend.GreenProperty.OpenDetectPower & 0x03) << 7);
            }
            else if (colorType == ColorType.Blue)
            {
                temp = (UInt16)(temp | (extend.BlueProperty.FirstSweepEliminateTwo & 0x07) << 4);
                temp = (UInt16)(temp | extend.BlueProperty.LowAshImprovementFirst & 0x0F);
                temp = (UInt16)(temp | ((extend.BlueProperty.LowAshImprovementTwo & 0x03) << 11));
                temp = (UInt16)(temp | (extend.BlueProperty.OpenDetectPower & 0x03) << 7);
            }
            else
            {
                temp = (UInt16)(temp | (extend.VRedProperty.FirstSweepEliminateTwo & 0x07) << 4);
                temp = (UInt16)(temp | extend.VRedProperty.LowAshImprovementFirst & 0x0F);
                temp = (UInt16)(temp | ((extend.VRedProperty.LowAshImprovementTwo & 0x03) << 11));
                temp = (UInt16)(temp | (extend.VRedProperty.OpenDetectPower & 0x03) << 7);
            }
            byte threshold = 0;
            // None and Grade1 both encode as 0, so a None threshold reads back as Grade1 after
            // FromBytesThirdReg.
            switch (_threshold)
            {
                case ThresholdType.None:
                case ThresholdType.Grade1:
                    threshold = 0x00;
                    break;
                case ThresholdType.Grade2:
                    threshold = 0x01;
                    break;
                case ThresholdType.Grade3:
                    threshold = 0x02;
                    break;
                case ThresholdType.Grade4:
                    threshold = 0x03;
                    break;
                default:
                    threshold = 0x00;
                    break;
            }
            // For example, Grade3 adds 2 << 9 = 0x0400. This turns 0x10D9 into 0x14D9, sent as
            // bytes 0xD9, 0x14.
            temp = (UInt16)(temp | (threshold & 0x03) << 9);
            return temp;
        }

        /// <summary>
        /// Builds one special-register word. Red packs flag bits 1-4, the scan field, the rate and
        /// the gray code. Green packs the power and gain fields. Any other color gets 0.
        /// </summary>
        private UInt16 GetSpecialDataFormExtend(Chip5354RGBVExtendPropey extend, ColorType colorType)
        {
            UInt16 temp = 0;
            if (colorType == ColorType.Red)
            {
                if (extend.EnableLowImprovement)
                {
                    // Plain assignment works here because temp is still 0 at this point.
                    temp = 0x08;
                }
                if (extend.EnableLowAshUniformity)
                {
                    temp = (UInt16)(temp | 0x06);
                }
                if (extend.EnableGCLKMutiplier)
                {
                    temp = (UInt16)(temp | 0x10);
                }
                // This uses the current _scanType and MutiRate of this object, not values stored
                // in _chipExtend.
                UInt16 tmpDir = (UInt16)((int)_scanType - 1);
                temp = (UInt16)(temp | (tmpDir & 0x1F) << 5);
                temp = (UInt16)(temp | (MutiRate & 3) << 10);

                byte grayScale = 0;
                // Values outside 13-16 fall back to code 3, the same code as 13.
                switch (_graySelect)
                {
                    case 0x0D:
                        grayScale = 0x03;
                        break;
                    case 0x0E:
                        grayScale = 0x02;
                        break;
                    case 0x0F:
                        grayScale = 0x01;
                        break;
                    case 0x10:
                        grayScale = 0x00;
                        break;
                    default:
                        grayScale = 0x03;
                        break;
                }
                temp = (UInt16)(temp | grayScale << 12);
            }
            else if (colorType == ColorType.Green)
            {
                if (extend.EnableEnergyConserve)
                {
                    temp = (UInt16)(temp | 0x0001);
                }
                if (extend.FailureLEDElimination)
                {
                    temp = (UInt16)(temp | 0x20);
                }
                // GlobalCurrentGainAdjust and GlobalCurrentGainConst are shifted without masking.
                // FromBytesSpecialReg reads them back as 3 and 2 bits.
                temp = (UInt16)(temp | extend.GlobalCurrentGainAdjust << 6);
                temp = (UInt16)(temp | extend.GlobalCurrentGainConst << 9);
            }

            return temp;
        }




        /// <summary>
        /// Reads bit 5 (0x20) of a second-register word.
        /// </summary>
        private bool GetEnhanceMode(UInt16 data)
        {
            if ((data & 0x20) == 0)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// Reads bit 10 (0x0400) of a first-register word, which is the bit GetDataFromExtend
        /// writes from LowAshImprovementThrid.
        /// </summary>
        private bool GetLowAshThridExtend(UInt16 data)
        {
            if ((data & 0x0400) != 0)
            { return true; }
            return false;
        }

        /// <summary>
        /// Reads bit 11 (0x0800) of a first-register word, which is the bit GetDataFromExtend
        /// writes from LowAshdimLineConpensentionY.
        /// </summary>
        private bool GetLowAshdimLineYExtend(UInt16 data)
        {
            if ((data & 0x0800) != 0)
            { return true; }
            return false;
        }
        #endregion//bytes与struct相互转换



        /// <summary>
        /// Resets _configChipType to this chip. The FromBytes methods compare every incoming chip
        /// byte against that value.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5354;
        }
    }





}
