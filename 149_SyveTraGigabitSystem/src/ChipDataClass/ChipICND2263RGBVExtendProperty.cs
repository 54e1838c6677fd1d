/*
 * Holds the ICND2263 register image as four parallel 16-entry register arrays: red, green, blue
 * and a virtual red. It packs them into, and unpacks them from, the 128-byte special register
 * group at address 6912/0. Bit-field properties read one color's register and, when written,
 * update red, green and blue together so the three stay matched. The constructor builds a 128-step
 * current-gain table that the default-gain, step-lookup and gain-range methods all read. The send
 * and read command builders reuse the same packing, length and address.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The class combines the extended chip property base with special-register-group packing and
    /// current-gain support for a single chip type.
    /// </summary>
    [NeedReflect]
    public class ChipICND2263RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        //扫描类型
        [XmlIgnore]
        public byte ScanType
        {
            // The stored field holds the value minus one, and the getter adds it back. Setting 16
            // stores 15, and reading then returns 16. Only red is read; the setter writes red,
            // green and blue but leaves the virtual red register unchanged.
            get { return (byte)(RedProperty.RegisterArray[0].GetBitsValue(5, 0) + 1); }
            set
            {
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(5, 0, (byte)(value - 1));
                GreenProperty.RegisterArray[0] = GreenProperty.RegisterArray[0].SetBitsValue(5, 0, (byte)(value - 1));
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(5, 0, (byte)(value - 1));
            }
        }

        //默认寄存器类型
        public byte DefaultRegisterType
        {
            // This field and the two mode flags below live in register 0 of the virtual red set
            // only, unlike ScanType, which uses the same register index in the other three colors.
            get { return (byte)VRedProperty.RegisterArray[0].GetBitsValue(2, 1); }
            set { VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(2, 1, value); }
        }

        /// <summary>
        /// 是否是增强模式
        /// </summary>
        public bool EnhancedMode
        {
            // Any nonzero value in the single-bit field (3, 3) reads as true, and the setter
            // writes 1 or 0.
            get { return VRedProperty.RegisterArray[0].GetBitsValue(3, 3) > 0 ? true : false; }
            set { VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(3, 3, value ? 1 : 0); }
        }

        /// <summary>
        /// 是否是高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return VRedProperty.RegisterArray[0].GetBitsValue(0,0) > 0 ? true : false; }
            set { VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(0,0, value ? 1 : 0); }
        }

        /// <summary>
        /// 寄存器长度
        /// </summary>
        public readonly int REG_LENGTH = 16;

        /// <summary>
        /// 红色属性
        /// </summary>
        public ChipICND2263ExtendProperty RedProperty = new ChipICND2263ExtendProperty();

        /// <summary>
        /// 绿色属性
        /// </summary>
        public ChipICND2263ExtendProperty GreenProperty = new ChipICND2263ExtendProperty();

        /// <summary>
        /// 蓝色属性
        /// </summary>
        public ChipICND2263ExtendProperty BlueProperty = new ChipICND2263ExtendProperty();

        /// <summary>
        /// 虚拟红色属性
        /// </summary>
        public ChipICND2263ExtendProperty VRedProperty = new ChipICND2263ExtendProperty();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICND2263RGBVExtendProperty()
        {
            this.ChipType = new ChipType(ChipTypeDefine.ICND2263);
            // The gain table must exist before GetDefaultGain, GetStepCurrentGain or GetGainRange
            // is called, so it is built here rather than on first use.
            _currentGainStepInfo = this.CreateDefineCurrentGainStepInfo();
            
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Only the same concrete type is accepted; any other object returns false without
            // changing anything.
            if (obj is ChipICND2263RGBVExtendProperty == false)
            {
                return false;
            }

            ChipICND2263RGBVExtendProperty scanProperty = (ChipICND2263RGBVExtendProperty)obj;

            // The two register-backed properties are written through their setters before the four
            // color sets are copied.
            scanProperty.IsAdvancedMode = this.IsAdvancedMode;
            scanProperty.ScanType = this.ScanType;
            // && stops at the first color whose CopyTo fails, so later colors are left uncopied
            // and the result is false. Gain mapping scale and the gain table are not copied; the
            // target keeps its own.
            if (this.RedProperty.CopyTo(scanProperty.RedProperty)
                && this.GreenProperty.CopyTo(scanProperty.GreenProperty)
                && this.BlueProperty.CopyTo(scanProperty.BlueProperty)
                && this.VRedProperty.CopyTo(scanProperty.VRedProperty))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The fresh instance already has its own gain table from the constructor, and CopyTo
            // then fills in the registers.
            ChipICND2263RGBVExtendProperty scanProperty = new ChipICND2263RGBVExtendProperty();

            if (this.CopyTo(scanProperty) == true)
            {
                return scanProperty;
            }
            // Null is returned only when CopyTo reports failure.
            return null;
        }

        /// <summary>
        /// 数据转换成数组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // A null buffer or one of 130 bytes or fewer is rejected, and then neither
            // scanProperty nor data is changed.
            if ((data != null) && (data.Length > 130))
            {
                // 最大灰度值
                 scanProperty.MaxGammaValue = (int)Math.Pow(2, scanProperty.GrayDepth);
                 data[93] = (byte)scanProperty.MaxGammaValue;
                 data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
                return true;
            }

            return false;
        }
        /// <summary>
        /// 数据转换成参数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only the buffer length is checked against the parameter table size; no values are
            // read into scanProperty.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            return true;
        }

        #region 特殊寄存器组

        /// <summary>
        /// 需要发送的特殊寄存器数据长度
        /// </summary>
        public int SpecialDataLen
        {
            // 16 registers × 2 bytes × 4 colors = 128 bytes, which is the length
            // GetSpecialGroupBytes produces and FromSpecialGroupBytes requires.
            get { return REG_LENGTH * 2 * 4; }
        }

        /// <summary>
        /// 需要发送的特殊寄存器地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // High 16 bits 6912 and low 16 bits 0. This is the same address the send and read
            // commands give as HightAddress 6912, LowAddress 0.
            get { return 6912 * 0x10000 + 0000; }
        }

        /// <summary>
        /// 获取特殊寄存器组数据包，不包含长度首位
        /// </summary> 
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Each register index takes an 8-byte block ordered red, green, blue, virtual red.
            // Each value is little-endian, low byte first. A red value of 2111 (0x083F) becomes
            // 0x3F then 0x08 at offsets i*8 and i*8+1.
            byte[] paramBytes = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                paramBytes[i * 8 + 0] = (byte)RedProperty.RegisterArray[i];
                paramBytes[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                paramBytes[i * 8 + 2] = (byte)GreenProperty.RegisterArray[i];
                paramBytes[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                paramBytes[i * 8 + 4] = (byte)BlueProperty.RegisterArray[i];
                paramBytes[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                paramBytes[i * 8 + 6] = (byte)VRedProperty.RegisterArray[i];
                paramBytes[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }
            return paramBytes;
        }

        //新增修改寄存器组 20150504
        public byte[] GetMySpecialGroupBytes(int key)
        {
            // Packs the same 8-byte block as one iteration of GetSpecialGroupBytes, but for the
            // single register index key. key must be a valid index into every color's
            // RegisterArray.
            byte[] paramBytes = new byte[8];
            paramBytes[0] = (byte)RedProperty.RegisterArray[key];
            paramBytes[1] = (byte)(RedProperty.RegisterArray[key] >> 8);
            paramBytes[2] = (byte)GreenProperty.RegisterArray[key];
            paramBytes[3] = (byte)(GreenProperty.RegisterArray[key] >> 8);
            paramBytes[4] = (byte)BlueProperty.RegisterArray[key];
            paramBytes[5] = (byte)(BlueProperty.RegisterArray[key] >> 8);
            paramBytes[6] = (byte)VRedProperty.RegisterArray[key];
            paramBytes[7] = (byte)(VRedProperty.RegisterArray[key] >> 8);
            return paramBytes;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // At least 128 bytes are required; bytes past that are ignored. On a short or null
            // buffer no register is changed.
            if ((data == null) || (data.Length < (REG_LENGTH * 8)))
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Rebuilds each ushort from its low byte plus its high byte shifted left 8, which
                // reverses the packing in GetSpecialGroupBytes.
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 0] | data[i * 8 + 1] << 8);
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }

            return true;
        }
        #endregion

        /// <summary>
        /// 设置芯片特殊寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // The defaults cover red, green and blue only. The virtual red registers, which hold
            // the mode flags and DefaultRegisterType, are left as they were.
            RedProperty.RegisterArray[0] = 2111;
            RedProperty.RegisterArray[1] = 6187;
            RedProperty.RegisterArray[2] = 8767;
            RedProperty.RegisterArray[3] = 12882;
            RedProperty.RegisterArray[4] = 16384;
            RedProperty.RegisterArray[5] = 24000;
            RedProperty.RegisterArray[6] = 24604;
            RedProperty.RegisterArray[7] = 28711;
            RedProperty.RegisterArray[8] = 32768;
            RedProperty.RegisterArray[9] = 39044;
            RedProperty.RegisterArray[10] = 40960;
            RedProperty.RegisterArray[11] = 45058;
            RedProperty.RegisterArray[12] = 49152;
            RedProperty.RegisterArray[13] = 53248;
            RedProperty.RegisterArray[14] = 57344;
            RedProperty.RegisterArray[15] = 61440;

            GreenProperty.RegisterArray[0] = 2111;
            GreenProperty.RegisterArray[1] = 6187;
            GreenProperty.RegisterArray[2] = 8767;
            GreenProperty.RegisterArray[3] = 12882;
            GreenProperty.RegisterArray[4] = 16384;
            GreenProperty.RegisterArray[5] = 24000;
            GreenProperty.RegisterArray[6] = 25248;
            GreenProperty.RegisterArray[7] = 28716;
            GreenProperty.RegisterArray[8] = 33024;
            GreenProperty.RegisterArray[9] = 39044;
            GreenProperty.RegisterArray[10] = 40960;
            GreenProperty.RegisterArray[11] = 45059;
            GreenProperty.RegisterArray[12] = 49152;
            GreenProperty.RegisterArray[13] = 53248;
            GreenProperty.RegisterArray[14] = 57344;
            GreenProperty.RegisterArray[15] = 61440;

            BlueProperty.RegisterArray[0] = 2111;
            BlueProperty.RegisterArray[1] = 6187;
            BlueProperty.RegisterArray[2] = 8767;
            BlueProperty.RegisterArray[3] = 12882;
            BlueProperty.RegisterArray[4] = 16384;
            BlueProperty.RegisterArray[5] = 24000;
            BlueProperty.RegisterArray[6] = 25508;
            BlueProperty.RegisterArray[7] = 28716;
            BlueProperty.RegisterArray[8] = 33024;
            BlueProperty.RegisterArray[9] = 39044;
            BlueProperty.RegisterArray[10] = 40960;
            BlueProperty.RegisterArray[11] = 45059;
            BlueProperty.RegisterArray[12] = 49152;
            BlueProperty.RegisterArray[13] = 53248;
            BlueProperty.RegisterArray[14] = 57344;
            BlueProperty.RegisterArray[15] = 61440;

            

        }
        /// <summary>
        /// Fills the first alternate register set (RegisterArray1) for red, green and blue. Virtual
        /// red is not set here, and GetSpecialGroupBytes1 is the matching packer.
        /// </summary>
        public void SetDefult1ChipRegisterDefaultValue()
        {
            RedProperty.RegisterArray1[0] = 2111;
            RedProperty.RegisterArray1[1] = 6187;
            RedProperty.RegisterArray1[2] = 8767;
            RedProperty.RegisterArray1[3] = 12882;
            RedProperty.RegisterArray1[4] = 16384;
            RedProperty.RegisterArray1[5] = 24000;
            RedProperty.RegisterArray1[6] = 24988;
            RedProperty.RegisterArray1[7] = 28708;
            RedProperty.RegisterArray1[8] = 33024;
            RedProperty.RegisterArray1[9] = 39044;
            RedProperty.RegisterArray1[10] = 40960;
            RedProperty.RegisterArray1[11] = 45058;
            RedProperty.RegisterArray1[12] = 49152;
            RedProperty.RegisterArray1[13] = 53248;
            RedProperty.RegisterArray1[14] = 57344;
            RedProperty.RegisterArray1[15] = 61440;

            GreenProperty.RegisterArray1[0] = 2111;
            GreenProperty.RegisterArray1[1] = 6187;
            GreenProperty.RegisterArray1[2] = 8767;
            GreenProperty.RegisterArray1[3] = 12882;
            GreenProperty.RegisterArray1[4] = 16384;
            GreenProperty.RegisterArray1[5] = 24000;
            GreenProperty.RegisterArray1[6] = 25632;
            GreenProperty.RegisterArray1[7] = 28716;
            GreenProperty.RegisterArray1[8] = 33024;
            GreenProperty.RegisterArray1[9] = 39044;
            GreenProperty.RegisterArray1[10] = 40960;
            GreenProperty.RegisterArray1[11] = 45060;
            GreenProperty.RegisterArray1[12] = 49152;
            GreenProperty.RegisterArray1[13] = 53248;
            GreenProperty.RegisterArray1[14] = 57344;
            GreenProperty.RegisterArray1[15] = 61440;

            BlueProperty.RegisterArray1[0] = 2111;
            BlueProperty.RegisterArray1[1] = 6187;
            BlueProperty.RegisterArray1[2] = 8767;
            BlueProperty.RegisterArray1[3] = 12882;
            BlueProperty.RegisterArray1[4] = 16384;
            BlueProperty.RegisterArray1[5] = 24000;
            BlueProperty.RegisterArray1[6] = 25892;
            BlueProperty.RegisterArray1[7] = 28716;
            BlueProperty.RegisterArray1[8] = 33024;
            BlueProperty.RegisterArray1[9] = 39044;
            BlueProperty.RegisterArray1[10] = 40960;
            BlueProperty.RegisterArray1[11] = 45059;
            BlueProperty.RegisterArray1[12] = 49152;
            BlueProperty.RegisterArray1[13] = 53248;
            BlueProperty.RegisterArray1[14] = 57344;
            BlueProperty.RegisterArray1[15] = 61440;



        }
        /// <summary>
        /// Fills the second alternate register set (RegisterArray2) the same way, to be packed by
        /// GetSpecialGroupBytes2.
        /// </summary>
        public void SetDefult2ChipRegisterDefaultValue()
        {
            RedProperty.RegisterArray2[0] = 2111;
            RedProperty.RegisterArray2[1] = 6187;
            RedProperty.RegisterArray2[2] = 8767;
            RedProperty.RegisterArray2[3] = 12883;
            RedProperty.RegisterArray2[4] = 16384;
            RedProperty.RegisterArray2[5] = 24000;
            RedProperty.RegisterArray2[6] = 24992;
            RedProperty.RegisterArray2[7] = 28707;
            RedProperty.RegisterArray2[8] = 33024;
            RedProperty.RegisterArray2[9] = 39812;
            RedProperty.RegisterArray2[10] = 40960;
            RedProperty.RegisterArray2[11] = 45060;
            RedProperty.RegisterArray2[12] = 49152;
            RedProperty.RegisterArray2[13] = 53248;
            RedProperty.RegisterArray2[14] = 57344;
            RedProperty.RegisterArray2[15] = 61440;

            GreenProperty.RegisterArray2[0] = 2111;
            GreenProperty.RegisterArray2[1] = 6187;
            GreenProperty.RegisterArray2[2] = 8767;
            GreenProperty.RegisterArray2[3] = 12883;
            GreenProperty.RegisterArray2[4] = 16384;
            GreenProperty.RegisterArray2[5] = 24000;
            GreenProperty.RegisterArray2[6] = 25644;
            GreenProperty.RegisterArray2[7] = 28716;
            GreenProperty.RegisterArray2[8] = 33024;
            GreenProperty.RegisterArray2[9] = 39044;
            GreenProperty.RegisterArray2[10] = 40960;
            GreenProperty.RegisterArray2[11] = 45057;
            GreenProperty.RegisterArray2[12] = 49152;
            GreenProperty.RegisterArray2[13] = 53248;
            GreenProperty.RegisterArray2[14] = 57344;
            GreenProperty.RegisterArray2[15] = 61440;

            BlueProperty.RegisterArray2[0] = 2111;
            BlueProperty.RegisterArray2[1] = 6187;
            BlueProperty.RegisterArray2[2] = 8767;
            BlueProperty.RegisterArray2[3] = 12883;
            BlueProperty.RegisterArray2[4] = 16384;
            BlueProperty.RegisterArray2[5] = 24000;
            BlueProperty.RegisterArray2[6] = 25784;
            BlueProperty.RegisterArray2[7] = 28716;
            BlueProperty.RegisterArray2[8] = 33024;
            BlueProperty.RegisterArray2[9] = 39044;
            BlueProperty.RegisterArray2[10] = 40960;
            BlueProperty.RegisterArray2[11] = 45058;
            BlueProperty.RegisterArray2[12] = 49152;
            BlueProperty.RegisterArray2[13] = 53248;
            BlueProperty.RegisterArray2[14] = 57344;
            BlueProperty.RegisterArray2[15] = 61440;

            

        }
        public byte[] GetSpecialGroupBytes1()
        {
            // Same 8-byte-per-register little-endian layout as GetSpecialGroupBytes, taken from
            // RegisterArray1.
            byte[] paramBytes = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                paramBytes[i * 8 + 0] = (byte)RedProperty.RegisterArray1[i];
                paramBytes[i * 8 + 1] = (byte)(RedProperty.RegisterArray1[i] >> 8);
                paramBytes[i * 8 + 2] = (byte)GreenProperty.RegisterArray1[i];
                paramBytes[i * 8 + 3] = (byte)(GreenProperty.RegisterArray1[i] >> 8);
                paramBytes[i * 8 + 4] = (byte)BlueProperty.RegisterArray1[i];
                paramBytes[i * 8 + 5] = (byte)(BlueProperty.RegisterArray1[i] >> 8);
                paramBytes[i * 8 + 6] = (byte)VRedProperty.RegisterArray1[i];
                paramBytes[i * 8 + 7] = (byte)(VRedProperty.RegisterArray1[i] >> 8);
            }
            return paramBytes;
        }
        public byte[] GetSpecialGroupBytes2()
        {
            // Same layout again, taken from RegisterArray2.
            byte[] paramBytes = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                paramBytes[i * 8 + 0] = (byte)RedProperty.RegisterArray2[i];
                paramBytes[i * 8 + 1] = (byte)(RedProperty.RegisterArray2[i] >> 8);
                paramBytes[i * 8 + 2] = (byte)GreenProperty.RegisterArray2[i];
                paramBytes[i * 8 + 3] = (byte)(GreenProperty.RegisterArray2[i] >> 8);
                paramBytes[i * 8 + 4] = (byte)BlueProperty.RegisterArray2[i];
                paramBytes[i * 8 + 5] = (byte)(BlueProperty.RegisterArray2[i] >> 8);
                paramBytes[i * 8 + 6] = (byte)VRedProperty.RegisterArray2[i];
                paramBytes[i * 8 + 7] = (byte)(VRedProperty.RegisterArray2[i] >> 8);
            }
            return paramBytes;
        }

        /// <summary>
        /// 低灰一致性
        /// </summary>
        public bool LowAshUniformity
        {
            // Reads only red register 3; the setter writes the same one-bit field in red, green
            // and blue.
            get { return RedProperty.RegisterArray[3].GetBitsValue(0, 0) > 0 ? true : false; }
            set
            {
                RedProperty.RegisterArray[3] = RedProperty.RegisterArray[3].SetBitsValue(0, 0, value ? 1 : 0);
                GreenProperty.RegisterArray[3] = GreenProperty.RegisterArray[3].SetBitsValue(0, 0, value ? 1 : 0);
                BlueProperty.RegisterArray[3] = BlueProperty.RegisterArray[3].SetBitsValue(0, 0, value ? 1 : 0);
            }
        }

        /// <summary>
        /// 刷新激励VS
        /// </summary>
        public byte RefreshVS
        {
            get
            {
                byte refresh = (byte)RedProperty.RegisterArray[3].GetBitsValue(3, 2);

                // The field can hold values above 1, but anything above 1 is reported as 0. The
                // setter applies the same rule, so only 0 and 1 are ever written.
                if (refresh > 1)
                {
                    refresh = 0;
                }
                return refresh;
            }
            set
            {
                if (value > 1)
                {
                    value = 0;
                }

                RedProperty.RegisterArray[3] = RedProperty.RegisterArray[3].SetBitsValue(3, 2, value);
                GreenProperty.RegisterArray[3] = GreenProperty.RegisterArray[3].SetBitsValue(3, 2, value);
                BlueProperty.RegisterArray[3] = BlueProperty.RegisterArray[3].SetBitsValue(3, 2, value);

                // Writing RefreshVS also rewrites field (7, 0) of register 1 as (value + 1) * 32 +
                // 11. That gives 43 for 0 and 75 for 1, so the two registers always change
                // together.
                RedProperty.RegisterArray[1] = RedProperty.RegisterArray[1].SetBitsValue(7, 0, (byte)((value + 1) * 32 + 11));
                GreenProperty.RegisterArray[1] = GreenProperty.RegisterArray[1].SetBitsValue(7, 0, (byte)((value + 1) * 32 + 11));
                BlueProperty.RegisterArray[1] = BlueProperty.RegisterArray[1].SetBitsValue(7, 0, (byte)((value + 1) * 32 + 11));

            } 
        }

        /// <summary>
        /// LED刷新率次幂
        /// </summary>
        public byte LEDRefreshRate
        {
            // One-bit field (1, 1) of register 3, read from red. The setter writes the value to
            // all three colors without range checking.
            get { return (byte)RedProperty.RegisterArray[3].GetBitsValue(1, 1); }
            set
            {
                RedProperty.RegisterArray[3] = RedProperty.RegisterArray[3].SetBitsValue(1, 1, value);
                GreenProperty.RegisterArray[3] = GreenProperty.RegisterArray[3].SetBitsValue(1, 1, value);
                BlueProperty.RegisterArray[3] = BlueProperty.RegisterArray[3].SetBitsValue(1, 1, value);
            }
        }

        #region ICurrentGain成员


        #region 增益接口
        /// <summary>
        /// 红色增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get { return this.RedProperty.Gain; }
            // The int is cast to byte, so values outside 0..255 wrap: 300 is stored as 44. The
            // other three gain setters behave the same way.
            set { this.RedProperty.Gain = (byte)value; }
        }

        /// <summary>
        /// 绿色增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get { return this.GreenProperty.Gain; }
            set { this.GreenProperty.Gain = (byte)value; }
        }

        /// <summary>
        /// 蓝色增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get { return this.BlueProperty.Gain; }
            set { this.BlueProperty.Gain = (byte)value; }
        }

        /// <summary>
        /// 虚拟红色增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get { return this.VRedProperty.Gain; }
            set { this.VRedProperty.Gain = (byte)value; }
        }
        #endregion

       [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Always true, which tells callers to read the registers before sending gain.
            get { return true; }
        }

        /// <summary>
        /// Plain stored value, 0 until set. Nothing in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;
        /// <summary>
        /// 设置参数界面显示直线图中亮度系数与增益的映射关系
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }


        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 返回当前芯片的定电流增益信息
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter and setter share the stored field that the methods below use.
            get { return _currentGainStepInfo; }
            // Setting this to null makes GetGainRange return zero for both bounds, while
            // GetDefaultGain and GetStepCurrentGain will throw because they index the table
            // directly.
            set { _currentGainStepInfo = value; }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo CurrentGainStepInfotemp = new CurrentGainStepInfo();
            // The loop runs over a 256-entry range but keeps only two 64-entry windows, so the
            // table ends with keys 0..127.
            CurrentGainStepInfotemp.TotalStep = 256;

            for (int i = 0; i < CurrentGainStepInfotemp.TotalStep; i++)
            {
                // For i from 64 to 127, key and register value are i - 64 (0..63), and gain runs
                // from 0.5 upward in steps of 1/128. For example, i = 96 gives key 32 and gain
                // 0.75.
                if (i >= 64 && i < 128)
                {
                    RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                    registorGainMapping.CurrentGain = ((50f + (((float)(i - 64f)) / 64f * 50f)) / 100);
                    registorGainMapping.RegistorValue = i - 64;
                    CurrentGainStepInfotemp.GainStepMapping.Add(i - 64, registorGainMapping);
                }
                
                // For i from 192 to 255, key and register value are i - 128 (64..127), and gain
                // runs from 1.0 upward in steps of 1/64. For example, i = 224 gives key 96 and
                // gain 1.5, and the last key, 127, gives 1.984375.
                if(i >= 192 && i < 256)
                {
                    RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                    registorGainMapping.CurrentGain = ((100f + (((float)(i - 192f)) / 64f * 100f)) / 100);
                    registorGainMapping.RegistorValue = i - 128;
                    CurrentGainStepInfotemp.GainStepMapping.Add(i - 128, registorGainMapping);
                }

            }
            // TotalStep is reset to the number of keys actually added, so TotalStep - 1 = 127 is
            // the highest valid key.
            CurrentGainStepInfotemp.TotalStep = 128;
            return CurrentGainStepInfotemp;
        }

        /// <summary>
        /// 获取当前增益
        /// </summary>
        /// <param name="resitanceValue">当前验证系数</param>
        /// <param name="currentGain">当前倍数值</param>
        /// <returns>当前电流值(单位：毫安)</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float curValue = 0;
            //0.6 * k * 24 * 1000 / R
            curValue = (0.6f * currentGain * 24f * 1000f) / resitanceValue;
            return

                curValue;
        }

        /// <summary>
        /// 获取对应电流的增益
        /// </summary>
        /// <param name="resitanceValue">当前验证系数</param>
        /// <param name="current">当前电流值(单位：毫安)</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0;

            //current * R / 400 / 15 / 2.4
            //current * R / 14400
            gain = (current * resitanceValue) / 14400.001f;

            return gain;
        }

        /// <summary>
        /// 取得默认增益
        /// </summary>
        /// <param name="defalutStep">默认选择的步长</param>
        /// <param name="registorValue">增益对应的寄存器值</param>
        /// <param name="currentGain">倍数值</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            //默认选择步长
            defalutStep = 64;

            //根据步长取寄存器值和倍数值
            RegistorGainMapping registorGainMapping = this._currentGainStepInfo.GainStepMapping[defalutStep];

            //取得寄存器值
            registorValue = registorGainMapping.RegistorValue;

            //取倍数
            currentGain = registorGainMapping.CurrentGain;
        }

        /// <summary>
        /// 取得实际增益以及增益的步长
        /// </summary>
        /// <param name="registorValue">寄存器设置值</param>
        /// <param name="step">增益步长</param>
        /// <param name="currentGain">增益值（倍数）</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // There is an upper clamp only, at 127. A negative registorValue is looked up
            // unchanged.
            step = registorValue;

            //如果大于增益定义个数，步长直接定义为增益定义个数
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            //根据步长取倍数值
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;

            //根据寄存器设置值反向取得步长数值
            foreach (KeyValuePair<int, RegistorGainMapping> gaepMapping in this._currentGainStepInfo.GainStepMapping)
            {
                //取得对应的寄存器设置值
                if (gaepMapping.Value.RegistorValue == registorValue)
                {
                    //取得具体倍数以及步长
                    step = gaepMapping.Key;
                    currentGain = gaepMapping.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// 获取最大且和最小的增益
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            //初始化
            maxGain = 0;
            minGain = 0;

            // With no table, both outputs stay 0.
            if (this._currentGainStepInfo != null)
            {
                int totalStep = this._currentGainStepInfo.TotalStep;

                //取得最小的增益定义数
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;

                //取得最大的增益定义数
                maxGain = this._currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }
        #endregion


        #region 特殊设置项-增益

        /// <summary>
        /// 取得发送定电流指令的命令数据
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>();
            RegisterCmdInfo gainCmdInfo = new RegisterCmdInfo();
            // There is one command: the full 128-byte group from GetSpecialGroupBytes, so all four
            // colors' registers are sent together, not just the gain bits.
            gainCmdInfo.RegisterType = RegisterGroupType.CurrentGainGroup;
            gainCmdInfo.RegisterData = this.GetSpecialGroupBytes();
            // The address is the same as SpecialRegisterAddr, written here as its high and low
            // halves.
            gainCmdInfo.Address = new ChipCommonData.RegisterAddress() { HightAddress = 6912, LowAddress = 0 };

            cmds.Add(gainCmdInfo);
            return cmds;
        }

        /// <summary>
        /// 获取当前增益的命令
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> readCmds = new List<ScanParamRegisterReadCmd>();

            // The read length is SpecialDataLen (128 bytes) at the same 6912/0 address, so the
            // reply can be passed to FromSpecialGroupBytes.
            readCmds.Add(new ScanParamRegisterReadCmd()
            {
                ReadParamDataLength = this.SpecialDataLen,
                Address = new SyveTra.GigabitSystem.Common.RegisterAddress() { HightAddress = 6912, LowAddress = 0 }
            });

            // The read command list is built and returned to the caller.
            return readCmds;
        }

        #endregion




    }
}
