/*
 * Converts the per-channel settings of an MBI5155 chip to and from three register images. In each
 * image, byte 0 is the chip type, bytes 1-2 are a fixed pair set by each builder, and bytes 3-10
 * are four little-endian words for the red, green, blue and VRed slots. The GetMask methods build
 * the images from the four extend objects, and the From methods decode them back into those same
 * objects. Red's IsAdvancedMode chooses, for all three registers, between deriving words bit by
 * bit and copying stored raw words. The multi rate, EliminateAfterLow and compensation one are
 * split across registers, so the first register must be parsed before the second.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5155RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// Public backing field of IsStarSwipPoint. GetMaskSecondReg turns it into bit 11 of every
        /// second-register word, and no parse method reads it back.
        /// </summary>
        public bool _isStarSwipPoint;

        /// <summary>
        /// Each channel keeps one extend instance for its whole life. The setters below copy into
        /// it instead of swapping the reference, so the object the parse methods fill stays the one
        /// the getters return.
        /// </summary>
        Chip5155ExtendProperty _redChip5155Extend = new Chip5155ExtendProperty();
        Chip5155ExtendProperty _greenChip5155Extend = new Chip5155ExtendProperty();
        Chip5155ExtendProperty _blueChip5155Extend = new Chip5155ExtendProperty();
        Chip5155ExtendProperty _vRedChip5155Extend = new Chip5155ExtendProperty();
        public Chip5155ExtendProperty RedChip5155Extend
        {
            get
            {
                return _redChip5155Extend;
            }
            set
            {
                value.CopyTo(_redChip5155Extend);
            }
        }

        public Chip5155ExtendProperty GreenChip5155Extend
        {
            get
            {
                return _greenChip5155Extend;
            }
            set
            {
                value.CopyTo(_greenChip5155Extend);
            }
        }

        public Chip5155ExtendProperty BlueChip5155Extend
        {
            get
            {
                return _blueChip5155Extend;
            }
            set
            {
                value.CopyTo(_blueChip5155Extend);
            }
        }

        public Chip5155ExtendProperty VRedChip5155Extend
        {
            get
            {
                return _vRedChip5155Extend;
            }
            set
            {
                value.CopyTo(_vRedChip5155Extend);
            }
        }

        public bool IsStarSwipPoint
        {
            get
            {
                return _isStarSwipPoint;
            }
            set
            {
                _isStarSwipPoint = value;
            }
        }

        public ChipMBI5155RegistorConfig() : base()
        {

        }

        /// <summary>
        /// Only this constructor switches on the second-register, third-register and multi-parse
        /// flags; the parameterless one leaves them as the base sets them.
        /// </summary>
        public ChipMBI5155RegistorConfig(ScanType scanType, bool isStarSwipPoint, int partNumPerRef, bool isClearGhost,
            Chip5155ExtendProperty redExtend, Chip5155ExtendProperty greenExtend, Chip5155ExtendProperty blueExtend, Chip5155ExtendProperty vRedExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _isUseSecondRegistor = true;
            _isMultiParseData = true;
            _isUseThirdRegistor = true;
            IsStarSwipPoint = isStarSwipPoint;
            RedChip5155Extend = redExtend;
            GreenChip5155Extend = greenExtend;
            BlueChip5155Extend = blueExtend;
            VRedChip5155Extend = vRedExtend;
        }

        /// <summary>
        /// Turns a part count into the 3-bit multi rate: counts up to 1 give 0, counts above 8 give
        /// 7, and counts 2-8 give the count minus 1, so 6 gives 5.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte rate = 0;
            if (partNumPerRef <= 1)
            {
                rate = 0;
            }
            else if (partNumPerRef > 8)
            {
                rate = 7;
            }
            else
            {
                rate = (byte)(partNumPerRef - 1);
            }
            return rate;
        }

        /// <summary>
        /// Inverse of PartNumToMutiRate for rates 0-7. Counts 1-8 round-trip exactly, while
        /// out-of-range counts come back clamped to 1 or 8.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            return mutiRate + 1;
        }

        /// <summary>
        /// Builds the first-register value image that holds the gains; the other bits of that
        /// register come from GetMask.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[(int)RegPos.ChipType] = (byte)_configChipType;
            // Red's flag picks the mode for all four channels, matching FromBytes, which sets the
            // same flag on every channel.
            if (RedChip5155Extend.IsAdvancedMode == false)
            {
                // Read as a little-endian word, bytes 1-2 give 0x003F, the six low bits this
                // branch fills with gain.
                data[1] = 0x3f;
                data[2] = 0x00;
                UInt16 temp = 0;
                // Each 8-bit gain keeps its top six bits. RedGain 0xB4 becomes 0x2D and FromBytes
                // shifts it back to 0xB4, while a gain of 0xB7 also returns as 0xB4.
                byte tempR = (byte)(RedGain >> 2);
                byte tempG = (byte)(GreenGain >> 2);
                byte tempB = (byte)(BlueGain >> 2);
                byte tempVR = (byte)(VRedGain >> 2);
                temp = (UInt16)(tempR & 0x3f);
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);
                // temp's upper bits are zero after the red step, so the masking keeps each word at
                // the bare six gain bits and every high byte is zero.
                temp = (UInt16)((tempG & 0x3f) | (temp & 0xFFC0));
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);
                temp = (UInt16)((tempB & 0x3f) | (temp & 0xFFC0));
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);
                temp = (UInt16)((tempVR & 0x3f) | (temp & 0xFFC0));
                // The VRed low byte carries the mode flag instead of a gain: 0 here and 1 in
                // advanced mode. FromBytes tests its bit 0 to restore IsAdvancedMode.
                data[9] = (byte)0x00;
                data[10] = (byte)(temp >> 8);
            }
            else
            {
                // Advanced mode copies each channel's stored first-register word as is, taking
                // each from that channel's own extend object.
                data[1] = 0xff;
                data[2] = 0xff;
                data[3] = (byte)RedChip5155Extend.RedRegValueConfigFirst;
                data[4] = (byte)(RedChip5155Extend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)GreenChip5155Extend.GreenRegValueConfigFirst;
                data[6] = (byte)(GreenChip5155Extend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)BlueChip5155Extend.BlueRegValueConfigFirst;
                data[8] = (byte)(BlueChip5155Extend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)0x01;
                data[10] = (byte)(VRedChip5155Extend.VRedRegValueConfigFirst >> 8);
            }

            return data;
        }

        /// <summary>
        /// Parses a first-register image back into the four extends, ee, _isClearGhost and the
        /// gains. Returns false on a null array, a wrong length, an undefined chip type or another
        /// chip's type.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int type = data[0];
            if (ChipTypeHelper.IsDefined(type) == false)
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 mblueConfig = 0;
            UInt16 mgreenConfig = 0;
            UInt16 mredConfig = 0;
            UInt16 mvredConfig = 0;

            // Words are little-endian. mblueConfig comes from bytes 3-4, the red slot GetMask
            // writes, and mredConfig comes from bytes 7-8, the blue slot.
            mblueConfig = (UInt16)((data[4] << 8) + data[3]);
            mgreenConfig = (UInt16)((data[6] << 8) + data[5]);
            mredConfig = (UInt16)((data[8] << 8) + data[7]);
            mvredConfig = (UInt16)((data[10] << 8) + data[9]);

            // The gamma preset comes from bits 0-2 of byte 10, the bits GetMask overwrites last,
            // and is kept on the red extend only.
            RedChip5155Extend.GammaPresetType = (byte)(data[10] & 7);
            RedChip5155Extend.RedRegValueConfigFirst = mblueConfig;
            GreenChip5155Extend.GreenRegValueConfigFirst = mgreenConfig;
            BlueChip5155Extend.BlueRegValueConfigFirst = mredConfig;
            VRedChip5155Extend.VRedRegValueConfigFirst = mvredConfig;

            // Bit 0 of the VRed word is byte 9's mode flag, and all four extends get the same
            // IsAdvancedMode.
            if ((mvredConfig & 0x1) == 0x1)
            {
                RedChip5155Extend.IsAdvancedMode = true;
                GreenChip5155Extend.IsAdvancedMode = true;
                BlueChip5155Extend.IsAdvancedMode = true;
                VRedChip5155Extend.IsAdvancedMode = true;
            }
            else
            {
                RedChip5155Extend.IsAdvancedMode = false;
                GreenChip5155Extend.IsAdvancedMode = false;
                BlueChip5155Extend.IsAdvancedMode = false;
                VRedChip5155Extend.IsAdvancedMode = false;
            }

            int tempType = 0;
            // The scan code is bits 8-12 of the red-slot word, stored off by one: a code of 15
            // sets ee to the ScanType whose value is 16.
            tempType = ((int)(mblueConfig >> 8)) & ((1 << 5) - 1);
            if (!Enum.IsDefined(typeof(ScanType), tempType + 1))
            {
                // A false return here leaves the raw words, gamma preset and mode flags set above
                // already stored.
                return false;
            }

            ee = (ScanType)Enum.Parse(typeof(ScanType), (tempType + 1).ToString());

            // Bit 15 of any of the red, green or blue words turns clear-ghost on; the VRed word is
            // not consulted.
            if (((mblueConfig & 0x8000) == 0) && ((mgreenConfig & 0x8000) == 0) && ((mredConfig & 0x8000) == 0))
            {
                _isClearGhost = false;
            }
            else
            {
                _isClearGhost = true;
            }

            _redChip5155Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(mblueConfig);
            _greenChip5155Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(mgreenConfig);
            _blueChip5155Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(mredConfig);
            _vRedChip5155Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(mvredConfig);

            _redChip5155Extend.GrayHorizontalStripesEliminate = (GetLowGrayCompensate1En(mblueConfig));
            _greenChip5155Extend.GrayHorizontalStripesEliminate = (GetLowGrayCompensate1En(mgreenConfig));
            _blueChip5155Extend.GrayHorizontalStripesEliminate = (GetLowGrayCompensate1En(mredConfig));
            _vRedChip5155Extend.GrayHorizontalStripesEliminate = (GetLowGrayCompensate1En(mvredConfig));

            // Bit 15 becomes 8 or 0 here. FromBytesSecondReg later combines it with the second
            // register's 3-bit code, so that call must come after this one.
            _redChip5155Extend.EliminateAfterLow = (byte)((mblueConfig & 0x8000) >> 12);
            _greenChip5155Extend.EliminateAfterLow = (byte)((mgreenConfig & 0x8000) >> 12);
            _blueChip5155Extend.EliminateAfterLow = (byte)((mredConfig & 0x8000) >> 12);
            _vRedChip5155Extend.EliminateAfterLow = (byte)((mvredConfig & 0x8000) >> 12);
            // Gains sit in bits 0-5 of each word and are scaled back by 4, so the two low bits of
            // every gain read back as zero.
            byte bredConfig = (byte)(mblueConfig & 0x3f);
            byte bgreenConfig = (byte)(mgreenConfig & 0x3f);
            byte bblueConfig = (byte)(mredConfig & 0x3f);
            byte bvredConfig = (byte)(mvredConfig & 0x3f);
            RedGain = (byte)(bredConfig << 2);
            GreenGain = (byte)(bgreenConfig << 2);
            BlueGain = (byte)(bblueConfig << 2);
            VRedGain = (byte)(bvredConfig << 2);

            return true;
        }

        /// <summary>
        /// Builds the first-register image of scan type, multi-rate bits and per-channel flags.
        /// Gives null and false when ee is ScanNone or above Scan32.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            if (ee == ScanType.ScanNone)
            {
                return false;
            }

            if (ee > ScanType.Scan32)
            {
                return false;
            }

            UInt16 temp = 0;
            data = new byte[DATA_LEN_THIRD_REG];
            data[(int)RegPos.ChipType] = (byte)_configChipType;
            if (RedChip5155Extend.IsAdvancedMode == false)
            {
                // Read as a little-endian word, bytes 1-2 give 0xFFC1: bit 0 plus bits 6-15, the
                // bits this branch fills.
                data[1] = 0xC1;
                data[2] = 0xff;
                temp = GetDataFromExtend(_redChip5155Extend, ColorType.Red);
                data[3] = (byte)(temp & 0xFF);
                data[4] = (byte)((temp >> 8) & 0xFF);
                temp = GetDataFromExtend(_greenChip5155Extend, ColorType.Green);
                data[5] = (byte)(temp & 0xFF);
                data[6] = (byte)((temp >> 8) & 0xFF);
                temp = GetDataFromExtend(_blueChip5155Extend, ColorType.Blue);
                data[7] = (byte)(temp & 0xFF);
                data[8] = (byte)((temp >> 8) & 0xFF);
                temp = GetDataFromExtend(_vRedChip5155Extend, ColorType.VRed);
                // The VRed low byte is the mode flag (0 here), so that channel's low bits from
                // GetDataFromExtend, including its multi-rate bits, are not written.
                data[9] = (byte)0x00;
                data[10] = (byte)((temp >> 8) & 0xFF);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                // Bits 1-2 of the multi rate land on bits 6-7 of each low byte.
                byte tempRed = (byte)((PartNumToMutiRate(PartNumPerRef) & 6) << 5);
                // PartNumPerRef 6 gives rate 5, so tempRed is 0x80. The stored raw low byte is
                // ORed with it rather than replaced.
                data[3] = (byte)((byte)RedChip5155Extend.RedRegValueConfigFirst | tempRed);
                data[4] = (byte)(RedChip5155Extend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)((byte)GreenChip5155Extend.GreenRegValueConfigFirst | tempRed);
                data[6] = (byte)(GreenChip5155Extend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)((byte)BlueChip5155Extend.BlueRegValueConfigFirst | tempRed);
                data[8] = (byte)(BlueChip5155Extend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)0x01;
                data[10] = (byte)(VRedChip5155Extend.VRedRegValueConfigFirst >> 8);
            }

            // Bits 0-2 of byte 10 are bits 8-10 of the VRed word. They are replaced by the red
            // gamma preset in both modes, so FromBytes reads gamma there and takes the scan type
            // from the red word instead.
            data[10] = (byte)((data[10] & 0xF8) | (RedChip5155Extend.GammaPresetType & 0x0007));
            return true;
        }

        /// <summary>
        /// Returns null; the second register is produced only through GetMaskSecondReg.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            return null;
        }

        /// <summary>
        /// Builds the second-register image of EliminateAfterLow, compensation-one bits 0-2,
        /// enhanced mode one and multi-rate bit 0. It has no failure case and always returns true.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[(int)RegPos.ChipType] = (byte)_configChipType;

            // Bytes 1-2 are both 0xFF in both modes, unlike the first register.
            data[1] = 0xff;
            data[2] = 0xff;

            if (RedChip5155Extend.IsAdvancedMode == false)
            {
                UInt16 temp = 0;
                temp = GetSecondDataFormExtend(_redChip5155Extend, ColorType.Red);
                data[3] = (byte)(temp);
                data[4] = (byte)(temp >> 8);
                temp = GetSecondDataFormExtend(_greenChip5155Extend, ColorType.Green);
                data[5] = (byte)(temp);
                data[6] = (byte)(temp >> 8);
                temp = GetSecondDataFormExtend(_blueChip5155Extend, ColorType.Blue);
                data[7] = (byte)(temp);
                data[8] = (byte)(temp >> 8);
                temp = GetSecondDataFormExtend(_vRedChip5155Extend, ColorType.VRed);
                data[9] = (byte)(temp);
                data[10] = (byte)(temp >> 8);
            }
            else
            {
                // Multi-rate bit 0 goes to bit 2 of each high byte, which is bit 10 of the word,
                // the same place GetSecondDataFormExtend puts it in the other mode; rate 5 gives
                // 0x04.
                byte tempRed = (byte)((PartNumToMutiRate(PartNumPerRef) & 1) << 2);
                data[3] = (byte)RedChip5155Extend.RedRegValueConfigSecond;
                data[4] = (byte)((byte)(RedChip5155Extend.RedRegValueConfigSecond >> 8) | tempRed);
                data[5] = (byte)(GreenChip5155Extend.GreenRegValueConfigSecond);
                data[6] = (byte)((byte)(GreenChip5155Extend.GreenRegValueConfigSecond >> 8) | tempRed);
                data[7] = (byte)BlueChip5155Extend.BlueRegValueConfigSecond;
                data[8] = (byte)((byte)(BlueChip5155Extend.BlueRegValueConfigSecond >> 8) | tempRed);
                data[9] = (byte)VRedChip5155Extend.VRedRegValueConfigSecond;
                data[10] = (byte)((byte)(VRedChip5155Extend.VRedRegValueConfigSecond >> 8) | tempRed);
            }
            // Bit 3 of each high byte (word bit 11) is set or cleared here after either branch, so
            // the star-swip flag overrides whatever the word held there.
            if (IsStarSwipPoint)
            {
                data[4] = (byte)((data[4] & 0xf7) | 0x08);
                data[6] = (byte)((data[6] & 0xf7) | 0x08);
                data[8] = (byte)((data[8] & 0xf7) | 0x08);
                data[10] = (byte)((data[10] & 0xf7) | 0x08);
            }
            else
            {
                data[4] = (byte)((data[4] & 0xf7));
                data[6] = (byte)((data[6] & 0xf7));
                data[8] = (byte)((data[8] & 0xf7));
                data[10] = (byte)((data[10] & 0xf7));
            }
            return true;
        }

        /// <summary>
        /// Stores the raw second-register words and decodes EliminateAfterLow, compensation-one
        /// bits 0-2 and enhanced mode one, with the same validation and slot order as FromBytes.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int type = data[0];
            if (ChipTypeHelper.IsDefined(type) == false)
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 mblueConfig = 0;
            UInt16 mgreenConfig = 0;
            UInt16 mredConfig = 0;
            UInt16 mvredConfig = 0;

            mblueConfig = (UInt16)((data[4] << 8) + data[3]);
            mgreenConfig = (UInt16)((data[6] << 8) + data[5]);
            mredConfig = (UInt16)((data[8] << 8) + data[7]);
            mvredConfig = (UInt16)((data[10] << 8) + data[9]);

            RedChip5155Extend.RedRegValueConfigSecond = mblueConfig;
            GreenChip5155Extend.GreenRegValueConfigSecond = mgreenConfig;
            BlueChip5155Extend.BlueRegValueConfigSecond = mredConfig;
            VRedChip5155Extend.VRedRegValueConfigSecond = mvredConfig;
            // Keeps only the 8 that FromBytes derived from first-register bit 15 and ORs in the
            // 3-bit code; & binds tighter than |.
            _redChip5155Extend.EliminateAfterLow = (byte)(_redChip5155Extend.EliminateAfterLow & 0x08 | GetEliminateAfterLow(mblueConfig));
            _greenChip5155Extend.EliminateAfterLow = (byte)(_greenChip5155Extend.EliminateAfterLow & 0x08 | GetEliminateAfterLow(mgreenConfig));
            _blueChip5155Extend.EliminateAfterLow = (byte)(_blueChip5155Extend.EliminateAfterLow & 0x08 | GetEliminateAfterLow(mredConfig));
            _vRedChip5155Extend.EliminateAfterLow = (byte)(_vRedChip5155Extend.EliminateAfterLow & 0x08 | GetEliminateAfterLow(mvredConfig));
            // Subtracting 7 turns 8 plus the code back into the setting. EliminateAfterLow 6 was
            // written as bit 15 plus 0x1010, which reads as 8 | 5 = 13, then 13 - 7 = 6; setting 1
            // reads as 8, then 8 - 7 = 1.
            if (_redChip5155Extend.EliminateAfterLow > 0)
            {
                _redChip5155Extend.EliminateAfterLow = (byte)(_redChip5155Extend.EliminateAfterLow - 7);
            }
            if (_greenChip5155Extend.EliminateAfterLow > 0)
            {
                _greenChip5155Extend.EliminateAfterLow = (byte)(_greenChip5155Extend.EliminateAfterLow - 7);
            }
            if (_blueChip5155Extend.EliminateAfterLow > 0)
            {
                _blueChip5155Extend.EliminateAfterLow = (byte)(_blueChip5155Extend.EliminateAfterLow - 7);
            }
            if (_vRedChip5155Extend.EliminateAfterLow > 0)
            {
                _vRedChip5155Extend.EliminateAfterLow = (byte)(_vRedChip5155Extend.EliminateAfterLow - 7);
            }
            // Fills bits 0-2 of compensation one from word bits 5-7 and keeps bit 3, which
            // FromBytesThirdReg supplies, so these two registers may be parsed in either order for
            // this field.
            _redChip5155Extend.LowAshColorCompensationOne = (byte)(_redChip5155Extend.LowAshColorCompensationOne & 0x08 | ((mblueConfig >> 5) & 0x07));
            _greenChip5155Extend.LowAshColorCompensationOne = (byte)(_greenChip5155Extend.LowAshColorCompensationOne & 0x08 | ((mgreenConfig >> 5) & 0x07));
            _blueChip5155Extend.LowAshColorCompensationOne = (byte)(_blueChip5155Extend.LowAshColorCompensationOne & 0x08 | ((mredConfig >> 5) & 0x07));
            _vRedChip5155Extend.LowAshColorCompensationOne = (byte)(_vRedChip5155Extend.LowAshColorCompensationOne & 0x08 | ((mvredConfig >> 5) & 0x07));
            _redChip5155Extend.EnhancedModeOne = GetEnhancedModeOne(mblueConfig);
            _greenChip5155Extend.EnhancedModeOne = GetEnhancedModeOne(mgreenConfig);
            _blueChip5155Extend.EnhancedModeOne = GetEnhancedModeOne(mredConfig);
            _vRedChip5155Extend.EnhancedModeOne = GetEnhancedModeOne(mvredConfig);

            return true;
        }

        /// <summary>
        /// Returns null; the third register is produced only through GetMaskThirdReg.
        /// </summary>
        public override byte[] ToBytesThirdReg()
        {
            return null;
        }

        /// <summary>
        /// Builds the third-register image. Like the second register it has bytes 1-2 both at 0xFF,
        /// and it always returns true.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[(int)RegPos.ChipType] = (byte)_configChipType;

            data[1] = 0xff;
            data[2] = 0xff;

            if (RedChip5155Extend.IsAdvancedMode == false)
            {
                UInt16 temp = 0;
                temp = GetThirdDataFormExtend(_redChip5155Extend);
                data[3] = (byte)(temp);
                data[4] = (byte)(temp >> 8);
                temp = GetThirdDataFormExtend(_greenChip5155Extend);
                data[5] = (byte)(temp);
                data[6] = (byte)(temp >> 8);
                temp = GetThirdDataFormExtend(_blueChip5155Extend);
                data[7] = (byte)(temp);
                data[8] = (byte)(temp >> 8);
                temp = GetThirdDataFormExtend(_vRedChip5155Extend);
                data[9] = (byte)(temp);
                data[10] = (byte)(temp >> 8);
            }
            else
            {
                // Advanced mode copies each stored third-register word whole.
                data[3] = (byte)RedChip5155Extend.RedRegValueConfigThird;
                data[4] = (byte)(RedChip5155Extend.RedRegValueConfigThird >> 8);
                data[5] = (byte)GreenChip5155Extend.GreenRegValueConfigThird;
                data[6] = (byte)(GreenChip5155Extend.GreenRegValueConfigThird >> 8);
                data[7] = (byte)BlueChip5155Extend.BlueRegValueConfigThird;
                data[8] = (byte)(BlueChip5155Extend.BlueRegValueConfigThird >> 8);
                data[9] = (byte)VRedChip5155Extend.VRedRegValueConfigThird;
                data[10] = (byte)(VRedChip5155Extend.VRedRegValueConfigThird >> 8);
            }
            return true;
        }

        /// <summary>
        /// Stores the raw third-register words and decodes sweep master, compensation-one bit 3,
        /// compensation two, enhanced mode two and the optimization flag.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int type = data[0];
            if (ChipTypeHelper.IsDefined(type) == false)
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 mblueConfig = 0;
            UInt16 mgreenConfig = 0;
            UInt16 mredConfig = 0;
            UInt16 mvredConfig = 0;

            mblueConfig = (UInt16)((data[4] << 8) + data[3]);
            mgreenConfig = (UInt16)((data[6] << 8) + data[5]);
            mredConfig = (UInt16)((data[8] << 8) + data[7]);
            mvredConfig = (UInt16)((data[10] << 8) + data[9]);

            RedChip5155Extend.RedRegValueConfigThird = mblueConfig;
            GreenChip5155Extend.GreenRegValueConfigThird = mgreenConfig;
            BlueChip5155Extend.BlueRegValueConfigThird = mredConfig;
            VRedChip5155Extend.VRedRegValueConfigThird = mvredConfig;

            // Sweep master is the top four bits, so only values 0-15 round-trip through
            // GetThirdDataFormExtend.
            _redChip5155Extend.FirstSweepEliminationMaster = (byte)(mblueConfig >> 12);
            _greenChip5155Extend.FirstSweepEliminationMaster = (byte)(mgreenConfig >> 12);
            _blueChip5155Extend.FirstSweepEliminationMaster = (byte)(mredConfig >> 12);
            _vRedChip5155Extend.FirstSweepEliminationMaster = (byte)(mvredConfig >> 12);

            // Word bit 7 becomes bit 3 of compensation one, and bits 0-2 are kept from
            // FromBytesSecondReg. A setting of 11 is stored as 0x60 in the second word and 0x80
            // here, and reads back as 3 | 8 = 11.
            _redChip5155Extend.LowAshColorCompensationOne = (byte)(_redChip5155Extend.LowAshColorCompensationOne & 0x7 | ((mblueConfig >> 4) & 0x08));
            _greenChip5155Extend.LowAshColorCompensationOne = (byte)(_greenChip5155Extend.LowAshColorCompensationOne & 0x7 | ((mgreenConfig >> 4) & 0x08));
            _blueChip5155Extend.LowAshColorCompensationOne = (byte)(_blueChip5155Extend.LowAshColorCompensationOne & 0x7 | ((mredConfig >> 4) & 0x08));
            _vRedChip5155Extend.LowAshColorCompensationOne = (byte)(_vRedChip5155Extend.LowAshColorCompensationOne & 0x7 | ((mvredConfig >> 4) & 0x08));

            // Compensation two is word bits 8-9, so only values 0-3 survive the round trip.
            _redChip5155Extend.LowAshColorCompensationTwo = (byte)((mblueConfig >> 8) & 0x03);
            _greenChip5155Extend.LowAshColorCompensationTwo = (byte)((mgreenConfig >> 8) & 0x03);
            _blueChip5155Extend.LowAshColorCompensationTwo = (byte)((mredConfig >> 8) & 0x03);
            _vRedChip5155Extend.LowAshColorCompensationTwo = (byte)((mvredConfig >> 8) & 0x03);

            _redChip5155Extend.EnhancedModeTwo = GetEnhancedModeTwo(mblueConfig);
            _greenChip5155Extend.EnhancedModeTwo = GetEnhancedModeTwo(mgreenConfig);
            _blueChip5155Extend.EnhancedModeTwo = GetEnhancedModeTwo(mredConfig);
            _vRedChip5155Extend.EnhancedModeTwo = GetEnhancedModeTwo(mvredConfig);
            _redChip5155Extend.OptimizationEnable = GetOptimizationEnable(mblueConfig);
            _greenChip5155Extend.OptimizationEnable = GetOptimizationEnable(mgreenConfig);
            _blueChip5155Extend.OptimizationEnable = GetOptimizationEnable(mredConfig);
            _vRedChip5155Extend.OptimizationEnable = GetOptimizationEnable(mvredConfig);

            return true;
        }

        /// <summary>
        /// Parses the first register, then the second, in the order EliminateAfterLow needs. It
        /// then rebuilds PartNumPerRef from the multi-rate bits split across both; the third
        /// register is not read here.
        /// </summary>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            if (FromBytes(firstReg) == false)
            {
                return false;
            }

            if (FromBytesSecondReg(secondReg) == false)
            {
                return false;
            }
            UInt16 secondSecondRegValue = 0;
            // Only the red-slot words are consulted. The two parses above have already checked
            // both arrays' lengths.
            UInt16 firstSecondRegValue = (UInt16)((firstReg[4] << 8) + firstReg[3]);
            secondSecondRegValue = (UInt16)((secondReg[4] << 8) + secondReg[3]);
            // Bits 6-7 of the first word give rate bits 1-2 and bit 10 of the second word gives
            // bit 0. Words 0x0080 and 0x0400 give 4 | 1 = 5, so PartNumPerRef becomes 6.
            byte partNum = (byte)(((firstSecondRegValue >> 5) & 0x06) |
                ((secondSecondRegValue >> 10) & 0x01));

            PartNumPerRef = MutiRateToPartNum(partNum);


            return true;
        }

        /// <summary>
        /// No threshold data for this chip: always null and false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5155;
        }

        /// <summary>
        /// Composes a first-register word: bits 8-12 hold the scan code (ee minus 1), bits 6-7 hold
        /// multi-rate bits 1-2, and bits 13-15 hold the flags.
        /// </summary>
        private UInt16 GetDataFromExtend(Chip5155ExtendProperty extend, ColorType colorType)
        {
            UInt16 data = 0;
            data = (UInt16)(((UInt16)(((int)ee) - 1)) << 8);
            int partNumPerRef = PartNumToMutiRate(PartNumPerRef);
            data |= (UInt16)((partNumPerRef & 0x6) << 5);
            // Bit 14 follows GrayHorizontalStripesEliminate only for red and VRed; green and blue
            // always get it set.
            if ((colorType == ColorType.Red) || (colorType == ColorType.VRed))
            {
                if (extend.GrayHorizontalStripesEliminate == true)
                {
                    data |= 0x4000;
                }
            }
            else if (colorType == ColorType.Blue || colorType == ColorType.Green)
            {
                data |= 0x4000;
            }
            if (extend.LowAshEnhanceUniformity == true)
            {
                data |= 0x2000;
            }
            // Any nonzero EliminateAfterLow sets bit 15, which FromBytes turns back into 8 and
            // into _isClearGhost.
            if (extend.EliminateAfterLow > 0)
            {
                data |= 0x8000;
            }
            return data;
        }

        /// <summary>
        /// Composes a second-register word. Bit 9 is always set, bit 10 holds multi-rate bit 0,
        /// bits 4, 12 and 13 hold the EliminateAfterLow code, bits 5-7 hold compensation-one bits
        /// 0-2, and bit 15 holds enhanced mode one.
        /// </summary>
        private UInt16 GetSecondDataFormExtend(Chip5155ExtendProperty extend, ColorType colorType)
        {
            // Both starting values are 0x200, so color has no effect on this word.
            UInt16 data = 0x200;
            if (colorType == ColorType.Blue || colorType == ColorType.Green)
            {
                data = 0x200;
            }
            int partNumPerRef = PartNumToMutiRate(PartNumPerRef);
            data |= (UInt16)((partNumPerRef & 0x01) << 10);
            // A setting n from 2 to 8 is written as code n minus 1, with code bit 0 in word bit
            // 12, code bit 1 in bit 13 and code bit 2 in bit 4, so 6 gives 0x1010. This is the
            // inverse of GetEliminateAfterLow. Setting 1 writes no code and relies on bit 15 of
            // the first register.
            if (extend.EliminateAfterLow == 2)
            {
                data |= 0x1000;
            }
            if (extend.EliminateAfterLow == 3)
            {
                data |= 0x2000;
            }
            if (extend.EliminateAfterLow == 4)
            {
                data |= (UInt16)(0x1000 + 0x2000);
            }
            else if (extend.EliminateAfterLow == 5)
            {
                data |= 0x10;
            }
            else if (extend.EliminateAfterLow == 6)
            {
                data |= (UInt16)(0x1000 + 0x10);
            }
            else if (extend.EliminateAfterLow == 7)
            {
                data |= (UInt16)(0x2000 + 0x10);
            }
            else if (extend.EliminateAfterLow == 8)
            {
                data |= (UInt16)(0x1000 + 0x2000 + 0x10);
            }
            data |= (UInt16)((extend.LowAshColorCompensationOne & 0x07) << 5);
            if (extend.EnhancedModeOne == true)
            {
                data |= 0x8000;
            }
            return data;
        }

        /// <summary>
        /// Composes a third-register word. Bit 0 is always set, bits 12-15 hold sweep master, bit 7
        /// holds compensation-one bit 3, bits 8-9 hold compensation two, bit 5 is set when enhanced
        /// mode two is off, and bit 6 holds optimization.
        /// </summary>
        private UInt16 GetThirdDataFormExtend(Chip5155ExtendProperty extend)
        {
            UInt16 data = 0x1;
            // No mask here: a sweep master above 15 loses its high bits in the 16-bit cast.
            data |= (UInt16)(extend.FirstSweepEliminationMaster << 12);
            data |= (UInt16)((extend.LowAshColorCompensationOne & 0x08) << 4);
            // A compensation two above 3 reaches into bit 10 and up, where FromBytesThirdReg does
            // not look.
            data |= (UInt16)(extend.LowAshColorCompensationTwo << 8);
            if (extend.EnhancedModeTwo == false)
            {
                data |= 0x20;
            }
            if (extend.OptimizationEnable == true)
            {
                data |= 0x40;
            }
            return data;
        }
        /// <summary>
        /// Bit 5 is inverted: set means enhanced mode two is off, matching GetThirdDataFormExtend.
        /// </summary>
        private bool GetEnhancedModeTwo(UInt16 data)
        {
            if ((data & 0x20) == 0x20)
            {
                return false;
            }
            return true;
        }
        private bool GetOptimizationEnable(UInt16 data)
        {
            if ((data & 0x40) == 0x40)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Tests bit 14 of a first-register word for GrayHorizontalStripesEliminate. Green and blue
        /// always carry bit 14, so those two channels always read back true.
        /// </summary>
        protected virtual bool GetLowGrayCompensate1En(UInt16 dataRed)
        {
            if ((dataRed & 0x4000) != 0)
            {
                return true;
            }
            return false;
        }
        private bool GetLowAshEnhanceUniformity(UInt16 data)
        {
            if ((data & 0x2000) != 0)
            {
                return true;
            }
            return false;
        }

        private bool GetEnhancedModeOne(UInt16 data)
        {
            if ((data & 0x8000) == 0x8000)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps bits 12, 13 and 4 to a 3-bit code (bit 12 is code bit 0, bit 13 is bit 1, bit 4 is
        /// bit 2); no bits set gives 0.
        /// </summary>
        private byte GetEliminateAfterLow(UInt16 data)
        {
            if ((data & 0x3010) == 0x1000)
            {
                return 1;
            }
            else if ((data & 0x3010) == 0x2000)
            {
                return 2;
            }
            else if ((data & 0x3010) == 0x3000)
            {
                return 3;
            }
            else if ((data & 0x3010) == 0x0010)
            {
                return 4;
            }
            else if ((data & 0x3010) == 0x1010)
            {
                return 5;
            }
            else if ((data & 0x3010) == 0x2010)
            {
                return 6;
            }
            else if ((data & 0x3010) == 0x3010)
            {
                return 7;
            }
            return 0;
        }
        /// <summary>
        /// Inverse reading of bit 15: true only when that bit is clear.
        /// </summary>
        protected virtual bool GetLowGrayCompensate2En(UInt16 dataRed)
        {
            if ((dataRed & 0x8000) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Selects the per-channel rule in GetDataFromExtend. GetSecondDataFormExtend takes it too
        /// but yields the same word for every color.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed,
        }
    }
}
