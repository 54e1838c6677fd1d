/*
 * Holds the register image of an HX8864 driver chip as four parallel banks of 15 sixteen-bit
 * registers (Red, Green, Blue, VRed). It exposes scan count, subfield, gray depth, clock factors
 * and advanced mode as bit fields inside those banks. The bit-field setters write the same bits
 * into the R, G and B banks, while the getters decode Red alone. GetSpecialGroupBytes packs all
 * four banks into a 120-byte block. FromSpecialGroupBytes loads that block back, and
 * GetCurrentGainSendCmds sends it to base address 0x1B000000. Current gain uses a 214-step table
 * that maps register values to gain factors, plus helpers that convert between gain and current
 * for a given resistance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
// (unused using of SyveTra.GigabitSystem.HardwareFiles dropped: only another chip plug-in, 742, holds that namespace)

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the ChipBaseExtendPropey contract.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipHX8864RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Registers per colour bank; GetSpecialGroupBytes, FromSpecialGroupBytes and
        /// SpecialDataLen all derive their 8-bytes-per-register size from it: 15 × 8 = 120 bytes.
        /// </summary>
        public readonly int REG_LENGTH = 15;

        /// <summary>
        /// 扫描方式(支持1到64)
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            get
            {
                // Decoded from register 0 of Red, so it follows FromSpecialGroupBytes and
                // SetChipRegisterDefaultValue.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 5, 0) + 1);
            }
            set
            {
                _scanType = value;

                // Stores the scan count minus one in six bits: 64 becomes 0x3F and 1 becomes 0. A
                // value of 0 gives -1, which masks to 0x3F and reads back as 64. The default 0x3F
                // in register 0 therefore reads as 64, the same as the _scanType initializer.
                byte crRegValue = (byte)(_scanType - 1 & 0x3f);
                // Only R, G and B carry this field; VRed register 0 is left alone, and writing
                // bits 5..0 there would also overwrite its bit 0, which holds IsAdvancedMode.
                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 5, 0, crRegValue);
                GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 5, 0, crRegValue);
                BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 5, 0, crRegValue);
            }
        }


        /// <summary>
        /// 二级分级数量
        /// 2：1	1：2	1：4	1：8
        /// </summary>
        public byte SubField
        {
            get
            {
                // Bits 1..0 of Red register 1 hold an exponent, so stored values 0 to 3 read as 1,
                // 2, 4 or 8; the default 0x100 reads as 1.
                byte bySubField = (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 1, 0);
                byte bySubFieldValue = (byte)Math.Pow(2, bySubField);

                return bySubFieldValue;
            }
            set
            {
                byte byValue = 0;

                // Inverse of the getter; any value other than 1, 2, 4 or 8 is stored as 2 and so
                // reads back as 4.
                switch (value)
                {
                    case 1:
                        byValue = 0x00;
                        break;
                    case 2:
                        byValue = 0x01;
                        break;
                    case 4:
                        byValue = 0x02;
                        break;
                    case 8:
                        byValue = 0x03;
                        break;
                    default:
                        byValue = 0x02;
                        break;
                }

                RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[1], 1, 0, byValue);
                GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[1], 1, 0, byValue);
                BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 1, 0, byValue);

            }
        }


        /// <summary>
        /// 灰度等级：13bit到16bit
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                byte regValue = (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 7, 6);
                // Bits 7..6 count down from 16: stored 0 reads as 16 and stored 3 as 13, so the
                // default 0x100 in register 1 gives 16.
                byte grayDepth = (byte)((16) - regValue);

                return grayDepth;
            }
            set
            {
                byte byValue = value;
                // Input is clamped to 13..16 before encoding, so 20 is written as 16 and 0 as 13.
                if (byValue < 13)
                {
                    byValue = 13;
                }
                if (byValue > 16)
                {
                    byValue = 16;
                }

                // Encodes 3 - (depth - 13): 14 → 2 and 16 → 0, which undoes the getter's 16 minus
                // the stored value.
                RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[1], 7, 6, (byte)(3 - (byValue - 13) & 0x3));
                GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[1], 7, 6, (byte)(3 - (byValue - 13) & 0x3));
                BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 7, 6, (byte)(3 - (byValue - 13) & 0x3));

            }
        }



        /// <summary>
        /// 是否使用高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Only VRed carries this flag, in bit 0 of its register 0;
                // SetChipRegisterDefaultValue writes 0x01 there, so the defaults read as advanced
                // mode on.
                return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 0, 0) > 0 ? true : false;
            }
            set
            {
                VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 0, 0, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 是否使用新模组
        /// ***此接口主要给单色屏灰度等级判断使用，如果不是单色屏就无需实现
        /// ***此接口主要给驱动屏的 类型没有准备清楚的时候使用
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        #region ISpecialGroupRegistor接口实现

        /// <summary>
        /// 特殊group个数
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                // Equals the length GetSpecialGroupBytes produces and the minimum
                // FromSpecialGroupBytes accepts.
                return REG_LENGTH * 8;
            }
        }

        /// <summary>
        /// 特殊寄存器基地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                // GetCurrentGainSendCmds sends to this same address, split into high word 0x1B00
                // and low word 0x0000.
                return 0x1B000000;
            }
        }

        #endregion


        #region getset方法

        public byte GclkFreqP
        {
            get
            {
                // The three bits 4..2 of register 13 hold P minus 9, so the values that can be
                // read back are 9 to 16.
                byte byRegValue = (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[13], 4, 2);
                return (byte)(byRegValue + 9);
            }
            set
            {
                RedProperty.RegisterArray[13] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[13], 4, 2, (byte)(value - 9));
                GreenProperty.RegisterArray[13] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[13], 4, 2, (byte)(value - 9));
                BlueProperty.RegisterArray[13] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[13], 4, 2, (byte)(value - 9));
            }
        }

        public byte GclkFreqN
        {
            // Decodes bits 6..5 of Red register 13 through RegValueToGclkFreqN, while the setter
            // encodes through GclkFreqNToRegValue.
            get { return RegValueToGclkFreqN((byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[13], 6, 5)); }
            set
            {
                RedProperty.RegisterArray[13] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[13], 6, 5, GclkFreqNToRegValue(value));
                GreenProperty.RegisterArray[13] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[13], 6, 5, GclkFreqNToRegValue(value));
                BlueProperty.RegisterArray[13] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[13], 6, 5, GclkFreqNToRegValue(value));
            }

        }

        /// <summary>
        /// Maps 1 → 0 and 2 → 1; every other input, such as 3 or 8, is stored as 3, the same as 4.
        /// </summary>
        private byte GclkFreqNToRegValue(byte gclkFreqN)
        {
            if (gclkFreqN == 1) { return 0x00; }
            else if (gclkFreqN == 2) { return 0x01; }
            else { return 0x03; }
        }

        private byte RegValueToGclkFreqN(byte regVal)
        {
            // Stored 2 and 3 both read as 4, so only 1, 2 and 4 round-trip; a register loaded with
            // 2 becomes 3 after its value 4 is set again.
            if (regVal == 0x03 || regVal == 0x02)
            { return 4; }
            else if (regVal == 0x01)
            { return 2; }
            else
            { return 1; }
        }

        public byte GclkFreqM
        {
            get
            {
                // A single bit, bit 7 of register 13, plus one, so M reads as 1 or 2; the setter
                // stores value minus one.
                byte byRegValue = (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[13], 7, 7) + 1);
                if (byRegValue <= 0)
                {
                    byRegValue = 0x01;
                }
                return byRegValue;
            }
            set
            {
                RedProperty.RegisterArray[13] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[13], 7, 7, (byte)(value - 1));
                GreenProperty.RegisterArray[13] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[13], 7, 7, (byte)(value - 1));
                BlueProperty.RegisterArray[13] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[13], 7, 7, (byte)(value - 1));
            }
        }

        #endregion

        #region 数据定义
        /// <summary>
        /// Four banks of the same type: the bit-field setters write R, G and B, and VRed is written
        /// here only by IsAdvancedMode, VRedGain, FromSpecialGroupBytes and
        /// SetChipRegisterDefaultValue. GetSpecialGroupBytes serializes all four side by side.
        /// </summary>
        public ChipHX8864ExtendProperty RedProperty = new ChipHX8864ExtendProperty();
        public ChipHX8864ExtendProperty GreenProperty = new ChipHX8864ExtendProperty();
        public ChipHX8864ExtendProperty BlueProperty = new ChipHX8864ExtendProperty();
        public ChipHX8864ExtendProperty VRedProperty = new ChipHX8864ExtendProperty();

        /// <summary>
        /// The last value given to ScanType; the getter decodes register 0 instead.
        /// </summary>
        private byte _scanType = 64;
        /// <summary>
        /// Held only so that GainMappingScale can return it; no conversion in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;
        /// <summary>
        /// Table that GetDefaultGain, GetStepCurrentGain and GetGainRange look up; the constructor
        /// builds it and only the CurrentGainStepInfo setter replaces it.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipHX8864RGBVExtendProperty()
        {
            ChipType = ChipType.HX8864;
            // Building the table here lets GetDefaultGain and GetStepCurrentGain index it right
            // after construction. GetGainRange checks it for null, but those two do not.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region Clone on&off
        /// <summary>
        /// 拷贝自己对要拷贝对象
        /// </summary>
        /// <param name="obj"></param>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or another type without touching the target.
            if (obj == null) { return false; }
            if (!(obj is ChipHX8864RGBVExtendProperty)) { return false; }

            ChipHX8864RGBVExtendProperty _property = (ChipHX8864RGBVExtendProperty)obj;
            // These setters only rewrite register bits that the register CopyTo calls below
            // overwrite again.
            _property.GrayDepth = this.GrayDepth;
            _property.ScanType = this.ScanType;
            _property.GclkFreqP = this.GclkFreqP;
            _property.GclkFreqM = this.GclkFreqM;
            _property.GclkFreqN = this.GclkFreqN;
            _property.SubField = this.SubField;
            _property.IsAdvancedMode = this.IsAdvancedMode;
            // && short-circuits, so if one bank copy fails the later banks are not copied and the
            // target is left partly updated. GainMappingScale and the stored step table are not
            // copied.
            if (RedProperty.CopyTo(_property.RedProperty) && GreenProperty.CopyTo(_property.GreenProperty) 
                && BlueProperty.CopyTo(_property.BlueProperty) && VRedProperty.CopyTo(_property.VRedProperty))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 克隆自己
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipHX8864RGBVExtendProperty _property = new ChipHX8864RGBVExtendProperty();
            // Returns null instead of a half-filled object when CopyTo fails; a successful clone
            // keeps the constructor's gain table and a GainMappingScale of 0.
            if (CopyTo(_property))
            {
                return _property;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// 将扩展属性信息转换成byte数组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {

            // Needs at least 120 bytes. Only bytes 35 and 59 are written and all others keep what
            // the caller put there; byte 35 gets the same code 35 that ChipHX8864ScannerConfigData
            // puts in DriverFucntion.
            if (data == null || data.Length < 120) { return false; }

            //芯片选型
            data[35] = 35;

            // Takes SubFields from the ScanBoardProperty that is passed in, not from this object's
            // SubField, and narrows it to a byte.
            data[59] = (byte)(scanProperty.SubFields);

            return true;
        }

        /// <summary>
        /// 从byte[]数组还原の扩展属性对象
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {

            // Reads nothing and leaves scanProperty unchanged, yet still reports success.
            return true;
        }
        /// <summary>
        /// 设置芯片默认寄存器值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // R, G and B get identical values at every index from 0 to 14. VRed gets only register
            // 0 = 0x01, and its other registers keep whatever they held. For registers 1 to 14,
            // the high byte of each default equals the register index.
            RedProperty.RegisterArray[0] = 0x3F;
            GreenProperty.RegisterArray[0] = 0x3F;
            BlueProperty.RegisterArray[0] = 0x3F;
            VRedProperty.RegisterArray[0] = 0x01;
            RedProperty.RegisterArray[1] = 0x100;
            GreenProperty.RegisterArray[1] = 0x100;
            BlueProperty.RegisterArray[1] = 0x100;
            RedProperty.RegisterArray[2] = 0x201;
            GreenProperty.RegisterArray[2] = 0x201;
            BlueProperty.RegisterArray[2] = 0x201;
            RedProperty.RegisterArray[3] = 0x3BF;
            GreenProperty.RegisterArray[3] = 0x3BF;
            BlueProperty.RegisterArray[3] = 0x3BF;
            RedProperty.RegisterArray[4] = 0x464;
            GreenProperty.RegisterArray[4] = 0x464;
            BlueProperty.RegisterArray[4] = 0x464;
            RedProperty.RegisterArray[5] = 0x517;
            GreenProperty.RegisterArray[5] = 0x517;
            BlueProperty.RegisterArray[5] = 0x517;
            RedProperty.RegisterArray[6] = 0x620;
            GreenProperty.RegisterArray[6] = 0x620;
            BlueProperty.RegisterArray[6] = 0x620;
            RedProperty.RegisterArray[7] = 0x721;
            GreenProperty.RegisterArray[7] = 0x721;
            BlueProperty.RegisterArray[7] = 0x721;
            RedProperty.RegisterArray[8] = 0x83D;
            GreenProperty.RegisterArray[8] = 0x83D;
            BlueProperty.RegisterArray[8] = 0x83D;
            RedProperty.RegisterArray[9] = 0x900;
            GreenProperty.RegisterArray[9] = 0x900;
            BlueProperty.RegisterArray[9] = 0x900;
            RedProperty.RegisterArray[10] = 0xA04;
            GreenProperty.RegisterArray[10] = 0xA04;
            BlueProperty.RegisterArray[10] = 0xA04;
            RedProperty.RegisterArray[11] = 0xB08;
            GreenProperty.RegisterArray[11] = 0xB08;
            BlueProperty.RegisterArray[11] = 0xB08;
            RedProperty.RegisterArray[12] = 0xC00;
            GreenProperty.RegisterArray[12] = 0xC00;
            BlueProperty.RegisterArray[12] = 0xC00;
            // Traced through the register 13 accessors: bits 4..2 of 0xDAC are 3, so GclkFreqP is
            // 12; bits 6..5 are 1, so GclkFreqN is 2; bit 7 is 1, so GclkFreqM is 2.
            RedProperty.RegisterArray[13] = 0xDAC;
            GreenProperty.RegisterArray[13] = 0xDAC;
            BlueProperty.RegisterArray[13] = 0xDAC;
            RedProperty.RegisterArray[14] = 0xE00;
            GreenProperty.RegisterArray[14] = 0xE00;
            BlueProperty.RegisterArray[14] = 0xE00;
        }


        public byte[] GetSpecialGroupBytes()
        {
            // Register index i takes bytes i*8 to i*8+7 in the order R, G, B, VRed, each low byte
            // first; Red's default register 1 (0x100) puts 0x00 at byte 8 and 0x01 at byte 9.
            byte[] _bytes = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                _bytes[i * 8 + 0] = (byte)(RedProperty.RegisterArray[i]);
                _bytes[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                _bytes[i * 8 + 2] = (byte)(GreenProperty.RegisterArray[i]);
                _bytes[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                _bytes[i * 8 + 4] = (byte)(BlueProperty.RegisterArray[i]);
                _bytes[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                _bytes[i * 8 + 6] = (byte)(VRedProperty.RegisterArray[i]);
                _bytes[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }

            return _bytes;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Rejects the input before writing anything, so a rejected call leaves every bank
            // unchanged; bytes beyond the first 120 are ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Reassembles each little-endian pair, the inverse of GetSpecialGroupBytes;
                // nothing is checked, so after loading the R, G and B banks can disagree, and the
                // getters report only Red.
                RedProperty.RegisterArray[i] = (ushort)((data[i * 8 + 0]) | (data[i * 8 + 1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)((data[i * 8 + 2]) | (data[i * 8 + 3] << 8));
                BlueProperty.RegisterArray[i] = (ushort)((data[i * 8 + 4]) | (data[i * 8 + 5] << 8));
                VRedProperty.RegisterArray[i] = (ushort)((data[i * 8 + 6]) | (data[i * 8 + 7] << 8));
            }
            return true;
        }


        #region ICurrentGainChip 接口实现

        /// <summary>
        /// 红色增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }
            set
            {
                // Each gain setter narrows the int to 16 bits, so values outside 0..65535 do not
                // come back unchanged from the getter.
                RedProperty.CurrentGain = (ushort)(value);
            }
        }

        /// <summary>
        /// 绿色增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.CurrentGain;
            }
            set
            {
                GreenProperty.CurrentGain = (UInt16)(value);
            }
        }

        /// <summary>
        /// 蓝色增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.CurrentGain;
            }
            set
            {
                BlueProperty.CurrentGain = (UInt16)value;
            }
        }

        /// <summary>
        /// VRed增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.CurrentGain;
            }
            set
            {
                VRedProperty.CurrentGain = (UInt16)value;
            }
        }

        /// <summary>
        /// 是否写寄存器之前必须先把寄存器读出来
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Always true for this chip; GetCurrentGainSendCmds sends the full register block, not
            // just the gain fields.
            get { return true; }
        }

        /// <summary>
        /// RGBV的增益值和寄存器转换比例
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                _gainMappingScale = value;
            }
        }

        /// <summary>
        /// 电流增益步进信息，避免公共类中每次有新芯片就需要相关代码修改。
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Each read builds a fresh default table. A table given to the setter goes into
                // _currentGainStepInfo for the lookup methods, but this getter does not return it.
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo _gainInfo = new CurrentGainStepInfo();
            _gainInfo.TotalStep = 256;
            // Indices 0 to 127 map register i to gain i × 0.0052 (127 → 0.6604), and indices 128
            // to 169 are skipped. Indices 170 to 255 become keys 128 to 213 with gain (i - 127) ×
            // 0.0156: 170 → key 128 with gain 0.6708, and 255 → key 213 with gain 1.9968.
            for (int i = 0; i < _gainInfo.TotalStep; i++)
            {
                RegistorGainMapping _mapping = new RegistorGainMapping();
                if (i <= 127)
                {
                    _mapping.RegistorValue = i;
                    _mapping.CurrentGain = i * 0.0052f;
                    _gainInfo.GainStepMapping.Add(i, _mapping);
                }
                else
                {
                    if (i - 128 >= 42)
                    {
                        _mapping.RegistorValue = (i - 42);
                        _mapping.CurrentGain = ((i - 128) + 1) * 0.0156f;
                        _gainInfo.GainStepMapping.Add(i - 42, _mapping);
                    }
                }
            }
            // The keys run from 0 to 213 without gaps, so the count is reset from 256 to 214;
            // GetGainRange relies on key TotalStep - 1 existing.
            _gainInfo.TotalStep = 214;
            return _gainInfo;
        }

        /// <summary>
        /// 亮度增益与对应电流的换算(单位:mA)
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float iOut = 0;
            // Equals 14400 × gain / resistance, so gain 1 with resistance 1000 gives 14.4; a zero
            // resistance gives infinity or NaN through float division instead of an exception.
            iOut = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return iOut;
        }

        /// <summary>
        /// 电流对应增益的换算
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0;
            // Inverse of GetCurrentFromGain apart from the extra 0.001 in the divisor: current
            // 14.4 with resistance 1000 gives about 1.0.
            gain = current * resitanceValue / 14400.001f;
            return gain;
        }

        /// <summary>
        /// 获取默认的增益值，包括默认的步数，默认的寄存器值和默认的对应电流值
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // The step-149 lookup overwrites these provisional values; in the constructor's table,
            // key 149 comes from loop index 191, giving register 149 and gain 64 × 0.0156 =
            // 0.9984.
            defalutStep = 149;
            registorValue = 149;
            currentGain = 1;
            RegistorGainMapping _mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = _mapping.RegistorValue;
            currentGain = _mapping.CurrentGain;
        }

        /// <summary>
        /// 通过寄存器值获得对应的电流增益
        /// </summary>
        /// <param name="registorValue"></param>
        /// <returns></returns>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Uses the register value as the step, which holds for the built table, where every
            // key equals its RegistorValue.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 拿到当前芯片增益的范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                // Minimum comes from key 0 and maximum from key TotalStep - 1, which gives 0 and
                // 1.9968 with the default table; both stay 0 when no table is set.
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 得到增益发送的指令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> _cmds = new List<RegisterCmdInfo>();
            RegisterCmdInfo _regCmdInfo;
            // A single write command to group G5 at 0x1B00:0x0000 that carries the whole 120-byte
            // block, so the registers of all four banks are written together, not just the gains.
            _regCmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.G5,
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x0000 },
            };
            _cmds.Add(_regCmdInfo);
            return _cmds;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null, not an empty list.
            return null;
        }
        #endregion
    }
}
