/*
 * Builds and parses the register frames for the Chip_ICND2055 configuration. One
 * ChipICND2055RGBVExtendProperty holds red, green, blue and VRed channel properties, and each
 * numbered register has a ToBytes, a GetMask and a FromBytes method over them. Every frame is byte
 * 0 chip type, two fixed bytes, then four 16-bit little-endian words in red, green, blue, VRed
 * order at bytes 3 to 10, and every writer forces bit 0 of byte 9 from RedProperty.IsAdvancedMode.
 * Readers reject null, wrongly sized or foreign-chip frames before changing any field.
 * PartNumPerRef and MutiRate keep each other in step, and ScanType feeds the third register.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Description: 2055chip 的相关寄存器配置
    /// </summary>
    public class ChipICND2055RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Starts as ScanType.Unknown. GetThridDataFormExtend subtracts one from its numeric value,
        /// so the low bits of the third register depend on ScanType being set, through the full
        /// constructor or the ScanType property, before ToBytesThirdReg or GetMaskThirdReg runs.
        /// </summary>
        private ScanType _scanType = ScanType.Unknown;
        /// <summary>
        /// Created once at construction. The ChipExtend setter passes its argument to CopyTo
        /// instead of reassigning this field, so the field refers to the same instance for the
        /// object's whole life. Every ToBytes, GetMask and FromBytes method reads or writes the
        /// four channel properties through it.
        /// </summary>
        private ChipICND2055RGBVExtendProperty _chipExtend = new ChipICND2055RGBVExtendProperty();

        /// <summary>
        /// Plain pass-through to _scanType with no range check. Any value, Unknown included,
        /// reaches the third-register encoding unchanged.
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// The getter returns the held instance itself, so a caller that edits it changes what the
        /// next ToBytes call writes. The setter never swaps the reference: it calls CopyTo on the
        /// incoming object with _chipExtend as the target, and a null value throws
        /// NullReferenceException.
        /// </summary>
        public ChipICND2055RGBVExtendProperty ChipExtend
        {
            get { return _chipExtend; }
            set { value.CopyTo(_chipExtend); }
        }

        /// <summary>
        /// The field is public as well as wrapped by GraySelect, so code can write it directly or
        /// through the property. Both paths hold the same single byte, and nothing here checks its
        /// range.
        /// </summary>
        public byte _graySelect = 0x00;//灰度等级选择 >255级灰阶选择，0位选择256级，1位选择512级
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }

        //单个芯片的显示部分数目
        //对外属性
        private int _partNumPerRef = 8;
        /// <summary>
        /// Setting the part count also recomputes _mutiRate through PartNumToMutiRate, so the rate
        /// code follows it. For example, 3 maps to rate code 2, the four-part step, while
        /// _partNumPerRef itself keeps 3 and not the rounded 4.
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
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        } 
        
        /// <summary>
        /// 芯片倍频模式
        /// </summary>
        protected byte  _mutiRate = 3;//倍频速率选项0是1倍频：1是2倍频；2是4倍频;3是8倍频
        //对外属性
        protected byte MutiRate
        {
            get
            {
                return _mutiRate;
            }
            // Setting the rate rewrites _partNumPerRef through MutiRateToPartNum, so rate 2 yields
            // 4 parts. Each setter writes the other property's backing field directly and never
            // calls the other setter, which keeps the pair from calling each other in a loop.
            set
            {
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        } 
        
        //2010 branch page 137
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // Rounds the part count up to the next supported step. A count of 1 or less gives 0, 2
            // gives 1, 3 or 4 give 2, and 5 to 8 give 3. Anything above 8 matches no branch and
            // keeps the initial 0, the same code as one part, so 16 gives 0. Zero and negative
            // counts also give 0.
            byte rate = 0;

            if(partNumPerRef <= 1)
            {
                rate = 0x0;//1
            }
            else if (partNumPerRef <= 2)
            {
                rate = 0x1;//2
            }
            else if (partNumPerRef <= 4)
            {
                rate = 0x2;//4
            }
            else if (partNumPerRef <= 8)
            {
                rate = 0x3;//8
            }

            return rate;
        }

        //2010 branch page 137
        private int MutiRateToPartNum(byte mutiRate)
        {
            // Inverse lookup: 0 gives 1, 1 gives 2, 2 gives 4 and 3 gives 8. A byte above 3
            // matches no branch and keeps the initial 1. Since mutiRate is a byte, the first test
            // can only match 0.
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
        /// Channel selector taken by GetDataFromExtend and GetSecondDataFormExtend. Its values 0 to
        /// 3 run in the same red, green, blue, VRed order as the four words in every frame.
        /// </summary>
        protected enum ColorType
        { 
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3,
        }
      
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ChipICND2055RegistorConfig()
            : base()
        {
            // The default constructor leaves ScanType Unknown, PartNumPerRef 8 with rate code 3,
            // and the extend object created at field initialisation. DATA_LEN_SPECIAL_REG must be
            // 11 because registers four onward allocate that many bytes and write up to index 10;
            // a smaller value would throw IndexOutOfRangeException in those builders.
            _isUseSpecialRegistor = false;//2055芯片不使用特殊寄存器
            DATA_LEN_SPECIAL_REG = 11;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
        }
       
        /// <summary>
        /// 全参构造函数
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <param name="graySelect">灰度等级</param>
        /// <param name="partNumPerRef">每个芯片带的扫描点数</param>
        public ChipICND2055RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, ChipICND2055RGBVExtendProperty Extend)
        {
            // Repeats the default constructor's flag and length setup because this constructor
            // does not chain to the parameterless one. The implicit base() call still runs before
            // these lines.
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseSpecialRegistor = false;//2055芯片不使用特殊寄存器
            DATA_LEN_SPECIAL_REG = 11;
            this.GraySelect = graySelect;
            // Writes scanType into the caller's red, green and blue property objects before
            // copying, so the caller's Extend is changed as well. VRedProperty's ScanType stays as
            // the caller left it. A null Extend throws NullReferenceException here, before any
            // other field is set.
            Extend.RedProperty.ScanType = scanType;
            Extend.GreenProperty.ScanType = scanType;
            Extend.BlueProperty.ScanType = scanType;
            // Runs through the ChipExtend setter, so the caller's values are handed to CopyTo with
            // the field-initialised instance as the target; the caller's object itself is not
            // kept.
            ChipExtend = Extend;
            
            // Written to the field directly and not through the ScanType property; both reach the
            // same field, so later third-register frames use this scan type.
            this._scanType = scanType;
            // Goes through the PartNumPerRef setter, so _mutiRate is recomputed from partNumPerRef.
            this.PartNumPerRef = partNumPerRef;

        }

        /// <summary>
        /// 将整个配置类转换为2055芯片对应的配置字
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Allocates DATA_LEN bytes but writes indices 0 to 10, so DATA_LEN must be at least 11
            // or the writes throw. Any bytes past index 10 stay zero.
            byte[] reg = new byte[DATA_LEN];
            //芯片类型
            reg[0] = (byte)this._configChipType;
            // Bytes 1 and 2 carry the fixed 0xFF pair that every frame here uses, masks included,
            // except ToBytesSecondReg and ToBytesTwentyNineReg.
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x55;
            //red
            value = this._chipExtend.RedProperty.FirstRegValue;
            // Little-endian split: the byte cast keeps the low eight bits and the shifted copy
            // supplies the high eight. A FirstRegValue of 0x1234 becomes byte 3 = 0x34 and byte 4
            // = 0x12, and FromBytes puts them back together in the same order.
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FirstRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FirstRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FirstRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            // Bit 0 of byte 9, the low bit of the VRed word, is overwritten with
            // RedProperty.IsAdvancedMode: 0xFE clears it and 0x01 sets it. So VRed 0x0A34 with the
            // mode on goes out as 0x35, 0x0A, and the VRed value's own bit 0 never reaches the
            // frame. The red word's bit 0 is left alone.
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }
        /// <summary>
        /// 数据解析
        /// </summary>
        /// <param name="data">需要解析的数据</param>
        /// <returns>解析成功 true，失败 false</returns>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null or any length other than DATA_LEN. All three checks return false before
            // any field changes, so a failed parse leaves the configuration as it was.
            if (data == null || (data.Length != DATA_LEN))
            {
                return false;
            }

            // Byte 0 must pass ChipTypeHelper.IsDefined and then, passed to ChipTypeHelper.Parse
            // as its decimal string, must equal _configChipType as set by SetConfigChipType. A
            // frame for another chip type is refused. Bytes 1 and 2 are never checked.
            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            // Each word is rebuilt as the high byte shifted left by eight plus the low byte. In
            // int arithmetic the sum is at most 0xFFFF, so the ushort cast loses nothing: bytes
            // 0x34, 0x12 at positions 3 and 4 give 0x1234.
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            //Red
            if ((byte)(vred & 0x0001) == 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }
            _chipExtend.RedProperty.FirstRegValue = red;
            _chipExtend.GreenProperty.FirstRegValue = green;
            _chipExtend.BlueProperty.FirstRegValue = blue;
            // The whole VRed word, flag bit included, is stored as VRedProperty.FirstRegValue.
            // After a read, the stored VRed value therefore carries the mode in its bit 0.
            _chipExtend.VRedProperty.FirstRegValue = vred;

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            // Builds exactly the bytes ToBytes builds: chip type, 0xFF filler, four little-endian
            // FirstRegValue words and the mode bit. It hands them back through the out parameter
            // and returns true on every call.
            data = new byte[DATA_LEN];

            //芯片类型
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x55;
            //red
            value = this._chipExtend.RedProperty.FirstRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FirstRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FirstRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FirstRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }
            
            return true;
        }
        /// <summary>
        /// 将整个配置类转换为2055芯片对应的配置字 第二帧配置帧
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Second-register frame of DATA_LEN_SECOND_REG bytes, filled from each channel's
            // SecondRegValue. Bytes 1 and 2 are 0xFE and 0x03 here instead of the 0xFF pair. The
            // word layout and the mode bit in byte 9 match ToBytes, and indices up to 10 are
            // written, so the length must be at least 11.
            byte[] reg = new byte[DATA_LEN_SECOND_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            // This pair differs from the filler used by GetMaskSecondReg, which writes 0xFF in
            // both bytes.
            reg[1] = 0xFE;//填充
            reg[2] = 0x03;//填充

            ushort value = 341;
            //red
            value = this._chipExtend.RedProperty.SecondRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.SecondRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.SecondRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.SecondRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        public override bool GetMaskSecondReg(out byte[] data)
        {
            // data is set to null and then at once to a new array, so the caller always receives
            // an array. Bytes 1 and 2 are both 0xFF in this mask, while ToBytesSecondReg writes
            // 0xFE and 0x03; the word bytes and the mode bit match it.
            data = null;
            data = new byte[DATA_LEN_SECOND_REG];

            //芯片类型
            data[0] = (byte)this._configChipType;
            data[2] = 0xFF;//填充
            data[1] = 0xFF;//填充

            ushort value = 341;
            //red
            value = this._chipExtend.RedProperty.SecondRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.SecondRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.SecondRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.SecondRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        public override bool FromBytesSecondReg(byte[] data)
        {
            // Same three checks as FromBytes, against DATA_LEN_SECOND_REG. On success it sets
            // RedProperty.IsAdvancedMode from bit 0 of the VRed word and stores the four words
            // whole as SecondRegValue. The filler bytes are not checked, so either filler pair is
            // accepted.
            if (data == null || (data.Length != DATA_LEN_SECOND_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);
            if ((byte)(vred & 0x0001) == 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
              
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }

            _chipExtend.RedProperty.SecondRegValue = red;
            _chipExtend.GreenProperty.SecondRegValue = green;
            _chipExtend.BlueProperty.SecondRegValue = blue;
            _chipExtend.VRedProperty.SecondRegValue = vred;

            return true;
        }
        public override byte[] ToBytesThirdReg()
        {
            // Unlike the other frames, the words come from GetThridDataFormExtend and not straight
            // from a stored field. Each high byte is that channel's ThreeRegValue high byte, and
            // the low six bits are ScanType minus one, the same for all four channels. The mode
            // bit then overrides bit 0 of the VRed word, which is also bit 0 of the scan field.
            byte[] reg = new byte[DATA_LEN_THIRD_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x21F;// 00 10 0001 1111
            //red
            value = GetThridDataFormExtend(_chipExtend.RedProperty);
            // With ScanType numbered 8 and RedProperty.ThreeRegValue 0x1234, the red word is
            // 0x1207, so byte 3 = 0x07 and byte 4 = 0x12.
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = GetThridDataFormExtend(_chipExtend.GreenProperty);
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = GetThridDataFormExtend(_chipExtend.BlueProperty);
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = GetThridDataFormExtend(_chipExtend.VRedProperty);
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Same bytes as ToBytesThirdReg, built through GetThridDataFormExtend per channel and
            // returned through out. It has no failure path and always returns true.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x21F;// 00 10 0001 1111
            //red
            value = GetThridDataFormExtend(_chipExtend.RedProperty);
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = GetThridDataFormExtend(_chipExtend.GreenProperty);
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = GetThridDataFormExtend(_chipExtend.BlueProperty);
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = GetThridDataFormExtend(_chipExtend.VRedProperty);
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        public override bool FromBytesThirdReg(byte[] data)
        {
            // Checks the frame against DATA_LEN_THIRD_REG and the chip type, then stores each full
            // received word, low byte included, in ThreeRegValue. A later ToBytesThirdReg uses
            // only the high byte of what is stored here, and ScanType itself is not recovered from
            // the frame.
            if (data == null || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            // As with the first and second registers, this reader refreshes
            // RedProperty.IsAdvancedMode from bit 0 of the VRed word before storing the words.
            if ((byte)(vred & 0x0001) == 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }

            _chipExtend.RedProperty.ThreeRegValue = red;
            _chipExtend.GreenProperty.ThreeRegValue = green;
            _chipExtend.BlueProperty.ThreeRegValue = blue;
            _chipExtend.VRedProperty.ThreeRegValue = vred;

            return true;
        }

        public override byte[] ToBytesFourReg()
        {
            // From register four on, every frame is DATA_LEN_SPECIAL_REG bytes, 11 as the
            // constructors set it, so bytes 0 to 10 fill it exactly. Each channel's FourRegValue
            // goes out unchanged apart from the mode bit: VRed 0x0300 with the mode on becomes
            // 0x01, 0x03.
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x33F;
            //red
            value = this._chipExtend.RedProperty.FourRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FourRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FourRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FourRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        public override bool GetMaskFourReg(out byte[] data)
        {
            // Mirror of ToBytesFourReg over FourRegValue, with the same 0xFF filler and mode bit.
            // It always returns true, and the out array is newly allocated on each call.
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x33F;
            //red
            value = this._chipExtend.RedProperty.FourRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FourRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FourRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FourRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        public override bool FromBytesFourReg(byte[] data)
        {
            // From here on the readers leave IsAdvancedMode alone; only FromBytes,
            // FromBytesSecondReg, FromBytesThirdReg and FromBytesTwentyNineReg update it. The VRed
            // word is stored whole, so the mode bit that the last writer put in bit 0 lands in
            // VRedProperty.FourRegValue.
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FourRegValue = red;
            _chipExtend.GreenProperty.FourRegValue = green;
            _chipExtend.BlueProperty.FourRegValue = blue;
            _chipExtend.VRedProperty.FourRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes FiveRegValue for each channel, low byte first. For example, Red 0x0512 gives
        /// bytes 3 and 4 = 0x12, 0x05, and VRed 0x04F2 with the mode on gives byte 9 = 0xF3 and
        /// byte 10 = 0x04.
        /// </summary>
        public override byte[] ToBytesFiveReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x403;
            //red
            value = this._chipExtend.RedProperty.FiveRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FiveRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FiveRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FiveRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Builds the same eleven bytes as ToBytesFiveReg into a fresh out array. It returns true
        /// on every call, so the result says nothing about the content.
        /// </summary>
        public override bool GetMaskFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x403;
            //red
            value = this._chipExtend.RedProperty.FiveRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FiveRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FiveRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FiveRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Parses a fifth-register frame: null, a length other than DATA_LEN_SPECIAL_REG, or a byte
        /// 0 that is undefined or not this chip's type gives false. Otherwise each little-endian
        /// word is stored whole into FiveRegValue. Bytes 1 and 2 are not checked, so a frame with
        /// 0x00 filler still parses.
        /// </summary>
        public override bool FromBytesFiveReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FiveRegValue = red;
            _chipExtend.GreenProperty.FiveRegValue = green;
            _chipExtend.BlueProperty.FiveRegValue = blue;
            _chipExtend.VRedProperty.FiveRegValue = vred;

            return true;
        }

        /// <summary>
        /// Same layout over SixRegValue. Green 0xA0B1 lands as byte 5 = 0xB1 and byte 6 = 0xA0. The
        /// red word's own bit 0 goes out as stored, even though the flag written into byte 9
        /// belongs to RedProperty.
        /// </summary>
        public override byte[] ToBytesSixReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x50C;
            //red
            value = this._chipExtend.RedProperty.SixRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.SixRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.SixRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.SixRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Copies the ToBytesSixReg encoding into the out parameter, with the mode bit applied to
        /// byte 9 in the same way, and reports success unconditionally.
        /// </summary>
        public override bool GetMaskSixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x50C;
            //red
            value = this._chipExtend.RedProperty.SixRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.SixRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.SixRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.SixRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Any failed check returns before the four assignments, so the previous SixRegValue set
        /// stays intact. On success the VRed value includes whatever mode bit the frame carried in
        /// bit 0.
        /// </summary>
        public override bool FromBytesSixReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.SixRegValue = red;
            _chipExtend.GreenProperty.SixRegValue = green;
            _chipExtend.BlueProperty.SixRegValue = blue;
            _chipExtend.VRedProperty.SixRegValue = vred;

            return true;
        }

        /// <summary>
        /// Same layout over SevenRegValue. With the mode off, VRed 0xFFFF goes out as 0xFE, 0xFF;
        /// changing bit 0 of the VRed word is the only alteration the writer makes to any channel
        /// word.
        /// </summary>
        public override byte[] ToBytesSevenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x602;
            //red
            value = this._chipExtend.RedProperty.SevenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.SevenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.SevenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.SevenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Produces the ToBytesSevenReg bytes through out and always returns true. It reads the
        /// configuration only, so it can run at any time without affecting the parse methods.
        /// </summary>
        public override bool GetMaskSevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x602;
            //red
            value = this._chipExtend.RedProperty.SevenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.SevenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.SevenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.SevenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Round trip: Blue 0xABCD, written by ToBytesSevenReg as 0xCD, 0xAB at bytes 7 and 8,
        /// reads back here as 0xABCD. VRed reads back with bit 0 equal to the mode at write time,
        /// not the value originally stored.
        /// </summary>
        public override bool FromBytesSevenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.SevenRegValue = red;
            _chipExtend.GreenProperty.SevenRegValue = green;
            _chipExtend.BlueProperty.SevenRegValue = blue;
            _chipExtend.VRedProperty.SevenRegValue = vred;

            return true;
        }
        /// <summary>
        /// Writes EightRegValue for each channel into the eleven-byte frame. With the mode on and
        /// VRed 0x0101, bit 0 is already set, so byte 9 stays 0x01; with the mode off it becomes
        /// 0x00, while byte 10 stays 0x01 in both cases.
        /// </summary>
        public override byte[] ToBytesEightReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x720;
            //red
            value = this._chipExtend.RedProperty.EightRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.EightRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.EightRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.EightRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same eleven bytes as ToBytesEightReg, delivered through the out parameter with a
        /// constant true result.
        /// </summary>
        public override bool GetMaskEightReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x720;
            //red
            value = this._chipExtend.RedProperty.EightRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.EightRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.EightRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.EightRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// A 12-byte or 10-byte array is refused even if its leading bytes form a valid frame,
        /// because the length must equal DATA_LEN_SPECIAL_REG exactly. Accepted frames overwrite
        /// all four EightRegValue fields together.
        /// </summary>
        public override bool FromBytesEightReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.EightRegValue = red;
            _chipExtend.GreenProperty.EightRegValue = green;
            _chipExtend.BlueProperty.EightRegValue = blue;
            _chipExtend.VRedProperty.EightRegValue = vred;

            return true;
        }
       
        /// <summary>
        /// Writes NineRegValue per channel. Red 0x00FF goes out as 0xFF, 0x00 and Blue 0x7F80 as
        /// 0x80, 0x7F. Only byte 9 is altered after the copy, by the red channel's advanced-mode
        /// flag.
        /// </summary>
        public override byte[] ToBytesNineReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x820;
            //red
            value = this._chipExtend.RedProperty.NineRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.NineRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.NineRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.NineRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Builds the ToBytesNineReg bytes into a freshly allocated out array, including the VRed
        /// bit-0 override, and returns true regardless of the stored values.
        /// </summary>
        public override bool GetMaskNineReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x820;
            //red
            value = this._chipExtend.RedProperty.NineRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.NineRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.NineRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.NineRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Validates and then stores the four words into NineRegValue in red, green, blue, VRed
        /// order. A frame whose byte 0 names a different chip type returns false and leaves all
        /// four fields unchanged.
        /// </summary>
        public override bool FromBytesNineReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.NineRegValue = red;
            _chipExtend.GreenProperty.NineRegValue = green;
            _chipExtend.BlueProperty.NineRegValue = blue;
            _chipExtend.VRedProperty.NineRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes TenRegValue per channel. VRed 0x0908 with the mode on gives 0x09, 0x09, because
        /// setting bit 0 turns 0x08 into 0x09. With the mode off it goes out as stored, since bit 0
        /// was already clear.
        /// </summary>
        public override byte[] ToBytesTenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x908;
            //red
            value = this._chipExtend.RedProperty.TenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesTenReg through out. It performs no validation of its own and always
        /// returns true.
        /// </summary>
        public override bool GetMaskTenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x908;
            //red
            value = this._chipExtend.RedProperty.TenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Reads back the four TenRegValue words. Byte 0 is converted to an int before the checks,
        /// so every value from 0 to 255 reaches ChipTypeHelper.IsDefined, and only one equal to
        /// _configChipType gets through.
        /// </summary>
        public override bool FromBytesTenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.TenRegValue = red;
            _chipExtend.GreenProperty.TenRegValue = green;
            _chipExtend.BlueProperty.TenRegValue = blue;
            _chipExtend.VRedProperty.TenRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ElevenRegValue per channel. The words are independent: changing Green affects
        /// only bytes 5 and 6, and only VRed's low byte is disturbed, by the mode bit.
        /// </summary>
        public override byte[] ToBytesElevenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0xA08;
            //red
            value = this._chipExtend.RedProperty.ElevenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ElevenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ElevenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ElevenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same bytes as ToBytesElevenReg, handed back through out with a true result on every
        /// call.
        /// </summary>
        public override bool GetMaskElevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0xA08;
            //red
            value = this._chipExtend.RedProperty.ElevenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ElevenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ElevenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ElevenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as ElevenRegValue. The advanced-mode flag is not refreshed
        /// here, so parsing this frame alone cannot change how byte 9 is written later.
        /// </summary>
        public override bool FromBytesElevenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ElevenRegValue = red;
            _chipExtend.GreenProperty.ElevenRegValue = green;
            _chipExtend.BlueProperty.ElevenRegValue = blue;
            _chipExtend.VRedProperty.ElevenRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes TwelveRegValue per channel. For example, Blue 0x0B80 gives bytes 7 and 8 = 0x80,
        /// 0x0B, and VRed 0x0B00 with the mode on gives 0x01, 0x0B.
        /// </summary>
        public override byte[] ToBytesTwelveReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0xB80;
            //red
            value = this._chipExtend.RedProperty.TwelveRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = 0xB00;
            value = this._chipExtend.GreenProperty.TwelveRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwelveRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwelveRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Builds the ToBytesTwelveReg bytes into the out array. The result is always true, and the
        /// array is new on every call, so callers may keep it.
        /// </summary>
        public override bool GetMaskTwelveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0xB80;
            //red
            value = this._chipExtend.RedProperty.TwelveRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = 0xB00;
            value = this._chipExtend.GreenProperty.TwelveRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwelveRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwelveRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// After the chip-type checks, the four little-endian words go into TwelveRegValue. Since
        /// each word is rebuilt from two bytes, no received value can exceed 0xFFFF.
        /// </summary>
        public override bool FromBytesTwelveReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.TwelveRegValue = red;
            _chipExtend.GreenProperty.TwelveRegValue = green;
            _chipExtend.BlueProperty.TwelveRegValue = blue;
            _chipExtend.VRedProperty.TwelveRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ThirteenRegValue per channel. Green 0x0C20 gives bytes 5 and 6 = 0x20, 0x0C. Like
        /// the others, the frame is complete at 11 bytes with no trailing data.
        /// </summary>
        public override byte[] ToBytesThirteenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            //red
            ushort value = 0xC01;
            value = this._chipExtend.RedProperty.ThirteenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = 0xC20;
            value = this._chipExtend.GreenProperty.ThirteenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirteenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirteenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same eleven bytes as ToBytesThirteenReg, with the mode bit applied to byte 9, returned
        /// through out; success is reported unconditionally.
        /// </summary>
        public override bool GetMaskThirteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            //red
            ushort value = 0xC01;
            value = this._chipExtend.RedProperty.ThirteenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = 0xC20;
            value = this._chipExtend.GreenProperty.ThirteenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirteenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirteenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Parses the thirteenth-register frame and stores the words as ThirteenRegValue. A null
        /// argument is checked before Length is read, so null returns false instead of throwing.
        /// </summary>
        public override bool FromBytesThirteenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirteenRegValue = red;
            _chipExtend.GreenProperty.ThirteenRegValue = green;
            _chipExtend.BlueProperty.ThirteenRegValue = blue;
            _chipExtend.VRedProperty.ThirteenRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ForteenRegValue per channel. With the mode off and VRed 0x0D01, byte 9 becomes
        /// 0x00 and byte 10 0x0D, so the low bit set in the stored value is dropped on the way out.
        /// </summary>
        public override byte[] ToBytesForteenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0xD01;
            //red
            value = this._chipExtend.RedProperty.ForteenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ForteenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ForteenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ForteenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesForteenReg through out; always true.
        /// </summary>
        public override bool GetMaskForteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0xD01;
            //red
            value = this._chipExtend.RedProperty.ForteenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ForteenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ForteenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ForteenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as ForteenRegValue. Reading back a frame written with the mode
        /// off leaves VRed's bit 0 clear, even if it was set before the write.
        /// </summary>
        public override bool FromBytesForteenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ForteenRegValue = red;
            _chipExtend.GreenProperty.ForteenRegValue = green;
            _chipExtend.BlueProperty.ForteenRegValue = blue;
            _chipExtend.VRedProperty.ForteenRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes FifteenRegValue per channel in little-endian order. Red 0x0E04 gives bytes 3 and
        /// 4 = 0x04, 0x0E. Byte 0 is the chip type regardless of content.
        /// </summary>
        public override byte[] ToBytesFifteenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0xE04;
            //red
            value = this._chipExtend.RedProperty.FifteenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FifteenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FifteenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FifteenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same bytes as ToBytesFifteenReg through out, with a constant true result.
        /// </summary>
        public override bool GetMaskFifteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0xE04;
            //red
            value = this._chipExtend.RedProperty.FifteenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FifteenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FifteenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FifteenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// After validation, the four FifteenRegValue fields are replaced together. There is no
        /// partial update: either all four change or, on rejection, none do.
        /// </summary>
        public override bool FromBytesFifteenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FifteenRegValue = red;
            _chipExtend.GreenProperty.FifteenRegValue = green;
            _chipExtend.BlueProperty.FifteenRegValue = blue;
            _chipExtend.VRedProperty.FifteenRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes SixteenRegValue per channel. VRed 0x0F00 with the mode on becomes 0x01, 0x0F.
        /// Bits 1 to 15 of every word pass through untouched.
        /// </summary>
        public override byte[] ToBytesSixteenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0xF01;
            //red
            value = this._chipExtend.RedProperty.SixteenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.SixteenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.SixteenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.SixteenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesSixteenReg that returns through out and never fails.
        /// </summary>
        public override bool GetMaskSixteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0xF01;
            //red
            value = this._chipExtend.RedProperty.SixteenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.SixteenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.SixteenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.SixteenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the little-endian words into SixteenRegValue once byte 0 matches this chip's
        /// type. The filler in bytes 1 and 2 plays no part in the decision.
        /// </summary>
        public override bool FromBytesSixteenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.SixteenRegValue = red;
            _chipExtend.GreenProperty.SixteenRegValue = green;
            _chipExtend.BlueProperty.SixteenRegValue = blue;
            _chipExtend.VRedProperty.SixteenRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes SeveteenRegValue per channel. Green 0x1042 gives 0x42, 0x10 at bytes 5 and 6. The
        /// mode bit touches only byte 9.
        /// </summary>
        public override byte[] ToBytesSeveteenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1042;
            //red
            value = this._chipExtend.RedProperty.SeveteenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.SeveteenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.SeveteenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.SeveteenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same eleven bytes as ToBytesSeveteenReg into a new out array; always true.
        /// </summary>
        public override bool GetMaskSeveteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1042;
            //red
            value = this._chipExtend.RedProperty.SeveteenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.SeveteenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.SeveteenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.SeveteenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Reads back SeveteenRegValue for all four channels. The words are stored exactly as
        /// received, with no masking and no range check.
        /// </summary>
        public override bool FromBytesSeveteenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.SeveteenRegValue = red;
            _chipExtend.GreenProperty.SeveteenRegValue = green;
            _chipExtend.BlueProperty.SeveteenRegValue = blue;
            _chipExtend.VRedProperty.SeveteenRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes EighteenRegValue per channel. Blue 0x1121 gives bytes 7 and 8 = 0x21, 0x11; VRed
        /// 0x1121 with the mode off gives 0x20, 0x11, because bit 0 is cleared.
        /// </summary>
        public override byte[] ToBytesEighteenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1121;
            //red
            value = this._chipExtend.RedProperty.EighteenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.EighteenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.EighteenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.EighteenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesEighteenReg through out, including the VRed bit-0 override; returns
        /// true on every call.
        /// </summary>
        public override bool GetMaskEighteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1121;
            //red
            value = this._chipExtend.RedProperty.EighteenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.EighteenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.EighteenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.EighteenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Parses the eighteenth-register frame into EighteenRegValue. Like every reader from the
        /// fourth register on, it leaves RedProperty.IsAdvancedMode as it was.
        /// </summary>
        public override bool FromBytesEighteenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.EighteenRegValue = red;
            _chipExtend.GreenProperty.EighteenRegValue = green;
            _chipExtend.BlueProperty.EighteenRegValue = blue;
            _chipExtend.VRedProperty.EighteenRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes NineteenRegValue per channel. Red 0x1201 gives 0x01, 0x12. The red word keeps its
        /// bit 0 as stored; only the VRed word's bit 0 follows the mode.
        /// </summary>
        public override byte[] ToBytesNineteenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1201;
            //red
            value = this._chipExtend.RedProperty.NineteenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.NineteenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.NineteenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.NineteenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Builds the ToBytesNineteenReg bytes through out; the true result carries no status.
        /// </summary>
        public override bool GetMaskNineteenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1201;
            //red
            value = this._chipExtend.RedProperty.NineteenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.NineteenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.NineteenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.NineteenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as NineteenRegValue after the length and chip-type checks. A
        /// frame taken from a GetMask method passes these checks as readily as one from a ToBytes
        /// method.
        /// </summary>
        public override bool FromBytesNineteenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.NineteenRegValue = red;
            _chipExtend.GreenProperty.NineteenRegValue = green;
            _chipExtend.BlueProperty.NineteenRegValue = blue;
            _chipExtend.VRedProperty.NineteenRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes TwentyRegValue per channel. VRed 0x1308 with the mode on becomes 0x09, 0x13.
        /// </summary>
        public override byte[] ToBytesTwentyReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1308;
            //red
            value = this._chipExtend.RedProperty.TwentyRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same eleven bytes as ToBytesTwentyReg, returned through out, always true.
        /// </summary>
        public override bool GetMaskTwentyReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1308;
            //red
            value = this._chipExtend.RedProperty.TwentyRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as TwentyRegValue. With mode bit 1 in the frame,
        /// VRedProperty.TwentyRegValue ends up odd even if it was even before the write.
        /// </summary>
        public override bool FromBytesTwentyReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.TwentyRegValue = red;
            _chipExtend.GreenProperty.TwentyRegValue = green;
            _chipExtend.BlueProperty.TwentyRegValue = blue;
            _chipExtend.VRedProperty.TwentyRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes TwentyOneRegValue per channel. A stored word of 0x1400 goes out as 0x00, 0x14,
        /// except that in the VRed slot the low byte becomes 0x01 when the mode is on.
        /// </summary>
        public override byte[] ToBytesTwentyOneReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1400;
            //red
            value = this._chipExtend.RedProperty.TwentyOneRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyOneRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyOneRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyOneRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesTwentyOneReg through out; no failure path.
        /// </summary>
        public override bool GetMaskTwentyOneReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1400;
            //red
            value = this._chipExtend.RedProperty.TwentyOneRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyOneRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyOneRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyOneRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Parses the twenty-first-register frame into TwentyOneRegValue for all four channels,
        /// after the same null, length and chip-type checks as the other readers.
        /// </summary>
        public override bool FromBytesTwentyOneReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.TwentyOneRegValue = red;
            _chipExtend.GreenProperty.TwentyOneRegValue = green;
            _chipExtend.BlueProperty.TwentyOneRegValue = blue;
            _chipExtend.VRedProperty.TwentyOneRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes TwentyTwoRegValue per channel. Green 0x15FF gives bytes 5 and 6 = 0xFF, 0x15, and
        /// VRed 0x15FF with the mode off gives 0xFE, 0x15.
        /// </summary>
        public override byte[] ToBytesTwentyTwoReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1500;
            //red
            value = this._chipExtend.RedProperty.TwentyTwoRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyTwoRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyTwoRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyTwoRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same bytes as ToBytesTwentyTwoReg through out, with a constant true result.
        /// </summary>
        public override bool GetMaskTwentyTwoReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1500;
            //red
            value = this._chipExtend.RedProperty.TwentyTwoRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyTwoRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyTwoRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyTwoRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the four received words as TwentyTwoRegValue; a rejected frame leaves the
        /// previous values in place.
        /// </summary>
        public override bool FromBytesTwentyTwoReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.TwentyTwoRegValue = red;
            _chipExtend.GreenProperty.TwentyTwoRegValue = green;
            _chipExtend.BlueProperty.TwentyTwoRegValue = blue;
            _chipExtend.VRedProperty.TwentyTwoRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes TwentyThreeRegValue per channel, each in two bytes with the low byte first. Blue
        /// 0x1600 gives 0x00, 0x16 at bytes 7 and 8.
        /// </summary>
        public override byte[] ToBytesTwentyThreeReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1600;
            //red
            value = this._chipExtend.RedProperty.TwentyThreeRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyThreeRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyThreeRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyThreeRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesTwentyThreeReg through out; always true.
        /// </summary>
        public override bool GetMaskTwentyThreeReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1600;
            //red
            value = this._chipExtend.RedProperty.TwentyThreeRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyThreeRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyThreeRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyThreeRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Reads back TwentyThreeRegValue for all channels. Because the mode is not refreshed here,
        /// reading this frame from a chip in a different mode changes only the VRed word's bit 0,
        /// not the flag.
        /// </summary>
        public override bool FromBytesTwentyThreeReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.TwentyThreeRegValue = red;
            _chipExtend.GreenProperty.TwentyThreeRegValue = green;
            _chipExtend.BlueProperty.TwentyThreeRegValue = blue;
            _chipExtend.VRedProperty.TwentyThreeRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes TwentyFourRegValue per channel. Red 0x17F0 gives bytes 3 and 4 = 0xF0, 0x17; VRed
        /// 0x17F0 with the mode on gives 0xF1, 0x17.
        /// </summary>
        public override byte[] ToBytesTwentyFourReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x17F0;//fff:-0.5信息 000：-1信息
            //red
            value = this._chipExtend.RedProperty.TwentyFourRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyFourRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyFourRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyFourRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same eleven bytes as ToBytesTwentyFourReg into the out array, with a true result on
        /// every call.
        /// </summary>
        public override bool GetMaskTwentyFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x17F0;//fff:-0.5信息 000：-1信息
            //red
            value = this._chipExtend.RedProperty.TwentyFourRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyFourRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyFourRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyFourRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as TwentyFourRegValue after validation; the words are kept
        /// exactly as received, with nothing decoded from their bits.
        /// </summary>
        public override bool FromBytesTwentyFourReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.TwentyFourRegValue = red;
            _chipExtend.GreenProperty.TwentyFourRegValue = green;
            _chipExtend.BlueProperty.TwentyFourRegValue = blue;
            _chipExtend.VRedProperty.TwentyFourRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes TwentyFiveRegValue per channel. Green 0x181F gives 0x1F, 0x18. Only the VRed low
        /// byte can differ from the stored value, and only in bit 0.
        /// </summary>
        public override byte[] ToBytesTwentyFiveReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x181F;
            //red
            value = this._chipExtend.RedProperty.TwentyFiveRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyFiveRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyFiveRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyFiveRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesTwentyFiveReg through out; never fails.
        /// </summary>
        public override bool GetMaskTwentyFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x181F;
            //red
            value = this._chipExtend.RedProperty.TwentyFiveRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyFiveRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyFiveRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyFiveRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Parses the twenty-fifth-register frame into TwentyFiveRegValue. Bytes 1 and 2 are
        /// ignored, and byte 0 must match this chip's type exactly.
        /// </summary>
        public override bool FromBytesTwentyFiveReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.TwentyFiveRegValue = red;
            _chipExtend.GreenProperty.TwentyFiveRegValue = green;
            _chipExtend.BlueProperty.TwentyFiveRegValue = blue;
            _chipExtend.VRedProperty.TwentyFiveRegValue = vred;

            return true;
        }
        /// <summary>
        /// Isolates bit 1 with 0x02 and shifts it down, so 0x02 or 0x03 give true and 0x00 or 0x01
        /// give false. It tests the same bit 1 of byte 9 that ToBytesTwentyEightReg sets from the
        /// green compensation flag.
        /// </summary>
        private bool GetCompensationEnable(byte data)
        { 
            byte temp = (byte)(data & 0x02);
            temp >>= 1;
            if (temp == 0x01)
            {
                return true;
            }
            else
            {
                return false; 
            }           
        }
        /// <summary>
        /// Writes TwentySixRegValue per channel. VRed 0x1900 with the mode on becomes 0x01, 0x19;
        /// Red 0x1900 goes out as 0x00, 0x19 whatever the mode.
        /// </summary>
        public override byte[] ToBytesTwentySixReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1900;
            //red
            value = this._chipExtend.RedProperty.TwentySixRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentySixRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentySixRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentySixRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same bytes as ToBytesTwentySixReg, returned through out with a constant true result.
        /// </summary>
        public override bool GetMaskTwentySixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1900;
            //red
            value = this._chipExtend.RedProperty.TwentySixRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentySixRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentySixRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentySixRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }
            
            return true;
        }

        /// <summary>
        /// Stores the received words as TwentySixRegValue after the usual null, length and
        /// chip-type checks.
        /// </summary>
        public override bool FromBytesTwentySixReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.TwentySixRegValue = red;
            _chipExtend.GreenProperty.TwentySixRegValue = green;
            _chipExtend.BlueProperty.TwentySixRegValue = blue;
            _chipExtend.VRedProperty.TwentySixRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes TwentySevenRegValue per channel. Blue 0x1A1F gives bytes 7 and 8 = 0x1F, 0x1A;
        /// VRed 0x1A1F with the mode off gives 0x1E, 0x1A.
        /// </summary>
        public override byte[] ToBytesTwentySevenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充
            ushort value = 0x1A1F;

            //red
            value = this._chipExtend.RedProperty.TwentySevenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentySevenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentySevenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentySevenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);
           
            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesTwentySevenReg through out; always true.
        /// </summary>
        public override bool GetMaskTwentySevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1A1F;
            //red
            value = this._chipExtend.RedProperty.TwentySevenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentySevenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentySevenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentySevenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }
            return true;   
        }

        /// <summary>
        /// Reads back TwentySevenRegValue for all four channels. As in the later registers, nothing
        /// here changes IsAdvancedMode.
        /// </summary>
        public override bool FromBytesTwentySevenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

           
            _chipExtend.RedProperty.TwentySevenRegValue = red;
            _chipExtend.GreenProperty.TwentySevenRegValue = green;
            _chipExtend.BlueProperty.TwentySevenRegValue = blue;
            _chipExtend.VRedProperty.TwentySevenRegValue = vred;

            return true;
        }

        /// <summary>
        /// Besides the usual mode bit, this frame drives bit 1 of byte 9 from
        /// GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable, so the two lowest bits of
        /// the VRed word are overridden. With both flags on, VRed 0x0400 goes out as 0x03, 0x04;
        /// with both off, VRed 0x0403 goes out as 0x00, 0x04.
        /// </summary>
        public override byte[] ToBytesTwentyEightReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充
            ushort value = 0x1B10;
            //red
            value = this._chipExtend.RedProperty.TwentyEightRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyEightRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyEightRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyEightRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            // 0xFD clears bit 1 and 0x02 sets it. This step runs after the bit-0 step and leaves
            // bit 0 as that step left it, so the two flags are independent.
            if (_chipExtend.GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable)
            {
                reg[9] = (byte)((reg[9] & 0xFD) | 0x02);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFD);
            }
            return reg;
        }

        /// <summary>
        /// Same two overrides as ToBytesTwentyEightReg, the mode in bit 0 and the green
        /// compensation flag in bit 1 of byte 9, delivered through out with a constant true.
        /// </summary>
        public override bool GetMaskTwentyEightReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充
            ushort value = 0x1B10;
            //red
            value = this._chipExtend.RedProperty.TwentyEightRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyEightRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyEightRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyEightRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }
            if (_chipExtend.GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable)
            {
                data[9] = (byte)((data[9] & 0xFD) | 0x02);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFD);
            }
            return true;
        }

        /// <summary>
        /// Neither the mode flag nor the green compensation flag is read back: both bits stay
        /// inside the VRed word stored as TwentyEightRegValue, so those two flags keep their
        /// earlier values after a parse.
        /// </summary>
        public override bool FromBytesTwentyEightReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.TwentyEightRegValue = red;
            _chipExtend.GreenProperty.TwentyEightRegValue = green;
            _chipExtend.BlueProperty.TwentyEightRegValue = blue;
            _chipExtend.VRedProperty.TwentyEightRegValue = vred;

            return true;
        }

        /// <summary>
        /// The one frame that mixes in gain. For red, green and blue, each channel's
        /// TwentyNineRegValue and the matching gain go through that channel's
        /// TwentyEightRegValueConvert; the converted word supplies the low byte while the stored
        /// value keeps the high byte. VRed goes out unconverted and then takes the mode bit.
        /// </summary>
        public override byte[] ToBytesTwentyNineReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1CD0;
            // Each gain is cut down to a byte before conversion, so the converter never receives a
            // gain above 255.
            ushort valueRed = (byte)RedGain;
            ushort valueGreen = (byte)GreenGain;
            ushort valueBlue = (byte)BlueGain;
            ushort valueVRed = (byte)VRedGain;

            // These overwrite the 0xFF filler written just above, so this frame goes out with 0xFE
            // and 0x03 in bytes 1 and 2, as ToBytesSecondReg does.
            reg[1] = 0xFE;//填充
            reg[2] = 0x03;//填充

            //red
            value = this._chipExtend.RedProperty.TwentyNineRegValue;
            // The converter receives the stored word and the gain by reference, along with the
            // channel's own IsAdvancedMode. Whatever it leaves in valueTemp is what reaches the
            // frame.
            ushort valueTemp = ChipExtend.RedProperty.TwentyNineRegValue;
            ChipExtend.RedProperty.TwentyEightRegValueConvert(ChipExtend.RedProperty.IsAdvancedMode, ref valueTemp, ref valueRed);
            // Keeps the stored high byte and ORs valueTemp in whole; any bits the converter leaves
            // above 0xFF in valueTemp are ORed into the high byte too. Example: stored 0x1C40 and
            // valueTemp 0x0033 give 0x1C33.
            value = (ushort)((value & 0xFF00) | valueTemp);
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyNineRegValue;
            ushort valueTemp2 = ChipExtend.GreenProperty.TwentyNineRegValue;
            ChipExtend.GreenProperty.TwentyEightRegValueConvert(ChipExtend.GreenProperty.IsAdvancedMode, ref valueTemp2, ref valueGreen);
            value = (ushort)((value & 0xFF00) | valueTemp2);
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyNineRegValue;
            ushort valueTemp3 = ChipExtend.BlueProperty.TwentyNineRegValue;
            ChipExtend.BlueProperty.TwentyEightRegValueConvert(ChipExtend.BlueProperty.IsAdvancedMode, ref valueTemp3, ref valueBlue);
            value = (ushort)((value & 0xFF00) | valueTemp3);
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyNineRegValue;
            // VRed skips the conversion; its stored word goes out as it is, apart from the mode
            // bit set below.
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Repeats the gain conversion of ToBytesTwentyNineReg channel by channel, but bytes 1 and
        /// 2 keep the 0xFF filler instead of 0xFE and 0x03. It returns true on every call.
        /// </summary>
        public override bool GetMaskTwentyNineReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1CD0;
            ushort valueRed = (byte)RedGain;
            ushort valueGreen = (byte)GreenGain;
            ushort valueBlue = (byte)BlueGain;
            ushort valueVRed = (byte)VRedGain;
            //red
            value = this._chipExtend.RedProperty.TwentyNineRegValue;
            ushort valueTemp = ChipExtend.RedProperty.TwentyNineRegValue;
            // Same call as in ToBytesTwentyNineReg: the red word and the byte-sized RedGain go in
            // by reference with RedProperty's mode, and only the updated valueTemp is used
            // afterwards.
            ChipExtend.RedProperty.TwentyEightRegValueConvert(ChipExtend.RedProperty.IsAdvancedMode, ref valueTemp,ref valueRed);
            value = (ushort)((value & 0xFF00) | valueTemp);
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.TwentyNineRegValue;
            ushort valueTemp2 = ChipExtend.GreenProperty.TwentyNineRegValue;
            ChipExtend.GreenProperty.TwentyEightRegValueConvert(ChipExtend.GreenProperty.IsAdvancedMode, ref valueTemp2, ref valueGreen);
            value = (ushort)((value & 0xFF00) | valueTemp2);
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.TwentyNineRegValue;
            ushort valueTemp3 = ChipExtend.BlueProperty.TwentyNineRegValue;
            ChipExtend.BlueProperty.TwentyEightRegValueConvert(ChipExtend.BlueProperty.IsAdvancedMode, ref valueTemp3, ref valueBlue);
            value = (ushort)((value & 0xFF00) | valueTemp3);
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.TwentyNineRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Parses the twenty-ninth-register frame and, unlike the other special-register readers,
        /// also derives gains from it. After validation it stores the raw words, refreshes the red
        /// mode flag, runs each of red, green and blue back through its converter, and writes the
        /// resulting gains both to the configuration and to every channel property.
        /// </summary>
        public override bool FromBytesTwentyNineReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            // The only reader from the fourth register on that refreshes
            // RedProperty.IsAdvancedMode, from bit 0 of the VRed word. The green and blue
            // conversions below still use their own flags as previously set.
            if ((byte)(vred & 0x0001) == 1)
            {
                _chipExtend.RedProperty.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.RedProperty.IsAdvancedMode = false;
            }

            _chipExtend.RedProperty.TwentyNineRegValue = red;
            _chipExtend.GreenProperty.TwentyNineRegValue = green;
            _chipExtend.BlueProperty.TwentyNineRegValue = blue;
            _chipExtend.VRedProperty.TwentyNineRegValue = vred;

            // The starting gains are the low bytes of the received words. VRed's gain is its low
            // byte with the mode bit included, and it is not converted.
            ushort valueRed = (byte)(red & 0x00FF);
            ushort valueGreen = (byte)(green & 0x00FF);
            ushort valueBlue = (byte)(blue & 0x00FF);
            ushort valueVRed = (byte)(vred & 0x00FF);

             // tempRed serves as the word argument for all three channels and is reloaded from
             // each channel's just-stored TwentyNineRegValue. What the converter leaves in tempRed
             // is not used; the gain variables passed by reference are what is kept.
             ushort tempRed = _chipExtend.RedProperty.TwentyNineRegValue;
             _chipExtend.RedProperty.TwentyEightRegValueConvert(
                _chipExtend.RedProperty.IsAdvancedMode, ref tempRed, ref valueRed);

             tempRed = _chipExtend.GreenProperty.TwentyNineRegValue;
             _chipExtend.GreenProperty.TwentyEightRegValueConvert(
                _chipExtend.GreenProperty.IsAdvancedMode, ref tempRed, ref valueGreen);

             tempRed = _chipExtend.BlueProperty.TwentyNineRegValue;
             _chipExtend.BlueProperty.TwentyEightRegValueConvert(
                _chipExtend.BlueProperty.IsAdvancedMode, ref tempRed, ref valueBlue);

             // Gains go both to the configuration-wide RedGain to VRedGain and to each channel
             // property's Gain, so a later ToBytesTwentyNineReg reads these values back through
             // its byte cast.
             RedGain = valueRed;
             GreenGain = valueGreen;
             BlueGain = valueBlue;
             VRedGain = valueVRed;

            this._chipExtend.RedProperty.Gain = valueRed;
            this._chipExtend.GreenProperty.Gain = valueGreen;
            this._chipExtend.BlueProperty.Gain = valueBlue;
            this._chipExtend.VRedProperty.Gain = valueVRed;


            return true;
        }
        /// <summary>
        /// Writes ThirtyRegValue per channel. Red 0x1D0A gives bytes 3 and 4 = 0x0A, 0x1D; VRed
        /// 0x1D0A with the mode on gives 0x0B, 0x1D.
        /// </summary>
        public override byte[] ToBytesThirtyReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1D0A;
            //red
            value = this._chipExtend.RedProperty.ThirtyRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same eleven bytes as ToBytesThirtyReg through out; always true.
        /// </summary>
        public override bool GetMaskThirtyReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1D0A;
            //red
            value = this._chipExtend.RedProperty.ThirtyRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as ThirtyRegValue. The gain side effects of the twenty-ninth
        /// register do not happen here; the words are only stored.
        /// </summary>
        public override bool FromBytesThirtyReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirtyRegValue = red;
            _chipExtend.GreenProperty.ThirtyRegValue = green;
            _chipExtend.BlueProperty.ThirtyRegValue = blue;
            _chipExtend.VRedProperty.ThirtyRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ThirtyOneRegValue per channel. Green 0x1E42 gives 0x42, 0x1E at bytes 5 and 6.
        /// </summary>
        public override byte[] ToBytesThirtyOneReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1E42;
            //red
            value = this._chipExtend.RedProperty.ThirtyOneRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyOneRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyOneRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyOneRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesThirtyOneReg through out, with no failure path.
        /// </summary>
        public override bool GetMaskThirtyOneReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1E42;
            //red
            value = this._chipExtend.RedProperty.ThirtyOneRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyOneRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyOneRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyOneRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Reads back ThirtyOneRegValue for all channels after the null, length and chip-type
        /// checks.
        /// </summary>
        public override bool FromBytesThirtyOneReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirtyOneRegValue = red;
            _chipExtend.GreenProperty.ThirtyOneRegValue = green;
            _chipExtend.BlueProperty.ThirtyOneRegValue = blue;
            _chipExtend.VRedProperty.ThirtyOneRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ThirtyTwoRegValue per channel. VRed 0x1F04 with the mode on becomes 0x05, 0x1F,
        /// and with it off stays 0x04, 0x1F.
        /// </summary>
        public override byte[] ToBytesThirtyTwoReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x1F04;
            //red
            value = this._chipExtend.RedProperty.ThirtyTwoRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyTwoRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyTwoRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyTwoRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same bytes as ToBytesThirtyTwoReg, returned through out with a constant true result.
        /// </summary>
        public override bool GetMaskThirtyTwoReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x1F04;
            //red
            value = this._chipExtend.RedProperty.ThirtyTwoRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyTwoRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyTwoRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyTwoRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as ThirtyTwoRegValue; a rejected frame leaves the previous
        /// values in place.
        /// </summary>
        public override bool FromBytesThirtyTwoReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirtyTwoRegValue = red;
            _chipExtend.GreenProperty.ThirtyTwoRegValue = green;
            _chipExtend.BlueProperty.ThirtyTwoRegValue = blue;
            _chipExtend.VRedProperty.ThirtyTwoRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ThirtyThreeRegValue per channel. Blue 0x2008 gives bytes 7 and 8 = 0x08, 0x20.
        /// </summary>
        public override byte[] ToBytesThirtyThreeReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x2008;
            //red
            value = this._chipExtend.RedProperty.ThirtyThreeRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyThreeRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyThreeRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyThreeRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesThirtyThreeReg through out; always true.
        /// </summary>
        public override bool GetMaskThirtyThreeReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x2008;
            //red
            value = this._chipExtend.RedProperty.ThirtyThreeRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyThreeRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyThreeRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyThreeRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Parses the thirty-third-register frame into ThirtyThreeRegValue. The VRed field receives
        /// bit 0 exactly as the frame carries it.
        /// </summary>
        public override bool FromBytesThirtyThreeReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirtyThreeRegValue = red;
            _chipExtend.GreenProperty.ThirtyThreeRegValue = green;
            _chipExtend.BlueProperty.ThirtyThreeRegValue = blue;
            _chipExtend.VRedProperty.ThirtyThreeRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ThirtyFourRegValue per channel. VRed 0x2101 with the mode off becomes 0x00, 0x21,
        /// clearing the low bit the stored value had.
        /// </summary>
        public override byte[] ToBytesThirtyFourReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x2101;
            //red
            value = this._chipExtend.RedProperty.ThirtyFourRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyFourRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyFourRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyFourRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same eleven bytes as ToBytesThirtyFourReg into a new out array; the result is always
        /// true.
        /// </summary>
        public override bool GetMaskThirtyFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x2101;
            //red
            value = this._chipExtend.RedProperty.ThirtyFourRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyFourRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyFourRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyFourRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as ThirtyFourRegValue after validation, all four together or
        /// none.
        /// </summary>
        public override bool FromBytesThirtyFourReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirtyFourRegValue = red;
            _chipExtend.GreenProperty.ThirtyFourRegValue = green;
            _chipExtend.BlueProperty.ThirtyFourRegValue = blue;
            _chipExtend.VRedProperty.ThirtyFourRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ThirtyFiveRegValue per channel. Red 0x221C gives bytes 3 and 4 = 0x1C, 0x22; VRed
        /// 0x221C with the mode on gives 0x1D, 0x22.
        /// </summary>
        public override byte[] ToBytesThirtyFiveReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x221C;
            //red
            value = this._chipExtend.RedProperty.ThirtyFiveRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyFiveRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyFiveRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyFiveRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesThirtyFiveReg through out; never fails.
        /// </summary>
        public override bool GetMaskThirtyFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x221C;
            //red
            value = this._chipExtend.RedProperty.ThirtyFiveRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyFiveRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyFiveRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyFiveRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Reads back ThirtyFiveRegValue for the four channels once byte 0 matches this chip's
        /// type.
        /// </summary>
        public override bool FromBytesThirtyFiveReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirtyFiveRegValue = red;
            _chipExtend.GreenProperty.ThirtyFiveRegValue = green;
            _chipExtend.BlueProperty.ThirtyFiveRegValue = blue;
            _chipExtend.VRedProperty.ThirtyFiveRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ThirtySixRegValue per channel. A stored word of 0x7000 goes out as 0x00, 0x70,
        /// except in the VRed slot with the mode on, where the low byte becomes 0x01.
        /// </summary>
        public override byte[] ToBytesThirtySixReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x7000;
            //red
            value = this._chipExtend.RedProperty.ThirtySixRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtySixRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtySixRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtySixRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same bytes as ToBytesThirtySixReg through out; always true.
        /// </summary>
        public override bool GetMaskThirtySixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x7000;
            //red
            value = this._chipExtend.RedProperty.ThirtySixRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtySixRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtySixRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtySixRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as ThirtySixRegValue. A frame with the wrong length, say 10
        /// bytes, returns false before byte 0 is read.
        /// </summary>
        public override bool FromBytesThirtySixReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirtySixRegValue = red;
            _chipExtend.GreenProperty.ThirtySixRegValue = green;
            _chipExtend.BlueProperty.ThirtySixRegValue = blue;
            _chipExtend.VRedProperty.ThirtySixRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ThirtySevenRegValue per channel. Green 0x7100 gives bytes 5 and 6 = 0x00, 0x71.
        /// </summary>
        public override byte[] ToBytesThirtySevenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x7100;
            //red
            value = this._chipExtend.RedProperty.ThirtySevenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtySevenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtySevenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtySevenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesThirtySevenReg through out, with a true result on every call.
        /// </summary>
        public override bool GetMaskThirtySevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x7100;
            //red
            value = this._chipExtend.RedProperty.ThirtySevenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtySevenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtySevenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtySevenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Parses the thirty-seventh-register frame into ThirtySevenRegValue, storing each word
        /// whole.
        /// </summary>
        public override bool FromBytesThirtySevenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirtySevenRegValue = red;
            _chipExtend.GreenProperty.ThirtySevenRegValue = green;
            _chipExtend.BlueProperty.ThirtySevenRegValue = blue;
            _chipExtend.VRedProperty.ThirtySevenRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ThirtyEightRegValue per channel. Blue 0x72AB gives bytes 7 and 8 = 0xAB, 0x72;
        /// VRed 0x72AB with the mode off gives 0xAA, 0x72.
        /// </summary>
        public override byte[] ToBytesThirtyEightReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x7200;
            //red
            value = this._chipExtend.RedProperty.ThirtyEightRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyEightRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyEightRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyEightRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same eleven bytes as ToBytesThirtyEightReg through out; never fails.
        /// </summary>
        public override bool GetMaskThirtyEightReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x7200;
            //red
            value = this._chipExtend.RedProperty.ThirtyEightRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyEightRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyEightRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyEightRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as ThirtyEightRegValue after the null, length and chip-type
        /// checks.
        /// </summary>
        public override bool FromBytesThirtyEightReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirtyEightRegValue = red;
            _chipExtend.GreenProperty.ThirtyEightRegValue = green;
            _chipExtend.BlueProperty.ThirtyEightRegValue = blue;
            _chipExtend.VRedProperty.ThirtyEightRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes ThirtyNineRegValue per channel. VRed 0x7300 with the mode on becomes 0x01, 0x73.
        /// </summary>
        public override byte[] ToBytesThirtyNineReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x7300;
            //red
            value = this._chipExtend.RedProperty.ThirtyNineRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyNineRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyNineRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyNineRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesThirtyNineReg through out; always true.
        /// </summary>
        public override bool GetMaskThirtyNineReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x7300;
            //red
            value = this._chipExtend.RedProperty.ThirtyNineRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.ThirtyNineRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.ThirtyNineRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.ThirtyNineRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Reads back ThirtyNineRegValue for all four channels; IsAdvancedMode keeps its earlier
        /// value.
        /// </summary>
        public override bool FromBytesThirtyNineReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.ThirtyNineRegValue = red;
            _chipExtend.GreenProperty.ThirtyNineRegValue = green;
            _chipExtend.BlueProperty.ThirtyNineRegValue = blue;
            _chipExtend.VRedProperty.ThirtyNineRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes FortyRegValue per channel. Red 0x7400 gives bytes 3 and 4 = 0x00, 0x74. Only byte
        /// 9 is altered after the copy.
        /// </summary>
        public override byte[] ToBytesFortyReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0x7400;
            //red
            value = this._chipExtend.RedProperty.FortyRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same bytes as ToBytesFortyReg, returned through out with a constant true result.
        /// </summary>
        public override bool GetMaskFortyReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0x7400;
            //red
            value = this._chipExtend.RedProperty.FortyRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as FortyRegValue; on any failed check all four fields keep
        /// their earlier values.
        /// </summary>
        public override bool FromBytesFortyReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FortyRegValue = red;
            _chipExtend.GreenProperty.FortyRegValue = green;
            _chipExtend.BlueProperty.FortyRegValue = blue;
            _chipExtend.VRedProperty.FortyRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes FortyOneRegValue per channel. Green 0xF000 gives bytes 5 and 6 = 0x00, 0xF0; the
        /// high byte of each word sits in the even-numbered byte of its pair.
        /// </summary>
        public override byte[] ToBytesFortyOneReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0xF000;
            //red
            value = this._chipExtend.RedProperty.FortyOneRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyOneRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyOneRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyOneRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesFortyOneReg through out; always true.
        /// </summary>
        public override bool GetMaskFortyOneReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充 

            ushort value = 0xF000;
            //red
            value = this._chipExtend.RedProperty.FortyOneRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyOneRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyOneRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyOneRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Parses the forty-first-register frame into FortyOneRegValue. Words with the top bit set,
        /// such as 0xF000, come back intact because the sum is cast to ushort, not to a signed
        /// type.
        /// </summary>
        public override bool FromBytesFortyOneReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FortyOneRegValue = red;
            _chipExtend.GreenProperty.FortyOneRegValue = green;
            _chipExtend.BlueProperty.FortyOneRegValue = blue;
            _chipExtend.VRedProperty.FortyOneRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes FortyTwoRegValue per channel. VRed 0xF100 with the mode on becomes 0x01, 0xF1,
        /// and with it off stays 0x00, 0xF1.
        /// </summary>
        public override byte[] ToBytesFortyTwoReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充
            
            ushort value = 0xF100; //9黑1灰  11黑7灰 值越接近中间黑灰的比值越1：1时值为0的1点黑边 此值决定后续（数据加倍后）显示会不会偏色和暗
            //red
            value = this._chipExtend.RedProperty.FortyTwoRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyTwoRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyTwoRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyTwoRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same eleven bytes as ToBytesFortyTwoReg through out, including the bit-0 override in
        /// byte 9; the result is always true.
        /// </summary>
        public override bool GetMaskFortyTwoReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充

            ushort value = 0xF100;//0.染色给负等级
            //red                 //1消隐等级，全局亮度

            value = this._chipExtend.RedProperty.FortyTwoRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyTwoRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyTwoRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyTwoRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as FortyTwoRegValue after validation, each word whole.
        /// </summary>
        public override bool FromBytesFortyTwoReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FortyTwoRegValue = red;
            _chipExtend.GreenProperty.FortyTwoRegValue = green;
            _chipExtend.BlueProperty.FortyTwoRegValue = blue;
            _chipExtend.VRedProperty.FortyTwoRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes FortyThreeRegValue per channel. Blue 0xF2C3 gives bytes 7 and 8 = 0xC3, 0xF2;
        /// VRed 0xF2C3 with the mode off gives 0xC2, 0xF2.
        /// </summary>
        public override byte[] ToBytesFortyThreeReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0xF200;
            //red
            value = this._chipExtend.RedProperty.FortyThreeRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyThreeRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyThreeRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyThreeRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesFortyThreeReg through out; never fails.
        /// </summary>
        public override bool GetMaskFortyThreeReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充 

            ushort value = 0xF200;
            //red
            value = this._chipExtend.RedProperty.FortyThreeRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyThreeRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyThreeRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyThreeRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Reads back FortyThreeRegValue for the four channels after the chip-type check.
        /// </summary>
        public override bool FromBytesFortyThreeReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FortyThreeRegValue = red;
            _chipExtend.GreenProperty.FortyThreeRegValue = green;
            _chipExtend.BlueProperty.FortyThreeRegValue = blue;
            _chipExtend.VRedProperty.FortyThreeRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes FortyFourRegValue per channel. Red 0xF300 gives bytes 3 and 4 = 0x00, 0xF3.
        /// </summary>
        public override byte[] ToBytesFortyFourReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0xF300;
            //red
            value = this._chipExtend.RedProperty.FortyFourRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyFourRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyFourRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyFourRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same bytes as ToBytesFortyFourReg through out; always true.
        /// </summary>
        public override bool GetMaskFortyFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充 

            ushort value = 0xF300;
            //red
            value = this._chipExtend.RedProperty.FortyFourRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyFourRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyFourRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyFourRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as FortyFourRegValue; a frame whose byte 0 is not a defined
        /// chip type is refused before the type comparison.
        /// </summary>
        public override bool FromBytesFortyFourReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FortyFourRegValue = red;
            _chipExtend.GreenProperty.FortyFourRegValue = green;
            _chipExtend.BlueProperty.FortyFourRegValue = blue;
            _chipExtend.VRedProperty.FortyFourRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes FortyFiveRegValue per channel. VRed 0xF4FF with the mode off becomes 0xFE, 0xF4.
        /// </summary>
        public override byte[] ToBytesFortyFiveReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0xF400;
            //red
            value = this._chipExtend.RedProperty.FortyFiveRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyFiveRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyFiveRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyFiveRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Mirror of ToBytesFortyFiveReg through out, with a constant true result.
        /// </summary>
        public override bool GetMaskFortyFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充 

            ushort value = 0xF400;
            //red
            value = this._chipExtend.RedProperty.FortyFiveRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortyFiveRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortyFiveRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortyFiveRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Parses the forty-fifth-register frame into FortyFiveRegValue, all four channels at once.
        /// </summary>
        public override bool FromBytesFortyFiveReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FortyFiveRegValue = red;
            _chipExtend.GreenProperty.FortyFiveRegValue = green;
            _chipExtend.BlueProperty.FortyFiveRegValue = blue;
            _chipExtend.VRedProperty.FortyFiveRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes FortySixRegValue per channel. Green 0xF512 gives bytes 5 and 6 = 0x12, 0xF5.
        /// </summary>
        public override byte[] ToBytesFortySixReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value = 0xF500;
            //red
            value = this._chipExtend.RedProperty.FortySixRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortySixRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortySixRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortySixRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Same bytes as ToBytesFortySixReg through out; always true.
        /// </summary>
        public override bool GetMaskFortySixReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充 

            ushort value = 0xF500;
            //red
            value = this._chipExtend.RedProperty.FortySixRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortySixRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortySixRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortySixRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Stores the received words as FortySixRegValue after the null, length and chip-type
        /// checks.
        /// </summary>
        public override bool FromBytesFortySixReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FortySixRegValue = red;
            _chipExtend.GreenProperty.FortySixRegValue = green;
            _chipExtend.BlueProperty.FortySixRegValue = blue;
            _chipExtend.VRedProperty.FortySixRegValue = vred;

            return true;
        }

        /// <summary>
        /// Writes FortySevenRegValue per channel, the last register UpdataToRegValue builds. Red
        /// 0x2300 gives bytes 3 and 4 = 0x00, 0x23; VRed 0x2300 with the mode on gives 0x01, 0x23.
        /// </summary>
        public override byte[] ToBytesFortySevenReg()
        {
            byte[] reg = new byte[DATA_LEN_SPECIAL_REG];

            //芯片类型
            reg[0] = (byte)this._configChipType;
            reg[1] = 0xFF;//填充
            reg[2] = 0xFF;//填充

            ushort value =0x2300;
            //red
            value = this._chipExtend.RedProperty.FortySevenRegValue;
            reg[3] = (byte)(value);
            reg[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortySevenRegValue;
            reg[5] = (byte)(value);
            reg[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortySevenRegValue;
            reg[7] = (byte)(value);
            reg[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortySevenRegValue;
            reg[9] = (byte)(value);
            reg[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                reg[9] = (byte)((reg[9] & 0xFE) | 0x01);
            }
            else
            {
                reg[9] = (byte)(reg[9] & 0xFE);
            }

            return reg;
        }

        /// <summary>
        /// Builds the ToBytesFortySevenReg bytes from FortySevenRegValue into the out array and
        /// returns true.
        /// </summary>
        public override bool GetMaskFortySevenReg(out byte[] data)
        {
            data = new byte[DATA_LEN_SPECIAL_REG];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;//填充
            data[2] = 0xFF;//填充 

            ushort value = 0xF500;
            //red
            value = this._chipExtend.RedProperty.FortySevenRegValue;
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);

            //green
            value = this._chipExtend.GreenProperty.FortySevenRegValue;
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);

            //blue
            value = this._chipExtend.BlueProperty.FortySevenRegValue;
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);

            //vred
            value = this._chipExtend.VRedProperty.FortySevenRegValue;
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            if (_chipExtend.RedProperty.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xFE) | 0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xFE);
            }

            return true;
        }

        /// <summary>
        /// Reads back FortySevenRegValue for all four channels. As with every reader, bad input
        /// returns false with the configuration unchanged.
        /// </summary>
        public override bool FromBytesFortySevenReg(byte[] data)
        {
            if (data == null || (data.Length != DATA_LEN_SPECIAL_REG))
            {
                return false;
            }

            int restype = data[0];
            if (!ChipTypeHelper.IsDefined(restype))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(restype.ToString());
            if (chiptype != this._configChipType)
            {
                return false;
            }

            ushort red = 0, green = 0, blue = 0, vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _chipExtend.RedProperty.FortySevenRegValue = red;
            _chipExtend.GreenProperty.FortySevenRegValue = green;
            _chipExtend.BlueProperty.FortySevenRegValue = blue;
            _chipExtend.VRedProperty.FortySevenRegValue = vred;

            return true;
            
        }

        /// <summary>
        /// 将Extend中存储的数据转换为registor中的数据格式
        /// </summary>
        /// <param name="extend"></param>
        /// <returns></returns>
        private ushort GetDataFromExtend(ChipICND2055ExtendProperty extend, ColorType colorType)
        {
            // Starts from a fixed word and replaces only bits 4 and 5 with the two-bit rate code
            // from PartNumToMutiRate(PartNumPerRef); the mask 0xFFCF clears those two bits first.
            // With PartNumPerRef 2 the code is 1, so 0x1F70 becomes 0x1F40 | 0x10 = 0x1F50; with 8
            // it stays 0x1F70.
            ushort data = 0x1F70;
            if (colorType == ColorType.Red)
            {
            }
            else if (colorType == ColorType.Green)
            {
            }
            else if (colorType == ColorType.Blue)
            {
            }
           
            int muti = PartNumToMutiRate(PartNumPerRef);
            data = (ushort)((data & 0xFFCF) | ((muti & 0x3) << 4));
            return data;
        }

        private ushort GetSecondDataFormExtend(ChipICND2055ExtendProperty extend, ColorType colorType)
        {
            ushort data = 0x1;
            if (colorType == ColorType.Red)
            {
            }
            else if (colorType == ColorType.Green)
            {
            }
            else if (colorType == ColorType.Blue)
            {
            }
            return data;
        }

        private bool GetBlackingEnhanceFormData(byte data)
        { 
            // Returns true only for the byte 0x00; any other value, even 0x01, gives false.
            bool flag = false;
            
            if (data == 0x00)
            {
                flag = true; 
            }
            else
            {
                flag = false; 
            }
            
            return flag;
        }

        private ushort GetThridDataFormExtend(ChipICND2055ExtendProperty extend)
        {
            // Since & binds tighter than |, the first step is (0x21F & 0xFFC0) | value and the
            // second is (that & 0x3F) | the high byte of ThreeRegValue. The 0x200 from the first
            // step is masked away, leaving (ScanType - 1) & 0x3F in bits 0 to 5, zeros in bits 6
            // and 7, and the stored high byte on top.
            ushort data = 0x21F;

            // If ScanType's numeric value is 0, value is -1; in an unchecked context the ushort
            // cast turns the OR into 0xFFFF, and the next mask leaves 0x3F in the low six bits.
            // Values above 64 lose their upper bits the same way.
            int value = (int)ScanType - 1;
            data = (ushort)(data & 0xFFC0 | value);

            data = (ushort)(data & 0x003F | (extend.ThreeRegValue & 0xff00));
            return data;
        }

        private ushort GetSpecialDataFormExtend(ChipICND2055ExtendProperty extend, 
            ColorType colorType)
        {
            ushort data = 0;

            return data;
        }
        //第一行暗线时间
        private byte GetFirstLineSlantsDarkOptimization(ushort data)
        {
            // The shift binds tighter than &, so tmp is bits 4 to 6 of data, 0 to 7. Nonzero
            // values are lowered by three, making 3 to 7 into 0 to 4. In the default unchecked
            // context, 1 and 2 wrap around the byte to 254 and 255. Example: 0x0050 gives 5, then
            // 2.
            byte tmp = 1;
            tmp = (byte)(data >> 4 & 0x7);
            if (tmp!=0x0) tmp -= 3;
            return tmp;
        }

        private byte GetHeadDarkLineOptFromByte(byte data)
        {
            // Keeps bits 4 to 6 and maps 0x00 to 0 and 0x40, 0x50, 0x60, 0x70 to 1 through 4.
            // 0x10, 0x20 and 0x30 match no case and also give 0. Changing data here alters only
            // the local copy.
            byte returnValue = 0x00;
            data &= 0x70;
            switch (data)
            {
                case 0x00:
                    returnValue = 0; break;
                case 0x40:
                    returnValue = 1; break;
                case 0x50:
                    returnValue = 2; break;
                case 0x60:
                    returnValue = 3; break;
                case 0x70:
                    returnValue = 4; break;
            }
            return returnValue;
        }
        /// <summary>
        /// True when bit 14 (0x4000) is set. GetClolorAjustEn tests the same bit, so the two agree
        /// for any word.
        /// </summary>
        private bool GetOpenDet(ushort data)
        {
            if ((data & 0x4000) == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// True when bit 2 (0x0004) is set, for example 0x0004 or 0x0007, and false for 0x0003.
        /// </summary>
        private bool GetDeHost(ushort data)
        {
            if ((data & 0x0004) == 0)
                return false;
            else
                return true;

        }
        /// <summary>
        /// The same bit-14 test as GetOpenDet with the comparison written the other way round:
        /// 0x4000 and 0xC000 give true, 0x3FFF gives false.
        /// </summary>
        private bool GetClolorAjustEn(ushort data)
        {
            if ((data & 0x4000) != 0)
                return true;
            else
                return false;
        }

        private ushort GetGainRegistorData(int gainStep)
        {
            // Passes the step through unchanged apart from the ushort cast, which in an unchecked
            // context keeps the low 16 bits: 70000 becomes 4464 and -1 becomes 65535.
            int returnValue = 0;
            returnValue = gainStep;
            return (ushort)returnValue;
        }

        /// <summary>
        /// Never produces a threshold frame: data is always null and the result always false, so
        /// callers must check the return before touching data.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false; 
        }
        #region ChipType
        /// <summary>
        /// Every frame writer puts _configChipType in byte 0 and every reader requires it to match,
        /// so this must have run before frames are built or parsed for them to carry Chip_ICND2055.
        /// </summary>
        public override void SetConfigChipType()
        {
            this._configChipType = ChipType.Chip_ICND2055;
        }
        #endregion

        /// <summary>
        /// extened信息更新到寄存器
        /// </summary>
        public void UpdataToRegValue()
        {
            // Calls every ToBytes method, from the first register to the forty-seventh in order,
            // and discards each returned array, so nothing is sent or returned. Any lasting effect
            // can come only from side effects of those calls.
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


        /// <summary>
        /// 寄存器信息更新到extend中
        /// </summary>
        public void UpdataRegValue()
        { 
        }
    }
}
