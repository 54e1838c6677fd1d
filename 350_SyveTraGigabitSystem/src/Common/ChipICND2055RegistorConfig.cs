/*
 * Converts chip register settings into fixed byte frames and parses such frames back. The settings
 * are kept per channel (red, green, blue and VRed) in one ChipICND2055RGBVExtendProperty instance
 * that this object owns. There is one ToBytes, GetMask and FromBytes method for each register from
 * the first to the forty-seventh. Every frame holds the configured chip type in byte 0, two header
 * bytes, then four little-endian 16-bit words in channel order. Bit 0 of byte 9 is always
 * overwritten with the red channel's advanced-mode flag. The FromBytes methods reject frames with
 * the wrong length or chip type, and otherwise write the words back into the shared instance, so a
 * later ToBytes call sends the parsed values. The third, twenty-eighth and twenty-ninth registers
 * are built in their own way, and PartNumPerRef and MutiRate keep each other in step through their
 * setters.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ICND2055芯片寄存器配置
    /// </summary>
    public class ChipICND2055RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Starts as the enum value cast from 255 until a constructor or the ScanType setter
        /// replaces it. GetThridDataFormExtend subtracts one and keeps the low six bits, so this
        /// default puts 0x3E into the low byte of every third-register word (254 &amp; 0x3F =
        /// 0x3E).
        /// </summary>
        private ScanType _scanType = (ScanType)255;//换行类型
        /// <summary>
        /// The single extension object every serializer reads from and every parser writes into. It
        /// is created here and never replaced, because the ChipExtend setter copies into it instead
        /// of swapping the reference.
        /// </summary>
        private ChipICND2055RGBVExtendProperty _chipExtend = new ChipICND2055RGBVExtendProperty();

        /// <summary>
        /// 以A:B+C:D的形式一共是有X个滤波参考点,有A参考点对应B个通道,有C参考点对应D个通道
        /// </summary>
        private int _partNumPerRef = 8;//每参考点对应通道数

        /// <summary>
        /// 以A:B+C:D的形式一共是有X个滤波参考点,有A参考点对应B个通道,有C参考点对应D个通道 (例：32:32+32:8 则一共有（32+32)个滤波参考点)
        /// </summary>
        public byte _graySelect = 0;
        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set
            {
                // Stored with no range check. The value reaches frames only through
                // ToBytesThirdReg and GetMaskThirdReg, which read it each time they are called, so
                // no cached frame needs refreshing.
                _scanType = value;
            }
        }

        /// <summary>
        /// 芯片扩展属性
        /// </summary>
        public ChipICND2055RGBVExtendProperty ChipExtend
        {
            // Returns the live instance rather than a copy, so edits made through the returned
            // object are picked up by the next ToBytes or GetMask call.
            get { return _chipExtend; }

            // Calls value.CopyTo(_chipExtend) instead of assigning the reference, so _chipExtend
            // stays the same object and the caller's instance is not kept by this configuration.
            set { value.CopyTo(_chipExtend); }
        }
        /// <summary>
        /// 以A:B+C:D的形式一共是有X个滤波参考点,有A参考点对应B个通道,有C参考点对应D个通道
        /// </summary>
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }
        /// <summary>
        /// 以A:B+C:D的形式一共是有X个滤波参考点,有A参考点对应B个通道,有C参考点对应D个通道 (例：32:32+32:8 则一共有（32+32)个滤波参考点)
        /// 每参考点对应的通道数
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set
            {
                // The value is stored as given and is not rounded to a power of two. For example,
                // setting 6 keeps 6 here while the multiplier code becomes 3.
                _partNumPerRef = value;
                // PartNumToMutiRate maps 1 or less to 0, 2 to 1, 3–4 to 2 and 5–8 to 3. Anything
                // above 8 matches no branch and yields 0, so 16 gives code 0, the same code as 1.
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }

        }

        /// <summary>
        /// 倍频系数(0:1倍频,1:2倍频,2:4倍频,3:8倍频)
        /// </summary>
        protected byte _mutiRate = 3;//复用率

        /// <summary>
        /// 倍频系数(0:1倍频,1:2倍频,2:4倍频,3:8倍频)
        /// </summary>
        protected byte MutiRate
        {
            get { return _mutiRate; }
            set
            {
                // Assigning the code also rewrites _partNumPerRef. The two setters only call each
                // other's conversion, never each other's setter, so there is no setter recursion.
                _mutiRate = value;
                // MutiRateToPartNum maps 0→1, 1→2, 2→4 and 3→8. A code of 4 or more falls through
                // every branch and keeps the initial 1, so setting 7 makes PartNumPerRef 1.
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        #region  枚举

        /// <summary>
        /// 灰度数据类型枚举
        /// </summary>
        protected enum ColorType : int
        {
            /// <summary>
            /// 红色
            /// </summary>
            Red = 0,

            /// <summary>
            /// 绿色
            /// </summary>
            Green,

            /// <summary>
            /// 蓝色
            /// </summary>
            Blue,

            /// <summary>
            /// VReg
            /// </summary>
            VRed
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICND2055RegistorConfig()
        {
            // Sets the inherited flags for the special, second and third register groups. It also
            // fixes the special-register frame length at 11, the size every register from the
            // fourth onward allocates and requires in its FromBytes check.
            _isUseSpecialRegistor = false;
            // 11 is the smallest length that works, since bytes 3 to 10 carry four 16-bit words. A
            // smaller value would make the writes to index 10 throw IndexOutOfRangeException.
            DATA_LEN_SPECIAL_REG = 11;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICND2055RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef,bool isClearGhost,ChipICND2055RGBVExtendProperty Extend)
        {
            // Applies the same inherited flags and special frame length as the parameterless
            // constructor before any property is assigned.
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseSpecialRegistor = false;
            DATA_LEN_SPECIAL_REG = 11;
            // Goes through the GraySelect setter, which only stores the byte.
            GraySelect = graySelect;
            // Writes the scan type into the red, green and blue channels of the caller's object
            // before it is copied, so the caller sees that change. VRedProperty keeps whatever
            // ScanType it had, and a null Extend throws NullReferenceException here.
            Extend.RedProperty.ScanType = scanType;
            Extend.GreenProperty.ScanType = scanType;
            Extend.BlueProperty.ScanType = scanType;
            // Copies the prepared object into the owned _chipExtend through the ChipExtend setter;
            // later changes to Extend do not reach this configuration.
            ChipExtend = Extend;
            // Written to the field directly. The third register's low byte comes from this
            // class-level value, not from the per-channel ScanType values set just above.
            _scanType = scanType;
            // Goes through PartNumPerRef, so _mutiRate is recomputed from partNumPerRef.
            PartNumPerRef = partNumPerRef;

        }

        #endregion

        #region 公共函数

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Builds the first-register frame: chip type, 0xFF 0xFF, then FirstRegValue of red,
            // green, blue and VRed as little-endian words in bytes 3–10. DATA_LEN comes from the
            // base class and must be at least 11, otherwise the write to index 10 throws
            // IndexOutOfRangeException.
            byte[] buf = new byte[DATA_LEN];
            // The chip type enum is narrowed to one byte. FromBytes later checks this byte against
            // _configChipType, so a frame built before SetConfigChipType runs carries whatever
            // type the field held then.
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // The starting constant is replaced on the next line, so only the stored FirstRegValue
            // reaches the frame.
            UInt16 data = 0x55;
            data = _chipExtend.RedProperty.FirstRegValue;
            // Low byte first: a value of 0x1CD0 is written as 0xD0 at index 3 and 0x1C at index 4.
            // FromBytes reassembles it in the same order.
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FirstRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FirstRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FirstRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 is the low bit of the VRed word and is forced to
            // RedProperty.IsAdvancedMode, whatever VRedProperty holds. VRed 0x1234 goes out as
            // 0x34 0x12 when the flag is false and as 0x35 0x12 when it is true.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Checks null and exact length DATA_LEN before touching any state, so a rejected frame
            // leaves all register values and the advanced-mode flag unchanged.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            // Byte 0 holds the chip type. Bytes 1 and 2, the header, are not checked by this
            // parser.
            int tmp = data[0];

            // Checked before Parse so that Parse only sees values the helper reports as defined;
            // an unknown type byte returns false without parsing.
            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            // The frame must name this object's own configured chip type; a defined but different
            // type is rejected.
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            // Initialised to zero and then fully overwritten below, so each of the four words
            // comes only from the frame.
            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian reassembly: bytes 0x34 then 0x12 give 0x1234, the inverse of the split
            // in ToBytes.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Only the first, second, third and twenty-ninth parsers read bit 0 of the VRed word
            // back into RedProperty.IsAdvancedMode. The other parsers leave the flag as it was.
            if ((Byte)(vRedRegData&0x1)== 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }
            // The words are stored unmodified. The VRed value keeps the advanced-mode bit inside
            // it, but the next ToBytes call overwrites that bit from the flag anyway.
            _chipExtend.RedProperty.FirstRegValue = resRegData;
            _chipExtend.GreenProperty.FirstRegValue = greenRegData;
            _chipExtend.BlueProperty.FirstRegValue = blueRegData;
            _chipExtend.VRedProperty.FirstRegValue = vRedRegData;

            // Returns true only after all four channel values have been written.
            return true;
        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Fills a new array with the same bytes ToBytes produces for the current state,
            // including the 0xFF 0xFF header and the advanced-mode bit. It always returns true, so
            // the out array is never null on return.
            data = new byte[DATA_LEN];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;


            // The constant is overwritten before use; the frame carries only the stored
            // FirstRegValue words.
            UInt16 temp = 0x55;
            temp = _chipExtend.RedProperty.FirstRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FirstRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FirstRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FirstRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            // Byte 9 gets the same advanced-mode override as in ToBytes, so mask and value frames
            // agree on bit 0.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        #endregion

        #region 虚函数

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Builds the second-register frame with header bytes 0xFE 0x03 instead of 0xFF 0xFF,
            // and uses DATA_LEN_SECOND_REG. That length must be at least 11 for the fixed writes
            // up to index 10.
            byte[] buf = new byte[DATA_LEN_SECOND_REG];
            buf[0] = (Byte)_configChipType;
            // This header differs from the one GetMaskSecondReg writes (0xFF 0xFF). Callers
            // comparing value and mask frames byte for byte will see a difference at indices 1 and
            // 2.
            buf[1] = 0xfe;
            buf[2] = 0x03;

            // Replaced immediately; each word in the frame is the channel's stored SecondRegValue.
            UInt16 data = 0x155;
            data = _chipExtend.RedProperty.SecondRegValue;
            // Same little-endian layout as every other register: red in bytes 3–4, green 5–6, blue
            // 7–8, VRed 9–10.
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.SecondRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.SecondRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.SecondRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The red channel's advanced-mode flag again overrides bit 0 of the VRed low byte, so
            // a stored VRed SecondRegValue of 0x0155 with the flag clear is sent as 0x54 0x01.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // The null assignment is superseded by the allocation below, so the out parameter
            // always ends up holding a new DATA_LEN_SECOND_REG array.
            data = null;


            data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (Byte)_configChipType;
            // Header bytes are 0xFF 0xFF here, written index 2 first; the order has no effect on
            // the result.
            data[2] = 0xff;
            data[1] = 0xff;

            // The constant is discarded on the next line; the words come from SecondRegValue of
            // each channel.
            UInt16 temp = 0x155;
            temp = _chipExtend.RedProperty.SecondRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.SecondRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.SecondRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.SecondRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            // Same bit-0 override as ToBytesSecondReg, so only the header bytes differ between the
            // two frames.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            // Always succeeds; there is no failure path in the mask builders.
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // The length must equal DATA_LEN_SECOND_REG exactly; shorter or longer input and null
            // are rejected before any state changes.
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }
            int tmp = data[0];

            // Unknown chip-type bytes stop the parse here, before ChipTypeHelper.Parse is called.
            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            // A valid but different chip type is rejected, so a frame meant for another chip
            // configuration cannot overwrite these values.
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;

            // Each pair is read low byte first, so 0x55 then 0x01 yields 0x0155.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);
            // This is one of the four parsers that restore IsAdvancedMode from bit 0 of the VRed
            // word.
            if ((Byte)(vRedRegData & 0x1) == 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }
            // The four words are stored as received into SecondRegValue; the header bytes of the
            // input are never inspected.
            _chipExtend.RedProperty.SecondRegValue = resRegData;
            _chipExtend.GreenProperty.SecondRegValue = greenRegData;
            _chipExtend.BlueProperty.SecondRegValue = blueRegData;
            _chipExtend.VRedProperty.SecondRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirdReg()
        {
            // Builds the third-register frame. Unlike the other registers, each word is computed
            // by GetThridDataFormExtend: the high byte comes from the channel's ThreeRegValue and
            // the low six bits from ScanType minus one. The buffer length is DATA_LEN_THIRD_REG,
            // which must be at least 11.
            byte[] buf = new byte[DATA_LEN_THIRD_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // The constant is replaced by the computed value; GetThridDataFormExtend uses its own
            // local 0x21F base but keeps none of those bits in the result.
            UInt16 data = 0x21f;
            // With ScanType 16 and a red ThreeRegValue of 0x02AB, the word is 0x020F: high byte
            // 0x02 from the stored value, low byte 15 & 0x3F.
            data = GetThridDataFormExtend(_chipExtend.RedProperty);
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            // All four channels share the same low byte, because it comes from the class-level
            // ScanType rather than from the channel passed in.
            data = GetThridDataFormExtend(_chipExtend.GreenProperty);
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = GetThridDataFormExtend(_chipExtend.BlueProperty);
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = GetThridDataFormExtend(_chipExtend.VRedProperty);
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The override hits the low scan bits too: with ScanType 16 the VRed low byte is 0x0F,
            // and with the advanced-mode flag clear it goes out as 0x0E.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }
            return buf;

        }
        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Rebuilds the same third-register words as ToBytesThirdReg, with header 0xFF 0xFF, so
            // mask and value frames are identical for this register.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            // Discarded; each word is recomputed from ScanType and the high byte of ThreeRegValue.
            UInt16 temp = 0x21f;
            temp = GetThridDataFormExtend(_chipExtend.RedProperty);
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = GetThridDataFormExtend(_chipExtend.GreenProperty);
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = GetThridDataFormExtend(_chipExtend.BlueProperty);
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = GetThridDataFormExtend(_chipExtend.VRedProperty);
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            // Bit 0 of byte 9 is forced from RedProperty.IsAdvancedMode, exactly as in
            // ToBytesThirdReg.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirdReg(byte[] data)
        {
            // Requires exactly DATA_LEN_THIRD_REG bytes and a matching chip type before anything
            // is stored.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian words, identical decoding to the other registers.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);
            // Restores the advanced-mode flag from bit 0 of the VRed word, like the first and
            // second parsers.
            if ((Byte)(vRedRegData & 0x1) == 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }
            // The full words, including the scan bits in the low byte, go into ThreeRegValue.
            // ScanType itself is not updated, and ToBytesThirdReg later reads only the high byte
            // of these values back.
            _chipExtend.RedProperty.ThreeRegValue = resRegData;
            _chipExtend.GreenProperty.ThreeRegValue = greenRegData;
            _chipExtend.BlueProperty.ThreeRegValue = blueRegData;
            _chipExtend.VRedProperty.ThreeRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFourReg()
        {
            // Builds the fourth-register frame from each channel's FourRegValue, using the 11-byte
            // special-register length set in the constructors.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // The constant is overwritten before use, so the frame depends only on FourRegValue.
            UInt16 data = 0x33f;
            data = _chipExtend.RedProperty.FourRegValue;
            // Split low byte first; FromBytesFourReg rebuilds the word as (high << 8) + low.
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FourRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FourRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FourRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // As in every frame here, bit 0 of byte 9 follows RedProperty.IsAdvancedMode rather
            // than VRedProperty's stored bit.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFourReg(out byte[] data)
        {
            // Produces the same bytes as ToBytesFourReg and always returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x33f;
            temp = _chipExtend.RedProperty.FourRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FourRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FourRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FourRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            // The same advanced-mode override keeps the mask consistent with the value frame.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFourReg(byte[] data)
        {
            // Validates length against DATA_LEN_SPECIAL_REG (11), then the chip type byte, before
            // changing any state.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Decodes the four little-endian words from bytes 3–10.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Unlike the first three parsers, this one does not read bit 0 of the VRed word back
            // into IsAdvancedMode. The bit survives only inside VRedProperty.FourRegValue until
            // the next ToBytes call overwrites it.
            _chipExtend.RedProperty.FourRegValue = resRegData;
            _chipExtend.GreenProperty.FourRegValue = greenRegData;
            _chipExtend.BlueProperty.FourRegValue = blueRegData;
            _chipExtend.VRedProperty.FourRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFiveReg()
        {
            // Builds the fifth-register frame from FiveRegValue of the four channels, with header
            // 0xFF 0xFF and the 11-byte special length.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced by the stored FiveRegValue on the next line.
            UInt16 data = 0x403;
            data = _chipExtend.RedProperty.FiveRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FiveRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FiveRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FiveRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 reflects the red channel's advanced-mode flag, not
            // VRedProperty.FiveRegValue.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFiveReg(out byte[] data)
        {
            // Same content as ToBytesFiveReg; returns true unconditionally.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x403;
            temp = _chipExtend.RedProperty.FiveRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FiveRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FiveRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FiveRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFiveReg(byte[] data)
        {
            // Rejects null, wrong length and wrong or unknown chip type, returning false with
            // state untouched.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each word is assembled as high byte shifted left by 8 plus low byte.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stores into FiveRegValue; the advanced-mode flag is left as it was.
            _chipExtend.RedProperty.FiveRegValue = resRegData;
            _chipExtend.GreenProperty.FiveRegValue = greenRegData;
            _chipExtend.BlueProperty.FiveRegValue = blueRegData;
            _chipExtend.VRedProperty.FiveRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSixReg()
        {
            // Builds the sixth-register frame from each channel's SixRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // The initial constant does not reach the frame; it is overwritten at once.
            UInt16 data = 0x50c;
            data = _chipExtend.RedProperty.SixRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.SixRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.SixRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.SixRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The flag override turns a stored VRed low byte of 0x0C into 0x0D when IsAdvancedMode
            // is true.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSixReg(out byte[] data)
        {
            // Mirrors ToBytesSixReg byte for byte and always succeeds.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x50c;
            temp = _chipExtend.RedProperty.SixRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.SixRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.SixRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.SixRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSixReg(byte[] data)
        {
            // Accepts only an 11-byte frame whose byte 0 is this object's chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Bytes 3/4, 5/6, 7/8 and 9/10 become the red, green, blue and VRed words in that
            // order.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Written into SixRegValue without any masking, so all 16 bits of each word are kept.
            _chipExtend.RedProperty.SixRegValue = resRegData;
            _chipExtend.GreenProperty.SixRegValue = greenRegData;
            _chipExtend.BlueProperty.SixRegValue = blueRegData;
            _chipExtend.VRedProperty.SixRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSevenReg()
        {
            // Builds the seventh-register frame from SevenRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten immediately by SevenRegValue.
            UInt16 data = 0x602;
            data = _chipExtend.RedProperty.SevenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.SevenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.SevenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.SevenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 is set or cleared from RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSevenReg(out byte[] data)
        {
            // Same bytes as ToBytesSevenReg; the return value is always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x602;
            temp = _chipExtend.RedProperty.SevenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.SevenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.SevenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.SevenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSevenReg(byte[] data)
        {
            // The usual three guards apply here: null or wrong length, an undefined chip type, and
            // a chip type that differs from _configChipType.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding, the inverse of the split done by the builder.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into SevenRegValue; IsAdvancedMode is not restored by this parser.
            _chipExtend.RedProperty.SevenRegValue = resRegData;
            _chipExtend.GreenProperty.SevenRegValue = greenRegData;
            _chipExtend.BlueProperty.SevenRegValue = blueRegData;
            _chipExtend.VRedProperty.SevenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesEightReg()
        {
            // Builds the eighth-register frame from each channel's EightRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Discarded; only EightRegValue ends up in the frame.
            UInt16 data = 0x720;
            data = _chipExtend.RedProperty.EightRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.EightRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.EightRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.EightRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The advanced-mode flag overrides bit 0 of the VRed low byte.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskEightReg(out byte[] data)
        {
            // Duplicates the value frame for the eighth register and reports success
            // unconditionally.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x720;
            temp = _chipExtend.RedProperty.EightRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.EightRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.EightRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.EightRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesEightReg(byte[] data)
        {
            // Fails fast on null, length other than 11, or a chip type mismatch.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Recombines each byte pair into a 16-bit word, low byte first.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored as-is into EightRegValue.
            _chipExtend.RedProperty.EightRegValue = resRegData;
            _chipExtend.GreenProperty.EightRegValue = greenRegData;
            _chipExtend.BlueProperty.EightRegValue = blueRegData;
            _chipExtend.VRedProperty.EightRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesNineReg()
        {
            // Builds the ninth-register frame from NineRegValue of the four channels.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced by the stored value on the next line.
            UInt16 data = 0x820;
            data = _chipExtend.RedProperty.NineRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.NineRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.NineRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.NineRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskNineReg(out byte[] data)
        {
            // Same bytes as ToBytesNineReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x820;
            temp = _chipExtend.RedProperty.NineRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.NineRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.NineRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.NineRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesNineReg(byte[] data)
        {
            // The 11-byte length and the chip type must both match before anything is stored.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Reads the words little-endian from bytes 3–10.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into NineRegValue; the advanced-mode flag is unchanged.
            _chipExtend.RedProperty.NineRegValue = resRegData;
            _chipExtend.GreenProperty.NineRegValue = greenRegData;
            _chipExtend.BlueProperty.NineRegValue = blueRegData;
            _chipExtend.VRedProperty.NineRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTenReg()
        {
            // Builds the tenth-register frame from TenRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten before use, so the frame carries only TenRegValue.
            UInt16 data = 0x908;
            data = _chipExtend.RedProperty.TenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.TenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.TenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The red channel's flag decides bit 0 of byte 9.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTenReg(out byte[] data)
        {
            // Produces the same frame as ToBytesTenReg and always returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x908;
            temp = _chipExtend.RedProperty.TenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.TenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.TenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTenReg(byte[] data)
        {
            // Same validation as the other special-register parsers; false leaves every
            // TenRegValue untouched.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each word is (high << 8) + low.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored unchanged into TenRegValue.
            _chipExtend.RedProperty.TenRegValue = resRegData;
            _chipExtend.GreenProperty.TenRegValue = greenRegData;
            _chipExtend.BlueProperty.TenRegValue = blueRegData;
            _chipExtend.VRedProperty.TenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesElevenReg()
        {
            // Builds the eleventh-register frame from each channel's ElevenRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced right away by ElevenRegValue.
            UInt16 data = 0xa08;
            data = _chipExtend.RedProperty.ElevenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ElevenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ElevenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ElevenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 is taken from RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskElevenReg(out byte[] data)
        {
            // Copy of the eleventh value frame; the mask builder cannot fail.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xa08;
            temp = _chipExtend.RedProperty.ElevenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ElevenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ElevenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ElevenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesElevenReg(byte[] data)
        {
            // Guards on null, the 11-byte length and the chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding of the four channel words.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ElevenRegValue; IsAdvancedMode is not touched.
            _chipExtend.RedProperty.ElevenRegValue = resRegData;
            _chipExtend.GreenProperty.ElevenRegValue = greenRegData;
            _chipExtend.BlueProperty.ElevenRegValue = blueRegData;
            _chipExtend.VRedProperty.ElevenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTwelveReg()
        {
            // Builds the twelfth-register frame from TwelveRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten by the red channel's TwelveRegValue on the next line.
            UInt16 data = 0xb80;
            data = _chipExtend.RedProperty.TwelveRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            // This constant is also replaced before use, so the green word is exactly
            // GreenProperty.TwelveRegValue.
            data = 0xb00;
            data = _chipExtend.GreenProperty.TwelveRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TwelveRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.TwelveRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The advanced-mode override applies to byte 9 as in every other frame.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTwelveReg(out byte[] data)
        {
            // Mirrors ToBytesTwelveReg and always returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xb80;
            temp = _chipExtend.RedProperty.TwelveRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            // Replaced on the next line, so the green word in the mask equals the stored value.
            temp = 0xb00;
            temp = _chipExtend.GreenProperty.TwelveRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TwelveRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.TwelveRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTwelveReg(byte[] data)
        {
            // Requires an 11-byte frame of this object's chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Decodes four little-endian words.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into TwelveRegValue as received.
            _chipExtend.RedProperty.TwelveRegValue = resRegData;
            _chipExtend.GreenProperty.TwelveRegValue = greenRegData;
            _chipExtend.BlueProperty.TwelveRegValue = blueRegData;
            _chipExtend.VRedProperty.TwelveRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirteenReg()
        {
            // Builds the thirteenth-register frame from each channel's ThirteenRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Discarded; the red word is the stored ThirteenRegValue.
            UInt16 data = 0xc01;
            data = _chipExtend.RedProperty.ThirteenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            // Also discarded before use; only GreenProperty.ThirteenRegValue reaches bytes 5 and
            // 6.
            data = 0xc20;
            data = _chipExtend.GreenProperty.ThirteenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ThirteenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ThirteenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows the red channel's advanced-mode flag.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirteenReg(out byte[] data)
        {
            // Same bytes as ToBytesThirteenReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xc01;
            temp = _chipExtend.RedProperty.ThirteenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            // The intermediate constant is overwritten immediately.
            temp = 0xc20;
            temp = _chipExtend.GreenProperty.ThirteenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ThirteenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ThirteenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirteenReg(byte[] data)
        {
            // Returns false for null, wrong length or a chip type mismatch, without storing
            // anything.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Byte pairs become 16-bit words, low byte first.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ThirteenRegValue; the flag is not restored.
            _chipExtend.RedProperty.ThirteenRegValue = resRegData;
            _chipExtend.GreenProperty.ThirteenRegValue = greenRegData;
            _chipExtend.BlueProperty.ThirteenRegValue = blueRegData;
            _chipExtend.VRedProperty.ThirteenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesForteenReg()
        {
            // Builds the fourteenth-register frame from each channel's ForteenRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced by ForteenRegValue before anything is written.
            UInt16 data = 0xd01;
            data = _chipExtend.RedProperty.ForteenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ForteenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ForteenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ForteenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The red channel's advanced-mode flag sets or clears bit 0 of byte 9.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskForteenReg(out byte[] data)
        {
            // Identical to the value frame for this register; reports success unconditionally.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xd01;
            temp = _chipExtend.RedProperty.ForteenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ForteenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ForteenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ForteenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesForteenReg(byte[] data)
        {
            // Validates length, then whether the chip type is defined, then that it matches.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding, as for every register.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ForteenRegValue without masking.
            _chipExtend.RedProperty.ForteenRegValue = resRegData;
            _chipExtend.GreenProperty.ForteenRegValue = greenRegData;
            _chipExtend.BlueProperty.ForteenRegValue = blueRegData;
            _chipExtend.VRedProperty.ForteenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFifteenReg()
        {
            // Builds the fifteenth-register frame from FifteenRegValue of the four channels.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten by the stored value on the next line.
            UInt16 data = 0xe04;
            data = _chipExtend.RedProperty.FifteenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FifteenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FifteenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FifteenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 reflects RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFifteenReg(out byte[] data)
        {
            // Same frame as ToBytesFifteenReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xe04;
            temp = _chipExtend.RedProperty.FifteenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FifteenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FifteenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FifteenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFifteenReg(byte[] data)
        {
            // Rejects anything but an 11-byte frame of the configured chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Reads the red, green, blue and VRed words from bytes 3–10.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into FifteenRegValue; IsAdvancedMode is unchanged.
            _chipExtend.RedProperty.FifteenRegValue = resRegData;
            _chipExtend.GreenProperty.FifteenRegValue = greenRegData;
            _chipExtend.BlueProperty.FifteenRegValue = blueRegData;
            _chipExtend.VRedProperty.FifteenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSixteenReg()
        {
            // Builds the sixteenth-register frame from each channel's SixteenRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced at once by SixteenRegValue.
            UInt16 data = 0xf01;
            data = _chipExtend.RedProperty.SixteenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.SixteenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.SixteenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.SixteenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // As elsewhere, bit 0 of byte 9 comes from the red channel's flag.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSixteenReg(out byte[] data)
        {
            // Duplicates the sixteenth value frame and returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xf01;
            temp = _chipExtend.RedProperty.SixteenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.SixteenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.SixteenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.SixteenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSixteenReg(byte[] data)
        {
            // The usual null, length and chip type guards come before any state change.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each word is rebuilt as (high << 8) + low.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into SixteenRegValue as received.
            _chipExtend.RedProperty.SixteenRegValue = resRegData;
            _chipExtend.GreenProperty.SixteenRegValue = greenRegData;
            _chipExtend.BlueProperty.SixteenRegValue = blueRegData;
            _chipExtend.VRedProperty.SixteenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSeveteenReg()
        {
            // Builds the seventeenth-register frame from each channel's SeveteenRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten before use; the frame holds only SeveteenRegValue.
            UInt16 data = 0x1042;
            data = _chipExtend.RedProperty.SeveteenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.SeveteenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.SeveteenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.SeveteenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 is forced from RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSeveteenReg(out byte[] data)
        {
            // Same bytes as ToBytesSeveteenReg; the method never fails.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1042;
            temp = _chipExtend.RedProperty.SeveteenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.SeveteenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.SeveteenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.SeveteenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSeveteenReg(byte[] data)
        {
            // Requires exactly 11 bytes and a matching chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding of the four words.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into SeveteenRegValue; the advanced-mode flag stays as it was.
            _chipExtend.RedProperty.SeveteenRegValue = resRegData;
            _chipExtend.GreenProperty.SeveteenRegValue = greenRegData;
            _chipExtend.BlueProperty.SeveteenRegValue = blueRegData;
            _chipExtend.VRedProperty.SeveteenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesEighteenReg()
        {
            // Builds the eighteenth-register frame from EighteenRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced on the next line by the stored value.
            UInt16 data = 0x1121;
            data = _chipExtend.RedProperty.EighteenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.EighteenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.EighteenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.EighteenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The red channel's flag overrides bit 0 of the VRed low byte.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskEighteenReg(out byte[] data)
        {
            // Mirrors ToBytesEighteenReg and always returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1121;
            temp = _chipExtend.RedProperty.EighteenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.EighteenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.EighteenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.EighteenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesEighteenReg(byte[] data)
        {
            // Returns false without side effects on null, wrong length or wrong chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Combines byte pairs low byte first.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into EighteenRegValue unchanged.
            _chipExtend.RedProperty.EighteenRegValue = resRegData;
            _chipExtend.GreenProperty.EighteenRegValue = greenRegData;
            _chipExtend.BlueProperty.EighteenRegValue = blueRegData;
            _chipExtend.VRedProperty.EighteenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesNineteenReg()
        {
            // Builds the nineteenth-register frame from each channel's NineteenRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Discarded in favour of NineteenRegValue.
            UInt16 data = 0x1201;
            data = _chipExtend.RedProperty.NineteenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.NineteenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.NineteenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.NineteenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskNineteenReg(out byte[] data)
        {
            // Same frame as ToBytesNineteenReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1201;
            temp = _chipExtend.RedProperty.NineteenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.NineteenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.NineteenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.NineteenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesNineteenReg(byte[] data)
        {
            // Validates the 11-byte length and the chip type before storing.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Decodes the four little-endian channel words.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into NineteenRegValue; IsAdvancedMode is not restored.
            _chipExtend.RedProperty.NineteenRegValue = resRegData;
            _chipExtend.GreenProperty.NineteenRegValue = greenRegData;
            _chipExtend.BlueProperty.NineteenRegValue = blueRegData;
            _chipExtend.VRedProperty.NineteenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTwentyReg()
        {
            // Builds the twentieth-register frame from TwentyRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten immediately by TwentyRegValue.
            UInt16 data = 0x1308;
            data = _chipExtend.RedProperty.TwentyRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.TwentyRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TwentyRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.TwentyRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 is set from the red channel's advanced-mode flag.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTwentyReg(out byte[] data)
        {
            // Produces the same bytes as ToBytesTwentyReg and reports success.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1308;
            temp = _chipExtend.RedProperty.TwentyRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.TwentyRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TwentyRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.TwentyRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTwentyReg(byte[] data)
        {
            // Null, a length other than 11, or a foreign chip type all return false with no
            // change.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each word is (high << 8) + low.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into TwentyRegValue as received.
            _chipExtend.RedProperty.TwentyRegValue = resRegData;
            _chipExtend.GreenProperty.TwentyRegValue = greenRegData;
            _chipExtend.BlueProperty.TwentyRegValue = blueRegData;
            _chipExtend.VRedProperty.TwentyRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTwentyOneReg()
        {
            // Builds the twenty-first-register frame from each channel's TwentyOneRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced by TwentyOneRegValue on the next line.
            UInt16 data = 0x1400;
            data = _chipExtend.RedProperty.TwentyOneRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.TwentyOneRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TwentyOneRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.TwentyOneRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The advanced-mode flag decides bit 0 of byte 9.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTwentyOneReg(out byte[] data)
        {
            // Copy of the twenty-first value frame; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1400;
            temp = _chipExtend.RedProperty.TwentyOneRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.TwentyOneRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TwentyOneRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.TwentyOneRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTwentyOneReg(byte[] data)
        {
            // Same three guards as every parser here.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into TwentyOneRegValue; the flag is left alone.
            _chipExtend.RedProperty.TwentyOneRegValue = resRegData;
            _chipExtend.GreenProperty.TwentyOneRegValue = greenRegData;
            _chipExtend.BlueProperty.TwentyOneRegValue = blueRegData;
            _chipExtend.VRedProperty.TwentyOneRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTwentyTwoReg()
        {
            // Builds the twenty-second-register frame from TwentyTwoRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten before use by TwentyTwoRegValue.
            UInt16 data = 0x1500;
            data = _chipExtend.RedProperty.TwentyTwoRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.TwentyTwoRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TwentyTwoRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.TwentyTwoRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 comes from RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTwentyTwoReg(out byte[] data)
        {
            // Same bytes as ToBytesTwentyTwoReg; never fails.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1500;
            temp = _chipExtend.RedProperty.TwentyTwoRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.TwentyTwoRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TwentyTwoRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.TwentyTwoRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTwentyTwoReg(byte[] data)
        {
            // Requires an 11-byte frame whose byte 0 equals this object's chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Rebuilds the four words, low byte first.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into TwentyTwoRegValue without masking.
            _chipExtend.RedProperty.TwentyTwoRegValue = resRegData;
            _chipExtend.GreenProperty.TwentyTwoRegValue = greenRegData;
            _chipExtend.BlueProperty.TwentyTwoRegValue = blueRegData;
            _chipExtend.VRedProperty.TwentyTwoRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTwentyThreeReg()
        {
            // Builds the twenty-third-register frame from each channel's TwentyThreeRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced at once by the stored value.
            UInt16 data = 0x1600;
            data = _chipExtend.RedProperty.TwentyThreeRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.TwentyThreeRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TwentyThreeRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.TwentyThreeRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows the red channel's flag.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTwentyThreeReg(out byte[] data)
        {
            // Mirrors the twenty-third value frame and returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1600;
            temp = _chipExtend.RedProperty.TwentyThreeRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.TwentyThreeRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TwentyThreeRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.TwentyThreeRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTwentyThreeReg(byte[] data)
        {
            // Rejects null, wrong length and wrong or unknown chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding of bytes 3–10.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into TwentyThreeRegValue; IsAdvancedMode is unchanged.
            _chipExtend.RedProperty.TwentyThreeRegValue = resRegData;
            _chipExtend.GreenProperty.TwentyThreeRegValue = greenRegData;
            _chipExtend.BlueProperty.TwentyThreeRegValue = blueRegData;
            _chipExtend.VRedProperty.TwentyThreeRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTwentyFourReg()
        {
            // Builds the twenty-fourth-register frame from TwentyFourRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten by TwentyFourRegValue before it is written.
            UInt16 data = 0x17f0;
            data = _chipExtend.RedProperty.TwentyFourRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.TwentyFourRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TwentyFourRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.TwentyFourRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The advanced-mode flag overrides bit 0 of the VRed low byte.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTwentyFourReg(out byte[] data)
        {
            // Same frame as ToBytesTwentyFourReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x17f0;
            temp = _chipExtend.RedProperty.TwentyFourRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.TwentyFourRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TwentyFourRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.TwentyFourRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTwentyFourReg(byte[] data)
        {
            // The length must be exactly 11 and the chip type must match.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each pair is combined as (high << 8) + low.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into TwentyFourRegValue as received.
            _chipExtend.RedProperty.TwentyFourRegValue = resRegData;
            _chipExtend.GreenProperty.TwentyFourRegValue = greenRegData;
            _chipExtend.BlueProperty.TwentyFourRegValue = blueRegData;
            _chipExtend.VRedProperty.TwentyFourRegValue = vRedRegData;


            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTwentyFiveReg()
        {
            // Builds the twenty-fifth-register frame from each channel's TwentyFiveRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced on the next line; only the stored value is sent.
            UInt16 data = 0x181f;
            data = _chipExtend.RedProperty.TwentyFiveRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.TwentyFiveRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TwentyFiveRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.TwentyFiveRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 is forced from RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTwentyFiveReg(out byte[] data)
        {
            // Duplicates the twenty-fifth value frame and returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x181f;
            temp = _chipExtend.RedProperty.TwentyFiveRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.TwentyFiveRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TwentyFiveRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.TwentyFiveRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTwentyFiveReg(byte[] data)
        {
            // Returns false without side effects on null, wrong length or chip type mismatch.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Decodes the four little-endian words.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into TwentyFiveRegValue; the flag is not restored.
            _chipExtend.RedProperty.TwentyFiveRegValue = resRegData;
            _chipExtend.GreenProperty.TwentyFiveRegValue = greenRegData;
            _chipExtend.BlueProperty.TwentyFiveRegValue = blueRegData;
            _chipExtend.VRedProperty.TwentyFiveRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// Reports bit 1 of a byte: 0x02 or 0x03 gives true, 0x01 gives false. This is the same bit
        /// ToBytesTwentyEightReg fills from the green channel's compensation flag.
        /// </summary>
        private bool GetCompensationEnable(byte data)
        {
            if (((data & 0x02) >> 1) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTwentySixReg()
        {
            // Builds the twenty-sixth-register frame from each channel's TwentySixRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten immediately by TwentySixRegValue.
            UInt16 data = 0x1900;
            data = _chipExtend.RedProperty.TwentySixRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.TwentySixRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TwentySixRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.TwentySixRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The red channel's advanced-mode flag sets bit 0 of byte 9.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }


            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTwentySixReg(out byte[] data)
        {
            // Same bytes as ToBytesTwentySixReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1900;
            temp = _chipExtend.RedProperty.TwentySixRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.TwentySixRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TwentySixRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.TwentySixRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTwentySixReg(byte[] data)
        {
            // Validates length, chip type definition and chip type match, in that order.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding of the channel words.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into TwentySixRegValue unchanged.
            _chipExtend.RedProperty.TwentySixRegValue = resRegData;
            _chipExtend.GreenProperty.TwentySixRegValue = greenRegData;
            _chipExtend.BlueProperty.TwentySixRegValue = blueRegData;
            _chipExtend.VRedProperty.TwentySixRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTwentySevenReg()
        {
            // Builds the twenty-seventh-register frame from TwentySevenRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced by TwentySevenRegValue before use.
            UInt16 data = 0x1a1f;
            data = _chipExtend.RedProperty.TwentySevenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.TwentySevenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TwentySevenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.TwentySevenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTwentySevenReg(out byte[] data)
        {
            // Mirrors ToBytesTwentySevenReg and always succeeds.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1a1f;
            temp = _chipExtend.RedProperty.TwentySevenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.TwentySevenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TwentySevenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.TwentySevenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTwentySevenReg(byte[] data)
        {
            // The usual guards apply before any state changes.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each word is (high << 8) + low.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into TwentySevenRegValue; IsAdvancedMode is not restored.
            _chipExtend.RedProperty.TwentySevenRegValue = resRegData;
            _chipExtend.GreenProperty.TwentySevenRegValue = greenRegData;
            _chipExtend.BlueProperty.TwentySevenRegValue = blueRegData;
            _chipExtend.VRedProperty.TwentySevenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTwentyEightReg()
        {
            // Builds the twenty-eighth-register frame from TwentyEightRegValue. This is the only
            // frame that overrides a second bit in byte 9, taking it from a green-channel flag.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten by the red TwentyEightRegValue on the next line.
            UInt16 data = 0x1b10;
            data = _chipExtend.RedProperty.TwentyEightRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.TwentyEightRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TwentyEightRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.TwentyEightRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 is set from the red channel's advanced-mode flag first; the step
            // below then changes only bit 1, so the two overrides do not interfere.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }
            // Bit 1 of byte 9 follows GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable.
            // A stored VRed low byte of 0x10 with both flags true goes out as 0x13; with both
            // false it goes out as 0x10.
            if (_chipExtend.GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable)
            {
                buf[9] = (byte)((buf[9] & ~2) | 2);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~2);
            }

            return buf;

        }
        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTwentyEightReg(out byte[] data)
        {
            // Builds the same bytes as ToBytesTwentyEightReg, including both bit overrides, and
            // always returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1b10;
            temp = _chipExtend.RedProperty.TwentyEightRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.TwentyEightRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TwentyEightRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.TwentyEightRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }

            // The same green-channel flag drives bit 1 of byte 9 here, so mask and value frames
            // stay identical.
            if (_chipExtend.GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable)
            {
                data[9] = (byte)((data[9] & ~2) | 2);
            }
            else
            {
                data[9] = (byte)(data[9] & ~2);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTwentyEightReg(byte[] data)
        {
            // Requires an 11-byte frame of the configured chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding of the four words.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // The words are stored whole. Neither bit 0 nor bit 1 of the VRed word is decoded back
            // into a flag, so both flags keep their earlier values until set elsewhere.
            _chipExtend.RedProperty.TwentyEightRegValue = resRegData;
            _chipExtend.GreenProperty.TwentyEightRegValue = greenRegData;
            _chipExtend.BlueProperty.TwentyEightRegValue = blueRegData;
            _chipExtend.VRedProperty.TwentyEightRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesTwentyNineReg()
        {
            // Builds the twenty-ninth-register frame with header 0xFE 0x03. For red, green and
            // blue it keeps the high byte of the stored TwentyNineRegValue and ORs in a value
            // produced by the channel's TwentyEightRegValueConvert together with the inherited
            // gains.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            // Replaced further down by each channel's computed word; never written as is.
            UInt16 data = 0x1cd0;
            buf[1] = 0xfe;
            buf[2] = 0x03;

            // The inherited gains are narrowed to a byte before being handed to the conversion by
            // reference, so only their low 8 bits take part.
            UInt16 redGain = (Byte)RedGain;
            UInt16 greenGain = (Byte)GreenGain;
            UInt16 blueGain = (Byte)BlueGain;
            UInt16 vRedReg = VRedGain;

            data = _chipExtend.RedProperty.TwentyNineRegValue;
            // ChipExtend returns the same instance as _chipExtend. tmpData is a local copy of the
            // UInt16, so the ref argument cannot change the stored TwentyNineRegValue itself.
            UInt16 tmpData = ChipExtend.RedProperty.TwentyNineRegValue;
            ChipExtend.RedProperty.TwentyEightRegValueConvert(ChipExtend.RedProperty.IsAdvancedMode, ref tmpData, ref redGain);
            // & binds tighter than |, so this is (data & 0xFF00) | tmpData. A stored 0x1CD0 and a
            // converted 0x0012 give 0x1C12, and any bits of tmpData above 0xFF are ORed into the
            // high byte.
            data = (UInt16)(data & 0xff00 | tmpData);
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.TwentyNineRegValue;
            UInt16 tmpDataGreen = ChipExtend.GreenProperty.TwentyNineRegValue;
            ChipExtend.GreenProperty.TwentyEightRegValueConvert(ChipExtend.GreenProperty.IsAdvancedMode, ref tmpDataGreen, ref greenGain);
            // The green word is built the same way, using the green channel's own IsAdvancedMode
            // and the narrowed GreenGain.
            data = (UInt16)(data & 0xff00 | tmpDataGreen);
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.TwentyNineRegValue;
            UInt16 tmpDataBlue = ChipExtend.BlueProperty.TwentyNineRegValue;
            ChipExtend.BlueProperty.TwentyEightRegValueConvert(ChipExtend.BlueProperty.IsAdvancedMode, ref tmpDataBlue, ref blueGain);
            // The blue word follows the same high-byte-keep and OR pattern with BlueGain.
            data = (UInt16)(data & 0xff00 | tmpDataBlue);
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);

            // The VRed word goes through no conversion; its stored TwentyNineRegValue is sent
            // directly, apart from the bit-0 override below.
            data = _chipExtend.VRedProperty.TwentyNineRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 again follows RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }
        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskTwentyNineReg(out byte[] data)
        {
            // Builds the same words as ToBytesTwentyNineReg, running the same conversion with the
            // narrowed gains, but with header 0xFF 0xFF. It always returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            UInt16 temp = 0x1cd0;
            data[1] = 0xff;
            data[2] = 0xff;
            UInt16 redGain = (Byte)RedGain;
            UInt16 greenGain = (Byte)GreenGain;
            UInt16 blueGain = (Byte)BlueGain;
            UInt16 vRedReg = VRedGain;
            temp = _chipExtend.RedProperty.TwentyNineRegValue;
            // A local copy is converted, so building the mask leaves the stored register value
            // unchanged.
            UInt16 tmp = ChipExtend.RedProperty.TwentyNineRegValue;
            ChipExtend.RedProperty.TwentyEightRegValueConvert(ChipExtend.RedProperty.IsAdvancedMode, ref tmp, ref redGain);
            // Keeps the stored high byte and ORs in the converted value, exactly as the value
            // frame does.
            temp = (UInt16)(temp & 0xff00 | tmp);
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.TwentyNineRegValue;
            UInt16 tmpGreen = ChipExtend.GreenProperty.TwentyNineRegValue;
            ChipExtend.GreenProperty.TwentyEightRegValueConvert(ChipExtend.GreenProperty.IsAdvancedMode, ref tmpGreen, ref greenGain);
            temp = (UInt16)(temp & 0xff00 | tmpGreen);
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.TwentyNineRegValue;
            UInt16 tmpBlue = ChipExtend.BlueProperty.TwentyNineRegValue;
            ChipExtend.BlueProperty.TwentyEightRegValueConvert(ChipExtend.BlueProperty.IsAdvancedMode, ref tmpBlue, ref blueGain);
            temp = (UInt16)(temp & 0xff00 | tmpBlue);
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);

            // The VRed word is not converted here either.
            temp = _chipExtend.VRedProperty.TwentyNineRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesTwentyNineReg(byte[] data)
        {
            // Validates length and chip type, then stores the words and derives the gains from
            // them.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding, as for every other register.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // One of the four parsers that restore IsAdvancedMode from bit 0 of the VRed word. It
            // runs before the conversions below, so the red conversion sees the flag from this
            // frame.
            if ((Byte)(vRedRegData & 0x1) == 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }

            // The raw words are stored first, because the conversion calls below read
            // TwentyNineRegValue back through ChipExtend.
            _chipExtend.RedProperty.TwentyNineRegValue = resRegData;
            _chipExtend.GreenProperty.TwentyNineRegValue = greenRegData;
            _chipExtend.BlueProperty.TwentyNineRegValue = blueRegData;
            _chipExtend.VRedProperty.TwentyNineRegValue = vRedRegData;
            // Each starting gain is the low byte of its word: a red word of 0x1C12 starts the red
            // gain at 0x12.
            UInt16 redGain = (Byte)resRegData;
            UInt16 greenGain = (Byte)greenRegData;
            UInt16 blueGain = (Byte)blueRegData;
            // The VRed gain is the low byte of the VRed word, which still contains the
            // advanced-mode bit, so a word of 0x1C05 yields 5.
            UInt16 vRedReg = (Byte)vRedRegData;
            UInt16 regValue = ChipExtend.RedProperty.TwentyNineRegValue;
            // The gain is passed by reference, so the value assigned to RedGain below is whatever
            // the conversion leaves in redGain; regValue is a scratch copy.
            ChipExtend.RedProperty.TwentyEightRegValueConvert(ChipExtend.RedProperty.IsAdvancedMode, ref regValue, ref redGain);
            regValue = ChipExtend.GreenProperty.TwentyNineRegValue;
            ChipExtend.GreenProperty.TwentyEightRegValueConvert(ChipExtend.GreenProperty.IsAdvancedMode, ref regValue, ref greenGain);
            regValue = ChipExtend.BlueProperty.TwentyNineRegValue;
            ChipExtend.BlueProperty.TwentyEightRegValueConvert(ChipExtend.BlueProperty.IsAdvancedMode, ref regValue, ref blueGain);
            // The converted gains are copied into both the inherited gain members and each
            // channel's Gain property, so the two stay equal after a successful parse.
            RedGain = redGain;
            GreenGain = greenGain;
            BlueGain = blueGain;
            VRedGain = vRedReg;
            _chipExtend.RedProperty.Gain = redGain;
            _chipExtend.GreenProperty.Gain = greenGain;
            _chipExtend.BlueProperty.Gain = blueGain;
            _chipExtend.VRedProperty.Gain = vRedReg;


            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirtyReg()
        {
            // Builds the thirtieth-register frame from each channel's ThirtyRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten immediately by ThirtyRegValue.
            UInt16 data = 0x1d0a;
            data = _chipExtend.RedProperty.ThirtyRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ThirtyRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ThirtyRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ThirtyRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows the red channel's advanced-mode flag.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirtyReg(out byte[] data)
        {
            // Same bytes as ToBytesThirtyReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1d0a;
            temp = _chipExtend.RedProperty.ThirtyRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ThirtyRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ThirtyRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ThirtyRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirtyReg(byte[] data)
        {
            // Null, a length other than 11, or a foreign chip type return false with nothing
            // stored.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each word is (high << 8) + low.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ThirtyRegValue; IsAdvancedMode is not restored.
            _chipExtend.RedProperty.ThirtyRegValue = resRegData;
            _chipExtend.GreenProperty.ThirtyRegValue = greenRegData;
            _chipExtend.BlueProperty.ThirtyRegValue = blueRegData;
            _chipExtend.VRedProperty.ThirtyRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirtyOneReg()
        {
            // Builds the thirty-first-register frame from ThirtyOneRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced on the next line by the stored value.
            UInt16 data = 0x1e42;
            data = _chipExtend.RedProperty.ThirtyOneRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ThirtyOneRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ThirtyOneRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ThirtyOneRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The advanced-mode flag overrides bit 0 of byte 9.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirtyOneReg(out byte[] data)
        {
            // Mirrors the thirty-first value frame and returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1e42;
            temp = _chipExtend.RedProperty.ThirtyOneRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ThirtyOneRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ThirtyOneRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ThirtyOneRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirtyOneReg(byte[] data)
        {
            // Same three guards as the other special-register parsers.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding of bytes 3–10.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ThirtyOneRegValue as received.
            _chipExtend.RedProperty.ThirtyOneRegValue = resRegData;
            _chipExtend.GreenProperty.ThirtyOneRegValue = greenRegData;
            _chipExtend.BlueProperty.ThirtyOneRegValue = blueRegData;
            _chipExtend.VRedProperty.ThirtyOneRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirtyTwoReg()
        {
            // Builds the thirty-second-register frame from each channel's ThirtyTwoRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Discarded; the frame carries ThirtyTwoRegValue.
            UInt16 data = 0x1f04;
            data = _chipExtend.RedProperty.ThirtyTwoRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ThirtyTwoRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ThirtyTwoRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ThirtyTwoRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 is taken from RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirtyTwoReg(out byte[] data)
        {
            // Identical to ToBytesThirtyTwoReg; never fails.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x1f04;
            temp = _chipExtend.RedProperty.ThirtyTwoRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ThirtyTwoRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ThirtyTwoRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ThirtyTwoRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirtyTwoReg(byte[] data)
        {
            // Requires exactly 11 bytes and the configured chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Rebuilds each word, low byte first.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ThirtyTwoRegValue; the flag is unchanged.
            _chipExtend.RedProperty.ThirtyTwoRegValue = resRegData;
            _chipExtend.GreenProperty.ThirtyTwoRegValue = greenRegData;
            _chipExtend.BlueProperty.ThirtyTwoRegValue = blueRegData;
            _chipExtend.VRedProperty.ThirtyTwoRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirtyThreeReg()
        {
            // Builds the thirty-third-register frame from ThirtyThreeRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten before use.
            UInt16 data = 0x2008;
            data = _chipExtend.RedProperty.ThirtyThreeRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ThirtyThreeRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ThirtyThreeRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ThirtyThreeRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows the red channel's flag.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirtyThreeReg(out byte[] data)
        {
            // Same bytes as the thirty-third value frame; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x2008;
            temp = _chipExtend.RedProperty.ThirtyThreeRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ThirtyThreeRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ThirtyThreeRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ThirtyThreeRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirtyThreeReg(byte[] data)
        {
            // Rejects null, wrong length and wrong or unknown chip type before storing.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ThirtyThreeRegValue without masking.
            _chipExtend.RedProperty.ThirtyThreeRegValue = resRegData;
            _chipExtend.GreenProperty.ThirtyThreeRegValue = greenRegData;
            _chipExtend.BlueProperty.ThirtyThreeRegValue = blueRegData;
            _chipExtend.VRedProperty.ThirtyThreeRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirtyFourReg()
        {
            // Builds the thirty-fourth-register frame from each channel's ThirtyFourRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced at once by ThirtyFourRegValue.
            UInt16 data = 0x2101;
            data = _chipExtend.RedProperty.ThirtyFourRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ThirtyFourRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ThirtyFourRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ThirtyFourRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The red channel's advanced-mode flag decides bit 0 of byte 9.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirtyFourReg(out byte[] data)
        {
            // Mirrors ToBytesThirtyFourReg and returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x2101;
            temp = _chipExtend.RedProperty.ThirtyFourRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ThirtyFourRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ThirtyFourRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ThirtyFourRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirtyFourReg(byte[] data)
        {
            // Validates the 11-byte length and the chip type first.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each word is (high << 8) + low.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ThirtyFourRegValue; IsAdvancedMode is not restored.
            _chipExtend.RedProperty.ThirtyFourRegValue = resRegData;
            _chipExtend.GreenProperty.ThirtyFourRegValue = greenRegData;
            _chipExtend.BlueProperty.ThirtyFourRegValue = blueRegData;
            _chipExtend.VRedProperty.ThirtyFourRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirtyFiveReg()
        {
            // Builds the thirty-fifth-register frame from ThirtyFiveRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten on the next line.
            UInt16 data = 0x221c;
            data = _chipExtend.RedProperty.ThirtyFiveRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ThirtyFiveRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ThirtyFiveRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ThirtyFiveRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 is forced from RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }
        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirtyFiveReg(out byte[] data)
        {
            // Same bytes as ToBytesThirtyFiveReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x221c;
            temp = _chipExtend.RedProperty.ThirtyFiveRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ThirtyFiveRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ThirtyFiveRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ThirtyFiveRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirtyFiveReg(byte[] data)
        {
            // Returns false without side effects on any failed guard.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding of the four words.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ThirtyFiveRegValue as received.
            _chipExtend.RedProperty.ThirtyFiveRegValue = resRegData;
            _chipExtend.GreenProperty.ThirtyFiveRegValue = greenRegData;
            _chipExtend.BlueProperty.ThirtyFiveRegValue = blueRegData;
            _chipExtend.VRedProperty.ThirtyFiveRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirtySixReg()
        {
            // Builds the thirty-sixth-register frame from each channel's ThirtySixRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced immediately by ThirtySixRegValue.
            UInt16 data = 0x7000;
            data = _chipExtend.RedProperty.ThirtySixRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ThirtySixRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ThirtySixRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ThirtySixRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows the red channel's advanced-mode flag.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }


            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirtySixReg(out byte[] data)
        {
            // Duplicates the thirty-sixth value frame and returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x7000;
            temp = _chipExtend.RedProperty.ThirtySixRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ThirtySixRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ThirtySixRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ThirtySixRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirtySixReg(byte[] data)
        {
            // Requires an 11-byte frame of this object's chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each pair is combined low byte first.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ThirtySixRegValue; the flag is left unchanged.
            _chipExtend.RedProperty.ThirtySixRegValue = resRegData;
            _chipExtend.GreenProperty.ThirtySixRegValue = greenRegData;
            _chipExtend.BlueProperty.ThirtySixRegValue = blueRegData;
            _chipExtend.VRedProperty.ThirtySixRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirtySevenReg()
        {
            // Builds the thirty-seventh-register frame from ThirtySevenRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten before anything is written.
            UInt16 data = 0x7100;
            data = _chipExtend.RedProperty.ThirtySevenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ThirtySevenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ThirtySevenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ThirtySevenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The advanced-mode flag overrides bit 0 of the VRed low byte.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirtySevenReg(out byte[] data)
        {
            // Same frame as ToBytesThirtySevenReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x7100;
            temp = _chipExtend.RedProperty.ThirtySevenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ThirtySevenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ThirtySevenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ThirtySevenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirtySevenReg(byte[] data)
        {
            // Same validation sequence as the other parsers.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ThirtySevenRegValue unchanged.
            _chipExtend.RedProperty.ThirtySevenRegValue = resRegData;
            _chipExtend.GreenProperty.ThirtySevenRegValue = greenRegData;
            _chipExtend.BlueProperty.ThirtySevenRegValue = blueRegData;
            _chipExtend.VRedProperty.ThirtySevenRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirtyEightReg()
        {
            // Builds the thirty-eighth-register frame from each channel's ThirtyEightRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced on the next line by the stored value.
            UInt16 data = 0x7200;
            data = _chipExtend.RedProperty.ThirtyEightRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ThirtyEightRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ThirtyEightRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ThirtyEightRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 comes from RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirtyEightReg(out byte[] data)
        {
            // Mirrors ToBytesThirtyEightReg; never fails.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x7200;
            temp = _chipExtend.RedProperty.ThirtyEightRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ThirtyEightRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ThirtyEightRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ThirtyEightRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirtyEightReg(byte[] data)
        {
            // Null, wrong length or a chip type mismatch return false.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each word is (high << 8) + low.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ThirtyEightRegValue; IsAdvancedMode is not restored.
            _chipExtend.RedProperty.ThirtyEightRegValue = resRegData;
            _chipExtend.GreenProperty.ThirtyEightRegValue = greenRegData;
            _chipExtend.BlueProperty.ThirtyEightRegValue = blueRegData;
            _chipExtend.VRedProperty.ThirtyEightRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirtyNineReg()
        {
            // Builds the thirty-ninth-register frame from ThirtyNineRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten immediately.
            UInt16 data = 0x7300;
            data = _chipExtend.RedProperty.ThirtyNineRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.ThirtyNineRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.ThirtyNineRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.ThirtyNineRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows the red channel's flag.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirtyNineReg(out byte[] data)
        {
            // Same bytes as ToBytesThirtyNineReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x7300;
            temp = _chipExtend.RedProperty.ThirtyNineRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.ThirtyNineRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.ThirtyNineRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.ThirtyNineRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesThirtyNineReg(byte[] data)
        {
            // Requires exactly 11 bytes with a matching chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding of bytes 3–10.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into ThirtyNineRegValue as received.
            _chipExtend.RedProperty.ThirtyNineRegValue = resRegData;
            _chipExtend.GreenProperty.ThirtyNineRegValue = greenRegData;
            _chipExtend.BlueProperty.ThirtyNineRegValue = blueRegData;
            _chipExtend.VRedProperty.ThirtyNineRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFortyReg()
        {
            // Builds the fortieth-register frame from each channel's FortyRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced by FortyRegValue before use.
            UInt16 data = 0x7400;
            data = _chipExtend.RedProperty.FortyRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FortyRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FortyRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FortyRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 is forced from RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFortyReg(out byte[] data)
        {
            // Duplicates the fortieth value frame and returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0x7400;
            temp = _chipExtend.RedProperty.FortyRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FortyRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FortyRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FortyRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFortyReg(byte[] data)
        {
            // The usual guards come before any state change.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each word is rebuilt low byte first.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into FortyRegValue; the flag is unchanged.
            _chipExtend.RedProperty.FortyRegValue = resRegData;
            _chipExtend.GreenProperty.FortyRegValue = greenRegData;
            _chipExtend.BlueProperty.FortyRegValue = blueRegData;
            _chipExtend.VRedProperty.FortyRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFortyOneReg()
        {
            // Builds the forty-first-register frame from FortyOneRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten on the next line.
            UInt16 data = 0xf000;
            data = _chipExtend.RedProperty.FortyOneRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FortyOneRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FortyOneRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FortyOneRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The red channel's advanced-mode flag sets bit 0 of byte 9.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFortyOneReg(out byte[] data)
        {
            // Same bytes as ToBytesFortyOneReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xf000;
            temp = _chipExtend.RedProperty.FortyOneRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FortyOneRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FortyOneRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FortyOneRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFortyOneReg(byte[] data)
        {
            // Validates the length and the chip type before storing.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into FortyOneRegValue without masking.
            _chipExtend.RedProperty.FortyOneRegValue = resRegData;
            _chipExtend.GreenProperty.FortyOneRegValue = greenRegData;
            _chipExtend.BlueProperty.FortyOneRegValue = blueRegData;
            _chipExtend.VRedProperty.FortyOneRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFortyTwoReg()
        {
            // Builds the forty-second-register frame from each channel's FortyTwoRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced immediately by the stored value.
            UInt16 data = 0xf100;
            data = _chipExtend.RedProperty.FortyTwoRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FortyTwoRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FortyTwoRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FortyTwoRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFortyTwoReg(out byte[] data)
        {
            // Mirrors ToBytesFortyTwoReg and returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xf100;
            temp = _chipExtend.RedProperty.FortyTwoRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FortyTwoRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FortyTwoRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FortyTwoRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFortyTwoReg(byte[] data)
        {
            // Returns false with no side effects on null, wrong length or wrong chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each word is (high << 8) + low.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into FortyTwoRegValue; IsAdvancedMode is not restored.
            _chipExtend.RedProperty.FortyTwoRegValue = resRegData;
            _chipExtend.GreenProperty.FortyTwoRegValue = greenRegData;
            _chipExtend.BlueProperty.FortyTwoRegValue = blueRegData;
            _chipExtend.VRedProperty.FortyTwoRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFortyThreeReg()
        {
            // Builds the forty-third-register frame from FortyThreeRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten before use.
            UInt16 data = 0xf200;
            data = _chipExtend.RedProperty.FortyThreeRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FortyThreeRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FortyThreeRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FortyThreeRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The advanced-mode flag overrides bit 0 of byte 9.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFortyThreeReg(out byte[] data)
        {
            // Same bytes as the forty-third value frame; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xf200;
            temp = _chipExtend.RedProperty.FortyThreeRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FortyThreeRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FortyThreeRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FortyThreeRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFortyThreeReg(byte[] data)
        {
            // Requires an 11-byte frame of the configured chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding of the four words.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into FortyThreeRegValue as received.
            _chipExtend.RedProperty.FortyThreeRegValue = resRegData;
            _chipExtend.GreenProperty.FortyThreeRegValue = greenRegData;
            _chipExtend.BlueProperty.FortyThreeRegValue = blueRegData;
            _chipExtend.VRedProperty.FortyThreeRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFortyFourReg()
        {
            // Builds the forty-fourth-register frame from each channel's FortyFourRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced on the next line.
            UInt16 data = 0xf300;
            data = _chipExtend.RedProperty.FortyFourRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FortyFourRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FortyFourRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FortyFourRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows the red channel's flag.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFortyFourReg(out byte[] data)
        {
            // Mirrors ToBytesFortyFourReg; never fails.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xf300;
            temp = _chipExtend.RedProperty.FortyFourRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FortyFourRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FortyFourRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FortyFourRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFortyFourReg(byte[] data)
        {
            // Same three guards as every parser here.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each pair is combined low byte first.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into FortyFourRegValue; the flag is unchanged.
            _chipExtend.RedProperty.FortyFourRegValue = resRegData;
            _chipExtend.GreenProperty.FortyFourRegValue = greenRegData;
            _chipExtend.BlueProperty.FortyFourRegValue = blueRegData;
            _chipExtend.VRedProperty.FortyFourRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFortyFiveReg()
        {
            // Builds the forty-fifth-register frame from FortyFiveRegValue of each channel.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten immediately by FortyFiveRegValue.
            UInt16 data = 0xf400;
            data = _chipExtend.RedProperty.FortyFiveRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FortyFiveRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FortyFiveRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FortyFiveRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 is taken from RedProperty.IsAdvancedMode.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFortyFiveReg(out byte[] data)
        {
            // Same bytes as ToBytesFortyFiveReg; always true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xf400;
            temp = _chipExtend.RedProperty.FortyFiveRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FortyFiveRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FortyFiveRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FortyFiveRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFortyFiveReg(byte[] data)
        {
            // Null, wrong length or a chip type mismatch return false.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into FortyFiveRegValue unchanged.
            _chipExtend.RedProperty.FortyFiveRegValue = resRegData;
            _chipExtend.GreenProperty.FortyFiveRegValue = greenRegData;
            _chipExtend.BlueProperty.FortyFiveRegValue = blueRegData;
            _chipExtend.VRedProperty.FortyFiveRegValue = vRedRegData;

            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFortySixReg()
        {
            // Builds the forty-sixth-register frame from each channel's FortySixRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Replaced before use.
            UInt16 data = 0xf500;
            data = _chipExtend.RedProperty.FortySixRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FortySixRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FortySixRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FortySixRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // The advanced-mode flag overrides bit 0 of the VRed low byte.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFortySixReg(out byte[] data)
        {
            // Duplicates the forty-sixth value frame and returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 temp = 0xf500;
            temp = _chipExtend.RedProperty.FortySixRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FortySixRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FortySixRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FortySixRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFortySixReg(byte[] data)
        {
            // Validates length and chip type before storing.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Each word is (high << 8) + low.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into FortySixRegValue; IsAdvancedMode is not restored.
            _chipExtend.RedProperty.FortySixRegValue = resRegData;
            _chipExtend.GreenProperty.FortySixRegValue = greenRegData;
            _chipExtend.BlueProperty.FortySixRegValue = blueRegData;
            _chipExtend.VRedProperty.FortySixRegValue = vRedRegData;



            return true;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesFortySevenReg()
        {
            // Builds the forty-seventh and last register frame from each channel's
            // FortySevenRegValue.
            byte[] buf = new byte[DATA_LEN_SPECIAL_REG];
            buf[0] = (Byte)_configChipType;
            buf[1] = 0xff;
            buf[2] = 0xff;

            // Overwritten on the next line.
            UInt16 data = 0x2300;
            data = _chipExtend.RedProperty.FortySevenRegValue;
            buf[3] = (byte)data;
            buf[4] = (byte)(data >> 8);
            data = _chipExtend.GreenProperty.FortySevenRegValue;
            buf[5] = (byte)data;
            buf[6] = (byte)(data >> 8);
            data = _chipExtend.BlueProperty.FortySevenRegValue;
            buf[7] = (byte)data;
            buf[8] = (byte)(data >> 8);
            data = _chipExtend.VRedProperty.FortySevenRegValue;
            buf[9] = (byte)data;
            buf[10] = (byte)(data >> 8);
            // Bit 0 of byte 9 follows the red channel's flag.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                buf[9] = (byte)((buf[9] & ~1) | 1);
            }
            else
            {
                buf[9] = (byte)(buf[9] & ~1);
            }

            return buf;

        }

        /// <summary>
        /// 掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskFortySevenReg(out byte[] data)
        {
            // Produces the same bytes as ToBytesFortySevenReg and always returns true.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (Byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            // The constant differs from the one in ToBytesFortySevenReg, but both are replaced
            // before use, so the two frames still match.
            UInt16 temp = 0xf500;
            temp = _chipExtend.RedProperty.FortySevenRegValue;
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);
            temp = _chipExtend.GreenProperty.FortySevenRegValue;
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);
            temp = _chipExtend.BlueProperty.FortySevenRegValue;
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);
            temp = _chipExtend.VRedProperty.FortySevenRegValue;
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & ~1) | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & ~1);
            }
            return true;
        }

        /// <summary>
        /// 从字节数组构建
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesFortySevenReg(byte[] data)
        {
            // Requires an 11-byte frame whose byte 0 is this object's chip type.
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                return false;
            }
            int tmp = data[0];

            if (!ChipTypeHelper.IsDefined(tmp))//判断是否存在这种类型
            {
                return false;
            }
            if (ChipTypeHelper.Parse(tmp.ToString()) != _configChipType)//类型不匹配
            {
                return false;
            }

            UInt16 resRegData = 0;//RegistorResValue
            UInt16 greenRegData = 0;
            UInt16 blueRegData = 0;
            UInt16 vRedRegData = 0;


            // Little-endian decoding of the four words.
            resRegData = (UInt16)((data[4] << 8) + data[3]);
            greenRegData = (UInt16)((data[6] << 8) + data[5]);
            blueRegData = (UInt16)((data[8] << 8) + data[7]);
            vRedRegData = (UInt16)((data[10] << 8) + data[9]);

            // Stored into FortySevenRegValue as received.
            _chipExtend.RedProperty.FortySevenRegValue = resRegData;
            _chipExtend.GreenProperty.FortySevenRegValue = greenRegData;
            _chipExtend.BlueProperty.FortySevenRegValue = blueRegData;
            _chipExtend.VRedProperty.FortySevenRegValue = vRedRegData;



            return true;
        }

        #endregion

        #region 自定义函数

        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="extend"></param>
        /// <returns></returns>
        private UInt16 GetDataFromExtend(ChipICND2055ExtendProperty extend, ColorType colorType)
        {
            // The result depends only on PartNumPerRef: bits 4–5 of the 0x1F70 base are replaced
            // by the multiplier code, and neither argument changes the value returned.
            int data = 0x1f70;
            if (colorType == ColorType.Red || colorType == ColorType.Green)
            {

            }

            // Recomputes the code from PartNumPerRef rather than reading _mutiRate; the setters
            // keep the two equal, so both give the same code.
            int mux = PartNumToMutiRate(PartNumPerRef);
            // With 8 channels the code is 3, giving (0x1F70 & ~0x30) | 0x30 = 0x1F70. With 2
            // channels the code is 1, giving 0x1F40 | 0x10 = 0x1F50.
            return (UInt16)((data & ~0x30) | ((mux & 0x3) << 4));
        }

        /// <summary>
        /// Returns 1 for every channel and colour, since nothing assigns data after its initial
        /// value.
        /// </summary>
        private UInt16 GetSecondDataFormExtend(ChipICND2055ExtendProperty extend, ColorType colorType)
        {
            int data = 0x1;
            if (colorType == ColorType.Red || colorType == ColorType.Green)
            {


            }
            return (UInt16)data;
        }

        /// <summary>
        /// Returns true only for 0; any non-zero byte, such as 1 or 0xFF, gives false.
        /// </summary>
        private bool GetBlackingEnhanceFormData(byte data)
        {
            bool returnData = false;
            if (data==0)
            {
                returnData = true;
            }
            else
            {
                returnData = false;
            }

            return returnData;
        }

        /// <summary>
        /// Combines the high byte of the channel's ThreeRegValue with the low six bits of ScanType
        /// minus one; bits 6 and 7 of the low byte are always zero.
        /// </summary>
        private UInt16 GetThridDataFormExtend(ChipICND2055ExtendProperty extend)
        {
            UInt16 result = 0;
            int data = 0x21f;
            // ScanType is cast to int before subtracting, so a value of 0 gives -1, which the mask
            // below turns into 0x3F.
            int scanType = ((int)ScanType - 1);
            // The base 0x21F loses its low six bits here and its high byte on the next line, so
            // none of its bits reach the result.
            result = (UInt16)((data & ~0x3f) | (scanType & 0x3f));
            // Replaces the high byte with the channel's stored one: ThreeRegValue 0x02AB and
            // ScanType 16 give 0x020F.
            result = (UInt16)(result & ~0xff00 | (extend.ThreeRegValue & 0xff00));

            return result;
        }

        /// <summary>
        /// Returns 0 regardless of its arguments.
        /// </summary>
        private UInt16 GetSpecialDataFormExtend(ChipICND2055ExtendProperty extend, ColorType colorType)
        {

            UInt16 result = 0;

            return result;
        }

        /// <summary>
        /// Reads the three bits at positions 4–6 and subtracts 3 when they are non-zero: 0x50 gives
        /// 5 - 3 = 2, and 0 stays 0.
        /// </summary>
        private byte GetFirstLineSlantsDarkOptimization(UInt16 data)
        {
            byte darkLineOpt = 0x01;
            darkLineOpt = (byte)((data >> 4) & 0x07);
            if (darkLineOpt != 0)
            {
                // Byte arithmetic wraps, so a field value of 1 or 2 yields 254 or 255.
                darkLineOpt -= 3;
            }
            return darkLineOpt;
        }

        /// <summary>
        /// Maps bits 4–6 of a byte to a level from 0 to 4: 0x40 gives 1, 0x50 gives 2, 0x60 gives
        /// 3, 0x70 gives 4.
        /// </summary>
        private byte GetHeadDarkLineOptFromByte(Byte data)
        {
            byte returnData = 0;
            // Masking first means other bits do not matter: 0x4F is treated as 0x40.
            data = (Byte)(data & 0x70);
            switch (data)
            {
                case 0x0:
                    returnData = 0;
                    break;
                case 0x40:
                    returnData = 1;
                    break;
                case 0x50:
                    returnData = 2;
                    break;
                case 0x60:
                    returnData = 3;
                    break;
                case 0x70:
                    returnData = 4;
                    break;
                // Field values 0x10, 0x20 and 0x30 match no case and give 0, the same as 0x00.
                default:
                    break;
            }
            return returnData;
        }

        /// <summary>
        /// 是否开启扫描检测
        /// </summary>
        /// <returns></returns>
        private bool GetOpenDet(UInt16 data)
        {
            // Tests bit 14: 0x4000 or 0xC123 give true, 0x3FFF gives false.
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
        /// 是否开启局部电阻计算
        /// </summary>
        /// <returns></returns>
        private bool GetDeHost(UInt16 data)
        {
            // Tests bit 2: 0x0004 and 0x0006 give true, 0x0003 gives false.
            if ((data & 0x04) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 是否开启GammEn
        /// </summary>
        /// <returns></returns>
        private bool GetClolorAjustEn(UInt16 data)
        {
            // Tests the same bit 14 as GetOpenDet, so both helpers return the same answer for any
            // input.
            if ((data & 0x4000) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取增益数据
        /// </summary>
        /// <param name="gainStep">增益步数</param>
        /// <returns></returns>
        private ushort GetGainRegistorData(int gainStep)
        {
            // A straight cast to ushort: in an unchecked context 70000 becomes 4464 and -1 becomes
            // 65535.
            return (ushort)gainStep;
        }
        /// <summary>
        /// Always reports failure with a null array, so callers must check the return value before
        /// using data.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }
        #endregion

        #region 枚举转换

        /// <summary>
        /// Picks the smallest power of two, up to 8, that is at least partNumPerRef and returns its
        /// exponent; 0 and negative values map to 0, and values above 8 fall through to 0.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte muti = 0;
            if (partNumPerRef <= 1)
            {
                muti = 0;
            }
            else if (partNumPerRef <= 2)
            {
                muti = 1;
            }
            else if (partNumPerRef <= 4)
            {
                muti = 2;
            }
            else if (partNumPerRef <= 8)
            {
                muti = 3;
            }

            return muti;
        }

        /// <summary>
        /// Inverse of PartNumToMutiRate for codes 0–3; any code of 4 or more keeps the initial 1.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNum = 1;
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

            return partNum;
        }

        #endregion 枚举转换

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // Every FromBytes method compares byte 0 of the incoming frame against this value, and
            // every builder writes it into byte 0, so frames only match this configuration once it
            // is set.
            _configChipType = ChipType.Chip_ICND2055;
        }

        /// <summary>
        /// Calls every ToBytes builder in register order. The returned arrays are not kept, so any
        /// effect comes from what the builders do while running, such as the conversion calls made
        /// by ToBytesTwentyNineReg.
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
