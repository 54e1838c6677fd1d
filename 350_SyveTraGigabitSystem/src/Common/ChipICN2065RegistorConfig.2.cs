/*
 * Converts the register settings of four color channels (Red, Green, Blue and VRed) between the
 * channel properties held in _chipExtend and byte frames, and parses such frames back into those
 * properties. Every frame has the same shape: byte 0 is _configChipType, bytes 1 and 2 are a
 * header, and bytes 3 to 10 carry the four channel words low byte first, after which bit 0 of byte
 * 9 is replaced by Red's IsAdvancedMode flag. Each register has a ToBytes method, a GetMask method
 * that fills the same value bytes under a 0xFF 0xFF header, and a FromBytes method that rejects
 * null, wrong-length or foreign-chip input before writing anything. The third register takes its
 * low six bits from ScanType, and the twenty-ninth passes Red, Green and Blue through
 * TwentyEightRegValueConvert together with the inherited gains. The value SetConfigChipType writes
 * into _configChipType is what every frame carries in byte 0 and what every parser compares
 * against.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Members used here but not declared here, such as DATA_LEN, DATA_LEN_SECOND_REG,
    /// DATA_LEN_THIRD_REG, the _isUse flags, RedGain to VRedGain and _configChipType, are inherited
    /// from ChipRegistorConfigBase. The methods below override its serializers register by
    /// register.
    /// </summary>
    public class ChipICN2065RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Starts as ScanType.Unknown until a constructor or the setter supplies a value.
        /// GetThridDataFormExtend subtracts 1 from the numeric value, so whatever number Unknown
        /// carries also reaches the third register's low six bits.
        /// </summary>
        private ScanType _scanType = ScanType.Unknown;
        /// <summary>
        /// Setting this only replaces _scanType. Unlike the five-argument constructor, it does not
        /// copy the value into the channel properties' own ScanType, so afterwards the channels can
        /// hold a different scan type than this property. The third register still follows the new
        /// value at once, because GetThridDataFormExtend reads this property and not the channels.
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set
            {
                _scanType = value;
            }
        }
        /// <summary>
        /// All ToBytes, GetMask and FromBytes methods read and write the channel values through
        /// this one object, so it is the state every register frame is built from and parsed into.
        /// </summary>
        private ChipICN2065RGBVExtendProperty _chipExtend = new ChipICN2065RGBVExtendProperty();
        /// <summary>
        /// The setter replaces the whole set of channels with no check. Every serializer
        /// dereferences ChipExtend and its four channel properties, so a null assigned here shows
        /// up later as a NullReferenceException inside the first serializer that runs.
        /// </summary>
        public ChipICN2065RGBVExtendProperty ChipExtend
        {
            get { return _chipExtend; }
            set { _chipExtend = value; }
        }

        //! gray level Detail Selection
        public byte _graySelect = 0;
        /// <summary>
        /// Wraps the public field _graySelect with no range check; code can change the byte through
        /// this property or by writing the field directly, and both reach the same storage.
        /// </summary>
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }

        /// <summary>
        /// Defaults to 8, which pairs with the _mutiRate default of 3: MutiRateToPartNum(3) returns
        /// 8, so the two fields start out consistent.
        /// </summary>
        private int _partNumPerRef = 8;
        /// <summary>
        /// Keeps the count exactly as given and derives _mutiRate from it, so the count itself is
        /// not rounded. Setting 3 stores 3 here while _mutiRate becomes 2, and the MutiRate setter
        /// would turn that code back into a count of 4.
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set
            {
                _partNumPerRef = value;
                // Each count change refreshes the rate code; without this line MutiRate would keep
                // reporting the code of the previous count.
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        /// <summary>
        /// Two-bit code in the range 0 to 3, kept in step with _partNumPerRef by the two setters;
        /// the PartNumPerRef setter derives it and the MutiRate setter derives the count from it.
        /// </summary>
        protected byte _mutiRate = 0x03;
        //inner use only
        protected byte MutiRate
        {
            get { return _mutiRate; }
            // Setting the code rewrites the count from it, which normalizes the pair: a code of 2
            // sets _partNumPerRef to 4, and any code above 3 falls through MutiRateToPartNum to a
            // count of 1.
            set
            {
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }
        /// <summary>
        /// Maps a count to the two-bit code by rounding up to the next power of two: 1 or less
        /// gives 0, 2 gives 1, 3 and 4 give 2, 5 to 8 give 3. Counts above 8 match no branch and
        /// keep the initial 0, so 16 yields the same code as 1.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte rate = 0;
            // Zero and negative counts land here as well and are treated like a count of one.
            if (partNumPerRef <= 1)
			{
				rate = 0;
			}
            else if (partNumPerRef == 2)
            {
                rate = 1;
            }
            else if (partNumPerRef <= 4)
			{
				// 3 is grouped with 4, so a later MutiRateToPartNum of this code returns 4, not
				// the 3 that was passed in.
				rate = 2;
			}
			else if (partNumPerRef <= 8)
			{
				rate = 3;
			}

            // Reached with rate still 0 for any count above 8, because none of the branches above
            // matched it.
            return rate;
        }

        /// <summary>
        /// Inverse of PartNumToMutiRate for codes 0 to 3, returning 1, 2, 4 or 8. A code above 3
        /// matches no branch and returns the initial 1, so codes 4 and 0 give the same count.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNum = 1;
            // A byte cannot be negative, so this branch is taken only for exactly 0.
            if (mutiRate <= 0)
            {
                partNum = 1;
            }
            else if (mutiRate <= 1)
            {
                partNum = 2;
            }
            else if (mutiRate <= 2)
            {
                partNum = 4;
            }
            else if (mutiRate <= 3)
            {
                partNum = 8;
            }
            // Worked pair: PartNumToMutiRate(6) gives 3 and this method turns 3 into 8, so 6 comes
            // back as 8 after a round trip.
            return partNum;
        }


        /// <summary>
        /// Numeric codes 0 to 3 for the four channels, in the same order as the channel words sit
        /// in every frame. The helpers below accept a ColorType, but each of their switches only
        /// breaks, so the color passed does not change their result.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }

        /// <summary>
        /// Parameterless construction leaves ScanType Unknown, PartNumPerRef 8 with rate code 3,
        /// and a freshly created ChipExtend, and sets the inherited flags so the special register
        /// is off and the second and third registers are on.
        /// </summary>
        public ChipICN2065RegistorConfig()
        {
            _isUseSpecialRegistor=false;
            // DATA_LEN_SPECIAL_REG sizes the frames of the fourth to forty-seventh registers and
            // is the exact length their FromBytes methods demand; 11 is the smallest size that
            // holds bytes 0 to 10, which each ToBytes method writes.
            DATA_LEN_SPECIAL_REG = 11;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;

        }

        /// <summary>
        /// Builds a configuration from prepared channel settings. The scan type is stamped onto the
        /// Red, Green and Blue channels and onto this object, while the VRed channel keeps whatever
        /// ScanType it already had. Extend must not be null, because its channel properties are
        /// dereferenced before it is stored.
        /// </summary>
        public ChipICN2065RegistorConfig(ScanType scanType,byte graySelect,int partNumPerRef,bool isClearGhost,ChipICN2065RGBVExtendProperty Extend)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;

            _isUseSpecialRegistor = false;
            DATA_LEN_SPECIAL_REG = 11;            
            // Goes through the GraySelect property, which stores the byte unchanged.
            GraySelect = graySelect;
            Extend.RedProperty.ScanType = scanType;
            Extend.GreenProperty.ScanType = scanType;
            Extend.BlueProperty.ScanType = scanType;

            // From here on every register method reads and writes the channels of the object
            // passed in as Extend.
            ChipExtend = Extend;
            _scanType = scanType;
            // Writes the field rather than PartNumPerRef, so _mutiRate keeps its initializer value
            // of 3 whatever count is passed. GetDataFromExtend is unaffected because it recomputes
            // the code from PartNumPerRef.
            _partNumPerRef = partNumPerRef;
           
            
        }

        /// <summary>
        /// Builds the first register frame from each channel's FirstRegValue. The array length is
        /// DATA_LEN, which has to be at least 11 because indexes 3 to 10 are written
        /// unconditionally; a shorter DATA_LEN would make these writes throw
        /// IndexOutOfRangeException.
        /// </summary>
        public override byte[] ToBytes()
        {

            byte[] firstReg = new byte[DATA_LEN];
            // Byte 0 identifies the chip, so FromBytes on the receiving side can reject frames
            // meant for another chip type; bytes 1 and 2 are fixed at 0xFF in this frame.
            firstReg[0] = (byte)_configChipType;
            firstReg[1] = 0xFF;
            firstReg[2] = 0xFF;

            ushort regValue = 0x55;

            // Each channel word is split low byte first: a Red FirstRegValue of 0x1234 puts 0x34
            // in byte 3 and 0x12 in byte 4. The byte cast keeps the low eight bits and the shift
            // by 8 supplies the high eight.
            regValue = _chipExtend.RedProperty.FirstRegValue;
            firstReg[3] = (byte)regValue;
            firstReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FirstRegValue;
            firstReg[5] = (byte)regValue;
            firstReg[6] = (byte)(regValue >> 8);
            

            regValue = _chipExtend.BlueProperty.FirstRegValue;
            firstReg[7] = (byte)regValue;
            firstReg[8] = (byte)(regValue >> 8);


            // VRed fills bytes 9 and 10, but bit 0 of byte 9 does not stay VRed's own: the step
            // below replaces it.
            regValue = _chipExtend.VRedProperty.FirstRegValue;
            firstReg[9] = (byte)regValue;
            firstReg[10] = (byte)(regValue >> 8);

            // Bit 0 of byte 9 carries Red's IsAdvancedMode flag for the whole frame. Masking with
            // 0xFE clears the bit first and OR 1 sets it when the flag is on, so a VRed low byte
            // of 0xA2 becomes 0xA3 with the flag on, and 0xA3 becomes 0xA2 with it off.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                firstReg[9] = (byte)((firstReg[9] & (0xfe)) | 1);
            }
            else
            {
                firstReg[9] = (byte)((firstReg[9] & (0xfe)));
            }
            
            
            return firstReg;
        }

        //从buffer设置配置参数
        public override bool FromBytes(byte[] data)
        {
            // Checks run in the order null, length, chip type, and each failure returns false
            // before any channel value is touched, so a rejected frame leaves the configuration
            // exactly as it was.
            if (data == null)
            {
                return false;
            }

            // The length has to equal DATA_LEN; a longer buffer with valid content is rejected,
            // not truncated.
            if (data.Length != DATA_LEN)
            {
                return false;
            }

            // Byte 0 is widened to int and handed to ChipTypeHelper.IsDefined first, so values it
            // does not recognize are refused before Parse is attempted.
            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            // Parse receives the decimal text of the byte, for example "7" for a byte of 0x07, not
            // the raw number.
            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            // A known chip type other than this object's own still causes a rejection, so a valid
            // frame from another chip model cannot overwrite these channels.
            if (chipType != _configChipType)
            {
                return false;
            }

            // Bytes 1 and 2 are never examined, so the header value plays no part in whether a
            // frame is accepted.
            ushort regValue = 0; ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            //红
            regValue = (ushort)((data[4] << 8) + data[3]);
            // Words are rebuilt low byte first, mirroring ToBytes: bytes 3 and 4 of 0x34 and 0x12
            // give 0x1234. A byte plus a byte shifted by 8 peaks at 0xFFFF, so the ushort cast
            // never loses bits.
            redRegValue = regValue;
            //绿
            regValue = (ushort)((data[6] << 8) + data[5]);
            greenRegValue = regValue;
            //蓝
            regValue = (ushort)((data[8] << 8) + data[7]);
            blueRegValue = regValue;
          
            regValue = (ushort)((data[10] << 8) + data[9]);
            vredRegValue = regValue;

            // Bit 0 of the VRed word goes back into Red's IsAdvancedMode, restoring the flag that
            // ToBytes packed into byte 9; a byte 9 of 0xA3 turns the flag on, 0xA2 turns it off.
            if ((byte)(vredRegValue & 0x01) == 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }
           
            // VRed's FirstRegValue keeps bit 0 as received; on the next ToBytes that bit is taken
            // from IsAdvancedMode again, which the step above has just set to the same value.
            _chipExtend.RedProperty.FirstRegValue = redRegValue;
            _chipExtend.GreenProperty.FirstRegValue = greenRegValue;
            _chipExtend.BlueProperty.FirstRegValue = blueRegValue;
            
            _chipExtend.VRedProperty.FirstRegValue = vredRegValue;
            

            // True here means all four channel values and Red's advanced flag have been replaced.
            return true;
        }

        /// <summary>
        /// Produces the same bytes as ToBytes for the first register, handed back through data, and
        /// returns true in every case, so the return value carries no information for the caller.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x55;

            regValue = _chipExtend.RedProperty.FirstRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FirstRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FirstRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);


            regValue = _chipExtend.VRedProperty.FirstRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            // The same advanced-flag packing as in ToBytes keeps the mask's byte 9 identical to
            // the data frame's byte 9.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
           
            
            return true;
        }



        #region 第二寄存器

        /// <summary>
        /// Builds the second register frame from each channel's SecondRegValue in a
        /// DATA_LEN_SECOND_REG array, which must hold at least 11 bytes for the indexes written.
        /// This frame and the twenty-ninth are the ones whose header is 0xFE 0x03 instead of 0xFF
        /// 0xFF.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] SecondReg = new byte[DATA_LEN_SECOND_REG];
            SecondReg[0] = (byte)_configChipType;
            // GetMaskSecondReg writes 0xFF 0xFF in these two bytes instead; FromBytesSecondReg
            // ignores bytes 1 and 2, so a frame with either header parses the same way.
            SecondReg[1] = 0xFE;
            SecondReg[2] = 0x03;


            ushort regValue = (1 << 8 | 1 << 6 | 1 << 4 | 1 << 2 | 1);

            // A Red SecondRegValue of 0x0155 is sent as 0x55 in byte 3 and 0x01 in byte 4.
            regValue = _chipExtend.RedProperty.SecondRegValue;
            SecondReg[3] = (byte)regValue;
            SecondReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.SecondRegValue;
            SecondReg[5] = (byte)regValue;
            SecondReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.SecondRegValue;
            SecondReg[7] = (byte)regValue;
            SecondReg[8] = (byte)(regValue >> 8);


            regValue = _chipExtend.VRedProperty.SecondRegValue;
            SecondReg[9] = (byte)regValue;
            SecondReg[10] = (byte)(regValue >> 8);

            // Red's advanced flag replaces bit 0 of VRed's low byte here as in every other frame:
            // VRed 0x0010 with the flag on goes out as 0x11, 0x00.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                SecondReg[9] = (byte)((SecondReg[9] & (0xfe)) | 1);
            }
            else
            {
                SecondReg[9] = (byte)((SecondReg[9] & (0xfe)));
            }


            return SecondReg;
        }

        /// <summary>
        /// Fills a DATA_LEN_SECOND_REG-long mask whose value bytes match ToBytesSecondReg but whose
        /// header is 0xFF 0xFF, and returns true in every case.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // The null is replaced two lines later, so callers never receive a null array from
            // this method.
            data = null;

            data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            data[2] = 0xff;
            data[1] = 0xff;

            ushort regValue = (1 << 8 | 1 << 6 | 1 << 4 | 1 << 2 | 1);
            regValue = _chipExtend.RedProperty.SecondRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.SecondRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.SecondRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);


            regValue = _chipExtend.VRedProperty.SecondRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }


        /// <summary>
        /// Parses a second register frame with the same three checks as FromBytes, but measured
        /// against DATA_LEN_SECOND_REG, and writes the four words into SecondRegValue.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            // An array of the first register's length is only accepted here if DATA_LEN happens to
            // equal DATA_LEN_SECOND_REG; the exact-length test is the only size check.
            if (data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }
            int chipTypeData = data[0];

            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());

            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;


            //红
            redRegValue = (ushort)((data[4] << 8) + data[3]);
            //绿
            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            //蓝
            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // This parser also sets Red's IsAdvancedMode from bit 0 of the VRed word, so parsing
            // the second register after the first overrides whatever flag the first frame carried.
            if ((byte)(vredRegValue & 0x01) == 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }


            // VRed's stored word keeps bit 0; bytes 9 and 10 of 0x11 and 0x00, for example, store
            // 0x0011 and turn the flag on.
            _chipExtend.RedProperty.SecondRegValue = redRegValue;
            _chipExtend.GreenProperty.SecondRegValue = greenRegValue;
            _chipExtend.BlueProperty.SecondRegValue = blueRegValue;

            _chipExtend.VRedProperty.SecondRegValue = vredRegValue;


            return true;
        }

        #endregion
        #region 第三寄存器

        /// <summary>
        /// Builds the third register frame. Here the channel words are not stored values:
        /// GetThridDataFormExtend combines ScanType with the high byte of each channel's
        /// ThreeRegValue, so changing ScanType alone changes this frame.
        /// </summary>
        public override byte[] ToBytesThirdReg()
        {
            byte[] ThirdReg = new byte[DATA_LEN_THIRD_REG];
            ThirdReg[0] = (byte)_configChipType;
            ThirdReg[1] = 0xFF;
            ThirdReg[2] = 0xFF;


            ushort regValue = 0x21F;

            // With a ScanType whose numeric value is 8 and a Red ThreeRegValue of 0x1234, the
            // helper returns 0x1207, so byte 3 is 0x07 and byte 4 is 0x12.
            regValue = GetThridDataFormExtend(_chipExtend.RedProperty);
            ThirdReg[3] = (byte)regValue;
            ThirdReg[4] = (byte)(regValue >> 8);

            regValue = GetThridDataFormExtend(_chipExtend.GreenProperty);
            ThirdReg[5] = (byte)regValue;
            ThirdReg[6] = (byte)(regValue >> 8);


            regValue = GetThridDataFormExtend(_chipExtend.BlueProperty);
            ThirdReg[7] = (byte)regValue;
            ThirdReg[8] = (byte)(regValue >> 8);


            // VRed goes through the same helper, so its low six bits also carry the scan value
            // before bit 0 is replaced by the advanced flag: a word of 0x1207 with the flag off
            // leaves byte 9 as 0x06.
            regValue = GetThridDataFormExtend(_chipExtend.VRedProperty);
            ThirdReg[9] = (byte)regValue;
            ThirdReg[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                ThirdReg[9] = (byte)((ThirdReg[9] & (0xfe)) | 1);
            }
            else
            {
                ThirdReg[9] = (byte)((ThirdReg[9] & (0xfe)));
            }

            return ThirdReg;
        }

        /// <summary>
        /// Computes the same helper-derived words as ToBytesThirdReg into a DATA_LEN_THIRD_REG-long
        /// mask with a 0xFF 0xFF header and returns true.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x21F;

            regValue = GetThridDataFormExtend(_chipExtend.RedProperty);
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = GetThridDataFormExtend(_chipExtend.GreenProperty);
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = GetThridDataFormExtend(_chipExtend.BlueProperty);
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);


            regValue = GetThridDataFormExtend(_chipExtend.VRedProperty);
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
           
            return true;
        }

        /// <summary>
        /// Parses a DATA_LEN_THIRD_REG-long frame with the usual null, length and chip-type checks,
        /// then stores the four words unchanged in ThreeRegValue and sets Red's IsAdvancedMode from
        /// bit 0 of the VRed word.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Like the first and second parsers, this one overwrites Red's advanced flag, so the
            // most recently parsed of these frames decides the flag.
            if ((byte)(vredRegValue & 0x01) == 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }
           
            // Only the high byte of these stored values reaches the next ToBytesThirdReg; the low
            // six bits are rebuilt from ScanType and bits 6 and 7 are cleared. A received Red word
            // of 0x12C5 therefore goes back out with 0x12 in byte 4 and a ScanType-derived byte 3.
            _chipExtend.RedProperty.ThreeRegValue = redRegValue;
            _chipExtend.GreenProperty.ThreeRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThreeRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.ThreeRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第四寄存器

        /// <summary>
        /// Builds the fourth register frame from each channel's FourRegValue in a
        /// DATA_LEN_SPECIAL_REG array; from this register on the frames share that length, and all
        /// but the twenty-ninth share the 0xFF 0xFF header.
        /// </summary>
        public override byte[] ToBytesFourReg()
        {
            byte[] FourReg = new byte[DATA_LEN_SPECIAL_REG];
            FourReg[0] = (byte)_configChipType;
            FourReg[1] = 0xFF;
            FourReg[2] = 0xFF;


            ushort regValue = 0x33F;


            // A Red FourRegValue of 0x1A2B puts 0x2B in byte 3 and 0x1A in byte 4.
            regValue = _chipExtend.RedProperty.FourRegValue;
            FourReg[3] = (byte)regValue;
            FourReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FourRegValue;
            FourReg[5] = (byte)regValue;
            FourReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FourRegValue;
            FourReg[7] = (byte)regValue;
            FourReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FourRegValue;
            FourReg[9] = (byte)regValue;
            FourReg[10] = (byte)(regValue >> 8);

            // The bit written here follows Red's IsAdvancedMode even though FromBytesFourReg never
            // sets that flag, so it reflects the last first, second, third or twenty-ninth frame
            // parsed, or a value set on the property directly.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                FourReg[9] = (byte)((FourReg[9] & (0xfe)) | 1);
            }
            else
            {
                FourReg[9] = (byte)((FourReg[9] & (0xfe)));
            }
           
            return FourReg;
        }

        /// <summary>
        /// Returns the same bytes ToBytesFourReg builds, 0xFF 0xFF header included, in a new array,
        /// with true as result in every case.
        /// </summary>
        public override bool GetMaskFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x33F;

            regValue = _chipExtend.RedProperty.FourRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FourRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FourRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FourRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            

            return true;
        }

        /// <summary>
        /// Parses a fourth register frame: rejects null, any length other than DATA_LEN_SPECIAL_REG
        /// and a byte 0 that is not this chip type, then stores the four little-endian words in
        /// FourRegValue.
        /// </summary>
        public override bool FromBytesFourReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            // Bit 0 of this word is stored as part of VRed's value but, unlike in the first three
            // parsers, is not copied into IsAdvancedMode.
            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FourRegValue = redRegValue;
            _chipExtend.GreenProperty.FourRegValue = greenRegValue;
            _chipExtend.BlueProperty.FourRegValue = blueRegValue;
            
            _chipExtend.VRedProperty.FourRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第五寄存器

        /// <summary>
        /// Builds the fifth register frame from FiveRegValue with the same byte layout as the
        /// fourth: chip type, 0xFF 0xFF, then Red, Green, Blue and VRed words low byte first.
        /// </summary>
        public override byte[] ToBytesFiveReg()
        {
            byte[] FiveReg = new byte[DATA_LEN_SPECIAL_REG];
            FiveReg[0] = (byte)_configChipType;
            FiveReg[1] = 0xFF;
            FiveReg[2] = 0xFF;

            ushort regValue = 0x403;

            regValue = _chipExtend.RedProperty.FiveRegValue;
            FiveReg[3] = (byte)regValue;
            FiveReg[4] = (byte)(regValue >> 8);

            // Green follows Red two bytes later: a Green FiveRegValue of 0x0C81 lands as 0x81 in
            // byte 5 and 0x0C in byte 6.
            regValue = _chipExtend.GreenProperty.FiveRegValue;
            FiveReg[5] = (byte)regValue;
            FiveReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FiveRegValue;
            FiveReg[7] = (byte)regValue;
            FiveReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FiveRegValue;
            FiveReg[9] = (byte)regValue;
            FiveReg[10] = (byte)(regValue >> 8);

            // With Red's IsAdvancedMode on, a VRed FiveRegValue of 0x06A4 is sent as 0xA5, 0x06;
            // with it off, as 0xA4, 0x06.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                FiveReg[9] = (byte)((FiveReg[9] & (0xfe)) | 1);
            }
            else
            {
                FiveReg[9] = (byte)((FiveReg[9] & (0xfe)));
            }
          
            return FiveReg;
        }
        /// <summary>
        /// Mask counterpart of ToBytesFiveReg: the same value bytes in a fresh DATA_LEN_SPECIAL_REG
        /// array handed out through data, and a result of true.
        /// </summary>
        public override bool GetMaskFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x403;

            regValue = _chipExtend.RedProperty.FiveRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FiveRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FiveRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FiveRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses into FiveRegValue after the null, length and chip-type checks; bytes 1 and 2 are
        /// not looked at, so any header value is accepted.
        /// </summary>
        public override bool FromBytesFiveReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // All four assignments happen only after every check has passed, so the fifth register
            // is either fully updated or left as it was.
            _chipExtend.RedProperty.FiveRegValue = redRegValue;
            _chipExtend.GreenProperty.FiveRegValue = greenRegValue;
            _chipExtend.BlueProperty.FiveRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.FiveRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第六寄存器

        /// <summary>
        /// Builds the sixth register frame from SixRegValue. Nothing in it depends on ScanType or
        /// the gains; it is a straight copy of the four stored words plus the advanced bit.
        /// </summary>
        public override byte[] ToBytesSixReg()
        {
            byte[] SixReg = new byte[DATA_LEN_SPECIAL_REG];
            SixReg[0] = (byte)_configChipType;
            SixReg[1] = 0xFF;
            SixReg[2] = 0xFF;

            ushort regValue = 0x50C;

            regValue = _chipExtend.RedProperty.SixRegValue;
            SixReg[3] = (byte)regValue;
            SixReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.SixRegValue;
            SixReg[5] = (byte)regValue;
            SixReg[6] = (byte)(regValue >> 8);


            // A Blue SixRegValue of 0x7F00 gives 0x00 in byte 7 and 0x7F in byte 8.
            regValue = _chipExtend.BlueProperty.SixRegValue;
            SixReg[7] = (byte)regValue;
            SixReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.SixRegValue;
            SixReg[9] = (byte)regValue;
            SixReg[10] = (byte)(regValue >> 8);

            // An even VRed low byte such as 0x34 stays 0x34 when the flag is off and becomes 0x35
            // when it is on.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                SixReg[9] = (byte)((SixReg[9] & (0xfe)) | 1);
            }
            else
            {
                SixReg[9] = (byte)((SixReg[9] & (0xfe)));
            }
            
            return SixReg;
        }
        /// <summary>
        /// Fills the sixth register mask with the same channel words ToBytesSixReg sends, under a
        /// 0xFF 0xFF header, and reports true.
        /// </summary>
        public override bool GetMaskSixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            ushort regValue = 0x50C;

            regValue = _chipExtend.RedProperty.SixRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.SixRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.SixRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.SixRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
           

            return true;
        }
        /// <summary>
        /// Parses a sixth register frame into SixRegValue once the null, exact-length and chip-type
        /// checks pass; any failure returns false with the stored values untouched.
        /// </summary>
        public override bool FromBytesSixReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            // Bytes 9 and 10 of 0x35 and 0x12 give a VRed word of 0x1235; the low bit stays in the
            // stored value while Red's IsAdvancedMode is left alone.
            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.SixRegValue = redRegValue;
            _chipExtend.GreenProperty.SixRegValue = greenRegValue;
            _chipExtend.BlueProperty.SixRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.SixRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第七寄存器

        /// <summary>
        /// Builds the seventh register frame from SevenRegValue, laid out like the fourth to sixth
        /// frames with no helper involved.
        /// </summary>
        public override byte[] ToBytesSevenReg()
        {
            byte[] SevenReg = new byte[DATA_LEN_SPECIAL_REG];
            SevenReg[0] = (byte)_configChipType;
            SevenReg[1] = 0xFF;
            SevenReg[2] = 0xFF;


            ushort regValue = 0x602;

            // Values up to 0xFFFF fit without loss: a Red SevenRegValue of 0xFFFF is sent as 0xFF,
            // 0xFF in bytes 3 and 4.
            regValue = _chipExtend.RedProperty.SevenRegValue;
            SevenReg[3] = (byte)regValue;
            SevenReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.SevenRegValue;
            SevenReg[5] = (byte)regValue;
            SevenReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.SevenRegValue;
            SevenReg[7] = (byte)regValue;
            SevenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.SevenRegValue;
            SevenReg[9] = (byte)regValue;
            SevenReg[10] = (byte)(regValue >> 8);

            // Red's flag rules bit 0 of byte 9 whatever VRed's SevenRegValue holds, so VRed 0x00FF
            // with the flag off is sent as 0xFE, 0x00.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                SevenReg[9] = (byte)((SevenReg[9] & (0xfe)) | 1);
            }
            else
            {
                SevenReg[9] = (byte)((SevenReg[9] & (0xfe)));
            }
            
            return SevenReg;
        }
        /// <summary>
        /// Returns the seventh register mask, byte for byte the same as ToBytesSevenReg, and true
        /// in every case.
        /// </summary>
        public override bool GetMaskSevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            ushort regValue = 0x602;

            regValue = _chipExtend.RedProperty.SevenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.SevenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.SevenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.SevenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
           

            return true;
        }
        /// <summary>
        /// Reads a seventh register frame into SevenRegValue; a null buffer, a length other than
        /// DATA_LEN_SPECIAL_REG or a foreign chip type returns false with nothing changed.
        /// </summary>
        public override bool FromBytesSevenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // A frame parsed here and rebuilt by ToBytesSevenReg comes back with bytes 3 to 10
            // unchanged except bit 0 of byte 9, which then follows Red's IsAdvancedMode instead of
            // the received bit.
            _chipExtend.RedProperty.SevenRegValue = redRegValue;
            _chipExtend.GreenProperty.SevenRegValue = greenRegValue;
            _chipExtend.BlueProperty.SevenRegValue = blueRegValue;
         
            _chipExtend.VRedProperty.SevenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第八寄存器

        /// <summary>
        /// Builds the eighth register frame from EightRegValue in a DATA_LEN_SPECIAL_REG array:
        /// chip type, 0xFF 0xFF header, then the four channel words low byte first.
        /// </summary>
        public override byte[] ToBytesEightReg()
        {
            byte[] EightReg = new byte[DATA_LEN_SPECIAL_REG];
            EightReg[0] = (byte)_configChipType;
            EightReg[1] = 0xFF;
            EightReg[2] = 0xFF;


            ushort regValue = 0x720;


            regValue = _chipExtend.RedProperty.EightRegValue;
            EightReg[3] = (byte)regValue;
            EightReg[4] = (byte)(regValue >> 8);

            // A Green value of 0 leaves bytes 5 and 6 at 0x00, the same as a freshly allocated
            // array, so zero needs no special handling.
            regValue = _chipExtend.GreenProperty.EightRegValue;
            EightReg[5] = (byte)regValue;
            EightReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.EightRegValue;
            EightReg[7] = (byte)regValue;
            EightReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.EightRegValue;
            EightReg[9] = (byte)regValue;
            EightReg[10] = (byte)(regValue >> 8);

            // The test reads RedProperty only; the IsAdvancedMode values of Green, Blue and VRed
            // play no part in this bit.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                EightReg[9] = (byte)((EightReg[9] & (0xfe)) | 1);
            }
            else
            {
                EightReg[9] = (byte)((EightReg[9] & (0xfe)));
            }
            
            return EightReg;
        }
        /// <summary>
        /// Builds the eighth register mask exactly like ToBytesEightReg, returns it through data
        /// and reports true.
        /// </summary>
        public override bool GetMaskEightReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x720;


            regValue = _chipExtend.RedProperty.EightRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.EightRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.EightRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.EightRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses an eighth register frame into EightRegValue after the null, length and chip-type
        /// checks, each of which returns false before any write.
        /// </summary>
        public override bool FromBytesEightReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            // Bytes 9 and 10 of 0x21 and 0x05 give a VRed EightRegValue of 0x0521.
            vredRegValue = (ushort)((data[10] << 8) + data[9]);
            _chipExtend.RedProperty.EightRegValue = redRegValue;
            _chipExtend.GreenProperty.EightRegValue = greenRegValue;
            _chipExtend.BlueProperty.EightRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.EightRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第九寄存器

        /// <summary>
        /// Builds the ninth register frame from NineRegValue, laid out exactly like the eighth.
        /// </summary>
        public override byte[] ToBytesNineReg()
        {
            byte[] NineReg = new byte[DATA_LEN_SPECIAL_REG];
            NineReg[0] = (byte)_configChipType;
            NineReg[1] = 0xFF;
            NineReg[2] = 0xFF;

            ushort regValue = 0x820;


            regValue = _chipExtend.RedProperty.NineRegValue;
            NineReg[3] = (byte)regValue;
            NineReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.NineRegValue;
            NineReg[5] = (byte)regValue;
            NineReg[6] = (byte)(regValue >> 8);


            // A Blue NineRegValue of 0x0100 splits into 0x00 in byte 7 and 0x01 in byte 8, so a
            // value of 256 needs both bytes.
            regValue = _chipExtend.BlueProperty.NineRegValue;
            NineReg[7] = (byte)regValue;
            NineReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.NineRegValue;
            NineReg[9] = (byte)regValue;
            NineReg[10] = (byte)(regValue >> 8);

            // When the flag is on, an odd VRed low byte such as 0x21 is left as 0x21; when it is
            // off it becomes 0x20.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                NineReg[9] = (byte)((NineReg[9] & (0xfe)) | 1);
            }
            else
            {
                NineReg[9] = (byte)((NineReg[9] & (0xfe)));
            }
            
            return NineReg;
        }
        /// <summary>
        /// Builds the ninth register mask with the same channel words as ToBytesNineReg and a 0xFF
        /// 0xFF header; the result is true.
        /// </summary>
        public override bool GetMaskNineReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x820;


            regValue = _chipExtend.RedProperty.NineRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.NineRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.NineRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.NineRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a ninth register frame; NineRegValue of all four channels is replaced together or
        /// not at all.
        /// </summary>
        public override bool FromBytesNineReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);
           
            // Red's word comes from bytes 3 and 4, Green's from 5 and 6, Blue's from 7 and 8 and
            // VRed's from 9 and 10, the same slots ToBytesNineReg writes.
            _chipExtend.RedProperty.NineRegValue = redRegValue;
            _chipExtend.GreenProperty.NineRegValue = greenRegValue;
            _chipExtend.BlueProperty.NineRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.NineRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第十寄存器

        /// <summary>
        /// Builds the tenth register frame from TenRegValue; the channel order in the frame is Red,
        /// Green, Blue, VRed, matching the ColorType codes 0 to 3.
        /// </summary>
        public override byte[] ToBytesTenReg()
        {
            byte[] TenReg = new byte[DATA_LEN_SPECIAL_REG];
            TenReg[0] = (byte)_configChipType;
            TenReg[1] = 0xFF;
            TenReg[2] = 0xFF;


            ushort regValue = 0x908;


            // A Red TenRegValue of 0x3C5A is sent as 0x5A in byte 3 and 0x3C in byte 4.
            regValue = _chipExtend.RedProperty.TenRegValue;
            TenReg[3] = (byte)regValue;
            TenReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TenRegValue;
            TenReg[5] = (byte)regValue;
            TenReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TenRegValue;
            TenReg[7] = (byte)regValue;
            TenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TenRegValue;
            TenReg[9] = (byte)regValue;
            TenReg[10] = (byte)(regValue >> 8);

            // VRed 0x0202 with Red's flag on leaves as 0x03, 0x02; with it off, as 0x02, 0x02.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                TenReg[9] = (byte)((TenReg[9] & (0xfe)) | 1);
            }
            else
            {
                TenReg[9] = (byte)((TenReg[9] & (0xfe)));
            }
            
            return TenReg;
        }
        /// <summary>
        /// Builds the tenth register mask with the same bytes as ToBytesTenReg. A new array is
        /// allocated on each call, so a caller changing it does not affect the channel values.
        /// </summary>
        public override bool GetMaskTenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x908;


            regValue = _chipExtend.RedProperty.TenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
           
            return true;
        }
        /// <summary>
        /// Parses a tenth register frame into TenRegValue. The chip check compares against
        /// _configChipType, so it only passes once SetConfigChipType or another path has set that
        /// field to the chip named in byte 0.
        /// </summary>
        public override bool FromBytesTenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            // Bytes 9 and 10 of 0xFF and 0xFF give 0xFFFF, the largest value the ushort can hold,
            // so no received pair can overflow it.
            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.TenRegValue = redRegValue;
            _chipExtend.GreenProperty.TenRegValue = greenRegValue;
            _chipExtend.BlueProperty.TenRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.TenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第十一寄存器

        /// <summary>
        /// Builds the eleventh register frame from ElevenRegValue using the common layout and the
        /// common advanced-bit step.
        /// </summary>
        public override byte[] ToBytesElevenReg()
        {
            byte[] ElevenReg = new byte[DATA_LEN_SPECIAL_REG];
            ElevenReg[0] = (byte)_configChipType;
            ElevenReg[1] = 0xFF;
            ElevenReg[2] = 0xFF;


            ushort regValue = 0xa08;


            regValue = _chipExtend.RedProperty.ElevenRegValue;
            ElevenReg[3] = (byte)regValue;
            ElevenReg[4] = (byte)(regValue >> 8);

            // A Green ElevenRegValue of 0x8001 puts 0x01 in byte 5 and 0x80 in byte 6; the top bit
            // survives because the value being shifted is unsigned.
            regValue = _chipExtend.GreenProperty.ElevenRegValue;
            ElevenReg[5] = (byte)regValue;
            ElevenReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ElevenRegValue;
            ElevenReg[7] = (byte)regValue;
            ElevenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ElevenRegValue;
            ElevenReg[9] = (byte)regValue;
            ElevenReg[10] = (byte)(regValue >> 8);

            // The VRed low byte is masked with 0xFE before the flag is ORed in, so an already-set
            // bit 0 is cleared when the flag is off.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                ElevenReg[9] = (byte)((ElevenReg[9] & (0xfe)) | 1);
            }
            else
            {
                ElevenReg[9] = (byte)((ElevenReg[9] & (0xfe)));
            }
            
            return ElevenReg;
        }
        /// <summary>
        /// Builds the eleventh register mask with the same content as ToBytesElevenReg and returns
        /// true.
        /// </summary>
        public override bool GetMaskElevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0xa08;


            regValue = _chipExtend.RedProperty.ElevenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ElevenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ElevenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ElevenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Reads an eleventh register frame into ElevenRegValue, refusing null, wrong-length and
        /// wrong-chip input with false.
        /// </summary>
        public override bool FromBytesElevenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);
           
            // Nothing here updates IsAdvancedMode, so parsing this register cannot change the bit
            // that the next ToBytes call puts into byte 9.
            _chipExtend.RedProperty.ElevenRegValue = redRegValue;
            _chipExtend.GreenProperty.ElevenRegValue = greenRegValue;
            _chipExtend.BlueProperty.ElevenRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.ElevenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第十二寄存器

        /// <summary>
        /// Builds the twelfth register frame from TwelveRegValue; each channel's stored word is
        /// sent as is.
        /// </summary>
        public override byte[] ToBytesTwelveReg()
        {
            byte[] TwelveReg = new byte[DATA_LEN_SPECIAL_REG];
            TwelveReg[0] = (byte)_configChipType;
            TwelveReg[1] = 0xFF;
            TwelveReg[2] = 0xFF;


            ushort regValue = 0xb80;

            // A decimal 1234 (0x04D2) in Red is sent as 0xD2 in byte 3 and 0x04 in byte 4.
            regValue = _chipExtend.RedProperty.TwelveRegValue;
            TwelveReg[3] = (byte)regValue;
            TwelveReg[4] = (byte)(regValue >> 8);
            regValue = 0xb00;

            regValue = _chipExtend.GreenProperty.TwelveRegValue;
            TwelveReg[5] = (byte)regValue;
            TwelveReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwelveRegValue;
            TwelveReg[7] = (byte)regValue;
            TwelveReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwelveRegValue;
            TwelveReg[9] = (byte)regValue;
            TwelveReg[10] = (byte)(regValue >> 8);

            // VRed 0x117F with the flag off is sent as 0x7E, 0x11.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                TwelveReg[9] = (byte)((TwelveReg[9] & (0xfe)) | 1);
            }
            else
            {
                TwelveReg[9] = (byte)((TwelveReg[9] & (0xfe)));
            }
            
            return TwelveReg;
        }
        /// <summary>
        /// Builds the twelfth register mask with the same value bytes as ToBytesTwelveReg; true is
        /// returned.
        /// </summary>
        public override bool GetMaskTwelveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0xb80;

            regValue = _chipExtend.RedProperty.TwelveRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);
            regValue = 0xb00;

            regValue = _chipExtend.GreenProperty.TwelveRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwelveRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwelveRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a twelfth register frame into TwelveRegValue once byte 0 names this chip type and
        /// the length is exactly DATA_LEN_SPECIAL_REG.
        /// </summary>
        public override bool FromBytesTwelveReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // The four words are written in channel order; a failing check has already returned,
            // so a partial update cannot happen.
            _chipExtend.RedProperty.TwelveRegValue = redRegValue;
            _chipExtend.GreenProperty.TwelveRegValue = greenRegValue;
            _chipExtend.BlueProperty.TwelveRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.TwelveRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第十三寄存器

        /// <summary>
        /// Builds the thirteenth register frame from ThirteenRegValue, in the standard layout.
        /// </summary>
        public override byte[] ToBytesThirteenReg()
        {
            byte[] ThirteenReg = new byte[DATA_LEN_SPECIAL_REG];
            ThirteenReg[0] = (byte)_configChipType;
            ThirteenReg[1] = 0xFF;
            ThirteenReg[2] = 0xFF;


            ushort regValue = 0xC01;
            regValue = _chipExtend.RedProperty.ThirteenRegValue;
            ThirteenReg[3] = (byte)regValue;
            ThirteenReg[4] = (byte)(regValue >> 8);

            regValue = 0xc20;
            // A Green ThirteenRegValue of 0x00C8 (200) is sent as 0xC8, 0x00.
            regValue = _chipExtend.GreenProperty.ThirteenRegValue;
            ThirteenReg[5] = (byte)regValue;
            ThirteenReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirteenRegValue;
            ThirteenReg[7] = (byte)regValue;
            ThirteenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirteenRegValue;
            ThirteenReg[9] = (byte)regValue;
            ThirteenReg[10] = (byte)(regValue >> 8);

            // VRed 0x0001 with the flag off is sent as 0x00, 0x00: its only set bit is the one the
            // flag controls.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                ThirteenReg[9] = (byte)((ThirteenReg[9] & (0xfe)) | 1);
            }
            else
            {
                ThirteenReg[9] = (byte)((ThirteenReg[9] & (0xfe)));
            }
            
            return ThirteenReg;
        }
        /// <summary>
        /// Builds the thirteenth register mask the same way as ToBytesThirteenReg; the result is
        /// true in every case.
        /// </summary>
        public override bool GetMaskThirteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0xC01;
            regValue = _chipExtend.RedProperty.ThirteenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = 0xc20;
            regValue = _chipExtend.GreenProperty.ThirteenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirteenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirteenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a thirteenth register frame into ThirteenRegValue after the three standard
        /// checks.
        /// </summary>
        public override bool FromBytesThirteenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            // VRed's word is kept with bit 0 as received; if that bit disagrees with Red's
            // IsAdvancedMode, the next ToBytesThirteenReg sends the flag's value instead.
            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirteenRegValue = redRegValue;
            _chipExtend.GreenProperty.ThirteenRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThirteenRegValue = blueRegValue;
          
            _chipExtend.VRedProperty.ThirteenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第十四寄存器

        /// <summary>
        /// Builds the fourteenth register frame from ForteenRegValue, same layout as the frames
        /// around it.
        /// </summary>
        public override byte[] ToBytesForteenReg()
        {
            byte[] ForteenReg = new byte[DATA_LEN_SPECIAL_REG];
            ForteenReg[0] = (byte)_configChipType;
            ForteenReg[1] = 0xFF;
            ForteenReg[2] = 0xFF;


            ushort regValue = 0xD01;


            regValue = _chipExtend.RedProperty.ForteenRegValue;
            ForteenReg[3] = (byte)regValue;
            ForteenReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ForteenRegValue;
            ForteenReg[5] = (byte)regValue;
            ForteenReg[6] = (byte)(regValue >> 8);


            // A Blue ForteenRegValue of 0xABCD is sent as 0xCD in byte 7 and 0xAB in byte 8.
            regValue = _chipExtend.BlueProperty.ForteenRegValue;
            ForteenReg[7] = (byte)regValue;
            ForteenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ForteenRegValue;
            ForteenReg[9] = (byte)regValue;
            ForteenReg[10] = (byte)(regValue >> 8);

            // Byte 10 is untouched by this step; only bit 0 of byte 9 can change.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                ForteenReg[9] = (byte)((ForteenReg[9] & (0xfe)) | 1);
            }
            else
            {
                ForteenReg[9] = (byte)((ForteenReg[9] & (0xfe)));
            }
            
            return ForteenReg;
        }
        /// <summary>
        /// Builds the fourteenth register mask from ForteenRegValue with the same bytes as the data
        /// frame and returns true.
        /// </summary>
        public override bool GetMaskForteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0xD01;


            regValue = _chipExtend.RedProperty.ForteenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ForteenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ForteenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ForteenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a fourteenth register frame into ForteenRegValue after checking null,
        /// DATA_LEN_SPECIAL_REG length and chip type.
        /// </summary>
        public override bool FromBytesForteenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            // A ten- or twelve-byte buffer has already been refused by the length check, so
            // reading indexes 3 to 10 here cannot run past the array.
            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ForteenRegValue = redRegValue;
            _chipExtend.GreenProperty.ForteenRegValue = greenRegValue;
            _chipExtend.BlueProperty.ForteenRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.ForteenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第十五寄存器

        /// <summary>
        /// Builds the fifteenth register frame from FifteenRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesFifteenReg()
        {
            byte[] FifteenReg = new byte[DATA_LEN_SPECIAL_REG];
            FifteenReg[0] = (byte)_configChipType;
            FifteenReg[1] = 0xFF;
            FifteenReg[2] = 0xFF;

            ushort regValue = 0xe04;


            // A Red FifteenRegValue of 0x00E4 gives 0xE4 in byte 3 and 0x00 in byte 4.
            regValue = _chipExtend.RedProperty.FifteenRegValue;
            FifteenReg[3] = (byte)regValue;
            FifteenReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FifteenRegValue;
            FifteenReg[5] = (byte)regValue;
            FifteenReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FifteenRegValue;
            FifteenReg[7] = (byte)regValue;
            FifteenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FifteenRegValue;
            FifteenReg[9] = (byte)regValue;
            FifteenReg[10] = (byte)(regValue >> 8);

            // With the flag on, VRed 0x2210 leaves as 0x11, 0x22.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                FifteenReg[9] = (byte)((FifteenReg[9] & (0xfe)) | 1);
            }
            else
            {
                FifteenReg[9] = (byte)((FifteenReg[9] & (0xfe)));
            }
            
            return FifteenReg;
        }
        /// <summary>
        /// Builds the fifteenth register mask; its value bytes match ToBytesFifteenReg and the
        /// result is true.
        /// </summary>
        public override bool GetMaskFifteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0xe04;


            regValue = _chipExtend.RedProperty.FifteenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FifteenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FifteenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FifteenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a fifteenth register frame into FifteenRegValue, returning false without changes
        /// on null, wrong length or another chip type.
        /// </summary>
        public override bool FromBytesFifteenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 3 to 10 of 0x01 0x02 0x03 0x04 0x05 0x06 0x07 0x08 store Red 0x0201, Green
            // 0x0403, Blue 0x0605 and VRed 0x0807.
            _chipExtend.RedProperty.FifteenRegValue = redRegValue;
            _chipExtend.GreenProperty.FifteenRegValue = greenRegValue;
            _chipExtend.BlueProperty.FifteenRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.FifteenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第十六寄存器

        /// <summary>
        /// Builds the sixteenth register frame from SixteenRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesSixteenReg()
        {
            byte[] SixteenReg = new byte[DATA_LEN_SPECIAL_REG];
            SixteenReg[0] = (byte)_configChipType;
            SixteenReg[1] = 0xFF;
            SixteenReg[2] = 0xFF;

            ushort regValue = 0xF01;


            regValue = _chipExtend.RedProperty.SixteenRegValue;
            SixteenReg[3] = (byte)regValue;
            SixteenReg[4] = (byte)(regValue >> 8);

            // A Green SixteenRegValue of 0x7FFF splits as 0xFF in byte 5 and 0x7F in byte 6.
            regValue = _chipExtend.GreenProperty.SixteenRegValue;
            SixteenReg[5] = (byte)regValue;
            SixteenReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.SixteenRegValue;
            SixteenReg[7] = (byte)regValue;
            SixteenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.SixteenRegValue;
            SixteenReg[9] = (byte)regValue;
            SixteenReg[10] = (byte)(regValue >> 8);

            // The mask method repeats this overwrite, so data frame and mask agree on byte 9.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                SixteenReg[9] = (byte)((SixteenReg[9] & (0xfe)) | 1);
            }
            else
            {
                SixteenReg[9] = (byte)((SixteenReg[9] & (0xfe)));
            }
            
            return SixteenReg;
        }
        /// <summary>
        /// Builds the sixteenth register mask, identical to ToBytesSixteenReg's output, and returns
        /// true.
        /// </summary>
        public override bool GetMaskSixteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0xF01;


            regValue = _chipExtend.RedProperty.SixteenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.SixteenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.SixteenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.SixteenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
           
            return true;
        }
        /// <summary>
        /// Parses a sixteenth register frame into SixteenRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesSixteenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // No value ranges are checked: any 16-bit word is accepted for any channel.
            _chipExtend.RedProperty.SixteenRegValue = redRegValue;
            _chipExtend.GreenProperty.SixteenRegValue = greenRegValue;
            _chipExtend.BlueProperty.SixteenRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.SixteenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第十七寄存器

        /// <summary>
        /// Builds the seventeenth register frame from SeveteenRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesSeveteenReg()
        {
            byte[] SeveteenReg = new byte[DATA_LEN_SPECIAL_REG];
            SeveteenReg[0] = (byte)_configChipType;
            SeveteenReg[1] = 0xFF;
            SeveteenReg[2] = 0xFF;

            ushort regValue = 0x1042;

            regValue = _chipExtend.RedProperty.SeveteenRegValue;
            SeveteenReg[3] = (byte)regValue;
            SeveteenReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.SeveteenRegValue;
            SeveteenReg[5] = (byte)regValue;
            SeveteenReg[6] = (byte)(regValue >> 8);


            // A Blue SeveteenRegValue of 0x1000 is sent as 0x00 in byte 7 and 0x10 in byte 8.
            regValue = _chipExtend.BlueProperty.SeveteenRegValue;
            SeveteenReg[7] = (byte)regValue;
            SeveteenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.SeveteenRegValue;
            SeveteenReg[9] = (byte)regValue;
            SeveteenReg[10] = (byte)(regValue >> 8);

            // VRed 0x42C3 with the flag off leaves as 0xC2, 0x42.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                SeveteenReg[9] = (byte)((SeveteenReg[9] & (0xfe)) | 1);
            }
            else
            {
                SeveteenReg[9] = (byte)((SeveteenReg[9] & (0xfe)));
            }
            
            return SeveteenReg;
        }
        /// <summary>
        /// Builds the seventeenth register mask with the same bytes as ToBytesSeveteenReg; the
        /// result is true.
        /// </summary>
        public override bool GetMaskSeveteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x1042;

            regValue = _chipExtend.RedProperty.SeveteenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.SeveteenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.SeveteenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.SeveteenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a seventeenth register frame into SeveteenRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesSeveteenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);
         

            // A frame whose byte 0 names a different defined chip type stops before these lines,
            // so values stored here always come from frames of this chip type.
            _chipExtend.RedProperty.SeveteenRegValue = redRegValue;
            _chipExtend.GreenProperty.SeveteenRegValue = greenRegValue;
            _chipExtend.BlueProperty.SeveteenRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.SeveteenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第十八寄存器

        /// <summary>
        /// Builds the eighteenth register frame from EighteenRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesEighteenReg()
        {
            byte[] EightReg = new byte[DATA_LEN_SPECIAL_REG];
            EightReg[0] = (byte)_configChipType;
            EightReg[1] = 0xFF;
            EightReg[2] = 0xFF;

            ushort regValue = 0x1121;


            // A Red EighteenRegValue of 0x2100 gives 0x00 in byte 3 and 0x21 in byte 4.
            regValue = _chipExtend.RedProperty.EighteenRegValue;
            EightReg[3] = (byte)regValue;
            EightReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.EighteenRegValue;
            EightReg[5] = (byte)regValue;
            EightReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.EighteenRegValue;
            EightReg[7] = (byte)regValue;
            EightReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.EighteenRegValue;
            EightReg[9] = (byte)regValue;
            EightReg[10] = (byte)(regValue >> 8);

            // VRed 0x00FE with the flag on leaves as 0xFF, 0x00.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                EightReg[9] = (byte)((EightReg[9] & (0xfe)) | 1);
            }
            else
            {
                EightReg[9] = (byte)((EightReg[9] & (0xfe)));
            }
            
            return EightReg;
        }
        /// <summary>
        /// Builds the eighteenth register mask from EighteenRegValue exactly as the data frame,
        /// returning true.
        /// </summary>
        public override bool GetMaskEighteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x1121;


            regValue = _chipExtend.RedProperty.EighteenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.EighteenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.EighteenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.EighteenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses an eighteenth register frame into EighteenRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesEighteenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);
            

            // Header bytes 1 and 2 are ignored, so a frame with 0xFF 0xFF or 0xFE 0x03 in them
            // parses the same way.
            _chipExtend.RedProperty.EighteenRegValue = redRegValue;
            _chipExtend.GreenProperty.EighteenRegValue = greenRegValue;
            _chipExtend.BlueProperty.EighteenRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.EighteenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第十九寄存器

        /// <summary>
        /// Builds the nineteenth register frame from NineteenRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesNineteenReg()
        {
            byte[] NineReg = new byte[DATA_LEN_SPECIAL_REG];
            NineReg[0] = (byte)_configChipType;
            NineReg[1] = 0xFF;
            NineReg[2] = 0xFF;

            ushort regValue = 0x1201;


            regValue = _chipExtend.RedProperty.NineteenRegValue;
            NineReg[3] = (byte)regValue;
            NineReg[4] = (byte)(regValue >> 8);

            // A Green NineteenRegValue of 0x0302 puts 0x02 in byte 5 and 0x03 in byte 6.
            regValue = _chipExtend.GreenProperty.NineteenRegValue;
            NineReg[5] = (byte)regValue;
            NineReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.NineteenRegValue;
            NineReg[7] = (byte)regValue;
            NineReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.NineteenRegValue;
            NineReg[9] = (byte)regValue;
            NineReg[10] = (byte)(regValue >> 8);

            // VRed 0x5501 with the flag off is sent as 0x00, 0x55.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                NineReg[9] = (byte)((NineReg[9] & (0xfe)) | 1);
            }
            else
            {
                NineReg[9] = (byte)((NineReg[9] & (0xfe)));
            }
            
            return NineReg;
        }
        /// <summary>
        /// Builds the nineteenth register mask with the same value bytes as ToBytesNineteenReg;
        /// returns true.
        /// </summary>
        public override bool GetMaskNineteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x1201;


            regValue = _chipExtend.RedProperty.NineteenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.NineteenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.NineteenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.NineteenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a nineteenth register frame into NineteenRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesNineteenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;
            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

         

            // Stored values are not masked, so every bit received in bytes 3 to 10 is kept, VRed's
            // bit 0 included.
            _chipExtend.RedProperty.NineteenRegValue = redRegValue;
            _chipExtend.GreenProperty.NineteenRegValue = greenRegValue;
            _chipExtend.BlueProperty.NineteenRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.NineteenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第二十寄存器

        /// <summary>
        /// Builds the twentieth register frame from TwentyRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesTwentyReg()
        {
            byte[] TenReg = new byte[DATA_LEN_SPECIAL_REG];
            TenReg[0] = (byte)_configChipType;
            TenReg[1] = 0xFF;
            TenReg[2] = 0xFF;

            ushort regValue = 0x1308;


            regValue = _chipExtend.RedProperty.TwentyRegValue;
            TenReg[3] = (byte)regValue;
            TenReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyRegValue;
            TenReg[5] = (byte)regValue;
            TenReg[6] = (byte)(regValue >> 8);


            // A Blue TwentyRegValue of 0x0020 is sent as 0x20, 0x00.
            regValue = _chipExtend.BlueProperty.TwentyRegValue;
            TenReg[7] = (byte)regValue;
            TenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyRegValue;
            TenReg[9] = (byte)regValue;
            TenReg[10] = (byte)(regValue >> 8);

            // VRed 0x0A0A with the flag on leaves as 0x0B, 0x0A.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                TenReg[9] = (byte)((TenReg[9] & (0xfe)) | 1);
            }
            else
            {
                TenReg[9] = (byte)((TenReg[9] & (0xfe)));
            }
            
            return TenReg;
        }
        /// <summary>
        /// Builds the twentieth register mask the same way as the data frame and returns true.
        /// </summary>
        public override bool GetMaskTwentyReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x1308;


            regValue = _chipExtend.RedProperty.TwentyRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a twentieth register frame into TwentyRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesTwentyReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 5 and 6 of 0x10 and 0x27 give a Green TwentyRegValue of 0x2710, which is
            // 10000.
            _chipExtend.RedProperty.TwentyRegValue = redRegValue;
            _chipExtend.GreenProperty.TwentyRegValue = greenRegValue;
            _chipExtend.BlueProperty.TwentyRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.TwentyRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第二十一寄存器

        /// <summary>
        /// Builds the twenty-first register frame from TwentyOneRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesTwentyOneReg()
        {
            byte[] SeveteenReg = new byte[DATA_LEN_SPECIAL_REG];
            SeveteenReg[0] = (byte)_configChipType;
            SeveteenReg[1] = 0xFF;
            SeveteenReg[2] = 0xFF;


            ushort regValue = 0x1400;

            // A Red TwentyOneRegValue of 0x0014 (20) is sent as 0x14, 0x00.
            regValue = _chipExtend.RedProperty.TwentyOneRegValue;
            SeveteenReg[3] = (byte)regValue;
            SeveteenReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyOneRegValue;
            SeveteenReg[5] = (byte)regValue;
            SeveteenReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyOneRegValue;
            SeveteenReg[7] = (byte)regValue;
            SeveteenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyOneRegValue;
            SeveteenReg[9] = (byte)regValue;
            SeveteenReg[10] = (byte)(regValue >> 8);

            // VRed 0xC001 with the flag off is sent as 0x00, 0xC0.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                SeveteenReg[9] = (byte)((SeveteenReg[9] & (0xfe)) | 1);
            }
            else
            {
                SeveteenReg[9] = (byte)((SeveteenReg[9] & (0xfe)));
            }
            
            return SeveteenReg;
        }
        /// <summary>
        /// Builds the twenty-first register mask with the same bytes as ToBytesTwentyOneReg;
        /// returns true.
        /// </summary>
        public override bool GetMaskTwentyOneReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;


            ushort regValue = 0x1400;

            regValue = _chipExtend.RedProperty.TwentyOneRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyOneRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyOneRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyOneRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a twenty-first register frame into TwentyOneRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesTwentyOneReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // No gain or scan-type conversion applies here; the words are stored exactly as
            // decoded.
            _chipExtend.RedProperty.TwentyOneRegValue = redRegValue;
            _chipExtend.GreenProperty.TwentyOneRegValue = greenRegValue;
            _chipExtend.BlueProperty.TwentyOneRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.TwentyOneRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第二十二寄存器

        /// <summary>
        /// Builds the twenty-second register frame from TwentyTwoRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesTwentyTwoReg()
        {
            byte[] EightReg = new byte[DATA_LEN_SPECIAL_REG];
            EightReg[0] = (byte)_configChipType;
            EightReg[1] = 0xFF;
            EightReg[2] = 0xFF;

            ushort regValue = 0x1500;


            regValue = _chipExtend.RedProperty.TwentyTwoRegValue;
            EightReg[3] = (byte)regValue;
            EightReg[4] = (byte)(regValue >> 8);

            // A Green TwentyTwoRegValue of 0x0A00 gives 0x00 in byte 5 and 0x0A in byte 6.
            regValue = _chipExtend.GreenProperty.TwentyTwoRegValue;
            EightReg[5] = (byte)regValue;
            EightReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyTwoRegValue;
            EightReg[7] = (byte)regValue;
            EightReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyTwoRegValue;
            EightReg[9] = (byte)regValue;
            EightReg[10] = (byte)(regValue >> 8);

            // VRed 0x3333 with the flag on stays 0x33, 0x33, because bit 0 was already set.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                EightReg[9] = (byte)((EightReg[9] & (0xfe)) | 1);
            }
            else
            {
                EightReg[9] = (byte)((EightReg[9] & (0xfe)));
            }
            
            return EightReg;
        }
        /// <summary>
        /// Builds the twenty-second register mask with the same bytes as the data frame; returns
        /// true.
        /// </summary>
        public override bool GetMaskTwentyTwoReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x1500;


            regValue = _chipExtend.RedProperty.TwentyTwoRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyTwoRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyTwoRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyTwoRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a twenty-second register frame into TwentyTwoRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesTwentyTwoReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 7 and 8 of 0x00 and 0x80 give a Blue TwentyTwoRegValue of 0x8000.
            _chipExtend.RedProperty.TwentyTwoRegValue = redRegValue;
            _chipExtend.GreenProperty.TwentyTwoRegValue = greenRegValue;
            _chipExtend.BlueProperty.TwentyTwoRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.TwentyTwoRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第二十三寄存器

        /// <summary>
        /// Builds the twenty-third register frame from TwentyThreeRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesTwentyThreeReg()
        {
            byte[] SeveteenReg = new byte[DATA_LEN_SPECIAL_REG];
            SeveteenReg[0] = (byte)_configChipType;
            SeveteenReg[1] = 0xFF;
            SeveteenReg[2] = 0xFF;

            ushort regValue = 0x1600;

            // A Red TwentyThreeRegValue of 0x0601 is sent as 0x01, 0x06.
            regValue = _chipExtend.RedProperty.TwentyThreeRegValue;
            SeveteenReg[3] = (byte)regValue;
            SeveteenReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyThreeRegValue;
            SeveteenReg[5] = (byte)regValue;
            SeveteenReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyThreeRegValue;
            SeveteenReg[7] = (byte)regValue;
            SeveteenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyThreeRegValue;
            SeveteenReg[9] = (byte)regValue;
            SeveteenReg[10] = (byte)(regValue >> 8);

            // VRed 0x0044 with the flag off is sent unchanged as 0x44, 0x00, because bit 0 was
            // already clear.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                SeveteenReg[9] = (byte)((SeveteenReg[9] & (0xfe)) | 1);
            }
            else
            {
                SeveteenReg[9] = (byte)((SeveteenReg[9] & (0xfe)));
            }
            
            return SeveteenReg;
        }
        /// <summary>
        /// Builds the twenty-third register mask with the same bytes as ToBytesTwentyThreeReg;
        /// returns true.
        /// </summary>
        public override bool GetMaskTwentyThreeReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x1600;

            regValue = _chipExtend.RedProperty.TwentyThreeRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyThreeRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyThreeRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyThreeRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }

            return true;
        }
        /// <summary>
        /// Parses a twenty-third register frame into TwentyThreeRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesTwentyThreeReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // An unknown or foreign chip type returns false before this point, so the
            // TwentyThreeRegValue values already stored survive bad input.
            _chipExtend.RedProperty.TwentyThreeRegValue = redRegValue;
            _chipExtend.GreenProperty.TwentyThreeRegValue = greenRegValue;
            _chipExtend.BlueProperty.TwentyThreeRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.TwentyThreeRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第二十四寄存器

        /// <summary>
        /// Builds the twenty-fourth register frame from TwentyFourRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesTwentyFourReg()
        {
            byte[] TenReg = new byte[DATA_LEN_SPECIAL_REG];
            TenReg[0] = (byte)_configChipType;
            TenReg[1] = 0xFF;
            TenReg[2] = 0xFF;

            ushort regValue = 0x17F0;


            regValue = _chipExtend.RedProperty.TwentyFourRegValue;
            TenReg[3] = (byte)regValue;
            TenReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyFourRegValue;
            TenReg[5] = (byte)regValue;
            TenReg[6] = (byte)(regValue >> 8);


            // A Blue TwentyFourRegValue of 0x00F0 is sent as 0xF0, 0x00.
            regValue = _chipExtend.BlueProperty.TwentyFourRegValue;
            TenReg[7] = (byte)regValue;
            TenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyFourRegValue;
            TenReg[9] = (byte)regValue;
            TenReg[10] = (byte)(regValue >> 8);

            // VRed 0x2EF1 with the flag off leaves as 0xF0, 0x2E.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                TenReg[9] = (byte)((TenReg[9] & (0xfe)) | 1);
            }
            else
            {
                TenReg[9] = (byte)((TenReg[9] & (0xfe)));
            }
            
            return TenReg;
        }
        /// <summary>
        /// Builds the twenty-fourth register mask with the same bytes as the data frame; returns
        /// true.
        /// </summary>
        public override bool GetMaskTwentyFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x17F0;


            regValue = _chipExtend.RedProperty.TwentyFourRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyFourRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyFourRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyFourRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }

            return true;
        }
        /// <summary>
        /// Parses a twenty-fourth register frame into TwentyFourRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesTwentyFourReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 3 and 4 of 0xF0 and 0x00 give a Red TwentyFourRegValue of 0x00F0.
            _chipExtend.RedProperty.TwentyFourRegValue = redRegValue;
            _chipExtend.GreenProperty.TwentyFourRegValue = greenRegValue;
            _chipExtend.BlueProperty.TwentyFourRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.TwentyFourRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第二十五寄存器

        /// <summary>
        /// Builds the twenty-fifth register frame from TwentyFiveRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesTwentyFiveReg()
        {
            byte[] SeveteenReg = new byte[DATA_LEN_SPECIAL_REG];
            SeveteenReg[0] = (byte)_configChipType;
            SeveteenReg[1] = 0xFF;
            SeveteenReg[2] = 0xFF;

            ushort regValue = 0x181F;

            regValue = _chipExtend.RedProperty.TwentyFiveRegValue;
            SeveteenReg[3] = (byte)regValue;
            SeveteenReg[4] = (byte)(regValue >> 8);

            // A Green TwentyFiveRegValue of 0x001F is sent as 0x1F, 0x00.
            regValue = _chipExtend.GreenProperty.TwentyFiveRegValue;
            SeveteenReg[5] = (byte)regValue;
            SeveteenReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyFiveRegValue;
            SeveteenReg[7] = (byte)regValue;
            SeveteenReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyFiveRegValue;
            SeveteenReg[9] = (byte)regValue;
            SeveteenReg[10] = (byte)(regValue >> 8);

            // VRed 0x0018 with the flag on leaves as 0x19, 0x00.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                SeveteenReg[9] = (byte)((SeveteenReg[9] & (0xfe)) | 1);
            }
            else
            {
                SeveteenReg[9] = (byte)((SeveteenReg[9] & (0xfe)));
            }
            
            return SeveteenReg;
        }
        /// <summary>
        /// Builds the twenty-fifth register mask: the ToBytesTwentyFiveReg bytes in a new array,
        /// returned through data with true.
        /// </summary>
        public override bool GetMaskTwentyFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x181F;

            regValue = _chipExtend.RedProperty.TwentyFiveRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyFiveRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyFiveRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyFiveRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a twenty-fifth register frame into TwentyFiveRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesTwentyFiveReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Feeding this method the output of ToBytesTwentyFiveReg from the same object restores
            // every value except that VRed's bit 0 becomes Red's IsAdvancedMode.
            _chipExtend.RedProperty.TwentyFiveRegValue = redRegValue;
            _chipExtend.GreenProperty.TwentyFiveRegValue = greenRegValue;
            _chipExtend.BlueProperty.TwentyFiveRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.TwentyFiveRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第二十六寄存器

        /// <summary>
        /// Builds the twenty-sixth register frame: each channel's TwentySixRegValue split into
        /// bytes 3 to 10, low byte first.
        /// </summary>
        public override byte[] ToBytesTwentySixReg()
        {
            byte[] SixReg = new byte[DATA_LEN_SPECIAL_REG];
            SixReg[0] = (byte)_configChipType;
            SixReg[1] = 0xFF;
            SixReg[2] = 0xFF;

            ushort regValue = 0x1900;


            regValue = _chipExtend.RedProperty.TwentySixRegValue;
            SixReg[3] = (byte)regValue;
            SixReg[4] = (byte)(regValue >> 8);

            // A Green TwentySixRegValue of 0x0190 (400) is sent as 0x90, 0x01.
            regValue = _chipExtend.GreenProperty.TwentySixRegValue;
            SixReg[5] = (byte)regValue;
            SixReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentySixRegValue;
            SixReg[7] = (byte)regValue;
            SixReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentySixRegValue;
            SixReg[9] = (byte)regValue;
            SixReg[10] = (byte)(regValue >> 8);

            // VRed 0x4402 with the flag on leaves as 0x03, 0x44.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                SixReg[9] = (byte)((SixReg[9] & (0xfe)) | 1);
            }
            else
            {
                SixReg[9] = (byte)((SixReg[9] & (0xfe)));
            }
            
            return SixReg;
        }
        /// <summary>
        /// Builds the twenty-sixth register mask: the value bytes of ToBytesTwentySixReg in a new
        /// DATA_LEN_SPECIAL_REG array, returned with true.
        /// </summary>
        public override bool GetMaskTwentySixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            ushort regValue = 0x1900;


            regValue = _chipExtend.RedProperty.TwentySixRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentySixRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentySixRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentySixRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            

            return true;
        }
        /// <summary>
        /// Parses a twenty-sixth register frame into TwentySixRegValue, checking null, length and
        /// chip type first.
        /// </summary>
        public override bool FromBytesTwentySixReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Each channel's value is replaced even when it equals the old one; no change
            // detection takes place.
            _chipExtend.RedProperty.TwentySixRegValue = redRegValue;
            _chipExtend.GreenProperty.TwentySixRegValue = greenRegValue;
            _chipExtend.BlueProperty.TwentySixRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.TwentySixRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第二十七寄存器

        /// <summary>
        /// Builds the twenty-seventh register frame from TwentySevenRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesTwentySevenReg()
        {
            byte[] EightReg = new byte[DATA_LEN_SPECIAL_REG];
            EightReg[0] = (byte)_configChipType;
            EightReg[1] = 0xFF;
            EightReg[2] = 0xFF;
            ushort regValue = 0x1A1F;


            regValue = _chipExtend.RedProperty.TwentySevenRegValue;
            EightReg[3] = (byte)regValue;
            EightReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentySevenRegValue;
            EightReg[5] = (byte)regValue;
            EightReg[6] = (byte)(regValue >> 8);


            // A Blue TwentySevenRegValue of 0x5E10 is sent as 0x10 in byte 7 and 0x5E in byte 8.
            regValue = _chipExtend.BlueProperty.TwentySevenRegValue;
            EightReg[7] = (byte)regValue;
            EightReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentySevenRegValue;
            EightReg[9] = (byte)regValue;
            EightReg[10] = (byte)(regValue >> 8);

            // VRed 0x0101 with the flag off is sent as 0x00, 0x01: bit 0 of the low byte clears,
            // bit 0 of the high byte stays.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                EightReg[9] = (byte)((EightReg[9] & (0xfe)) | 1);
            }
            else
            {
                EightReg[9] = (byte)((EightReg[9] & (0xfe)));
            }
            
            return EightReg;
        }
        /// <summary>
        /// Builds the twenty-seventh register mask like ToBytesTwentySevenReg and returns true.
        /// </summary>
        public override bool GetMaskTwentySevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x1A1F;


            regValue = _chipExtend.RedProperty.TwentySevenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentySevenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentySevenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentySevenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
           
            return true;
        }
        /// <summary>
        /// Parses a twenty-seventh register frame into TwentySevenRegValue after the standard
        /// checks.
        /// </summary>
        public override bool FromBytesTwentySevenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Red's IsAdvancedMode keeps whatever value it had before this call, whatever bit 0 of
            // byte 9 says.
            _chipExtend.RedProperty.TwentySevenRegValue = redRegValue;
            _chipExtend.GreenProperty.TwentySevenRegValue = greenRegValue;
            _chipExtend.BlueProperty.TwentySevenRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.TwentySevenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第二十八寄存器

        /// <summary>
        /// Builds the twenty-eighth register frame from TwentyEightRegValue with no conversion of
        /// any kind, in the standard layout.
        /// </summary>
        public override byte[] ToBytesTwentyEightReg()
        {
            byte[] EightReg = new byte[DATA_LEN_SPECIAL_REG];
            EightReg[0] = (byte)_configChipType;
            EightReg[1] = 0xFF;
            EightReg[2] = 0xFF;
            ushort regValue = 0x1B10;


            // A Red TwentyEightRegValue of 0x0C0D is sent as 0x0D, 0x0C.
            regValue = _chipExtend.RedProperty.TwentyEightRegValue;
            EightReg[3] = (byte)regValue;
            EightReg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyEightRegValue;
            EightReg[5] = (byte)regValue;
            EightReg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyEightRegValue;
            EightReg[7] = (byte)regValue;
            EightReg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyEightRegValue;
            EightReg[9] = (byte)regValue;
            EightReg[10] = (byte)(regValue >> 8);

            // VRed 0x9A9B with the flag off leaves as 0x9A, 0x9A.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                EightReg[9] = (byte)((EightReg[9] & (0xfe)) | 1);
            }
            else
            {
                EightReg[9] = (byte)((EightReg[9] & (0xfe)));
            }

            return EightReg;
        }
        /// <summary>
        /// Builds the twenty-eighth register mask with the same bytes as the data frame; returns
        /// true.
        /// </summary>
        public override bool GetMaskTwentyEightReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            ushort regValue = 0x1B10;


            regValue = _chipExtend.RedProperty.TwentyEightRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyEightRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.TwentyEightRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.TwentyEightRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a twenty-eighth register frame into TwentyEightRegValue after the standard
        /// checks.
        /// </summary>
        public override bool FromBytesTwentyEightReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Nothing in this parser touches the gains; those are derived only by
            // FromBytesTwentyNineReg.
            _chipExtend.RedProperty.TwentyEightRegValue = redRegValue;
            _chipExtend.GreenProperty.TwentyEightRegValue = greenRegValue;
            _chipExtend.BlueProperty.TwentyEightRegValue = blueRegValue;
          
            _chipExtend.VRedProperty.TwentyEightRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第二十九寄存器

        /// <summary>
        /// Builds the twenty-ninth register frame. Its header is 0xFE 0x03, and for Red, Green and
        /// Blue the low byte comes from TwentyEightRegValueConvert applied to the stored
        /// TwentyNineRegValue, the channel's IsAdvancedMode and the inherited gain, while the high
        /// byte comes straight from the stored value. VRed is sent without conversion.
        /// </summary>
        public override byte[] ToBytesTwentyNineReg()
        {
            byte[] NineReg = new byte[DATA_LEN_SPECIAL_REG];
            NineReg[0] = (byte)_configChipType;
            NineReg[1] = 0xFF;
            NineReg[2] = 0xFF;

            ushort regValue = 0x1CD0;

            // These replace the 0xFF bytes written just above; GetMaskTwentyNineReg keeps 0xFF
            // 0xFF, and FromBytesTwentyNineReg accepts either because it ignores bytes 1 and 2.
            NineReg[1] = 0xFE;
            NineReg[2] = 0x03;
            // Each gain is narrowed to a byte before widening to ushort, so only its low eight
            // bits reach the converter: an integer gain of 300 (0x12C) arrives as 0x2C.
            ushort RedGainValue = (byte)RedGain;
            ushort GreenGainValue = (byte)GreenGain;
            ushort BlueGainValue = (byte)BlueGain;
            ushort VredGainValue = (byte)VRedGain;

            regValue = _chipExtend.RedProperty.TwentyNineRegValue;
            // The converter is handed a local copy by ref, not the property, so whatever it does
            // to that argument leaves the stored TwentyNineRegValue as it was.
            ushort regValue_Red_Temp = ChipExtend.RedProperty.TwentyNineRegValue;
            ChipExtend.RedProperty.TwentyEightRegValueConvert(ChipExtend.RedProperty.IsAdvancedMode, ref regValue_Red_Temp, ref RedGainValue);
            // The stored value's high byte is kept and the converter's result is ORed in: stored
            // 0x12AB with a converted copy of 0x00C4 gives 0x12C4. Any bits the converter leaves
            // above bit 7 are ORed into the high byte as well.
            regValue = (ushort)((regValue & 0xFF00) | regValue_Red_Temp);
            NineReg[3] = (byte)regValue;
            NineReg[4] = (byte)(regValue >> 8);

            // Green repeats the Red steps with its own IsAdvancedMode and GreenGain, so each
            // channel can be converted differently.
            regValue = _chipExtend.GreenProperty.TwentyNineRegValue;
            ushort regValue_Green_Temp = ChipExtend.GreenProperty.TwentyNineRegValue;
            ChipExtend.GreenProperty.TwentyEightRegValueConvert(ChipExtend.GreenProperty.IsAdvancedMode, ref regValue_Green_Temp,ref GreenGainValue);
            regValue = (ushort)((regValue & 0xFF00) | regValue_Green_Temp);
            NineReg[5] = (byte)regValue;
            NineReg[6] = (byte)(regValue >> 8);

            regValue = _chipExtend.BlueProperty.TwentyNineRegValue;
            ushort regValue_Blue_Temp = ChipExtend.BlueProperty.TwentyNineRegValue;
            ChipExtend.BlueProperty.TwentyEightRegValueConvert(ChipExtend.BlueProperty.IsAdvancedMode, ref regValue_Blue_Temp,ref BlueGainValue);
            regValue = (ushort)((regValue & 0xFF00) | regValue_Blue_Temp);
            NineReg[7] = (byte)regValue;
            NineReg[8] = (byte)(regValue >> 8);

            // VRed is copied without conversion; its low byte goes out as stored, apart from bit
            // 0, which the step below rewrites.
            regValue = _chipExtend.VRedProperty.TwentyNineRegValue;
            NineReg[9] = (byte)regValue;
            NineReg[10] = (byte)(regValue >> 8);

            // Red's flag decides bit 0 here even though Red, Green and Blue were each converted
            // with their own flag above.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                NineReg[9] = (byte)((NineReg[9] & (0xfe)) | 1);
            }
            else
            {
                NineReg[9] = (byte)((NineReg[9] & (0xfe)));
            }

            return NineReg;
        }
        /// <summary>
        /// Builds the twenty-ninth register mask with the same conversion and merge as
        /// ToBytesTwentyNineReg, but under a 0xFF 0xFF header, and returns true.
        /// </summary>
        public override bool GetMaskTwentyNineReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x1CD0;
            // The gains are narrowed afresh on each call, so a mask built after a gain change
            // reflects the new gain.
            ushort RedGainValue = (byte)RedGain;
            ushort GreenGainValue = (byte)GreenGain;
            ushort BlueGainValue = (byte)BlueGain;
            ushort VredGainValue = (byte)VRedGain;
            // Red's word is merged exactly as in the data frame: stored high byte, converter
            // output ORed into the low end.
            regValue = _chipExtend.RedProperty.TwentyNineRegValue;
            ushort regValue_Red_Temp = ChipExtend.RedProperty.TwentyNineRegValue;
            ChipExtend.RedProperty.TwentyEightRegValueConvert(ChipExtend.RedProperty.IsAdvancedMode, ref regValue_Red_Temp,ref RedGainValue);
            regValue = (ushort)((regValue & 0xFF00) | regValue_Red_Temp);
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.TwentyNineRegValue;
            ushort regValue_Green_Temp = ChipExtend.GreenProperty.TwentyNineRegValue;
            ChipExtend.GreenProperty.TwentyEightRegValueConvert(ChipExtend.GreenProperty.IsAdvancedMode, ref regValue_Green_Temp,ref GreenGainValue);
            regValue = (ushort)((regValue & 0xFF00) | regValue_Green_Temp);
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);

            regValue = _chipExtend.BlueProperty.TwentyNineRegValue;
            ushort regValue_Blue_Temp = ChipExtend.BlueProperty.TwentyNineRegValue;
            ChipExtend.BlueProperty.TwentyEightRegValueConvert(ChipExtend.BlueProperty.IsAdvancedMode, ref regValue_Blue_Temp,ref BlueGainValue);
            regValue = (ushort)((regValue & 0xFF00) | regValue_Blue_Temp);
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);
            
            // VRed's TwentyNineRegValue goes out unconverted, as in ToBytesTwentyNineReg.
            regValue = _chipExtend.VRedProperty.TwentyNineRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a twenty-ninth register frame. After the usual checks it sets Red's
        /// IsAdvancedMode from VRed's bit 0, stores the four raw words, then derives each channel's
        /// gain from its low byte and writes it to both the inherited gain properties and each
        /// channel's Gain.
        /// </summary>
        public override bool FromBytesTwentyNineReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);
            
            // The flag is set first because the conversion calls further down read IsAdvancedMode,
            // and Red's must already reflect this frame when they run.
            if ((byte)(vredRegValue & 0x01) == 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }


            // Raw words are stored before the gains are derived, because the conversion calls
            // below read TwentyNineRegValue back from the properties.
            _chipExtend.RedProperty.TwentyNineRegValue = redRegValue;
            _chipExtend.GreenProperty.TwentyNineRegValue = greenRegValue;
            _chipExtend.BlueProperty.TwentyNineRegValue = blueRegValue;

            _chipExtend.VRedProperty.TwentyNineRegValue = vredRegValue;

            // Only the low byte of each word feeds GetGainFromGainReg: a Red word of 0x12C4 passes
            // 0x00C4.
            ushort Red_Gain_Temp = ChipExtend.RedProperty.GetGainFromGainReg((ushort)(redRegValue & 0x00FF));
            ushort Green_Gain_Temp = ChipExtend.GreenProperty.GetGainFromGainReg((ushort)(greenRegValue & 0x00FF));
            ushort Blue_Gain_Temp = ChipExtend.BlueProperty.GetGainFromGainReg((ushort)(blueRegValue & 0x00FF));
            // VRed's low byte is decoded through RedProperty's GetGainFromGainReg, not
            // VRedProperty's.
            ushort VRed_Gain_Temp = ChipExtend.RedProperty.GetGainFromGainReg((ushort)(vredRegValue & 0x00FF));

            // regValueTemp is reused for all three channels and dropped afterwards; only the gain
            // passed by ref can carry a result out of these calls.
            ushort regValueTemp = ChipExtend.RedProperty.TwentyNineRegValue;
            ChipExtend.RedProperty.TwentyEightRegValueConvert(ChipExtend.RedProperty.IsAdvancedMode, ref regValueTemp, ref Red_Gain_Temp);
            regValueTemp = ChipExtend.GreenProperty.TwentyNineRegValue;
            ChipExtend.GreenProperty.TwentyEightRegValueConvert(ChipExtend.GreenProperty.IsAdvancedMode, ref regValueTemp, ref Green_Gain_Temp);
            regValueTemp = ChipExtend.BlueProperty.TwentyNineRegValue;
            ChipExtend.BlueProperty.TwentyEightRegValueConvert(ChipExtend.BlueProperty.IsAdvancedMode, ref regValueTemp, ref Blue_Gain_Temp);
            // Red, Green and Blue gains are stored after the converter has had the chance to
            // adjust them; VRed's gain is stored as decoded, without a conversion call.
            RedGain = Red_Gain_Temp;
            GreenGain = Green_Gain_Temp;
            BlueGain = Blue_Gain_Temp;
            VRedGain = VRed_Gain_Temp;
            // Each channel's Gain receives the same value as the matching inherited gain property,
            // so both hold equal values once this returns true.
            _chipExtend.RedProperty.Gain = Red_Gain_Temp;
            _chipExtend.GreenProperty.Gain = Green_Gain_Temp;
            _chipExtend.BlueProperty.Gain = Blue_Gain_Temp;
            _chipExtend.VRedProperty.Gain = VRed_Gain_Temp;
            return true;
        }
        #endregion
        #region 第三十寄存器

        /// <summary>
        /// Builds the thirtieth register frame from ThirtyRegValue, standard layout, with no gain
        /// handling despite following the twenty-ninth.
        /// </summary>
        public override byte[] ToBytesThirtyReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x1D0A;


            // A Red ThirtyRegValue of 0x0ABC is sent as 0xBC, 0x0A.
            regValue = _chipExtend.RedProperty.ThirtyRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x6067 with the flag off leaves as 0x66, 0x60.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }

            return Reg;
        }
        /// <summary>
        /// Builds the thirtieth register mask with the same bytes as ToBytesThirtyReg; returns
        /// true.
        /// </summary>
        public override bool GetMaskThirtyReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x1D0A;


            regValue = _chipExtend.RedProperty.ThirtyRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }

            return true;
        }
        /// <summary>
        /// Parses a thirtieth register frame into ThirtyRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesThirtyReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Stored raw with no conversion; reading ThirtyRegValue back gives exactly the words
            // decoded from bytes 3 to 10.
            _chipExtend.RedProperty.ThirtyRegValue = redRegValue;
            _chipExtend.GreenProperty.ThirtyRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThirtyRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.ThirtyRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第三十一寄存器

        /// <summary>
        /// Builds the thirty-first register frame from ThirtyOneRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesThirtyOneReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x1E42;


            regValue = _chipExtend.RedProperty.ThirtyOneRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            // A Green ThirtyOneRegValue of 0x4242 is sent as 0x42, 0x42.
            regValue = _chipExtend.GreenProperty.ThirtyOneRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyOneRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyOneRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x00AA with the flag on leaves as 0xAB, 0x00.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }

            return Reg;
        }
        /// <summary>
        /// Builds the thirty-first register mask with the same bytes as the data frame; returns
        /// true.
        /// </summary>
        public override bool GetMaskThirtyOneReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x1E42;


            regValue = _chipExtend.RedProperty.ThirtyOneRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyOneRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyOneRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyOneRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }

            return true;
        }
        /// <summary>
        /// Parses a thirty-first register frame into ThirtyOneRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesThirtyOneReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 9 and 10 of 0xAB and 0x00 store VRed 0x00AB while Red's IsAdvancedMode stays
            // as it was.
            _chipExtend.RedProperty.ThirtyOneRegValue = redRegValue;
            _chipExtend.GreenProperty.ThirtyOneRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThirtyOneRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.ThirtyOneRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第三十二寄存器

        /// <summary>
        /// Builds the thirty-second register frame from ThirtyTwoRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesThirtyTwoReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x1F04;


            regValue = _chipExtend.RedProperty.ThirtyTwoRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyTwoRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            // A Blue ThirtyTwoRegValue of 0x0404 is sent as 0x04, 0x04.
            regValue = _chipExtend.BlueProperty.ThirtyTwoRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyTwoRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x9003 with the flag off leaves as 0x02, 0x90.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }

            return Reg;
        }
        /// <summary>
        /// Builds the thirty-second register mask with the same bytes as ToBytesThirtyTwoReg;
        /// returns true.
        /// </summary>
        public override bool GetMaskThirtyTwoReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x1F04;


            regValue = _chipExtend.RedProperty.ThirtyTwoRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyTwoRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyTwoRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyTwoRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
           
            return true;
        }
        /// <summary>
        /// Parses a thirty-second register frame into ThirtyTwoRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesThirtyTwoReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // All four values change together after the checks, so no channel can end up holding a
            // value from a rejected frame.
            _chipExtend.RedProperty.ThirtyTwoRegValue = redRegValue;
            _chipExtend.GreenProperty.ThirtyTwoRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThirtyTwoRegValue = blueRegValue;
            
            _chipExtend.VRedProperty.ThirtyTwoRegValue = vredRegValue;

            return true;
        }
        #endregion

        #region 第三十三寄存器

        /// <summary>
        /// Builds the thirty-third register frame from ThirtyThreeRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesThirtyThreeReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x2008;


            // A Red ThirtyThreeRegValue of 0x3009 is sent as 0x09, 0x30.
            regValue = _chipExtend.RedProperty.ThirtyThreeRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyThreeRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyThreeRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyThreeRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x0080 with the flag on leaves as 0x81, 0x00.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }

            return Reg;
        }
        /// <summary>
        /// Builds the thirty-third register mask with the same bytes as the data frame; returns
        /// true.
        /// </summary>
        public override bool GetMaskThirtyThreeReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x2008;


            regValue = _chipExtend.RedProperty.ThirtyThreeRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyThreeRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyThreeRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyThreeRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }

            return true;
        }
        /// <summary>
        /// Parses a thirty-third register frame into ThirtyThreeRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesThirtyThreeReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 3 and 4 of 0x09 and 0x30 give a Red ThirtyThreeRegValue of 0x3009, the inverse
            // of the example in ToBytesThirtyThreeReg.
            _chipExtend.RedProperty.ThirtyThreeRegValue = redRegValue;
            _chipExtend.GreenProperty.ThirtyThreeRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThirtyThreeRegValue = blueRegValue;
          
            _chipExtend.VRedProperty.ThirtyThreeRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第三十四寄存器

        /// <summary>
        /// Builds the thirty-fourth register frame from ThirtyFourRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesThirtyFourReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x2101;


            regValue = _chipExtend.RedProperty.ThirtyFourRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            // A Green ThirtyFourRegValue of 0x0101 is sent as 0x01, 0x01.
            regValue = _chipExtend.GreenProperty.ThirtyFourRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyFourRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyFourRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0xFFFF with the flag off leaves as 0xFE, 0xFF.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }

            return Reg;
        }
        /// <summary>
        /// Builds the thirty-fourth register mask with the same bytes as ToBytesThirtyFourReg;
        /// returns true.
        /// </summary>
        public override bool GetMaskThirtyFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x2101;


            regValue = _chipExtend.RedProperty.ThirtyFourRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyFourRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyFourRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyFourRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }

            return true;
        }
        /// <summary>
        /// Parses a thirty-fourth register frame into ThirtyFourRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesThirtyFourReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // No range or consistency checks between channels: each word is stored as decoded.
            _chipExtend.RedProperty.ThirtyFourRegValue = redRegValue;
            _chipExtend.GreenProperty.ThirtyFourRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThirtyFourRegValue = blueRegValue;
            
            _chipExtend.VRedProperty.ThirtyFourRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第三十五寄存器

        /// <summary>
        /// Builds the thirty-fifth register frame from ThirtyFiveRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesThirtyFiveReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x221C;


            regValue = _chipExtend.RedProperty.ThirtyFiveRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyFiveRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            // A Blue ThirtyFiveRegValue of 0x1C22 is sent as 0x22, 0x1C.
            regValue = _chipExtend.BlueProperty.ThirtyFiveRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyFiveRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x0000 with the flag on leaves as 0x01, 0x00, so even an all-zero VRed value
            // carries the flag.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }

            return Reg;
        }
        /// <summary>
        /// Builds the thirty-fifth register mask with the same bytes as the data frame; returns
        /// true.
        /// </summary>
        public override bool GetMaskThirtyFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x221C;


            regValue = _chipExtend.RedProperty.ThirtyFiveRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyFiveRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyFiveRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyFiveRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);


            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
          
            return true;
        }
        /// <summary>
        /// Parses a thirty-fifth register frame into ThirtyFiveRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesThirtyFiveReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // A frame of the right length but with byte 0 naming no known chip type was refused by
            // IsDefined, so these lines only run for a matching chip.
            _chipExtend.RedProperty.ThirtyFiveRegValue = redRegValue;
            _chipExtend.GreenProperty.ThirtyFiveRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThirtyFiveRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.ThirtyFiveRegValue = vredRegValue;

            return true;
        }
        #endregion

        #region 第三十六寄存器

        /// <summary>
        /// Builds the thirty-sixth register frame from ThirtySixRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesThirtySixReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x7000;


            // A Red ThirtySixRegValue of 0x0070 is sent as 0x70, 0x00.
            regValue = _chipExtend.RedProperty.ThirtySixRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtySixRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtySixRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtySixRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x0D0D with the flag on stays 0x0D, 0x0D.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }
            return Reg;
        }
        /// <summary>
        /// Builds the thirty-sixth register mask with the same bytes as ToBytesThirtySixReg;
        /// returns true.
        /// </summary>
        public override bool GetMaskThirtySixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x7000;


            regValue = _chipExtend.RedProperty.ThirtySixRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtySixRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtySixRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtySixRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }
        /// <summary>
        /// Parses a thirty-sixth register frame into ThirtySixRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesThirtySixReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 5 and 6 of 0x70 and 0x00 give a Green ThirtySixRegValue of 0x0070.
            _chipExtend.RedProperty.ThirtySixRegValue = redRegValue;
            _chipExtend.GreenProperty.ThirtySixRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThirtySixRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.ThirtySixRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第三十七寄存器

        /// <summary>
        /// Builds the thirty-seventh register frame from ThirtySevenRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesThirtySevenReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x7100;


            regValue = _chipExtend.RedProperty.ThirtySevenRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            // A Green ThirtySevenRegValue of 0xE000 is sent as 0x00, 0xE0.
            regValue = _chipExtend.GreenProperty.ThirtySevenRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtySevenRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtySevenRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x0C0C with the flag on leaves as 0x0D, 0x0C.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }

            return Reg;
        }
        /// <summary>
        /// Builds the thirty-seventh register mask with the same bytes as the data frame; returns
        /// true.
        /// </summary>
        public override bool GetMaskThirtySevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x7100;


            regValue = _chipExtend.RedProperty.ThirtySevenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtySevenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtySevenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtySevenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }
        /// <summary>
        /// Parses a thirty-seventh register frame into ThirtySevenRegValue after the standard
        /// checks.
        /// </summary>
        public override bool FromBytesThirtySevenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Parsing the ToBytesThirtySevenReg output of VRed 0x0C0C with the flag on stores
            // 0x0C0D, because the packed flag bit stays in the value.
            _chipExtend.RedProperty.ThirtySevenRegValue = redRegValue;
            _chipExtend.GreenProperty.ThirtySevenRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThirtySevenRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.ThirtySevenRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第三十八寄存器

        /// <summary>
        /// Builds the thirty-eighth register frame from ThirtyEightRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesThirtyEightReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x7200;


            regValue = _chipExtend.RedProperty.ThirtyEightRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyEightRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            // A Blue ThirtyEightRegValue of 0x0BB8 (3000) is sent as 0xB8, 0x0B.
            regValue = _chipExtend.BlueProperty.ThirtyEightRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyEightRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x2F2F with the flag off leaves as 0x2E, 0x2F.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }

            return Reg;
        }
        /// <summary>
        /// Builds the thirty-eighth register mask with the same bytes as ToBytesThirtyEightReg;
        /// returns true.
        /// </summary>
        public override bool GetMaskThirtyEightReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x7200;


            regValue = _chipExtend.RedProperty.ThirtyEightRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyEightRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyEightRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyEightRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }
        /// <summary>
        /// Parses a thirty-eighth register frame into ThirtyEightRegValue after the standard
        /// checks.
        /// </summary>
        public override bool FromBytesThirtyEightReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 7 and 8 of 0xB8 and 0x0B give a Blue ThirtyEightRegValue of 0x0BB8.
            _chipExtend.RedProperty.ThirtyEightRegValue = redRegValue;
            _chipExtend.GreenProperty.ThirtyEightRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThirtyEightRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.ThirtyEightRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第三十九寄存器

        /// <summary>
        /// Builds the thirty-ninth register frame from ThirtyNineRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesThirtyNineReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x7300;


            // A Red ThirtyNineRegValue of 0x0001 is sent as 0x01, 0x00.
            regValue = _chipExtend.RedProperty.ThirtyNineRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyNineRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyNineRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyNineRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x8888 with the flag on leaves as 0x89, 0x88.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }

            return Reg;
        }
        /// <summary>
        /// Builds the thirty-ninth register mask with the same bytes as the data frame; returns
        /// true.
        /// </summary>
        public override bool GetMaskThirtyNineReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x7300;


            regValue = _chipExtend.RedProperty.ThirtyNineRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.ThirtyNineRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.ThirtyNineRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.ThirtyNineRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }
        /// <summary>
        /// Parses a thirty-ninth register frame into ThirtyNineRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesThirtyNineReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);
           

            // Values are stored without touching any other register's properties, so parsing
            // frames in any order gives the same result for these registers.
            _chipExtend.RedProperty.ThirtyNineRegValue = redRegValue;
            _chipExtend.GreenProperty.ThirtyNineRegValue = greenRegValue;
            _chipExtend.BlueProperty.ThirtyNineRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.ThirtyNineRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第四十寄存器

        /// <summary>
        /// Builds the fortieth register frame from FortyRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesFortyReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x7400;

            regValue = _chipExtend.RedProperty.FortyRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            // A Green FortyRegValue of 0x03E8 (1000) is sent as 0xE8, 0x03.
            regValue = _chipExtend.GreenProperty.FortyRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortyRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x0913 with the flag off leaves as 0x12, 0x09.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }
            return Reg;
        }
        /// <summary>
        /// Builds the fortieth register mask with the same bytes as ToBytesFortyReg; returns true.
        /// </summary>
        public override bool GetMaskFortyReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0x7400;


            regValue = _chipExtend.RedProperty.FortyRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortyRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortyRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }
        /// <summary>
        /// Parses a fortieth register frame into FortyRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesFortyReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);


            // Bytes 5 and 6 of 0xE8 and 0x03 give a Green FortyRegValue of 0x03E8.
            _chipExtend.RedProperty.FortyRegValue = redRegValue;
            _chipExtend.GreenProperty.FortyRegValue = greenRegValue;
            _chipExtend.BlueProperty.FortyRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.FortyRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第四十一寄存器

        /// <summary>
        /// Builds the forty-first register frame from FortyOneRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesFortyOneReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0xF000;


            regValue = _chipExtend.RedProperty.FortyOneRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortyOneRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            // A Blue FortyOneRegValue of 0x0FF0 is sent as 0xF0, 0x0F.
            regValue = _chipExtend.BlueProperty.FortyOneRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyOneRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x7654 with the flag on leaves as 0x55, 0x76.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }
            return Reg;
        }
        /// <summary>
        /// Builds the forty-first register mask with the same bytes as the data frame; returns
        /// true.
        /// </summary>
        public override bool GetMaskFortyOneReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0xF000;


            regValue = _chipExtend.RedProperty.FortyOneRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortyOneRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortyOneRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyOneRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }
        /// <summary>
        /// Parses a forty-first register frame into FortyOneRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesFortyOneReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Red's IsAdvancedMode is not read or written here; bit 0 of byte 9 only becomes part
            // of VRed's stored word.
            _chipExtend.RedProperty.FortyOneRegValue = redRegValue;
            _chipExtend.GreenProperty.FortyOneRegValue = greenRegValue;
            _chipExtend.BlueProperty.FortyOneRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.FortyOneRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第四十二寄存器

        /// <summary>
        /// Builds the forty-second register frame from FortyTwoRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesFortyTwoReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0xF100;

            // A Red FortyTwoRegValue of 0x00FF is sent as 0xFF, 0x00.
            regValue = _chipExtend.RedProperty.FortyTwoRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortyTwoRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortyTwoRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyTwoRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x1357 with the flag off leaves as 0x56, 0x13.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }
            return Reg;
        }
        /// <summary>
        /// Builds the forty-second register mask with the same bytes as ToBytesFortyTwoReg; returns
        /// true.
        /// </summary>
        public override bool GetMaskFortyTwoReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0xF100;


            regValue = _chipExtend.RedProperty.FortyTwoRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortyTwoRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortyTwoRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyTwoRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }
        /// <summary>
        /// Parses a forty-second register frame into FortyTwoRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesFortyTwoReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 3 and 4 of 0xFF and 0x00 give a Red FortyTwoRegValue of 0x00FF.
            _chipExtend.RedProperty.FortyTwoRegValue = redRegValue;
            _chipExtend.GreenProperty.FortyTwoRegValue = greenRegValue;
            _chipExtend.BlueProperty.FortyTwoRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.FortyTwoRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第四十三寄存器

        /// <summary>
        /// Builds the forty-third register frame from FortyThreeRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesFortyThreeReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0xf200;


            regValue = _chipExtend.RedProperty.FortyThreeRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            // A Green FortyThreeRegValue of 0x1F2E is sent as 0x2E, 0x1F.
            regValue = _chipExtend.GreenProperty.FortyThreeRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortyThreeRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyThreeRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x0246 with the flag on leaves as 0x47, 0x02.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }
            return Reg;
        }
        /// <summary>
        /// Builds the forty-third register mask with the same bytes as the data frame; returns
        /// true.
        /// </summary>
        public override bool GetMaskFortyThreeReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0xf200;

            regValue = _chipExtend.RedProperty.FortyThreeRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortyThreeRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortyThreeRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyThreeRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            
            return true;
        }
        /// <summary>
        /// Parses a forty-third register frame into FortyThreeRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesFortyThreeReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // A failed check earlier leaves FortyThreeRegValue as it was, so a caller can retry
            // with a corrected frame without first restoring anything.
            _chipExtend.RedProperty.FortyThreeRegValue = redRegValue;
            _chipExtend.GreenProperty.FortyThreeRegValue = greenRegValue;
            _chipExtend.BlueProperty.FortyThreeRegValue = blueRegValue;
          
            _chipExtend.VRedProperty.FortyThreeRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第四十四寄存器

        /// <summary>
        /// Builds the forty-fourth register frame from FortyFourRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesFortyFourReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0xf300;


            regValue = _chipExtend.RedProperty.FortyFourRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortyFourRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            // A Blue FortyFourRegValue of 0x6000 is sent as 0x00, 0x60.
            regValue = _chipExtend.BlueProperty.FortyFourRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyFourRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0xAB01 with the flag off leaves as 0x00, 0xAB.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }
            return Reg;
        }
        /// <summary>
        /// Builds the forty-fourth register mask with the same bytes as ToBytesFortyFourReg;
        /// returns true.
        /// </summary>
        public override bool GetMaskFortyFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0xf300;

            regValue = _chipExtend.RedProperty.FortyFourRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortyFourRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortyFourRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyFourRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }
        /// <summary>
        /// Parses a forty-fourth register frame into FortyFourRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesFortyFourReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 7 and 8 of 0x00 and 0x60 give a Blue FortyFourRegValue of 0x6000.
            _chipExtend.RedProperty.FortyFourRegValue = redRegValue;
            _chipExtend.GreenProperty.FortyFourRegValue = greenRegValue;
            _chipExtend.BlueProperty.FortyFourRegValue = blueRegValue;
            
            _chipExtend.VRedProperty.FortyFourRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第四十五寄存器

        /// <summary>
        /// Builds the forty-fifth register frame from FortyFiveRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesFortyFiveReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0xf400;


            // A Red FortyFiveRegValue of 0x1388 (5000) is sent as 0x88, 0x13.
            regValue = _chipExtend.RedProperty.FortyFiveRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortyFiveRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortyFiveRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyFiveRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x0EEE with the flag on leaves as 0xEF, 0x0E.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }
            return Reg;
        }
        /// <summary>
        /// Builds the forty-fifth register mask with the same bytes as the data frame; returns
        /// true.
        /// </summary>
        public override bool GetMaskFortyFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0xf400;


            regValue = _chipExtend.RedProperty.FortyFiveRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortyFiveRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortyFiveRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortyFiveRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }
        /// <summary>
        /// Parses a forty-fifth register frame into FortyFiveRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesFortyFiveReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 9 and 10 of 0xEF and 0x0E store a VRed FortyFiveRegValue of 0x0EEF, packed
            // flag bit included.
            _chipExtend.RedProperty.FortyFiveRegValue = redRegValue;
            _chipExtend.GreenProperty.FortyFiveRegValue = greenRegValue;
            _chipExtend.BlueProperty.FortyFiveRegValue = blueRegValue;
           
            _chipExtend.VRedProperty.FortyFiveRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第四十六寄存器

        /// <summary>
        /// Builds the forty-sixth register frame from FortySixRegValue, standard layout.
        /// </summary>
        public override byte[] ToBytesFortySixReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0xf500;


            regValue = _chipExtend.RedProperty.FortySixRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            // A Green FortySixRegValue of 0x0D0C is sent as 0x0C, 0x0D.
            regValue = _chipExtend.GreenProperty.FortySixRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortySixRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortySixRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x5151 with the flag off leaves as 0x50, 0x51.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }
            return Reg;
        }
        /// <summary>
        /// Builds the forty-sixth register mask with the same bytes as ToBytesFortySixReg; returns
        /// true.
        /// </summary>
        public override bool GetMaskFortySixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0xf500;


            regValue = _chipExtend.RedProperty.FortySixRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortySixRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortySixRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortySixRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }
        /// <summary>
        /// Parses a forty-sixth register frame into FortySixRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesFortySixReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 5 and 6 of 0x0C and 0x0D give a Green FortySixRegValue of 0x0D0C.
            _chipExtend.RedProperty.FortySixRegValue = redRegValue;
            _chipExtend.GreenProperty.FortySixRegValue = greenRegValue;
            _chipExtend.BlueProperty.FortySixRegValue = blueRegValue;
            
            _chipExtend.VRedProperty.FortySixRegValue = vredRegValue;

            return true;
        }
        #endregion
        #region 第四十七寄存器

        /// <summary>
        /// Builds the forty-seventh register frame from FortySevenRegValue, standard layout; it is
        /// the last frame UpdataToRegValue builds.
        /// </summary>
        public override byte[] ToBytesFortySevenReg()
        {
            byte[] Reg = new byte[DATA_LEN_SPECIAL_REG];
            Reg[0] = (byte)_configChipType;
            Reg[1] = 0xFF;
            Reg[2] = 0xFF;
            ushort regValue = 0x2300;


            regValue = _chipExtend.RedProperty.FortySevenRegValue;
            Reg[3] = (byte)regValue;
            Reg[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortySevenRegValue;
            Reg[5] = (byte)regValue;
            Reg[6] = (byte)(regValue >> 8);


            // A Blue FortySevenRegValue of 0x3FFF is sent as 0xFF, 0x3F.
            regValue = _chipExtend.BlueProperty.FortySevenRegValue;
            Reg[7] = (byte)regValue;
            Reg[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortySevenRegValue;
            Reg[9] = (byte)regValue;
            Reg[10] = (byte)(regValue >> 8);

            // VRed 0x0230 with the flag on leaves as 0x31, 0x02.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)) | 1);
            }
            else
            {
                Reg[9] = (byte)((Reg[9] & (0xfe)));
            }
            return Reg;
        }
        /// <summary>
        /// Builds the forty-seventh register mask from FortySevenRegValue with the same value bytes
        /// as ToBytesFortySevenReg; returns true.
        /// </summary>
        public override bool GetMaskFortySevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort regValue = 0xf500;


            regValue = _chipExtend.RedProperty.FortySevenRegValue;
            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);

            regValue = _chipExtend.GreenProperty.FortySevenRegValue;
            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);


            regValue = _chipExtend.BlueProperty.FortySevenRegValue;
            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);

            regValue = _chipExtend.VRedProperty.FortySevenRegValue;
            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & (0xfe)) | 1);
            }
            else
            {
                data[9] = (byte)((data[9] & (0xfe)));
            }
            return true;
        }
        /// <summary>
        /// Parses a forty-seventh register frame into FortySevenRegValue after the standard checks.
        /// </summary>
        public override bool FromBytesFortySevenReg(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort redRegValue = 0; ushort greenRegValue = 0; ushort blueRegValue = 0; ushort vredRegValue = 0;

            redRegValue = (ushort)((data[4] << 8) + data[3]);

            greenRegValue = (ushort)((data[6] << 8) + data[5]);

            blueRegValue = (ushort)((data[8] << 8) + data[7]);

            vredRegValue = (ushort)((data[10] << 8) + data[9]);

            // Bytes 9 and 10 of 0x31 and 0x02 store a VRed FortySevenRegValue of 0x0231 without
            // changing Red's IsAdvancedMode.
            _chipExtend.RedProperty.FortySevenRegValue = redRegValue;
            _chipExtend.GreenProperty.FortySevenRegValue = greenRegValue;
            _chipExtend.BlueProperty.FortySevenRegValue = blueRegValue;
            
            _chipExtend.VRedProperty.FortySevenRegValue = vredRegValue;

            return true;
        }
        #endregion

        /// <summary>
        /// Builds a word from the fixed pattern 0x1F70 by replacing bits 4 and 5 with the two-bit
        /// code PartNumToMutiRate gives for PartNumPerRef; the extend argument and the color leave
        /// the result unchanged. PartNumPerRef 8 gives code 3 and 0x1F70; PartNumPerRef 2 gives
        /// code 1 and 0x1F50.
        /// </summary>
        private ushort GetDataFromExtend(ChipICN2065ExtendProperty extend, ColorType colorType)
        {
            ushort data;
            data = 0x1f70;
            switch (colorType)
            {
                case ColorType.Red:
                    break;
                case ColorType.Green:
                    break;
                case ColorType.Blue:
                    break;
            }

            // The local holds the code 0 to 3 from PartNumToMutiRate, recomputed from
            // PartNumPerRef rather than read from _mutiRate.
            int partNumPerRef = PartNumToMutiRate(PartNumPerRef);

            // Masking with 0xFFCF clears bits 4 and 5 and the shifted code refills them: 0x1F70 &
            // 0xFFCF is 0x1F40, and code 1 shifted by 4 adds 0x10 for 0x1F50.
            data = (ushort)((data & 0xffcf) | ((partNumPerRef & 0x03) << 4));
            
            return data;
        }


        /// <summary>
        /// Returns 1 for every input; the switch on colorType only breaks.
        /// </summary>
        private ushort GetSecondDataFormExtend(ChipICN2065ExtendProperty extend, ColorType colorType)
        {
            ushort data = 0x1;
            switch (colorType)
            {
                case ColorType.Red:
                    break;
                case ColorType.Green:
                    break;
                case ColorType.Blue:
                    break;
            }

            return data;
        }

        /// <summary>
        /// Returns true only when the byte is 0; every non-zero value from 1 to 255 gives false.
        /// </summary>
        private bool GetBlackingEnhanceFormData(byte data)
        {
            
            bool regValude = false;
            if (data == 0)
            {
                regValude = true;
            }
            else
            {
                regValude = false;
            }
            return regValude;
        }


        /// <summary>
        /// Produces a third register word: the low six bits hold ScanType's numeric value minus 1,
        /// bits 6 and 7 are zero, and the high byte comes from extend.ThreeRegValue.
        /// ToBytesThirdReg and GetMaskThirdReg call it for each channel.
        /// </summary>
        private ushort GetThridDataFormExtend(ChipICN2065ExtendProperty extend)
        {
            ushort data = 0x21F;
            // ScanType is read from this object, not from extend, so all four channels get the
            // same low six bits.
            int value = (int)ScanType - 1;
            // The subtraction has no range check: a numeric ScanType of 0 gives -1, so the OR
            // produces all ones and the next step keeps 0x3F. A numeric ScanType above 64 sets
            // bits above bit 5 here, which the 0x3F mask on the next line trims.
            data = (ushort)((data & 0xFFC0) | value);
            // Keeps bits 0 to 5 only, then takes the whole high byte of ThreeRegValue: for a value
            // of 7 and a ThreeRegValue of 0xAB99 the word is 0xAB07.
            data = (ushort)((data & 0x3f) | (extend.ThreeRegValue & 0xFF00));
            return data;

        }

        /// <summary>
        /// Returns 0 for every channel and color.
        /// </summary>
        private ushort GetSpecialDataFormExtend(ChipICN2065ExtendProperty extend,ColorType colorType)
        {
            ushort data = 0;
            return data;
        }
        

        /// <summary>
        /// Reads bits 4 to 6 as a number 0 to 7. A field of 0 has 3 subtracted in byte arithmetic,
        /// which wraps to 253; fields 1 to 7 are returned unchanged. For example 0x0050 gives 5 and
        /// 0x0080 gives 253.
        /// </summary>
        private byte GetFirstLineSlantsDarkOptimization(ushort data)
        {
            byte value = 1;
            value = (byte)((data >> 4) & 0x7);
            switch (value)
            {
                case 0:
                    value -= 3;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Maps bits 4 to 6 of the byte to a level: 0x00 gives 0, and 0x40 to 0x70 give 1 to 4. The
        /// patterns 0x10, 0x20 and 0x30 match no case and also give 0. For example 0xC5 masks to
        /// 0x40 and returns 1.
        /// </summary>
        private byte GetHeadDarkLineOptFromByte(byte data)
        {
            byte value = 0;
            data &= 0x70;
            switch (data)
            {
                case 0x00:
                    value = 0;
                    break;
                case 0x40:
                    value = 1;
                    break;
                case 0x50:
                    value = 2;
                    break;
                case 0x60:
                    value = 3;
                    break;
                case 0x70:
                    value = 4;
                    break;
            }
            return value;
        }

        /// <summary>
        /// True when bit 14 (0x4000) of the word is set: 0x4000 and 0xC000 give true, 0x3FFF gives
        /// false.
        /// </summary>
        private Boolean GetOpenDet(ushort data)
        {
            if ((data & 0x4000) == 0)
            { 
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// True when bit 2 (0x4) is set: 0x0004 and 0x0006 give true, 0x0003 gives false.
        /// </summary>
        private bool GetDeHost(ushort data)
        {
            if ((data & 0x4) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Tests the same bit 14 as GetOpenDet, so for any word the two return the same answer.
        /// </summary>
        private bool GetClolorAjustEn(ushort data)
        {
            if ((data & 0x4000) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the step number as a ushort with no scaling; values outside 0 to 65535 wrap, so
        /// -1 becomes 65535 and 70000 becomes 4464.
        /// </summary>
        private ushort GetGainRegistorData(int gainStep)
        {
            int thirdValue = 0;
            thirdValue = gainStep; 
            return (ushort)thirdValue;
        }

        /// <summary>
        /// Leaves data null and returns false, so callers must check the result before using the
        /// array.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// Sets the chip identity that every frame writes into byte 0 and that every FromBytes
        /// method requires in the incoming byte 0.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_ICN2065;
        }

        /// <summary>
        /// Runs all 47 ToBytes methods, from the first register through the forty-seventh, in
        /// order, and discards every array they return. Those methods only read this object's
        /// fields; the calls they make into other objects are property reads and, in
        /// ToBytesTwentyNineReg, TwentyEightRegValueConvert, so any lasting effect of this method
        /// comes from those calls.
        /// </summary>
        public void UpdataToRegValue()
        {
            ToBytes();
            ToBytesSecondReg();
            ToBytesThirdReg();
            ToBytesFourReg();
            ToBytesFiveReg();
            ToBytesSixReg();
            ToBytesSevenReg();
            ToBytesEightReg();
            ToBytesNineReg();
            ToBytesTenReg();
            ToBytesElevenReg();
            ToBytesTwelveReg();
            ToBytesThirteenReg();
            ToBytesForteenReg();
            ToBytesFifteenReg();
            ToBytesSixteenReg();
            ToBytesSeveteenReg();
            ToBytesEighteenReg();
            ToBytesNineteenReg();
            ToBytesTwentyReg();
            ToBytesTwentyOneReg();
            ToBytesTwentyTwoReg();
            ToBytesTwentyThreeReg();
            ToBytesTwentyFourReg();
            ToBytesTwentyFiveReg();
            ToBytesTwentySixReg();
            ToBytesTwentySevenReg();
            ToBytesTwentyEightReg();
            ToBytesTwentyNineReg();
            ToBytesThirtyReg();
            ToBytesThirtyOneReg();
            ToBytesThirtyTwoReg();
            ToBytesThirtyThreeReg();
            ToBytesThirtyFourReg();
            ToBytesThirtyFiveReg();
            ToBytesThirtySixReg();
            ToBytesThirtySevenReg();
            ToBytesThirtyEightReg();
            ToBytesThirtyNineReg();
            ToBytesFortyReg();
            ToBytesFortyOneReg();
            ToBytesFortyTwoReg();
            ToBytesFortyThreeReg();
            ToBytesFortyFourReg();
            ToBytesFortyFiveReg();
            ToBytesFortySixReg();
            ToBytesFortySevenReg();
            
        }

        public void UpdataRegValue()
        {

        }
    }
}
