/*
 * Converts one chip's register settings to and from five byte blocks: first, second, third,
 * special and fifth. Each of the first four blocks is a chip-type byte, two header bytes, then
 * little-endian 16-bit words for red, green, blue and VRed. Each ToBytes* and GetMask* method
 * builds a block from the settings held in _chipExtend, the gain properties and the scan type.
 * Each FromBytes* method validates a block and writes the decoded fields back into that same
 * state. In normal mode the words are assembled bit by bit from individual settings; in advanced
 * mode the raw words captured by the last matching decode are replayed, with a few flag bits
 * refreshed. The encoders for the first four blocks force bit 0 of byte 9 to the advanced-mode
 * flag, and the first three decoders read it back.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ICN2053芯片寄存器配置。
    /// </summary>
    public class ChipICN2053RegistorConfig : ChipMBI5052RegistorConfig
    {

        /// <summary>
        /// Holds the per-channel settings that the encoders read and the decoders write; the field
        /// is created once here and is never reassigned anywhere in this class.
        /// </summary>
        private Chip2053ExtendPropety _chipExtend = new Chip2053ExtendPropety();
        /// <summary>
        /// 芯片扩展属性设置
        /// </summary>
        public Chip2053ExtendPropety ChipExtend
        {
            get { return _chipExtend; }
            // Passes the held instance to value.CopyTo as the target instead of storing value, so
            // references to ChipExtend stay tied to one object; a null value throws here.
            set { value.CopyTo(_chipExtend); }
        }

        public byte _graySelect = 0x00;
        /// <summary>
        /// 灰阶选择
        /// </summary>
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }

        /// <summary>
        /// Output periods per row-decode cycle, kept paired with _mutiRate; the default 8
        /// corresponds to the default rate code 3.
        /// </summary>
        private int _partNumPerRef = 8;
        /// <summary>
        /// 每个行译码输出周期数。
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
                // Recomputes the 2-bit rate from the count: 1 or less gives 0, 2 gives 1, 3 or 4
                // give 2, 5 to 8 give 3, and anything above 8 also gives 0, so setting 5 stores 5
                // here but rate 3.
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        /// <summary>
        /// 2-bit row-decode rate code, 0 to 3; its setter recomputes _partNumPerRef, and FromBytes
        /// goes through that setter so a decoded rate also fixes PartNumPerRef.
        /// </summary>
        protected byte _mutiRate = 0x03;
        protected byte MutiRate
        {
            get
            {
                return _mutiRate;
            }
            set
            {
                _mutiRate = value;
                // Maps the code back to a count: 0 to 1, 1 to 2, 2 to 4, 3 to 8, and any code
                // above 3 to 1, so counts that are not powers of two come back rounded up, e.g. 5
                // becomes 8.
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        /// <summary>
        /// 实际有效输出周期数转换为行译码分频比。
        /// </summary>
        /// <param name="partNumPerRef">行译码输出周期数</param>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Picks the smallest code whose count 2^code is at least the input for inputs 1 to 8;
            // an input above 8 fails every test and keeps the initial 0.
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

        private int MutiRateToPartNum(byte mutiRate)
        {
            // Returns 2^mutiRate for codes 0 to 3; the <= 0 test matches only 0 because byte is
            // unsigned, and codes above 3 keep the initial 1.
            int partNumPerRef = 1;
            if (mutiRate <= 0)
            {
                partNumPerRef = 1;
            }
            else if (mutiRate <= 1)
            {
                partNumPerRef = 2;
            }
            else if (mutiRate <= 2)
            {
                partNumPerRef = 4;
            }
            else if (mutiRate <= 3)
            {
                partNumPerRef = 8;
            }
            return partNumPerRef;
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public ChipICN2053RegistorConfig()
        {
            // Enables the special, second and third blocks and sets the special block length to
            // 11, which covers bytes 0 to 10 written by the special encoder; this constructor
            // leaves _isUseFiveRegistor as it is.
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="scanType">扫描类型。</param>
        /// <param name="graySelect">灰阶选择。</param>
        /// <param name="partNumPerRef">行译码输出周期数。</param>
        /// <param name="isClearGhost">消除鬼影使能开关。</param>
        /// <param name="rgbExtend">RGB扩展属性。</param>
        public ChipICN2053RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, Chip2053ExtendPropety rgbExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            // Along with the blocks the parameterless constructor enables, this one also turns on
            // the fifth block.
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseSpecialRegistor = true;
            _isUseFiveRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;
            // GraySelect stores the byte as given; ChipExtend then copies rgbExtend into the
            // existing _chipExtend, so rgbExtend must not be null.
            GraySelect = graySelect;
            ChipExtend = rgbExtend;
            // Assigns the field directly instead of using PartNumPerRef, so _mutiRate is not
            // recomputed here; GetDataFromExtend and GetMask derive the rate from PartNumPerRef
            // each time they run.
            _partNumPerRef = partNumPerRef;
        }

        /// <summary>
        /// 获取2053芯片配置属性
        /// </summary>
        /// <returns>芯片2053配置属性。</returns>
        public override byte[] ToBytes()
        {
            // Layout used by the first four blocks: byte 0 chip type, bytes 1-2 header, then red
            // (3-4), green (5-6), blue (7-8) and VRed (9-10), each low byte first; DATA_LEN must
            // be at least 11 or the writes below throw.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            // Normal mode assembles every word from individual settings through GetDataFromExtend.
            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp = 0;

                temp = GetDataFromExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                temp = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                temp = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                temp = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)temp;
                data[10] = (byte)(temp >> 8);
            }
            else
            {
                UInt16 temp = 0;

                UInt16 tempScanType = (UInt16)((UInt16)ds - 1);
                temp = (UInt16)(tempScanType << 8);

                byte tempUse = (byte)((MutiRate & 0x03) << 4);

                // Advanced mode replays the raw first-block words that FromBytes stored; the block
                // comes back byte for byte except for the low four bits of byte 9, which the flag
                // steps below rewrite.
                data[3] = (byte)_chipExtend.RedRegValueConfigFirst;
                data[4] = (byte)((_chipExtend.RedRegValueConfigFirst | tempUse) >> 8);

                data[5] = (byte)_chipExtend.GreenRegValueConfigFirst;
                data[6] = (byte)((_chipExtend.GreenRegValueConfigFirst | tempUse) >> 8);

                data[7] = (byte)_chipExtend.BlueRegValueConfigFirst;
                data[8] = (byte)((_chipExtend.BlueRegValueConfigFirst | tempUse) >> 8);

                data[9] = (byte)_chipExtend.VRedRegValueConfigFirst;
                data[10] = (byte)((_chipExtend.VRedRegValueConfigFirst | tempUse) >> 8);
            }

            // Bit 0 of the VRed low byte always ends up as the advanced-mode flag, overwriting
            // whatever the word put there; FromBytes reads the mode from this same bit.
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            // Bit 1 of the same byte carries EnhancedModeSwitch, which FromBytes decodes through
            // GetEnhancedModeSwitch.
            if (_chipExtend.EnhancedModeSwitch)
            {
                data[9] = (byte)((data[9] & 0xfd) | 0x02);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfd);
            }

            // Bits 2-3 take EnhancedMode, shifted without masking, so only values 0 to 3 stay
            // within those two bits, the range FromBytes produces; e.g. low byte 0xB0 with both
            // flags set and mode 2 becomes 0xB0 | 0x01 | 0x02 | 0x08 = 0xBB.
            data[9] = (byte)((data[9] & 0xf3) | (_chipExtend.EnhancedMode << 2));

            return data;
        }

        /// <summary>
        /// 从数据变换为ICN2053芯片所有配置。
        /// </summary>
        /// <param name="data">数据。</param>
        /// <returns>True：操作成功；False：操作失败。</returns>
        public override bool FromBytes(byte[] data)
        {
            // Null or wrong-length input is rejected before any state changes.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            // Byte 0 must be a chip type that ChipTypeHelper recognizes and must equal
            // _configChipType, so a block meant for another chip type is refused.
            int ictype = data[0];
            if (!ChipTypeHelper.IsDefined(ictype))
            {
                return false;
            }
            ChipType ct = ChipTypeHelper.Parse(ictype.ToString());
            if (ct != _configChipType)
            {
                return false;
            }
            UInt16 dataRed = 0x0000;
            UInt16 dataGreen = 0x0000;
            UInt16 dataBlue = 0x0000;
            UInt16 dataVRed = 0x0000;
            // Rebuilds each word with the higher-indexed byte on top, the inverse of the split the
            // encoders perform; e.g. bytes 0xB0 then 0x0F give 0x0FB0.
            dataRed = (UInt16)((data[4] << 8) + data[3]);
            dataGreen = (UInt16)((data[6] << 8) + data[5]);
            dataBlue = (UInt16)((data[8] << 8) + data[7]);
            dataVRed = (UInt16)((data[10] << 8) + data[9]);

            // The mode flag is written before the scan-type check below, so a false return from
            // that check still leaves IsAdvancedMode changed.
            if ((byte)(dataVRed & 0x01) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }

            int sType = 0;
            // Bits 8-12 of the red word hold the scan type minus one; for 0x0FB0 that is 15, so
            // ScanType must define 16 or the method returns false.
            sType = ((dataRed >> 8) & 0x001F);
            if (!Enum.IsDefined(typeof(ScanType), (sType + 1)))
            {
                return false;
            }
            // ds is the scan type that GetDataFromExtend writes back into bits 8-12 minus one.
            this.ds = (ScanType)Enum.Parse(typeof(ScanType), (sType + 1).ToString());

            _chipExtend.FailureLEDElimination = GetOpenDet(dataRed);
            // Bits 4-5 go through the MutiRate setter so PartNumPerRef follows; for 0x0FB0 the
            // code is 3 and PartNumPerRef becomes 8.
            this.MutiRate = (byte)((dataRed >> 4) & 0x03);
            // Bit 3 of each colour's own word gives that colour's aberration optimization flag.
            if ((dataRed & 0x0008) == 0)
            {
                _chipExtend.RAberrationOptimize = false;
            }
            else
            {
                _chipExtend.RAberrationOptimize = true;
            }
            if ((dataGreen & 0x0008) == 0)
            {
                _chipExtend.GAberrationOptimize = false;
            }
            else
            {
                _chipExtend.GAberrationOptimize = true;
            }
            if ((dataBlue & 0x0008) == 0)
            {
                _chipExtend.BAberrationOptimize = false;
            }
            else
            {
                _chipExtend.BAberrationOptimize = true;
            }

            // The value FailureLEDElimination keeps comes from bit 14 of the red word, the bit
            // GetDataFromExtend sets from this setting.
            if ((dataRed & 0x4000) == 0x4000)
            {
                _chipExtend.FailureLEDElimination = true;
            }
            else
            {
                _chipExtend.FailureLEDElimination = false;
            }
            // Bits 6-7 of the red word feed all three low-ash-pits settings; for 0x0FB0 that is
            // (0x0FB0 >> 6) & 3 = 2.
            _chipExtend.RLowAshPitsImprove = (byte)((dataRed >> 6) & 0x03);
            _chipExtend.GLowAshPitsImprove = (byte)((dataRed >> 6) & 0x03);
            _chipExtend.BLowAshPitsImprove = (byte)((dataRed >> 6) & 0x03);

            // The raw words are kept so that advanced-mode encoding can replay them unchanged.
            _chipExtend.RedRegValueConfigFirst = dataRed;
            _chipExtend.GreenRegValueConfigFirst = dataGreen;
            _chipExtend.BlueRegValueConfigFirst = dataBlue;
            _chipExtend.VRedRegValueConfigFirst = dataVRed;

            // Bit 1 of the VRed word is the switch and bits 2-3 the enhanced mode, the positions
            // ToBytes writes them to.
            _chipExtend.EnhancedModeSwitch = GetEnhancedModeSwitch(dataVRed);
            _chipExtend.EnhancedMode = (byte)((dataVRed & 0x0C) >> 2);

            return true;
        }

        private bool GetEnhancedModeSwitch(UInt16 dataVRed)
        {
            if ((dataVRed & 0x02) == 0x02)
            {
                return true;
            }
            else
            {
                return false;
            }

        }



        /// <summary>
        /// 下载同时获取2053芯片更改配置的寄存器掩码
        /// </summary>
        /// <returns>True：操作成功。</returns>
        public override bool GetMask(out byte[] data)
        {
            // Builds the same layout as ToBytes, returns it through data, and always reports
            // success; bytes 1-2 are 0xff here too.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp = 0;

                temp = GetDataFromExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                temp = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                temp = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                temp = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)temp;
                data[10] = (byte)(temp >> 8);
            }
            else
            {
                // Derives the rate from PartNumPerRef, where ToBytes reads MutiRate; the stored
                // raw words are replayed in the same way as in ToBytes.
                int tempMutiRate = PartNumToMutiRate(PartNumPerRef);
                byte tempUse = (byte)((tempMutiRate & 0x03) << 4);
                data[3] = (byte)_chipExtend.RedRegValueConfigFirst;
                data[4] = (byte)((_chipExtend.RedRegValueConfigFirst | tempUse) >> 8);

                data[5] = (byte)_chipExtend.GreenRegValueConfigFirst;
                data[6] = (byte)((_chipExtend.GreenRegValueConfigFirst | tempUse) >> 8);

                data[7] = (byte)_chipExtend.BlueRegValueConfigFirst;
                data[8] = (byte)((_chipExtend.BlueRegValueConfigFirst | tempUse) >> 8);

                data[9] = (byte)_chipExtend.VRedRegValueConfigFirst;
                data[10] = (byte)((_chipExtend.VRedRegValueConfigFirst | tempUse) >> 8);
            }

            // The flag bits of byte 9 follow the same three steps as in ToBytes.
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            if (_chipExtend.EnhancedModeSwitch)
            {
                data[9] = (byte)((data[9] & 0xfd) | 0x02);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfd);
            }

            data[9] = (byte)((data[9] & 0xf3) | (_chipExtend.EnhancedMode << 2));
            return true;
        }


        /// <summary>
        /// 2053芯片配置的第二寄存器配置
        /// </summary>
        /// <returns>第二寄存器配置数据。</returns>
        public override byte[] ToBytesSecondReg()
        {
            // Second block: each colour word holds its gain in bits 1-9, vanishing strength in
            // bits 10-14 and an inverted blacking-enhance bit in bit 0, while VRed holds only its
            // gain.
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;

            if (!_chipExtend.IsAdvancedMode)
            {

                // Normal mode writes header bytes 0xfe and 0x03, where advanced mode and
                // GetMaskSecondReg write 0xff twice.
                data[1] = 0xfe;
                data[2] = 0x03;

                UInt16 temp = 0x0000;
                // The gain properties hold gain steps, which GetGainRegistorData turns into the
                // register's bits 1-9.
                UInt16 tempRedChange = RedGain;
                UInt16 tempGreenChange = GreenGain;
                UInt16 tempBlueChange = BlueGain;
                UInt16 tempVRedChange = VRedGain;

                temp = GetGainRegistorData(tempRedChange);//此时temp为增益寄存器写入值
                // Masking with 0x03FE keeps gain bits 1-9 and clears bit 0 so the extend bits can
                // fill bit 0 and bits 10-14; e.g. step 0x20 encodes to 0x00C0, and with vanishing
                // strength 3 and blacking enhance off this gives 0x00C0 | 0x0C01 = 0x0CC1.
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Red));
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                temp = GetGainRegistorData(tempGreenChange);
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Green));
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                temp = GetGainRegistorData(tempBlueChange);
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Blue));
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                // VRed takes the encoded gain alone, and its bit 0 is then overwritten by the
                // advanced flag below.
                temp = GetGainRegistorData(tempVRedChange);
                data[9] = (byte)temp;
                data[10] = (byte)(temp >> 8);
            }
            else
            {
                data[1] = 0xff;
                data[2] = 0xff;

                // Advanced mode replays the words FromBytesSecondReg stored, without gains or
                // extend settings.
                data[3] = (byte)_chipExtend.RedRegValueConfigSecond;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);

                data[5] = (byte)_chipExtend.GreenRegValueConfigSecond;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);

                data[7] = (byte)_chipExtend.BlueRegValueConfigSecond;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);

                data[9] = (byte)_chipExtend.VRedRegValueConfigSecond;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }

            // Bit 0 of byte 9 carries the advanced flag, which FromBytesSecondReg reads back.
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return data;
        }

        /// <summary>
        /// 增加获取2053的改变写入寄存器的掩码
        /// </summary>
        /// <returns>True：操作成功。</returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            // Unlike ToBytesSecondReg, normal mode here keeps both header bytes at 0xFF and builds
            // the VRed word from the extend helper instead of from VRedGain.
            data[2] = 0xFF;
            data[1] = 0xFF;

            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 tempRedChange = RedGain;
                UInt16 tempGreenChange = GreenGain;
                UInt16 tempBlueChange = BlueGain;
                UInt16 tempVRedChange = VRedGain;

                UInt16 temp = 0x0000;
                temp = GetGainRegistorData(tempRedChange);//此时temp为增益寄存器写入值
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Red));
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                temp = GetGainRegistorData(tempGreenChange);
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Green));
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                temp = GetGainRegistorData(tempBlueChange);
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Blue));
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                // GetSecondDataFormExtend has no VRed branch and returns its starting 0x0001; in
                // normal mode the flag step below clears that bit, so the VRed word ends up zero.
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);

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

            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return true;
        }


        /// <summary>
        /// 获取ICN2053芯片第二区配置
        /// </summary>
        /// <returns>true：成功：false：失败</returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Length and chip type are checked the same way FromBytes checks them.
            if (data == null || data.Length != DATA_LEN_SECOND_REG) { return false; }
            int ictype = data[0];
            if (!ChipTypeHelper.IsDefined(ictype))
            {
                return false;
            }
            ChipType ct = ChipTypeHelper.Parse(ictype.ToString());
            if (ct != _configChipType)
            {
                return false;
            }
            UInt16 dataRed = 0x0000;
            UInt16 dataGreen = 0x0000;
            UInt16 dataBlue = 0x0000;
            UInt16 dataVRed = 0x0000;
            dataRed = (UInt16)((data[4] << 8) + data[3]);
            dataGreen = (UInt16)((data[6] << 8) + data[5]);
            dataBlue = (UInt16)((data[8] << 8) + data[7]);
            dataVRed = (UInt16)((data[10] << 8) + data[9]);

            if ((byte)(dataVRed & 0x01) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }
            // Bits 10-14 of each colour word hold its vanishing strength, 0 to 31.
            _chipExtend.RVanishingStrength = (byte)(dataRed >> 10 & 0x1f);
            _chipExtend.GVanishingStrength = (byte)(dataGreen >> 10 & 0x1f);
            _chipExtend.BVanishingStrength = (byte)(dataBlue >> 10 & 0x1f);
            // A clear bit 0 means blacking enhance is on, the inverse of how
            // GetSecondDataFormExtend writes it.
            _chipExtend.RBlackingEnhance = GetBlackingEnhanceFormData((byte)(dataRed & 0x01));
            _chipExtend.GBlackingEnhance = GetBlackingEnhanceFormData((byte)(dataGreen & 0x01));
            _chipExtend.BBlackingEnhance = GetBlackingEnhanceFormData((byte)(dataBlue & 0x01));

            // The 0x1FF mask keeps bits 0-8; the right shift below drops bit 0 so only gain bits
            // 1-8 remain, and bit 9 is tested on its own.
            UInt16 redVar = (UInt16)(dataRed & 0x1ff);
            UInt16 greenVar = (UInt16)(dataGreen & 0x1ff);
            UInt16 blueVar = (UInt16)(dataBlue & 0x1ff);
            UInt16 vredVar = (UInt16)(dataVRed & 0x1ff);

            int temp = 0;
            // Inverts GetGainRegistorData: with bit 9 clear the step is (bits 1-8) - 0x40, with it
            // set the step gets 0xC0 added; e.g. 0x02A0 gives (0xA0 >> 1) - 0x40 + 0xC0 = 0xD0.
            if ((dataRed & 0x0200) != 0x0200)
            {
                temp = (redVar >> 1) - 0x40;
            }
            else
            {
                temp = (redVar >> 1) - 0x40 + 0xC0;

            }
            // A field below 0x40 with bit 9 clear would give a negative step, so it is clamped to
            // 0 before the cast to UInt16.
            if (temp < 0)
            {
                temp = 0;
            }
            redVar = (UInt16)temp;

            if ((dataGreen & 0x0200) != 0x0200)
            {
                temp = (greenVar >> 1) - 0x40;
            }
            else
            {
                temp = (greenVar >> 1) - 0x40 + 0xC0;

            }
            if (temp < 0)
            {
                temp = 0;
            }
            greenVar = (UInt16)temp;

            if ((dataBlue & 0x0200) != 0x0200)
            {
                temp = (blueVar >> 1) - 0x40;
            }
            else
            {
                temp = (blueVar >> 1) - 0x40 + 0xC0;

            }
            if (temp < 0)
            {
                temp = 0;
            }
            blueVar = (UInt16)temp;

            if ((dataVRed & 0x0200) != 0x0200)
            {
                temp = (vredVar >> 1) - 0x40;
            }
            else
            {
                temp = (vredVar >> 1) - 0x40 + 0xC0;

            }
            if (temp < 0)
            {
                temp = 0;
            }
            vredVar = (UInt16)temp;

            // The decoded steps replace the gain settings; steps 0 to 0x17F survive a round trip
            // through GetGainRegistorData, since decoding reads only bits 1-9.
            RedGain = redVar;
            GreenGain = greenVar;
            BlueGain = blueVar;
            VRedGain = vredVar;

            // Raw second-block words are kept so that advanced-mode encoding can replay them.
            _chipExtend.RedRegValueConfigSecond = dataRed;
            _chipExtend.GreenRegValueConfigSecond = dataGreen;
            _chipExtend.BlueRegValueConfigSecond = dataBlue;
            _chipExtend.VRedRegValueConfigSecond = dataVRed;

            return true;
        }


        /// <summary>
        /// 2053芯片配置的第三寄存器配置
        /// </summary>
        /// <returns>第三寄存器配置数据。</returns>
        public override byte[] ToBytesThirdReg()
        {
            // Third block: bit 2 of each colour word is the de-ghost flag and bits 4-7 the colour
            // adjust value, both laid over a base word of 0x4007.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp = 0x0000;
                // Example: RColorAdjust 5 with RdeGhost off gives 0x4007 | 0x0050 = 0x4057, then
                // bit 2 cleared to 0x4053.
                temp = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                temp = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                temp = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                // GetThridDataFormExtend has no VRed branch, so VRed gets the base 0x4007, and in
                // normal mode the flag step turns its low byte into 0x06.
                temp = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)temp;
                data[10] = (byte)(temp >> 8);
            }
            else
            {
                // Advanced mode replays the words FromBytesThirdReg stored.
                data[3] = (byte)_chipExtend.RedRegValueConfigThird;
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);

                data[5] = (byte)_chipExtend.GreenRegValueConfigThird;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);

                data[7] = (byte)_chipExtend.BlueRegValueConfigThird;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);

                data[9] = (byte)_chipExtend.VRedRegValueConfigThird;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }

            // Bit 0 of byte 9 carries the advanced flag, which FromBytesThirdReg reads back.
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return data;
        }

        /// <summary>
        /// 增加获取2053的改变写入寄存器的掩码
        /// </summary>
        /// <returns>True：操作成功。</returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Produces the same bytes as ToBytesThirdReg and always returns true.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[2] = 0xFF;
            data[1] = 0xFF;

            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp = 0;
                temp = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                temp = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                temp = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                temp = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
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
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return true;
        }


        /// <summary>
        /// 获取ICN2053芯片第三区配置
        /// </summary>
        /// <returns>true：成功：false：失败</returns>
        public override bool FromBytesThirdReg(byte[] data)
        {
            // Length and chip type are checked the same way FromBytes checks them.
            if (data == null || data.Length != DATA_LEN_THIRD_REG) { return false; }
            int ictype = data[0];
            if (!ChipTypeHelper.IsDefined(ictype))
            {
                return false;
            }
            ChipType ct = ChipTypeHelper.Parse(ictype.ToString());
            if (ct != _configChipType)
            {
                return false;
            }
            UInt16 dataRed = 0x0000;
            UInt16 dataGreen = 0x0000;
            UInt16 dataBlue = 0x0000;
            UInt16 dataVRed = 0x0000;

            dataRed = (UInt16)((data[4] << 8) + data[3]);
            dataGreen = (UInt16)((data[6] << 8) + data[5]);
            dataBlue = (UInt16)((data[8] << 8) + data[7]);
            dataVRed = (UInt16)((data[10] << 8) + data[9]);

            if ((byte)(dataVRed & 0x01) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }
            // Bit 2 gives the de-ghost flag and bits 4-7 the colour adjust value, 0 to 15,
            // mirroring GetThridDataFormExtend; for 0x4053 that is de-ghost off and adjust 5.
            _chipExtend.RdeGhost = GetDeHost(dataRed);
            _chipExtend.GdeGhost = GetDeHost(dataGreen);
            _chipExtend.BdeGhost = GetDeHost(dataBlue);
            _chipExtend.RColorAdjust = (byte)((dataRed >> 4) & 0x0F);
            _chipExtend.GColorAdjust = (byte)((dataGreen >> 4) & 0x0F);
            _chipExtend.BColorAdjust = (byte)((dataBlue >> 4) & 0x0F);

            // Raw third-block words are kept so that advanced-mode encoding can replay them.
            _chipExtend.RedRegValueConfigThird = dataRed;
            _chipExtend.GreenRegValueConfigThird = dataGreen;
            _chipExtend.BlueRegValueConfigThird = dataBlue;
            _chipExtend.VRedRegValueConfigThird = dataVRed;

            return true;
        }


        /// <summary>
        /// Special block: bit 14 of each word is a colour-adjust enable and bits 4-6 the first-line
        /// slant setting, with the VRed word taking the red enable.
        /// </summary>
        public override byte[] ToBytesSpecialReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp = 0x0000;
                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)temp;
                data[10] = (byte)(temp >> 8);
            }
            else
            {
                // Advanced mode replays the words FromBytesSpecialReg stored.
                data[3] = (byte)_chipExtend.RedRegValueConfigSpecial;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);

                data[5] = (byte)_chipExtend.GreenRegValueConfigSpecial;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);

                data[7] = (byte)_chipExtend.BlueRegValueConfigSpecial;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);

                data[9] = (byte)_chipExtend.VRedRegValueConfigSpecial;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSpecial >> 8);
            }

            // The flag step matches the other blocks, although FromBytesSpecialReg does not read
            // this bit back.
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return data;
        }

        /// <summary>
        /// Builds the same bytes as ToBytesSpecialReg and always returns true.
        /// </summary>
        public override bool GetMaskSpecialReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            if (!_chipExtend.IsAdvancedMode)
            {
                UInt16 temp = 0x0000;
                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                temp = GetSpecialDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)temp;
                data[10] = (byte)(temp >> 8);
            }
            else
            {
                data[3] = (byte)_chipExtend.RedRegValueConfigSpecial;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);

                data[5] = (byte)_chipExtend.GreenRegValueConfigSpecial;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);

                data[7] = (byte)_chipExtend.BlueRegValueConfigSpecial;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);

                data[9] = (byte)_chipExtend.VRedRegValueConfigSpecial;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSpecial >> 8);
            }

            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return true;
        }



        /// <summary>
        /// 获取ICN2053芯片第四区配置
        /// </summary>
        /// <returns>true：成功：false：失败</returns>
        public override bool FromBytesSpecialReg(byte[] data)
        {
            // Length and chip type are checked the same way FromBytes checks them.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG) { return false; }
            int ictype = data[0];
            if (!ChipTypeHelper.IsDefined(ictype))
            {
                return false;
            }
            ChipType ct = ChipTypeHelper.Parse(ictype.ToString());
            if (ct != _configChipType)
            {
                return false;
            }
            UInt16 dataRed = 0x0000;
            UInt16 dataGreen = 0x0000;
            UInt16 dataBlue = 0x0000;
            UInt16 dataVRed = 0x0000;

            dataRed = (UInt16)((data[4] << 8) + data[3]);
            dataGreen = (UInt16)((data[6] << 8) + data[5]);
            dataBlue = (UInt16)((data[8] << 8) + data[7]);
            dataVRed = (UInt16)((data[10] << 8) + data[9]);

            // Bit 14 of each word is the colour-adjust enable; unlike the first three decoders
            // this one leaves IsAdvancedMode as it was.
            _chipExtend.RColorAdjustEn = GetClolorAjustEn(dataRed);
            _chipExtend.GColorAdjustEn = GetClolorAjustEn(dataGreen);
            _chipExtend.BColorAdjustEn = GetClolorAjustEn(dataBlue);

            // Both the head-dark-line setting and the first-line slant setting come from bits 4-6
            // of the low byte; they agree for field values 0x00 and 0x40 to 0x70, which give 0 and
            // 1 to 4.
            _chipExtend.RHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[3]);
            _chipExtend.GHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[5]);
            _chipExtend.BHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[7]);

            _chipExtend.RFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(dataRed);
            _chipExtend.GFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(dataGreen);
            _chipExtend.BFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(dataBlue);

            // Raw special-block words are kept so that advanced-mode encoding can replay them.
            _chipExtend.RedRegValueConfigSpecial = dataRed;
            _chipExtend.GreenRegValueConfigSpecial = dataGreen;
            _chipExtend.BlueRegValueConfigSpecial = dataBlue;
            _chipExtend.VRedRegValueConfigSpecial = dataVRed;
            return true;
        }

        /// <summary>
        /// Fifth block holds only the red, green and blue remove-bad-point gains in bytes 3-8, with
        /// bit 15 of the blue word as the custom-mode flag; no VRed word is written.
        /// </summary>
        public override byte[] ToBytesFiveReg()
        {
            byte[] data = new byte[DATA_LEN_FIVE_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x0000;
            temp = _chipExtend.RRemoveBadPointGain;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);

            temp = _chipExtend.GRemoveBadPointGain;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);

            temp = _chipExtend.BRemoveBadPointGain;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);

            // Applied after the blue gain is split, so this flag alone decides bit 7 of byte 8;
            // e.g. blue gain 0x0123 with custom mode on gives bytes 0x23 then 0x81.
            if (_chipExtend.IsCustomMode)
            {
                data[8] = (byte)(data[8] | 0x80);
            }
            else
            {
                data[8] = (byte)(data[8] & 0x7f);
            }

            return data;
        }

        /// <summary>
        /// Builds the same bytes as ToBytesFiveReg and always returns true.
        /// </summary>
        public override bool GetMaskFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_FIVE_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x0000;
            temp = _chipExtend.RRemoveBadPointGain;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);

            temp = _chipExtend.GRemoveBadPointGain;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);

            temp = _chipExtend.BRemoveBadPointGain;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);

            if (_chipExtend.IsCustomMode)
            {
                data[8] = (byte)(data[8] | 0x80);
            }
            else
            {
                data[8] = (byte)(data[8] & 0x7f);
            }

            return true;
        }

        /// <summary>
        /// 获取ICN2053芯片第5区配置
        /// </summary>
        /// <returns>true：成功：false：失败</returns>
        public override bool FromBytesFiveReg(byte[] data)
        {
            // Length is checked against DATA_LEN_FIVE_REG, and the chip type as in FromBytes.
            if (data == null || data.Length != DATA_LEN_FIVE_REG) { return false; }
            int ictype = data[0];
            if (!ChipTypeHelper.IsDefined(ictype))
            {
                return false;
            }
            ChipType ct = ChipTypeHelper.Parse(ictype.ToString());
            if (ct != _configChipType)
            {
                return false;
            }
            UInt16 dataRed = 0x0000;
            UInt16 dataGreen = 0x0000;
            UInt16 dataBlue = 0x0000;
            dataRed = (UInt16)((data[4] << 8) + data[3]);
            dataGreen = (UInt16)((data[6] << 8) + data[5]);
            dataBlue = (UInt16)((data[8] << 8) + data[7]);

            // Only bits 0-8 are kept, so gains 0 to 0x1FF survive a round trip; bytes 0x23 then
            // 0x81 give blue gain 0x0123.
            _chipExtend.RRemoveBadPointGain = (UInt16)(dataRed & 0x01ff);
            _chipExtend.GRemoveBadPointGain = (UInt16)(dataGreen & 0x01ff);

            _chipExtend.BRemoveBadPointGain = (UInt16)(dataBlue & 0x01ff);

            // Bit 15 of the blue word is the custom-mode flag, the bit the fifth-block encoders
            // set.
            if ((dataBlue & 0x8000) == 0x8000)
            {
                _chipExtend.IsCustomMode = true;
            }
            else
            {
                _chipExtend.IsCustomMode = false;
            }
            _chipExtend.RedRegValueConfigFifth = dataRed;
            _chipExtend.GreenRegValueConfigFifth = dataGreen;
            _chipExtend.BlueRegValueConfigFifth = dataBlue;
            return true;
        }


        /// <summary>
        /// 除去某一位颜色的其余项获取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetDataFromExtend(Chip2053ExtendPropety extend, ColorType colorType)
        {
            // Starts from 0x1F90 and overwrites one field at a time: bit 3 aberration
            // optimization, bits 8-12 scan type minus one, bits 4-5 rate code, bit 14 failure-LED
            // elimination, bits 6-7 low-ash-pits level.
            UInt16 data = 0x1F90;

            // The scan type is stored one below its numeric value, matching FromBytes adding one
            // back; the shift below is not masked, so only values 1 to 32 stay within bits 8-12.
            UInt16 scanTypeValue = (UInt16)((UInt16)ds - 1);

            if (_chipExtend.RAberrationOptimize)
            {
                data |= 0x0008;
            }
            else
            {
                data &= 0xFFF7;
            }

            // Example: scan value 16, PartNumPerRef 8, every flag off and low-ash level 2 turn
            // 0x1F90 into 0x0090, then 0x0F90, then 0x0FB0 after the rate code 3, and the last two
            // steps leave 0x0FB0.
            data = (UInt16)((data & 0xE0FF) | scanTypeValue << 8);

            int tempMutiRateInt = PartNumToMutiRate(PartNumPerRef);
            byte tempMutiRate = (byte)((tempMutiRateInt & 0x03) << 4);
            data = (UInt16)((data & 0xFFCF) | tempMutiRate);

            if (extend.FailureLEDElimination)
            {
                data |= 0x4000;
            }
            else
            {
                data &= 0xBFFF;
            }
            // The low-ash level is shifted without masking, so only 0 to 3 stays in bits 6-7, the
            // range FromBytes decodes.
            data = (UInt16)((extend.RLowAshPitsImprove << 6) | (data & 0xFF3F));

            return data;
        }


        /// <summary>
        /// 从二区配置数据中获得指定通道数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetSecondDataFormExtend(Chip2053ExtendPropety extend, ColorType colorType)
        {
            // Bit 0 starts set and stays set unless the colour's blacking enhance is on; vanishing
            // strength is shifted into bits 10-14 after those are cleared, so values 0 to 31 fit,
            // and VRed matches no branch and gets 0x0001.
            UInt16 data = 0x0001;
            if (colorType == ColorType.Red)
            {
                data = (UInt16)((data & 0x83FF) | (extend.RVanishingStrength << 10));

                if (!extend.RBlackingEnhance)
                {
                    data |= (byte)0x01;
                }
                else
                {
                    data &= 0xFFFE;
                }
            }
            else if (colorType == ColorType.Green)
            {
                data = (UInt16)((data & 0x83FF) | (extend.GVanishingStrength << 10));

                if (!extend.GBlackingEnhance)
                {
                    data |= (byte)0x01;
                }
                else
                {
                    data &= 0xFFFE;
                }
            }
            else if (colorType == ColorType.Blue)
            {
                data = (UInt16)((data & 0x83FF) | (extend.BVanishingStrength << 10));

                if (!extend.BBlackingEnhance)
                {
                    data |= (byte)0x01;
                }
                else
                {
                    data &= 0xFFFE;
                }
            }
            return data;
        }

        /// <summary>
        /// 消隐增强明暗场控制位数据格式转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool GetBlackingEnhanceFormData(byte data)
        {
            // Maps a clear bit to true and any other value to false, the inverse of the bit
            // written for blacking enhance.
            bool temp = false;

            if (data == 0)
            {
                temp = true;
            }
            else
            {
                temp = false;
            }

            return temp;
        }

        /// <summary>
        /// 获取指定颜色在3区的配置
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetThridDataFormExtend(Chip2053ExtendPropety extend, ColorType colorType)
        {
            // Base 0x4007 has bits 0-2 and 14 set; bit 2 then stays only when de-ghost is on, and
            // colour adjust is ORed into bits 4-7 without masking, so values 0 to 15 stay in that
            // nibble.
            UInt16 data = 0x4007;

            if (colorType == ColorType.Red)
            {
                data = (UInt16)(data | (extend.RColorAdjust << 4));

                if (extend.RdeGhost)
                {
                    data |= (byte)0x04;
                }
                else
                {
                    data &= 0xFFFB;
                }
            }
            else if (colorType == ColorType.Green)
            {
                data = (UInt16)(data | (extend.GColorAdjust << 4));

                if (extend.GdeGhost)
                {
                    data |= (byte)0x04;
                }
                else
                {
                    data &= 0xFFFB;
                }
            }
            else if (colorType == ColorType.Blue)
            {
                data = (UInt16)(data | (extend.BColorAdjust << 4));

                if (extend.BdeGhost)
                {
                    data |= (byte)0x04;
                }
                else
                {
                    data &= 0xFFFB;
                }
            }

            return data;
        }

        /// <summary>
        /// 获取指定颜色在第四区配置
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetSpecialDataFormExtend(Chip2053ExtendPropety extend, ColorType colorType)
        {
            // Bit 14 comes from the colour-adjust enable; the slant setting goes into bits 4-6 as
            // value plus 3, so 1 to 4 become 4 to 7 and 0 leaves the field clear.
            UInt16 data = 0;

            if (colorType == ColorType.Red)
            {
                if (extend.RColorAdjustEn)
                {
                    data = 0x4000;
                }
                switch (extend.RFirstLineSlantsDarkOptimization)
                {
                    case 0:
                        {
                            data &= (UInt16)0xFF8F;
                            break;
                        }
                    default:
                        {
                            // Shift binds tighter than &, so this is ((v + 3) << 4) & 0x70; only 0
                            // to 4 come through as written, e.g. setting 2 with the enable on
                            // gives 0x4000 | 0x50 = 0x4050.
                            data = (UInt16)((data & 0xFF8F) | ((extend.RFirstLineSlantsDarkOptimization + 3) << 4 & 0x70));
                            break;
                        }
                }
            }
            else if (colorType == ColorType.Green)
            {
                if (extend.GColorAdjustEn)
                {
                    data = 0x4000;
                }

                switch (extend.GFirstLineSlantsDarkOptimization)
                {
                    case 0:
                        {
                            data &= (UInt16)0xFF8F;
                            break;
                        }
                    default:
                        {
                            data = (UInt16)((data & 0xFF8F) | ((extend.GFirstLineSlantsDarkOptimization + 3) << 4 & 0x70));
                            break;
                        }
                }
            }
            else if (colorType == ColorType.Blue)
            {
                if (extend.BColorAdjustEn)
                {
                    data |= 0x4000;
                }

                switch (extend.BFirstLineSlantsDarkOptimization)
                {
                    case 0:
                        {
                            data &= (UInt16)0xFF8F;
                            break;
                        }
                    default:
                        {
                            data = (UInt16)((data & 0xFF8F) | ((extend.BFirstLineSlantsDarkOptimization + 3) << 4 & 0x70));
                            break;
                        }
                }
            }
            else
            {
                // VRed, and any other colour value, carries only bit 14, taken from the red
                // enable.
                if (extend.RColorAdjustEn)
                {
                    data |= 0x4000;
                }
            }

            return data;
        }

        private byte GetFirstLineSlantsDarkOptimization(UInt16 data)
        {
            // Reads bits 4-6 and undoes the plus-3 offset from GetSpecialDataFormExtend; field 0
            // stays 0 and fields 4 to 7 give 1 to 4.
            byte temp = 1;
            temp = (byte)((data >> 4) & 0x07);
            switch (temp)
            {
                case 0:
                    break;
                // i.e. do nothing
                default:
                    {
                        temp = (byte)(temp - 3);
                        break;
                    }
            }
            return temp;
        }

        private byte GetHeadDarkLineOptFromByte(byte data)
        {
            byte temp = 0;
            // Keeps bits 4-6 of the low byte; 0x40 to 0x70 map to 1 to 4, while 0x00 and the
            // unlisted 0x10 to 0x30 leave temp at 0.
            data &= (byte)0x70;
            switch (data)
            {
                case (byte)0:
                    {
                        temp = 0;
                        break;
                    }
                case (byte)0x40:
                    {
                        temp = 1;
                        break;
                    }
                case (byte)0x50:
                    {
                        temp = 2;
                        break;
                    }
                case (byte)0x60:
                    {
                        temp = 3;
                        break;
                    }
                case (byte)0x70:
                    {
                        temp = 4;
                        break;
                    }
            }
            return temp;
        }

        private bool GetOpenDet(UInt16 data)
        {
            if ((((byte)data & 0x4000) == 0))
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        private bool GetDeHost(UInt16 data)
        {
            if ((data & 0x04) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool GetClolorAjustEn(UInt16 data)
        {
            // Tests bit 14, the bit GetSpecialDataFormExtend sets for the colour-adjust enable.
            if ((data & 0x4000) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private UInt16 GetGainRegistorData(int gainStep)
        {
            // Encodes a gain step into bits 1-9: steps below 0xC0 become (step + 0x40) << 1 with
            // bit 9 clear, larger steps (step - 0xC0 + 0x40) << 1 with bit 9 set; e.g. 0x20 gives
            // 0x00C0 and 0xD0 gives 0x02A0.
            int gainSetInt = 0;
            if (gainStep < 0xc0)
            {
                gainSetInt = gainStep + 0x40;
                // The shift leaves bit 0 clear for the caller's extend bit, and clearing bit 9
                // keeps the high-range marker off even at step 0xBF, which gives 0x01FE.
                gainSetInt = (gainSetInt << 1) & (~(0x01 << 9));
            }
            else
            {
                gainSetInt = gainStep - 0xc0 + 0x40;
                gainSetInt = (gainSetInt << 1) | (0x01 << 9);
            }
            return (UInt16)gainSetInt;
        }

        /// <summary>
        /// Channel selector for the word helpers; the encoders place the four channels at bytes
        /// 3-4, 5-6, 7-8 and 9-10 in this order.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }

        public override void SetConfigChipType()
        {
            // The type set here is what every encoder writes into byte 0 and what every decoder
            // compares byte 0 against.
            _configChipType = ChipType.Chip_ICN2053;
        }


    }
}
