/*
 * Builds and parses the register frames for one LED driver chip type: a first, second, third and
 * special register, each with a matching mask frame. Every frame begins with the chip type byte
 * and two header bytes, followed by 16-bit words with the low byte first, one word per color. Red,
 * green, blue and VRed each have a word, except in the special frame, which has no VRed word.
 * IsAdvancedMode on the shared extension object decides where the words come from: when it is off,
 * the private Get…FromExtend helpers assemble them bit by bit from per-color properties, and when
 * it is on, stored raw register words are copied out unchanged. The FromBytes methods do the
 * reverse: they store the raw words and decode them back into those properties, ds, the gains,
 * GraySelect and MutiRate.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Extends its base configuration by turning on the second, third and special registers and
    /// overriding every frame builder and parser. The base supplies ds, the gain properties,
    /// _configChipType, the length constants and the register flags.
    /// </summary>
    public class ChipMBI5353RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// The getter returns the owned instance itself, so changes made through it appear in the
        /// next frame built. The setter never replaces that instance; it calls CopyTo on the given
        /// value, with the owned instance as the target.
        /// </summary>
        public Chip5353RGBVExtendPropey ChipExtend { get { return _chipExtend; } set { value.CopyTo(_chipExtend); } }
        /// <summary>
        /// In the special register, only 13, 14, 15 and 16 have their own 2-bit code. Any other
        /// value, including the initial 0, is written with the same code as 13, and a parsed frame
        /// always yields one of the four.
        /// </summary>
        public byte GraySelect { get { return _graySelect; } set { _graySelect = value; } }

        #region 
        /// <summary>
        /// 1芯片个数
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set
            {
                // Setting the count also recomputes _mutiRate through PartNumToMutiRate, so the
                // two fields stay in step; for example, 3 parts gives rate 2.
                _partNumPerRef = value; 
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }
        /// <summary>
        /// This is the reverse direction of PartNumPerRef: setting the rate rewrites _partNumPerRef
        /// as rate + 1, so rate 2 gives 3 parts. FromBytesSpecialReg updates the part count this
        /// way when it decodes bits 10–11.
        /// </summary>
        protected byte MutiRate
        {
            get { return _mutiRate; }
            set
            {
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }
        /// <summary>
        /// Picks which per-color property set a helper reads and which color tag it writes. VRed is
        /// the fourth word in the first, second and third frames and has no word in the special
        /// frame.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3,
        }
        #endregion

        /// <summary>
        /// Created once and kept for the object's whole life. It holds both the per-color
        /// properties used in non-advanced mode and the raw register words copied out in advanced
        /// mode.
        /// </summary>
        private Chip5353RGBVExtendPropey _chipExtend = new Chip5353RGBVExtendPropey();
        /// <summary>
        /// Backing store for GraySelect. It starts at 0, which the special register encodes the
        /// same way as 13.
        /// </summary>
        public byte _graySelect = (byte)0;
        /// <summary>
        /// _partNumPerRef and _mutiRate are kept in step only by their properties; writing either
        /// field directly skips that sync.
        /// </summary>
        private int _partNumPerRef = 0;
        protected byte _mutiRate = 0;

        #region 构造函数
        /// <summary>
        /// The default constructor never sets PartNumPerRef, so both the part count and the rate
        /// stay 0 until a property sets them.
        /// </summary>
        public ChipMBI5353RegistorConfig()
        {
            _isUseSpecialRegistor = true;
            // Special frames are nine bytes: the chip type, two header bytes and three color
            // words.
            DATA_LEN_SPECIAL_REG = 9;

            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
        }
        /// <summary>
        /// The base receives the scan type, part count and ghost flag. The body then turns on the
        /// extra registers and sets PartNumPerRef through its property, so _mutiRate is derived (8
        /// parts gives rate 3). Finally it passes redExtend to the ChipExtend setter, which copies
        /// it into the owned extension object.
        /// </summary>
        public ChipMBI5353RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, Chip5353RGBVExtendPropey redExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;

            _isUseSpecialRegistor = true;
            PartNumPerRef = partNumPerRef;
            DATA_LEN_SPECIAL_REG = 9;
            GraySelect = graySelect;

            ChipExtend = redExtend;
        }
        #endregion

        #region  通用属性

        /// <summary>
        /// 个数速率转换
        /// </summary>
        /// <param name="partNumPerRef"></param> 
        /// <returns></returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Rounds the count up to a power of two and returns its exponent: 1 or less gives 0, 2
            // gives 1, 3–4 give 2 and 5–8 give 3. Counts above 8 match no branch and keep the
            // initial 0.
            byte mutiRate = (byte)0;
            if (partNumPerRef <= 1)
            {
                mutiRate = (byte)0;
            }
            else if (partNumPerRef <= 2)
            {
                mutiRate = (byte)1;
            }
            else if (partNumPerRef <= 4)
            {
                mutiRate = (byte)2;
            }
            else if (partNumPerRef <= 8)
            {
                mutiRate = (byte)3;
            }
            return mutiRate;
        }
        private int MutiRateToPartNum(byte mutiRate)
        {
            // Rates 0–7 map to rate + 1, so rate 3 gives 4 parts; any rate above 7 gives 1.
            int partNumPerRef = 1;
            if (mutiRate <= 7)
            {
                partNumPerRef = mutiRate + 1;
            }
            return partNumPerRef;
        }
        #endregion

        public override byte[] ToBytes()
        {
            // The first register frame is sized by the third register's length constant. Bytes
            // 3–10 hold four words, low byte first: red, green, blue, VRed.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!_chipExtend.IsAdvancedMode)
            {
                // In non-advanced mode, each gain is halved and placed in bits 2–8 of its word,
                // and bit 9 is set in all four words. Example: RedGain 0x2C halves to 0x16, shifts
                // to 0x58 and ORs with 0x0200 to give 0x0258, so byte 3 is 0x58 and byte 4 is
                // 0x02.
                data[1] = (byte)0xFC;
                data[2] = (byte)0x01;
                ushort redValue = 0x0200;
                //红
                byte red = (byte)(RedGain >> 1);
                byte green = (byte)(GreenGain >> 1);
                byte blue = (byte)(BlueGain >> 1);
                byte vred = (byte)(VRedGain >> 1);

                // The 0x01FC mask keeps the seven bits of the halved gain. The lowest gain bit was
                // already dropped by the right shift, so an odd gain loses its last bit.
                redValue = (ushort)((((ushort)((red << 2) & 0x01FC))) | redValue);
                data[3] = (byte)redValue;
                data[4] = (byte)(redValue >> 8);

                // Each later word keeps only bits 9–15 of the word before it (the 0x0200 set for
                // red) and fills bits 0–8 with its own gain.
                redValue = (ushort)((((ushort)((green << 2) & 0x01FC))) | (redValue & 0xFE00));
                data[5] = (byte)redValue;
                data[6] = (byte)(redValue >> 8);

                redValue = (ushort)((((ushort)((blue << 2) & 0x01FC))) | (redValue & 0xFE00));
                data[7] = (byte)redValue;
                data[8] = (byte)(redValue >> 8);

                redValue = (ushort)((((ushort)((vred << 2) & 0x01FC))) | (redValue & 0xFE00));
                data[9] = (byte)redValue;
                data[10] = (byte)(redValue >> 8);

                // FromBytes reads bit 0 of the VRed low byte as IsAdvancedMode, so clearing it
                // marks this frame as non-advanced.
                data[9] = (byte)(data[9] & 0xFE);//第9位为0
            }
            else
            {
                // In advanced mode, the header becomes 0xFF, 0xFF and the stored first-register
                // words are copied without any gain bits merged in.
                data[1] = (byte)0xFF;
                data[2] = (byte)0xFF;
                data[3] = (byte)_chipExtend.RedRegValueConfigFirst;
                data[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigFirst;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigFirst;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)_chipExtend.VRedRegValueConfigFirst;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);

                // Forcing bit 0 to 1 makes FromBytes report advanced mode for this frame, whatever
                // the stored VRed word held.
                data[9] = (byte)((data[9] & 0xFE) | 0x01);//第9位为1
            }
            return data;
        }
        public override bool FromBytes(byte[] data)
        {
            //0x33 0xFC 0x01 0x16 0x00 0xA8 0x01 0x00 0x02 0x02 0x00...
            if ((null == data) || (DATA_LEN_THIRD_REG != data.Length))
            {
                return false;
            }
            int chipTypeIndex = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeIndex))
            {
                return false;
            }
            ChipType chipType = ChipTypeHelper.Parse(chipTypeIndex.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }
            ushort redValue = 0;
            ushort greenValue = 0;
            ushort blueValue = 0;
            ushort vredValue = 0;
            // Words are little-endian: byte 3 is the low byte of the red word and byte 4 its high
            // byte, and so on up to VRed in bytes 9–10.
            redValue = (ushort)(((ushort)data[4] << 8) + data[3]);
            greenValue = (ushort)(((ushort)data[6] << 8) + data[5]);
            blueValue = (ushort)(((ushort)data[8] << 8) + data[7]);
            vredValue = (ushort)(((ushort)data[10] << 8) + data[9]);
            int dsIndex = 0;
            // Bits 5–9 of the red word hold the scan value minus one, so index 3 selects ScanType
            // value 4. A value with no ScanType member fails here, before any field is written.
            dsIndex = (int)(redValue >> 5) & 0x001F;
            if (!Enum.IsDefined(typeof(ScanType), dsIndex + 1))
            {
                return false;
            }
            ds = (ScanType)Enum.Parse(typeof(ScanType), (dsIndex + 1).ToString());
            // Past the scan check the parse cannot fail, so the raw words and the decoded fields
            // are always updated together.
            _chipExtend.RedRegValueConfigFirst = redValue;
            _chipExtend.GreenRegValueConfigFirst = greenValue;
            _chipExtend.BlueRegValueConfigFirst = blueValue;
            _chipExtend.VRedRegValueConfigFirst = vredValue;
            // Bit 11 of each word gives LowAshdimLineConpensentionY and bit 10 gives
            // LowAshImprovementThrid. These are the same bits GetDataFromExtend sets in the mask
            // frame.
            _chipExtend.RedProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(redValue);
            _chipExtend.GreenProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(greenValue);
            _chipExtend.BlueProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(blueValue);
            // VRed takes both flags from its own word.
            _chipExtend.VRedProperty.LowAshdimLineConpensentionY = GetLowAshdimLineYExtend(vredValue);//没有设置 
            _chipExtend.RedProperty.LowAshImprovementThrid = GetLowAshThridExtend(redValue);
            _chipExtend.GreenProperty.LowAshImprovementThrid = GetLowAshThridExtend(greenValue);
            _chipExtend.BlueProperty.LowAshImprovementThrid = GetLowAshThridExtend(blueValue);
            _chipExtend.VRedProperty.LowAshImprovementThrid = GetLowAshThridExtend(vredValue);//没有设置 
            // Bit 0 of the VRed word sets IsAdvancedMode. That flag then decides how every To… and
            // GetMask… method in this class builds its words.
            if ((byte)(vredValue & 1) == 1)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }
            //获取1.5 的高级Gain值
            //高级模式共享高级Gain值
            byte redGain = (byte)((redValue >> 2) & 0x007F);
            // Bits 2–8 hold seven gain bits, which are doubled back into the gain properties. A
            // frame written from RedGain 0x2C reads back as 0x2C, and one written from 0x2D also
            // reads back as 0x2C.
            byte greenGain = (byte)((greenValue >> 2) & 0x007F);
            byte blueGain = (byte)((blueValue >> 2) & 0x007F);
            byte VredGain = (byte)((vredValue >> 2) & 0x007F);
            RedGain = (byte)(redGain << 1);
            GreenGain = (byte)(greenGain << 1);
            BlueGain = (byte)(blueGain << 1);
            VRedGain = (byte)(VredGain << 1);
            return true;
        }
        /// <summary>
        /// Builds the first register's mask frame and always returns true.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            ushort regData = 0;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!_chipExtend.IsAdvancedMode)
            {
                // In non-advanced mode, the header is 0x00, 0xFE and each word comes from
                // GetDataFromExtend. Those words carry a color tag in bits 14–15 and the two
                // low-ash flags in bits 10–11, not the gains.
                data[1] = 0x00;
                data[2] = 0xFE;
                regData = GetDataFromExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(regData & 0xFF);
                data[4] = (byte)((regData >> 8) & 0xFF);

                regData = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(regData & 0xFF);
                data[6] = (byte)((regData >> 8) & 0xFF);

                regData = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(regData & 0xFF);
                data[8] = (byte)((regData >> 8) & 0xFF);

                regData = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(regData & 0xFF);
                data[10] = (byte)((regData >> 8) & 0xFF);

                // Clearing bit 0 keeps the VRed word consistent with the non-advanced first frame
                // built by ToBytes.
                data[9] = (byte)(data[9] & 0xFE);//第9位为0
            }
            else
            {
                data[1] = (byte)0xFF;
                data[2] = (byte)0xFF;

                // In advanced mode, bit 1 of the rate moves to bit 6 and is ORed into every low
                // byte. With 4 or 8 parts (rate 2 or 3) this sets 0x40; with 1 or 2 parts (rate 0
                // or 1) it stays clear.
                int mutiRate = PartNumToMutiRate(PartNumPerRef);
                byte lowAshDimCompensateBrightness = (byte)((mutiRate & 0x02) << 5);//低灰补偿亮线校正

                data[3] = (byte)(((byte)_chipExtend.RedRegValueConfigFirst) | lowAshDimCompensateBrightness);
                data[4] = (byte)(_chipExtend.RedRegValueConfigFirst >> 8);

                data[5] = (byte)(((byte)_chipExtend.GreenRegValueConfigFirst) | lowAshDimCompensateBrightness);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFirst >> 8);

                data[7] = (byte)(((byte)_chipExtend.BlueRegValueConfigFirst) | lowAshDimCompensateBrightness);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFirst >> 8);

                data[9] = (byte)(((byte)_chipExtend.VRedRegValueConfigFirst) | lowAshDimCompensateBrightness);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigFirst >> 8);

                // Bit 0 is forced to 1 after the OR, as in the advanced branch of ToBytes.
                data[9] = (byte)((data[9] & 0xFE) | 0x01);//第9位为1
            }
            return true;
        }

        /// <summary>
        /// The header bytes are 0xFF, 0xFF in both modes; only the source of the words changes.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = (byte)0xFF;
            data[2] = (byte)0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regData = 0;
                // Each word comes from GetSecondDataFormExtend: DeGhostLevel from bit 8 up,
                // FirstSweepEliminateFirst from bit 1 up and EnhancedMode in bit 5.
                regData = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)regData;
                data[4] = (byte)(regData >> 8);
                regData = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)regData;
                data[6] = (byte)(regData >> 8);
                regData = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)regData;
                data[8] = (byte)(regData >> 8);
                regData = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)regData;
                data[10] = (byte)(regData >> 8);
            }
            else
            {
                // In advanced mode, the stored second-register words are copied unchanged.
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
        /// Produces the same bytes as ToBytesSecondReg and always returns true.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = (byte)0xFF;
            data[2] = (byte)0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regData = 0;
                regData = GetSecondDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)regData;
                data[4] = (byte)(regData >> 8);
                regData = GetSecondDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)regData;
                data[6] = (byte)(regData >> 8);
                regData = GetSecondDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)regData;
                data[8] = (byte)(regData >> 8);
                regData = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)regData;
                data[10] = (byte)(regData >> 8);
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
        public override bool FromBytesSecondReg(byte[] data)
        {
            //0x33 0xFC 0x01 0x16 0x00 0xA8 0x01 0x00 0x02 0x02 0x00...
            if ((null == data) || (DATA_LEN_THIRD_REG != data.Length))
            {
                return false;
            }
            int chipTypeIndex = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeIndex))
            {
                return false;
            }
            ChipType chipType = ChipTypeHelper.Parse(chipTypeIndex.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }
            ushort redValue = 0;
            ushort greenValue = 0;
            ushort blueValue = 0;
            ushort vredValue = 0;
            redValue = (ushort)(((ushort)data[4] << 8) + data[3]);
            greenValue = (ushort)(((ushort)data[6] << 8) + data[5]);
            blueValue = (ushort)(((ushort)data[8] << 8) + data[7]);
            vredValue = (ushort)(((ushort)data[10] << 8) + data[9]);
            // The raw words are kept so that advanced-mode frames can later send them back
            // unchanged.
            _chipExtend.RedRegValueConfigSecond = redValue;
            _chipExtend.GreenRegValueConfigSecond = greenValue;
            _chipExtend.BlueRegValueConfigSecond = blueValue;
            _chipExtend.VRedRegValueConfigSecond = vredValue;

            //高位
            _chipExtend.RedProperty.DeGhostLevel = (byte)((redValue >> 8) & 0x0F);
            // DeGhostLevel is read from bits 8–11 and FirstSweepEliminateFirst from bits 1–4. So
            // only values 0–15 come back as written.
            _chipExtend.GreenProperty.DeGhostLevel = (byte)((greenValue >> 8) & 0x0F);
            _chipExtend.BlueProperty.DeGhostLevel = (byte)((blueValue >> 8) & 0x0F);
            _chipExtend.VRedProperty.DeGhostLevel = (byte)((vredValue >> 8) & 0x0F);
            //低位
            _chipExtend.RedProperty.FirstSweepEliminateFirst = (byte)((redValue >> 1) & 0x0F);
            _chipExtend.GreenProperty.FirstSweepEliminateFirst = (byte)((greenValue >> 1) & 0x0F);
            _chipExtend.BlueProperty.FirstSweepEliminateFirst = (byte)((blueValue >> 1) & 0x0F);
            _chipExtend.VRedProperty.FirstSweepEliminateFirst = (byte)((vredValue >> 1) & 0x0F);

            // EnhancedMode is bit 5 of each word, tested by GetEnhanceMode.
            _chipExtend.RedProperty.EnhancedMode = GetEnhanceMode(redValue);
            _chipExtend.GreenProperty.EnhancedMode = GetEnhanceMode(greenValue);
            _chipExtend.BlueProperty.EnhancedMode = GetEnhanceMode(blueValue);
            _chipExtend.VRedProperty.EnhancedMode = GetEnhanceMode(vredValue);
            return true;
        }

        public override byte[] ToBytesThirdReg()
        {
            // Same frame shape as the second register: chip type, 0xFF, 0xFF, then four words.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = (byte)0xFF;
            data[2] = (byte)0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regData = 0;
                // Each word packs the per-color third-register fields through
                // GetThridDataFormExtend. In advanced mode the stored third-register words are
                // used instead.
                regData = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)regData;
                data[4] = (byte)(regData >> 8);
                regData = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)regData;
                data[6] = (byte)(regData >> 8);
                regData = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)regData;
                data[8] = (byte)(regData >> 8);
                regData = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)regData;
                data[10] = (byte)(regData >> 8);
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
        /// Produces the same bytes as ToBytesThirdReg and always returns true.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = (byte)0xFF;
            data[2] = (byte)0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regData = 0;
                regData = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)regData;
                data[4] = (byte)(regData >> 8);
                regData = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)regData;
                data[6] = (byte)(regData >> 8);
                regData = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)regData;
                data[8] = (byte)(regData >> 8);
                regData = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)regData;
                data[10] = (byte)(regData >> 8);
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

        public override bool FromBytesThirdReg(byte[] data)
        {
            //0x33 0xFC 0x01 0x16 0x00 0xA8 0x01 0x00 0x02 0x02 0x00...
            if ((null == data) || (DATA_LEN_THIRD_REG != data.Length))
            {
                return false;
            }
            int chipTypeIndex = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeIndex))
            {
                return false;
            }
            ChipType chipType = ChipTypeHelper.Parse(chipTypeIndex.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }
            ushort redValue = 0;
            ushort greenValue = 0;
            ushort blueValue = 0;
            ushort vredValue = 0;
            redValue = (ushort)(((ushort)data[4] << 8) + data[3]);
            greenValue = (ushort)(((ushort)data[6] << 8) + data[5]);
            blueValue = (ushort)(((ushort)data[8] << 8) + data[7]);
            vredValue = (ushort)(((ushort)data[10] << 8) + data[9]);
            // Raw words are stored first; the fields below are then decoded from them.
            _chipExtend.RedRegValueConfigThird = redValue;
            _chipExtend.GreenRegValueConfigThird = greenValue;
            _chipExtend.BlueRegValueConfigThird = blueValue;
            _chipExtend.VRedRegValueConfigThird = vredValue;

            // FirstSweepEliminateTwo is read from bits 4–6, so it ranges 0–7.
            _chipExtend.RedProperty.FirstSweepEliminateTwo = (byte)((redValue >> 4) & 0x0007);
            _chipExtend.GreenProperty.FirstSweepEliminateTwo = (byte)((greenValue >> 4) & 0x0007);
            _chipExtend.BlueProperty.FirstSweepEliminateTwo = (byte)((blueValue >> 4) & 0x0007);
            _chipExtend.VRedProperty.FirstSweepEliminateTwo = (byte)((vredValue >> 4) & 0x0007);

            // LowAshImprovementFirst is read from bits 0–3.
            _chipExtend.RedProperty.LowAshImprovementFirst = (byte)((redValue & 0x000F));
            _chipExtend.GreenProperty.LowAshImprovementFirst = (byte)((greenValue & 0x000F));
            _chipExtend.BlueProperty.LowAshImprovementFirst = (byte)((blueValue & 0x000F));
            _chipExtend.VRedProperty.LowAshImprovementFirst = (byte)((vredValue & 0x000F));

            // LowAshImprovementTwo is read from bits 11–12. Bits 9–10 and 13–15 are not decoded
            // into any property and survive only in the raw word.
            _chipExtend.RedProperty.LowAshImprovementTwo = (byte)((redValue >> 11) & 0x0003);
            _chipExtend.GreenProperty.LowAshImprovementTwo = (byte)((greenValue >> 11) & 0x0003);
            _chipExtend.BlueProperty.LowAshImprovementTwo = (byte)((blueValue >> 11) & 0x0003);
            _chipExtend.VRedProperty.LowAshImprovementTwo = (byte)((vredValue >> 11) & 0x0003);

            // OpenDetectPower is read from bits 7–8. Example: word 0x10D3 gives 5, 3, 2 and 1 for
            // the four fields, in the order decoded here.
            _chipExtend.RedProperty.OpenDetectPower = (byte)((redValue >> 7) & 0x0003);
            _chipExtend.GreenProperty.OpenDetectPower = (byte)((greenValue >> 7) & 0x0003);
            _chipExtend.BlueProperty.OpenDetectPower = (byte)((blueValue >> 7) & 0x0003);
            _chipExtend.VRedProperty.OpenDetectPower = (byte)((vredValue >> 7) & 0x0003);
            return true;
        }

        /// <summary>
        /// No threshold frame exists for this configuration: data is null and the result is false,
        /// so callers have to check the return value before using data.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override byte[] ToBytesSpecialReg()
        {
            //"Ox33 0xFF 0xFF 0x20 0x20 0x20 0x03 0x3E 0x80  
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // The special frame holds only red, green and blue words, in bytes 3–8.
            data[0] = (byte)_configChipType;
            data[1] = (byte)0xFF;
            data[2] = (byte)0xFF;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort regData = 0;
                // In non-advanced mode, the red word carries the feature flags, scan index, rate
                // and gray code, and the green word carries the energy and current settings.
                regData = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)regData;
                data[4] = (byte)(regData >> 8);
                regData = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)regData;
                data[6] = (byte)(regData >> 8);
                // GetSpecialDataFormExtend has no branch for blue, so the blue word here is 0.
                regData = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)regData;
                data[8] = (byte)(regData >> 8);
            }
            else
            {
                // In advanced mode, the stored special words are copied as they are. Unlike in
                // GetMaskSpecialReg, no scan, rate or gray bits are merged in here.
                data[3] = (byte)_chipExtend.RedRegValueConfigSpecial;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigSpecial;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigSpecial;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);
            }
            return data;
        }
        public override bool GetMaskSpecialReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = (byte)0xFF;
            data[2] = (byte)0xFF;
            ushort regData = 0;
            if (!_chipExtend.IsAdvancedMode)
            {
                regData = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)regData;
                data[4] = (byte)(regData >> 8);
                regData = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)regData;
                data[6] = (byte)(regData >> 8);
                regData = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)regData;
                data[8] = (byte)(regData >> 8);
            }
            else
            {
                // ds is encoded as its numeric value minus one. GraySelect maps 13→3, 14→2, 15→1
                // and 16→0, and any other value is coded like 13.
                ushort dsInt = (ushort)((ushort)ds - 1);
                byte gray = (byte)0;
                switch (GraySelect)
                {
                    case 13:
                        gray = (byte)0x03;
                        break;
                    case 14:
                        gray = (byte)0x02;
                        break;
                    case 15:
                        gray = (byte)0x01;
                        break;
                    case 16:
                        gray = (byte)0x00;
                        break;
                    default:
                        gray = (byte)0x03;
                        break;
                }
                byte enableGclkMutiplier = 0;
                if (_chipExtend.EnableGCLKMutiplier)
                {
                    enableGclkMutiplier = 0x01;
                }
                // The combined word holds the GCLK flag in bit 4, the scan index in bits 5–9, the
                // rate in bits 10–11 and the gray code in bits 12–13. Example: ds value 16,
                // MutiRate 2, GraySelect 14 and GCLK on give 0x10 | 0x1E0 | 0x800 | 0x2000 =
                // 0x29F0.
                regData = (ushort)((regData & 0x0000) | (ushort)(dsInt << 5) | (ushort)((MutiRate & 0x0003) << 10) | enableGclkMutiplier << 4 | (gray << 12));
                //红色
                _chipExtend.RedRegValueConfigSpecial = (ushort)((_chipExtend.RedRegValueConfigSpecial & 0xC00F) | regData);
                // The red special word keeps its stored bits 0–3 and 14–15 (mask 0xC00F) and takes
                // bits 4–13 from the combined value. The merged word is written back into the
                // extension object, so calling this mask in advanced mode also changes what
                // ToBytesSpecialReg sends afterwards.
                data[3] = (byte)(_chipExtend.RedRegValueConfigSpecial);
                data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);
                //绿色
                data[5] = (byte)(_chipExtend.GreenRegValueConfigSpecial);
                // The green word is sent as stored, with nothing merged in.
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);

                // The blue word has only bits 5–9 replaced with the scan index (mask 0xFC1F keeps
                // the rest). The result is also written back into the extension object.
                _chipExtend.BlueRegValueConfigSpecial = (ushort)((_chipExtend.BlueRegValueConfigSpecial & 0xFC1F) | (ushort)(dsInt << 5));
                //蓝色
                data[7] = (byte)(_chipExtend.BlueRegValueConfigSpecial);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);
            }

            return true;
        }

        public override bool FromBytesSpecialReg(byte[] data)
        {
            // Same checks as FromBytes, but against the nine-byte special length.
            if ((null == data) || (DATA_LEN_SPECIAL_REG != data.Length))
            {
                return false;
            }
            int chipTypeIndex = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeIndex))
            {
                return false;
            }
            ChipType chipType = ChipTypeHelper.Parse(chipTypeIndex.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }
            ushort redValue = 0;
            ushort greenValue = 0;
            ushort blueValue = 0;
            redValue = (ushort)(((ushort)data[4] << 8) + data[3]);
            greenValue = (ushort)(((ushort)data[6] << 8) + data[5]);
            blueValue = (ushort)(((ushort)data[8] << 8) + data[7]);

            // The raw words, the three red flags and MutiRate are all stored before the scan check
            // below. So if that check returns false, they have already been updated.
            _chipExtend.RedRegValueConfigSpecial = redValue;
            _chipExtend.GreenRegValueConfigSpecial = greenValue;
            _chipExtend.BlueRegValueConfigSpecial = blueValue;

            // Bit 3 sets EnableLowImprovement and bit 4 sets EnableGCLKMutiplier.
            // EnableLowAshUniformity is true only when the low three bits are exactly 0x06, so
            // 0x07 reads as false.
            _chipExtend.EnableLowImprovement = ((((byte)redValue & 0x08) == 0x08) ? true : false);

            _chipExtend.EnableGCLKMutiplier = ((((byte)(redValue >> 4) & 0x01) == 0x01) ? true : false);

            _chipExtend.EnableLowAshUniformity = ((((byte)redValue & 0x7) == 0x06) ? true : false);

            // Through the MutiRate setter, bits 10–11 also set PartNumPerRef to rate + 1; 0x0800
            // gives rate 2 and 3 parts.
            MutiRate = (byte)((byte)(redValue >> 10) & 0x03);

            // Decoded as in FromBytes: bits 5–9 plus one must be a defined ScanType value.
            int dsInt = (int)((redValue >> 5) & 0x001F);
            if (!Enum.IsDefined(typeof(ScanType), dsInt + 1))
            {
                return false;
            }
            ds = (ScanType)Enum.Parse(typeof(ScanType), (dsInt + 1).ToString());

            // Bits 12–13 turn back into GraySelect with the reverse of the encoding used when
            // writing: 3→13, 2→14, 1→15, 0→16.
            byte gray = (byte)((redValue >> 12) & 0x0003);
            switch (gray)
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

            // In the green word, bit 0 is EnableEnergyConserve and bit 5 is FailureLEDElimination;
            // bits 6–8 are GlobalCurrentGainAdjust and bits 9–10 are GlobalCurrentGainConst.
            _chipExtend.EnableEnergyConserve = ((((byte)greenValue & 0x01) == 0x01) ? true : false);
            _chipExtend.FailureLEDElimination = ((((byte)(greenValue >> 5) & 0x01) == 0x01) ? true : false);
            _chipExtend.GlobalCurrentGainAdjust = (byte)(greenValue >> 6 & 0x0007);
            _chipExtend.GlobalCurrentGainConst = (byte)(greenValue >> 9 & 0x0003);
            return true;
        }

        #region 扩展函数

        /// <summary>
        /// Builds a first-register mask word. Bits 14–15 hold a color tag: 1 for red and VRed, 2
        /// for green, and 3 for blue or any other color. Bit 10 is LowAshImprovementThrid and bit
        /// 11 is LowAshdimLineConpensentionY. Example: green with both flags set gives 0x8C00.
        /// </summary>
        private ushort GetDataFromExtend(Chip5353RGBVExtendPropey extend, ColorType colorType)
        {
            ushort result = 0;
            if (colorType == ColorType.Red)
            {
                result = 0x4000;
                if (extend.RedProperty.LowAshImprovementThrid)
                {
                    result |= 0x0400;
                }
                if (extend.RedProperty.LowAshdimLineConpensentionY)
                {
                    result |= 0x0800;
                }
            }
            else if (colorType == ColorType.VRed)
            {
                result = 0x4000;
                if (extend.VRedProperty.LowAshImprovementThrid)
                {
                    result |= 0x0400;
                }
                if (extend.VRedProperty.LowAshdimLineConpensentionY)
                {
                    result |= 0x0800;
                }
                // Only the VRed word can carry IsAdvancedMode in bit 0, matching where FromBytes
                // looks for it.
                if (extend.IsAdvancedMode)
                {
                    result |= 0x01;
                }
            }
            else if (colorType == ColorType.Green)
            {
                result = 0x8000;
                if (extend.GreenProperty.LowAshImprovementThrid)
                {
                    result |= 0x0400;
                }
                if (extend.GreenProperty.LowAshdimLineConpensentionY)
                {
                    result |= 0x0800;
                }

            }
            else
            {
                result = 0xC000;
                if (extend.BlueProperty.LowAshImprovementThrid)
                {
                    result |= 0x0400;
                }
                if (extend.BlueProperty.LowAshdimLineConpensentionY)
                {
                    result |= 0x0800;
                }

            }
            return result;
        }
        /// <summary>
        /// Fields are shifted without masking: DeGhostLevel starts at bit 8,
        /// FirstSweepEliminateFirst at bit 1, and EnhancedMode sets bit 5. Example: level 3,
        /// first-sweep value 3 and enhanced on give 0x0300 | 0x06 | 0x20 = 0x0326, which
        /// FromBytesSecondReg decodes back to the same three values.
        /// </summary>
        private ushort GetSecondDataFormExtend(Chip5353RGBVExtendPropey extend, ColorType colorType)
        {
            ushort result = 0;
            if (colorType == ColorType.Red)
            {
                result = (ushort)(extend.RedProperty.DeGhostLevel << 8);
                result = (ushort)(result | (extend.RedProperty.FirstSweepEliminateFirst << 1));
                if (extend.RedProperty.EnhancedMode)
                {
                    result |= 0x000020;
                }
            }
            else if (colorType == ColorType.Green)
            {
                result = (ushort)(result | (extend.GreenProperty.DeGhostLevel << 8));
                result = (ushort)(result | (extend.GreenProperty.FirstSweepEliminateFirst << 1));
                if (extend.GreenProperty.EnhancedMode)
                {
                    result |= 0x000020;
                }

            }
            else if (colorType == ColorType.Blue)
            {
                result = (ushort)(result | (extend.BlueProperty.DeGhostLevel << 8));
                result = (ushort)(result | (extend.BlueProperty.FirstSweepEliminateFirst << 1));
                if (extend.BlueProperty.EnhancedMode)
                {
                    result |= 0x000020;
                }

            }
            else if (colorType == ColorType.VRed)
            {
                result = (ushort)(result | (extend.VRedProperty.DeGhostLevel << 8));
                result = (ushort)(result | (extend.VRedProperty.FirstSweepEliminateFirst << 1));
                if (extend.VRedProperty.EnhancedMode)
                {
                    result |= 0x000020;
                }
            }
            return result;
        }
        /// <summary>
        /// Each field is masked before shifting, so a too-large value cannot spill into a
        /// neighboring field. Example: FirstSweepEliminateTwo 5, LowAshImprovementFirst 3,
        /// LowAshImprovementTwo 2 and OpenDetectPower 1 give 0x50 | 0x03 | 0x1000 | 0x80 = 0x10D3.
        /// </summary>
        private ushort GetThridDataFormExtend(Chip5353RGBVExtendPropey extend, ColorType colorType)
        {
            ushort result = 0;
            if (colorType == ColorType.Red)
            {
                result = (ushort)((extend.RedProperty.FirstSweepEliminateTwo & 0x0007) << 4);
                result = (ushort)(result | (((extend.RedProperty.LowAshImprovementFirst)) & 0x0F));
                result = (ushort)(result | (extend.RedProperty.LowAshImprovementTwo & 0x03) << 11);
                result = (ushort)(result | ((extend.RedProperty.OpenDetectPower & 0x03) << 7));
            }
            else if (colorType == ColorType.Green)
            {
                result = (ushort)(result | ((extend.GreenProperty.FirstSweepEliminateTwo & 0x0007) << 4));
                result = (ushort)(result | (((extend.GreenProperty.LowAshImprovementFirst)) & 0x0F));
                result = (ushort)(result | ((extend.GreenProperty.LowAshImprovementTwo & 0x03) << 11));
                result = (ushort)(result | ((extend.GreenProperty.OpenDetectPower & 0x03) << 7));
            }
            else if (colorType == ColorType.Blue)
            {
                result = (ushort)(result | ((extend.BlueProperty.FirstSweepEliminateTwo & 0x0007) << 4));
                result = (ushort)(result | (((extend.BlueProperty.LowAshImprovementFirst)) & 0x0F));
                result = (ushort)(result | ((extend.BlueProperty.LowAshImprovementTwo & 0x03) << 11));
                result = (ushort)(result | ((extend.BlueProperty.OpenDetectPower & 0x03) << 7));
            }
            else
            {
                result = (ushort)(result | (((extend.VRedProperty.FirstSweepEliminateTwo & 0x0007)) << 4));
                result = (ushort)(result | (((extend.VRedProperty.LowAshImprovementFirst)) & 0x0F));
                result = (ushort)(result | ((extend.VRedProperty.LowAshImprovementTwo & 0x03) << 11));
                result = (ushort)(result | ((extend.VRedProperty.OpenDetectPower & 0x03) << 7));
            }
            return result;
        }

        /// <summary>
        /// Only red and green have a branch here; any other color returns 0.
        /// </summary>
        private ushort GetSpecialDataFormExtend(Chip5353RGBVExtendPropey extend, ColorType colorType)
        {
            ushort result = 0;
            if (colorType == ColorType.Red)
            {
                //低灰优化 低灰均匀性优化
                if (extend.EnableLowImprovement)
                {
                    // Low improvement sets bit 3 and uniformity ORs in bits 1–2. With both on, the
                    // low bits are 0x0E, whose low three bits (0x06) FromBytesSpecialReg reads as
                    // uniformity on.
                    result = 0x08;
                }
                if (extend.EnableLowAshUniformity)
                {
                    result |= 0x06;
                }
                //倍频功能
                if (extend.EnableGCLKMutiplier)
                {
                    result |= 0x010;
                }
                //扫描行数
                ushort dsInt = (ushort)((ushort)ds - 1);
                // The scan index is shifted to bit 5 without a mask, while the rate is masked to
                // bits 10–11.
                result = (ushort)(result | ((ushort)((dsInt << 5))));
                //时钟频率
                result = (ushort)(result | ((ushort)((MutiRate << 10) & 0x0C00)));
                //灰度选择
                byte gray = (byte)0;
                switch (GraySelect)
                {
                    case 13:
                        gray = (byte)0x03;
                        break;
                    case 14:
                        gray = (byte)0x02;
                        break;
                    case 15:
                        gray = (byte)0x01;
                        break;
                    case 16:
                        gray = (byte)0x00;
                        break;
                    default:
                        gray = (byte)0x03;
                        break;
                }
                result = (ushort)(result | (gray << 12));
            }
            else if (colorType == ColorType.Green)
            {
                // Energy conserve sets bit 0 and LED elimination sets bit 5.
                // GlobalCurrentGainAdjust goes to bit 6 upward unmasked, and
                // GlobalCurrentGainConst is masked to bits 9–10.
                if (extend.EnableEnergyConserve)
                {
                    result |= 0x01;
                }
                if (extend.FailureLEDElimination)
                {
                    result |= 0x20;
                }
                result = (ushort)(result | ((ushort)((ushort)(extend.GlobalCurrentGainAdjust << 6))));
                result = (ushort)(result | ((ushort)((ushort)(extend.GlobalCurrentGainConst << 9) & 0x0600)));


            }
            return result;
        }
        private bool GetEnhanceMode(ushort data)
        {
            // EnhancedMode is bit 5 (0x20) of a second-register word.
            if ((data & 0x20) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        private bool GetLowAshThridExtend(ushort data)
        {
            // LowAshImprovementThrid is bit 10 (0x0400) of a first-register word.
            if ((data & 0x0400) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private bool GetLowAshdimLineYExtend(ushort data)
        {
            // LowAshdimLineConpensentionY is bit 11 (0x0800) of a first-register word.
            if ((data & 0x0800) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Byte 0 of every frame comes from _configChipType, and every FromBytes method rejects
        /// frames whose byte 0 differs. So this value has to be set before frames are built or
        /// parsed.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5353;
        }
    }
}
