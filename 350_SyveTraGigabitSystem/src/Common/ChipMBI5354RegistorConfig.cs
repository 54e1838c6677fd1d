/*
 * Packs per-colour chip register settings into byte frames for a first, second, third and special
 * register, and parses such frames back into settings. Every frame starts with the chip type byte
 * and two header bytes, then holds one little-endian 16-bit word per colour: red, green, blue and
 * VRed at bytes 3 to 10, or only red, green and blue in the nine-byte special frame. The ToBytes
 * and GetMask methods build each word in one of two ways: from the separate fields of the shared
 * Chip5354RGBVExtendPropey instance, or, when its IsAdvancedMode flag is set, straight from the
 * raw words that instance stores. The FromBytes methods store the raw words and split them back
 * into those fields, and FromBytes takes IsAdvancedMode from bit 0 of the first register's VRed
 * word. Gains, threshold, gray selection, ee and the rate tied to PartNumPerRef live on the config
 * object, and the private helpers place them into fixed bit ranges.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Fields such as _isUseThreshold, _threshold, _configChipType, the gains and
    /// DATA_LEN_THIRD_REG are not declared here, so they are inherited from
    /// ChipMBI5052RegistorConfig. This class overrides the frame builders and parsers for each
    /// register.
    /// </summary>
    public class ChipMBI5354RegistorConfig : ChipMBI5052RegistorConfig
    {
        #region ----属性和字段----
        /// <summary>
        /// The getter returns the internal instance, so changes made through it show up in the next
        /// frame built. The setter hands that instance to value.CopyTo instead of replacing the
        /// field, so a null value throws NullReferenceException.
        /// </summary>
        public Chip5354RGBVExtendPropey ChipExtend
        {
            get { return _chipExtend; }
            set { value.CopyTo(_chipExtend); }
        }
        /// <summary>
        /// This field is only assigned here, so every serializer below can use it without a null
        /// check.
        /// </summary>
        Chip5354RGBVExtendPropey _chipExtend = new Chip5354RGBVExtendPropey();
        public byte _graySelect;
        /// <summary>
        /// GraySelect maps to a two-bit code in the red special word: 13 gives 3, 14 gives 2, 15
        /// gives 1 and 16 gives 0. Any other value is written as if it were 13.
        /// </summary>
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }
        private int _partNumPerRef;

        /// <summary>
        /// Setting this also recomputes _mutiRate, but the stored part count is kept exactly as
        /// given. For example, 3 stays 3 while the rate becomes 2.
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set { _partNumPerRef = value;_mutiRate = PartNumToMutiRate(_partNumPerRef); }
        }
        protected byte _mutiRate;
        /// <summary>
        /// The setter also rewrites _partNumPerRef as 2 to the power of the rate.
        /// FromBytesSpecialReg sets this from a two-bit field, so after parsing the part count can
        /// only be 1, 2, 4 or 8.
        /// </summary>
        protected byte MutiRate
        {
            get { return _mutiRate; }
            set { _mutiRate = value; _partNumPerRef = MutiRateToPartNum(_mutiRate); }
        }
        /// <summary>
        /// This enum picks which colour word a private helper builds. Its order matches the word
        /// order in every frame: red, green, blue, VRed.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }
        #endregion
        #region ----构造函数----
        /// <summary>
        /// The flags set here enable the threshold, special, second and third registers. The
        /// threshold starts at Grade1, which the third register writes as code 0.
        /// </summary>
        public ChipMBI5354RegistorConfig()
            : base()
        {
            _isUseThreshold = true;
            _isUseSpecialRegistor = true;
            // Nine bytes are the three header bytes plus one two-byte word each for red, green and
            // blue; the special frame carries no VRed word.
            DATA_LEN_SPECIAL_REG = 9;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _threshold = ThresholdType.Grade1;
            // Four grades match the two-bit threshold field at bits 9 and 10 of the third register
            // words.
            _thresholdGradeCount = 4;
            _configChipType = ChipType.Chip_MBI5354;
        }

        /// <summary>
        /// The base constructor runs first, and the values set after it replace what the base set
        /// for the same fields.
        /// </summary>
        public ChipMBI5354RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, Chip5354RGBVExtendPropey redExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _isUseThreshold = true;
            ee = scanType;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
           
            _isUseSpecialRegistor = true;
            // The assignment goes through the property, so _mutiRate is derived from the part
            // count and not left at its default.
            PartNumPerRef = partNumPerRef;
            DATA_LEN_SPECIAL_REG = 9;
            GraySelect = graySelect;
            // The setter calls CopyTo on redExtend, so passing null throws NullReferenceException.
            ChipExtend = redExtend;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
            _configChipType = ChipType.Chip_MBI5354;
        }
        #endregion
        #region ----私有方法----
        /// <summary>
        /// The count is rounded up to the next power of two, up to 8, and that exponent is
        /// returned. For example, 3 gives 2 and 8 gives 3, while 0, negative counts and anything
        /// above 8 give 0.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 0;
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
        /// A rate r from 0 to 7 gives 2 to the power r parts, and any larger rate gives 1. Example:
        /// rate 3 gives 8.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            // The default of 1 covers rates above 7. Without it, a shift by 8 or more would make 1
            // << mutiRate meaningless for a part count.
            int partNumPerRef = 1;
            if (mutiRate <= 7)
            {
                partNumPerRef = 1 << mutiRate;
            }
            return partNumPerRef;
        }
        #endregion
        #region ----public方法----
        /// <summary>
        /// This builds the first register frame. In normal mode it carries only the four gains; in
        /// advanced mode it carries the stored first-register words unchanged, with header bytes
        /// 0xFF.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFC;//Master
            data[2] = 0x01;//byteMask
            // Each gain loses its lowest bit here, so FromBytes can only restore even gains. For
            // example, 0xFF comes back as 0xFE.
            byte red = (byte)(RedGain >> 1);//去掉最后一位，只保留前7位
            byte green = (byte)(GreenGain >> 1);//去掉最后一位，只保留前7位
            byte blue = (byte)(BlueGain >> 1);//去掉最后一位，只保留前7位
            byte vred = (byte)(VRedGain >> 1);
            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp = 0;
                // The seven kept gain bits land in bits 2 to 8 of the word. For example, a red
                // gain of 0xFF becomes 0x7F, then 0x1FC, so data[3] is 0xFC and data[4] is 0x01.
                temp = (UInt16)((red << 2) & 0x1FC);
                data[3] = (Byte)(temp);
                data[4] = (Byte)(temp >> 8);
                temp = (UInt16)((green << 2) & 0x1FC);
                data[5] = (Byte)(temp);
                data[6] = (Byte)(temp >> 8);
                temp = (UInt16)((blue << 2) & 0x1FC);
                data[7] = (Byte)(temp);
                data[8] = (Byte)(temp >> 8);
                temp = (UInt16)((vred << 2) & 0x1FC);
                data[9] = (Byte)(temp);
                data[10] = (Byte)(temp >> 8);
            }
            else
            {
                // In advanced mode the words are sent as stored, with no gain packing. So in this
                // mode, changes to RedGain and the others do not reach the frame.
                data[1] = 0xFF;//Master
                data[2] = 0xFF;//byteMask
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
        /// This parses a first register frame. It fills the stored words, the bit-10 and bit-11
        /// flags, IsAdvancedMode and all four gains. It returns false without changing anything if
        /// the frame is rejected.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            // A null frame, or one whose length differs from DATA_LEN_THIRD_REG, is refused before
            // any byte is read.
            if (data == null || data.Length != DATA_LEN_THIRD_REG) return false;
            int chipType = 0;
            chipType = (int)data[0];
            // Byte 0 must be a defined chip type and must equal this config's type, so a frame
            // built for another chip is refused.
            if (!ChipTypeHelper.IsDefined(chipType)) return false;
            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType) return false;
            UInt16 red = 0;
            UInt16 green = 0;
            UInt16 blue = 0;
            UInt16 vred = 0;
            // Each word is read little-endian, low byte first, which matches how the builders
            // write it. For example, data[3] = 0xFC and data[4] = 0x01 give 0x01FC.
            red = (UInt16)((data[4] << 8) + data[3]);
            green = (UInt16)((data[6] << 8) + data[5]);
            blue = (UInt16)((data[8] << 8) + data[7]);
            vred = (UInt16)((data[10] << 8) + data[9]);
            // The raw words are kept so that GetMask can reuse every bit it does not itself
            // rebuild, and so that advanced mode can send them back unchanged.
            _chipExtend.RedRegValueConfigFirst = red;
            _chipExtend.GreenRegValueConfigFirst = green;
            _chipExtend.BlueRegValueConfigFirst = blue;
            _chipExtend.VRedRegValueConfigFirst = vred;
            _chipExtend.RedProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(red);
            _chipExtend.GreenProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(green);
            _chipExtend.BlueProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(blue);
            _chipExtend.VRedProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(vred);
            _chipExtend.RedProperty.LowAshImprovementThrid = GetLowAshThridExtend(red);
            _chipExtend.GreenProperty.LowAshImprovementThrid = GetLowAshThridExtend(green);
            _chipExtend.BlueProperty.LowAshImprovementThrid = GetLowAshThridExtend(blue);
            _chipExtend.VRedProperty.LowAshImprovementThrid = GetLowAshThridExtend(vred);
            // Bit 0 of the VRed word decides IsAdvancedMode, which is the bit GetDataFromExtend
            // sets for VRed when that mode is on.
            if (((byte)vred & 0x01) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }
            // Bits 2 to 8 become the gain's upper seven bits. For example, 0x01FC shifted right by
            // 2 is 0x7F, and shifted left by 1 that gives a gain of 0xFE.
            RedGain = (byte)(((byte)((red >> 2) & 0x7F)) << 1);
            GreenGain = (byte)(((byte)((green >> 2) & 0x7F)) << 1);
            BlueGain = (byte)(((byte)((blue >> 2) & 0x7F)) << 1);
            VRedGain = (byte)(((byte)((vred >> 2) & 0x7F)) << 1);
            return true;
        }
        /// <summary>
        /// This builds the first register frame from the stored words. In normal mode,
        /// GetDataFromExtend rebuilds bits 10 and 11 of each word from the colour flags; in
        /// advanced mode the words go out unchanged. It always returns true.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            UInt16 temp = 0;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            // Normal mode uses header bytes 0x03 and 0xFE, which differ from the 0xFC and 0x01
            // that ToBytes writes for the same register.
            if (!_chipExtend.IsAdvancedMode)
            {
                data[1] = 0x03;//Master
                data[2] = 0xFE;//byteMask
                temp = GetDataFromExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Red);
                data[3] = (byte)(temp & 0xFF);
                data[4] = (byte)((temp >> 8) & 0xFF);
                temp = GetDataFromExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Green);
                data[5] = (byte)(temp & 0xFF);
                data[6] = (byte)((temp >> 8) & 0xFF);
                temp = GetDataFromExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Blue);
                data[7] = (byte)(temp & 0xFF);
                data[8] = (byte)((temp >> 8) & 0xFF);
                temp = GetDataFromExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.VRed);
                data[9] = (byte)(temp & 0xFF);
                data[10] = (byte)((temp >> 8) & 0xFF);
            }
            else
            {
                data[1] = 0xFF;//Master
                data[2] = 0xFF;//byteMask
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
        /// This builds the second register frame. In normal mode, GetSecondDataFormExtend composes
        /// each colour word from the ghost level, the first sweep value and the enhanced flag; in
        /// advanced mode the stored second-register words are sent as they are.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;//Master
            data[2] = 0xFF;//byteMask
            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp;
                temp = GetSecondDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Red);
                data[3] = (Byte)(temp);
                data[4] = (Byte)(temp >> 8);
                temp = GetSecondDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Green);
                data[5] = (Byte)(temp);
                data[6] = (Byte)(temp >> 8);
                temp = GetSecondDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Blue);
                data[7] = (Byte)(temp);
                data[8] = (Byte)(temp >> 8);
                temp = GetSecondDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.VRed);
                data[9] = (Byte)(temp);
                data[10] = (Byte)(temp >> 8);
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
            return data;
        }

        /// <summary>
        /// This produces the same bytes as ToBytesSecondReg, header included, and always returns
        /// true.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;//Master
            data[2] = 0xFF;//byteMask
            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp;
                temp = GetSecondDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Red);
                data[3] = (Byte)(temp);
                data[4] = (Byte)(temp >> 8);
                temp = GetSecondDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Green);
                data[5] = (Byte)(temp);
                data[6] = (Byte)(temp >> 8);
                temp = GetSecondDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Blue);
                data[7] = (Byte)(temp);
                data[8] = (Byte)(temp >> 8);
                temp = GetSecondDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.VRed);
                data[9] = (Byte)(temp);
                data[10] = (Byte)(temp >> 8);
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
        /// This parses a second register frame after the same length and chip type checks as
        /// FromBytes. Bits outside the fields unpacked here survive only in the stored raw words.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG) return false;
            int chipType = 0;
            chipType = (int)data[0];
            if (!ChipTypeHelper.IsDefined(chipType)) return false;
            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType) return false;
            UInt16 red = 0;
            UInt16 green = 0;
            UInt16 blue = 0;
            UInt16 vred = 0;
            red = (UInt16)((data[4] << 8) + data[3]);
            green = (UInt16)((data[6] << 8) + data[5]);
            blue = (UInt16)((data[8] << 8) + data[7]);
            vred = (UInt16)((data[10] << 8) + data[9]);
            _chipExtend.RedRegValueConfigSecond = red;
            _chipExtend.GreenRegValueConfigSecond = green;
            _chipExtend.BlueRegValueConfigSecond = blue;
            _chipExtend.VRedRegValueConfigSecond = vred;
            // The layout read here is the inverse of GetSecondDataFormExtend: bits 8 to 11 hold
            // the ghost level, bits 1 to 4 the first sweep value, and bit 5 the enhanced flag.
            _chipExtend.RedProperty.DeGhostLevel = (byte)((red >> 8) & 0x0F);
            _chipExtend.GreenProperty.DeGhostLevel = (byte)((green >> 8) & 0x0F);
            _chipExtend.BlueProperty.DeGhostLevel = (byte)((blue >> 8) & 0x0F);
            _chipExtend.VRedProperty.DeGhostLevel = (byte)((vred >> 8) & 0x0F);
            _chipExtend.RedProperty.FirstSweepEliminateFirst = (byte)((red >> 1) & 0x0F);
            _chipExtend.GreenProperty.FirstSweepEliminateFirst = (byte)((green >> 1) & 0x0F);
            _chipExtend.BlueProperty.FirstSweepEliminateFirst = (byte)((blue >> 1) & 0x0F);
            _chipExtend.VRedProperty.FirstSweepEliminateFirst = (byte)((vred >> 1) & 0x0F);
            _chipExtend.RedProperty.EnhancedMode = GetEnhanceMode(red);
            _chipExtend.GreenProperty.EnhancedMode = GetEnhanceMode(green);
            _chipExtend.BlueProperty.EnhancedMode = GetEnhanceMode(blue);
            _chipExtend.VRedProperty.EnhancedMode = GetEnhanceMode(vred);
            return true;
        }


        /// <summary>
        /// This builds the third register frame. In normal mode each word packs the per-colour
        /// fields together with the shared threshold; in advanced mode the stored third-register
        /// words are sent as they are.
        /// </summary>
        public override byte[] ToBytesThirdReg()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;//Master
            data[2] = 0xFF;//byteMask
            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp;
                temp = GetThridDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Red);
                data[3] = (Byte)(temp);
                data[4] = (Byte)(temp >> 8);
                temp = GetThridDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Green);
                data[5] = (Byte)(temp);
                data[6] = (Byte)(temp >> 8);
                temp = GetThridDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Blue);
                data[7] = (Byte)(temp);
                data[8] = (Byte)(temp >> 8);
                temp = GetThridDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.VRed);
                data[9] = (Byte)(temp);
                data[10] = (Byte)(temp >> 8);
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
            return data;
        }

        /// <summary>
        /// This produces the same bytes as ToBytesThirdReg, header included, and always returns
        /// true.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;//Master
            data[2] = 0xFF;//byteMask
            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp;
                temp = GetThridDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Red);
                data[3] = (Byte)(temp);
                data[4] = (Byte)(temp >> 8);
                temp = GetThridDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Green);
                data[5] = (Byte)(temp);
                data[6] = (Byte)(temp >> 8);
                temp = GetThridDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Blue);
                data[7] = (Byte)(temp);
                data[8] = (Byte)(temp >> 8);
                temp = GetThridDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.VRed);
                data[9] = (Byte)(temp);
                data[10] = (Byte)(temp >> 8);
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
        /// This parses a third register frame after the usual length and chip type checks, then
        /// splits each word into the per-colour fields and sets the shared threshold.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG) return false;
            int chipType = 0;
            chipType = (int)data[0];
            if (!ChipTypeHelper.IsDefined(chipType)) return false;
            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType) return false;
            UInt16 red = 0;
            UInt16 green = 0;
            UInt16 blue = 0;
            UInt16 vred = 0;
            red = (UInt16)((data[4] << 8) + data[3]);
            green = (UInt16)((data[6] << 8) + data[5]);
            blue = (UInt16)((data[8] << 8) + data[7]);
            vred = (UInt16)((data[10] << 8) + data[9]);
            _chipExtend.RedRegValueConfigThird = red;
            _chipExtend.GreenRegValueConfigThird = green;
            _chipExtend.BlueRegValueConfigThird = blue;
            _chipExtend.VRedRegValueConfigThird = vred;
            // The bit layout read here: bits 0 to 3 hold the first improvement value, bits 4 to 6
            // the second sweep value, bits 7 and 8 the open detect value, and bits 11 and 12 the
            // second improvement value.
            _chipExtend.RedProperty.FirstSweepEliminateTwo = (byte)((red >> 4) & 0x07);
            _chipExtend.GreenProperty.FirstSweepEliminateTwo = (byte)((green >> 4) & 0x07);
            _chipExtend.BlueProperty.FirstSweepEliminateTwo = (byte)((blue >> 4) & 0x07);
            _chipExtend.VRedProperty.FirstSweepEliminateTwo = (byte)((vred >> 4) & 0x07);
            _chipExtend.RedProperty.LowAshImprovementFirst = (byte)(red & 0x0F);
            _chipExtend.GreenProperty.LowAshImprovementFirst = (byte)(green & 0x0F);
            _chipExtend.BlueProperty.LowAshImprovementFirst = (byte)(blue & 0x0F);
            _chipExtend.VRedProperty.LowAshImprovementFirst = (byte)(vred & 0x0F);
            _chipExtend.RedProperty.LowAshImprovementTwo = (byte)((red >> 11) & 0x03);
            _chipExtend.GreenProperty.LowAshImprovementTwo = (byte)((green >> 11) & 0x03);
            _chipExtend.BlueProperty.LowAshImprovementTwo = (byte)((blue >> 11) & 0x03);
            _chipExtend.VRedProperty.LowAshImprovementTwo = (byte)((vred >> 11) & 0x03);
            _chipExtend.RedProperty.OpenDetectPower = (byte)((red >> 7) & 0x03);
            _chipExtend.GreenProperty.OpenDetectPower = (byte)((green >> 7) & 0x03);
            _chipExtend.BlueProperty.OpenDetectPower = (byte)((blue >> 7) & 0x03);
            _chipExtend.VRedProperty.OpenDetectPower = (byte)((vred >> 7) & 0x03);

            // Every colour word carries the same threshold code in bits 9 and 10, and only the red
            // word is read back. The field is two bits wide, so the default branch is never taken.
            byte thresholdTmp = (byte)((red >> 9) & 0x03);
            switch (thresholdTmp)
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
        /// No separate threshold frame is produced for this chip. The threshold travels in bits 9
        /// and 10 of the third register words instead.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// This builds the nine-byte special frame with words for red, green and blue only. The red
        /// word holds the mode flags, ee, the rate and the gray code, and the green word holds the
        /// energy and current gain settings.
        /// </summary>
        public override byte[] ToBytesSpecialReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;//Master
            data[2] = 0xFF;//byteMask
            // In normal mode the blue word comes out as zero, because GetSpecialDataFormExtend
            // sets nothing for blue.
            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp;
                temp = GetSpecialDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Red);
                data[3] = (Byte)(temp);
                data[4] = (Byte)(temp >> 8);
                temp = GetSpecialDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Green);
                data[5] = (Byte)(temp);
                data[6] = (Byte)(temp >> 8);
                temp = GetSpecialDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Blue);
                data[7] = (Byte)(temp);
                data[8] = (Byte)(temp >> 8);
            }
            else
            {
                // In advanced mode bit 4 of every stored special word is forced to match
                // EnableGCLKMutiplier. This write changes the stored words, so it remains after
                // this call.
                if (_chipExtend.EnableGCLKMutiplier)
                {
                    _chipExtend.RedRegValueConfigSpecial = (ushort)(_chipExtend.RedRegValueConfigSpecial | 0x10);
                    _chipExtend.GreenRegValueConfigSpecial = (ushort)(_chipExtend.GreenRegValueConfigSpecial | 0x10);
                    _chipExtend.BlueRegValueConfigSpecial = (ushort)(_chipExtend.BlueRegValueConfigSpecial | 0x10);
                }
                else
                {
                    _chipExtend.RedRegValueConfigSpecial = (ushort)(_chipExtend.RedRegValueConfigSpecial & 0xFFEF);
                    _chipExtend.GreenRegValueConfigSpecial = (ushort)(_chipExtend.GreenRegValueConfigSpecial & 0xFFEF);
                    _chipExtend.BlueRegValueConfigSpecial = (ushort)(_chipExtend.BlueRegValueConfigSpecial & 0xFFEF);
                }
                data[3] = (byte)_chipExtend.RedRegValueConfigSpecial;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigSpecial;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigSpecial;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);
            }
            return data;
        }

        /// <summary>
        /// This builds the same frame layout as ToBytesSpecialReg. In advanced mode, however, it
        /// rewrites bits 5 to 14 of the stored red word from ee and MutiRate, and it leaves bit 4
        /// as stored.
        /// </summary>
        public override bool GetMaskSpecialReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;//Master
            data[2] = 0xFF;//byteMask
            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp;
                temp = GetSpecialDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Red);
                data[3] = (Byte)(temp);
                data[4] = (Byte)(temp >> 8);
                temp = GetSpecialDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Green);
                data[5] = (Byte)(temp);
                data[6] = (Byte)(temp >> 8);
                temp = GetSpecialDataFormExtend(_chipExtend, ChipMBI5354RegistorConfig.ColorType.Blue);
                data[7] = (Byte)(temp);
                data[8] = (Byte)(temp >> 8);
            }
            else
            {
                // Here ee minus one is kept to five bits, and FromBytesSpecialReg reverses this by
                // adding one to bits 5 to 9.
                UInt16 tmp = (UInt16)(ee - 1);
                // Masking with 0xFC1F clears bits 5 to 9 before the new value is ORed in. The next
                // line clears bits 10 and 11 with 0xF3FF in the same way, so any earlier contents
                // of those bits are replaced.
                _chipExtend.RedRegValueConfigSpecial = (ushort)(_chipExtend.RedRegValueConfigSpecial & 0xFC1F | (tmp & 0x1F) << 5);
                _chipExtend.RedRegValueConfigSpecial = (ushort)(_chipExtend.RedRegValueConfigSpecial & 0xF3FF | (MutiRate & 0x03) << 10);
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
        /// This parses the special frame after the usual checks on length and chip type. The length
        /// here is DATA_LEN_SPECIAL_REG rather than the longer length of the other registers.
        /// </summary>
        public override bool FromBytesSpecialReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG) return false;
            int chipType = 0;
            chipType = (int)data[0];
            if (!ChipTypeHelper.IsDefined(chipType)) return false;
            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType) return false;
            UInt16 red = 0;
            UInt16 green = 0;
            UInt16 blue = 0;
            red = (UInt16)((data[4] << 8) + data[3]);
            green = (UInt16)((data[6] << 8) + data[5]);
            blue = (UInt16)((data[8] << 8) + data[7]);
            _chipExtend.RedRegValueConfigSpecial = red;
            _chipExtend.GreenRegValueConfigSpecial = green;
            _chipExtend.BlueRegValueConfigSpecial = blue;
            // Bit 3 of the red word's low byte turns on EnableLowImprovement, matching the 0x08
            // that the builder sets.
            _chipExtend.EnableLowImprovement = (((byte)data[3] & 0x08) == 0x08) ? true : false;
            _chipExtend.EnableGCLKMutiplier = (((byte)(red >> 4) & 0x01) == 0x01) ? true : false;
            // Uniformity counts as on only when bits 0 to 2 read exactly 110. For example, a low
            // byte ending in 111 leaves it off.
            _chipExtend.EnableLowAshUniformity = (((byte)data[3] & 0x07) == 0x06) ? true : false;
            // MutiRate is set through the property, so PartNumPerRef also becomes 1, 2, 4 or 8.
            MutiRate = (byte)((byte)(red >> 10) & 0x03);

            int e = 0;
            e = (red >> 5) & 0x1F;
            // If the five-bit value plus one is not a defined ScanType, the method returns false.
            // By then the raw words, three flags and MutiRate have already been updated, while ee,
            // GraySelect and the green fields keep their old values.
            if (!System.Enum.IsDefined(typeof(ScanType), (((e + 1)))))
            {
                return false;
            }
            else
            {
                ee = (ScanType)System.Enum.Parse(typeof(ScanType), ((e + 1)).ToString());
            }
             // This reverses the gray coding: 3 gives 13 and 0 gives 16. Only two bits are read,
             // so the default branch is never taken.
             switch ((byte)((byte)(red >> 12) & 0x03))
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

            // The green word is read as follows: bit 0 gives energy conserve, bit 5 gives failure
            // elimination, bits 6 to 8 give the gain adjust value and bits 9 and 10 give the gain
            // constant.
            _chipExtend.EnableEnergyConserve = (((byte)data[5] & 0x01) == 0x01) ? true : false;
            _chipExtend.FailureLEDElimination = (((byte)(green >> 5) & 0x01) == 0x01) ? true : false;
            _chipExtend.GlobalCurrentGainAdjust = (byte)((green >> 6) & 0x7);
            _chipExtend.GlobalCurrentGainConst = (byte)((green >> 9) & 0x3);
            return true;
        }


        #endregion
        #region ----private方法----
        /// <summary>
        /// This starts from the stored first-register word, with bits 10 and 11 cleared by 0xF3FF,
        /// and sets them again from the colour's two flags. All other bits pass through unchanged.
        /// </summary>
        private UInt16 GetDataFromExtend(Chip5354RGBVExtendPropey extend, ChipMBI5354RegistorConfig.ColorType colorType)
        {
            UInt16 temp = 0;
            if (colorType == ChipMBI5354RegistorConfig.ColorType.Red)
            {
                temp = (UInt16)(extend.RedRegValueConfigFirst & 0xF3FF);
                if (extend.RedProperty.LowAshImprovementThrid)
                {
                    temp |= 0x0400;
                }
                if (extend.RedProperty.LowAshdimLineConpensentionY)
                {
                    temp |= 0x0800;
                }
            }
            else if (colorType == ChipMBI5354RegistorConfig.ColorType.VRed)
            {
                temp = (UInt16)(extend.VRedRegValueConfigFirst & 0xF3FF);
                if (extend.VRedProperty.LowAshImprovementThrid)
                {
                    temp |= 0x0400;
                }
                if (extend.VRedProperty.LowAshdimLineConpensentionY)
                {
                    temp |= 0x0800;
                }
                // Bit 0 of the VRed word is only ever ORed in here and never cleared, so a stored
                // word that already has bit 0 set keeps it.
                if (extend.IsAdvancedMode)
                {
                    temp |= 0x01;
                }
            }
            else if (colorType == ChipMBI5354RegistorConfig.ColorType.Green)
            {
                temp = (UInt16)(extend.GreenRegValueConfigFirst & 0xF3FF);
                if (extend.GreenProperty.LowAshImprovementThrid)
                {
                    temp |= 0x0400;
                }
                if (extend.GreenProperty.LowAshdimLineConpensentionY)
                {
                    temp |= 0x0800;
                }
            }
            else if (colorType == ChipMBI5354RegistorConfig.ColorType.Blue)
            {
                temp = (UInt16)(extend.BlueRegValueConfigFirst & 0xF3FF);
                if (extend.BlueProperty.LowAshImprovementThrid)
                {
                    temp |= 0x0400;
                }
                if (extend.BlueProperty.LowAshdimLineConpensentionY)
                {
                    temp |= 0x0800;
                }
            }
            return temp;
        }
       
        /// <summary>
        /// This packs a second register word. For example, a ghost level of 3, a first sweep value
        /// of 5 and the enhanced flag on give 0x0300, 0x000A and 0x0020, for 0x032A in total. The
        /// ghost level is not masked here, so only 0 to 15 survives the four-bit read in
        /// FromBytesSecondReg.
        /// </summary>
        private UInt16 GetSecondDataFormExtend(Chip5354RGBVExtendPropey extend, ChipMBI5354RegistorConfig.ColorType colorType)
        {
            UInt16 temp = 0;
            if (colorType == ChipMBI5354RegistorConfig.ColorType.Red)
            {
                temp = (UInt16)(extend.RedProperty.DeGhostLevel << 8);
                temp = (UInt16)(temp | (extend.RedProperty.FirstSweepEliminateFirst << 1));
                if (extend.RedProperty.EnhancedMode)
                {
                    temp |= 0x20;
                }
            }
            else if (colorType == ChipMBI5354RegistorConfig.ColorType.Green)
            {
                temp = (UInt16)(temp | (extend.GreenProperty.DeGhostLevel << 8));
                temp = (UInt16)(temp | (extend.GreenProperty.FirstSweepEliminateFirst << 1));
                if (extend.GreenProperty.EnhancedMode)
                {
                    temp |= 0x20;
                }
            }
            else if (colorType == ChipMBI5354RegistorConfig.ColorType.Blue)
            {
                temp = (UInt16)(temp | (extend.BlueProperty.DeGhostLevel << 8));
                temp = (UInt16)(temp | (extend.BlueProperty.FirstSweepEliminateFirst << 1));
                if (extend.BlueProperty.EnhancedMode)
                {
                    temp |= 0x20;
                }
            }
            else if (colorType == ChipMBI5354RegistorConfig.ColorType.VRed)
            {
                temp = (UInt16)(temp | (extend.VRedProperty.DeGhostLevel << 8));
                temp = (UInt16)(temp | (extend.VRedProperty.FirstSweepEliminateFirst << 1));
                if (extend.VRedProperty.EnhancedMode)
                {
                    temp |= 0x20;
                }
            }
            return temp;
        }

        /// <summary>
        /// This packs a third register word from masked fields plus the threshold. For example, a
        /// second sweep value of 2, a first improvement value of 5, a second improvement value of
        /// 1, an open detect value of 3 and Grade3 give 0x0DA5.
        /// </summary>
        private UInt16 GetThridDataFormExtend(Chip5354RGBVExtendPropey extend, ChipMBI5354RegistorConfig.ColorType colorType)
        {
            UInt16 temp = 0;
            if (colorType == ChipMBI5354RegistorConfig.ColorType.Red)
            {
                temp = (UInt16)((extend.RedProperty.FirstSweepEliminateTwo & 0x07) << 4);
                temp = (UInt16)(temp | (extend.RedProperty.LowAshImprovementFirst & 0x0F));
                temp = (UInt16)(temp | ((extend.RedProperty.LowAshImprovementTwo & 0x03) << 11));
                temp = (UInt16)(temp | ((extend.RedProperty.OpenDetectPower & 0x03) << 7));
            }
            else if (colorType == ChipMBI5354RegistorConfig.ColorType.Green)
            {
                temp = (UInt16)(temp | ((extend.GreenProperty.FirstSweepEliminateTwo & 0x07) << 4));
                temp = (UInt16)(temp | (extend.GreenProperty.LowAshImprovementFirst & 0x0F));
                temp = (UInt16)(temp | ((extend.GreenProperty.LowAshImprovementTwo & 0x03) << 11));
                temp = (UInt16)(temp | ((extend.GreenProperty.OpenDetectPower & 0x03) << 7));
            }
            else if (colorType == ChipMBI5354RegistorConfig.ColorType.Blue)
            {
                temp = (UInt16)(temp | ((extend.BlueProperty.FirstSweepEliminateTwo & 0x07) << 4));
                temp = (UInt16)(temp | (extend.BlueProperty.LowAshImprovementFirst & 0x0F));
                temp = (UInt16)(temp | ((extend.BlueProperty.LowAshImprovementTwo & 0x03) << 11));
                temp = (UInt16)(temp | ((extend.BlueProperty.OpenDetectPower & 0x03) << 7));
            }
            else
            {
                temp = (UInt16)(temp | ((extend.VRedProperty.FirstSweepEliminateTwo & 0x07) << 4));
                temp = (UInt16)(temp | (extend.VRedProperty.LowAshImprovementFirst & 0x0F));
                temp = (UInt16)(temp | ((extend.VRedProperty.LowAshImprovementTwo & 0x03) << 11));
                temp = (UInt16)(temp | ((extend.VRedProperty.OpenDetectPower & 0x03) << 7));
            }
            byte tmp = 0;
            // None is written as 0, the same as Grade1, so FromBytesThirdReg reads it back as
            // Grade1.
            switch (_threshold)
            {
                case ThresholdType.None:
                case ThresholdType.Grade1:
                    tmp = 0;
                    break;
                case ThresholdType.Grade2:
                    tmp = 1;
                    break;
                case ThresholdType.Grade3:
                    tmp = 2;
                    break;
                case ThresholdType.Grade4:
                    tmp = 3;
                    break;
                default:tmp = 0;
                    break;
            }
            temp = (UInt16)(temp | ((tmp & 0x03) << 9));
            return temp;
        }

        /// <summary>
        /// This packs a special register word. Only red and green get content; blue and VRed return
        /// 0.
        /// </summary>
        private UInt16 GetSpecialDataFormExtend(Chip5354RGBVExtendPropey extend, ChipMBI5354RegistorConfig.ColorType colorType)
        {
            UInt16 temp = 0;
            if (colorType == ChipMBI5354RegistorConfig.ColorType.Red)
            {
                if (extend.EnableLowImprovement)
                {
                    temp = 0x08;
                }
                if (extend.EnableLowAshUniformity)
                {
                    temp |= 6;
                }
                if (extend.EnableGCLKMutiplier)
                {
                    temp |= 0x10;
                }
                // Unlike GetMaskSpecialReg, this shift does not mask ee minus one to five bits
                // before placing it at bit 5.
                UInt16 t = (UInt16)(ee - 1);
                temp = (UInt16)(temp | t<<5);
                temp = (UInt16)(temp | ((MutiRate & 0x03) << 10));
                byte gray = 0;
                // Gray codes run in reverse order to GraySelect. For example, 14 gives 2, so
                // 0x2000 is ORed into the red word.
                switch (GraySelect)
                {
                    case 13:
                        gray = 0x03;
                        break;
                    case 14:
                        gray = 0x02;
                        break;
                    case 15:
                        gray = 0x01;
                        break;
                    case 16:
                        gray = 0x00;
                        break;
                    default:
                        gray = 0x03;
                        break;
                }
                temp = (UInt16)(temp | (gray << 12));
            }
            else if (colorType == ChipMBI5354RegistorConfig.ColorType.Green)
            {
                // For green, bits 0 and 5 hold the two flags, while the gain adjust value goes to
                // bit 6 and the gain constant to bit 9, both without masks.
                if (extend.EnableEnergyConserve)
                {
                    temp |= 0x01;
                }
                if (extend.FailureLEDElimination)
                {
                    temp = (UInt16)(temp | 0x20);
                }
                temp = (UInt16)(temp | extend.GlobalCurrentGainAdjust << 6);
                temp = (UInt16)(temp | extend.GlobalCurrentGainConst << 9);
            }
            return temp;
        }

        /// <summary>
        /// Casting to byte keeps only the low eight bits, which still contain bit 5 (0x20), the
        /// enhanced flag in second register words.
        /// </summary>
        private bool GetEnhanceMode(UInt16 data)
        {
            if (((byte)data & 0x20) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Bit 10 (0x0400) of a first register word is the bit that GetDataFromExtend sets from
        /// LowAshImprovementThrid.
        /// </summary>
        private bool GetLowAshThridExtend(UInt16 data)
        {
            if ((data & 0x0400) != 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 降低屏幕黑线开关
        /// </summary>
        private bool GetLowAshdimLineYExtend(UInt16 data)
        {
            // Bit 11 (0x0800) of a first register word is the bit that GetDataFromExtend sets from
            // LowAshdimLineConpensentionY.
            if ((data & 0x0800) != 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// This restores the chip type that every frame writes in byte 0 and that every parser
        /// compares against.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5354;
        }
    }
}
