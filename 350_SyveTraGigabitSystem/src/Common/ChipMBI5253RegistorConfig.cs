/*
 * Translates a chip register configuration to and from fixed byte frames, and places those frames
 * at set offsets in a scan board data block. Each frame starts with the chip type byte and two
 * header bytes, followed by 16-bit little-endian words for red, green, blue and, in the 11-byte
 * frames, VRed. Most words are built from the shared _chipExtend object. In normal mode they come
 * from its flags and fields; in advanced mode they come from its stored raw register words, with a
 * few bits overridden. UpdateScanBoardSendData ORs each ToBytes frame with its GetMask frame
 * before copying it out. The FromBytes methods parse frames back into flags, raw words and the two
 * rate bits that FormMultiParseData turns into PartNumPerRef.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Nova.Xml.Serialization.XmlSerializableObject;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Overrides the frame methods for six registers and a special register.
    /// _chipExtend.IsAdvancedMode is read anew on every call, so changing that one flag switches
    /// the encoding of all frames at once.
    /// </summary>
    public class ChipMBI5253RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// Tells the word helpers which color they are building. Only GetSecondDataFormExtend
        /// branches on it: it reads that color's FirstSweepElimination and, for Red alone,
        /// FailureLEDElimination.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }

        /// <summary>
        /// The getter hands out the live _chipExtend instance, so edits made through it change the
        /// next frames built. The setter passes the existing instance to value.CopyTo rather than
        /// replacing the field, so a reference returned earlier by the getter stays the one in use.
        /// </summary>
        public Chip5253RGBExtendPropety ChipExtend
        {
            get
            {
                return _chipExtend;
            }
            set
            {
                value.CopyTo(this._chipExtend);
            }
        }

        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }
        public byte _graySelect = 0x00;
        /// <summary>
        /// Created with the object and never reassigned in this class. It holds the per-color raw
        /// register words and flags that every frame method reads or writes.
        /// </summary>
        private Chip5253RGBExtendPropety _chipExtend = new Chip5253RGBExtendPropety();

        /// <summary>
        /// Turns on the second, third and special registers. The special frame is 11 bytes: header
        /// plus four words. The fourth to sixth frames are 9 bytes: header plus the red, green and
        /// blue words only.
        /// </summary>
        public ChipMBI5253RegistorConfig()
            : base()
        {
            this._isUseSpecialRegistor = true;
            this.DATA_LEN_SPECIAL_REG = 11;

            this._isUseSecondRegistor = true;
            this._isUseThirdRegistor = true;
            this.DATA_LEN_FOUR_REG = 9;
            this.DATA_LEN_FIVE_REG = 9;
            this.DATA_LEN_SIX_REG = 9;
        }

        /// <summary>
        /// Passes scan type, part count and ghost clearing to the base, then applies the same
        /// register flags and lengths as the default constructor. redExtend goes through the
        /// ChipExtend setter, so its values land in this object's own _chipExtend instance.
        /// </summary>
        public ChipMBI5253RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost,
            Chip5253RGBExtendPropety redExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            this._isUseSecondRegistor = true;
            this._isUseThirdRegistor = true;

            this._isUseSpecialRegistor = true;
            this.DATA_LEN_SPECIAL_REG = 11;

            this.GraySelect = graySelect;
            this.ChipExtend = redExtend;

            this.DATA_LEN_FOUR_REG = 9;
            this.DATA_LEN_FIVE_REG = 9;
            this.DATA_LEN_SIX_REG = 9; 
        }

        /// <summary>
        /// Maps a part count per refresh to the 2-bit rate: 1 gives 0, 2 gives 1, 3 gives 2 and 4
        /// gives 3. Counts below 1 and above 4 both give 0, so they read back as 1.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 0;
            if (partNumPerRef < 1)
            {
                mutiRate = 0;
            }

            if (partNumPerRef >= 1 && partNumPerRef <= 4)
            {
                // Example: 3 parts give rate 2. Bit 1 of the rate is written to bit 4 of the third
                // register, and bit 0 (zero here) to bit 7 of the first register.
                mutiRate = (byte)(partNumPerRef - 1);
            }
            return mutiRate;
        }

        /// <summary>
        /// Inverse of PartNumToMutiRate for rates 0 to 3 (rate + 1); any rate from 4 up gives 1.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNum = 1;
            // Rate 3 gives 4 parts. Rates assembled by FromBytes and FromBytesThirdReg are at most
            // 3, so the fallback of 1 only applies to values of 4 or more set by other means.
            if (mutiRate < 4)
            {
                partNum = mutiRate + 1;
            }

            return partNum;
        }

        /// <summary>
        /// toBytes
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Frame layout: byte 0 is the chip type and bytes 1 and 2 are a header pair. The red
            // word sits at 3-4, green at 5-6, blue at 7-8 and VRed at 9-10, each with the low byte
            // first.
            byte[] result = new byte[DATA_LEN_THIRD_REG];

            result[0] = (byte)(this._configChipType);
            // Normal mode sends only the gains. Each 8-bit gain drops its low two bits to fit a
            // 6-bit field: RedGain 201 becomes 50 (0x32), and FromBytes restores 50 << 2 = 200.
            if (!this._chipExtend.IsAdvancedMode)
            {
                // In normal mode the header bytes are 0x3F and 0x00. GetMask supplies 0xC0 and
                // 0xFF, so after the OR both read 0xFF, though UpdateScanBoardSendData drops the
                // header anyway.
                result[1] = 0x3F;//0011 1111 mask
                result[2] = 0x00;
                ushort data = 0;

                byte redGain = (byte)(this.RedGain >> 2);
                byte greenGain = (byte)(this.GreenGain >> 2);
                byte blueGain = (byte)(this.BlueGain >> 2);
                byte vredGain = (byte)(this.VRedGain >> 2);

                data = (ushort)(redGain & 0x3f);
                result[3] = (byte)data;
                result[4] = (byte)(data >> 8);

                // data & 0xffc0 would keep bits above the 6-bit field from the previous word. The
                // red word only ever has its low six bits set, so each later word is just its own
                // gain with bits 6 and up at zero.
                data = (ushort)((greenGain & 0x3f) | (data & 0xffc0));
                result[5] = (byte)data;
                result[6] = (byte)(data >> 8);

                data = (ushort)((blueGain & 0x3f) | (data & 0xffc0));
                result[7] = (byte)data;
                result[8] = (byte)(data >> 8);

                data = (ushort)((vredGain & 0x3f) | (data & 0xffc0));
                result[9] = (byte)data;
                result[10] = (byte)(data >> 8);
            }
            else
            {
                result[1] = 0xFF;
                result[2] = 0xFF;
                ushort data = 0;
                // Advanced mode overrides bits 7 to 12 of each stored first-register word. 0xE07F
                // clears them, bit 7 takes rate bit 0 and bits 8 to 12 take ee minus one. Example:
                // PartNumPerRef 2 gives rate 1, so muti is 0x80. If ee is 3, scanType 2 adds
                // 0x0200, data is 0x0280, and a stored 0xFFFF becomes 0xE2FF. All four colors get
                // the same override bits; only their stored words differ.
                ushort muti = (ushort)((PartNumToMutiRate(PartNumPerRef) & 0x01) << 7);
                ushort scanType = (ushort)(((ushort)this.ee - 1));
                data = (ushort)(muti | (scanType << 8));
                result[3] = (byte)((this._chipExtend.RedRegValueConfigFirst & 0xE07F) | data);
                result[4] = (byte)(((this._chipExtend.RedRegValueConfigFirst & 0xE07F) | data) >> 8);
                result[5] = (byte)((this._chipExtend.GreenRegValueConfigFirst & 0xE07F) | data);
                result[6] = (byte)(((this._chipExtend.GreenRegValueConfigFirst & 0xE07F) | data) >> 8);
                result[7] = (byte)((this._chipExtend.BlueRegValueConfigFirst & 0xE07F) | data);
                result[8] = (byte)(((this._chipExtend.BlueRegValueConfigFirst & 0xE07F) | data) >> 8);
                result[9] = (byte)((this._chipExtend.VRedRegValueConfigFirst & 0xE07F) | data);
                result[10] = (byte)(((this._chipExtend.VRedRegValueConfigFirst & 0xE07F) | data) >> 8);
            }

            // Bit 0 of byte 9, the low bit of the VRed word, is forced to the advanced-mode flag
            // whatever the branch above wrote there. FromBytes reads the mode back from this bit.
            if (_chipExtend.IsAdvancedMode)
            {
                result[9] = (byte)((result[9] & 0xFE) | (0x01));
            }
            else
            {
                result[9] = (byte)((result[9] & 0xFE)); ;
            }
            return result;
        }

        /// <summary>
        /// fromBytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null or wrong-length input, an undefined chip type byte, and a chip type
            // different from _configChipType. All of these checks run before any state is touched.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != this._configChipType)
            {
                return false;
            }

            ushort redData = 0;
            ushort greenData = 0;
            ushort blueData = 0;
            ushort vredData = 0;

            // Words are little-endian, the lower offset holding the low byte. Bytes 3 = 0x80 and 4
            // = 0x02 give redData 0x0280.
            redData = (ushort)((data[4] << 8) + data[3]);
            greenData = (ushort)((data[6] << 8) + data[5]);
            blueData = (ushort)((data[8] << 8) + data[7]);
            vredData = (ushort)((data[10] << 8) + data[9]);

            // The mode flag is applied before the scan type check below. A frame that then fails
            // that check still changes IsAdvancedMode.
            if ((byte)(vredData & 0x01) == 0x01)
            {
                this._chipExtend.IsAdvancedMode = true;
            }
            else
            {
                this._chipExtend.IsAdvancedMode = false;
            }

            int scantype = 0;
            // Bits 8 to 12 hold the value minus one, matching what ToBytes and GetDataFromExtend
            // write. 0x0280 gives 2 and so ScanType value 3, which must be defined in ScanType or
            // the call returns false.
            scantype = ((redData & 0x1F00) >> 8);
            if (!Enum.IsDefined(typeof(ScanType), (scantype + 1)))
            {
                return false;
            }
            this.ee = (ScanType)Enum.Parse(typeof(ScanType), (scantype + 1).ToString());

            // Bit 15 is the same bit GetDataFromExtend sets from _isClearGhost in normal mode.
            if ((redData & 0x8000) != 0)
            {
                this._isClearGhost = true;
            }
            else
            {
                this._isClearGhost = false;
            }
            // Sets bit 0 of the rate from bit 7 of the red word. Because & binds tighter than |,
            // bit 1 of ef is kept and bit 0 replaced. FromBytesThirdReg supplies bit 1 the same
            // way.
            this.MutiRate = (byte)(this.ef & 0x02 | ((redData & 0x80) >> 7));

            // Gains are taken from the low six bits of each word in either mode and shifted back
            // up by two, so their two low bits always come back as zero. These words are not
            // stored into the RegValueConfigFirst fields.
            byte redGain = (byte)(redData & 0x3f);
            byte greenGain = (byte)(greenData & 0x3f);
            byte blueGain = (byte)(blueData & 0x3f);
            byte vredGain = (byte)(vredData & 0x3f);

            RedGain = (byte)(redGain << 2);
            GreenGain = (byte)(greenGain << 2);
            BlueGain = (byte)(blueGain << 2);
            VRedGain = (byte)(vredGain << 2);

            return true;
        }

        /// <summary>
        /// getMask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Always returns true. A new array is built on every call, and UpdateScanBoardSendData
            // ORs it onto the ToBytes frame.
            data = null;
            ushort maskData = 0;

            data = new byte[DATA_LEN_THIRD_REG];

            data[0] = (byte)(this._configChipType);
            // In normal mode the mask carries the bits ToBytes leaves out: header bytes 0xC0 and
            // 0xFF, the GetDataFromExtend bits (7, 8 to 12 and 15), and bits 6, 13 and 14 (0x6040)
            // of each stored first-register word.
            if (!_chipExtend.IsAdvancedMode)
            {
                data[1] = 0xC0;//1100 0000 mask
                data[2] = 0xFF;
                maskData = GetDataFromExtend(this._chipExtend, ColorType.Red);
                // Example: a stored red word 0x4040 with ee 3, rate 0 and no ghost clearing gives
                // 0x0200 | 0x4040 = 0x4240. ORed with the ToBytes gain 0x32, the word sent becomes
                // 0x4272.
                maskData = (ushort)(maskData | (_chipExtend.RedRegValueConfigFirst & 0x6040));
                data[3] = (byte)(maskData & 0xFF);
                data[4] = (byte)((maskData >> 8) & 0xFF);

                maskData = GetDataFromExtend(this._chipExtend, ColorType.Green);
                maskData = (ushort)(maskData | (_chipExtend.GreenRegValueConfigFirst & 0x6040));
                data[5] = (byte)(maskData & 0xFF);
                data[6] = (byte)((maskData >> 8) & 0xFF);

                maskData = GetDataFromExtend(this._chipExtend, ColorType.Blue);
                maskData = (ushort)(maskData | (_chipExtend.BlueRegValueConfigFirst & 0x6040));
                data[7] = (byte)(maskData & 0xFF);
                data[8] = (byte)((maskData >> 8) & 0xFF);

                maskData = GetDataFromExtend(this._chipExtend, ColorType.VRed);
                maskData = (ushort)(maskData | (_chipExtend.VRedRegValueConfigFirst & 0x6040));
                data[9] = (byte)(maskData & 0xFF);
                data[10] = (byte)((maskData >> 8) & 0xFF);
            }
            else
            {
                // Advanced mode repeats the ToBytes computation exactly, so value ORed with mask
                // equals the ToBytes frame.
                data[1] = 0xFF;
                data[2] = 0xFF;
                ushort muti = (ushort)((PartNumToMutiRate(PartNumPerRef) & 0x01) << 7);
                ushort scanType = (ushort)(((ushort)this.ee - 1));
                maskData = (ushort)(maskData | muti | (scanType << 8));
                data[3] = (byte)((this._chipExtend.RedRegValueConfigFirst & 0xE07F) | maskData);
                data[4] = (byte)(((this._chipExtend.RedRegValueConfigFirst & 0xE07F) | maskData) >> 8);
                data[5] = (byte)((this._chipExtend.GreenRegValueConfigFirst & 0xE07F) | maskData);
                data[6] = (byte)(((this._chipExtend.GreenRegValueConfigFirst & 0xE07F) | maskData) >> 8);
                data[7] = (byte)((this._chipExtend.BlueRegValueConfigFirst & 0xE07F) | maskData);
                data[8] = (byte)(((this._chipExtend.BlueRegValueConfigFirst & 0xE07F) | maskData) >> 8);
                data[9] = (byte)((this._chipExtend.VRedRegValueConfigFirst & 0xE07F) | maskData);
                data[10] = (byte)(((this._chipExtend.VRedRegValueConfigFirst & 0xE07F) | maskData) >> 8);
            }

            // Uses the same mode bit as ToBytes, so the OR of the two frames cannot disagree on
            // it.
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | (0x01));
            }
            else
            {
                data[9] = (byte)((data[9] & 0xFE)); ;
            }

            return true;
        }

        /// <summary>
        /// second register toBytes
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            byte[] result = new byte[DATA_LEN_THIRD_REG];

            result[0] = (byte)(this._configChipType);
            result[1] = 0xff;
            result[2] = 0xff;

            ushort data = 0;
            // In normal mode GetSecondDataFormExtend builds the flag fields. 0xF3E0 lets only
            // stored bits 5 to 9 and 12 to 15 through, so bits 0 to 4, 10 and 11 come from the
            // flags alone.
            if (!_chipExtend.IsAdvancedMode)
            {
                data = GetSecondDataFormExtend(this._chipExtend, ColorType.Red);
                data = (ushort)(data | (_chipExtend.RedRegValueConfigSecond & 0xF3E0));
                result[3] = (byte)(data & 0xFF);
                result[4] = (byte)((data >> 8) & 0xFF);

                data = GetSecondDataFormExtend(this._chipExtend, ColorType.Green);
                data = (ushort)(data | (_chipExtend.GreenRegValueConfigSecond & 0xF3E0));
                result[5] = (byte)(data & 0xFF);
                result[6] = (byte)((data >> 8) & 0xFF);

                data = GetSecondDataFormExtend(this._chipExtend, ColorType.Blue);
                data = (ushort)(data | (_chipExtend.BlueRegValueConfigSecond & 0xF3E0));
                result[7] = (byte)(data & 0xFF);
                result[8] = (byte)((data >> 8) & 0xFF);

                data = GetSecondDataFormExtend(this._chipExtend, ColorType.VRed);
                data = (ushort)(data | (_chipExtend.VRedRegValueConfigSecond & 0xF3E0));
                result[9] = (byte)(data & 0xFF);
                result[10] = (byte)((data >> 8) & 0xFF);
            }
            else
            {
                // Advanced mode keeps the stored word except bits 4 and 10. 0xFBEF clears those
                // two, and the flags below set them again. The sweep fields, failure LED
                // elimination and shade optimize bits stay as stored.
                if (_chipExtend.EnDoubleRefresh)
                {
                    // 0x1 << 10 is 0x0400, the same double-refresh bit GetSecondDataFormExtend and
                    // FromBytesSecondReg use.
                    data = (ushort)(data | (0x1 << 10));
                }
                if (_chipExtend.EnGCLKMutiRate)
                {
                    data = (ushort)(data | 0x0010);
                }
                result[3] = (byte)((this._chipExtend.RedRegValueConfigSecond & 0xFBEF) | data);
                result[4] = (byte)(((this._chipExtend.RedRegValueConfigSecond & 0xFBEF) | data) >> 8);
                result[5] = (byte)((this._chipExtend.GreenRegValueConfigSecond & 0xFBEF) | data);
                result[6] = (byte)(((this._chipExtend.GreenRegValueConfigSecond & 0xFBEF) | data) >> 8);
                result[7] = (byte)((this._chipExtend.BlueRegValueConfigSecond & 0xFBEF) | data);
                result[8] = (byte)(((this._chipExtend.BlueRegValueConfigSecond & 0xFBEF) | data) >> 8);
                result[9] = (byte)((this._chipExtend.VRedRegValueConfigSecond & 0xFBEF) | data);
                result[10] = (byte)(((this._chipExtend.VRedRegValueConfigSecond & 0xFBEF) | data) >> 8);
            }

            // Overwrites bit 0 of the VRed word, which may hold EnShadeTransitOptimize.
            // FromBytesSecondReg reads that flag from the red word only.
            if (_chipExtend.IsAdvancedMode)
            {
                result[9] = (byte)((result[9] & 0xFE) | (0x01));
            }
            else
            {
                result[9] = (byte)((result[9] & 0xFE)); ;
            }
            return result;
        }

        /// <summary>
        /// second register getMask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Builds the same bytes as ToBytesSecondReg in both modes, so the OR in
            // UpdateScanBoardSendData leaves the second frame unchanged.
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];

            data[0] = (byte)(this._configChipType);
            data[1] = 0xff;
            data[2] = 0xff;

            ushort maskData = 0;
            if (!_chipExtend.IsAdvancedMode)
            {
                maskData = GetSecondDataFormExtend(this._chipExtend, ColorType.Red);
                maskData = (ushort)(maskData | (_chipExtend.RedRegValueConfigSecond & 0xF3E0));
                data[3] = (byte)(maskData);
                data[4] = (byte)(maskData >> 8);

                maskData = GetSecondDataFormExtend(this._chipExtend, ColorType.Green);
                maskData = (ushort)(maskData | (_chipExtend.GreenRegValueConfigSecond & 0xF3E0));
                data[5] = (byte)(maskData);
                data[6] = (byte)(maskData >> 8);

                maskData = GetSecondDataFormExtend(this._chipExtend, ColorType.Blue);
                maskData = (ushort)(maskData | (_chipExtend.BlueRegValueConfigSecond & 0xF3E0));
                data[7] = (byte)(maskData);
                data[8] = (byte)(maskData >> 8);

                maskData = GetSecondDataFormExtend(this._chipExtend, ColorType.VRed);
                maskData = (ushort)(maskData | (_chipExtend.VRedRegValueConfigSecond & 0xF3E0));
                data[9] = (byte)(maskData);
                data[10] = (byte)(maskData >> 8);
            }
            else
            {
                if (_chipExtend.EnDoubleRefresh)
                {
                    maskData = (ushort)(maskData | (0x1 << 10));
                }
                if (_chipExtend.EnGCLKMutiRate)
                {
                    maskData = (ushort)(maskData | 0x0010);
                }

                data[3] = (byte)((this._chipExtend.RedRegValueConfigSecond & 0xFBEF) | maskData);
                data[4] = (byte)(((this._chipExtend.RedRegValueConfigSecond & 0xFBEF) | maskData) >> 8);
                data[5] = (byte)((this._chipExtend.GreenRegValueConfigSecond & 0xFBEF) | maskData);
                data[6] = (byte)(((this._chipExtend.GreenRegValueConfigSecond & 0xFBEF) | maskData) >> 8);
                data[7] = (byte)((this._chipExtend.BlueRegValueConfigSecond & 0xFBEF) | maskData);
                data[8] = (byte)(((this._chipExtend.BlueRegValueConfigSecond & 0xFBEF) | maskData) >> 8);
                data[9] = (byte)((this._chipExtend.VRedRegValueConfigSecond & 0xFBEF) | maskData);
                data[10] = (byte)(((this._chipExtend.VRedRegValueConfigSecond & 0xFBEF) | maskData) >> 8);
            }

            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | (0x01));
            }
            else
            {
                data[9] = (byte)((data[9] & 0xFE)); ;
            }

            return true;
        }

        /// <summary>
        /// second register fromBytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Applies the same length and chip type checks as FromBytes, before any field is
            // changed.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != this._configChipType)
            {
                return false;
            }

            ushort redData = 0;
            ushort greenData = 0;
            ushort blueData = 0;
            ushort vredData = 0;

            redData = (ushort)((data[4] << 8) + data[3]);
            greenData = (ushort)((data[6] << 8) + data[5]);
            blueData = (ushort)((data[8] << 8) + data[7]);
            vredData = (ushort)((data[10] << 8) + data[9]);

            // The shared flags come from the red word alone: bit 10 double refresh, bit 11 failure
            // LED elimination, bit 4 GCLK rate and bit 0 shade optimize. The green, blue and VRed
            // words supply only their sweep fields.
            if ((redData & 0x0400) != 0)
            {
                this._chipExtend.EnDoubleRefresh = true;
            }
            else
            {
                this._chipExtend.EnDoubleRefresh = false;
            }

            if ((redData & 0x0800) != 0)
            {
                this._chipExtend.FailureLEDElimination = true;
            }
            else
            {
                this._chipExtend.FailureLEDElimination = false;
            }

            if ((redData & 0x0010) == 0x0010)
            {
                this._chipExtend.EnGCLKMutiRate = true;
            }
            else
            {
                this._chipExtend.EnGCLKMutiRate = false;
            }

            if ((redData & 0x0001) == 0x0001)
            {
                this._chipExtend.EnShadeTransitOptimize = true;
            }
            else
            {
                this._chipExtend.EnShadeTransitOptimize = false;
            }

            // Bits 1 to 3 give a value from 0 to 7; a word ending in 0x000A gives 5.
            this._chipExtend.RedProperty.FirstSweepElimination = (byte)((redData & 0x000E) >> 1);
            this._chipExtend.GreenProperty.FirstSweepElimination = (byte)((greenData & 0x000E) >> 1);
            this._chipExtend.BlueProperty.FirstSweepElimination = (byte)((blueData & 0x000E) >> 1);
            this._chipExtend.VRedProperty.FirstSweepElimination = (byte)((vredData & 0x000E) >> 1);

            // The whole words are kept. An advanced-mode ToBytesSecondReg therefore sends the same
            // bits back, except bits 4 and 10, which it rebuilds for every color from the red
            // word's flags just read, and the VRed mode bit.
            this._chipExtend.RedRegValueConfigSecond = redData;
            this._chipExtend.GreenRegValueConfigSecond = greenData;
            this._chipExtend.BlueRegValueConfigSecond = blueData;
            this._chipExtend.VRedRegValueConfigSecond = vredData;

            return true;
        }

        /// <summary>
        /// third register toBytes
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirdReg()
        {
            byte[] result = new byte[DATA_LEN_THIRD_REG];

            result[0] = (byte)(this._configChipType);
            result[1] = 0xff;
            result[2] = 0xff;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort data = 0;
                // Example: PartNumPerRef 4 gives rate 3, and (3 & 0x02) << 3 is 0x10, so bit 4 is
                // set. Rate bit 0 travels separately, to bit 7 of the first register.
                data = GetThridDataFormExtend(this._chipExtend, ColorType.Red);
                // Normal mode passes the stored bits through except bits 3 and 4, which 0xFFE7
                // clears. Bit 4 is then rebuilt from the rate and bit 3 from low improvement.
                data = (ushort)(data | (_chipExtend.RedRegValueConfigThird & 0xFFE7));
                result[3] = (byte)(data & 0xFF);
                result[4] = (byte)((data >> 8) & 0xFF);

                data = GetThridDataFormExtend(this._chipExtend, ColorType.Green);
                data = (ushort)(data | (_chipExtend.GreenRegValueConfigThird & 0xFFE7));
                result[5] = (byte)(data & 0xFF);
                result[6] = (byte)((data >> 8) & 0xFF);

                data = GetThridDataFormExtend(this._chipExtend, ColorType.Blue);
                data = (ushort)(data | (_chipExtend.BlueRegValueConfigThird & 0xFFE7));
                result[7] = (byte)(data & 0xFF);
                result[8] = (byte)((data >> 8) & 0xFF);

                data = GetThridDataFormExtend(this._chipExtend, ColorType.VRed);
                data = (ushort)(data | (_chipExtend.VRedRegValueConfigThird & 0xFFE7));
                result[9] = (byte)(data & 0xFF);
                result[10] = (byte)((data >> 8) & 0xFF);
            }
            else
            {
                // Advanced mode changes only bit 4 of the low byte, setting it to rate bit 1. The
                // high byte and all other bits, including low improvement at bit 3, stay as
                // stored.
                byte muti = (byte)((PartNumToMutiRate(PartNumPerRef) & 0x02) << 3);
                result[3] = (byte)((this._chipExtend.RedRegValueConfigThird & 0xFFEF) | muti);
                result[4] = (byte)((_chipExtend.RedRegValueConfigThird) >> 8);
                result[5] = (byte)((this._chipExtend.GreenRegValueConfigThird & 0xFFEF) | muti);
                result[6] = (byte)((_chipExtend.GreenRegValueConfigThird) >> 8);
                result[7] = (byte)((this._chipExtend.BlueRegValueConfigThird & 0xFFEF) | muti);
                result[8] = (byte)((_chipExtend.BlueRegValueConfigThird) >> 8);
                result[9] = (byte)((this._chipExtend.VRedRegValueConfigThird & 0xFFEF) | muti);
                result[10] = (byte)((_chipExtend.VRedRegValueConfigThird) >> 8);
            }

            // Same mode bit in the VRed word as the first and second frames.
            if (_chipExtend.IsAdvancedMode)
            {
                result[9] = (byte)((result[9] & 0xFE) | (0x01));
            }
            else
            {
                result[9] = (byte)((result[9] & 0xFE)); ;
            }
            return result;
        }

        /// <summary>
        /// third register getMask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];

            data[0] = (byte)(this._configChipType);
            data[1] = 0xff;
            data[2] = 0xff;
            // Normal mode produces the same bytes as ToBytesThirdReg.
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort maskData = 0;
                maskData = GetThridDataFormExtend(this._chipExtend, ColorType.Red);
                maskData = (ushort)(maskData | (_chipExtend.RedRegValueConfigThird & 0xFFE7));
                data[3] = (byte)(maskData);
                data[4] = (byte)(maskData >> 8);

                maskData = GetThridDataFormExtend(this._chipExtend, ColorType.Green);
                maskData = (ushort)(maskData | (_chipExtend.GreenRegValueConfigThird & 0xFFE7));
                data[5] = (byte)(maskData);
                data[6] = (byte)(maskData >> 8);

                maskData = GetThridDataFormExtend(this._chipExtend, ColorType.Blue);
                maskData = (ushort)(maskData | (_chipExtend.BlueRegValueConfigThird & 0xFFE7));
                data[7] = (byte)(maskData);
                data[8] = (byte)(maskData >> 8);

                maskData = GetThridDataFormExtend(this._chipExtend, ColorType.VRed);
                maskData = (ushort)(maskData | (_chipExtend.VRedRegValueConfigThird & 0xFFE7));
                data[9] = (byte)(maskData);
                data[10] = (byte)(maskData >> 8);
            }
            else
            {
                // The stored low byte is not masked with 0xFFEF here. After the OR in
                // UpdateScanBoardSendData, bit 4 is set when either rate bit 1 or the stored bit 4
                // is set.
                byte muti = (byte)((PartNumToMutiRate(PartNumPerRef) & 0x02) << 3);
                data[3] = (byte)(_chipExtend.RedRegValueConfigThird | muti);
                data[4] = (byte)(_chipExtend.RedRegValueConfigThird >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigThird | muti);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigThird >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigThird | muti);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigThird >> 8);
                data[9] = (byte)(_chipExtend.VRedRegValueConfigThird | muti);
                data[10] = (byte)(_chipExtend.VRedRegValueConfigThird >> 8);
            }

            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | (0x01));
            }
            else
            {
                data[9] = (byte)((data[9] & 0xFE)); ;
            }

            return true;
        }

        /// <summary>
        /// third register fromBytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirdReg(byte[] data)
        {
            // Applies the same length and chip type checks as the other 11-byte readers.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != this._configChipType)
            {
                return false;
            }

            ushort redData = 0;
            ushort greenData = 0;
            ushort blueData = 0;
            ushort vredData = 0;

            redData = (ushort)((data[4] << 8) + data[3]);
            greenData = (ushort)((data[6] << 8) + data[5]);
            blueData = (ushort)((data[8] << 8) + data[7]);
            vredData = (ushort)((data[10] << 8) + data[9]);

            // Example: if ef has bit 0 set and the red word is 0x0010, the rate becomes 1 | 2 = 3,
            // which FormMultiParseData turns into 4 parts.
            this.MutiRate = (byte)(this.ef & 0x01 | ((redData & 0x0010) >> 3));
            // Low improvement is read from bit 3 of the red word only. The four full words are
            // then kept for advanced-mode sends.
            this._chipExtend.EnableLowImprovement = (byte)(redData & 0x0008) == 0x0008 ? true : false;

            this._chipExtend.RedRegValueConfigThird = redData;
            this._chipExtend.GreenRegValueConfigThird = greenData;
            this._chipExtend.BlueRegValueConfigThird = blueData;
            this._chipExtend.VRedRegValueConfigThird = vredData;

            return true;
        }

        /// <summary>
        /// four register toBytes
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFourReg()
        {
            // Nine-byte frame with red, green and blue words only, and no mode bit. Normal mode
            // writes what GetFourDataFormExtend returns, which is 0 for each color. Advanced mode
            // sends the stored RegValueConfigFour words as they are.
            byte[] result = new byte[DATA_LEN_FOUR_REG];

            result[0] = (byte)(this._configChipType);
            result[1] = 0xff;
            result[2] = 0xff;

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort data = 0;
                data = GetFourDataFormExtend(this._chipExtend, ColorType.Red);
                result[3] = (byte)(data & 0xFF);
                result[4] = (byte)((data >> 8) & 0xFF);

                data = GetFourDataFormExtend(this._chipExtend, ColorType.Green);
                result[5] = (byte)(data & 0xFF);
                result[6] = (byte)((data >> 8) & 0xFF);

                data = GetFourDataFormExtend(this._chipExtend, ColorType.Blue);
                result[7] = (byte)(data & 0xFF);
                result[8] = (byte)((data >> 8) & 0xFF);
            }
            else
            {
                result[3] = (byte)(this._chipExtend.RedRegValueConfigFour);
                result[4] = (byte)(this._chipExtend.RedRegValueConfigFour >> 8);

                result[5] = (byte)(this._chipExtend.GreenRegValueConfigFour);
                result[6] = (byte)(this._chipExtend.GreenRegValueConfigFour >> 8);

                result[7] = (byte)(this._chipExtend.BlueRegValueConfigFour);
                result[8] = (byte)(this._chipExtend.BlueRegValueConfigFour >> 8);
            }

            return result;
        }

        /// <summary>
        /// four register getMask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFourReg(out byte[] data)
        {
            // Produces the same bytes as ToBytesFourReg in both modes.
            data = null;
            data = new byte[DATA_LEN_FOUR_REG];

            data[0] = (byte)(this._configChipType);
            data[1] = 0xff;
            data[2] = 0xff;
            if (!_chipExtend.IsAdvancedMode)
            {
                ushort maskData = 0;
                maskData = GetFourDataFormExtend(this._chipExtend, ColorType.Red);
                data[3] = (byte)(maskData);
                data[4] = (byte)(maskData >> 8);

                maskData = GetFourDataFormExtend(this._chipExtend, ColorType.Green);
                data[5] = (byte)(maskData);
                data[6] = (byte)(maskData >> 8);

                maskData = GetFourDataFormExtend(this._chipExtend, ColorType.Blue);
                data[7] = (byte)(maskData);
                data[8] = (byte)(maskData >> 8);
            }
            else
            {
                data[3] = (byte)_chipExtend.RedRegValueConfigFour;
                data[4] = (byte)(_chipExtend.RedRegValueConfigFour >> 8);
                data[5] = (byte)_chipExtend.GreenRegValueConfigFour;
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFour >> 8);
                data[7] = (byte)_chipExtend.BlueRegValueConfigFour;
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFour >> 8);
            }

            return true;
        }

        /// <summary>
        /// four register fromBytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFourReg(byte[] data)
        {
            // Checked against DATA_LEN_FOUR_REG, which both constructors set to 9.
            if (data == null || data.Length != DATA_LEN_FOUR_REG)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != this._configChipType)
            {
                return false;
            }
            ushort redData = 0;
            ushort greenData = 0;
            ushort blueData = 0;
            ushort vredData = 0;

            // The frame has no VRed word, so vredData stays 0 and each successful read sets
            // VRedRegValueConfigFour to 0.
            redData = (ushort)((data[4] << 8) + data[3]);
            greenData = (ushort)((data[6] << 8) + data[5]);
            blueData = (ushort)((data[8] << 8) + data[7]);

            this._chipExtend.RedRegValueConfigFour = redData;
            this._chipExtend.GreenRegValueConfigFour = greenData;
            this._chipExtend.BlueRegValueConfigFour = blueData;
            this._chipExtend.VRedRegValueConfigFour = vredData;

            return true;
        }

        /// <summary>
        /// five register toBytes
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFiveReg()
        {
            // Uses the same layout and branches as ToBytesFourReg, over the RegValueConfigFive
            // words. GetFiveDataFormExtend also returns 0 for each color.
            byte[] result = new byte[DATA_LEN_FIVE_REG];

            result[0] = (byte)(this._configChipType);
            result[1] = 0xff;
            result[2] = 0xff;

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort data = 0;
                data = GetFiveDataFormExtend(this._chipExtend, ColorType.Red);
                result[3] = (byte)(data & 0xFF);
                result[4] = (byte)((data >> 8) & 0xFF);

                data = GetFiveDataFormExtend(this._chipExtend, ColorType.Green);
                result[5] = (byte)(data & 0xFF);
                result[6] = (byte)((data >> 8) & 0xFF);

                data = GetFiveDataFormExtend(this._chipExtend, ColorType.Blue);
                result[7] = (byte)(data & 0xFF);
                result[8] = (byte)((data >> 8) & 0xFF);
            }
            else
            {
                result[3] = (byte)(this._chipExtend.RedRegValueConfigFive);
                result[4] = (byte)(this._chipExtend.RedRegValueConfigFive >> 8);

                result[5] = (byte)(this._chipExtend.GreenRegValueConfigFive);
                result[6] = (byte)(this._chipExtend.GreenRegValueConfigFive >> 8);

                result[7] = (byte)(this._chipExtend.BlueRegValueConfigFive);
                result[8] = (byte)(this._chipExtend.BlueRegValueConfigFive >> 8);
            }

            return result;
        }

        /// <summary>
        /// five register getMask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFiveReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_FIVE_REG];

            data[0] = (byte)(this._configChipType);
            data[1] = 0xff;
            data[2] = 0xff;

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort maskData = 0;
                maskData = GetFiveDataFormExtend(this._chipExtend, ColorType.Red);
                data[3] = (byte)(maskData);
                data[4] = (byte)(maskData >> 8);

                maskData = GetFiveDataFormExtend(this._chipExtend, ColorType.Green);
                data[5] = (byte)(maskData);
                data[6] = (byte)(maskData >> 8);

                maskData = GetFiveDataFormExtend(this._chipExtend, ColorType.Blue);
                data[7] = (byte)(maskData);
                data[8] = (byte)(maskData >> 8);
            }
            else
            {
                // Unlike ToBytesFiveReg, advanced mode here ORs rate bit 0 into bit 4 of each low
                // byte. PartNumPerRef 2 gives rate 1 and 0x10, so after the OR in
                // UpdateScanBoardSendData that bit is set even when the stored word has it clear.
                byte muti = (byte)((PartNumToMutiRate(PartNumPerRef) & 0x01) << 4);
                data[3] = (byte)(_chipExtend.RedRegValueConfigFive | muti);
                data[4] = (byte)(_chipExtend.RedRegValueConfigFive >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigFive | muti);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigFive >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigFive | muti);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigFive >> 8);
            }

            return true;
        }

        /// <summary>
        /// five register fromBytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFiveReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_FIVE_REG)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != this._configChipType)
            {
                return false;
            }
            ushort redData = 0;
            ushort greenData = 0;
            ushort blueData = 0;
            ushort vredData = 0;

            redData = (ushort)((data[4] << 8) + data[3]);
            greenData = (ushort)((data[6] << 8) + data[5]);
            blueData = (ushort)((data[8] << 8) + data[7]);

            // As with the fourth register, the VRed field is set to 0 because the frame carries
            // only three words.
            this._chipExtend.RedRegValueConfigFive = redData;
            this._chipExtend.GreenRegValueConfigFive = greenData;
            this._chipExtend.BlueRegValueConfigFive = blueData;
            this._chipExtend.VRedRegValueConfigFive = vredData;

            return true;
        }

        /// <summary>
        /// six register toBytes
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSixReg()
        {
            // Uses the same scheme as the fifth register, over the RegValueConfigSix words.
            byte[] result = new byte[DATA_LEN_SIX_REG];

            result[0] = (byte)(this._configChipType);
            result[1] = 0xff;
            result[2] = 0xff;

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort data = 0;
                data = GetSixDataFormExtend(this._chipExtend, ColorType.Red);
                result[3] = (byte)(data & 0xFF);
                result[4] = (byte)((data >> 8) & 0xFF);

                data = GetSixDataFormExtend(this._chipExtend, ColorType.Green);
                result[5] = (byte)(data & 0xFF);
                result[6] = (byte)((data >> 8) & 0xFF);

                data = GetSixDataFormExtend(this._chipExtend, ColorType.Blue);
                result[7] = (byte)(data & 0xFF);
                result[8] = (byte)((data >> 8) & 0xFF);
            }
            else
            {
                result[3] = (byte)(this._chipExtend.RedRegValueConfigSix);
                result[4] = (byte)(this._chipExtend.RedRegValueConfigSix >> 8);

                result[5] = (byte)(this._chipExtend.GreenRegValueConfigSix);
                result[6] = (byte)(this._chipExtend.GreenRegValueConfigSix >> 8);

                result[7] = (byte)(this._chipExtend.BlueRegValueConfigSix);
                result[8] = (byte)(this._chipExtend.BlueRegValueConfigSix >> 8);
            }

            return result;
        }

        /// <summary>
        /// six register getMask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSixReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_SIX_REG];

            data[0] = (byte)(this._configChipType);
            data[1] = 0xff;
            data[2] = 0xff;

            if (!_chipExtend.IsAdvancedMode)
            {
                ushort maskData = 0;
                maskData = GetSixDataFormExtend(this._chipExtend, ColorType.Red);
                data[3] = (byte)(maskData);
                data[4] = (byte)(maskData >> 8);

                maskData = GetSixDataFormExtend(this._chipExtend, ColorType.Green);
                data[5] = (byte)(maskData);
                data[6] = (byte)(maskData >> 8);

                maskData = GetSixDataFormExtend(this._chipExtend, ColorType.Blue);
                data[7] = (byte)(maskData);
                data[8] = (byte)(maskData >> 8);
            }
            else
            {
                // Same rate bit 0 at bit 4 as GetMaskFiveReg, so the sent sixth-register words
                // gain that bit too.
                byte muti = (byte)((PartNumToMutiRate(PartNumPerRef) & 0x01) << 4);
                data[3] = (byte)(_chipExtend.RedRegValueConfigSix | muti);
                data[4] = (byte)(_chipExtend.RedRegValueConfigSix >> 8);
                data[5] = (byte)(_chipExtend.GreenRegValueConfigSix | muti);
                data[6] = (byte)(_chipExtend.GreenRegValueConfigSix >> 8);
                data[7] = (byte)(_chipExtend.BlueRegValueConfigSix | muti);
                data[8] = (byte)(_chipExtend.BlueRegValueConfigSix >> 8);
            }

            return true;
        }

        /// <summary>
        /// six register fromBytes
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSixReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_SIX_REG)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != this._configChipType)
            {
                return false;
            }
            ushort redData = 0;
            ushort greenData = 0;
            ushort blueData = 0;
            ushort vredData = 0;

            redData = (ushort)((data[4] << 8) + data[3]);
            greenData = (ushort)((data[6] << 8) + data[5]);
            blueData = (ushort)((data[8] << 8) + data[7]);

            // Three words are stored; VRedRegValueConfigSix is set to 0 because vredData is never
            // read from the frame.
            this._chipExtend.RedRegValueConfigSix = (ushort)(redData);
            this._chipExtend.GreenRegValueConfigSix = (ushort)(greenData);
            this._chipExtend.BlueRegValueConfigSix = (ushort)(blueData);
            this._chipExtend.VRedRegValueConfigSix = (ushort)(vredData);

            return true;
        }

        /// <summary>
        /// Builds the special frame from the stored special words in both modes. Only red, green
        /// and blue words are written. Byte 10 stays 0 and byte 9 carries just the advanced-mode
        /// flag in bit 0, so it is either 0 or 1.
        /// </summary>
        public override byte[] ToBytesSpecialReg()
        {
            byte[] result = new byte[DATA_LEN_SPECIAL_REG];

            result[0] = (byte)(this._configChipType);
            result[1] = 0xff;
            result[2] = 0xff;

            result[3] = (byte)(this._chipExtend.RedRegValueConfigSpecial);
            result[4] = (byte)(this._chipExtend.RedRegValueConfigSpecial >> 8);

            result[5] = (byte)(this._chipExtend.GreenRegValueConfigSpecial);
            result[6] = (byte)(this._chipExtend.GreenRegValueConfigSpecial >> 8);

            result[7] = (byte)(this._chipExtend.BlueRegValueConfigSpecial);
            result[8] = (byte)(this._chipExtend.BlueRegValueConfigSpecial >> 8);

            result[9] = (byte)((result[9] & 0xfe));
            if (_chipExtend.IsAdvancedMode)
            {
                result[9] = (byte)((result[9] & 0xFE) | (0x01));
            }
            else
            {
                result[9] = (byte)((result[9] & 0xFE)); ;
            }

            return result;
        }

        /// <summary>
        /// The mask is the value frame itself, so ORing the two gives the same bytes.
        /// </summary>
        public override bool GetMaskSpecialReg(out byte[] data)
        {
            data = this.ToBytesSpecialReg();

            return true;
        }

        /// <summary>
        /// Checks length against DATA_LEN_SPECIAL_REG and the chip type like the other readers,
        /// then keeps the raw words without decoding any flags.
        /// </summary>
        public override bool FromBytesSpecialReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != this._configChipType)
            {
                return false;
            }
            ushort redData = 0;
            ushort greenData = 0;
            ushort blueData = 0;
            ushort vredData = 0;

            redData = (ushort)((data[4] << 8) + data[3]);
            greenData = (ushort)((data[6] << 8) + data[5]);
            blueData = (ushort)((data[8] << 8) + data[7]);
            vredData = (ushort)((data[10] << 8) + data[9]);


            this._chipExtend.RedRegValueConfigSpecial = (ushort)(redData);
            this._chipExtend.GreenRegValueConfigSpecial = (ushort)(greenData);
            this._chipExtend.BlueRegValueConfigSpecial = (ushort)(blueData);
            this._chipExtend.VRedRegValueConfigThird = (ushort)(vredData);

            return true;
        }

        /// <summary>
        /// Builds the normal-mode first-register bits that ToBytes leaves out: ee minus one at bits
        /// 8 to 12, rate bit 0 at bit 7, and bit 15 when _isClearGhost is set. The result depends
        /// only on this object's fields, so every color gets the same word. Example: ee 2,
        /// PartNumPerRef 2 and ghost clearing give 0x0100 | 0x0080 | 0x8000 = 0x8180.
        /// </summary>
        private ushort GetDataFromExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            ushort data = 0;

            data = (ushort)(((ushort)this.ee - 1) << 8);
            int tempMuti = PartNumToMutiRate(PartNumPerRef);
            data = (ushort)(data | (ushort)((tempMuti & 0x01) << 7));
            if (_isClearGhost)
            {
                data = (ushort)(data | 0x8000);
            }
            return data;
        }

        /// <summary>
        /// Builds the flag bits of a second-register word. The color's FirstSweepElimination goes
        /// to bits 1 to 3, masked to three bits, so 9 becomes 1. FailureLEDElimination goes to bit
        /// 11 for red only. Double refresh (bit 10), GCLK rate (bit 4) and shade optimize (bit 0)
        /// apply to every color.
        /// </summary>
        private ushort GetSecondDataFormExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            ushort data = 0;

            if (colorType == ColorType.Red)
            {
                data = (ushort)((extend.RedProperty.FirstSweepElimination << 1) & 0x000E);
                if (extend.FailureLEDElimination)
                {
                    data = (ushort)(data | 0x0800);
                }
            }
            else if (colorType == ColorType.Green)
            {
                // << binds tighter than &, and & tighter than |, so this computes ((value << 1) &
                // 0x000E) | data, the same as the red case.
                data = (ushort)(extend.GreenProperty.FirstSweepElimination << 1 & 0x000E | data);
            }
            else if (colorType == ColorType.Blue)
            {
                data = (ushort)(extend.BlueProperty.FirstSweepElimination << 1 & 0x000E | data);
            }
            else
            {
                data = (ushort)(extend.VRedProperty.FirstSweepElimination << 1 & 0x000E | data);
            }

            if (extend.EnDoubleRefresh)
            {
                data = (ushort)(data | 0x0400);
            }

            if (extend.EnGCLKMutiRate)
            {
                data = (ushort)(data | 0x0010);
            }

            if (extend.EnShadeTransitOptimize)
            {
                data = (ushort)(data | 0x0001);
            }

            return data;
        }

        /// <summary>
        /// In normal mode the third-register word holds rate bit 1 at bit 4 and low improvement at bit 3.
        /// </summary>
        private ushort GetThridDataFormExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            ushort data = 0;

            int tempMuti = PartNumToMutiRate(PartNumPerRef);
            data = (ushort)(data | (ushort)((tempMuti & 0x02) << 3));
            if (extend.EnableLowImprovement)
            {
                data = (ushort)(data | 0x0008);
            }
            return data;
        }

        private ushort GetFourDataFormExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            return 0;
        }

        private ushort GetFiveDataFormExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            return 0;
        }

        private ushort GetSixDataFormExtend(Chip5253RGBExtendPropety extend, ColorType colorType)
        {
            return 0;
        }


        /// <summary>
        /// Derives PartNumPerRef from MutiRate alone, so it must run after both FromBytes and
        /// FromBytesThirdReg have set their rate bits. Rate 2 gives 3 parts.
        /// </summary>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            this.PartNumPerRef = MutiRateToPartNum(this.MutiRate);

            return true;
        }

        /// <summary>
        /// SetChipType
        /// </summary>
        public override void SetConfigChipType()
        {
            // Every frame writes this value to byte 0, and every reader rejects a frame whose byte
            // 0 differs from it.
            this._configChipType = ChipType.Chip_MBI5253;
        }

        /// <summary>
        /// 设置下载箱体时的配置数据
        /// </summary>
        /// <param name="data"></param>
        public void UpdateScanBoardSendData(ref byte[] data)
        {
            // Each register is sent as its value frame ORed with its mask frame. The 3-byte header
            // is dropped and only the words are copied into data, which is filled in place; the
            // array reference itself is never replaced.
            byte[] firstRegData = this.ToBytes();
            byte[] firstRegMask; this.GetMask(out firstRegMask);
            firstRegData = MakeToBytesAndMask(firstRegData, firstRegMask);

            byte[] secondRegData = this.ToBytesSecondReg();
            byte[] secondRegMask; this.GetMaskSecondReg(out secondRegMask);
            secondRegData = MakeToBytesAndMask(secondRegData, secondRegMask);

            byte[] thirdRegData = this.ToBytesThirdReg();
            byte[] thirdRegMask; this.GetMaskThirdReg(out thirdRegMask);
            thirdRegData = MakeToBytesAndMask(thirdRegData, thirdRegMask);

            // With 11-byte frames, each copy moves eight bytes: the first register to 141-148, the
            // second to 234-241 and the third to 113-120. UpdateInfoByScanBoardData reads the same
            // positions back.
            Array.Copy(firstRegData, 3, data, 141, firstRegData.Length - 3);

            Array.Copy(secondRegData, 3, data, 234, secondRegData.Length - 3);

            Array.Copy(thirdRegData, 3, data, 113, thirdRegData.Length - 3);

            byte[] fourthRegData = this.ToBytesFourReg();
            byte[] fourthRegMask; this.GetMaskFourReg(out fourthRegMask);
            fourthRegData = MakeToBytesAndMask(fourthRegData, fourthRegMask);

            byte[] fifthRegData = this.ToBytesFiveReg();
            byte[] fifthRegMask; this.GetMaskFiveReg(out fifthRegMask);
            fifthRegData = MakeToBytesAndMask(fifthRegData, fifthRegMask);

            byte[] sixthRegData = this.ToBytesSixReg();
            byte[] sixthRegMask; this.GetMaskSixReg(out sixthRegMask);
            sixthRegData = MakeToBytesAndMask(sixthRegData, sixthRegMask);

            // The fourth to sixth frames are 9 bytes, so each adds six bytes. The three blocks sit
            // back to back at 338, 344 and 350, up to index 355, so data must be at least 356
            // bytes long or Array.Copy throws.
            Array.Copy(fourthRegData, 3, data, 338, fourthRegData.Length - 3);
            Array.Copy(fifthRegData, 3, data, 344, fifthRegData.Length - 3);
            Array.Copy(sixthRegData, 3, data, 350, sixthRegData.Length - 3);
        }

        /// <summary>
        /// 根据箱体数据更新配置信息
        /// </summary>
        /// <param name="data"></param>
        public void UpdateInfoByScanBoardData(byte[] data)
        {
            // Rebuilds each frame with byte 0 set to _configChipType, bytes 1 and 2 left at 0, and
            // the words copied from the offsets UpdateScanBoardSendData writes, then parses it.
            byte[] registerDatas = new byte[11];
            registerDatas[0] = (byte)this._configChipType;
            Array.Copy(data, 141, registerDatas, 3, 8);
            // Return values are ignored. A frame that fails, for example on an undefined scan
            // type, does not stop the later registers from being read.
            this.FromBytes(registerDatas);//如果不为正确的芯片类型，请留意

            registerDatas = new byte[11];
            registerDatas[0] = (byte)this._configChipType;
            Array.Copy(data, 234, registerDatas, 3, 8);
            this.FromBytesSecondReg(registerDatas);//如果不为正确的芯片类型，请留意

            registerDatas = new byte[11];
            registerDatas[0] = (byte)this._configChipType;
            Array.Copy(data, 113, registerDatas, 3, 8);
            // FromBytes and FromBytesThirdReg each set one bit of MutiRate. This method does not
            // itself call FormMultiParseData, which turns that rate into PartNumPerRef.
            this.FromBytesThirdReg(registerDatas);

            // The fourth to sixth frames are 9 bytes holding three words, and each of these reads
            // sets its VRed field to 0.
            registerDatas = new byte[9];
            registerDatas[0] = (byte)this._configChipType;
            Array.Copy(data, 338, registerDatas, 3, 6);
            this.FromBytesFourReg(registerDatas);

            registerDatas = new byte[9];
            registerDatas[0] = (byte)this._configChipType;
            Array.Copy(data, 344, registerDatas, 3, 6);
            this.FromBytesFiveReg(registerDatas);

            registerDatas = new byte[9];
            registerDatas[0] = (byte)this._configChipType;
            Array.Copy(data, 350, registerDatas, 3, 6);
            this.FromBytesSixReg(registerDatas);
        }

        /// <summary>
        /// ORs value and mask byte by byte over the value's length, so the mask must be at least as
        /// long. Each pair passed here comes from a matching ToBytes/GetMask pair that allocates
        /// the same length.
        /// </summary>
        private byte[] MakeToBytesAndMask(byte[] groupData, byte[] groupMask)
        {
            int dataLen = groupData.Length;
            byte[] result = new byte[dataLen];
            for (int i = 0; i < dataLen; i++)
            {
                result[i] = (byte)(groupData[i] | groupMask[i]);
            }
            return result;
        }

    }
}
