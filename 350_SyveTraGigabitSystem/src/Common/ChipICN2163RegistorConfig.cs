/*
 * Encodes and decodes four register frames for a display driver chip: the first register, a second
 * one holding gains, a third one and a special one. Every frame has the chip type in byte 0, two
 * flag bytes in bytes 1-2, then red, green, blue and VLED 16-bit words stored low byte first at
 * indexes 3-10. When _chipExtend.IsAdvancedMode is false, each word is assembled field by field
 * from _chipExtend, the base scan type, PartNumPerRef and the base gains. When it is true, the raw
 * words kept by the matching FromBytes method are written back, and the first register also
 * refreshes its scan bits. The To and GetMask methods write the advanced flag into bit 0 of byte
 * 9, and the FromBytes methods check length and chip type before changing any state, then decode
 * fields and save the raw words for later advanced-mode output.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Adds this chip's register layout on top of ChipMBI5052RegistorConfig, which supplies
    /// _scanType, _configChipType, the frame lengths, the per-colour gains and the register-use
    /// flags; every chip-specific option read or written here lives in the single _chipExtend
    /// instance.
    /// </summary>
    public class ChipICN2163RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// 扩展属性
        /// </summary>
        public Chip2163ExtendPropety ChipExtend
        {
            get { return _chipExtend; }
            // The setter never replaces _chipExtend; it passes the stored instance to
            // value.CopyTo, so the object the getter returned earlier is still the one the
            // encoders read, and the caller's object is not retained.
            set { value.CopyTo(_chipExtend); }
        }

        /// <summary>
        /// GS模式选择
        /// </summary>
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }

        /// <summary>
        ///  PWM解码单元数
        /// </summary>
        public int PartNumPerRef
        {
            get
            {
                return _partNumPerRef;
            }
            set
            {
                // Setting the count also recomputes the rate so both fields stay paired: 4 gives
                // rate 2, and 3 also gives rate 2 because PartNumToMutiRate rounds counts of 1-8
                // up to the next power of two.
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }
        /// <summary>
        /// MBI倍频倍数
        /// </summary>
        protected byte MutiRate
        {
            get
            {
                return _mutiRate;
            }
            set
            {
                // The reverse pairing: setting rate 2 stores count 4. FromBytes sets the rate
                // through this setter, so parsing a first-register frame also updates
                // PartNumPerRef.
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        /// <summary>
        /// MBI5024解码单元数转倍频效率，具体内容效率
        /// </summary>
        /// <param name="partNumPerRef"></param>
        /// <returns></returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Maps a count to the two-bit rate: 1 or less gives 0, 2 gives 1, 3-4 give 2, 5-8 give
            // 3. A count above 8 matches no branch and keeps the initial 0, the same result as
            // count 1.
            byte bMutiRate = 0;
            if (partNumPerRef <= 1)
            {
                bMutiRate = 0;
            }
            else if(partNumPerRef <= 2)
            {
                bMutiRate = 1;
            }
            else if(partNumPerRef <= 4)
            {
                bMutiRate = 2;
            }
            else if(partNumPerRef <= 8)
            {
                bMutiRate = 3;
            }
            return bMutiRate;
        }
        /// <summary>
        /// MBI5024倍频效率转解码单元数
        /// </summary>
        /// <param name="mutiRate"></param>
        /// <returns></returns>
        private int MutiRateToPartNum(byte mutiRate)
        {
            // Inverse of PartNumToMutiRate: rate 0 gives 1, 1 gives 2, 2 gives 4, 3 gives 8, and
            // any larger rate falls through to the initial 1. Converting a count there and back
            // yields a power of two, so 3 comes back as 4.
            int iPartNumPerRef = 1;
            if (mutiRate <= 0)
            {
                iPartNumPerRef = 1;     
            }
            else if(mutiRate <= 1)
            {
                iPartNumPerRef = 2;
            }
            else if(mutiRate <= 2)
            {
                iPartNumPerRef = 4;
            }
            else if(mutiRate <= 3)
            {
                iPartNumPerRef = 8;
            }
            return iPartNumPerRef;
        }


        /// <summary>
        /// Created once with the object and then only filled in place by the ChipExtend setter and
        /// the FromBytes methods; each encoder reads its flags, the per-colour options and the raw
        /// words kept for advanced mode from here.
        /// </summary>
        private Chip2163ExtendPropety _chipExtend = new Chip2163ExtendPropety();
        /// <summary>
        /// 解码数量每参考编码 0-1 1-2 2-4 3-8
        /// </summary>
        private int _partNumPerRef = 8;

        /// <summary>
        /// MBI5024倍频效果
        /// </summary>
        protected byte _mutiRate = 0x03;

        /// <summary>
        /// Gray Select
        /// </summary>
        public  byte _graySelect;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICN2163RegistorConfig()
        {
            // Enables the second, third and special register frames and sets the special frame to
            // 11 bytes, exactly the chip byte, two flag bytes and four 16-bit words that its
            // encoders and FromBytesSpecialReg index.
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scanType"></param>
        /// <param name="graySelect"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="isClearGhost"></param>
        /// <param name="rgbExtend"></param>
        public ChipICN2163RegistorConfig(ScanType scanType,byte graySelect, int partNumPerRef, bool isClearGhost, Chip2163ExtendPropety rgbExtend):base(scanType,partNumPerRef,isClearGhost)
        {
            // Same register setup as the parameterless constructor, done after the base
            // constructor has run with the scan type, count and ghost option.
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;
            GraySelect = graySelect;
            // Goes through the ChipExtend setter, so rgbExtend is handed to CopyTo with the
            // existing _chipExtend as its target and is not stored itself.
            ChipExtend = rgbExtend;
            // Assigns the field directly, skipping the PartNumPerRef setter, so _mutiRate is not
            // recomputed here; the first-register encoder derives its rate from PartNumPerRef
            // itself, so the frame still follows this count.
            _partNumPerRef = partNumPerRef;
        }


        /// <summary>
        /// 将基本信息转换成byte[]。
        /// 例如：扫描方式、GS模式，是否光衰补偿等常用项。
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Builds the first-register frame. DATA_LEN comes from the base class and must be at
            // least 11, since indexes 3-10 carry the red, green, blue and VLED words low byte
            // first.
            byte[] abyData = new byte[DATA_LEN];

            // Byte 0 is the chip type that FromBytes checks; a frame is only accepted back if this
            // byte is ICND2163 or VOD5153.
            abyData[0] = (byte)_configChipType;
            abyData[1] = 0xff;
            abyData[2] = 0xff;
            // Normal mode rebuilds each word from present settings through GetDataFromExtend, so
            // scan type, count, aberration, failed-LED and dust options all come from current
            // values and nothing from earlier parsed words.
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 uint16Data = 0x1f90;
                // Red
                uint16Data = GetDataFromExtend(_chipExtend, ColorType.Red);
                // Low byte first: a word 0x0730 is written as 0x30 at index 3 and 0x07 at index 4,
                // matching the (hi << 8) + lo read in FromBytes.
                abyData[3] = (byte)uint16Data;
                abyData[4] = (byte)(uint16Data >> 8);
                // Green
                uint16Data = GetDataFromExtend(_chipExtend, ColorType.Green);
                abyData[5] = (byte)uint16Data;
                abyData[6] = (byte)(uint16Data >> 8);
                // Blue
                uint16Data = GetDataFromExtend(_chipExtend, ColorType.Blue);
                abyData[7] = (byte)uint16Data;
                abyData[8] = (byte)(uint16Data >> 8);
                // Vled
                uint16Data = GetDataFromExtend(_chipExtend, ColorType.VRed);
                abyData[9] = (byte)uint16Data;
                abyData[10] = (byte)(uint16Data >> 8);
            }
            else
            {
                // Advanced mode replays the words FromBytes saved, so apart from the scan bits and
                // the byte 9 flags every bit comes from the last parsed frame. The scan type's
                // numeric value must be 1-64 for scan type minus one to fit the six bits it is
                // shifted into.
                UInt16 uint16Data = 0x1f90;
                // Red
                UInt16 uScanMode = (UInt16)(int)(_scanType - 1);
                // 0xC0FF keeps bits 0-7 and 14-15 of the stored word. Bits 8-13 take the current
                // scan type.
                uint16Data = (UInt16)((_chipExtend.RedRegValueConfigFirst & 0xC0FF) | (uScanMode << 8));
                abyData[3] = (byte)uint16Data;
                abyData[4] = (byte)(uint16Data >> 8);
                // Green
                uint16Data = (UInt16)((_chipExtend.GreenRegValueConfigFirst & 0xC0FF) | (uScanMode << 8));
                abyData[5] = (byte)uint16Data;
                abyData[6] = (byte)(uint16Data >> 8);
                // Blue
                uint16Data = (UInt16)((_chipExtend.BlueRegValueConfigFirst & 0xC0FF) | (uScanMode << 8));
                abyData[7] = (byte)uint16Data;
                abyData[8] = (byte)(uint16Data >> 8);
                // Vled
                uint16Data = (UInt16)((_chipExtend.VRedRegValueConfigFirst & 0xC0FF) | (uScanMode << 8));
                abyData[9] = (byte)uint16Data;
                abyData[10] = (byte)(uint16Data >> 8);
            }

            //Mask
            //1.高级模式开关。
            if (_chipExtend.IsAdvancedMode == true)
            {
                // These mask steps rewrite bits 0-3 of byte 9, the low byte of the VLED word, in
                // both modes: bit 0 takes IsAdvancedMode, bit 1 EnhancedModeSwitch and bits 2-3
                // EnhancedMode. In normal mode this replaces the aberration bit GetDataFromExtend
                // put at bit 3 of that word. EnhancedMode is shifted without a mask, so only
                // values 0-3 stay inside bits 2-3.
                abyData[9] = (byte)((abyData[9] & 0xfe) | (0x01));
            }
            else
            {
                abyData[9] = (byte)(abyData[9] & 0xfe);
            }

            //2.增强补偿开关
            if (_chipExtend.EnhancedModeSwitch == true)
            {
                abyData[9] = (byte)((abyData[9] & 0xfd) | (0x02));
            }
            else
            {
                abyData[9] = (byte)(abyData[9] & 0xfd);
            }

            //3.增强补偿模式
            abyData[9] = (byte)((abyData[9] & 0xf3) | (_chipExtend.EnhancedMode << 2));
            return abyData;
        }

        /// <summary>
        /// 将基本信息转换成byte[]。
        /// 例如：扫描方式、GS模式，是否光衰补偿等常用项。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Reads a frame in the ToBytes layout. Returns false for a null or wrong-length array,
            // an undefined or other chip type, or a scan field that is not a ScanType. On a scan-type
            // failure IsAdvancedMode is left as it was.
            if ((data == null) || (data.Length != DATA_LEN)) { return false; }

            // Byte 0 must name a chip known to ChipTypeHelper and then be one of the two accepted
            // types; either failure returns false before any field changes.
            int intChipType = data[0];     //data[0]参数为参考芯片
            if (ChipTypeHelper.IsDefined(intChipType) == false)
            {
                return false;
            }

            //Chip_VOD5153 = Chip_ICND2163
            ChipType chipType = ChipTypeHelper.Parse(intChipType.ToString());
            if (chipType != ChipType.Chip_ICND2163 && chipType != ChipType.Chip_VOD5153)
            {
                return false;
            }

            UInt16 uint16Data = 0x1f90;
            UInt16 uint16DataGreen = 0x1f90;
            UInt16 uint16DataBlue = 0x1f90;
            UInt16 uint16DataRed = 0x1f90;

            // Red
            uint16Data = (UInt16)((data[4] << 8) + data[3]);
            // The three colour words are kept separately; the VLED word stays in uint16Data and is
            // the one later read for the advanced, enhanced-switch and enhanced-mode bits.
            uint16DataRed = uint16Data;

            // Green
            uint16Data = (UInt16)((data[6] << 8) + data[5]);
            uint16DataGreen = uint16Data;

            // Blue
            uint16Data = (UInt16)((data[8] << 8) + data[7]);
            uint16DataBlue = uint16Data;

            // Vled
            uint16Data = (UInt16)((data[10] << 8) + data[9]);
            // RED/GREEN/Blue
            int iScanMode = 0;
            //扫描方式
            iScanMode = ((uint16DataRed >> 8) & 0x3f);
            // Bits 8-13 of the red word hold scan type minus one, so a field of 7 must match a
            // defined ScanType with value 8. This is the last check that can fail and it runs
            // before any write, so a false return from FromBytes leaves the whole object as it
            // was.
            if (!Enum.IsDefined(typeof(ScanType), (iScanMode + 1)))
            {
                return false;
            }
            if (((byte)(uint16Data) & 0x01) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }
            // Enum.Parse receives the number as text and resolves to the value IsDefined just
            // accepted. The next step reads the rate from red bits 4-5 through the MutiRate
            // setter, which also sets the count: bits 4-5 equal to 2 give MutiRate 2 and
            // PartNumPerRef 4.
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (iScanMode + 1).ToString());   

            //倍频效率
            MutiRate = (byte)((uint16DataRed >> 4) & 3);


            // Bit 3 of each colour word is that colour's aberration flag, the same bit
            // GetDataFromExtend sets for red, green and blue.
            if ((uint16DataRed & 0x0008) == 0)
            {
                _chipExtend.RAberrationOptimize = false;
            }
            else
            {
                _chipExtend.RAberrationOptimize = true;
            }

            if ((uint16DataGreen & 0x0008) == 0)
            {
                _chipExtend.GAberrationOptimize = false;
            }
            else
            {
                _chipExtend.GAberrationOptimize = true;
            }

            if ((uint16DataBlue & 0x0008) == 0)
            {
               _chipExtend.BAberrationOptimize = false;
            }
            else
            {
                _chipExtend.BAberrationOptimize = true;
            }

            // Failed-LED shutdown and the three dust settings below are read from the red word
            // only, which matches the encoder writing the same values into every word.
            if ((uint16DataRed & 0x8000) == 0x8000)
            {
                _chipExtend.FailureLEDElimination = true;
            }
            else
            {
                _chipExtend.FailureLEDElimination = false;
            }

            // Bits 6-7 give a value 0-3; all three colour settings receive the red one, and
            // RLowAshPitsImprove is also the only one GetDataFromExtend reads.
            _chipExtend.RLowAshPitsImprove = (byte)((uint16DataRed >> 6) & 0x03);
            _chipExtend.GLowAshPitsImprove = (byte)((uint16DataRed >> 6) & 0x03);
            _chipExtend.BLowAshPitsImprove = (byte)((uint16DataRed >> 6) & 0x03);

            // The raw words are stored so that advanced-mode ToBytes and GetMask can send them
            // back, altering only the scan bits and bits 0-3 of the VLED low byte.
            _chipExtend.RedRegValueConfigFirst = uint16DataRed;
            _chipExtend.GreenRegValueConfigFirst = uint16DataGreen;
            _chipExtend.BlueRegValueConfigFirst = uint16DataBlue;
            _chipExtend.VRedRegValueConfigFirst = uint16Data;

            // 增强补偿开关和增强补偿模式
            _chipExtend.EnhancedModeSwitch = GetEnhancedModeSwitch(uint16Data);
            // Bits 2-3 of the VLED word are the same bits the encoders fill from EnhancedMode, so
            // a value 0-3 survives a round trip.
            _chipExtend.EnhancedMode = (byte)((uint16Data & 0x0C) >> 2);

            return true;
        }

        /// <summary>
        /// 返回增强补偿开关状态
        /// </summary>
        /// <param name="dataVRed"></param>
        /// <returns></returns>
        private bool GetEnhancedModeSwitch(UInt16 dataVRed)
        {
            // Tests bit 1 of the VLED word, which the encoders set from EnhancedModeSwitch.
            if((dataVRed & 0x02) == 0x02)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取Mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Builds the same first-register frame as ToBytes through the same steps and always
            // reports success.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 uint16Data = 0x1f90;
                // Red
                uint16Data = GetDataFromExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)uint16Data;
                data[4] = (byte)(uint16Data >> 8);
                // Green
                uint16Data = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)uint16Data;
                data[6] = (byte)(uint16Data >> 8);
                // Blue
                uint16Data = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)uint16Data;
                data[8] = (byte)(uint16Data >> 8);
                // Vled
                uint16Data = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)uint16Data;
                data[10] = (byte)(uint16Data >> 8);
            }
            else
            {
                UInt16 uint16Data = 0x1f90;
                // Red
                UInt16 uScanMode = (UInt16)(int)(_scanType - 1);
                uint16Data = (UInt16)((_chipExtend.RedRegValueConfigFirst & 0xC0FF) | (uScanMode << 8));
                data[3] = (byte)uint16Data;
                data[4] = (byte)(uint16Data >> 8);
                // Green
                uint16Data = (UInt16)((_chipExtend.GreenRegValueConfigFirst & 0xC0FF) | (uScanMode << 8));
                data[5] = (byte)uint16Data;
                data[6] = (byte)(uint16Data >> 8);
                // Blue
                uint16Data = (UInt16)((_chipExtend.BlueRegValueConfigFirst & 0xC0FF) | (uScanMode << 8));
                data[7] = (byte)uint16Data;
                data[8] = (byte)(uint16Data >> 8);
                // Vled
                uint16Data = (UInt16)((_chipExtend.VRedRegValueConfigFirst & 0xC0FF) | (uScanMode << 8));
                data[9] = (byte)uint16Data;
                data[10] = (byte)(uint16Data >> 8);
            }

            //Mask
            //1.高级模式开关。
            if (_chipExtend.IsAdvancedMode == true)
            {
                data[9] = (byte)((data[9] & 0xfe) | (0x01));
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            //2.增强补偿开关
            if (_chipExtend.EnhancedModeSwitch == true)
            {
                data[9] = (byte)((data[9] & 0xfd) | (0x02));
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfd);
            }

            //3.增强补偿模式
            data[9] = (byte)((data[9] & 0xf3) | (_chipExtend.EnhancedMode << 2));
            return true;
        }

        /// <summary>
        /// 转换成第二个寄存器值
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Second-register frame sized by the base DATA_LEN_SECOND_REG, which must cover
            // indexes 0-10. In normal mode each colour word packs a gain code in bits 1-9, the
            // blacking flag in bit 0 and the vanishing strength in bits 10-14.
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            if (_chipExtend.IsAdvancedMode == false)
            {
                // In normal mode bytes 1-2 are 0xFE and 0x03 here, while advanced mode and
                // GetMaskSecondReg put 0xFF in both.
                data[1] = 0xfe;
                data[2] = 0x03;
                UInt16 uint16Data;
                // Gains come from the base-class properties, which FromBytesSecondReg fills when
                // parsing.
                UInt16 redMask = RedGain;
                UInt16 greenMask = GreenGain;
                UInt16 blueMask = BlueGain;
                UInt16 vledMask = VRedGain;
                // Example: gain 100 becomes (100 + 64) << 1 = 0x148. With vanishing strength 2 and
                // blacking off, GetSecondDataFormExtend returns 0x0801, and (0x148 & 0x3FE) |
                // 0x0801 = 0x0949.
                uint16Data = GetGainRegistorData(redMask);
                // Masking with 0x3FE keeps only gain bits 1-9, so the gain code cannot disturb bit
                // 0 or bits 10-15 taken from the extension word.
                uint16Data = (UInt16)((uint16Data & 0x03fe) | GetSecondDataFormExtend(_chipExtend, ColorType.Red));
                data[3] = (byte)uint16Data;
                data[4] = (byte)(uint16Data >> 8);

                uint16Data = GetGainRegistorData(greenMask);
                uint16Data = (UInt16)((uint16Data & 0x03fe) | GetSecondDataFormExtend(_chipExtend, ColorType.Green));
                data[5] = (byte)uint16Data;
                data[6] = (byte)(uint16Data >> 8);

                uint16Data = GetGainRegistorData(blueMask);
                uint16Data = (UInt16)((uint16Data & 0x03fe) | GetSecondDataFormExtend(_chipExtend, ColorType.Blue));
                data[7] = (byte)uint16Data;
                data[8] = (byte)(uint16Data >> 8);

                // The VLED word carries only the gain code; its bit 0 is then set or cleared by
                // the advanced-mode mask below.
                uint16Data = GetGainRegistorData(vledMask);
                data[9] = (byte)uint16Data;
                data[10] = (byte)(uint16Data >> 8);
            }
            else
            {
                // Advanced mode writes back the words saved by FromBytesSecondReg, so the current
                // gains and extension fields are not used.
                data[1] = 0xff;
                data[2] = 0xff;
                data[3] = (byte)_chipExtend.RedRegValueConfigSecond;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSecond >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigSecond;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigSecond;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)_chipExtend.VRedRegValueConfigSecond;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSecond >> 8);
            }
            //Mask
            //高级模式开关。
            if (_chipExtend.IsAdvancedMode == true)
            {
                // Bit 0 of the VLED low byte becomes the advanced flag in both modes, which is
                // where FromBytesSecondReg reads it.
                data[9] = (byte)((data[9] & 0xfe) | (0x01));
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }
            return data;
        }

        /// <summary>
        /// 获取第二寄存器Mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Produces the same colour words as ToBytesSecondReg but with bytes 1-2 both 0xFF. In
            // normal mode its VLED word comes from GetSecondDataFormExtend, which for VRed returns
            // 0x0001 before bit 0 is overwritten by the advanced flag. Always returns true.
            data = null;
            data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            data[2] = 0xff;
            data[1] = 0xff;
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 redMask = RedGain;
                UInt16 greenMask = GreenGain;
                UInt16 blueMask = BlueGain;
                UInt16 vledMask = VRedGain;
                UInt16 uint16Data = 0;
                uint16Data = GetGainRegistorData(redMask);
                uint16Data = (UInt16)((uint16Data & 0x03fe) | GetSecondDataFormExtend(_chipExtend, ColorType.Red));
                data[3] = (byte)uint16Data;
                data[4] = (byte)(uint16Data >> 8);

                uint16Data = GetGainRegistorData(greenMask);
                uint16Data = (UInt16)((uint16Data & 0x03fe) | GetSecondDataFormExtend(_chipExtend, ColorType.Green));
                data[5] = (byte)uint16Data;
                data[6] = (byte)(uint16Data >> 8);

                uint16Data = GetGainRegistorData(blueMask);
                uint16Data = (UInt16)((uint16Data & 0x03fe) | GetSecondDataFormExtend(_chipExtend, ColorType.Blue));
                data[7] = (byte)uint16Data;
                data[8] = (byte)(uint16Data >> 8);

                uint16Data = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)uint16Data;
                data[10] = (byte)(uint16Data >> 8);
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
            //高级模式开关。
            if (_chipExtend.IsAdvancedMode == true)
            {
                data[9] = (byte)((data[9] & 0xfe) | (0x01));
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }
            return true;
        }

        /// <summary>
        /// 从第二寄存器解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Rejects null, a wrong length and an unaccepted chip byte before writing anything, as
            // FromBytes does.
            if ((data == null) || (data.Length != DATA_LEN_SECOND_REG)) { return false; }
            int intChipType = data[0];     //data[0]参数为参考芯片
            if (ChipTypeHelper.IsDefined(intChipType) == false)
            {
                return false;
            }

            //Chip_VOD5153 = Chip_ICND2163
            ChipType chipType = ChipTypeHelper.Parse(intChipType.ToString());
            if (chipType != ChipType.Chip_ICND2163 && chipType != ChipType.Chip_VOD5153)
            {
                return false;
            }
            UInt16 uint16Data = 0x0;
            //红绿蓝灰度时钟寄存器
            UInt16 dataReg1_Red = 0x0;
            UInt16 dataReg1_Green = 0x0;
            UInt16 dataReg1_Blue = 0;
            UInt16 dataReg1_VRed = 0;
            
            // Red
            uint16Data = (UInt16)((data[4] << 8) + data[3]);
            dataReg1_Red = uint16Data;

            // Green
            uint16Data = (UInt16)((data[6] << 8) + data[5]);
            dataReg1_Green = uint16Data;

            // Blue
            uint16Data = (UInt16)((data[8] << 8) + data[7]);
            dataReg1_Blue = uint16Data;

            // Vled
            uint16Data = (UInt16)((data[10] << 8) + data[9]);
            dataReg1_VRed = uint16Data;

            // Bit 0 of the VLED word sets IsAdvancedMode. FromBytes and FromBytesThirdReg do the
            // same from their own frames, so after several registers are parsed the flag holds the
            // value from the last one.
            if (((byte)uint16Data & 0x01) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }

            //Red/Green/Blue
            _chipExtend.RVanishingStrength = (byte)((dataReg1_Red >> 10) & 0x1F);
            // Bits 10-14 of each colour word give a strength 0-31; red is read the same way just
            // before.
            _chipExtend.GVanishingStrength = (byte)((dataReg1_Green >> 10) & 0x1F);
            _chipExtend.BVanishingStrength = (byte)((dataReg1_Blue >> 10) & 0x1F);

            // Bit 0 is stored inverted: a 0 bit means blacking enhance on, matching
            // GetSecondDataFormExtend clearing bit 0 when the flag is true.
            _chipExtend.RBlackingEnhance = GetBlackingEnhanceFormData((byte)(dataReg1_Red & 0x01));
            _chipExtend.GBlackingEnhance = GetBlackingEnhanceFormData((byte)(dataReg1_Green & 0x01));
            _chipExtend.BBlackingEnhance = GetBlackingEnhanceFormData((byte)(dataReg1_Blue & 0x01));
            // Keeping bits 0-8 and then dividing by two drops bit 0, so the blacking or advanced
            // bit does not leak into the gain; bit 9, tested next, selects the range.
            UInt16 redForMat = (UInt16)(dataReg1_Red & 0x1ff);
            UInt16 greenForMat = (UInt16)(dataReg1_Green & 0x1ff);
            UInt16 blueForMat = (UInt16)(dataReg1_Blue & 0x1ff);
            UInt16 vledForMat = (UInt16)(dataReg1_VRed & 0x1ff);
            int iForMat = 0;
            // Inverse of GetGainRegistorData. Example: 0x0949 has bit 9 clear, and 0x0949 & 0x1FF
            // = 0x149; 0x149 / 2 = 164, minus 64 gives 100. A word 0x0290 has bit 9 set; its low
            // nine bits 0x090 give 72 - 64 + 192 = 200.
            if ((dataReg1_Red & 0x200) != 0x200)
            {
                iForMat = (redForMat) / 2 - 64;
            }
            else
            {
                iForMat = (redForMat) / 2 - 64 + 192;
            }
            // Low-range codes below 128 would give a negative gain and are clamped to 0. The
            // largest gain this decoding can produce is 383.
            if(iForMat < 0)
            {
                iForMat = 0;
            }
            redForMat = (UInt16)iForMat;

            if ((dataReg1_Green & 0x200) != 0x200)
            {
                iForMat = (greenForMat) / 2 - 64;
            }
            else
            {
                iForMat = (greenForMat) / 2 - 64 + 192;
            }
            if (iForMat < 0)
            {
                iForMat = 0;
            }
            greenForMat = (UInt16)iForMat;

            if ((dataReg1_Blue & 0x200) != 0x200)
            {
                iForMat = (blueForMat) / 2 - 64;
            }
            else
            {
                iForMat = (blueForMat) / 2 - 64 + 192;
            }
            if (iForMat < 0)
            {
                iForMat = 0;
            }
            blueForMat = (UInt16)iForMat;

            if ((dataReg1_VRed & 0x200) != 0x200)
            {
                iForMat = (vledForMat) / 2 - 64;
            }
            else
            {
                iForMat = (vledForMat) / 2 - 64 + 192;
            }
            if (iForMat < 0)
            {
                iForMat = 0;
            }
            vledForMat = (UInt16)iForMat;

            // Gains are written back through the base properties, which ToBytesSecondReg reads in
            // normal mode.
            RedGain = redForMat;
            GreenGain = greenForMat;
            BlueGain = blueForMat;
            VRedGain = vledForMat;

            //保存第二寄存器原始值
            _chipExtend.RedRegValueConfigSecond = dataReg1_Red;
            // Raw words are kept for advanced-mode output by ToBytesSecondReg and
            // GetMaskSecondReg.
            _chipExtend.GreenRegValueConfigSecond = dataReg1_Green;
            _chipExtend.BlueRegValueConfigSecond = dataReg1_Blue;
            _chipExtend.VRedRegValueConfigSecond = dataReg1_VRed;
            return true;
        }

        /// <summary>
        /// 转换成第三个寄存器值
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirdReg()
        {
            // Third-register frame. Normal mode builds each word with GetThridDataFormExtend;
            // advanced mode replays the words FromBytesThirdReg saved.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 dataReg;
                // Example: RColorAdjust 5 with de-ghost off gives 0x4007 | 0x50 = 0x4057. Clearing
                // bit 2 then gives 0x4053, which is written as 0x53 and 0x40.
                dataReg = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)dataReg;
                data[4] = (byte)(dataReg >> 8);

                dataReg = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)dataReg;
                data[6] = (byte)(dataReg >> 8);

                dataReg = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)dataReg;
                data[8] = (byte)(dataReg >> 8);

                // For VRed, GetThridDataFormExtend returns its starting 0x4007 unchanged; bit 0 is
                // then replaced by the advanced flag, giving 0x4006 in normal mode.
                dataReg = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)dataReg;
                data[10] = (byte)(dataReg >> 8);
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
            //高级模式开关。
            if (_chipExtend.IsAdvancedMode == true)
            {
                data[9] = (byte)((data[9] & 0xfe) | (0x01));
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }
            return data;
        }

        /// <summary>
        /// 获取third mask值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Builds the same third-register frame as ToBytesThirdReg and always returns true.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 dataReg;
                dataReg = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)dataReg;
                data[4] = (byte)(dataReg >> 8);

                dataReg = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)dataReg;
                data[6] = (byte)(dataReg >> 8);

                dataReg = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)dataReg;
                data[8] = (byte)(dataReg >> 8);

                dataReg = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)dataReg;
                data[10] = (byte)(dataReg >> 8);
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
            //高级模式开关。
            if (_chipExtend.IsAdvancedMode == true)
            {
                data[9] = (byte)((data[9] & 0xfe) | (0x01));
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }
            return true;
        }

        /// <summary>
        /// 从byte[]中解析出第3个寄存器值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_THIRD_REG)) { return false; }
            int intChipType = data[0];     //data[0]参数为参考芯片
            if (ChipTypeHelper.IsDefined(intChipType) == false)
            {
                return false;
            }

            //Chip_VOD5153 = Chip_ICND2163
            ChipType chipType = ChipTypeHelper.Parse(intChipType.ToString());
            if (chipType != ChipType.Chip_ICND2163 && chipType != ChipType.Chip_VOD5153)
            {
                return false;
            }
            UInt16 uint16Data = 0;
            UInt16 dataReg3RedChip1 = 0x0;
            UInt16 dataReg3GreenChip1 = 0x0;
            UInt16 dataReg3BlueChip1 = 0x0;
            UInt16 dataReg3VRedChip1 = 0x0;
            
            // Red
            uint16Data = (UInt16)((data[4] << 8) + data[3]);
            dataReg3RedChip1 = uint16Data;

            // Green
            uint16Data = (UInt16)((data[6] << 8) + data[5]);
            dataReg3GreenChip1 = uint16Data;

            // Blue
            uint16Data = (UInt16)((data[8] << 8) + data[7]);
            dataReg3BlueChip1 = uint16Data;

            // Vled
            uint16Data = (UInt16)((data[10] << 8) + data[9]);
            dataReg3VRedChip1 = uint16Data;

            // Bit 0 of the VLED word again sets IsAdvancedMode, overwriting whatever an earlier
            // parse put there.
            if (((byte)uint16Data & 0x01) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }

            //在ADVMODE = 0时，ADAPT OE Det来改变OE边沿时间  
            // RED/GREEN/Blue
            _chipExtend.RdeGhost = GetDeHost(dataReg3RedChip1);
            _chipExtend.GdeGhost = GetDeHost(dataReg3GreenChip1);
            _chipExtend.BdeGhost = GetDeHost(dataReg3BlueChip1);
            // Bits 4-7 give a colour adjustment of 0-15 per colour, the range
            // GetThridDataFormExtend needs; de-ghost was read from bit 2 just above.
            _chipExtend.RColorAdjust = (byte)((dataReg3RedChip1 >> 4) & 0x0F);
            _chipExtend.GColorAdjust = (byte)((dataReg3GreenChip1 >> 4) & 0x0F);
            _chipExtend.BColorAdjust = (byte)((dataReg3BlueChip1 >> 4) & 0x0F);

            //保存第三寄存器原始值
            _chipExtend.RedRegValueConfigThird = dataReg3RedChip1;
            // Kept for advanced-mode output of the third register.
            _chipExtend.GreenRegValueConfigThird = dataReg3GreenChip1;
            _chipExtend.BlueRegValueConfigThird = dataReg3BlueChip1;
            _chipExtend.VRedRegValueConfigThird = dataReg3VRedChip1;

            return true;
        }

        /// <summary>
        ///  转换成特殊寄存器值
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSpecialReg()
        {
            // Special-register frame, sized to the 11 bytes set by the constructors. Its normal
            // mode reads only the colour-adjust enable, DN and first-line options.
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 dataReg;
                // Example: red with colour adjust enabled, DN off and first-line setting 3 gives
                // 0x4000, then (3 - 1) << 4 = 0x20 is added, giving 0x4020.
                dataReg = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)dataReg;
                data[4] = (byte)(dataReg >> 8);

                dataReg = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)dataReg;
                data[6] = (byte)(dataReg >> 8);

                dataReg = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)dataReg;
                data[8] = (byte)(dataReg >> 8);

                // The VLED word takes the red enable and DN flags through the fallback branch and
                // gets no first-line bits.
                dataReg = GetSpecialDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)dataReg;
                data[10] = (byte)(dataReg >> 8);
            }
            else
            {
                // Advanced mode replays the words FromBytesSpecialReg saved.
                data[3] = (byte)_chipExtend.RedRegValueConfigSpecial;
                data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigSpecial;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigSpecial;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);
                data[9] = (byte)_chipExtend.VRedRegValueConfigSpecial;
                data[10] = (byte)(_chipExtend.VRedRegValueConfigSpecial >> 8);
            }
            //高级模式开关。
            if (_chipExtend.IsAdvancedMode == true)
            {
                data[9] = (byte)((data[9] & 0xfe) | (0x01));
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }
            return data;
        }

        /// <summary>
        /// 获取特殊寄存器值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSpecialReg(out byte[] data)
        {
            // Builds the same special-register frame as ToBytesSpecialReg and always returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 dataReg;
                dataReg = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)dataReg;
                data[4] = (byte)(dataReg >> 8);

                dataReg = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)dataReg;
                data[6] = (byte)(dataReg >> 8);

                dataReg = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)dataReg;
                data[8] = (byte)(dataReg >> 8);

                dataReg = GetSpecialDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)dataReg;
                data[10] = (byte)(dataReg >> 8);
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
            //高级模式开关。
            if (_chipExtend.IsAdvancedMode == true)
            {
                data[9] = (byte)((data[9] & 0xfe) | (0x01));
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }
            return true;
        }

        /// <summary>
        /// 从第特殊寄存器解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSpecialReg(byte[] data)
        {
            // Checks the length against DATA_LEN_SPECIAL_REG and the chip byte before writing
            // anything. This parser does not touch IsAdvancedMode.
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG)) { return false; }
            int intChipType = data[0];     //data[0]参数为参考芯片
            if (ChipTypeHelper.IsDefined(intChipType) == false)
            {
                return false;
            }

            //Chip_VOD5153 = Chip_ICND2163
            ChipType chipType = ChipTypeHelper.Parse(intChipType.ToString());
            if (chipType != ChipType.Chip_ICND2163 && chipType != ChipType.Chip_VOD5153)
            {
                return false;
            }

            UInt16 uint16Data = 0x0;
            UInt16 dataReg6RedChip1 = 0x0;
            UInt16 dataReg6GreenChip1 = 0x0;
            UInt16 dataReg6BlueChip1 = 0x0;
            UInt16 dataReg6VRedChip1 = 0x0;
            
            // Red
            uint16Data = (UInt16)((data[4] << 8) + data[3]);
            dataReg6RedChip1 = uint16Data;

            // Green
            uint16Data = (UInt16)((data[6] << 8) + data[5]);
            dataReg6GreenChip1 = uint16Data;

            // Blue
            uint16Data = (UInt16)((data[8] << 8) + data[7]);
            dataReg6BlueChip1 = uint16Data;

            // Vled
            uint16Data = (UInt16)((data[10] << 8) + data[9]);
            dataReg6VRedChip1 = uint16Data;

            //DN增强模式:红=4k，绿蓝=8k,默认是红绿蓝4k，开启此功能加强高灰度和低灰度显示能力
            _chipExtend.RedDN = GetDN(dataReg6RedChip1);
            // DN is bit 6 of each word, the bit GetSpecialDataFormExtend sets from RedDN, GreenDN
            // or BlueDN.
            _chipExtend.GreenDN = GetDN(dataReg6GreenChip1);
            _chipExtend.BlueDN = GetDN(dataReg6BlueChip1);
            // 色坐标
            _chipExtend.RColorAdjustEn = GetClolorAjustEn(dataReg6RedChip1);
            // Bit 14 of each word enables colour adjustment for that colour.
            _chipExtend.GColorAdjustEn = GetClolorAjustEn(dataReg6GreenChip1);
            _chipExtend.BColorAdjustEn = GetClolorAjustEn(dataReg6BlueChip1);

            //行头暗线优化
            _chipExtend.RHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[3]);
            // The head dark-line option is decoded from bits 4-6 of each colour's low byte alone,
            // giving 0-4.
            _chipExtend.GHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[5]);
            _chipExtend.BHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[7]);
            // 第一行斜漏暗优化
            _chipExtend.RFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(dataReg6RedChip1);
            // Bits 4-5 are read back as 1-4, so a word written from a first-line setting n of 1-4
            // returns n.
            _chipExtend.GFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(dataReg6GreenChip1);
            _chipExtend.BFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(dataReg6BlueChip1);


            //保存特殊寄存器原始值
            _chipExtend.RedRegValueConfigSpecial = dataReg6RedChip1;
            // Raw words are kept for advanced-mode output of the special register, including the
            // VLED word, from which no field is decoded.
            _chipExtend.GreenRegValueConfigSpecial = dataReg6GreenChip1;
            _chipExtend.BlueRegValueConfigSpecial = dataReg6BlueChip1;
            _chipExtend.VRedRegValueConfigSpecial = dataReg6VRedChip1;
            return true;
        }

        /// <summary>
        /// 从扩展属性中获取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetDataFromExtend(Chip2163ExtendPropety extend, ColorType colorType)
        {
            // Builds a first-register word starting from 0x1F90. Bit 3 is aberration optimisation,
            // bits 8-13 are the scan type minus one, bits 4-5 the multiplying rate, bit 15
            // failed-LED shutdown, and bits 6-7 the dust mode. Green and blue take their own
            // aberration flag and the others the red one; every colour reads RLowAshPitsImprove.
            // RLowAshPitsImprove is shifted in without a mask and must be 0-3 to stay out of the
            // scan-type bits.
            UInt16 dataReg = 0x1f90;

            // Aberration Optimize
            if((colorType == ColorType.Green ? _chipExtend.GAberrationOptimize : colorType == ColorType.Blue ? _chipExtend.BAberrationOptimize : _chipExtend.RAberrationOptimize) == true)
            {
                // Bit 3 is set for aberration optimisation; the starting value 0x1F90 has bit 3
                // clear, so the else branch leaves it unchanged.
                dataReg = (UInt16)(dataReg | 0x0008);
            }
            else
            {
                dataReg = (UInt16)(dataReg & 0xfff7);
            }

            // Scan type numeric value minus one, so a ScanType of value 8 gives 7.
            UInt16 uScanMode = (UInt16)(int)(_scanType - 1);
            // 0xC07F clears bits 7-13 before the scan bits are ORed in; bit 7 is rewritten by the
            // dust step below in any case.
            dataReg = (UInt16)((dataReg & 0xC07F) | (uScanMode << 8));

            //(B5-4)，倍频效率选择位：
            int iMutiRate = PartNumToMutiRate(PartNumPerRef);
            // The rate comes from PartNumPerRef, not _mutiRate, and is masked to two bits: count 8
            // gives 3, which sets bits 4-5 as 0x0030.
            dataReg = (UInt16)((dataReg & 0xffcf) | (iMutiRate & 0x3) << 4);
            
            //(B15)失效灯组关断
            if (extend.FailureLEDElimination == true)
            {
                dataReg |= 0x8000;
            }
            else
            {
                dataReg &= 0x7fff;
            }

            //(B7-6) 扫描点灰尘改善模式：(0 最好，3 最弱)
            dataReg = (UInt16)((extend.RLowAshPitsImprove << 6) | (dataReg & 0xff3f));

            // Worked example with aberration off, ScanType value 8, count 8, failed-LED off and
            // dust 0: 0x1F90 & 0xC07F = 0x0010, then | 0x0700 = 0x0710, then the rate bits give
            // 0x0730, and the last two steps leave it at 0x0730.
            return dataReg;
        }

        /// <summary>
        /// 从第二寄存器扩展属性中获取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetSecondDataFormExtend(Chip2163ExtendPropety extend, ColorType colorType)
        {
            // Starts from 0x0001, with bit 0 set. For red, green and blue it places the vanishing
            // strength in bits 10-14, shifted without a mask so only 0-31 fits. It then sets bit 0
            // when blacking is off or clears it when blacking is on. VRed matches no branch and
            // returns 0x0001.
            UInt16 uint16Data = 0x0001;
            if (colorType == ColorType.Red)
            {
                //发光强度补偿系数(B14-10)
                uint16Data = (UInt16)((uint16Data & 0x83ff) | (extend.RVanishingStrength << 10));
                //Bit0=1--125~26
                if (extend.RBlackingEnhance == false)
                {
                    uint16Data = (UInt16)(uint16Data | 0x0001);
                }
                else
                {
                    uint16Data = (UInt16)(uint16Data & 0xfffe);
                }  
            }
            else if (colorType == ColorType.Green)
            {
                uint16Data = (UInt16)((uint16Data & 0x83ff) | (extend.GVanishingStrength << 10));
                //Bit0=1--125~26
                if (extend.GBlackingEnhance == false)
                {
                    uint16Data = (UInt16)(uint16Data | 0x0001);
                }
                else
                {
                    uint16Data = (UInt16)(uint16Data & 0xfffe);
                }   
            }
            else if (colorType == ColorType.Blue)
            {
                uint16Data = (UInt16)((uint16Data & 0x83ff) | (extend.BVanishingStrength << 10));
                //Bit0=1--125~26
                if (extend.BBlackingEnhance == false)
                {
                    uint16Data = (UInt16)(uint16Data | 0x0001);
                }
                else
                {
                    uint16Data = (UInt16)(uint16Data & 0xfffe);
                }            
            }
            return uint16Data;
        }

        /// <summary>
        /// 提炼8位通道系数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool GetBlackingEnhanceFormData(byte data)
        { 
            // Inverse of the encoder's bit 0: a zero bit means the blacking option is on, and any
            // other value means off.
            bool retValue = false;
            if(data == 0x00)
            {
                retValue = true;
            }
            else
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// 获取第三寄存器扩展属性中获取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetThridDataFormExtend(Chip2163ExtendPropety extend, ColorType colorType)
        {
            // Starts from 0x4007, with bits 0-2 and 14 set. The colour adjustment is ORed into
            // bits 4-7 without clearing them first, which works because the start value has them
            // clear; values above 15 would reach bit 8 and up. Bit 2 is then set or cleared for
            // de-ghost. VRed takes no branch and returns 0x4007.
            UInt16 uint16Data = 0x4007;
            if (colorType == ColorType.Red)
            {
                //(bit4-7);色坐标调整,R、G、B通道的色坐标调整系数
                uint16Data = (UInt16)(uint16Data | (extend.RColorAdjust << 4));

                //bit2--de鬼
                if (extend.RdeGhost == true)
                {
                    uint16Data = (UInt16)(uint16Data | (0x0004));
                }
                else
                {
                    uint16Data = (UInt16)(uint16Data & 0xfffb);
                }
            }
            else if (colorType == ColorType.Green)
            {
                uint16Data = (UInt16)(uint16Data | (extend.GColorAdjust << 4));
                //bit2--de鬼
                if (extend.GdeGhost == true)
                {
                    uint16Data = (UInt16)(uint16Data | (0x0004));
                }
                else
                {
                    uint16Data = (UInt16)(uint16Data & 0xfffb);
                }
            }
            else if (colorType == ColorType.Blue)
            {
                uint16Data = (UInt16)(uint16Data | (extend.BColorAdjust << 4));
                //bit2--de鬼
                if (extend.BdeGhost == true)
                {
                    uint16Data = (UInt16)(uint16Data | (0x0004));
                }
                else
                {
                    uint16Data = (UInt16)(uint16Data & 0xfffb);
                }
            }
            return uint16Data;
        }

        /// <summary>
        /// 获取特殊寄存器扩展属性中获取数据
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetSpecialDataFormExtend(Chip2163ExtendPropety extend, ColorType colorType)
        {
            // Sets bit 14 for colour-adjust enable and bit 6 for DN per colour; any type other
            // than red, green or blue, here VRed, uses the red flags.
            UInt16 uint16Data = 0x0;
            if (colorType == ColorType.Red)
            {
                if (extend.RColorAdjustEn == true)
                {
                    uint16Data = 0x4000;
                }     
                if (extend.RedDN == true)
                {
                    uint16Data = (UInt16)(uint16Data | 0x0040);
                }
            }
            else if (colorType == ColorType.Green)
            {
                if (extend.GColorAdjustEn == true)
                {
                    uint16Data = (UInt16)(uint16Data | 0x4000);
                }
                if (extend.GreenDN == true)
                {
                    uint16Data = (UInt16)(uint16Data | 0x0040);
                }
            }
            else if (colorType == ColorType.Blue)
            {
                if (extend.BColorAdjustEn == true)
                {
                    uint16Data = (UInt16)(uint16Data | 0x4000);
                }
                if (extend.BlueDN == true)
                {
                    uint16Data = (UInt16)(uint16Data | 0x0040);
                }
            }
            else
            {
                if (extend.RColorAdjustEn == true)
                {
                    uint16Data = 0x4000;
                }
                if (extend.RedDN == true)
                {
                    uint16Data = (UInt16)(uint16Data | 0x0040);
                }
            }

            //bit4-5;第一行斜漏暗优化，第1行的发光时间修正(实际第一行诸行扫描无作用)，取值0~3,
            switch (colorType)
            {
                case ColorType.Red:
                    if (extend.RFirstLineSlantsDarkOptimization == 0)
                    {
                        uint16Data &= 0xff8f;
                    }
                    else
                    {
                        // A first-line setting n of 1-4 is stored as n - 1 in bits 4-5. The result
                        // is masked with 0x30, so larger settings wrap; for example, 5 gives 0.
                        // GetFirstLineSlantsDarkOptimization adds the 1 back.
                        uint16Data = (UInt16)((uint16Data & 0xffcf) | (((extend.RFirstLineSlantsDarkOptimization - 1) << 4) & 0x0030));
                    }
                    break;
                case ColorType.Green:
                    if (extend.GFirstLineSlantsDarkOptimization == 0)
                    {
                        uint16Data &= 0xff8f;
                    }
                    else
                    {
                        uint16Data = (UInt16)((uint16Data & 0xffcf) | (((extend.GFirstLineSlantsDarkOptimization - 1) << 4) & 0x0030));
                    }
                    break;
                case ColorType.Blue:
                    if (extend.BFirstLineSlantsDarkOptimization == 0)
                    {
                        uint16Data &= 0xff8f;
                    }
                    else
                    {
                        uint16Data = (UInt16)((uint16Data & 0xffcf) | (((extend.BFirstLineSlantsDarkOptimization - 1) << 4) & 0x0030));
                    }
                    break;
                // VRed gets no first-line bits.
                default:
                    break;
            }
            return uint16Data;
        }

        /// <summary>
        /// 返回第一行暗线修正
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte GetFirstLineSlantsDarkOptimization(UInt16 data)
        {
            // Reads bits 4-5 and adds 1, so the result is always 1-4: raw 0 gives 1 and raw 3
            // gives 4.
            byte returnData = (byte)(((data >> 4) & 0x3) + 1); ;
            return returnData;
        }

        private byte GetHeadDarkLineOptFromByte(byte data)
        {
            // Only bits 4-6 of the byte are examined. Patterns 0x40, 0x50, 0x60 and 0x70 map to
            // 1-4 and 0x00 maps to 0; the remaining patterns 0x10, 0x20 and 0x30 fall to the
            // default case and also give 0.
            byte headDarkLineOpt = 0;
            data &= 0x70;
            switch (data)
            {
                case 0x00:
                    headDarkLineOpt = 0;
                    break;
                case 0x40:
                    headDarkLineOpt = 1;
                    break;
                case 0x50:
                    headDarkLineOpt = 2;
                    break;
                case 0x60:
                    headDarkLineOpt = 3;
                    break;
                case 0x70:
                    headDarkLineOpt = 4;
                    break;
                default:
                    break;
            }
            return headDarkLineOpt;
        }

        private bool GetOpenDet(UInt16 data)
        { 
            if((data & 0x8000) == 0x8000)
            {
                return true;
            }
            return false;
        }

        // Bit2--de鬼
        private bool GetDeHost(UInt16 data)
        {
            if ((data & 0x0004) == 0)
            {
                return false;
            }
            return true;
        }

        private bool GetDN(UInt16 data)
        {
            if ((data & 0x0040) == 0)
            {
                return false;
            }
            return true;
        }

        //Bit14:色坐标调整使能，1--使能
        private bool GetClolorAjustEn(UInt16 data)
        {
            if((data & 0x4000) != 0)
            {
                return true;
            }
            return false;
        }
        private UInt16 GetGainRegistorData(int gainStep)
        {
            // Encodes a gain step as a code in bits 1-8 plus a range bit. Steps 0-191 become (step
            // + 64) << 1 with bit 9 clear, and steps from 192 become (step - 128) << 1 with bit 9
            // set. Example: 200 gives 72 << 1 = 0x90, then | 0x200 = 0x290. FromBytesSecondReg
            // reverses this for steps up to 383.
            int tmpValue = 0;
            if (gainStep < 192)
            {
                tmpValue = gainStep + 64;
                // For steps below 192 the shifted value is at most 0x1FE, so the 0xDFE mask leaves
                // it intact with bits 0 and 9 clear.
                tmpValue = (tmpValue << 1) & 0xdfe;
            }
            else
            {
                tmpValue = gainStep - 192 + 64;
                tmpValue = (tmpValue << 1) | 0x200;
            }
            return (UInt16)tmpValue;
        }

        public override void SetConfigChipType()
        {
           // Sets the chip type that every encoder writes into byte 0; the parsers accept this
           // value or Chip_VOD5153.
           _configChipType = ChipType.Chip_ICND2163;
        }

        /// <summary>
        /// Selects which of the four 16-bit words a helper builds; the numeric order matches the
        /// frame order, from red at indexes 3-4 to VRed at 9-10.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            /// <summary>
            /// VRed is the VLED word; several helpers have no branch for it and return their
            /// starting value.
            /// </summary>
            VRed = 3,
        }
    }
}
