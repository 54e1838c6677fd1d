/*
 * Converts LED driver chip register settings for three chip types to and from fixed-length byte
 * frames. The TLC5958 and TLC59581 classes keep their settings in an owned extend-property object
 * and a scan type. The private GetFirstRegSendData and GetSeconedRegSendData methods pack these
 * settings into big-endian register words. GetMask and GetMaskSecondReg then lay those words into
 * frames: byte 0 holds the chip type, and bytes 3–8 hold three 16-bit words with the low byte
 * first. FromBytes and FromBytesSecondReg read that layout back; they return false, changing
 * nothing, when the length or chip type byte doesn't match. The MBI5037 class encodes only a
 * threshold grade, repeated across four words.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// TLC5958芯片寄存器配置
    /// </summary>
    public class ChipTLC5958RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 芯片扩展参数
        /// </summary>
        public ChipTLC5958ExtendProperty ChipTLC5958Extend
        {
            get
            {
                return _chipTLC5958Extend;
            }
            set
            {
                // The setter passes the owned field to CopyTo as the target instead of replacing
                // the field reference, so the getter keeps returning the instance created on the
                // field line below.
                value.CopyTo(_chipTLC5958Extend);
            }
        }
        /// <summary>
        /// This instance is the one every encode and decode method reads and writes.
        /// </summary>
        private ChipTLC5958ExtendProperty _chipTLC5958Extend = new ChipTLC5958ExtendProperty();

        /// <summary>
        /// 扫描行数枚举
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                return _scanType;
            }
            set
            {
                _scanType = value;
            }
        }
        /// <summary>
        /// Scan_Error means unset; GetMask returns false while the scan type still has this value.
        /// </summary>
        protected ScanType _scanType = ScanType.Scan_Error;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="scanType">扫描行数枚举</param>
        /// <param name="extend">芯片扩展参数</param>
        public ChipTLC5958RegistorConfig(ScanType scanType, ChipTLC5958ExtendProperty extend)
        {
            // These flags tell the base class that this chip uses a second register and has no
            // threshold control; GetThresholdByte below agrees by returning false.
            this._isUseSecondRegistor = true;
            this._isUseThreshold = false;
            // Both this line and the next copy extend into the field this config owns; the
            // caller's reference itself is not stored.
            this.ChipTLC5958Extend = extend;
            extend.CopyTo(this._chipTLC5958Extend);
            this._scanType = scanType;
        }


        /// <summary>
        /// 返回第一个寄存器的配置
        /// </summary>
        /// <returns>寄存器配置</returns>
        public override byte[] ToBytes()
        {
            // Only byte 0 (the chip type) is set and the rest of the array stays zero; the
            // register contents come from GetMask instead.
            byte[] aResult = new byte[DATA_LEN_SECOND_REG];
            aResult[0] = (byte)_configChipType;
            return aResult;
        }

        /// <summary>
        /// 从字节数组中获取配置信息
        /// </summary>
        /// <param name="data">配置数据</param>
        /// <returns>解析成功返回true</returns>
        public override bool FromBytes(byte[] data)
        {
            // The frame must be exactly DATA_LEN bytes, and its first byte must be a defined chip
            // type equal to _configChipType; otherwise the method returns false before touching
            // any field.
            if (data == null || data.Length != (int)DATA_LEN)
            {
                return false;
            }
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != _configChipType)
            {
                return false;
            }
            UInt16 value1 = 0;
            UInt16 value2 = 0;
            UInt16 value3 = 0;
            // GetMask stores each word low byte first, so data[n+1]<<8 + data[n] rebuilds it:
            // value1 is the brightness/red-gain word, value2 the upper 16 bits and value3 the
            // lower 16 bits of the 32-bit word from GetFirstRegSendData.
            value1 = (ushort)(((UInt16)data[4] << 8) + (UInt16)data[3]);
            value2 = (ushort)(((UInt16)data[6] << 8) + (UInt16)data[5]);
            value3 = (ushort)(((UInt16)data[8] << 8) + (UInt16)data[7]);
            // RedGain takes bits 0–8 and GlobalBrightness bits 9–11; the fixed 0x9000 bits set by
            // the encoder are not read back.
            _chipTLC5958Extend.RedGain = (UInt16)(value1 & 0x1ff);
            _chipTLC5958Extend.GlobalBrightness = (byte)((value1 >> 9) & 0x7);
            // Lower word fields: SetTD0 is bits 2–3, TimingControl is bit 4, and the blue, green
            // and red low-ash controls are two bits each at 5, 8 and 11.
            _chipTLC5958Extend.SetTD0 = (byte)((value3 >> 2) & 0x3);
            _chipTLC5958Extend.TimingControl = false;
            if ((value3 & 0x10) == 0x10)
            {
                _chipTLC5958Extend.TimingControl = true;
            }
            _chipTLC5958Extend.BlueLowAshEnhancedControl = (byte)((value3 >> 5) & 0x3);
            _chipTLC5958Extend.GreenLowAshEnhancedControl = (byte)((value3 >> 8) & 0x3);
            _chipTLC5958Extend.RedLowAshEnhancedControl = (byte)((value3 >> 11) & 0x3);
            // BlueGain straddles both halves. For example, BlueGain 0x1FF encoded at bits 14–22
            // leaves 3 in value3 bits 14–15 and 0x7F in value2 bits 0–6, and (0x7F<<2)|3 gives
            // 0x1FF back.
            byte temp = (byte)(value3 >> 14);
            UInt16 value4 = (UInt16)((((UInt16)(value2 & 0x7f) << (0x2)) | temp));
            _chipTLC5958Extend.BlueGain = value4;
            // GreenGain was encoded at bits 23–31, which are bits 7–15 of the upper half.
            _chipTLC5958Extend.GreenGain = (UInt16)(value2 >> (0x7));
            return true;
        }

        /// <summary>
        /// 获取掩码
        /// </summary>
        /// <param name="data">掩码字节</param>
        /// <returns>获取成功返回true</returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // When the scan type is unset or its integer value exceeds 32, the method returns
            // false with data left null.
            if (_scanType == ScanType.Scan_Error)
            {
                return false;
            }
            if ((int)_scanType > 32)
            {
                return false;
            }
            // Frame layout: byte 0 is the chip type, bytes 1–2 and 9–10 are 0xFF, and bytes 3–8
            // hold the three register words.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            byte[] value = new byte[3 * 2];
            GetFirstRegSendData(ref value);
            // Each byte pair is swapped because value is high byte first while the frame holds the
            // low byte first, which is the order FromBytes reassembles.
            data[3] = value[1];
            data[4] = value[0];
            data[5] = value[3];
            data[6] = value[2];
            data[7] = value[5];
            data[8] = value[4];
            data[9] = 0xff;
            data[10] = 0xff;
            return true;
        }

        /// <summary>
        /// 返回第二个寄存器的配置
        /// </summary>
        /// <returns>寄存器配置</returns>
        public override byte[] ToBytesSecondReg()
        {
            // As with ToBytes, only the chip type byte is filled; the second register data comes
            // from GetMaskSecondReg.
            byte[] aResult = new byte[DATA_LEN_SECOND_REG];
            aResult[0] = (byte)this._configChipType;
            return aResult;
        }

        /// <summary>
        /// 获取第二个寄存器掩码
        /// </summary>
        /// <param name="data">掩码</param>
        /// <returns>获取成功返回true</returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Unlike GetMask, this method does not check the scan type first; it encodes whatever
            // integer _scanType holds.
            data = null;
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            byte[] value = new byte[3 * 2];
            GetSeconedRegSendData(ref value);
            data[3] = value[1];
            data[4] = value[0];
            data[5] = value[3];
            data[6] = value[2];
            data[7] = value[5];
            data[8] = value[4];
            data[9] = 0xff;
            data[10] = 0xff;
            return true;
        }

        /// <summary>
        /// 从字节数组中获取第二个寄存器配置信息
        /// </summary>
        /// <param name="data">配置数据</param>
        /// <returns>解析成功返回true</returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // This decoder requires a length of DATA_LEN_SECOND_REG, not DATA_LEN, together with
            // the same chip type check as FromBytes.
            if (data == null || data.Length != (int)DATA_LEN_SECOND_REG)
            {
                return false;
            }
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != _configChipType)
            {
                return false;
            }
            UInt16 value1 = 0;
            UInt16 value2 = 0;
            UInt16 value3 = 0;
            UInt16 value4 = 0;
            // value1 is the fixed 0x6000 word, value2 the upper 16 bits and value3 the lower 16
            // bits of the settings word built by GetSeconedRegSendData.
            value1 = (ushort)(((UInt16)data[4] << 8) + (UInt16)data[3]);
            value2 = (ushort)(((UInt16)data[6] << 8) + (UInt16)data[5]);
            value3 = (ushort)(((UInt16)data[8] << 8) + (UInt16)data[7]);
            value4 = (ushort)(((UInt16)data[10] << 8) + (UInt16)data[9]);
            // The row count was stored minus one in bits 0–4. For example, a scan type of integer
            // value 16 is stored as 15 and decodes as 15+1 = 16; a result with no defined ScanType
            // returns false before any field changes.
            int rowIndex = (value3 & 0x1f) + 1;
            if (!Enum.IsDefined(typeof(ScanType), rowIndex))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), rowIndex.ToString());
            // The shifts walk the flag bits in order: after >>5, bits 0–2 are the encoder's 0x20,
            // 0x40 and 0x80. After >>6 more, bits 0–3 are original bits 11–14. After the final
            // >>4, bit 0 is original bit 15.
            value3 >>= 5;
            // Each flag is cleared first so it ends true only when its bit is set in this frame.
            _chipTLC5958Extend.PowerSavingModeSettings = false;
            _chipTLC5958Extend.EdgeSetGCLK = false;
            _chipTLC5958Extend.ChargingMode = false;
            _chipTLC5958Extend.BlueInhibitoryControlEMI = false;
            _chipTLC5958Extend.GreenInhibitoryControlEMI = false;
            _chipTLC5958Extend.RedInhibitoryControlEMI = false;
            _chipTLC5958Extend.PWMModelSelecte = false;
            if ((value3 & 0x1) == 0x1)
            {
                _chipTLC5958Extend.PowerSavingModeSettings = true;
            }
            if ((value3 & 0x2) == 0x2)
            {
                _chipTLC5958Extend.EdgeSetGCLK = true;
            }
            if ((value3 & 0x4) == 0x4)
            {
                _chipTLC5958Extend.ChargingMode = true;
            }
            value3 >>= 6;
            if ((value3 & 0x1) == 0x1)
            {
                _chipTLC5958Extend.BlueInhibitoryControlEMI = true;
            }
            if ((value3 & 0x2) == 0x2)
            {
                _chipTLC5958Extend.GreenInhibitoryControlEMI = true;
            }
            if ((value3 & 0x4) == 0x4)
            {
                _chipTLC5958Extend.RedInhibitoryControlEMI = true;
            }
            if ((value3 & 0x8) == 0x8)
            {
                _chipTLC5958Extend.PWMModelSelecte = true;
            }
            value3 >>= 4;
            // ImproveTheLowAsh was shifted left by 15, so its bit 0 sits in bit 15 of the lower
            // word and its bit 1 in bit 0 of the upper word. For example, 2 sets only value2 bit 0
            // and decodes as (1<<1)|0 = 2.
            _chipTLC5958Extend.ImproveTheLowAsh = (byte)((((value2 & 0x1) << 1) | (value3 & 0x1)));
            return true;
        }

        /// <summary>
        /// 获取第一个寄存器发送数据
        /// </summary>
        /// <param name="data">发送数据</param>
        /// <returns>发送成功返回true</returns>
        private bool GetFirstRegSendData(ref byte[] data)
        {
            // First 16-bit word: the fixed bits 0x9000, GlobalBrightness in bits 9–11 and RedGain
            // in bits 0–8, written high byte first to data[0..1].
            UInt32 temp = 0x9000;
            temp |= (UInt32)(_chipTLC5958Extend.GlobalBrightness << 9);
            temp |= (UInt32)_chipTLC5958Extend.RedGain;
            data[0] = (byte)(temp >> 8);
            data[1] = (byte)(temp);

            // Second word, 32 bits: bit 0 is always set, and the settings occupy bits 2–31 as
            // FromBytes expects.
            temp = 0x0001;
            temp |= (UInt32)(_chipTLC5958Extend.SetTD0 << 2);
            if (_chipTLC5958Extend.TimingControl == true)
            {
                temp |= (UInt32)0x0010;
            }
            temp |= (UInt32)(_chipTLC5958Extend.BlueLowAshEnhancedControl << (0x5));
            temp |= (UInt32)(_chipTLC5958Extend.GreenLowAshEnhancedControl << (0x8));
            temp |= (UInt32)(_chipTLC5958Extend.RedLowAshEnhancedControl << (0xB));
            // BlueGain fills bits 14–22 and GreenGain fills bits 23–31, so this word uses the full
            // 32 bits of temp.
            temp |= (UInt32)(_chipTLC5958Extend.BlueGain << (0xe));
            temp |= (UInt32)(_chipTLC5958Extend.GreenGain << (0x17));
            // The word is written big-endian into data[2..5]; GetMask reverses each pair
            // afterwards.
            data[2] = (byte)(temp >> 24);
            data[3] = (byte)(temp >> 16);
            data[4] = (byte)(temp >> 8);
            data[5] = (byte)(temp);
            return true;
        }

        /// <summary>
        /// 获取第二个寄存器发送数据
        /// </summary>
        /// <param name="data">发送数据</param>
        /// <returns>发送成功返回true</returns>
        private bool GetSeconedRegSendData(ref byte[] data)
        {
            // The leading word is the fixed value 0x6000; all second-register settings live in the
            // following 32 bits.
            UInt32 temp = 0x6000;
            data[0] = (byte)(temp >> 8);
            data[1] = (byte)(temp);
            temp = 0;
            // The row count minus one goes into the low bits, which FromBytesSecondReg reads with
            // mask 0x1f. For example, 32 rows are stored as 31 = 0x1F.
            temp = (UInt32)((int)_scanType - (UInt32)1) & 0xff;
            if (_chipTLC5958Extend.PowerSavingModeSettings == true)
            {
                temp |= (UInt32)0x0020;
            }
            if (_chipTLC5958Extend.EdgeSetGCLK == true)
            {
                temp |= (UInt32)0x0040;
            }
            if (_chipTLC5958Extend.ChargingMode == true)
            {
                // 0x8 << 4 is 0x80, bit 7, the third flag read back after the first shift in
                // FromBytesSecondReg.
                temp |= (UInt32)0x0008 << 4;
            }
            if (_chipTLC5958Extend.BlueInhibitoryControlEMI == true)
            {
                // The three EMI flags and PWMModelSelecte occupy bits 11, 12, 13 and 14.
                temp |= (UInt32)0x0001 << 11;
            }
            if (_chipTLC5958Extend.GreenInhibitoryControlEMI == true)
            {
                temp |= (UInt32)0x0002 << 11;
            }
            if (_chipTLC5958Extend.RedInhibitoryControlEMI == true)
            {
                temp |= (UInt32)0x0004 << 11;
            }
            if (_chipTLC5958Extend.PWMModelSelecte == true)
            {
                temp |= (UInt32)0x0008 << 11;
            }
            // A two-bit ImproveTheLowAsh lands in bits 15–16, so its high bit spills into data[3].
            temp |= (UInt32)(_chipTLC5958Extend.ImproveTheLowAsh << (15));
            data[2] = (byte)(temp >> 24);
            data[3] = (byte)(temp >> 16);
            data[4] = (byte)(temp >> 8);
            data[5] = (byte)(temp);
            return true;
        }

        /// <summary>
        /// 获取阈值字节
        /// 子类有阈值控制需要自己判断是否实现此虚方法
        /// </summary>
        /// <param name="data">阈值数据</param>
        /// <returns>获取成功返回true</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip has no threshold register, so data stays null and the method reports
            // failure.
            data = null;
            return false;
        }

        /// <summary>
        /// 芯片类型只有子类知道需要子类自己设置
        /// </summary>
        public override void SetConfigChipType()
        {
            // This value becomes byte 0 of every frame built here and is what the FromBytes
            // methods compare incoming frames against.
            _configChipType = ChipType.Chip_TLC5958;
        }
    }

    /// <summary>
    /// TLC59581芯片寄存器配置
    /// </summary>
    public class ChipTLC59581RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 芯片扩展参数
        /// </summary>
        public ChipTLC59581ExtendProperty ChipTLC59581Extend
        {
            get
            {
                return _chipTLC59581Extend;
            }
            set
            {
                // As in the TLC5958 class, values are copied into the owned instance rather than
                // replacing it.
                value.CopyTo(_chipTLC59581Extend);
            }
        }
        private ChipTLC59581ExtendProperty _chipTLC59581Extend = new ChipTLC59581ExtendProperty();

        /// <summary>
        /// 扫描行数枚举
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                return _scanType;
            }
            set
            {
                _scanType = value;
            }
        }

        /// <summary>
        /// Scan_Error means unset; GetMask refuses to build a frame while it remains.
        /// </summary>
        protected ScanType _scanType = ScanType.Scan_Error;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="scanType">扫描行数枚举</param>
        /// <param name="extend">芯片扩展参数</param>
        public ChipTLC59581RegistorConfig(ScanType scanType, ChipTLC59581ExtendProperty extend)
        {
            this._isUseSecondRegistor = true;
            this._isUseThreshold = false;
            // The setter copies extend into the owned field; the caller's object is not kept.
            this.ChipTLC59581Extend = extend;
            this._scanType = scanType;
        }

        /// <summary>
        /// 返回第一个寄存器的配置
        /// </summary>
        /// <returns>寄存器配置</returns>
        public override byte[] ToBytes()
        {
            // Only the chip type byte is set; register contents come from GetMask.
            byte[] aResult = new byte[DATA_LEN_SECOND_REG];
            aResult[0] = (byte)_configChipType;
            return aResult;
        }

        /// <summary>
        /// 从字节数组中获取配置信息
        /// </summary>
        /// <param name="data">配置数据</param>
        /// <returns>解析成功返回true</returns>
        public override bool FromBytes(byte[] data)
        {
            // The frame length must equal DATA_LEN, and its chip type byte must match; otherwise
            // false is returned with no field changed.
            if (data == null || data.Length != (int)DATA_LEN)
            {
                return false;
            }
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != _configChipType)
            {
                return false;
            }
            UInt16 value1 = 0;
            UInt16 value2 = 0;
            UInt16 value3 = 0;
            value1 = (ushort)(((UInt16)data[4] << 8) + (UInt16)data[3]);
            value2 = (ushort)(((UInt16)data[6] << 8) + (UInt16)data[5]);
            value3 = (ushort)(((UInt16)data[8] << 8) + (UInt16)data[7]);
            _chipTLC59581Extend.RedGain = (UInt16)(value1 & 0x1ff);
            _chipTLC59581Extend.GlobalBrightness = (byte)((value1 >> 9) & 0x7);
            _chipTLC59581Extend.SetTD0 = (byte)((value3 >> 2) & 0x3);
            // CaterpillarElimination is split: bits 0–1 are word bits 0–1, and bit 2 is word bit
            // 4, which >>2 brings to the value 4.
            _chipTLC59581Extend.CaterpillarElimination = (byte)(value3 & 0x3);
            _chipTLC59581Extend.CaterpillarElimination |= (byte)((value3 >> 2) & 0x4);
            // PrechargeModeControl spans both registers: bits 0 and 2 are in this word at bits 9
            // and 8, and bit 1 is in the second register at bit 7. This decoder keeps bit 1 and
            // FromBytesSecondReg keeps bits 0 and 2 (mask 0x5), so decoding both frames restores
            // the whole value. For example, 5 becomes bits 8 and 9 here and decodes back as 4|1.
            _chipTLC59581Extend.PrechargeModeControl = (byte)((_chipTLC59581Extend.PrechargeModeControl & 0x2) | ((value3 >> 6) & 0x4));
            _chipTLC59581Extend.PrechargeModeControl |= (byte)((value3 >> 9) & 0x1);
            // HighLightInterference is bit 13 of the lower word.
            if (((value3 >> 13) & 1) == 1)
            {
                _chipTLC59581Extend.HighLightInterference = true;
            }
            else
            {
                _chipTLC59581Extend.HighLightInterference = false;
            }
            // BlueGain is rebuilt from two pieces exactly as in the TLC5958 decoder: two bits from
            // value3 and seven bits from value2.
            byte temp = (byte)(value3 >> 14);
            UInt16 value4 = (UInt16)((((UInt16)(value2 & 0x7f) << (0x2)) | temp));
            _chipTLC59581Extend.BlueGain = value4;
            _chipTLC59581Extend.GreenGain = (UInt16)(value2 >> (0x7));
            return true;
        }

        /// <summary>
        /// 获取掩码
        /// </summary>
        /// <param name="data">掩码字节</param>
        /// <returns>获取成功返回true</returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // Returns false with data null for an unset scan type or one whose integer value is
            // above 32.
            if (_scanType == ScanType.Scan_Error)
            {
                return false;
            }
            if ((int)_scanType > 32)
            {
                return false;
            }
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            byte[] value = new byte[3 * 2];
            GetFirstRegSendData(ref value);
            data[3] = value[1];
            data[4] = value[0];
            data[5] = value[3];
            data[6] = value[2];
            data[7] = value[5];
            data[8] = value[4];
            data[9] = 0xff;
            data[10] = 0xff;
            return true;
        }

        /// <summary>
        /// 返回第二个寄存器的配置
        /// </summary>
        /// <returns>寄存器配置</returns>
        public override byte[] ToBytesSecondReg()
        {
            byte[] aResult = new byte[DATA_LEN_SECOND_REG];
            aResult[0] = (byte)this._configChipType;
            return aResult;
        }

        /// <summary>
        /// 获取第二个寄存器掩码
        /// </summary>
        /// <param name="data">掩码</param>
        /// <returns>获取成功返回true</returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // No scan type check is made here; the frame is always built and true returned.
            data = null;
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            byte[] value = new byte[3 * 2];
            GetSeconedRegSendData(ref value);
            data[3] = value[1];
            data[4] = value[0];
            data[5] = value[3];
            data[6] = value[2];
            data[7] = value[5];
            data[8] = value[4];
            data[9] = 0xff;
            data[10] = 0xff;
            return true;
        }

        /// <summary>
        /// 从字节数组中获取第二个寄存器配置信息
        /// </summary>
        /// <param name="data">配置数据</param>
        /// <returns>解析成功返回true</returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != (int)DATA_LEN_SECOND_REG)
            {
                return false;
            }
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != _configChipType)
            {
                return false;
            }
            UInt16 value1 = 0;
            UInt16 value2 = 0;
            UInt16 value3 = 0;
            UInt16 value4 = 0;
            value1 = (ushort)(((UInt16)data[4] << 8) + (UInt16)data[3]);
            value2 = (ushort)(((UInt16)data[6] << 8) + (UInt16)data[5]);
            value3 = (ushort)(((UInt16)data[8] << 8) + (UInt16)data[7]);
            value4 = (ushort)(((UInt16)data[10] << 8) + (UInt16)data[9]);
            // Bits 0–4 hold the row count minus one; an undefined result returns false before any
            // field is written.
            int rowIndex = (value3 & 0x1f) + 1;
            if (!Enum.IsDefined(typeof(ScanType), rowIndex))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), rowIndex.ToString());
            _chipTLC59581Extend.PowerSavingModeSettings = false;
            // Low word flags: bit 5 is power saving, bit 6 is EdgeSetGCLK, and bit 7 is
            // PrechargeModeControl bit 1.
            if ((value3 & 0x20) == 0x20)
            {
                _chipTLC59581Extend.PowerSavingModeSettings = true;
            }
            _chipTLC59581Extend.EdgeSetGCLK = (byte)((value3 >> 6) & 0x1);
            _chipTLC59581Extend.PrechargeModeControl = (byte)(((value3 >> 6) & 0x2) | (_chipTLC59581Extend.PrechargeModeControl & 0x5));
            _chipTLC59581Extend.BlueInhibitoryControlEMI = false;
            // The EMI flags and PWM mode are bits 11–14; each is reset to false first, so only a
            // set bit makes it true.
            if ((value3 & 0x00000800) == 0x00000800)
            {
                _chipTLC59581Extend.BlueInhibitoryControlEMI = true;
            }
            _chipTLC59581Extend.GreenInhibitoryControlEMI = false;
            if ((value3 & 0x00001000) == 0x00001000)
            {
                _chipTLC59581Extend.GreenInhibitoryControlEMI = true;
            }
            _chipTLC59581Extend.RedInhibitoryControlEMI = false;
            if ((value3 & 0x00002000) == 0x00002000)
            {
                _chipTLC59581Extend.RedInhibitoryControlEMI = true;
            }
            _chipTLC59581Extend.PWMModelSelecte = false;
            if ((value3 & 0x00004000) == 0x00004000)
            {
                _chipTLC59581Extend.PWMModelSelecte = true;
            }
            // HardwarePar has two bits: bit 0 from bit 15 of the low word and bit 1 from bit 0 of
            // the middle word, mirroring the encoder's shift by 15.
            _chipTLC59581Extend.HardwarePar = (byte)(((value3 >> 15) & 0x1)
                | ((value2 << 1) & 0x00000002));
            // The middle word holds three 4-bit uniformity fields at bits 4, 8 and 12; the fixed
            // bit 3 set by the encoder is not read.
            _chipTLC59581Extend.BlueLowGrayscaleUniformity = (byte)((value2 >> (4)) & 0x0000000f);
            _chipTLC59581Extend.GreenLowGrayscaleUniformity = (byte)((value2 >> (8)) & 0x0000000f);
            _chipTLC59581Extend.RedLowGrayscaleUniformity = (byte)((value2 >> (12)) & 0x0000000f);
            // The top word interleaves two-bit fields: blue interference at bits 0–1 and blue
            // negative voltage at 2–3, green at 4–5 and 6–7, red at 8–9 and 10–11.
            _chipTLC59581Extend.BlueInterference = (byte)(value1 & 0x00000003);
            _chipTLC59581Extend.GreenInterference = (byte)((value1 >> (4)) & 0x00000003);
            _chipTLC59581Extend.RedInterference = (byte)((value1 >> (8)) & 0x00000003);
            _chipTLC59581Extend.RedNegVoltageCtrl = (byte)((value1 >> (10)) & 0x00000003);
            _chipTLC59581Extend.GreenNegVoltageCtrl = (byte)((value1 >> (6)) & 0x00000003);
            _chipTLC59581Extend.BlueNegVoltageCtrl = (byte)((value1 >> (2)) & 0x00000003);
            return true;
        }

        /// <summary>
        /// 获取第一个寄存器发送数据
        /// </summary>
        /// <param name="data">发送数据</param>
        /// <returns>发送成功返回true</returns>
        private bool GetFirstRegSendData(ref byte[] data)
        {
            // The header word is built the same way as for TLC5958: 0x9000, GlobalBrightness at
            // bits 9–11 and RedGain at bits 0–8.
            UInt32 temp = 0x9000;
            temp |= (ushort)(_chipTLC59581Extend.GlobalBrightness << 9);
            temp |= (UInt32)_chipTLC59581Extend.RedGain;
            data[0] = (byte)(temp >> 8);
            data[1] = (byte)(temp);
            // The 32-bit word holds CaterpillarElimination bits 0–1 and 4, SetTD0 bits 2–3,
            // PrechargeModeControl bits 2 and 0 at bits 8 and 9, and HighLightInterference at bit
            // 13.
            temp = 0x0;
            temp = (UInt32)(_chipTLC59581Extend.CaterpillarElimination & 3);
            temp |= (UInt32)(_chipTLC59581Extend.SetTD0 << (0x2));
            temp |= (UInt32)((_chipTLC59581Extend.CaterpillarElimination & 4) << 2);
            temp |= (UInt32)((_chipTLC59581Extend.PrechargeModeControl & 4) << (6));
            temp |= (UInt32)((_chipTLC59581Extend.PrechargeModeControl & 1) << (9));
            if (_chipTLC59581Extend.HighLightInterference == true)
            {
                temp |= (UInt32)0x00002000;
            }
            temp |= (UInt32)(_chipTLC59581Extend.BlueGain << (0xe));
            // The gains fill bits 14–22 and 23–31, as in the TLC5958 class.
            temp |= (UInt32)(_chipTLC59581Extend.GreenGain << (0x17));
            data[2] = (byte)(temp >> 24);
            data[3] = (byte)(temp >> 16);
            data[4] = (byte)(temp >> 8);
            data[5] = (byte)(temp);
            return true;
        }

        /// <summary>
        /// 获取第二个寄存器发送数据
        /// </summary>
        /// <param name="data">发送数据</param>
        /// <returns>发送成功返回true</returns>
        private bool GetSeconedRegSendData(ref byte[] data)
        {
            // Forty-eight bits are built from the low word upward. Each 16-bit chunk is written
            // into data, and temp>>=16 then carries any bits above 15 into the next chunk.
            UInt32 temp = 0;
            temp = 0;
            // The row count minus one goes in bits 0–4; for example, 16 rows are stored as 15.
            temp = (UInt16)(((int)_scanType - (UInt16)1) & 0xff);
            if (_chipTLC59581Extend.PowerSavingModeSettings == true)
            {
                temp |= (UInt32)0x00000020;
            }
            temp |= (UInt32)(_chipTLC59581Extend.EdgeSetGCLK << (6));
            // PrechargeModeControl bit 1 moves to bit 7 here; its other bits belong to the first
            // register.
            temp |= (UInt32)((_chipTLC59581Extend.PrechargeModeControl & 0x2) << (6));
            if (_chipTLC59581Extend.BlueInhibitoryControlEMI == true)
            {
                temp |= (UInt32)0x00000800;
            }
            if (_chipTLC59581Extend.GreenInhibitoryControlEMI == true)
            {
                temp |= (UInt32)0x00001000;
            }
            if (_chipTLC59581Extend.RedInhibitoryControlEMI == true)
            {
                temp |= (UInt32)0x00002000;
            }
            if (_chipTLC59581Extend.PWMModelSelecte == true)
            {
                temp |= (UInt32)0x00004000;
            }
            // HardwarePar bit 0 lands in bit 15 and bit 1 in bit 16. For example, the value 3
            // gives 0x18000: data[4..5] receive 0x8000, and the shift leaves 1 as middle-word bit
            // 0.
            temp |= (UInt32)(_chipTLC59581Extend.HardwarePar << (15));
            data[4] = (byte)(temp >> 8);
            data[5] = (byte)(temp);
            temp >>= 16;

            // Bit 3 of the middle word is always set.
            temp |= (UInt32)0x8;
            temp |= (UInt32)(_chipTLC59581Extend.BlueLowGrayscaleUniformity << (4));
            temp |= (UInt32)(_chipTLC59581Extend.GreenLowGrayscaleUniformity << (8));
            temp |= (UInt32)(_chipTLC59581Extend.RedLowGrayscaleUniformity << (12));
            data[2] = (byte)(temp >> 8);
            data[3] = (byte)(temp);
            // This shift carries anything above bit 15 of the middle word into the top word.
            temp >>= 16;
            temp |= (UInt32)_chipTLC59581Extend.BlueInterference;
            temp |= (UInt32)(_chipTLC59581Extend.GreenInterference << (4));
            temp |= (UInt32)(_chipTLC59581Extend.RedInterference << (8));
            temp |= (UInt32)(_chipTLC59581Extend.BlueNegVoltageCtrl << (2));
            temp |= (UInt32)(_chipTLC59581Extend.GreenNegVoltageCtrl << (6));
            temp |= (UInt32)(_chipTLC59581Extend.RedNegVoltageCtrl << (10));
            // The 0x6000 marker shares the top word with the interference and negative voltage
            // fields, whereas in the TLC5958 class the top word holds only the marker.
            temp |= (UInt32)0x6000;
            // data ends up holding the top, middle and low words in that order. GetMaskSecondReg
            // swaps each pair, so FromBytesSecondReg sees them as value1, value2 and value3.
            data[0] = (byte)(temp >> 8);
            data[1] = (byte)(temp);
            return true;
        }

        /// <summary>
        /// 获取阈值字节
        /// 子类有阈值控制需要自己判断是否实现此虚方法
        /// </summary>
        /// <param name="data">阈值数据</param>
        /// <returns>获取成功返回true</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold control exists for this chip, so data is null and false is returned.
            data = null;
            return false;
        }

        /// <summary>
        /// 芯片类型只有子类知道需要子类自己设置
        /// </summary>
        public override void SetConfigChipType()
        {
            // This value is byte 0 of each frame and must match in FromBytes and
            // FromBytesSecondReg.
            this._configChipType = ChipType.Chip_TLC59581;
        }
    }

    /// <summary>
    /// MBI5037芯片寄存器配置
    /// </summary>
    public class ChipMBI5037RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public ChipMBI5037RegistorConfig()
            : base()
        {
            // Threshold control is on with Grade1 as the default; the grade count of 4 matches the
            // four cases encoded in ToBytes.
            this._isUseThreshold = true;
            this._threshold = ThresholdType.Grade1;
            this._thresholdGradeCount = 4;
        }

        /// <summary>
        /// 返回芯片配置,由于5037芯片只有一个阈值寄存器,所以合并了
        /// </summary>
        /// <returns>寄存器配置</returns>
        public override byte[] ToBytes()
        {
            int iValue = 0;
            UInt16 value = 0;

            // The grade maps to a two-bit code, and any unlisted value is encoded like Grade1.
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    iValue = 0;
                    break;
                case ThresholdType.Grade2:
                    iValue = 1;
                    break;
                case ThresholdType.Grade3:
                    iValue = 2;
                    break;
                case ThresholdType.Grade4:
                    iValue = 3;
                    break;
                default:
                    iValue = 0;
                    break;
            }
            // Bytes 1–2 are the constants 0x00 and 0xC0, followed by four identical 16-bit words
            // with the low byte first.
            byte[] bResult = new byte[DATA_LEN];
            bResult[0] = (byte)_configChipType;
            bResult[1] = 0x00;
            bResult[2] = 0xC0;
            // For example, Grade3 gives 2<<14 = 0x8000, and ORing 0x0C00 yields 0x8C00. Byte 3 is
            // then 0x00 and byte 4 is 0x8C, and that pair is copied into bytes 5–10.
            value = (UInt16)(iValue << 14);
            value |= (UInt16)(0x00 << 12);
            value |= 0xc00;
            bResult[3] = (byte)value;
            bResult[4] = (byte)(value >> 8);
            bResult[5] = bResult[3];
            bResult[6] = bResult[4];
            bResult[7] = bResult[3];
            bResult[8] = bResult[4];
            bResult[9] = bResult[3];
            bResult[10] = bResult[4];
            return bResult;
        }

        /// <summary>
        /// 从字节数组中获取配置信息
        /// </summary>
        /// <param name="data">配置数据</param>
        /// <returns>解析成功返回true</returns>
        public override bool FromBytes(byte[] data)
        {
            // The frame must be DATA_LEN bytes and carry this chip type, or false is returned and
            // Threshold is unchanged.
            if (data == null || data.Length != (int)DATA_LEN)
            {
                return false;
            }
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != _configChipType)
            {
                return false;
            }
            UInt16 value = 0;
            int iValue = 0;
            value = (ushort)(((UInt16)data[4] << 8) + (UInt16)data[3]);
            // Only the first word is read, and the other three copies are not compared. Masking to
            // two bits means the switch covers every possible code, so Threshold is always
            // assigned.
            iValue = ((value >> 14) & 0x3);
            switch (iValue)
            {
                case 0:
                    Threshold = ThresholdType.Grade1;
                    break;
                case 1:
                    Threshold = ThresholdType.Grade2;
                    break;
                case 2:
                    Threshold = ThresholdType.Grade3;
                    break;
                case 3:
                    Threshold = ThresholdType.Grade4;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 获取掩码
        /// </summary>
        /// <param name="data">掩码字节</param>
        /// <returns>获取成功返回true</returns>
        public override bool GetMask(out byte[] data)
        {
            // The mask is fixed and independent of the threshold: 0xFF and 0x3F in bytes 1–2, and
            // each word 0x0C00 stored low byte first.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0x3f;
            data[3] = 0x0;
            data[4] = 0xc;
            data[5] = 0x0;
            data[6] = 0xc;
            data[7] = 0x0;
            data[8] = 0xc;
            data[9] = 0x0;
            data[10] = 0xc;
            return true;
        }

        /// <summary>
        /// 获取阈值字节
        /// 子类有阈值控制需要自己判断是否实现此虚方法
        /// </summary>
        /// <param name="data">阈值数据</param>
        /// <returns>获取成功返回true</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            // The frame from ToBytes is reused, so the threshold bytes carry the same encoded
            // grade. Bytes 1–2 are set to 0x00 and 0xC0, the same values ToBytes writes.
            byte[] dataTemp = ToBytes();
            if (dataTemp == null)
            {
                return false;
            }
            dataTemp[1] = 0x00;
            dataTemp[2] = 0xC0;
            data = dataTemp;
            return true;
        }

        /// <summary>
        /// 芯片类型只有子类知道需要子类自己设置
        /// </summary>
        public override void SetConfigChipType()
        {
            // This value is written into byte 0 by ToBytes and GetMask and is checked by
            // FromBytes.
            _configChipType = ChipType.Chip_MBI5037;
        }
    }
}
