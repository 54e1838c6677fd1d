/*
 * Keeps an in-memory image of 300 chip registers and exposes named settings as views onto bit
 * fields of those registers. Every register-backed property reads and writes RegisterArray
 * directly, so there is no separate backing store to keep in sync. The registers travel as 6 bytes
 * each, least significant first, through GetSpecialGroupBytes and FromSpecialGroupBytes, and only
 * bits 0 to 47 of each ulong are carried. ToArray and FromArray move a smaller set of values, some
 * derived from the registers and the scan board's module size, into fixed offsets of a scan
 * parameter table. CopyTo and Clone give the copy its own register array, so editing a clone does
 * not change the source.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// XM10486GRGBVExtendProperty的属性定义
    /// </summary>
    [NeedReflect]
    public class ChipXM10486GRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor
    {
        #region 特殊组的定义
        /// <summary>
        /// 特殊组的寄存器数量
        /// </summary>
        public static readonly int REG_GROUPNUM = 300;

        /// <summary>
        /// 特殊组的寄存器数据。每个寄存器固定64bit，使用时补齐到64bit。
        /// </summary>
        public ulong[] RegisterArray = new ulong[REG_GROUPNUM];
        #endregion

        /// <summary>
        /// 记录用户是否选取过高级模式
        /// </summary>
        private bool _isAdvancedMode = true;

        /// <summary>
        /// Only the chip type is set here; all 300 registers start at zero until
        /// FromSpecialGroupBytes, CopyTo or the property setters fill them.
        /// </summary>
        public ChipXM10486GRGBVExtendProperty()
            : base()
        {
            ChipType = ChipType.CHIP_XM10486G;
        }

        /// <summary>
        /// 通过此标志，判断菜单栏是否需要刷新。
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Fixed to true for this chip; no instance state is consulted.
                return true;
            }
        }

        #region 新增属性：帧率刷新率与灰阶！运行时算出来的，必须存储到文件中

        /// <summary>
        /// 显示帧率
        /// 计算方式：（刷新率/子场数）HZ
        /// </summary>
        public float FrameRate { get; set; }
        #endregion

        #region 特殊组销毁寄存器

        /// <summary>
        /// Size in bytes of the serialized register group: 300 registers times 6 bytes gives 1800,
        /// the same length GetSpecialGroupBytes produces and FromSpecialGroupBytes requires.
        /// </summary>
        public int SpecialDataLen
        {
            /*大小变化：REG_GROUPNUM * 6*/
            get { return REG_GROUPNUM * 6; }
        }

        public UInt32 SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }

        #endregion

        #region ------------------需要恢复默认值的寄存器-------------------

        /// <summary>
        /// Most settings below share one encoding: an 8-bit field at bits 39 to 32, which is byte 4
        /// of a register's 6-byte wire form, storing the value minus one. A displayed 1 is stored
        /// as 0 and a displayed 16 as 15, and the getter adds the one back. The setter passes the
        /// current register value in, so the other bits of register 37 are not rebuilt from
        /// scratch.
        /// </summary>
        [XmlIgnore]
        public byte RShadowEliminationLevel
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[37], 39, 32) + 1);
            }
            set
            {
                RegisterArray[37] = UlongOperation.SetBitsValue(RegisterArray[37], 39, 32, (ulong)(value - 1));
            }
        }

        [XmlIgnore]
        public byte GShadowEliminationLevel
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[38], 39, 32) + 1);
            }
            set
            {
                RegisterArray[38] = UlongOperation.SetBitsValue(RegisterArray[38], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public byte BShadowEliminationLevel
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[39], 39, 32) + 1);
            }
            set
            {
                RegisterArray[39] = UlongOperation.SetBitsValue(RegisterArray[39], 39, 32, (ulong)(value - 1));
            }
        }

        /// <summary>
        /// Fine tuning keeps the byte type over the minus-one field; the coarse tuning properties
        /// below use ushort over the same kind of 8-bit slot.
        /// </summary>
        [XmlIgnore]
        public byte RLowGrayClorCompsentionFineTuning
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[40], 39, 32) + 1);
            }
            set
            {
                RegisterArray[40] = UlongOperation.SetBitsValue(RegisterArray[40], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public byte GLowGrayClorCompsentionFineTuning
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[41], 39, 32) + 1);
            }
            set
            {
                RegisterArray[41] = UlongOperation.SetBitsValue(RegisterArray[41], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public byte BLowGrayClorCompsentionFineTuning
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[42], 39, 32) + 1);
            }
            set
            {
                RegisterArray[42] = UlongOperation.SetBitsValue(RegisterArray[42], 39, 32, (ulong)(value - 1));
            }
        }
        /// <summary>
        /// The ushort type is wider than the stored field, which is still the 8 bits at 39 to 32
        /// with the minus-one offset.
        /// </summary>
        [XmlIgnore]
        public ushort RLowGrayClorCompsentionCoarseTuning
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[43], 39, 32) + 1);
            }
            set
            {
                RegisterArray[43] = UlongOperation.SetBitsValue(RegisterArray[43], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public ushort GLowGrayClorCompsentionCoarseTuning
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[44], 39, 32) + 1);
            }
            set
            {
                RegisterArray[44] = UlongOperation.SetBitsValue(RegisterArray[44], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public ushort BLowGrayClorCompsentionCoarseTuning
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[45], 39, 32) + 1);
            }
            set
            {
                RegisterArray[45] = UlongOperation.SetBitsValue(RegisterArray[45], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public ushort RGradualTransitionOptimization
        {
            get
            {
                // The getter casts to ushort, so a raw 255 (256 after +1) reads back as 256.
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[46], 39, 32) + 1);
            }
            set
            {
                RegisterArray[46] = UlongOperation.SetBitsValue(RegisterArray[46], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public ushort GGradualTransitionOptimization
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[47], 39, 32) + 1);
            }
            set
            {
                RegisterArray[47] = UlongOperation.SetBitsValue(RegisterArray[47], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public ushort BGradualTransitionOptimization
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[48], 39, 32) + 1);
            }
            set
            {
                RegisterArray[48] = UlongOperation.SetBitsValue(RegisterArray[48], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public byte RLowAshUniformity
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[49], 39, 32) + 1);
            }
            set
            {
                RegisterArray[49] = UlongOperation.SetBitsValue(RegisterArray[49], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public byte GLowAshUniformity
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[50], 39, 32) + 1);
            }
            set
            {
                RegisterArray[50] = UlongOperation.SetBitsValue(RegisterArray[50], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public byte BLowAshUniformity
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[51], 39, 32) + 1);
            }
            set
            {
                RegisterArray[51] = UlongOperation.SetBitsValue(RegisterArray[51], 39, 32, (ulong)(value - 1));
            }
        }

        /// <summary>
        /// Unlike its neighbours this property carries no XmlIgnore, so XmlSerializer writes it out
        /// as well as RegisterArray, which already holds the same bits.
        /// </summary>
        public byte RRemovePointDectLevel
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[52], 39, 32) + 1);
            }
            set
            {
                RegisterArray[52] = UlongOperation.SetBitsValue(RegisterArray[52], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public byte GRemovePointDectLevel
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[53], 39, 32) + 1);
            }
            set
            {
                RegisterArray[53] = UlongOperation.SetBitsValue(RegisterArray[53], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public byte BRemovePointDectLevel
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[54], 39, 32) + 1);
            }
            set
            {
                RegisterArray[54] = UlongOperation.SetBitsValue(RegisterArray[54], 39, 32, (ulong)(value - 1));
            }
        }

        /// <summary>
        /// Spans two registers: the value minus one is split into a high byte in register 57 and a
        /// low byte in register 58, each at bits 39 to 32. For example 300 becomes 299 = 0x12B,
        /// stored as 0x01 and 0x2B, and the getter rebuilds 1 * 256 + 43 + 1 = 300.
        /// </summary>
        public ushort RTheFirstDarkCompensation
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[57], 39, 32) * 256
                                + UlongOperation.GetBitsValue(RegisterArray[58], 39, 32) + 1);
            }
            set
            {
                RegisterArray[57] = UlongOperation.SetBitsValue(RegisterArray[57], 39, 32, (ulong)((value - 1) >> 8));//高字节
                RegisterArray[58] = UlongOperation.SetBitsValue(RegisterArray[58], 39, 32, (ulong)(value - 1) & 0xFF);//低字节
            }
        }
        /// <summary>
        /// Same two-register split as the red channel, with register 59 holding the high byte and
        /// register 60 the low byte.
        /// </summary>
        public ushort GTheFirstDarkCompensation
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[59], 39, 32) * 256
                                + UlongOperation.GetBitsValue(RegisterArray[60], 39, 32) + 1);
            }
            set
            {
                RegisterArray[59] = UlongOperation.SetBitsValue(RegisterArray[59], 39, 32, (ulong)((value - 1) >> 8));//高字节
                RegisterArray[60] = UlongOperation.SetBitsValue(RegisterArray[60], 39, 32, (ulong)(value - 1) & 0xFF);//低字节
            }
        }
        /// <summary>
        /// Same two-register split, with register 61 holding the high byte and register 62 the low
        /// byte.
        /// </summary>
        public ushort BTheFirstDarkCompensation
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[61], 39, 32) * 256
                                + UlongOperation.GetBitsValue(RegisterArray[62], 39, 32) + 1);
            }
            set
            {
                RegisterArray[61] = UlongOperation.SetBitsValue(RegisterArray[61], 39, 32, (ulong)((value - 1) >> 8));//高字节
                RegisterArray[62] = UlongOperation.SetBitsValue(RegisterArray[62], 39, 32, (ulong)(value - 1) & 0xFF);//低字节
            }
        }

        /// <summary>
        /// 二级低灰调整采用510提示，倒数255个灰位提示灰位
        /// 提升灰阶位宽保证二级低灰上疏下密，必须开启
        /// Default: Enable
        /// </summary>
        [XmlIgnore]
        public bool IsSavingEnergying
        {
            get
            {
                // Reads true only for the exact byte 0xF7; 0xF0 or any other byte loaded by
                // FromSpecialGroupBytes reads as false. The setter writes only 0xF7 or 0xF0.
                return UlongOperation.GetBitsValue(RegisterArray[55], 39, 32) == 0xF7;
            }
            set
            {
                RegisterArray[55] = UlongOperation.SetBitsValue(RegisterArray[55], 39, 32, (ulong)(value ? 0xF7 : 0xF0));
            }
        }
        /// <summary>
        /// Uses the 4-bit field at bits 39 to 36 rather than the full byte, so bits 35 to 32 of
        /// register 56 are not touched by this property; only a field value of exactly 1 reads as
        /// enabled.
        /// </summary>
        [XmlIgnore]
        public bool LowGrayCorrectionEn
        {
            get
            {
                return UlongOperation.GetBitsValue(RegisterArray[56], 39, 36) == 1;
            }
            set
            {
                RegisterArray[56] = UlongOperation.SetBitsValue(RegisterArray[56], 39, 36, (ulong)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 注意：客户端显示“开启”时对应寄存器：0x13
        /// 这样做保证了客户端界面显示与芯片使用默认工具烧录时菜单中此项的显示一致
        /// </summary>
        [XmlIgnore]
        public bool FailureEliminationEn
        {
            get
            {
                // Any byte other than 0x13 in bits 31 to 24 reads as disabled, and the setter
                // writes 0x00 for disabled.
                return UlongOperation.GetBitsValue(RegisterArray[30], 31, 24) == 0x13;
            }
            set
            {
                RegisterArray[30] = UlongOperation.SetBitsValue(RegisterArray[30], 31, 24, (ulong)(value ? 0x13 : 0x00));
            }
        }

        /// <summary>
        /// Subfield count with the minus-one offset in register 21; because it lives in the
        /// register array, Array.Copy in CopyTo carries it even apart from its explicit assignment
        /// there.
        /// </summary>
        [XmlIgnore]
        public byte SubField
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[21], 39, 32) + 1);
            }
            set
            {
                RegisterArray[21] = UlongOperation.SetBitsValue(RegisterArray[21], 39, 32, (ulong)(value - 1));
            }
        }

        #endregion
        #region ------------------无需恢复默认值的寄存器------------------
        /// <summary>
        /// Stored without the minus-one offset and split inside register 66 itself: high byte at
        /// bits 23 to 16, low byte at bits 39 to 32. For example 1920 = 0x0780 puts 0x07 in bits 23
        /// to 16 and 0x80 in bits 39 to 32, and the getter gives 7 * 256 + 128 = 1920.
        /// </summary>
        public ushort RefreshRate
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[66], 23, 16) * 256
                        + UlongOperation.GetBitsValue(RegisterArray[66], 39, 32));
            }
            set
            {
                RegisterArray[66] = UlongOperation.SetBitsValue(RegisterArray[66], 23, 16, (ulong)value >> 8); //高字节（存储第三段）  
                RegisterArray[66] = UlongOperation.SetBitsValue(RegisterArray[66], 39, 32, (ulong)value & 0xFF); //低字节（存储第一段）  
            }
        }

        /// <summary>
        /// Integer part of the GCLK frequency, packed like RefreshRate in register 63; ToArray
        /// combines it with GclkFreqDecimal to derive the clock ratio.
        /// </summary>
        public ushort GclkFreqInteger
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[63], 23, 16) * 256
                        + UlongOperation.GetBitsValue(RegisterArray[63], 39, 32));
            }
            set
            {
                RegisterArray[63] = UlongOperation.SetBitsValue(RegisterArray[63], 23, 16, (ulong)value >> 8); //高字节（存储第三段）  
                RegisterArray[63] = UlongOperation.SetBitsValue(RegisterArray[63], 39, 32, (ulong)value & 0xFF); //低字节（存储第一段）  
            }
        }

        /// <summary>
        /// Fractional part of the GCLK frequency held as a whole number in register 64; ToArray
        /// scales it by its own decimal digit count, so 5 means .5 and 25 means .25.
        /// </summary>
        public ushort GclkFreqDecimal
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[64], 23, 16) * 256
                        + UlongOperation.GetBitsValue(RegisterArray[64], 39, 32));
            }
            set
            {
                RegisterArray[64] = UlongOperation.SetBitsValue(RegisterArray[64], 23, 16, (ulong)value >> 8); //高字节（存储第三段）  
                RegisterArray[64] = UlongOperation.SetBitsValue(RegisterArray[64], 39, 32, (ulong)value & 0xFF); //低字节（存储第一段）  
            }
        }

        /// <summary>
        /// 计算方式：刷新率*总行数/频率
        /// 根据公式推算：GCLK_Num=（刷新率*总行数/频率）-1
        /// </summary>
        public ushort GclkNumber
        {
            // Same in-register split as RefreshRate, in register 67 and with no offset; ToArray
            // copies this value to table offsets 236 and 237, low byte first.
            get { return (ushort)((UlongOperation.GetBitsValue(RegisterArray[67], 23, 16) * 256) + UlongOperation.GetBitsValue(RegisterArray[67], 39, 32)); }
            set
            {
                RegisterArray[67] = UlongOperation.SetBitsValue(RegisterArray[67], 23, 16, (ulong)(value >> 8));//高字节
                RegisterArray[67] = UlongOperation.SetBitsValue(RegisterArray[67], 39, 32, (ulong)(value & 0xFF));//低字节
            }
        }
        /// <summary>
        /// A plain 8-bit field with no offset, so the stored byte equals the value and 0 to 255
        /// round-trip unchanged.
        /// </summary>
        [XmlIgnore]
        public byte SignalChipLoadCols
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[22], 39, 32));
            }
            set
            {
                RegisterArray[22] = UlongOperation.SetBitsValue(RegisterArray[22], 39, 32, value);
            }
        }

        [XmlIgnore]
        public byte SignalChipLoadRows
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[23], 39, 32));
            }
            set
            {
                RegisterArray[23] = UlongOperation.SetBitsValue(RegisterArray[23], 39, 32, value);
            }
        }

        /// <summary>
        /// Packed like RefreshRate in register 29 without offset; ToArray does not use it and
        /// derives its gray count from the module size instead.
        /// </summary>
        public ushort GrayValue
        {
            get
            {
                return (ushort)(UlongOperation.GetBitsValue(RegisterArray[29], 23, 16) * 256
                                + UlongOperation.GetBitsValue(RegisterArray[29], 39, 32));
            }
            set
            {
                RegisterArray[29] = UlongOperation.SetBitsValue(RegisterArray[29], 23, 16, (ulong)value >> 8);//高字节
                RegisterArray[29] = UlongOperation.SetBitsValue(RegisterArray[29], 39, 32, (ulong)value & 0xFF);//低字节
            }
        }

        /// <summary>
        /// Registers 31, 32 and 33 each hold two current fields: a 2-bit CurrentAdjust1 at bits 39
        /// to 38 (0 to 3) and a 6-bit CurrentAdjust2 at bits 37 to 32 (0 to 63). Both setters pass
        /// the existing register in, so writing one field must leave the other's bits as they were.
        /// </summary>
        [XmlIgnore]
        public byte RCurrentAdjust1
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[31], 39, 38));
            }
            set
            {
                RegisterArray[31] = UlongOperation.SetBitsValue(RegisterArray[31], 39, 38, value);
            }
        }
        [XmlIgnore]
        public byte GCurrentAdjust1
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[32], 39, 38));
            }
            set
            {
                RegisterArray[32] = UlongOperation.SetBitsValue(RegisterArray[32], 39, 38, value);
            }
        }
        [XmlIgnore]
        public byte BCurrentAdjust1
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[33], 39, 38));
            }
            set
            {
                RegisterArray[33] = UlongOperation.SetBitsValue(RegisterArray[33], 39, 38, value);
            }
        }
        /// <summary>
        /// Shares register 31 with RCurrentAdjust1; GetCurrentOutput shows how the adjust and gain
        /// values combine.
        /// </summary>
        [XmlIgnore]
        public byte RCurrentAdjust2
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[31], 37, 32));
            }
            set
            {
                RegisterArray[31] = UlongOperation.SetBitsValue(RegisterArray[31], 37, 32, value);
            }
        }
        [XmlIgnore]
        public byte GCurrentAdjust2
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[32], 37, 32));
            }
            set
            {
                RegisterArray[32] = UlongOperation.SetBitsValue(RegisterArray[32], 37, 32, value);
            }
        }
        [XmlIgnore]
        public byte BCurrentAdjust2
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[33], 37, 32));
            }
            set
            {
                RegisterArray[33] = UlongOperation.SetBitsValue(RegisterArray[33], 37, 32, value);
            }
        }
        /// <summary>
        /// Gain has its own register per colour and uses the minus-one offset, unlike the two
        /// adjust fields that share registers 31 to 33.
        /// </summary>
        [XmlIgnore]
        public byte RCurrentGain
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[34], 39, 32) + 1);
            }
            set
            {
                RegisterArray[34] = UlongOperation.SetBitsValue(RegisterArray[34], 39, 32, (ulong)(value - 1));
            }
        }

        [XmlIgnore]
        public byte GCurrentGain
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[35], 39, 32) + 1);
            }
            set
            {
                RegisterArray[35] = UlongOperation.SetBitsValue(RegisterArray[35], 39, 32, (ulong)(value - 1));
            }
        }
        [XmlIgnore]
        public byte BCurrentGain
        {
            get
            {
                return (byte)(UlongOperation.GetBitsValue(RegisterArray[36], 39, 32) + 1);
            }
            set
            {
                RegisterArray[36] = UlongOperation.SetBitsValue(RegisterArray[36], 39, 32, (ulong)(value - 1));
            }
        }
        #endregion
        /// <summary>
        /// 获取或设置是否进入高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set { _isAdvancedMode = value; }
        }
        /// <summary>
        /// 配置有效报文数量：芯片有效总报文数*芯片总数，寄存器配置部分使用
        /// </summary>
        public int ConfigRegisterNum { get; set; }

        /// <summary>
        /// 复制对象到入参obj上去
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // Any other type, including null, returns false and leaves obj untouched.
            if (!(obj is ChipXM10486GRGBVExtendProperty))
            {
                return false;
            }

            var chipProperty = (ChipXM10486GRGBVExtendProperty)obj;
            // The target gets a fresh array sized from the source, so the two objects never share
            // register storage.
            chipProperty.RegisterArray = new ulong[RegisterArray.Length];
            // SubField, SignalChipLoadCols and SignalChipLoadRows live in RegisterArray, so the
            // Array.Copy below also carries them; ConfigRegisterNum and IsAdvancedMode are not
            // register-backed and travel only through these assignments.
            chipProperty.SubField = SubField;
            chipProperty.SignalChipLoadCols = SignalChipLoadCols;
            chipProperty.SignalChipLoadRows = SignalChipLoadRows;
            chipProperty.ConfigRegisterNum = ConfigRegisterNum;
            chipProperty.IsAdvancedMode = IsAdvancedMode;
            // Copies every register, so each register-backed property of the target matches the
            // source afterwards.
            Array.Copy(RegisterArray, chipProperty.RegisterArray, RegisterArray.Length);

            return true;
        }

        public override object Clone()
        {
            var chipProperty = new ChipXM10486GRGBVExtendProperty();

            if (!CopyTo(chipProperty))
                return null;

            return chipProperty;
        }

        #region 链接行为
        public byte[] GetSpecialGroupBytes()
        {
            // Writes each register as 6 bytes, least significant first: register i fills bytes i*6
            // to i*6+5. For example 0x010203040506 becomes 06 05 04 03 02 01, and bits 48 to 63
            // are not written.
            byte[] dataArray = new byte[REG_GROUPNUM * 6];
            for (int i = 0; i < REG_GROUPNUM; i++)
            {
                dataArray[i * 6] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 7, 0);
                dataArray[i * 6 + 1] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 15, 8);
                dataArray[i * 6 + 2] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 23, 16);
                dataArray[i * 6 + 3] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 31, 24);
                dataArray[i * 6 + 4] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 39, 32);
                dataArray[i * 6 + 5] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 47, 40);

            }
            return dataArray;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null or short input returns false and leaves the registers unchanged; longer input
            // is accepted and bytes beyond 1800 are ignored.
            if (data == null || data.Length < (REG_GROUPNUM * 6))
            {
                return false;
            }

            for (int i = 0; i < REG_GROUPNUM; i++)
            {
                // Rebuilds each register in the same little-endian order GetSpecialGroupBytes
                // uses, so a round trip keeps bits 0 to 47 and sets bits 48 to 63 to zero. The
                // shifted bytes never overlap, so the additions act like a bitwise OR.
                RegisterArray[i] = (((ulong)data[i * 6 + 5]) << 40)
                                 + (((ulong)data[i * 6 + 4]) << 32)
                                 + (((ulong)data[i * 6 + 3]) << 24)
                                 + (((ulong)data[i * 6 + 2]) << 16)
                                 + (((ulong)data[i * 6 + 1]) << 8)
                                 + data[i * 6];
            }

            return true;
        }

        #endregion

        #region 扫描参数表链接行为
        /// <summary>
        /// 扫描板写入结构体至扫描参数表
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        /// <param name="data">扫描参数表</param>
        /// <returns>true:写入成功；false：写入失败</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Rejects tables too short to hold index 237, the highest offset written below.
            if (data == null || data.Length <= 237)
            {
                return false;
            }

            /*报文有效总数量 数据类型为ushort且低位在前存储 DataOffSet=39 */
            data[39] = (byte)(ConfigRegisterNum % 256);//低位
            // Stored low byte first; only the low 16 bits of ConfigRegisterNum reach the table.
            data[40] = (byte)(ConfigRegisterNum / 256);//高位
            /*1帧中的总灰阶个数 DataOffSet=50 */
            int grayNumber = scanProperty.StandardLedModuleProp.ModulePixelCols
                                * scanProperty.StandardLedModuleProp.ModulePixelRows
                                * 3;
            // The gray count is pixels times three; for example a 64 x 32 module gives 6144 =
            // 0x1800, stored as 0x00 then 0x18.
            data[50] = (byte)(grayNumber % 256);//grayValue低位
            data[51] = (byte)(grayNumber / 256);//grayValue高位
            /*芯片总数量 数据类型为byte DataOffSet=60*/
            data[60] = scanProperty.StandardLedModuleProp.ChipNumber;
            /*将panel_cfg的low_power_mode置0*/
            data[130] = 0;

            // The ratio is 62500 divided by the GCLK frequency, minus one, where the decimal field
            // is scaled by ten to the minus its digit count. For example integer 12 and decimal 5
            // give 12.5, and 62500 / 12.5 - 1 = 4999, written as 0x87 at 234 and 0x13 at 235.
            ushort sclkGclkRation = (ushort)(62500d
                                                / ((this.GclkFreqInteger + (this.GclkFreqDecimal * Math.Pow(10, -(double)GclkFreqDecimal.ToString().Length)))) - 1);
            /*Sclk和gclk频率比,DataOffSet=234*/
            data[234] = (byte)(sclkGclkRation % 256);
            data[235] = (byte)(sclkGclkRation / 256);

            /*GCLK_NUM,DataOffSet=236*/
            data[236] = (byte)(GclkNumber % 256);
            data[237] = (byte)(GclkNumber / 256);

            // FromArray reads back only bit 0 of this byte.
            data[147] = (byte)(IsAdvancedMode ? 1 : 0);

            return true;
        }

        /// <summary>
        /// 填充XM10486结构体
        /// </summary>
        /// <param name="data">扫描参数表</param>
        /// <param name="scanProperty">扫描板属性</param>
        /// <returns>true:成功；false失败</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Accepts only a table of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes, a
            // stricter check than the minimum length ToArray uses.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // Restores only the register count, the advanced flag and the chip count; the gray
            // count, clock ratio and GCLK_NUM that ToArray writes are not read back, and the
            // register properties keep whatever RegisterArray holds.
            this.ConfigRegisterNum = data[40] * 256 + data[39];
            // Any byte with bit 0 set means advanced mode, matching the 1 or 0 that ToArray
            // writes.
            IsAdvancedMode = ((data[147] & 0x01) > 0) ? true : false;
            // Updates the chip count on the module property of scanProperty, the same field
            // ToArray writes to offset 60.
            scanProperty.StandardLedModuleProp.ChipNumber = data[60];


            return true;
        }
        #endregion

        #region 切换显示模式时，需要发送的参数
        public override List<ScanParamRegisterSendCmd> GetScanParamSendPackageList()
        {
            // Builds a list with exactly one command: the single byte 0x01 for high address 0x100
            // and low address 0x90, with DelayTimeMilllSecond set to 50.
            List<ScanParamRegisterSendCmd> listParamSendCmd = new List<ScanParamRegisterSendCmd>();

            byte[] commandParamData = new byte[] { 0x01 };
            RegisterAddress RowMAX = new RegisterAddress() { HightAddress = 0x100, LowAddress = 0x90 };
            ScanParamRegisterSendCmd cmdRefreshScreen = new ScanParamRegisterSendCmd()
            {
                Address = RowMAX,
                DelayTimeMilllSecond = 50,
                ScanParamDataBytes = commandParamData
            };
            listParamSendCmd.Add(cmdRefreshScreen);

            return listParamSendCmd;
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// Inverse of ULongToBytes: data[0] becomes the lowest byte and data[5] bits 40 to 47. The
        /// array must hold at least 6 bytes, and anything past index 5 is ignored.
        /// </summary>
        public ulong BytesToULong(byte[] data)
        {
            return ((((ulong)data[5]) << 40)
                     + (((ulong)data[4]) << 32)
                     + (((ulong)data[3]) << 24)
                     + (((ulong)data[2]) << 16)
                     + (((ulong)data[1]) << 8)
                     + data[0]);
        }

        /// <summary>
        /// Uses the same 6-byte little-endian layout that GetSpecialGroupBytes applies to each
        /// register; bits 48 to 63 of data are dropped.
        /// </summary>
        public byte[] ULongToBytes(ulong data)
        {
            return new byte[] {
                (byte)UlongOperation.GetBitsValue(data, 7, 0),
                (byte)UlongOperation.GetBitsValue(data, 15, 8),
                (byte)UlongOperation.GetBitsValue(data, 23, 16),
                (byte)UlongOperation.GetBitsValue(data, 31, 24),
                (byte)UlongOperation.GetBitsValue(data, 39, 32),
                (byte)UlongOperation.GetBitsValue(data, 47, 40),
            };
        }

        /// <summary>
        /// Output is adjust1 times (0.16 + 0.0025 * adjust2) times gain; for example 2, 40 and 10
        /// give 2 * 0.26 * 10 = 5.2.
        /// </summary>
        public float GetCurrentOutput(int currentAdjust1, int currentAdjust2, int currentGain)
        {
            return (currentAdjust1 * (0.16f + 0.0025f * currentAdjust2) * currentGain);
        }
        #endregion
    }
}
