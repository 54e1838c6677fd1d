/*
 * Models the HX8964 RGBV chip's register state as four per-channel objects (red, green, blue,
 * VRed), each holding 13 16-bit registers, and converts between typed settings and those
 * registers. Most setters write the same bit field into the red, green and blue registers, while
 * getters decode from red only, so the channels stay equal only when changed through these
 * properties. The registers move as a 104-byte special group (GetSpecialGroupBytes,
 * FromSpecialGroupBytes, GetCurrentGainSendCmds) and an 8-byte first group. Current gain is mapped
 * through a 128-step table that the constructor builds.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipHx8964RgbvExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip, IFirstGroupRegistor
    {
        /// <summary>
        /// The gain table is built here because GetDefaultGain and GetStepCurrentGain read
        /// _currentGainStepInfo directly, not through the lazy CurrentGainStepInfo getter.
        /// </summary>
        public ChipHx8964RgbvExtendProperty()
            :
            base()
        {
            this.ChipType = new ChipType((int)ChipDefine.HX8964, false);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Registers per channel. The group buffers are REG_LENGTH × RegistorDataLen = 13 × 8 = 104
        /// bytes.
        /// </summary>
        public readonly int REG_LENGTH = 13;//Register counter

        /// <summary>
        /// Each channel object holds its own RegisterArray, FirstRegValue and gain values. Red is
        /// the channel the shared-setting getters decode from.
        /// </summary>
        public ChipHX8964ExtendProperty RedProperty { get; set; } = new ChipHX8964ExtendProperty();
        public ChipHX8964ExtendProperty GreenProperty { get; set; } = new ChipHX8964ExtendProperty();
        public ChipHX8964ExtendProperty BlueProperty { get; set; } = new ChipHX8964ExtendProperty();
        /// <summary>
        /// None of the shared-setting setters write VRed, and SetChipRegisterDefaultValue does not
        /// set it either. Its registers change through IsAdvancedMode, VRedGain, CopyTo and the two
        /// byte-group loaders.
        /// </summary>
        public ChipHX8964ExtendProperty VRedProperty { get; set; } = new ChipHX8964ExtendProperty();

        /// <summary>
        /// Bytes per register index in the group buffers: two little-endian bytes for each of the
        /// four channels.
        /// </summary>
        private const int RegistorDataLen = 8;

        #region 移位寄存器
        /// <summary>
        /// Stored as value − 1 in the 6-bit field given by bit arguments 5 and 0 of register 0, so
        /// values from 1 to 64 read back unchanged. For example, 32 stores 31 and reads back as 32,
        /// while 0 wraps through the 0x3F mask to 63 and reads back as 64.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte ScanType
        {
            // Decoded from the red register 0 field, so it follows FromSpecialGroupBytes.
            get { return (byte)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[0], 5, 0) + 1); }
            set
            {
                byte type = (byte)((value - 1) & 0x3F);
                this.RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[0], 5, 0, type);
                this.GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[0], 5, 0, type);
                this.BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[0], 5, 0, type);
            }
        }

        /// <summary>
        /// 是否高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {               
                // Uses bit 0 of VRed register 0 only. The colour channels hold no copy of this
                // flag.
                return UShortOperation.GetBitsValue(this.VRedProperty.RegisterArray[0], 0, 0) > 0;
            }
            set
            {
                this.VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.VRedProperty.RegisterArray[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubField
        {
            get
            {
                // The field (bits 3..2 of register 4) holds the exponent, so code 2 reads as 4.
                // The default 0x040E has code 3 there and reads as 8.
                return (byte)Math.Pow(2, UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[4], 3, 2));
            }
            set
            {
                // Only 1, 2 and 4 get their own codes. Any other value, 8 or not, becomes code 3
                // and reads back as 8.
                byte subFiled;
                if (value == 1)
                {
                    subFiled = 0;
                }
                else if (value == 2)
                {
                    subFiled = 1;
                }
                else if (value == 4)
                {
                    subFiled = 2;
                }
                else
                {
                    subFiled = 3;
                }
                this.RedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[4], 3, 2, subFiled);
                this.GreenProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[4], 3, 2, subFiled);
                this.BlueProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[4], 3, 2, subFiled);
            }
        }

        /// <summary>
        /// 灰度电流计数器
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // Uses the 2-bit field at bits 7..6 of register 0, where codes 0..3 read as depths
                // 16..13. The default 0x00FF has code 3, so the depth is 13.
                byte counter = (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[0], 7, 6);
                return (byte)(16 - counter);
            }
            set
            {
                byte reg = value;

                // Clamping to 13..16 keeps the code 3 − (reg − 13) within 0..3. For example, 14
                // gives code 2, and 20 is clamped to 16, giving code 0.
                if (reg < 13)
                {
                    reg = 13;
                }
                if (reg > 16)
                {
                    reg = 16;
                }
                this.RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[0], 7, 6, (ushort)((3 - (reg - 13)) & 0x3));
                this.GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[0], 7, 6, (ushort)((3 - (reg - 13)) & 0x3));
                this.BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[0], 7, 6, (ushort)((3 - (reg - 13)) & 0x3));
            }
        }
        #endregion

        public override bool IsUseNewModule { get { return true; } }
        #region 特殊功能组
        /// <summary>
        /// This is 104 bytes: the length GetSpecialGroupBytes produces and FromSpecialGroupBytes
        /// requires.
        /// </summary>
        public int SpecialDataLen { get { return this.REG_LENGTH * RegistorDataLen; } }


        /// <summary>
        /// Matches the HightAddress 0x1B00 / LowAddress 0 pair that GetCurrentGainSendCmds puts on
        /// its command.
        /// </summary>
        public uint SpecialRegisterAddr { get { return 0x1B000000; } }
        #endregion
        #region 扫描板字典设置

        public bool RemoveBadPoint
        {
            // Reads from red only. The setter keeps red, green and blue equal and does not touch
            // VRed.
            get { return this.RedProperty.RemoveBadPoint; }
            set
            {
                this.RedProperty.RemoveBadPoint = value;
                this.BlueProperty.RemoveBadPoint = value;
                this.GreenProperty.RemoveBadPoint = value;
            }
        }

        /// <summary>
        /// 2的M次方
        /// </summary>
        public byte M
        {
            // Bits 7..6 of register 8 hold the exponent. The default 0x0852 has 01 there, so M
            // reads 2. The setter maps 1, 2 and 4 to codes 0, 1 and 2, and any other value to 3,
            // which reads back as 8.
            get { return (byte)Math.Pow(2, UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[8], 7, 6)); }
            set
            {
                byte m = 0;
                if (value == 1)
                {
                    m = 0;
                }
                else if (value == 2)
                {
                    m = 1;
                }
                else if (value == 4)
                {
                    m = 2;
                }
                else
                {
                    m = 3;
                }
                this.RedProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[8], 7, 6, m);
                this.GreenProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[8], 7, 6, m);
                this.BlueProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[8], 7, 6, m);
            }
        }

        /// <summary>
        /// 2的N次方
        /// </summary>
        public byte N
        {
            // Uses bits 5..4 of register 8 with the same 1/2/4/else mapping as M. The default
            // 0x0852 has 01 there, so N reads 2.
            get { return (byte)Math.Pow(2, UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[8], 5, 4)); }
            set
            {
                byte n = 0;
                if (value == 1)
                {
                    n = 0;
                }
                else if (value == 2)
                {
                    n = 1;
                }
                else if (value == 4)
                {
                    n = 2;
                }
                else
                {
                    n = 3;
                }
                this.RedProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[8], 5, 4, n);
                this.GreenProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[8], 5, 4, n);
                this.BlueProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[8], 5, 4, n);
            }
        }

        /// <summary>
        /// P值
        /// </summary>
        public byte P
        {
            // Bits 3..1 of register 8 store P − 9. The default 0x0852 has 001 there, so P reads
            // 10.
            get { return (byte)(9 + UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[8], 3, 1)); }
            set
            {
                this.RedProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[8], 3, 1, (ushort)(value - 9));
                this.GreenProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[8], 3, 1, (ushort)(value - 9));
                this.BlueProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[8], 3, 1, (ushort)(value - 9));
            }
        }

        /// <summary>
        /// 静态消影
        /// </summary>
        public bool StaticPower
        {
            // Uses bit 7 of register 2. The default 0x023F has this bit clear, so the property
            // reads false after SetChipRegisterDefaultValue.
            get { return UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[2], 7, 7) == 1; }
            set
            {
                this.RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[2], 7, 7, (ushort)(value ? 1 : 0));
                this.GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[2], 7, 7, (ushort)(value ? 1 : 0));
                this.BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[2], 7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 动态消影
        /// </summary>
        public bool MoverPower
        {
            // Uses bit 4 of register 11. The default 0xF500 has a zero low byte, so the property
            // reads false after defaults are set.
            get { return UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[11], 4, 4) == 1; }
            set
            {
                this.RedProperty.RegisterArray[11] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[11], 4, 4, (ushort)(value ? 1 : 0));
                this.GreenProperty.RegisterArray[11] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[11], 4, 4, (ushort)(value ? 1 : 0));
                this.BlueProperty.RegisterArray[11] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[11], 4, 4, (ushort)(value ? 1 : 0));
            }
        }
        #endregion


        /// <summary>
        /// 拷贝信息
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or for an object of another type, rather than throwing.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipHx8964RgbvExtendProperty))
            {
                return false;
            }
            ChipHx8964RgbvExtendProperty dstObj = (ChipHx8964RgbvExtendProperty)obj;

            //属性
            dstObj.GrayDepth = this.GrayDepth;
            // These assignments, like GrayDepth above, go through the destination's setters, which
            // write its red, green and blue registers. The channel copies below then run on the
            // whole channel objects.
            dstObj.ScanType = this.ScanType;
            dstObj.P = this.P;
            dstObj.M = this.M;
            dstObj.N = this.N;
            dstObj.SubField = this.SubField;

            // The || chain stops at the first channel whose CopyTo returns false. Later channels
            // are left uncopied, and the method returns false.
            if (!this.RedProperty.CopyTo(dstObj.RedProperty)
                || !this.GreenProperty.CopyTo(dstObj.GreenProperty)
                || !this.BlueProperty.CopyTo(dstObj.BlueProperty)
                || !this.VRedProperty.CopyTo(dstObj.VRedProperty)
            )
            {
                return false;
            }
            return true;
        }

        public override object Clone()
        {
            // If CopyTo fails, the result is null, not a partly filled object.
            ChipHx8964RgbvExtendProperty newObj = new ChipHx8964RgbvExtendProperty();
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }

        /// <summary>
        /// 将参数转化为数组（用于向接受卡发送配置接受卡信息）
        /// </summary>
        /// <param name="scanProperty">扫描板参数</param>
        /// <param name="data">数组</param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Only accepts a non-null array of at least 120 bytes. The array is filled in place,
            // not replaced.
            if (data == null || data.Length < 120)
            {
                return false;
            }

            // Every entry except offset 59 is a fixed constant that does not depend on this
            // object's registers. Offset 59 takes scanProperty.SubFields cast to a byte, so only
            // its low eight bits are kept.
            data[35] = 35;
            data[59] = (byte)scanProperty.SubFields;

            data[141] = 240;
            data[142] = 242;
            data[143] = 240;
            data[144] = 242;
            data[145] = 240;
            data[146] = 242;
            data[147] = 60;
            data[148] = 0;

            data[113] = 224;
            data[114] = 0;
            data[115] = 224;
            data[116] = 0;
            data[117] = 224;
            data[118] = 0;

            data[234] = 8;
            data[235] = 243;
            data[236] = 8;
            data[237] = 243;
            data[238] = 8;
            data[239] = 243;

            data[245] = 0;
            data[246] = 243;
            data[247] = 0;
            data[248] = 243;
            data[249] = 0;
            data[250] = 243;

            data[362] = 0;

            data[345] = 242;
            data[346] = 0;
            data[347] = 242;
            data[348] = 0;
            data[349] = 242;

            return true;
        }

        /// <summary>
        /// 参数1转换成参数2
        /// </summary>
        /// <param name="data">参数1</param>
        /// <param name="scanProperty">参数2</param>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only checks the table length against MaxValueInfo.MAX_PARAMETER_TABLE_LEN. Nothing
            // is read back, so scanProperty stays unchanged.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 设置芯片寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Red, green and blue get identical values, and VRed is left as it is. Decoded through
            // the properties, these defaults give GrayDepth 13, ScanType 64, SubField 8, M 2, N 2
            // and P 10, with StaticPower and MoverPower false.
            this.RedProperty.RegisterArray[0] = 0x00FF;
            this.GreenProperty.RegisterArray[0] = 0x00FF;
            this.BlueProperty.RegisterArray[0] = 0x00FF;

            this.RedProperty.RegisterArray[1] = 0x0185;
            this.GreenProperty.RegisterArray[1] = 0x0185;
            this.BlueProperty.RegisterArray[1] = 0x0185;

            this.RedProperty.RegisterArray[2] = 0x023F;
            this.GreenProperty.RegisterArray[2] = 0x023F;
            this.BlueProperty.RegisterArray[2] = 0x023F;

            this.RedProperty.RegisterArray[3] = 0x03A0;
            this.GreenProperty.RegisterArray[3] = 0x03A0;
            this.BlueProperty.RegisterArray[3] = 0x03A0;

            this.RedProperty.RegisterArray[4] = 0x040E;
            this.GreenProperty.RegisterArray[4] = 0x040E;
            this.BlueProperty.RegisterArray[4] = 0x040E;

            this.RedProperty.RegisterArray[5] = 0x05AE;
            this.GreenProperty.RegisterArray[5] = 0x05AE;
            this.BlueProperty.RegisterArray[5] = 0x05AE;

            this.RedProperty.RegisterArray[6] = 0x062D;
            this.GreenProperty.RegisterArray[6] = 0x062D;
            this.BlueProperty.RegisterArray[6] = 0x062D;

            this.RedProperty.RegisterArray[7] = 0x070C;
            this.GreenProperty.RegisterArray[7] = 0x070C;
            this.BlueProperty.RegisterArray[7] = 0x070C;

            this.RedProperty.RegisterArray[8] = 0x0852;
            this.GreenProperty.RegisterArray[8] = 0x0852;
            this.BlueProperty.RegisterArray[8] = 0x0852;

            this.RedProperty.RegisterArray[9] = 0x0901;
            this.GreenProperty.RegisterArray[9] = 0x0901;
            this.BlueProperty.RegisterArray[9] = 0x0901;

            this.RedProperty.RegisterArray[10] = 0x0A10;
            this.GreenProperty.RegisterArray[10] = 0x0A10;
            this.BlueProperty.RegisterArray[10] = 0x0A10;

            this.RedProperty.RegisterArray[11] = 0xF500;
            this.GreenProperty.RegisterArray[11] = 0xF500;
            this.BlueProperty.RegisterArray[11] = 0xF500;

            this.RedProperty.RegisterArray[12] = 0x0C00;
            this.GreenProperty.RegisterArray[12] = 0x0C00;
            this.BlueProperty.RegisterArray[12] = 0x0C00;

            // 0x23A has high byte 2, the same fixed high byte GetFirstGroupBytes sends for the
            // colour channels, so this default packs as 0x3A, 0x02 and reads back as 0x23A. VRed's
            // FirstRegValue is not set here.
            this.RedProperty.FirstRegValue = 0x23A;
            this.GreenProperty.FirstRegValue = 0x23A;
            this.BlueProperty.FirstRegValue = 0x23A;
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Register i starts at offset i × 8, in the order red low, red high, green low, green
            // high, blue low, blue high, VRed low, VRed high. For example, red register 1 at its
            // default 0x0185 becomes 0x85 at offset 8 and 0x01 at offset 9.
            byte[] regsBytes = new byte[REG_LENGTH * RegistorDataLen];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                regsBytes[i * 8 + 0] = (byte)this.RedProperty.RegisterArray[i];
                regsBytes[i * 8 + 1] = (byte)(this.RedProperty.RegisterArray[i] >> 8);

                regsBytes[i * 8 + 2] = (byte)this.GreenProperty.RegisterArray[i];
                regsBytes[i * 8 + 3] = (byte)(this.GreenProperty.RegisterArray[i] >> 8);

                regsBytes[i * 8 + 4] = (byte)this.BlueProperty.RegisterArray[i];
                regsBytes[i * 8 + 5] = (byte)(this.BlueProperty.RegisterArray[i] >> 8);

                regsBytes[i * 8 + 6] = (byte)this.VRedProperty.RegisterArray[i];
                regsBytes[i * 8 + 7] = (byte)(this.VRedProperty.RegisterArray[i] >> 8);
            }
            return regsBytes;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Accepts buffers of 104 bytes or more and ignores bytes past 104. On rejection, no
            // register is changed.
            if (data == null || data.Length < (REG_LENGTH * RegistorDataLen))
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Reverses GetSpecialGroupBytes with the low byte first, so bytes 0x85, 0x01
                // rebuild 0x0185.
                this.RedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 0] | (data[i * 8 + 1] << 8));
                this.GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                this.BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                this.VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }

        #region 电流增益
        /// <summary>
        /// 红色电流
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int RedGain
        {
            get { return this.RedProperty.CurrentGain; }
            // This and the other three gain setters cast the int to byte, keeping only the low
            // eight bits. For example, 300 is stored as 44.
            set { this.RedProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 绿色电流
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GreenGain
        {
            get { return this.GreenProperty.CurrentGain; }
            set { this.GreenProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 蓝色电流
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int BlueGain
        {
            get { return this.BlueProperty.CurrentGain; }
            set { this.BlueProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// VRED电流
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain
        {
            get { return this.VRedProperty.CurrentGain; }
            set { this.VRedProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 加载电流前是否需要读寄存器
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain { get { return true; } }

        /// <summary>
        /// 电流增益映射比例，决定了映射时电流方程上移还是下移
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GainMappingScale { get; set; }

        /// <summary>
        /// GetGainRange checks this field for null and then returns 0 for both bounds.
        /// GetDefaultGain and GetStepCurrentGain index it without a check.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 芯片电流增益信息
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // The default table is built only when no table is set. The methods below read the
                // field, so a value set here stays in use.
                if (_currentGainStepInfo == null)
                {
                    _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
                }
                return _currentGainStepInfo;
            }
            set { _currentGainStepInfo = value; }
        }

        private SyveTra.GigabitSystem.Common.CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            // Step i maps to register value i and gain 2 × i / 127. So step 0 gives 0, step 63
            // about 0.992, and step 127 exactly 2.
            info.TotalStep = 128;
            for (int i = 0; i < info.TotalStep; i++)
            {
                RegistorGainMapping gainMap = new RegistorGainMapping();
                gainMap.RegistorValue = (byte)i;
                gainMap.CurrentGain = 2 * (i / (float)(info.TotalStep - 1));
                info.GainStepMapping.Add(i, gainMap);
            }
            return info;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Computes current = 0.6 × gain × 24000 / resistance, so at resistance 14400 a gain of
            // 1 gives 1. Because this is float division, a zero resistance gives infinity or NaN
            // instead of throwing.
            float current = 0.6f*currentGain* 24 * 1000 / resitanceValue;
            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // The algebraic inverse of GetCurrentFromGain: current 1 at resistance 14400 gives
            // gain 1.
            float currentGain = current * resitanceValue / (0.6f * 24 * 1000f);
            return currentGain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 63 of the 128-step table. With the default table, that is register value 63 and
            // gain 126/127 ≈ 0.992.
            defalutStep = 63;
            var regGain = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = regGain.RegistorValue;
            currentGain = regGain.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // First uses the register value as a step key, then the loop replaces it with the
            // first entry whose RegistorValue matches. With the default table both give the same
            // result; for example, 5 gives step 5 and gain 10/127.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;

            foreach (KeyValuePair<int, RegistorGainMapping> item in _currentGainStepInfo.GainStepMapping)
            {
                if (item.Value.RegistorValue == registorValue)
                {
                    step = item.Key;
                    currentGain = item.Value.CurrentGain;
                    break;
                }
            }
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                // The bounds come from keys 0 and TotalStep − 1, which are 0 and 2 for the default
                // table.
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> registerList = new List<RegisterCmdInfo>();
            // Builds one command that carries the whole 104-byte special group for all four
            // channels, at high address 0x1B00 and low address 0.
            RegisterCmdInfo registorCmd = new RegisterCmdInfo();
            registorCmd.RegisterType = RegisterGroupType.OtherRegistor;
            registorCmd.RegisterData = this.GetSpecialGroupBytes();
            registorCmd.Address = new ChipCommonData.RegisterAddress();
            registorCmd.Address.HightAddress = 0x1B00;
            registorCmd.Address.LowAddress = 0x0;
            registerList.Add(registorCmd);
          
            return registerList;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Callers receive null rather than an empty list.
            return null;
        }
        #endregion

        #region 第一组
        public int FirstDataLen
        {
            // Eight bytes: one 16-bit FirstRegValue per channel.
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            get { return 0x2000000; }
        }

        public int FirstRegisterAddr
        {
            get { return 0x8D; }
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            // Reads each channel little-endian: red from bytes 0–1, green 2–3, blue 4–5 and VRed
            // 6–7. Using + here gives the same result as | because the shifted byte and the low
            // byte share no bits.
            this.RedProperty.FirstRegValue = (ushort)((data[0] + (data[1] << 8)));
            this.GreenProperty.FirstRegValue = (ushort)((data[2] + (data[3] << 8)));
            this.BlueProperty.FirstRegValue = (ushort)((data[4] + (data[5] << 8)));
            this.VRedProperty.FirstRegValue = (ushort)((data[6] + (data[7] << 8)));

            return true;
        }

        public byte[] GetFirstGroupBytes()
        {
            // Only the low byte of each FirstRegValue is packed. The high bytes are fixed at 2 for
            // red, green and blue and at 0 for VRed, whatever FirstRegValue holds.
            byte[] firstGroupData = new byte[]
            {
                (byte)this.RedProperty.FirstRegValue, 2,
                 (byte)this.GreenProperty.FirstRegValue, 2,
                 (byte)this.BlueProperty.FirstRegValue, 2,
                 (byte)this.VRedProperty.FirstRegValue, 0,
            };
            return firstGroupData;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // No command object is built for the first group, so callers get null.
            return null;
        }
        #endregion

        #region 错误增益
        /// <summary>
        /// 红色电流
        /// </summary>
        public int ErrRedGain
        {
            get { return this.RedProperty.ErrorCurrentGain; }
            // This and the other error-gain setters cast to ushort, so values outside 0..65535
            // wrap. There is no error-gain accessor for VRed.
            set { this.RedProperty.ErrorCurrentGain = (ushort)value; }
        }

        /// <summary>
        /// 绿色电流
        /// </summary>
        public int ErrGreenGain
        {
            get { return this.GreenProperty.ErrorCurrentGain; }
            set { this.GreenProperty.ErrorCurrentGain = (ushort)value; }
        }

        /// <summary>
        /// 蓝色电流
        /// </summary>
        public int ErrBlueGain
        {
            get { return this.BlueProperty.ErrorCurrentGain; }
            set { this.BlueProperty.ErrorCurrentGain = (ushort)value; }
        }
        #endregion
    }
}
