/*
 * Packs per-channel register words into fixed 11-byte frames and reads them back, for the Red,
 * Green, Blue and VRed property objects held in ChipExtend. Each numbered register has three
 * methods. ToBytes* builds a frame from the stored words. GetMask* fills an out array with the
 * same layout and returns true. FromBytes* checks length and chip type, then writes the words
 * back. Every frame puts the chip type in byte 0 and two header bytes in bytes 1–2, followed by
 * four little-endian words in the order Red, Green, Blue, VRed, and bit 0 of byte 9 always carries
 * Red's IsAdvancedMode. PartNumPerRef and MutiRate are kept in step through their setters.
 * UpdataToRegValue runs every builder in register order.
 */
using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Protocol;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Register configuration for Chip_ICN2065 built on ChipRegistorConfigBase. Most of its state
    /// lives in ChipExtend, whose four channel properties each hold one UInt16 per numbered
    /// register, plus ScanType, GraySelect and the PartNumPerRef/MutiRate pair. The overrides below
    /// translate that state to and from the base class's frame format.
    /// </summary>
    public class ChipICN2065RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Channel selector taken by some private helpers. Its values 0–3 match the order in which
        /// the channel words appear in every frame: Red, Green, Blue, VRed.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }

        /// <summary>
        /// Starts as (ScanType)0xff rather than a named member. GetThridDataFormExtend subtracts 1
        /// from the integer value, so this default becomes 0xFE before that helper masks it.
        /// </summary>
        private ScanType _scanType = (ScanType)0xff;
        /// <summary>
        /// XmlSerializer writes and reads this property under the element name ScanType.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ScanType")]
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        private ChipICN2065RGBVExtendProperty _chipExtend = new ChipICN2065RGBVExtendProperty();
        public ChipICN2065RGBVExtendProperty ChipExtend
        {
            get { return _chipExtend; }
            set { _chipExtend = value; }
        }

        /// <summary>
        /// Public backing field for GraySelect. The constructor with arguments fills it through the
        /// property; none of the frame builders here read it.
        /// </summary>
        public byte _graySelect;
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }

        /// <summary>
        /// _partNumPerRef and _mutiRate are two views of one setting, and each property setter
        /// recomputes the other (8 parts pairs with rate 3, the defaults). Writing either field
        /// directly skips that pairing.
        /// </summary>
        private int _partNumPerRef = 8;
        protected byte _mutiRate = 0x3;

        /// <summary>
        /// Setting 5 stores 5 here and rate 3 in _mutiRate. Reading PartNumPerRef afterwards still
        /// returns 5, because only the MutiRate setter rounds the part count to a power of two.
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set
            {
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }
        
        /// <summary>
        /// Setting MutiRate rewrites PartNumPerRef as 1, 2, 4 or 8. For example, MutiRate = 2 makes
        /// PartNumPerRef 4, and any rate above 3 makes it 1.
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
        /// Maps a part count to a two-bit rate by rounding up to the next power of two: ≤1→0, 2→1,
        /// 3–4→2, 5–8→3. A count above 8 matches no branch and returns the starting 0, the same as
        /// a count of 1.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte rate = 0;
            if (partNumPerRef <= 1)
            {
                rate = 0;
            }
            else if (partNumPerRef <= 2)
            {
                rate = 1;
            }
            else if (partNumPerRef <= 4)
            {
                rate = 2;
            }
            else if (partNumPerRef <= 8)
            {
                rate = 3;
            }
            return rate;
        }

        /// <summary>
        /// Inverse of PartNumToMutiRate: 0→1, 1→2, 2→4, 3→8. Rates 4–255 match no branch and return
        /// the starting value 1. On a byte, the ≤ 0 test matches 0 only.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int num = 1;
            if (mutiRate <= 0)
            {
                num = 1;
            }
            else if (mutiRate <= 1)
            {
                num = 2;
            }
            else if (mutiRate <= 2)
            {
                num = 4;
            }
            else if (mutiRate <= 3)
            {
                num = 8;
            }
            return num;
        }

        /// <summary>
        /// Parameterless constructor; XmlSerializer can create instances only through one like
        /// this. It sets the base-class register flags (second and third on, special off) and the
        /// special frame length.
        /// </summary>
        public ChipICN2065RegistorConfig()
        {
            _isUseSpecialRegistor       = false;
            DATA_LEN_SPECIAL_REG          = 11;

            _isUseSecondRegistor = true;            
            _isUseThirdRegistor = true;
        }

        /// <summary>
        /// Builds a configuration from explicit values. Extend must not be null. Its Red, Green and
        /// Blue properties get scanType before it becomes ChipExtend; VRedProperty's ScanType stays
        /// as the caller left it.
        /// </summary>
        public ChipICN2065RegistorConfig(ScanType scanType, 
                                        byte graySelect,
                                        int partNumPerRef,
                                        bool isClearGhost,                                        
                                        ChipICN2065RGBVExtendProperty Extend)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseSpecialRegistor       = false;
            DATA_LEN_SPECIAL_REG          = 11;
            // GraySelect is set through its property. partNumPerRef below goes straight into the
            // field, so _mutiRate is not recomputed and keeps its initializer value 0x3.
            GraySelect                  = graySelect;
            Extend.RedProperty.ScanType = scanType;
            Extend.GreenProperty.ScanType = scanType;
            Extend.BlueProperty.ScanType = scanType;
            ChipExtend = Extend;
            _scanType = scanType;
            _partNumPerRef = partNumPerRef;
            
        }

        /// <summary>
        /// Builds the first-register frame from each channel's FirstRegValue. Bytes 1–2 are 0xFF,
        /// and bytes 3–10 hold the four words low byte first. The length comes from DATA_LEN, which
        /// must be at least 11 for the writes to index 10.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x55;

            // Low byte first: a FirstRegValue of 0x1234 gives data[3] = 0x34 and data[4] = 0x12.
            // Each byte cast keeps 8 bits, so no part of the UInt16 is lost.
            value = ChipExtend.RedProperty.FirstRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FirstRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FirstRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FirstRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            // Bit 0 of byte 9 carries Red's IsAdvancedMode and replaces the lowest bit of VRed's
            // word. Because & binds tighter than |, this reads (data[9] & 0xFE) | 1, so 0x34
            // becomes 0x35 and 0x35 stays 0x35.
            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                // Clearing case: 0x35 & 0xFE gives 0x34, and | 0 leaves it unchanged.
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// 根据传进的字节数组中数据，设置芯片配置参数从而初始化
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            //检查值的有效性
            if ((data == null) || (data.Length != DATA_LEN))
            {
                // Parses a first-register frame. A null array or any length other than DATA_LEN is
                // rejected before any state changes. Because || short-circuits, a null array
                // returns false instead of throwing on data.Length.
                return false;
            }

            // Byte 0 must be a defined chip type and must parse to this object's own
            // ConfigChipType. A frame built for another chip returns false and leaves ChipExtend
            // untouched.
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            // The byte is turned back into a ChipType by parsing its decimal text, then compared
            // with the configured type.
            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data1 = 0;
            UInt16 green_data1 = 0;
            UInt16 blue_data1 = 0;
            UInt16 vred_data1 = 0;

            // Each word is rebuilt low byte first: data[3] = 0x34 and data[4] = 0x12 give 0x1234.
            // Two bytes cannot exceed 0xFFFF, so the UInt16 cast never truncates.
            red_data1 = (UInt16)((data[4] << 8) + data[3]);
            green_data1 = (UInt16)((data[6] << 8) + data[5]);
            blue_data1 = (UInt16)((data[8] << 8) + data[7]);
            vred_data1 = (UInt16)((data[10] << 8) + data[9]);

            // Bit 0 of the VRed word is read back as Red's IsAdvancedMode, reversing the step in
            // ToBytes. The whole VRed word, that bit included, is still stored below.
            if ((byte)(vred_data1 & 1) == 1)
            {
                ChipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                ChipExtend.RedProperty.IsAdvancedMode = false;
            }        

            // The words are assigned only after every check has passed, so a false return never
            // leaves ChipExtend partly updated.
            ChipExtend.RedProperty.FirstRegValue = red_data1;
            ChipExtend.GreenProperty.FirstRegValue = green_data1;
            ChipExtend.BlueProperty.FirstRegValue = blue_data1;
            ChipExtend.VRedProperty.FirstRegValue = vred_data1;
            

            return true;
        }

        /// <summary>
        /// Fills data with exactly the bytes ToBytes returns for the first register and always
        /// returns true. A new array is allocated on every call, so changing it does not affect
        /// ChipExtend.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x55;

            value = ChipExtend.RedProperty.FirstRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FirstRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FirstRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FirstRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Second-register frame built from SecondRegValue and sized by DATA_LEN_SECOND_REG, which
        /// must be at least 11. Bytes 1 and 2 are 0xFE and 0x03 here, not the 0xFF pair of the
        /// first frame and of GetMaskSecondReg. The channel words and the bit-0 flag follow the
        /// common layout.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            data[1] = 0xfe;
            data[2] = 0x3;
            UInt16 value = 0x155;


            value = ChipExtend.RedProperty.SecondRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.SecondRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.SecondRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.SecondRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;          
        }

        /// <summary>
        /// Gives the same channel words and advanced-mode bit as ToBytesSecondReg, but with 0xFF in
        /// both bytes 1 and 2. It returns true once the array is filled.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            // No. 1 字节 芯片类型
            data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[2] = 0xff;
            data[1] = 0xff;
            UInt16 value = 0x155;

            value = ChipExtend.RedProperty.SecondRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.SecondRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.SecondRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.SecondRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;           
        }

        /// <summary>
        /// Parses a second-register frame with the same null, length and chip-type checks as
        /// FromBytes, but against DATA_LEN_SECOND_REG. Bytes 1–2 are not examined, so frames from
        /// ToBytesSecondReg and from GetMaskSecondReg are both accepted.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            //检查值的有效性
            if ((data == null) || (data.Length != DATA_LEN_SECOND_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data2 = 0;
            UInt16 green_data2 = 0;
            UInt16 blue_data2 = 0;
            UInt16 vred_data2 = 0;

            red_data2 = (UInt16)((data[4] << 8) + data[3]);
            green_data2 = (UInt16)((data[6] << 8) + data[5]);
            blue_data2 = (UInt16)((data[8] << 8) + data[7]);
            vred_data2 = (UInt16)((data[10] << 8) + data[9]);

            // Like FromBytes, this parser rewrites Red's IsAdvancedMode from bit 0 of the VRed
            // word, so whichever of the first three parsers runs last decides the flag.
            if ((byte)(vred_data2 & 1) == 1)
            {
                ChipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                ChipExtend.RedProperty.IsAdvancedMode = false;
            }

            ChipExtend.RedProperty.SecondRegValue   = red_data2;
            ChipExtend.GreenProperty.SecondRegValue = green_data2;
            ChipExtend.BlueProperty.SecondRegValue  = blue_data2;
            ChipExtend.VRedProperty.SecondRegValue  = vred_data2;  

            return true;
        }

        /// <summary>
        /// Third-register words are derived rather than copied. Each comes from
        /// GetThridDataFormExtend, which combines the current ScanType with the high byte of that
        /// channel's ThreeRegValue. Red, Green and Blue therefore share one low byte, and VRed has
        /// it too until bit 0 is overwritten.
        /// </summary>
        public override byte[] ToBytesThirdReg()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x21f;

            // Worked case: ScanType with integer value 8 and Red ThreeRegValue 0x1234 give the
            // word 0x1207, so data[3] = 0x07 and data[4] = 0x12.
            value = GetThridDataFormExtend(ChipExtend.RedProperty);
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = GetThridDataFormExtend(ChipExtend.GreenProperty);
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = GetThridDataFormExtend(ChipExtend.BlueProperty);
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = GetThridDataFormExtend(ChipExtend.VRedProperty);
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data; 
        }

        /// <summary>
        /// Mask form of the third-register frame. The words are derived through
        /// GetThridDataFormExtend just as in ToBytesThirdReg, the bytes match, and the result is
        /// always true.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = new byte[DATA_LEN_THIRD_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x21f;

            value = GetThridDataFormExtend(ChipExtend.RedProperty);
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = GetThridDataFormExtend(ChipExtend.GreenProperty);
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = GetThridDataFormExtend(ChipExtend.BlueProperty);
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);
                       
            value = GetThridDataFormExtend(ChipExtend.VRedProperty);
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Stores the full third-register words, low byte included, into ThreeRegValue.
        /// ToBytesThirdReg later keeps only each high byte and rebuilds the low byte from ScanType,
        /// which this parser does not update.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data  = 0;
            UInt16 green_data  = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            // Third parser that sets Red's IsAdvancedMode from the VRed word's bit 0, in step with
            // FromBytes and FromBytesSecondReg.
            if ((byte)(vred_data & 1) == 1)
            {
                ChipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                ChipExtend.RedProperty.IsAdvancedMode = false;
            }

            ChipExtend.RedProperty.ThreeRegValue    = red_data;
            ChipExtend.GreenProperty.ThreeRegValue  = green_data;
            ChipExtend.BlueProperty.ThreeRegValue   = blue_data;
            ChipExtend.VRedProperty.ThreeRegValue   = vred_data;

            return true;
        }        

        /// <summary>
        /// Register four is the first of the trios that share the common layout with an 11-byte
        /// DATA_LEN_SPECIAL_REG frame. This builder copies each channel's FourRegValue unchanged,
        /// apart from bit 0 of byte 9.
        /// </summary>
        public override byte[] ToBytesFourReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x33f;

            value = ChipExtend.RedProperty.FourRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FourRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FourRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FourRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            // Bit 0 of byte 9 follows Red's IsAdvancedMode, whatever bit 0
            // VRedProperty.FourRegValue holds.
            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }
         
        /// <summary>
        /// Same bytes as ToBytesFourReg, returned through the out parameter; true is the only
        /// result.
        /// </summary>
        public override bool GetMaskFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x33f;

            value = ChipExtend.RedProperty.FourRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FourRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FourRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FourRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Unlike the first three parsers, this one leaves IsAdvancedMode alone, so bit 0 of byte 9
        /// lands only in VRed's FourRegValue. Round trip with VRed 0x0301 and Red not advanced:
        /// byte 9 goes out as 0x00, so 0x0300 comes back.
        /// </summary>
        public override bool FromBytesFourReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.FourRegValue = red_data;
            ChipExtend.GreenProperty.FourRegValue = green_data;
            ChipExtend.BlueProperty.FourRegValue = blue_data;
            ChipExtend.VRedProperty.FourRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// FiveRegValue frame: bytes 3–10 hold the Red, Green, Blue and VRed words in that order,
        /// each low byte then high byte. Bytes 1–2 stay 0xFF whatever the properties hold.
        /// </summary>
        public override byte[] ToBytesFiveReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x403;

            value = ChipExtend.RedProperty.FiveRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FiveRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FiveRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FiveRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form of the FiveRegValue frame. Its bytes are identical to ToBytesFiveReg's,
        /// delivered through the out parameter with a true result.
        /// </summary>
        public override bool GetMaskFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x403;

            value = ChipExtend.RedProperty.FiveRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FiveRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FiveRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FiveRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Writes FiveRegValue for all four channels from an 11-byte frame whose byte 0 matches
        /// this chip. Any failed check returns false before the first assignment.
        /// </summary>
        public override bool FromBytesFiveReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.FiveRegValue = red_data;
            ChipExtend.GreenProperty.FiveRegValue = green_data;
            ChipExtend.BlueProperty.FiveRegValue = blue_data;
            ChipExtend.VRedProperty.FiveRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// SixRegValue frame. A Blue SixRegValue of 0x050C lands as data[7] = 0x0C and data[8] =
        /// 0x05. Red's advanced flag replaces bit 0 of data[9] only and never touches another
        /// channel's bytes.
        /// </summary>
        public override byte[] ToBytesSixReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x50c;

            value = ChipExtend.RedProperty.SixRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.SixRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.SixRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.SixRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Returns a new 11-byte array equal to ToBytesSixReg's output. The method has no false
        /// path, so its result only signals that it finished.
        /// </summary>
        public override bool GetMaskSixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x50c;

            value = ChipExtend.RedProperty.SixRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.SixRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.SixRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.SixRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Restores SixRegValue on each channel. The frame must be exactly DATA_LEN_SPECIAL_REG
        /// long, so an otherwise valid 12-byte buffer is rejected rather than truncated.
        /// </summary>
        public override bool FromBytesSixReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.SixRegValue = red_data;
            ChipExtend.GreenProperty.SixRegValue = green_data;
            ChipExtend.BlueProperty.SixRegValue = blue_data;
            ChipExtend.VRedProperty.SixRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// SevenRegValue frame. The VRed word in bytes 9–10 is the stored value with bit 0 replaced
        /// by Red's IsAdvancedMode: 0x0602 with the flag set goes out as 0x03, 0x06.
        /// </summary>
        public override byte[] ToBytesSevenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x602;

            value = ChipExtend.RedProperty.SevenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.SevenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.SevenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.SevenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);


            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask variant for the seventh register. Its bytes, flag handling included, are those of
        /// ToBytesSevenReg.
        /// </summary>
        public override bool GetMaskSevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x602;

            value = ChipExtend.RedProperty.SevenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.SevenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.SevenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.SevenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Parses the SevenRegValue words. Green's word comes from bytes 5 and 6, so 0x02, 0x06
        /// becomes 0x0602; the other channels follow the same pairing.
        /// </summary>
        public override bool FromBytesSevenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.SevenRegValue = red_data;
            ChipExtend.GreenProperty.SevenRegValue = green_data;
            ChipExtend.BlueProperty.SevenRegValue = blue_data;
            ChipExtend.VRedProperty.SevenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// Eighth register: copies EightRegValue for each channel into the common layout. Building
        /// the frame only reads ChipExtend and changes none of its values.
        /// </summary>
        public override byte[] ToBytesEightReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x720;

            value = ChipExtend.RedProperty.EightRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.EightRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.EightRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.EightRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Same content as ToBytesEightReg through an out parameter. The array is assigned first,
        /// and C# requires that on every path before the method returns.
        /// </summary>
        public override bool GetMaskEightReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x720;

            value = ChipExtend.RedProperty.EightRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.EightRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.EightRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.EightRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Reads EightRegValue back for all channels. Null is tested before the length, so a null
        /// array returns false instead of throwing.
        /// </summary>
        public override bool FromBytesEightReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.EightRegValue = red_data;
            ChipExtend.GreenProperty.EightRegValue = green_data;
            ChipExtend.BlueProperty.EightRegValue = blue_data;
            ChipExtend.VRedProperty.EightRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// NineRegValue frame in the common layout. The two header bytes are fixed at 0xFF and
        /// depend on no property.
        /// </summary>
        public override byte[] ToBytesNineReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x820;

            value = ChipExtend.RedProperty.NineRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.NineRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.NineRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.NineRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form for the ninth register; bytes 0–10 match ToBytesNineReg, and the result is
        /// true.
        /// </summary>
        public override bool GetMaskNineReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x820;

            value = ChipExtend.RedProperty.NineRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.NineRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.NineRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.NineRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Stores NineRegValue on every channel, with VRed's word keeping whatever bit 0 the frame
        /// held. IsAdvancedMode is not derived from it in this parser.
        /// </summary>
        public override bool FromBytesNineReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.NineRegValue = red_data;
            ChipExtend.GreenProperty.NineRegValue = green_data;
            ChipExtend.BlueProperty.NineRegValue = blue_data;
            ChipExtend.VRedProperty.NineRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// TenRegValue frame. (byte)value keeps bits 0–7 and (byte)(value &gt;&gt; 8) keeps bits
        /// 8–15, so all sixteen bits of each channel word reach the frame, except VRed's bit 0.
        /// </summary>
        public override byte[] ToBytesTenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x908;

            value = ChipExtend.RedProperty.TenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask copy of the TenRegValue frame. A new array is allocated per call, so callers may
        /// hold on to it after later changes to ChipExtend.
        /// </summary>
        public override bool GetMaskTenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x908;

            value = ChipExtend.RedProperty.TenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Parses the TenRegValue words. Byte 0 is checked twice: first that it is a defined chip
        /// type at all, then that it equals this configuration's type.
        /// </summary>
        public override bool FromBytesTenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.TenRegValue = red_data;
            ChipExtend.GreenProperty.TenRegValue = green_data;
            ChipExtend.BlueProperty.TenRegValue = blue_data;
            ChipExtend.VRedProperty.TenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ElevenRegValue frame. Red 0x0A08 with the advanced flag clear gives bytes 3–4 = 0x08,
        /// 0x0A; the flag step touches only byte 9.
        /// </summary>
        public override byte[] ToBytesElevenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xa08;

            value = ChipExtend.RedProperty.ElevenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ElevenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ElevenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ElevenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Same eleven-register bytes as ToBytesElevenReg, placed in the out array; returns true.
        /// </summary>
        public override bool GetMaskElevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xa08;

            value = ChipExtend.RedProperty.ElevenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ElevenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ElevenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ElevenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Restores ElevenRegValue on all four channels. A frame with a wrong chip type in byte 0
        /// returns false, and the words already stored are kept.
        /// </summary>
        public override bool FromBytesElevenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ElevenRegValue = red_data;
            ChipExtend.GreenProperty.ElevenRegValue = green_data;
            ChipExtend.BlueProperty.ElevenRegValue = blue_data;
            ChipExtend.VRedProperty.ElevenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// TwelveRegValue frame. Each channel's word is read from its own property; no value passes
        /// from one channel to the next, as every read overwrites the local value.
        /// </summary>
        public override byte[] ToBytesTwelveReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xb80;

            value = ChipExtend.RedProperty.TwelveRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = 0xb00;
            value = ChipExtend.GreenProperty.TwelveRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwelveRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwelveRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form of the twelfth-register frame; bytes identical to ToBytesTwelveReg.
        /// </summary>
        public override bool GetMaskTwelveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xb80;

            value = ChipExtend.RedProperty.TwelveRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = 0xb00;
            value = ChipExtend.GreenProperty.TwelveRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwelveRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwelveRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Parses the TwelveRegValue words. Header bytes 1–2 are not validated, so only length and
        /// byte 0 decide whether the frame is accepted.
        /// </summary>
        public override bool FromBytesTwelveReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.TwelveRegValue = red_data;
            ChipExtend.GreenProperty.TwelveRegValue = green_data;
            ChipExtend.BlueProperty.TwelveRegValue = blue_data;
            ChipExtend.VRedProperty.TwelveRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ThirteenRegValue frame. Each word is written independently from its channel property, so
        /// the Green bytes depend only on GreenProperty.ThirteenRegValue.
        /// </summary>
        public override byte[] ToBytesThirteenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xc01;

            value = ChipExtend.RedProperty.ThirteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = 0xc20;
            value = ChipExtend.GreenProperty.ThirteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask variant for the thirteenth register; its bytes and the bit-0 handling match
        /// ToBytesThirteenReg.
        /// </summary>
        public override bool GetMaskThirteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xc01;

            value = ChipExtend.RedProperty.ThirteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = 0xc20;
            value = ChipExtend.GreenProperty.ThirteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Reads the ThirteenRegValue words back. Blue's bytes 7 and 8 equal to 0xFF, 0x00 give
        /// 0x00FF, not 0xFF00: the higher index is always the high byte.
        /// </summary>
        public override bool FromBytesThirteenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ThirteenRegValue = red_data;
            ChipExtend.GreenProperty.ThirteenRegValue = green_data;
            ChipExtend.BlueProperty.ThirteenRegValue = blue_data;
            ChipExtend.VRedProperty.ThirteenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ForteenRegValue frame in the common layout. VRed 0x0D01 with the advanced flag clear is
        /// sent as 0x00, 0x0D, because clearing bit 0 turns 0x01 into 0x00.
        /// </summary>
        public override byte[] ToBytesForteenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xd01;

            value = ChipExtend.RedProperty.ForteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ForteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ForteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ForteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form for the ForteenRegValue register: same eleven bytes as ToBytesForteenReg, and
        /// the result is always true.
        /// </summary>
        public override bool GetMaskForteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xd01;

            value = ChipExtend.RedProperty.ForteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ForteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ForteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ForteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Stores ForteenRegValue for the four channels. Since IsAdvancedMode is not read back
        /// here, a VRed word whose bit 0 was overwritten on the way out comes back in that
        /// overwritten form.
        /// </summary>
        public override bool FromBytesForteenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ForteenRegValue = red_data;
            ChipExtend.GreenProperty.ForteenRegValue = green_data;
            ChipExtend.BlueProperty.ForteenRegValue = blue_data;
            ChipExtend.VRedProperty.ForteenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// FifteenRegValue frame. Bytes 1–2 are the fixed 0xFF pair, and bytes 3–10 carry the four
        /// channel words low byte first.
        /// </summary>
        public override byte[] ToBytesFifteenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xe04;

            value = ChipExtend.RedProperty.FifteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FifteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FifteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FifteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Fifteenth-register mask. It returns the same bytes ToBytesFifteenReg builds, in a newly
        /// allocated array.
        /// </summary>
        public override bool GetMaskFifteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xe04;

            value = ChipExtend.RedProperty.FifteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FifteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FifteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FifteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Parses the FifteenRegValue words. All four channels are assigned together after
        /// validation, in the order Red, Green, Blue, VRed.
        /// </summary>
        public override bool FromBytesFifteenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.FifteenRegValue = red_data;
            ChipExtend.GreenProperty.FifteenRegValue = green_data;
            ChipExtend.BlueProperty.FifteenRegValue = blue_data;
            ChipExtend.VRedProperty.FifteenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// SixteenRegValue frame. Red 0x0F01 goes to bytes 3–4 as 0x01, 0x0F; VRed's byte 9 then
        /// has bit 0 set or cleared according to Red's advanced flag.
        /// </summary>
        public override byte[] ToBytesSixteenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf01;

            value = ChipExtend.RedProperty.SixteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.SixteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.SixteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.SixteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask copy of the sixteenth-register frame; always returns true.
        /// </summary>
        public override bool GetMaskSixteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf01;

            value = ChipExtend.RedProperty.SixteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.SixteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.SixteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.SixteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Restores SixteenRegValue on each channel from an exactly 11-byte frame; any other
        /// length, including a longer one, returns false.
        /// </summary>
        public override bool FromBytesSixteenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.SixteenRegValue = red_data;
            ChipExtend.GreenProperty.SixteenRegValue = green_data;
            ChipExtend.BlueProperty.SixteenRegValue = blue_data;
            ChipExtend.VRedProperty.SixteenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// SeveteenRegValue frame in the common layout. Only the property values and Red's
        /// IsAdvancedMode affect the output.
        /// </summary>
        public override byte[] ToBytesSeveteenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1042;

            value = ChipExtend.RedProperty.SeveteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.SeveteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.SeveteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.SeveteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form for the SeveteenRegValue register, byte for byte equal to ToBytesSeveteenReg.
        /// </summary>
        public override bool GetMaskSeveteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1042;

            value = ChipExtend.RedProperty.SeveteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.SeveteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.SeveteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.SeveteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Reads the SeveteenRegValue words. VRed's word is (data[10] &lt;&lt; 8) + data[9]; bytes
        /// 0x42 and 0x10 give 0x1042.
        /// </summary>
        public override bool FromBytesSeveteenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.SeveteenRegValue = red_data;
            ChipExtend.GreenProperty.SeveteenRegValue = green_data;
            ChipExtend.BlueProperty.SeveteenRegValue = blue_data;
            ChipExtend.VRedProperty.SeveteenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// EighteenRegValue frame. Green 0x1121 occupies data[5] = 0x21 and data[6] = 0x11; byte
        /// 9's lowest bit is the only place a flag enters.
        /// </summary>
        public override byte[] ToBytesEighteenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1121;

            value = ChipExtend.RedProperty.EighteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.EighteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.EighteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.EighteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Eighteenth-register mask: the same eleven bytes as the builder, through the out array.
        /// </summary>
        public override bool GetMaskEighteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1121;

            value = ChipExtend.RedProperty.EighteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.EighteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.EighteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.EighteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Parses EighteenRegValue for all channels. As in the other parsers from the fourth
        /// register on, Red's IsAdvancedMode stays as it was.
        /// </summary>
        public override bool FromBytesEighteenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.EighteenRegValue = red_data;
            ChipExtend.GreenProperty.EighteenRegValue = green_data;
            ChipExtend.BlueProperty.EighteenRegValue = blue_data;
            ChipExtend.VRedProperty.EighteenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// NineteenRegValue frame, copying each channel's word unchanged apart from VRed's bit 0.
        /// </summary>
        public override byte[] ToBytesNineteenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1201;

            value = ChipExtend.RedProperty.NineteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.NineteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.NineteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.NineteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask variant for the nineteenth register; always true, with bytes matching
        /// ToBytesNineteenReg.
        /// </summary>
        public override bool GetMaskNineteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1201;

            value = ChipExtend.RedProperty.NineteenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.NineteenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.NineteenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.NineteenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Stores NineteenRegValue. Round trip with VRed 0x1200 and Red advanced: byte 9 goes out
        /// as 0x01, so VRed comes back as 0x1201.
        /// </summary>
        public override bool FromBytesNineteenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.NineteenRegValue = red_data;
            ChipExtend.GreenProperty.NineteenRegValue = green_data;
            ChipExtend.BlueProperty.NineteenRegValue = blue_data;
            ChipExtend.VRedProperty.NineteenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// TwentyRegValue frame. The header, the word order and the bit-0 rule are those of every
        /// frame from the fourth register on.
        /// </summary>
        public override byte[] ToBytesTwentyReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1308;

            value = ChipExtend.RedProperty.TwentyRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form for the twentieth register, sharing ToBytesTwentyReg's bytes.
        /// </summary>
        public override bool GetMaskTwentyReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1308;

            value = ChipExtend.RedProperty.TwentyRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Reads the TwentyRegValue words back. Byte 0 must match this chip's type exactly, so a
        /// frame from another ChipRegistorConfigBase subclass is refused.
        /// </summary>
        public override bool FromBytesTwentyReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.TwentyRegValue = red_data;
            ChipExtend.GreenProperty.TwentyRegValue = green_data;
            ChipExtend.BlueProperty.TwentyRegValue = blue_data;
            ChipExtend.VRedProperty.TwentyRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// TwentyOneRegValue frame. Blue 0x1400 is written as data[7] = 0x00 and data[8] = 0x14.
        /// </summary>
        public override byte[] ToBytesTwentyOneReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1400;

            value = ChipExtend.RedProperty.TwentyOneRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyOneRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyOneRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyOneRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Twenty-first-register mask: same bytes as the builder, out through the parameter, result
        /// true.
        /// </summary>
        public override bool GetMaskTwentyOneReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1400;

            value = ChipExtend.RedProperty.TwentyOneRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyOneRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyOneRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyOneRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }


            return true;
        }

        /// <summary>
        /// Parses TwentyOneRegValue for Red, Green, Blue and VRed. Validation runs entirely before
        /// any property is set.
        /// </summary>
        public override bool FromBytesTwentyOneReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.TwentyOneRegValue = red_data;
            ChipExtend.GreenProperty.TwentyOneRegValue = green_data;
            ChipExtend.BlueProperty.TwentyOneRegValue = blue_data;
            ChipExtend.VRedProperty.TwentyOneRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// TwentyTwoRegValue frame built from the four channel words. A fresh array is returned, so
        /// repeated calls never share storage.
        /// </summary>
        public override byte[] ToBytesTwentyTwoReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1500;

            value = ChipExtend.RedProperty.TwentyTwoRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyTwoRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyTwoRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyTwoRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask variant for the twenty-second register, with the same flag handling in byte 9 as
        /// ToBytesTwentyTwoReg.
        /// </summary>
        public override bool GetMaskTwentyTwoReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1500;

            value = ChipExtend.RedProperty.TwentyTwoRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyTwoRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyTwoRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyTwoRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);


            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Restores the TwentyTwoRegValue words. A frame shorter than 11 bytes is rejected by the
        /// length check before any index is read, so it cannot throw.
        /// </summary>
        public override bool FromBytesTwentyTwoReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.TwentyTwoRegValue = red_data;
            ChipExtend.GreenProperty.TwentyTwoRegValue = green_data;
            ChipExtend.BlueProperty.TwentyTwoRegValue = blue_data;
            ChipExtend.VRedProperty.TwentyTwoRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// TwentyThreeRegValue frame. Red 0x16FF gives bytes 3–4 = 0xFF, 0x16; nothing but VRed's
        /// byte 9 is altered after the copy.
        /// </summary>
        public override byte[] ToBytesTwentyThreeReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1600;

            value = ChipExtend.RedProperty.TwentyThreeRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyThreeRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyThreeRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyThreeRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Twenty-third-register mask with bytes equal to ToBytesTwentyThreeReg; returns true.
        /// </summary>
        public override bool GetMaskTwentyThreeReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1600;

            value = ChipExtend.RedProperty.TwentyThreeRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyThreeRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyThreeRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyThreeRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Stores TwentyThreeRegValue on every channel; IsAdvancedMode is not changed by this
        /// parser.
        /// </summary>
        public override bool FromBytesTwentyThreeReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.TwentyThreeRegValue = red_data;
            ChipExtend.GreenProperty.TwentyThreeRegValue = green_data;
            ChipExtend.BlueProperty.TwentyThreeRegValue = blue_data;
            ChipExtend.VRedProperty.TwentyThreeRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// TwentyFourRegValue frame in the common layout. VRed 0x17F0 with the advanced flag set is
        /// sent as 0xF1, 0x17.
        /// </summary>
        public override byte[] ToBytesTwentyFourReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x17f0;

            value = ChipExtend.RedProperty.TwentyFourRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyFourRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyFourRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyFourRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form for the twenty-fourth register, matching the builder byte for byte.
        /// </summary>
        public override bool GetMaskTwentyFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x17f0;

            value = ChipExtend.RedProperty.TwentyFourRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyFourRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyFourRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyFourRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Reads the TwentyFourRegValue words. Bytes 9–10 of 0xF1, 0x17 become VRed 0x17F1, flag
        /// bit included.
        /// </summary>
        public override bool FromBytesTwentyFourReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.TwentyFourRegValue = red_data;
            ChipExtend.GreenProperty.TwentyFourRegValue = green_data;
            ChipExtend.BlueProperty.TwentyFourRegValue = blue_data;
            ChipExtend.VRedProperty.TwentyFourRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// TwentyFiveRegValue frame; each channel word is split into low and high byte at its fixed
        /// offset 3, 5, 7 or 9.
        /// </summary>
        public override byte[] ToBytesTwentyFiveReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x181f;

            value = ChipExtend.RedProperty.TwentyFiveRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyFiveRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyFiveRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyFiveRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Twenty-fifth-register mask; same bytes and the same true result as every other GetMask*
        /// here.
        /// </summary>
        public override bool GetMaskTwentyFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x181f;

            value = ChipExtend.RedProperty.TwentyFiveRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyFiveRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyFiveRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyFiveRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Parses TwentyFiveRegValue from an 11-byte frame for this chip type and stores one word
        /// per channel.
        /// </summary>
        public override bool FromBytesTwentyFiveReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.TwentyFiveRegValue = red_data;
            ChipExtend.GreenProperty.TwentyFiveRegValue = green_data;
            ChipExtend.BlueProperty.TwentyFiveRegValue = blue_data;
            ChipExtend.VRedProperty.TwentyFiveRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// TwentySixRegValue frame. Green 0x1900 gives data[5] = 0x00 and data[6] = 0x19.
        /// </summary>
        public override byte[] ToBytesTwentySixReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1900;

            value = ChipExtend.RedProperty.TwentySixRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentySixRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentySixRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentySixRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask variant of the twenty-sixth-register frame, equal to ToBytesTwentySixReg.
        /// </summary>
        public override bool GetMaskTwentySixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1900;

            value = ChipExtend.RedProperty.TwentySixRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentySixRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentySixRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentySixRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Restores TwentySixRegValue on each channel. A frame whose byte 0 is not a defined chip
        /// type fails before Parse is called.
        /// </summary>
        public override bool FromBytesTwentySixReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.TwentySixRegValue = red_data;
            ChipExtend.GreenProperty.TwentySixRegValue = green_data;
            ChipExtend.BlueProperty.TwentySixRegValue = blue_data;
            ChipExtend.VRedProperty.TwentySixRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// TwentySevenRegValue frame copying the stored words. The advanced flag is applied last,
        /// after all four words are in place.
        /// </summary>
        public override byte[] ToBytesTwentySevenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1a1f;

            value = ChipExtend.RedProperty.TwentySevenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentySevenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentySevenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentySevenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Twenty-seventh-register mask: out array equal to the builder's output, result true.
        /// </summary>
        public override bool GetMaskTwentySevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1a1f;

            value = ChipExtend.RedProperty.TwentySevenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentySevenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentySevenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentySevenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Reads the TwentySevenRegValue words and stores them unchanged, with VRed's bit 0 kept as
        /// received.
        /// </summary>
        public override bool FromBytesTwentySevenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.TwentySevenRegValue = red_data;
            ChipExtend.GreenProperty.TwentySevenRegValue = green_data;
            ChipExtend.BlueProperty.TwentySevenRegValue = blue_data;
            ChipExtend.VRedProperty.TwentySevenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// TwentyEightRegValue frame. These stored words are copied as they are;
        /// TwentyEightRegValueConvert is used only by the twenty-ninth register's methods.
        /// </summary>
        public override byte[] ToBytesTwentyEightReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1b10;

            value = ChipExtend.RedProperty.TwentyEightRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyEightRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyEightRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyEightRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form for the twenty-eighth register, matching ToBytesTwentyEightReg.
        /// </summary>
        public override bool GetMaskTwentyEightReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1b10;

            value = ChipExtend.RedProperty.TwentyEightRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.TwentyEightRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.TwentyEightRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.TwentyEightRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Stores TwentyEightRegValue on all channels after the usual length and chip-type checks.
        /// </summary>
        public override bool FromBytesTwentyEightReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.TwentyEightRegValue = red_data;
            ChipExtend.GreenProperty.TwentyEightRegValue = green_data;
            ChipExtend.BlueProperty.TwentyEightRegValue = blue_data;
            ChipExtend.VRedProperty.TwentyEightRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// Twenty-ninth-register frame mixing stored words with gains. Red, Green and Blue each
        /// pass their TwentyNineRegValue and the low byte of the matching base-class gain through
        /// TwentyEightRegValueConvert, then keep the stored high byte. VRed is sent as stored.
        /// Bytes 1–2 are 0xFE, 0x03, as in ToBytesSecondReg.
        /// </summary>
        public override byte[] ToBytesTwentyNineReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xfe;
            data[2] = 0x3;

            // (byte) keeps only the low 8 bits of each gain before widening to UInt16, so a gain
            // above 255, such as 0x1A5, would enter as 0xA5.
            UInt16 redValue = (byte)RedGain;
            UInt16 greenValue = (byte)GreenGain;
            UInt16 blueValue = (byte)BlueGain;
            UInt16 vredValue = (byte)VRedGain;

            UInt16 regValue = 0;
            UInt16 data0 = 0;

            #region Red
            regValue = ChipExtend.RedProperty.TwentyNineRegValue;
            // data0 is a working copy passed to the conversion by ref; regValue keeps the original
            // so its high byte can be put back afterwards.
            data0 = ChipExtend.RedProperty.TwentyNineRegValue;
            // Each channel is converted with its own IsAdvancedMode, while bit 0 of byte 9 further
            // down follows Red's flag alone.
            ChipExtend.RedProperty.TwentyEightRegValueConvert(ChipExtend.RedProperty.IsAdvancedMode, ref data0, ref redValue);
            // High byte from the stored word, ORed with data0 as the conversion left it: stored
            // 0x1CD0 with data0 0x00A5 gives 0x1CA5. Any bits data0 has above bit 7 are ORed into
            // the high byte too.
            regValue = (UInt16)((UInt16)(regValue & 0xFF00) | (UInt16)data0);

            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);
            #endregion

            #region Green
            regValue = ChipExtend.GreenProperty.TwentyNineRegValue;
            data0 = ChipExtend.GreenProperty.TwentyNineRegValue;
            ChipExtend.GreenProperty.TwentyEightRegValueConvert(ChipExtend.GreenProperty.IsAdvancedMode, ref data0, ref greenValue);
            regValue = (UInt16)((UInt16)(regValue & 0xFF00) | (UInt16)data0);

            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);
            #endregion

            #region Blue
            regValue = ChipExtend.BlueProperty.TwentyNineRegValue;
            data0 = ChipExtend.BlueProperty.TwentyNineRegValue;
            ChipExtend.BlueProperty.TwentyEightRegValueConvert(ChipExtend.BlueProperty.IsAdvancedMode, ref data0, ref blueValue);
            regValue = (UInt16)((UInt16)(regValue & 0xFF00) | (UInt16)data0);

            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);
            #endregion


            #region VRed
            // VRed skips the gain conversion and goes out as stored, apart from bit 0.
            regValue = ChipExtend.VRedProperty.TwentyNineRegValue;

            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);
            #endregion

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Runs the same gain conversion as ToBytesTwentyNineReg and yields the same channel words,
        /// but bytes 1–2 are 0xFF, 0xFF. Always returns true.
        /// </summary>
        public override bool GetMaskTwentyNineReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1cd0;

            UInt16 redValue = (byte)RedGain;
            UInt16 greenValue = (byte)GreenGain;
            UInt16 blueValue = (byte)BlueGain;
            UInt16 vredValue = (byte)VRedGain;

            UInt16 regValue = 0;
            UInt16 data0 = 0;

            #region Red
            regValue = ChipExtend.RedProperty.TwentyNineRegValue;
            data0 = ChipExtend.RedProperty.TwentyNineRegValue;
            ChipExtend.RedProperty.TwentyEightRegValueConvert(ChipExtend.RedProperty.IsAdvancedMode, ref data0, ref redValue);
            regValue = (UInt16)((UInt16)(regValue & 0xFF00) | (UInt16)data0);

            data[3] = (byte)regValue;
            data[4] = (byte)(regValue >> 8);
            #endregion

            #region Green
            regValue = ChipExtend.GreenProperty.TwentyNineRegValue;
            data0 = ChipExtend.GreenProperty.TwentyNineRegValue;
            ChipExtend.GreenProperty.TwentyEightRegValueConvert(ChipExtend.GreenProperty.IsAdvancedMode, ref data0, ref greenValue);
            regValue = (UInt16)((UInt16)(regValue & 0xFF00) | (UInt16)data0);

            data[5] = (byte)regValue;
            data[6] = (byte)(regValue >> 8);
            #endregion

            #region Blue
            regValue = ChipExtend.BlueProperty.TwentyNineRegValue;
            data0 = ChipExtend.BlueProperty.TwentyNineRegValue;
            ChipExtend.BlueProperty.TwentyEightRegValueConvert(ChipExtend.BlueProperty.IsAdvancedMode, ref data0, ref blueValue);
            regValue = (UInt16)((UInt16)(regValue & 0xFF00) | (UInt16)data0);

            data[7] = (byte)regValue;
            data[8] = (byte)(regValue >> 8);
            #endregion


            #region VRed
            regValue = ChipExtend.VRedProperty.TwentyNineRegValue;

            data[9] = (byte)regValue;
            data[10] = (byte)(regValue >> 8);
            #endregion

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Parses the twenty-ninth register and then rebuilds the gains, so it changes more state
        /// than any other parser. It sets Red's IsAdvancedMode, all four TwentyNineRegValue words,
        /// the base-class RedGain/GreenGain/BlueGain/VRedGain and each property's Gain.
        /// </summary>
        public override bool FromBytesTwentyNineReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);


            // The flag is decoded first because Red's conversion below reads
            // RedProperty.IsAdvancedMode. Moving this after the conversions would convert Red with
            // the previous mode.
            if ((byte)(vred_data & 1) == 1)
            {
                ChipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                ChipExtend.RedProperty.IsAdvancedMode = false;
            }
            
            ChipExtend.RedProperty.TwentyNineRegValue = red_data;
            ChipExtend.GreenProperty.TwentyNineRegValue = green_data;
            ChipExtend.BlueProperty.TwentyNineRegValue = blue_data;
            ChipExtend.VRedProperty.TwentyNineRegValue = vred_data;

            // Only the low byte of each word goes to GetGainFromGainReg; the high byte survives
            // only in TwentyNineRegValue. A word of 0x1CA5 decodes from 0xA5.
            UInt16 redValue = ChipExtend.RedProperty.GetGainFromGainReg((ushort)(red_data & 0xFF));
            UInt16 greenValue = ChipExtend.GreenProperty.GetGainFromGainReg((ushort)((green_data) & 0xFF));
            UInt16 blueValue = ChipExtend.BlueProperty.GetGainFromGainReg((ushort)((blue_data) & 0xFF));
            UInt16 vredValue = ChipExtend.RedProperty.GetGainFromGainReg((ushort)((vred_data) & 0xFF));

            // Both ref arguments may be rewritten by the conversion. regValue is reloaded before
            // each call and not read afterwards, while the gain argument is kept and becomes the
            // stored gain.
            UInt16 regValue = ChipExtend.RedProperty.TwentyNineRegValue;
            ChipExtend.RedProperty.TwentyEightRegValueConvert(ChipExtend.RedProperty.IsAdvancedMode, ref regValue, ref redValue);
            regValue = ChipExtend.GreenProperty.TwentyNineRegValue;
            ChipExtend.GreenProperty.TwentyEightRegValueConvert(ChipExtend.GreenProperty.IsAdvancedMode, ref regValue, ref greenValue);
            regValue = ChipExtend.BlueProperty.TwentyNineRegValue;
            ChipExtend.BlueProperty.TwentyEightRegValueConvert(ChipExtend.BlueProperty.IsAdvancedMode, ref regValue, ref blueValue);

            // VRed's gain comes straight from its decoded low byte, with no
            // TwentyEightRegValueConvert step, matching how the builders send VRed.
            RedGain = redValue;
            GreenGain = greenValue;
            BlueGain = blueValue;
            VRedGain = vredValue;

            // The same four gains are copied into each channel property's Gain, so ChipExtend and
            // the base-class gains agree after parsing.
            ChipExtend.RedProperty.Gain = redValue;
            ChipExtend.GreenProperty.Gain = greenValue;
            ChipExtend.BlueProperty.Gain = blueValue;
            ChipExtend.VRedProperty.Gain = vredValue;

            return true;
        }

        /// <summary>
        /// ThirtyRegValue frame in the common layout; the stored words are copied, with only VRed's
        /// bit 0 replaced.
        /// </summary>
        public override byte[] ToBytesThirtyReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1d0a;

            value = ChipExtend.RedProperty.ThirtyRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form for the thirtieth register, byte for byte equal to ToBytesThirtyReg.
        /// </summary>
        public override bool GetMaskThirtyReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1d0a;

            value = ChipExtend.RedProperty.ThirtyRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Restores ThirtyRegValue on the four channels; gains and IsAdvancedMode are left as they
        /// were.
        /// </summary>
        public override bool FromBytesThirtyReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ThirtyRegValue = red_data;
            ChipExtend.GreenProperty.ThirtyRegValue = green_data;
            ChipExtend.BlueProperty.ThirtyRegValue = blue_data;
            ChipExtend.VRedProperty.ThirtyRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ThirtyOneRegValue frame. Red 0x1E42 gives bytes 3–4 = 0x42, 0x1E.
        /// </summary>
        public override byte[] ToBytesThirtyOneReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1e42;

            value = ChipExtend.RedProperty.ThirtyOneRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyOneRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyOneRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyOneRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Thirty-first-register mask returning the builder's bytes with a true result.
        /// </summary>
        public override bool GetMaskThirtyOneReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1e42;

            value = ChipExtend.RedProperty.ThirtyOneRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyOneRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyOneRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyOneRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Parses ThirtyOneRegValue after confirming the frame length and chip type.
        /// </summary>
        public override bool FromBytesThirtyOneReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ThirtyOneRegValue = red_data;
            ChipExtend.GreenProperty.ThirtyOneRegValue = green_data;
            ChipExtend.BlueProperty.ThirtyOneRegValue = blue_data;
            ChipExtend.VRedProperty.ThirtyOneRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ThirtyTwoRegValue frame; VRed 0x1F04 with the advanced flag set goes out as 0x05, 0x1F.
        /// </summary>
        public override byte[] ToBytesThirtyTwoReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1f04;

            value = ChipExtend.RedProperty.ThirtyTwoRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyTwoRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyTwoRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyTwoRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask variant of the thirty-second-register frame, identical to the builder's output.
        /// </summary>
        public override bool GetMaskThirtyTwoReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x1f04;

            value = ChipExtend.RedProperty.ThirtyTwoRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyTwoRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyTwoRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyTwoRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Stores ThirtyTwoRegValue on each channel. Bytes 0x05, 0x1F come back as VRed 0x1F05,
        /// keeping the flag bit.
        /// </summary>
        public override bool FromBytesThirtyTwoReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ThirtyTwoRegValue = red_data;
            ChipExtend.GreenProperty.ThirtyTwoRegValue = green_data;
            ChipExtend.BlueProperty.ThirtyTwoRegValue = blue_data;
            ChipExtend.VRedProperty.ThirtyTwoRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ThirtyThreeRegValue frame built from the four stored words.
        /// </summary>
        public override byte[] ToBytesThirtyThreeReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x2008;

            value = ChipExtend.RedProperty.ThirtyThreeRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyThreeRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyThreeRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyThreeRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Thirty-third-register mask: same eleven bytes, always true.
        /// </summary>
        public override bool GetMaskThirtyThreeReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x2008;

            value = ChipExtend.RedProperty.ThirtyThreeRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyThreeRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyThreeRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyThreeRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Reads the ThirtyThreeRegValue words; header bytes 1–2 are ignored by the checks.
        /// </summary>
        public override bool FromBytesThirtyThreeReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ThirtyThreeRegValue = red_data;
            ChipExtend.GreenProperty.ThirtyThreeRegValue = green_data;
            ChipExtend.BlueProperty.ThirtyThreeRegValue = blue_data;
            ChipExtend.VRedProperty.ThirtyThreeRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ThirtyFourRegValue frame. Blue 0x2101 lands as data[7] = 0x01 and data[8] = 0x21; the
        /// flag step leaves it alone.
        /// </summary>
        public override byte[] ToBytesThirtyFourReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x2101;

            value = ChipExtend.RedProperty.ThirtyFourRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyFourRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyFourRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyFourRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form for the thirty-fourth register, matching ToBytesThirtyFourReg.
        /// </summary>
        public override bool GetMaskThirtyFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x2101;

            value = ChipExtend.RedProperty.ThirtyFourRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyFourRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyFourRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyFourRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Restores ThirtyFourRegValue after validation; a null frame returns false.
        /// </summary>
        public override bool FromBytesThirtyFourReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ThirtyFourRegValue = red_data;
            ChipExtend.GreenProperty.ThirtyFourRegValue = green_data;
            ChipExtend.BlueProperty.ThirtyFourRegValue = blue_data;
            ChipExtend.VRedProperty.ThirtyFourRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ThirtyFiveRegValue frame copying each channel's stored word into its two-byte slot.
        /// </summary>
        public override byte[] ToBytesThirtyFiveReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x221c;

            value = ChipExtend.RedProperty.ThirtyFiveRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyFiveRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyFiveRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyFiveRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Thirty-fifth-register mask with a newly allocated array and a true result.
        /// </summary>
        public override bool GetMaskThirtyFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x221c;

            value = ChipExtend.RedProperty.ThirtyFiveRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyFiveRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyFiveRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyFiveRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Parses the ThirtyFiveRegValue words and writes all four in one pass after the checks.
        /// </summary>
        public override bool FromBytesThirtyFiveReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ThirtyFiveRegValue = red_data;
            ChipExtend.GreenProperty.ThirtyFiveRegValue = green_data;
            ChipExtend.BlueProperty.ThirtyFiveRegValue = blue_data;
            ChipExtend.VRedProperty.ThirtyFiveRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ThirtySixRegValue frame. Green 0x7000 gives data[5] = 0x00 and data[6] = 0x70.
        /// </summary>
        public override byte[] ToBytesThirtySixReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x7000;

            value = ChipExtend.RedProperty.ThirtySixRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtySixRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtySixRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtySixRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask variant for the thirty-sixth register, equal to the builder's bytes.
        /// </summary>
        public override bool GetMaskThirtySixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x7000;

            value = ChipExtend.RedProperty.ThirtySixRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtySixRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtySixRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtySixRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Stores ThirtySixRegValue per channel from an exactly 11-byte frame.
        /// </summary>
        public override bool FromBytesThirtySixReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ThirtySixRegValue = red_data;
            ChipExtend.GreenProperty.ThirtySixRegValue = green_data;
            ChipExtend.BlueProperty.ThirtySixRegValue = blue_data;
            ChipExtend.VRedProperty.ThirtySixRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ThirtySevenRegValue frame in the common layout, with Red's advanced flag in bit 0 of
        /// byte 9.
        /// </summary>
        public override byte[] ToBytesThirtySevenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x7100;

            value = ChipExtend.RedProperty.ThirtySevenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtySevenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtySevenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtySevenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Thirty-seventh-register mask; the bytes match ToBytesThirtySevenReg.
        /// </summary>
        public override bool GetMaskThirtySevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x7100;

            value = ChipExtend.RedProperty.ThirtySevenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtySevenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtySevenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtySevenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }


            return true;
        }

        /// <summary>
        /// Reads the ThirtySevenRegValue words back; IsAdvancedMode is untouched.
        /// </summary>
        public override bool FromBytesThirtySevenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ThirtySevenRegValue = red_data;
            ChipExtend.GreenProperty.ThirtySevenRegValue = green_data;
            ChipExtend.BlueProperty.ThirtySevenRegValue = blue_data;
            ChipExtend.VRedProperty.ThirtySevenRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ThirtyEightRegValue frame. VRed 0x7201 with the flag clear goes out as 0x00, 0x72.
        /// </summary>
        public override byte[] ToBytesThirtyEightReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x7200;

            value = ChipExtend.RedProperty.ThirtyEightRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyEightRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyEightRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyEightRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form of the thirty-eighth-register frame; returns true.
        /// </summary>
        public override bool GetMaskThirtyEightReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x7200;

            value = ChipExtend.RedProperty.ThirtyEightRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyEightRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyEightRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyEightRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Restores ThirtyEightRegValue. The example above comes back as VRed 0x7200, since the
        /// cleared bit is stored as received.
        /// </summary>
        public override bool FromBytesThirtyEightReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ThirtyEightRegValue = red_data;
            ChipExtend.GreenProperty.ThirtyEightRegValue = green_data;
            ChipExtend.BlueProperty.ThirtyEightRegValue = blue_data;
            ChipExtend.VRedProperty.ThirtyEightRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// ThirtyNineRegValue frame copying the stored channel words.
        /// </summary>
        public override byte[] ToBytesThirtyNineReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x7300;

            value = ChipExtend.RedProperty.ThirtyNineRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyNineRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyNineRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyNineRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Thirty-ninth-register mask with the builder's bytes in the out array.
        /// </summary>
        public override bool GetMaskThirtyNineReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x7300;

            value = ChipExtend.RedProperty.ThirtyNineRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.ThirtyNineRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.ThirtyNineRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.ThirtyNineRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Parses the ThirtyNineRegValue words after the length and chip-type checks pass.
        /// </summary>
        public override bool FromBytesThirtyNineReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.ThirtyNineRegValue = red_data;
            ChipExtend.GreenProperty.ThirtyNineRegValue = green_data;
            ChipExtend.BlueProperty.ThirtyNineRegValue = blue_data;
            ChipExtend.VRedProperty.ThirtyNineRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// FortyRegValue frame. Red 0x7455 gives bytes 3–4 = 0x55, 0x74.
        /// </summary>
        public override byte[] ToBytesFortyReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x7400;

            value = ChipExtend.RedProperty.FortyRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask variant for the fortieth register, matching ToBytesFortyReg.
        /// </summary>
        public override bool GetMaskFortyReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x7400;

            value = ChipExtend.RedProperty.FortyRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Stores FortyRegValue on the four channels; a wrong chip type returns false with no
        /// change.
        /// </summary>
        public override bool FromBytesFortyReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.FortyRegValue = red_data;
            ChipExtend.GreenProperty.FortyRegValue = green_data;
            ChipExtend.BlueProperty.FortyRegValue = blue_data;
            ChipExtend.VRedProperty.FortyRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// FortyOneRegValue frame. High bytes above 0x7F, as in 0xF000, are written as they are;
        /// (byte)(value &gt;&gt; 8) gives 0xF0.
        /// </summary>
        public override byte[] ToBytesFortyOneReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf000;

            value = ChipExtend.RedProperty.FortyOneRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyOneRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyOneRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyOneRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form for the forty-first register: same bytes, true result.
        /// </summary>
        public override bool GetMaskFortyOneReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf000;

            value = ChipExtend.RedProperty.FortyOneRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyOneRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyOneRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyOneRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Reads the FortyOneRegValue words. A high byte of 0xF0 shifts to 0xF000 without sign
        /// issues, because the int sum is cast to UInt16.
        /// </summary>
        public override bool FromBytesFortyOneReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.FortyOneRegValue = red_data;
            ChipExtend.GreenProperty.FortyOneRegValue = green_data;
            ChipExtend.BlueProperty.FortyOneRegValue = blue_data;
            ChipExtend.VRedProperty.FortyOneRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// FortyTwoRegValue frame in the common layout.
        /// </summary>
        public override byte[] ToBytesFortyTwoReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf100;

            value = ChipExtend.RedProperty.FortyTwoRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyTwoRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyTwoRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyTwoRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Forty-second-register mask, byte for byte equal to the builder.
        /// </summary>
        public override bool GetMaskFortyTwoReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf100;

            value = ChipExtend.RedProperty.FortyTwoRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyTwoRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyTwoRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyTwoRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Restores FortyTwoRegValue per channel after validation.
        /// </summary>
        public override bool FromBytesFortyTwoReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.FortyTwoRegValue = red_data;
            ChipExtend.GreenProperty.FortyTwoRegValue = green_data;
            ChipExtend.BlueProperty.FortyTwoRegValue = blue_data;
            ChipExtend.VRedProperty.FortyTwoRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// FortyThreeRegValue frame. Blue 0xF2AB lands as data[7] = 0xAB and data[8] = 0xF2.
        /// </summary>
        public override byte[] ToBytesFortyThreeReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf200;

            value = ChipExtend.RedProperty.FortyThreeRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyThreeRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyThreeRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyThreeRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask variant for the forty-third register; returns true.
        /// </summary>
        public override bool GetMaskFortyThreeReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf200;

            value = ChipExtend.RedProperty.FortyThreeRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyThreeRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyThreeRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyThreeRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Parses the FortyThreeRegValue words; IsAdvancedMode stays as it was.
        /// </summary>
        public override bool FromBytesFortyThreeReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.FortyThreeRegValue = red_data;
            ChipExtend.GreenProperty.FortyThreeRegValue = green_data;
            ChipExtend.BlueProperty.FortyThreeRegValue = blue_data;
            ChipExtend.VRedProperty.FortyThreeRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// FortyFourRegValue frame copying the stored words, with only VRed's bit 0 taken from
        /// Red's flag.
        /// </summary>
        public override byte[] ToBytesFortyFourReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf300;

            value = ChipExtend.RedProperty.FortyFourRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyFourRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyFourRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyFourRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Forty-fourth-register mask with a newly allocated array equal to the builder's output.
        /// </summary>
        public override bool GetMaskFortyFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf300;

            value = ChipExtend.RedProperty.FortyFourRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyFourRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyFourRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyFourRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Stores FortyFourRegValue for all channels from an 11-byte frame of this chip type.
        /// </summary>
        public override bool FromBytesFortyFourReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.FortyFourRegValue = red_data;
            ChipExtend.GreenProperty.FortyFourRegValue = green_data;
            ChipExtend.BlueProperty.FortyFourRegValue = blue_data;
            ChipExtend.VRedProperty.FortyFourRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// FortyFiveRegValue frame. VRed 0xF400 with the flag set goes out as 0x01, 0xF4.
        /// </summary>
        public override byte[] ToBytesFortyFiveReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf400;

            value = ChipExtend.RedProperty.FortyFiveRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyFiveRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyFiveRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyFiveRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form for the forty-fifth register, matching ToBytesFortyFiveReg.
        /// </summary>
        public override bool GetMaskFortyFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf400;

            value = ChipExtend.RedProperty.FortyFiveRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortyFiveRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortyFiveRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortyFiveRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Restores FortyFiveRegValue; the example above comes back as VRed 0xF401.
        /// </summary>
        public override bool FromBytesFortyFiveReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.FortyFiveRegValue = red_data;
            ChipExtend.GreenProperty.FortyFiveRegValue = green_data;
            ChipExtend.BlueProperty.FortyFiveRegValue = blue_data;
            ChipExtend.VRedProperty.FortyFiveRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// FortySixRegValue frame in the common layout.
        /// </summary>
        public override byte[] ToBytesFortySixReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf500;

            value = ChipExtend.RedProperty.FortySixRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortySixRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortySixRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortySixRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Forty-sixth-register mask: same eleven bytes, true result.
        /// </summary>
        public override bool GetMaskFortySixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf500;

            value = ChipExtend.RedProperty.FortySixRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortySixRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortySixRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortySixRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Reads the FortySixRegValue words back after the usual checks.
        /// </summary>
        public override bool FromBytesFortySixReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.FortySixRegValue = red_data;
            ChipExtend.GreenProperty.FortySixRegValue = green_data;
            ChipExtend.BlueProperty.FortySixRegValue = blue_data;
            ChipExtend.VRedProperty.FortySixRegValue = vred_data;

            return true;
        }

        /// <summary>
        /// FortySevenRegValue frame, the last one UpdataToRegValue builds. The stored words are
        /// copied with the usual bit-0 rule.
        /// </summary>
        public override byte[] ToBytesFortySevenReg()
        {
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0x2300;

            value = ChipExtend.RedProperty.FortySevenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortySevenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortySevenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortySevenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return data;
        }

        /// <summary>
        /// Mask form for the forty-seventh register. Its channel bytes come from FortySevenRegValue
        /// exactly as in ToBytesFortySevenReg.
        /// </summary>
        public override bool GetMaskFortySevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            // No. 1 字节 芯片类型
            data[0] = (byte)ConfigChipType;
            // No. 2-3 欠压消影
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 value = 0xf500;

            value = ChipExtend.RedProperty.FortySevenRegValue;
            data[3] = (byte)value;
            data[4] = (byte)(value >> 8);

            value = ChipExtend.GreenProperty.FortySevenRegValue;
            data[5] = (byte)value;
            data[6] = (byte)(value >> 8);

            value = ChipExtend.BlueProperty.FortySevenRegValue;
            data[7] = (byte)value;
            data[8] = (byte)(value >> 8);

            value = ChipExtend.VRedProperty.FortySevenRegValue;
            data[9] = (byte)value;
            data[10] = (byte)(value >> 8);

            if (ChipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] & 0xFE | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE | 0);
            }

            return true;
        }

        /// <summary>
        /// Stores FortySevenRegValue on every channel from an 11-byte frame of this chip type.
        /// </summary>
        public override bool FromBytesFortySevenReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(type.ToString()) != ConfigChipType)
            {
                return false;
            }

            UInt16 red_data = 0;
            UInt16 green_data = 0;
            UInt16 blue_data = 0;
            UInt16 vred_data = 0;

            red_data = (UInt16)((data[4] << 8) + data[3]);
            green_data = (UInt16)((data[6] << 8) + data[5]);
            blue_data = (UInt16)((data[8] << 8) + data[7]);
            vred_data = (UInt16)((data[10] << 8) + data[9]);

            ChipExtend.RedProperty.FortySevenRegValue = red_data;
            ChipExtend.GreenProperty.FortySevenRegValue = green_data;
            ChipExtend.BlueProperty.FortySevenRegValue = blue_data;
            ChipExtend.VRedProperty.FortySevenRegValue = vred_data;

            return true;
        }

        #region 私有函数

        /// <summary>
        /// Starts from 0x1F70 and replaces bits 4–5 with the two-bit rate of PartNumPerRef; extend
        /// and colorType do not affect the result. PartNumPerRef 2 gives rate 1, so (0x1F70 &amp;
        /// 0xFFCF) | 0x10 = 0x1F50; PartNumPerRef 8 gives rate 3 and 0x1F70.
        /// </summary>
        private UInt16 GetDataFromExtend(ChipICN2065ExtendProperty extend, ColorType colorType)
        {
            UInt16 data = 0x1F70;

            // The rate is recomputed from PartNumPerRef rather than read from _mutiRate, so the
            // result follows the part count even after a direct field write.
            int multiNum = PartNumToMutiRate(PartNumPerRef);
            data = (UInt16)((UInt16)(data & 0xFFCF) | (UInt16)((multiNum & 0x3) << 4));

            return data;
        }

        /// <summary>
        /// 获取芯片第二段参数
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetSecondDataFormExtend(ChipICN2065ExtendProperty extend, ColorType colorType)
        {
            UInt16 data = 1;
            return data;
        }

        /// <summary>
        /// 获取GrayLow回调数据
        /// </summary>
        /// <param name="data">GraySelect相应bit位数据</param>
        /// <returns></returns>
        private bool GetBlackingEnhanceFormData(byte data)
        {
            // Inverted test: a zero value yields true, and any value from 1 to 255 yields false.
            bool result = false;
            if (data == 0)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 获取芯片第三段参数
        /// </summary>
        /// <param name="extend"></param>
        /// <returns></returns>
        private UInt16 GetThridDataFormExtend(ChipICN2065ExtendProperty extend)
        {
            UInt16 data = 0x21f;
            // ScanType 0 gives −1, which the 0x3F mask below turns into 0x3F; the 0xFF default
            // gives 0xFE, masked to 0x3E.
            int scalType = (int)ScanType - 1;
            // Precedence groups this as (((data & ~0x3F) | scalType) & 0x3F) | (ThreeRegValue &
            // 0xFF00). The result has (ScanType − 1) & 0x3F in bits 0–5, zeros in bits 6–7 and
            // ThreeRegValue's high byte; ScanType 8 with ThreeRegValue 0x1234 gives 0x1207.
            data = (UInt16)(((UInt16)(data & (~0x3F)) | scalType) & 0x3F | (UInt16)(extend.ThreeRegValue & 0xff00));
            
            return data;
        }

        /// <summary>
        /// 获取芯片特殊段参数
        /// </summary>
        /// <param name="extend"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetSpecialDataFormExtend(ChipICN2065ExtendProperty extend, ColorType colorType)
        {
            UInt16 data = 0;
            return data;
        }

        /// <summary>
        /// 从_firstLineDarkOptimization字段获取首行消暗值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte GetFirstLineSlantsDarkOptimization(UInt16 data)
        {
            byte value = 1;

            // Takes bits 4–6 (0–7) and lowers non-zero values by 3: 0x0050 gives 5 and then 2, 7
            // gives 4, and 0 stays 0. Fields 1 and 2 go below zero, and the byte cast wraps them
            // to 254 and 255.
            value = (byte)((data >> 4) & 7);
            if (value != 0)
            {
                value = (byte)(value - 3);
            }

            return value;
        }

        /// <summary>
        /// 从_headDarkLineOptimization字段获取行首变暗值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte GetHeadDarkLineOptFromByte(byte data)
        {
            byte result = 0;
            // Keeps bits 4–6 only. For example, 0xD5 & 0x70 = 0x50, which the switch maps to 2;
            // masked values 0x10, 0x20 and 0x30 match no case and return the starting 0, as 0x00
            // does.
            data = (byte)(data & 0x70);

            switch (data)
            {
                case 0x00:
                    result = 0;
                    break;
                case 0x40:
                    result = 1;
                    break;
                case 0x50:
                    result = 2;
                    break;
                case 0x60:
                    result = 3;
                    break;
                case 0x70:
                    result = 4;
                    break;
            }

            return result;
        }

        /// <summary>
        /// 获取DET开关
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool GetOpenDet(UInt16 data)
        {
            byte value = (byte)data;
            if ((value & 0x4000) == 0)
            {
                return false;
            }

            return true;
        }

        private bool GetDeHost(UInt16 data)
        {
            // Tests bit 2 alone: 0x0006 has it set and returns true, while 0x0003 does not and
            // returns false.
            if ((data & 4) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取GrayHigh回调数据
        /// </summary>
        /// <param name="data">GraySelect相应bit位数据</param>
        /// <returns></returns>
        private bool GetClolorAjustEn(UInt16 data)
        {
            // True exactly when bit 14 is set: 0x4001 gives true, 0x3FFF gives false.
            if ((data & 0x4000) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取Gain寄存器值
        /// </summary>
        private UInt16 GetGainRegistorData(int gainStep)
        {
            // The cast keeps only the low 16 bits of the step: 300 stays 300, 70000 becomes 4464,
            // and −1 becomes 65535.
            return (UInt16)gainStep;
        }
        #endregion

        /// <summary>
        /// 获取灰阶系数
        /// </summary>
        /// <param name="data">灰阶系数字节</param>
        /// <returns>成功标志</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // Offers no threshold bytes: data is null and the result false, so callers must test
            // the return value before using data.
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            // Records Chip_ICN2065 as this object's chip type in the base-class field.
            _configChipType = ChipType.Chip_ICN2065;
        }

        public void UpdataToRegValue()
        {

            // Runs the frame builders from the first register through the forty-seventh in
            // ascending order and discards the arrays they return.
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

            // The twenty-ninth builder is the only one in this sequence that calls
            // TwentyEightRegValueConvert. The others copy stored words, or, for the third
            // register, derive them from ScanType.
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
