/*
 * Converts the settings of one chip type, stored in a Chip2053ExtendPropety together with the
 * inherited gains and scan type, into byte packets for five register groups, and parses such
 * packets back. Each packet holds the chip type in byte 0 and two header bytes. After them come
 * 16-bit little-endian words for Red, Green, Blue and, except in the fifth group, VRed. With
 * IsAdvancedMode off, private helpers rebuild each word bit by bit from the extend settings. With
 * it on, the raw words in the RegValueConfig fields are sent back, and in the first four groups
 * bit 0 of byte 9 is always rewritten to carry the mode flag. Each FromBytes method rejects a null
 * or wrongly sized array or a foreign chip type, then decodes the fields and stores the raw words,
 * so an advanced-mode write after a read returns the chip's own values.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Every encoder and decoder here reads and writes the one _chipExtend instance, so settings
    /// decoded from one register group are visible when another group is built.
    /// </summary>
    public class ChipICN2053RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// This instance is never reassigned. The ChipExtend setter passes it to value.CopyTo, and
        /// the getter hands out this same object, so edits made through the getter change what the
        /// next ToBytes call emits.
        /// </summary>
        private Chip2053ExtendPropety _chipExtend = new Chip2053ExtendPropety();
        public Chip2053ExtendPropety ChipExtend
        {
            get
            {
                return _chipExtend;
            }
            set
            {
                value.CopyTo(_chipExtend);
            }
        }
        /// <summary>
        /// _partNumPerRef and _mutiRate are kept in step by the two property setters. Their
        /// defaults, 8 and 3, are a matching pair under PartNumToMutiRate and MutiRateToPartNum.
        /// </summary>
        private int _partNumPerRef = 8;  //存储PartNumPerRef的内部变量
        public byte _graySelect;  //存储GraySelect的内部变量        
        protected byte _mutiRate = 3;     //存储MutiRate的内部变量

        #region 属性
        //灰度选择位；
        //（1）模式为：0x0：2048灰阶级；0x1：512灰阶等级；0x2：256灰阶等级；0x3：128灰阶等级
        public byte GraySelect
        {
            get { return _graySelect; }
            set
            {
                this._graySelect = value;
            }
        }
        //IC接驳的灯板数量
        public int PartNumPerRef 
        {
            get { return _partNumPerRef; }
            set 
            {
                // Setting 6 stores 6 but recomputes _mutiRate as 3. Reading the rate back through
                // MutiRateToPartNum gives 8, so counts between powers of two do not survive a
                // packet round trip.
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }
        protected byte MutiRate
        {
            get { return _mutiRate; }
            set
            {
                // FromBytes decodes bits 4–5 into this setter, so a parsed packet also resets
                // PartNumPerRef, to 1, 2, 4 or 8.
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }
        #endregion

        /// <summary>
        /// Maps a board count to the 2-bit rate field: 1 or less gives 0, 2 gives 1, 3–4 give 2 and
        /// 5–8 give 3. A count above 8 passes every test and keeps the initial 0, the same as a
        /// count of 1.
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
        /// Inverse mapping: rate 0, 1, 2 and 3 give 1, 2, 4 and 8 boards. Any rate above 3 leaves
        /// the initial 1.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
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
        /// Enables the second, third and special register groups but not the fifth. The
        /// special-group length of 11 bytes fits the chip type, two header bytes and four 2-byte
        /// words (1 + 2 + 8).
        /// </summary>
        public ChipICN2053RegistorConfig()
            : base()
        {
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;

            this._isUseSecondRegistor = true;
            this._isUseThirdRegistor = true;
        }

        /// <summary>
        /// Unlike the default constructor, this one also turns on the fifth register group. It
        /// copies rgbExtend into the existing _chipExtend through the ChipExtend setter.
        /// </summary>
        public ChipICN2053RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, Chip2053ExtendPropety rgbExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            this._isUseSecondRegistor = true;
            this._isUseThirdRegistor = true;
            this._isUseSpecialRegistor = true;
            this._isUseFiveRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;
            this.GraySelect = graySelect;
            this.ChipExtend = rgbExtend;
            // The field is assigned directly rather than through PartNumPerRef, so _mutiRate is
            // not recomputed here. The encoders call PartNumToMutiRate(PartNumPerRef) themselves,
            // so the packets still follow partNumPerRef.
            _partNumPerRef = partNumPerRef;
        }

        /// <summary>
        /// 转换为需要的数据结构
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // DATA_LEN comes from the base class. This method fills bytes 0 to 10, and any later
            // bytes stay zero.
            byte[] result = new byte[DATA_LEN];

            result[0] = (byte)_configChipType;
            // In the first register group, bytes 1 and 2 are 0xff in both modes.
            result[1] = 0xff;
            result[2] = 0xff;


            // Normal mode: each colour's word is built from the extend settings and written low
            // byte first. For example, 0x4F78 becomes bytes 0x78 then 0x4F.
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 dataRed = 0;//红色数据
                UInt16 dataGreen = 0;//绿色数据
                UInt16 dataBlue = 0;//蓝色数据
                UInt16 dataVRed = 0;
                dataRed = GetDataFromExtend(_chipExtend, ColorType.Red);
                result[3] = (byte)dataRed;
                result[4] = (byte)(dataRed >> 8);

                dataGreen = GetDataFromExtend(_chipExtend, ColorType.Green);
                result[5] = (byte)dataGreen;
                result[6] = (byte)(dataGreen >> 8);

                dataBlue = GetDataFromExtend(_chipExtend, ColorType.Blue);
                result[7] = (byte)dataBlue;
                result[8] = (byte)(dataBlue >> 8);

                dataVRed = GetDataFromExtend(_chipExtend, ColorType.VRed);
                result[9] = (byte)dataVRed;
                result[10] = (byte)(dataVRed >> 8);
            }
            else
            {
                // Advanced mode: the raw words last stored by FromBytes, or set directly on the
                // extend object, are sent unchanged except for the flag bits patched below.
                result[3] = (byte)(this._chipExtend.RedRegValueConfigFirst);
                result[4] = (byte)(this._chipExtend.RedRegValueConfigFirst >> 8);

                result[5] = (byte)(this._chipExtend.GreenRegValueConfigFirst);
                result[6] = (byte)(this._chipExtend.GreenRegValueConfigFirst >> 8);

                result[7] = (byte)(this._chipExtend.BlueRegValueConfigFirst);
                result[8] = (byte)(this._chipExtend.BlueRegValueConfigFirst >> 8);

                result[9] = (byte)(this._chipExtend.VRedRegValueConfigFirst);
                result[10] = (byte)(this._chipExtend.VRedRegValueConfigFirst >> 8);
            }

            // Bit 0 of byte 9, the low bit of the VRed word, carries IsAdvancedMode. FromBytes
            // reads it back from there. It is applied after both branches, so a stored raw word
            // cannot carry a stale flag.
            if (_chipExtend.IsAdvancedMode)
            {
                result[9] = (byte)((result[9] & 0xfe) | 0x01);
            }
            else
            {
                result[9] = (byte)(result[9] & 0xfe);
            }

            // Bit 1 of byte 9 carries EnhancedModeSwitch, which GetEnhancedModeSwitch decodes.
            if (_chipExtend.EnhancedModeSwitch)
            {
                result[9] = (byte)((result[9] & 0xfd) | 0x02);
            }
            else
            {
                result[9] = (byte)(result[9] & 0xfd);
            }

            // Bits 2–3 of byte 9 take EnhancedMode. For example, a normal-mode low byte 0x78 with
            // advanced off, switch on and mode 2 goes 0x78 → 0x7A → (0x7A & 0xF3) | 0x08 = 0x7A.
            // FromBytes reads back only two bits, so EnhancedMode is expected in 0–3. The shift is
            // not masked.
            result[9] = (byte)((result[9] & 0xf3) | (_chipExtend.EnhancedMode << 2));

            return result;
        }

        /// <summary>
        /// 解析数据到对象属性
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Nothing is changed before these checks pass, so a rejected array leaves the object
            // as it was.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            // Byte 0 must be a defined chip type and equal this instance's _configChipType, which
            // SetConfigChipType sets.
            int chipValue = data[0];//当前项数据校验
            if (!ChipTypeHelper.IsDefined(chipValue))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(chipValue.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 dataRed = 0;
            UInt16 dataGreen = 0;
            UInt16 dataBlue = 0;
            UInt16 dataVRed = 0;
            // Words are little-endian: data[3] = 0x78 and data[4] = 0x4F give 0x4F78.
            dataRed = (UInt16)((data[4] << 8) + data[3]);
            dataGreen = (UInt16)((data[6] << 8) + data[5]);
            dataBlue = (UInt16)((data[8] << 8) + data[7]);
            dataVRed = (UInt16)((data[10] << 8) + data[9]);

            // The mode flag sits in bit 0 of the VRed word, mirroring where the encoders place it.
            if ((byte)(dataVRed & 0x0001) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }


            int scanIndex = 0;
            // Bits 8–12 hold the scan type minus one, so 0x4F78 gives 0x0F and ScanType 16. If
            // that value is not defined, the method returns false after IsAdvancedMode has already
            // been updated.
            scanIndex = (dataRed >> 8) & 0x1F;
            if (!Enum.IsDefined(typeof(ScanType), scanIndex + 1))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (scanIndex + 1).ToString());
            _chipExtend.FailureLEDElimination = GetOpenDet(dataRed);
            // Bits 4–5 of 0x4F78 are 3, so through the MutiRate setter PartNumPerRef becomes 8.
            MutiRate = (byte)((dataRed >> 4) & 0x03);

            // Bit 3 of each colour's own word is that colour's aberration optimisation. The
            // encoder writes the red setting into all four words.
            if ((dataRed & 0x0008) == 0x0)
            {
                _chipExtend.RAberrationOptimize = false;
            }
            else
            {
                _chipExtend.RAberrationOptimize = true;
            }
            if ((dataGreen & 0x0008) == 0x0)
            {
                _chipExtend.GAberrationOptimize = false;
            }
            else
            {
                _chipExtend.GAberrationOptimize = true;
            }
            if ((dataBlue & 0x0008) == 0x0)
            {
                _chipExtend.BAberrationOptimize = false;
            }
            else
            {
                _chipExtend.BAberrationOptimize = true;
            }


            // Bit 14 is decoded again here with the same result as GetOpenDet above.
            if ((dataRed & 0x4000) == 0x4000)
            {
                _chipExtend.FailureLEDElimination = true;
            }
            else
            {
                _chipExtend.FailureLEDElimination = false;
            }
            // All three low-ash values come from bits 6–7 of the red word. For 0x4F78 those bits
            // give 1.
            _chipExtend.RLowAshPitsImprove = (byte)((dataRed >> 6) & 0x03);
            _chipExtend.GLowAshPitsImprove = (byte)((dataRed >> 6) & 0x03);
            _chipExtend.BLowAshPitsImprove = (byte)((dataRed >> 6) & 0x03);
            // The raw words are kept so that advanced mode can re-send exactly what was read.
            _chipExtend.RedRegValueConfigFirst = dataRed;
            _chipExtend.GreenRegValueConfigFirst = dataGreen;
            _chipExtend.BlueRegValueConfigFirst = dataBlue;
            _chipExtend.VRedRegValueConfigFirst = dataVRed;
            _chipExtend.EnhancedModeSwitch = GetEnhancedModeSwitch(dataVRed);
            // Bits 2–3 of the VRed word give EnhancedMode, the inverse of the ToBytes packing.
            _chipExtend.EnhancedMode = (byte)((dataVRed & 0x0C) >> 2);

            return true;
        }

        /// <summary>
        /// Bit 1 of the VRed word; set means the enhanced-mode switch is on.
        /// </summary>
        private bool GetEnhancedModeSwitch(UInt16 dataVRed)
        {
            if ((dataVRed & 0x02) == 0x02)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// 获取对应颜色的寄存器
        /// </summary>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Builds the same layout as ToBytes. The only difference is in advanced mode, where
            // the rate field in each stored word is refreshed from PartNumPerRef.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 dataRed = 0;//红色数据
                UInt16 dataGreen = 0;//绿色数据
                UInt16 dataBlue = 0;//蓝色数据
                UInt16 dataVRed = 0;
                dataRed = GetDataFromExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(dataRed);
                data[4] = (byte)(dataRed >> 8);

                dataGreen = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(dataGreen);
                data[6] = (byte)(dataGreen >> 8);

                dataBlue = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(dataBlue);
                data[8] = (byte)(dataBlue >> 8);

                dataVRed = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(dataVRed);
                data[10] = (byte)(dataVRed >> 8);
            }
            else
            {
                // The current rate is placed in bits 4–5 of every low byte, including VRed's. For
                // example, with a stored 0x4F78 and PartNumPerRef 2 the rate is 1, so byte 3
                // becomes (0x78 & 0xCF) | 0x10 = 0x58.
                byte muitRate = (byte)((PartNumToMutiRate(this.PartNumPerRef) & 0x03) << 4);
                data[3] = (byte)((this._chipExtend.RedRegValueConfigFirst & 0xCF) | muitRate);
                data[4] = (byte)(this._chipExtend.RedRegValueConfigFirst >> 8);

                data[5] = (byte)((this._chipExtend.GreenRegValueConfigFirst & 0xCF) | muitRate);
                data[6] = (byte)(this._chipExtend.GreenRegValueConfigFirst >> 8);

                data[7] = (byte)((this._chipExtend.BlueRegValueConfigFirst & 0xCF) | muitRate);
                data[8] = (byte)(this._chipExtend.BlueRegValueConfigFirst >> 8);

                data[9] = (byte)((this._chipExtend.VRedRegValueConfigFirst & 0xCF) | muitRate);
                data[10] = (byte)(this._chipExtend.VRedRegValueConfigFirst >> 8);
            }

            // The same byte-9 flag rewriting as in ToBytes follows, so both paths agree on bits
            // 0–3 of byte 9.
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

            // Always succeeds; data is always a newly filled array.
            return true;
        }

        public override byte[] ToBytesSecondReg()
        {
            byte[] result = new byte[DATA_LEN_SECOND_REG];
            result[0] = (byte)_configChipType;
           

            if (_chipExtend.IsAdvancedMode == false)
            {
                // In normal mode this group's header bytes are 0xfe and 0x03. Advanced mode and
                // GetMaskSecondReg use 0xff and 0xff.
                result[1] = 0xfe;
                result[2] = 0x03;
                UInt16 temp = 0;

                UInt16 dataRed = this.RedGain;
                UInt16 dataGreen = this.GreenGain;
                UInt16 dataBlue = this.BlueGain;
                UInt16 dataVRed = this.VRedGain;
                // The gain code fills bits 1–9, and the extend word adds the blacking bit 0 and
                // vanishing strength in bits 10–14. For example, RedGain 100 gives 0x148, and
                // strength 3 with blacking off gives 0x0C01, so the word is 0x0D49 (bytes 0x49,
                // 0x0D).
                temp = GetGainRegistorData(dataRed);
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Red)); //高位搬移.
                result[3] = (byte)(temp);
                result[4] = (byte)(temp >> 8);

                temp = GetGainRegistorData(dataGreen);
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Green)); //高位搬移.
                result[5] = (byte)(temp);
                result[6] = (byte)(temp >> 8);

                temp = GetGainRegistorData(dataBlue);
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Blue)); //高位搬移.
                result[7] = (byte)(temp);
                result[8] = (byte)(temp >> 8);

                // The VRed word carries only its gain code, with no extend bits. Its bit 0 is then
                // replaced by the mode flag.
                temp = GetGainRegistorData(dataVRed);
                result[9] = (byte)(temp);
                result[10] = (byte)(temp >> 8);
            }
            else
            {

                // Advanced mode re-sends the stored second-group words with 0xff header bytes.
                result[1] = 0xff;
                result[2] = 0xff;
                result[3] = (byte)(this._chipExtend.RedRegValueConfigSecond);
                result[4] = (byte)(this._chipExtend.RedRegValueConfigSecond >> 8);

                result[5] = (byte)(this._chipExtend.GreenRegValueConfigSecond);
                result[6] = (byte)(this._chipExtend.GreenRegValueConfigSecond >> 8);

                result[7] = (byte)(this._chipExtend.BlueRegValueConfigSecond);
                result[8] = (byte)(this._chipExtend.BlueRegValueConfigSecond >> 8);

                result[9] = (byte)(this._chipExtend.VRedRegValueConfigSecond);
                result[10] = (byte)(this._chipExtend.VRedRegValueConfigSecond >> 8);
            }

            // Only the mode flag is patched in this group. Bits 1–3 of byte 9 keep whatever the
            // word holds.
            if (_chipExtend.IsAdvancedMode)
            {
                result[9] = (byte)((result[9] & 0xfe) | 0x01);
            }
            else
            {
                result[9] = (byte)(result[9] & 0xfe);
            }
            return result;
        }

        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            // Here the header bytes are 0xff in both modes, unlike ToBytesSecondReg's normal-mode
            // 0xfe, 0x03.
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 temp = 0;

            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 dataRed = this.RedGain;
                UInt16 dataGreen = this.GreenGain;
                UInt16 dataBlue = this.BlueGain;
                UInt16 dataVRed = this.VRedGain;
                temp = GetGainRegistorData(dataRed);
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Red)); //高位搬移.

                data[3] = (byte)(temp);
                data[4] = (byte)(temp >> 8);

                temp = GetGainRegistorData(dataGreen);
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Green)); //高位搬移.
                data[5] = (byte)(temp);
                data[6] = (byte)(temp >> 8);

                temp = GetGainRegistorData(dataBlue);
                temp = (UInt16)((temp & 0x03FE) | GetSecondDataFormExtend(_chipExtend, ColorType.Blue)); //高位搬移.
                data[7] = (byte)(temp);
                data[8] = (byte)(temp >> 8);

                // For VRed, GetSecondDataFormExtend matches no colour branch and returns 0x0001.
                // This word therefore differs from ToBytesSecondReg, which sends VRedGain here.
                // Bit 0 is overwritten by the mode flag below.
                temp = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(temp);
                data[10] = (byte)(temp >> 8);
            }
            else
            {
                data[3] = (byte)(this._chipExtend.RedRegValueConfigSecond);
                data[4] = (byte)(this._chipExtend.RedRegValueConfigSecond >> 8);

                data[5] = (byte)(this._chipExtend.GreenRegValueConfigSecond);
                data[6] = (byte)(this._chipExtend.GreenRegValueConfigSecond >> 8);

                data[7] = (byte)(this._chipExtend.BlueRegValueConfigSecond);
                data[8] = (byte)(this._chipExtend.BlueRegValueConfigSecond >> 8);

                data[9] = (byte)(this._chipExtend.VRedRegValueConfigSecond);
                data[10] = (byte)(this._chipExtend.VRedRegValueConfigSecond >> 8);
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

        public override bool FromBytesSecondReg(byte[] data)
        {
            // The same length and chip-type checks as FromBytes, against DATA_LEN_SECOND_REG.
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }
            int chipValue = data[0];
            if (!ChipTypeHelper.IsDefined(chipValue))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(chipValue.ToString()) != this._configChipType)
            {
                return false;
            }

            UInt16 dataRed = 0;
            UInt16 dataGreen = 0;
            UInt16 dataBlue = 0;
            UInt16 dataVRed = 0;
            dataRed = (UInt16)((data[4] << 8) + data[3]);
            dataGreen = (UInt16)((data[6] << 8) + data[5]);
            dataBlue = (UInt16)((data[8] << 8) + data[7]);
            dataVRed = (UInt16)((data[10] << 8) + data[9]);

            // The flag comes from bit 0 of the VRed word. For VRed that bit is also the low bit of
            // the gain field, which the decode below drops with the shift.
            if ((byte)(dataVRed & 0x0001) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }
            // Vanishing strength is bits 10–14, five bits, matching the shift by 10 in
            // GetSecondDataFormExtend.
            _chipExtend.RVanishingStrength = (byte)((dataRed >> 10) & 0x1f);
            _chipExtend.GVanishingStrength = (byte)((dataGreen >> 10) & 0x1f);
            _chipExtend.BVanishingStrength = (byte)((dataBlue >> 10) & 0x1f);
            // Bit 0 is inverted: 0 means blacking enhancement is on.
            _chipExtend.RBlackingEnhance = GetBlackingEnhanceFormData((byte)(dataRed & 0x01));
            _chipExtend.GBlackingEnhance = GetBlackingEnhanceFormData((byte)(dataGreen & 0x01));
            _chipExtend.BBlackingEnhance = GetBlackingEnhanceFormData((byte)(dataBlue & 0x01));

            // The low 9 bits hold the gain code in bits 1–8 plus bit 0. The shift right by one
            // below discards bit 0. Bit 9 selects the range.
            UInt16 dppGainRed = (UInt16)(dataRed & 0x01FF);
            UInt16 dppGainGreen = (UInt16)(dataGreen & 0x01FF);
            UInt16 dppGainBlue = (UInt16)(dataBlue & 0x01FF);
            UInt16 dppGainVRed = (UInt16)(dataVRed & 0x01FF);

            // Shared by all four colours. In each colour the if and else-if conditions are
            // complementary, so it is always reassigned before use.
            Int32 _tempData = 0;

            // Bit 9 clear: the step is code/2 − 64. For example, 0x0D49 & 0x1FF = 0x149, and 0x149
            // >> 1 = 164, so the step is 100. Bit 9 set: 192 is added, so 0x290 gives 72 − 64 +
            // 192 = 200.
            if ((dataRed & 0x0200) != 0x200)
            {
                _tempData = (dppGainRed >> 1) - 64;//取得6bit 小於64
            }
            else if ((dataRed & 0x0200) == 0x200)
            {
                _tempData = ((dppGainRed >> 1) - 64) + 192;//取得6bit 大於192
            }
            // A half-code below 64 would give a negative step, so it is clamped to 0.
            if (_tempData < 0)
            {
                _tempData = 0;
            }
            dppGainRed = (UInt16)_tempData;

            if ((dataGreen & 0x0200) != 0x200)
            {
                _tempData = (dppGainGreen >> 1) - 64;//取得6bit 小於64
            }
            else if ((dataGreen & 0x0200) == 0x200)
            {
                _tempData = ((dppGainGreen >> 1) - 64) + 192;//取得6bit 大於192
            }
            if (_tempData < 0)
            {
                _tempData = 0;
            }
            dppGainGreen = (UInt16)_tempData;

            if ((dataBlue & 0x0200) != 0x200)
            {
                _tempData = (dppGainBlue >> 1) - 64;//取得6bit 小於64
            }
            else if ((dataBlue & 0x0200) == 0x200)
            {
                _tempData = ((dppGainBlue >> 1) - 64) + 192;//取得6bit 大於192
            }
            if (_tempData < 0)
            {
                _tempData = 0;
            }
            dppGainBlue = (UInt16)_tempData;

            if ((dataVRed & 0x0200) != 0x200)
            {
                _tempData = (dppGainVRed >> 1) - 64;//取得6bit 小於64
            }
            else if ((dataVRed & 0x0200) == 0x200)
            {
                _tempData = ((dppGainVRed >> 1) - 64) + 192;//取得6bit 大於192
            }
            if (_tempData < 0)
            {
                _tempData = 0;
            }
            dppGainVRed = (UInt16)_tempData;

            // Gains go back through the inherited properties, so ToBytesSecondReg re-encodes them
            // in normal mode. Steps 0–383 survive the round trip.
            this.RedGain = dppGainRed;
            this.GreenGain = dppGainGreen;
            this.BlueGain = dppGainBlue;
            this.VRedGain = dppGainVRed;

            // The raw words are kept for advanced-mode re-sending.
            _chipExtend.RedRegValueConfigSecond = dataRed;
            _chipExtend.GreenRegValueConfigSecond = dataGreen;
            _chipExtend.BlueRegValueConfigSecond = dataBlue;
            _chipExtend.VRedRegValueConfigSecond = dataVRed;

            return true;
        }

        public override byte[] ToBytesThirdReg()
        {
            byte[] result = new byte[DATA_LEN_THIRD_REG];
            result[0] = (byte)_configChipType;

            result[1] = 0xff;
            result[2] = 0xff;

            // Normal mode builds each word from GetThridDataFormExtend. For example, RColorAdjust
            // 5 with de-ghost on gives 0x4007 | 0x50 = 0x4057, and with de-ghost off 0x4053.
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 dataRed = 0;//红色数据和染色相关配置
                UInt16 dataGreen = 0;//绿色数据和染色相关配置
                UInt16 dataBlue = 0;//蓝色数据和染色相关配置
                UInt16 dataVRed = 0;
                dataRed = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                result[3] = (byte)(dataRed);
                result[4] = (byte)(dataRed >> 8);


                dataGreen = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                result[5] = (byte)(dataGreen);
                result[6] = (byte)(dataGreen >> 8);


                dataBlue = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                result[7] = (byte)(dataBlue);
                result[8] = (byte)(dataBlue >> 8);


                // VRed matches no colour branch, so it gets the bare 0x4007, whose bit 0 is then
                // overwritten by the mode flag.
                dataVRed = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                result[9] = (byte)(dataVRed);
                result[10] = (byte)(dataVRed >> 8);
            }
            else
            {
                // Advanced mode re-sends the stored third-group words.
                result[3] = (byte)(_chipExtend.RedRegValueConfigThird);
                result[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);

                result[5] = (byte)(_chipExtend.GreenRegValueConfigThird);
                result[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);

                result[7] = (byte)(_chipExtend.BlueRegValueConfigThird);
                result[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);

                result[9] = (byte)(_chipExtend.VRedRegValueConfigThird);
                result[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }

            if (_chipExtend.IsAdvancedMode)
            {
                result[9] = (byte)((result[9] & 0xfe) | 0x01);
            }
            else
            {
                result[9] = (byte)(result[9] & 0xfe);
            }
            return result;
        }

        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Produces the same bytes as ToBytesThirdReg in both modes, and always returns true.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;

            data[1] = 0xff;
            data[2] = 0xff;

            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 dataRed = 0;//红色数据和染色相关配置
                UInt16 dataGreen = 0;//绿色数据和染色相关配置
                UInt16 dataBlue = 0;//蓝色数据和染色相关配置
                UInt16 dataVRed = 0;
                dataRed = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(dataRed);
                data[4] = (byte)(dataRed >> 8);

                dataGreen = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(dataGreen);
                data[6] = (byte)(dataGreen >> 8);

                dataBlue = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(dataBlue);
                data[8] = (byte)(dataBlue >> 8);

                dataVRed = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(dataVRed);
                data[10] = (byte)(dataVRed >> 8);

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

        public override bool FromBytesThirdReg(byte[] data)
        {
            // The same validation as the other readers, against DATA_LEN_THIRD_REG.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipValue = data[0];
            if (!ChipTypeHelper.IsDefined(chipValue))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipValue.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 dataRed = 0;
            UInt16 dataGreen = 0;
            UInt16 dataBlue = 0;
            UInt16 dataVRed = 0;
            dataRed = (UInt16)((data[4] << 8) + data[3]);
            dataGreen = (UInt16)((data[6] << 8) + data[5]);
            dataBlue = (UInt16)((data[8] << 8) + data[7]);
            dataVRed = (UInt16)((data[10] << 8) + data[9]);

            if ((byte)(dataVRed & 0x0001) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }

            // De-ghost is bit 2 and colour adjust is bits 4–7 of each colour word, the inverse of
            // GetThridDataFormExtend.
            _chipExtend.RdeGhost = GetDeHost(dataRed);
            _chipExtend.GdeGhost = GetDeHost(dataGreen);
            _chipExtend.BdeGhost = GetDeHost(dataBlue);
            _chipExtend.RColorAdjust = (byte)((dataRed >> 4) & 0x0F);
            _chipExtend.GColorAdjust = (byte)((dataGreen >> 4) & 0x0F);
            _chipExtend.BColorAdjust = (byte)((dataBlue >> 4) & 0x0F);

            // The raw words are stored so that advanced mode can re-send them.
            _chipExtend.RedRegValueConfigThird = dataRed;
            _chipExtend.GreenRegValueConfigThird = dataGreen;
            _chipExtend.BlueRegValueConfigThird = dataBlue;
            _chipExtend.VRedRegValueConfigThird = dataVRed;
            return true;
        }

        public override byte[] ToBytesSpecialReg()
        {
            // Its length is 11, as set by both constructors, which exactly fits the bytes written
            // below.
            byte[] result = new byte[DATA_LEN_SPECIAL_REG];

            result[0] = (byte)_configChipType;
            result[1] = 0xff;
            result[2] = 0xff;

            // Normal mode builds each word from the colour-adjust enable (bit 14) and the
            // first-line option (bits 4–6).
            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 dataRed = 0;//红色数据和染色相关配置
                UInt16 dataGreen = 0;//绿色数据和染色相关配置
                UInt16 dataBlue = 0;//蓝色数据和染色相关配置
                UInt16 dataVRed = 0;

                dataRed = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                result[3] = (byte)(dataRed);
                result[4] = (byte)(dataRed >> 8);

                dataGreen = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                result[5] = (byte)(dataGreen);
                result[6] = (byte)(dataGreen >> 8);

                dataBlue = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                result[7] = (byte)(dataBlue);
                result[8] = (byte)(dataBlue >> 8);

                dataVRed = GetSpecialDataFormExtend(_chipExtend, ColorType.VRed);
                result[9] = (byte)(dataVRed);
                result[10] = (byte)(dataVRed >> 8);
            }
            else
            {
                // Advanced mode re-sends the stored special-group words.
                result[3] = (byte)(_chipExtend.RedRegValueConfigSpecial);
                result[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);

                result[5] = (byte)(_chipExtend.GreenRegValueConfigSpecial);
                result[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);

                result[7] = (byte)(_chipExtend.BlueRegValueConfigSpecial);
                result[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);

                result[9] = (byte)(_chipExtend.VRedRegValueConfigSpecial);
                result[10] = (byte)(_chipExtend.VRedRegValueConfigSpecial >> 8);
            }

            if (_chipExtend.IsAdvancedMode)
            {
                result[9] = (byte)((result[9] & 0xfe) | 0x01);
            }
            else
            {
                result[9] = (byte)(result[9] & 0xfe);
            }

            return result;
        }

        public override bool GetMaskSpecialReg(out byte[] data)
        {
            // Produces the same bytes as ToBytesSpecialReg in both modes.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            if (_chipExtend.IsAdvancedMode == false)
            {
                UInt16 dataRed = 0;//红色数据和染色相关配置
                UInt16 dataGreen = 0;//绿色数据和染色相关配置
                UInt16 dataBlue = 0;//蓝色数据和染色相关配置
                UInt16 dataVRed = 0;

                dataRed = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(dataRed);
                data[4] = (byte)(dataRed >> 8);

                dataGreen = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(dataGreen);
                data[6] = (byte)(dataGreen >> 8);

                dataBlue = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(dataBlue);
                data[8] = (byte)(dataBlue >> 8);

                dataVRed = GetSpecialDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(dataVRed);
                data[10] = (byte)(dataVRed >> 8);

            }
            else
            {
                data[3] = (byte)(_chipExtend.RedRegValueConfigSpecial);
                data[4] = (byte)(_chipExtend.RedRegValueConfigSpecial >> 8);

                data[5] = (byte)(_chipExtend.GreenRegValueConfigSpecial);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSpecial >> 8);

                data[7] = (byte)(_chipExtend.BlueRegValueConfigSpecial);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSpecial >> 8);

                data[9] = (byte)(_chipExtend.VRedRegValueConfigSpecial);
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

        public override bool FromBytesSpecialReg(byte[] data)
        {
            // The same validation as the other readers, against DATA_LEN_SPECIAL_REG.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int chipValue = data[0];
            if (!ChipTypeHelper.IsDefined(chipValue))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(chipValue.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 dataRed = 0;
            UInt16 dataGreen = 0;
            UInt16 dataBlue = 0;
            UInt16 dataVRed = 0;
            dataRed = (UInt16)((data[4] << 8) + data[3]);
            dataGreen = (UInt16)((data[6] << 8) + data[5]);
            dataBlue = (UInt16)((data[8] << 8) + data[7]);
            dataVRed = (UInt16)((data[10] << 8) + data[9]);

            // Bit 14 of each colour word gives that colour's enable.
            _chipExtend.RColorAdjustEn = GetClolorAjustEn(dataRed);
            _chipExtend.GColorAdjustEn = GetClolorAjustEn(dataGreen);
            _chipExtend.BColorAdjustEn = GetClolorAjustEn(dataBlue);

            // The head dark-line option is read from bits 4–6 of each low byte. This is the same
            // field the first-line option uses, so both get the same value for 0 and 0x40–0x70.
            _chipExtend.RHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[3]);
            _chipExtend.GHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[5]);
            _chipExtend.BHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[7]);

            _chipExtend.RFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(dataRed);
            _chipExtend.GFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(dataGreen);
            _chipExtend.BFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(dataBlue);

            // This reader does not look at bit 0 of the VRed word, so IsAdvancedMode keeps its
            // previous value. The raw words are still stored.
            _chipExtend.RedRegValueConfigSpecial = dataRed;
            _chipExtend.GreenRegValueConfigSpecial = dataGreen;
            _chipExtend.BlueRegValueConfigSpecial = dataBlue;
            _chipExtend.VRedRegValueConfigSpecial = dataVRed;

            return true;
        }

        public override byte[] ToBytesFiveReg()
        {
            // The fifth group has three words in bytes 3–8. It is built the same way whatever
            // IsAdvancedMode is, and carries no byte-9 flag.
            byte[] result = new byte[DATA_LEN_FIVE_REG];
            result[0] = (byte)_configChipType;
            result[1] = 0xff;
            result[2] = 0xff;

            UInt16 data = 0;
            // Gains are written whole. The reader keeps only their low 9 bits.
            data = _chipExtend.RRemoveBadPointGain;
            result[3] = (byte)(data);
            result[4] = (byte)(data >> 8);
            data = _chipExtend.GRemoveBadPointGain;
            result[5] = (byte)(data);
            result[6] = (byte)(data >> 8);
            data = _chipExtend.BRemoveBadPointGain;
            result[7] = (byte)(data);
            result[8] = (byte)(data >> 8);

            // IsCustomMode takes bit 7 of byte 8, which is bit 15 of the blue word, overriding
            // that bit of BRemoveBadPointGain.
            if (_chipExtend.IsCustomMode)
            {
                result[8] = (byte)((result[8]) | 0x80);
            }
            else
            {
                result[8] = (byte)((result[8]) & 0x7f);
            }

            return result;
        }

        public override bool GetMaskFiveReg(out byte[] data)
        {
            // Produces the same bytes as ToBytesFiveReg.
            data = new byte[DATA_LEN_FIVE_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 gain = 0;
            gain = _chipExtend.RRemoveBadPointGain;
            data[3] = (byte)(gain);
            data[4] = (byte)(gain >> 8);
            gain = _chipExtend.GRemoveBadPointGain;
            data[5] = (byte)(gain);
            data[6] = (byte)(gain >> 8);
            gain = _chipExtend.BRemoveBadPointGain;
            data[7] = (byte)(gain);
            data[8] = (byte)(gain >> 8);

            if (_chipExtend.IsCustomMode)
            {
                data[8] = (byte)((data[8]) | 0x80);
            }
            else
            {
                data[8] = (byte)((data[8]) & 0x7f);
            }

            return true;
        }

        public override bool FromBytesFiveReg(byte[] data)
        {
            // The same validation as the other readers, against DATA_LEN_FIVE_REG.
            if (data == null || data.Length != DATA_LEN_FIVE_REG)
            {
                return false;
            }
            int chipValue = data[0];
            if (!ChipTypeHelper.IsDefined(chipValue))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(chipValue.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 dataRed = 0;
            UInt16 dataGreen = 0;
            UInt16 dataBlue = 0;
            dataRed = (UInt16)((data[4] << 8) + data[3]);
            dataGreen = (UInt16)((data[6] << 8) + data[5]);
            dataBlue = (UInt16)((data[8] << 8) + data[7]);

            // Only bits 0–8 are kept as each gain.
            _chipExtend.RRemoveBadPointGain = (UInt16)(dataRed & 0x01FF);
            _chipExtend.GRemoveBadPointGain = (UInt16)(dataGreen & 0x01FF);
            _chipExtend.BRemoveBadPointGain = (UInt16)(dataBlue & 0x01FF);
            // Custom mode is read from bit 15 of the blue word, where the encoder places it.
            if ((dataBlue & 0x8000) == 0x8000)
            {
                _chipExtend.IsCustomMode = true;
            }
            else
            {
                _chipExtend.IsCustomMode = false;
            }

            // These raw words are stored, but ToBytesFiveReg builds its output from the gain
            // fields instead.
            _chipExtend.RedRegValueConfigFifth = dataRed;
            _chipExtend.GreenRegValueConfigFifth = dataGreen;
            _chipExtend.BlueRegValueConfigFifth = dataBlue;

            return true;
        }

        /// <summary>
        /// Builds the first-group word. colorType is never read, so Red, Green, Blue and VRed all
        /// get the same word, using RAberrationOptimize and RLowAshPitsImprove for every colour.
        /// Layout: bit 3 aberration optimisation, bits 4–5 multi-rate, bits 6–7 low-ash
        /// improvement, bits 8–12 _scanType minus one, bit 14 open detection.
        /// </summary>
        private UInt16 GetDataFromExtend(Chip2053ExtendPropety extend, ColorType colorType)
        {
            // The starting value 8048 is 0x1F70. Every bit it sets lies in a field that is cleared
            // and rewritten below, so the result depends only on the settings.
            UInt16 dataRedSecond = 8048;
            // The scan type is stored minus one, so it must be 1–32 to stay within bits 8–12.
            // FromBytes adds the one back.
            UInt16 dataRedRef = (UInt16)((int)_scanType - 1);
            if (this._chipExtend.RAberrationOptimize)
            {
                dataRedSecond |= 0x0008;
            }
            else
            {
                dataRedSecond &= 0xFFF7;
            }
            dataRedSecond = (UInt16)((dataRedSecond & 0xE0FF) | (dataRedRef << 8));
            // The rate is derived from PartNumPerRef here instead of _mutiRate. Counts 5–8 all
            // produce field value 3.
            int nTemp = PartNumToMutiRate(this.PartNumPerRef); //取得分组个数
            dataRedSecond = (UInt16)((dataRedSecond & 0xFFCF) | ((nTemp & 0x3) << 4));   //按bit方式搬移，保持相邻位属性不变。n 搬移4bit.

            if (extend.FailureLEDElimination)
            {
                dataRedSecond |= 0x4000; //开短路检测Bit.(Bit15)  OPEN_Det=“1”，开短路检测开启（关闭开短路检测良率更高，但对于侧插亮点修复器件，开短路检测一定需要开启！！！）；
            }
            else
            {
                dataRedSecond &= 0xBFFF;
            }
            // Low-ash improvement is shifted unmasked into bits 6–7, so it is expected in 0–3, the
            // range FromBytes reads back.
            dataRedSecond = (UInt16)((extend.RLowAshPitsImprove << 6) | (dataRedSecond & 0xFF3F));

            // Example: with (int)_scanType = 16, PartNumPerRef = 8, open detection on, low-ash 1 and
            // aberration optimisation on, the word is 0x0F00 | 0x30 | 0x4000 | 0x40 | 0x08 =
            // 0x4F78.
            return dataRedSecond;
        }
                
        /// <summary>
        /// Starts from 1 so bit 0 is set by default. Red, Green and Blue then put their strength
        /// into bits 10–14 and set bit 0 when blacking enhancement is off. For example, strength 3
        /// with enhancement on gives 0x0C00. VRed matches no branch and returns 0x0001.
        /// </summary>
        private UInt16 GetSecondDataFormExtend(Chip2053ExtendPropety extend, ColorType colorType)
        {
            UInt16 dataVanishingStrength = 1; //取得染色强度(1~7);   以往为8,产品要求更改为1.
            if (colorType == ColorType.Red)
            {
                // The mask 0x83FF clears bits 10–14 before the strength is ORed in.
                dataVanishingStrength = (UInt16)((dataVanishingStrength & 0x83FF) | (extend.RVanishingStrength << 10)); //低位在前
                if (extend.RBlackingEnhance == false)
                {
                    dataVanishingStrength |= 0x0001;
                }
                else
                {
                    dataVanishingStrength &= 0xFFFE;
                }
            }
            else if (colorType == ColorType.Green)
            {
                dataVanishingStrength = (UInt16)((dataVanishingStrength & 0x83FF) | (extend.GVanishingStrength << 10)); //低位在前
                if (extend.GBlackingEnhance == false)
                {
                    dataVanishingStrength |= 0x0001;
                }
                else
                {
                    dataVanishingStrength &= 0xFFFE;
                }
            }
            else if (colorType == ColorType.Blue)
            {
                dataVanishingStrength = (UInt16)((dataVanishingStrength & 0x83FF) | (extend.BVanishingStrength << 10)); //低位在前
                if (extend.BBlackingEnhance == false)
                {
                    dataVanishingStrength |= 0x0001;
                }
                else
                {
                    dataVanishingStrength &= 0xFFFE;
                }
            }
            return dataVanishingStrength;
        }

        /// <summary>
        /// The inverse of the encoder's bit 0: a 0 bit means enhancement on.
        /// </summary>
        private bool GetBlackingEnhanceFormData(byte data)
        {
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
        /// Base 0x4007 sets bits 0, 1, 2 and 14. Colour adjust is ORed into bits 4–7, so values
        /// 0–15 fit. De-ghost then keeps or clears bit 2, which the base already sets. VRed gets
        /// the bare base.
        /// </summary>
        private UInt16 GetThridDataFormExtend(Chip2053ExtendPropety extend, ColorType colorType)    //转换为数据寄存器数据
        {
            UInt16 dataColorAdjust = 0x4007; //低位 3bit.所有Color 不打开；暂时均为0x4007;

            if (colorType == ColorType.Red)
            {
                dataColorAdjust = (UInt16)(dataColorAdjust | (extend.RColorAdjust << 4)); //高位（5~8）
                if (extend.RdeGhost == true) dataColorAdjust = (UInt16)(dataColorAdjust | 0x04); else dataColorAdjust = (UInt16)(dataColorAdjust & 0xFFFB);
            }
            else if (colorType == ColorType.Green)
            {
                dataColorAdjust = (UInt16)(dataColorAdjust | (extend.GColorAdjust << 4)); //高位（5~8）
                if (extend.GdeGhost == true) dataColorAdjust = (UInt16)(dataColorAdjust | 0x04); else dataColorAdjust = (UInt16)(dataColorAdjust & 0xFFFB);
            }
            else if (colorType == ColorType.Blue)
            {
                dataColorAdjust = (UInt16)(dataColorAdjust | (extend.BColorAdjust << 4)); //高位（5~8）
                if (extend.BdeGhost == true) dataColorAdjust = (UInt16)(dataColorAdjust | 0x04); else dataColorAdjust = (UInt16)(dataColorAdjust & 0xFFFB);
            }
            return dataColorAdjust;
        }

        /// <summary>
        /// Bit 14 comes from the colour's adjust enable. VRed and any other value use the red
        /// enable.
        /// </summary>
        private UInt16 GetSpecialDataFormExtend(Chip2053ExtendPropety extend, ColorType colorType)
        {
            UInt16 data = 0;
            if (colorType == ColorType.Red)
            {
                if (extend.RColorAdjustEn)
                {
                    data = 0x4000;
                }
            }
            else if (colorType == ColorType.Green)
            {
                if (extend.GColorAdjustEn)
                {
                    data |= 0x4000;
                }
            }
            else if (colorType == ColorType.Blue)
            {
                if (extend.BColorAdjustEn)
                {
                    data |= 0x4000;
                }
            }
            else
            {
                if (extend.RColorAdjustEn)
                {
                    data |= 0x4000;
                }
            }
            // A nonzero option n is stored as n + 3 in bits 4–6: 1 gives 0x40 and 4 gives 0x70. An
            // option of 5 gives 8 << 4 = 0x80, which the mask reduces to 0, so the usable range is
            // 1–4. VRed falls through the switch and leaves these bits 0.
            switch (colorType)
            {
                case ColorType.Red:
                    if (extend.RFirstLineSlantsDarkOptimization == 0)
                    {
                        data &= 0xFF8F;
                    }
                    else
                    {
                        data = (UInt16)((data & 0xFF8F) | ((extend.RFirstLineSlantsDarkOptimization+3) << 4 & 0x0070));
                    }
                    break;
                case ColorType.Green:
                    if (extend.GFirstLineSlantsDarkOptimization == 0)
                    {
                        data &= 0xFF8F;
                    }
                    else
                    {
                        data = (UInt16)((data & 0xFF8F) | ((extend.GFirstLineSlantsDarkOptimization+3) << 4 & 0x0070));
                    }
                    break;
                case ColorType.Blue:
                    if (extend.BFirstLineSlantsDarkOptimization == 0)
                    {
                        data &= 0xFF8F;
                    }
                    else
                    {
                        data = (UInt16)((data & 0xFF8F) | ((extend.BFirstLineSlantsDarkOptimization+3) << 4 & 0x0070));
                    }
                    break;
            }
            return data;
        }

        /// <summary>
        /// Reverses the encoding: bits 4–6 of 0x40–0x70 give 4–7, minus 3 gives 1–4, and 0 stays 0.
        /// </summary>
        private byte GetFirstLineSlantsDarkOptimization(UInt16 data)
        {
            byte temp= 1;
            temp = (byte)((data >> 4) & 0x0007);
            if(temp!=0)
            {
                temp -=3;
            }
            return temp;
        }

        /// <summary>
        /// Maps bits 4–6 of a low byte: 0x40–0x70 give 1–4. The patterns 0x10–0x30 fall to the
        /// default and give 0, as does 0.
        /// </summary>
        private byte GetHeadDarkLineOptFromByte(byte data)
        {
            byte temp = 0;
            data &= 0x70;
            switch (data)
            {
                case 0:temp= 0;
                    break;
                case 0x40:temp= 1;
                    break;
                case 0x50:temp= 2;
                    break;
                case 0x60:temp= 3;
                    break;
                case 0x70:temp= 4;
                    break;
                default:
                    break;
            }
            return temp;

        }

        /// <summary>
        /// Open detection is bit 14 of the red word.
        /// </summary>
        private bool GetOpenDet(UInt16 data)
        {
            if ((data & 0x4000) != 0x4000)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// De-ghost is bit 2 of a third-group word.
        /// </summary>
        private bool GetDeHost(UInt16 data)
        {
            if ((data & 0x0004) != 0x0004)
            {
                return false;
            }

            else
            {
                return true;
            }
        }

       /// <summary>
       /// The colour-adjust enable is bit 14 of a special-group word.
       /// </summary>
       private bool GetClolorAjustEn(UInt16 data)
        {
            if ((data & 0x4000) == 0x4000)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Steps below 192 encode as (step + 64) × 2 with bit 9 cleared, so 100 gives 0x148. Steps
        /// from 192 encode as (step − 192 + 64) × 2 with bit 9 set, so 200 gives 0x290. The two
        /// ranges reuse the same 7-bit half-code, distinguished by bit 9. Steps 0–383 decode back
        /// exactly.
        /// </summary>
        private UInt16 GetGainRegistorData(int gainStep)
        {
            int temp = 0;
            if (gainStep < 192)
            {
                temp = gainStep + 0x40;
                temp = (temp << 1) & 0xDFE;
            }
            else
            {
                temp = (gainStep - 0xC0) + 0x40;
                temp = (temp << 1) | 0x200;
            }
            return (UInt16)temp;
        }

        /// <summary>
        /// This value is written into byte 0 of every packet and is what each FromBytes method
        /// requires byte 0 to match.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_ICN2053;
        }

        /// <summary>
        /// The order gives the word positions in a packet: Red at bytes 3–4, Green at 5–6, Blue at
        /// 7–8 and VRed at 9–10. The helpers treat VRed as the fallback case.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3,
        }

    }
}
