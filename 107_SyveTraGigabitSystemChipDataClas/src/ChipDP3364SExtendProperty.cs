/*
 * Holds a DP3364S chip's settings as a 20-entry ushort register image in RegValue, and exposes
 * each setting as a property that reads or writes one bit field through
 * UShortOperation.GetBitsValue and SetBitsValue. Several properties map to the same register bits,
 * so writing one changes what the others read back. CopyTo copies the register image and the
 * private coupling coefficient into another instance of this type, and Clone is built on CopyTo.
 */
using System;
using System.Xml.Serialization;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3364S的属性数据
    /// </summary>
    [Serializable]
    public class ChipDP3364SExtendProperty : ChipBaseExtendPropey
    {
        #region 构造器

        /// <summary>
        /// 构造器
        /// </summary>
        public ChipDP3364SExtendProperty()
            : base()
        {
            // The base constructor runs first, and then the chip type is fixed to DP3364S.
            ChipType = ChipType.DP3364S;
        }

        #endregion

        #region 类成员

        /// <summary>
        /// 寄存器值
        /// </summary>
        public ushort[] RegValue { get; set; } = new ushort[REGLENTH];


        /// <summary>
        /// 寄存器长度
        /// </summary>
        public static readonly int REGLENTH = 20;

        #endregion

        #region 方法

        /// <summary>
        /// 是否使用新模组库
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;//不用找微小改动的模组库，都用新模组库
            }
        }
        /// <summary>
        /// 芯片库版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                // The library version is a constant 0 and does not depend on the register
                // contents.
                return 0;
            }
        }
        /// <summary>
        /// 将下载数据复制到目标数据属性
        /// </summary>
        /// <param name="obj">目标数据属性</param>
        public override bool CopyTo(object obj)
        {
            // A null or any other type fails the `is` test, so the method returns false without
            // touching either object.
            if (!(obj is ChipDP3364SExtendProperty)) return false;

            ChipDP3364SExtendProperty o = (ChipDP3364SExtendProperty)obj;

            // If the array is shorter than REGLENTH, for example after a shorter array was
            // assigned through the public setter, it is grown to 20 entries. Existing values keep
            // their positions and the new tail entries are 0.
            if (RegValue.Length < REGLENTH)
            {
                UInt16[] oldValue = RegValue;
                RegValue = new ushort[REGLENTH];
                Array.Copy(oldValue, RegValue, oldValue.Length);
            }

            // This is a reference comparison. The target gets a fresh 20-entry array unless it
            // already holds this exact array instance, so after the copy the two objects do not
            // share storage unless they shared it before.
            if ((o.RegValue == null) || !(o.RegValue == RegValue))
            {
                o.RegValue = new UInt16[REGLENTH];
            }
            if (RegValue != null)
            {
                Array.Copy(RegValue, o.RegValue, RegValue.Length);
            }
            // The coefficient is copied as its own field because RegValue[4] keeps only its
            // integer part, and the CouplingOptimizationCoefficient getter compares the two.
            o._couplingOptimizationCoefficient = _couplingOptimizationCoefficient;
            return true;
        }

        /// <summary>
        /// 克隆当前数据属性
        /// </summary>
        public override object Clone()
        {
            ChipDP3364SExtendProperty clone = new ChipDP3364SExtendProperty();
            // The new instance is of this type, so the type check in CopyTo passes and the clone
            // is returned.
            return CopyTo(clone) ? clone : null;
        }

        /// <summary>
        /// 消影时间
        /// 消影时间（18个数据时钟）
        /// </summary>
        public byte EliminateShadowMoment
        {
            // Bits 7..4 of RegValue[3] give a range of 0 to 15. Together with EliminateShadowTime
            // in bits 3..0, they fill the low byte of that register.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[3], 7, 4); }
            set { RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 7, 4, value); }
        }

        /// <summary>
        /// 消影功能
        /// 消影时刻（行起始后18个数据时钟进行消影，便于输出黑）
        /// </summary>
        public byte EliminateShadowTime
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[3], 3, 0); }
            set { RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 3, 0, value); }
        }

        /// <summary>
        /// 耦合优化系数
        /// </summary>
        private decimal _couplingOptimizationCoefficient;
        /// <summary>
        /// 耦合优化系数
        /// </summary>
        public decimal CouplingOptimizationCoefficient
        {
            // If the register's bits 7..3 equal the stored decimal truncated to a byte, the stored
            // decimal is returned with its fraction. Otherwise the register field is returned. For
            // example, setting 5.5 stores 5.5 and writes 5, so a later read returns 5.5. If the
            // register then holds 7, the read returns 7.
            get => (byte)UShortOperation.GetBitsValue(RegValue[4], 7, 3) == (byte)_couplingOptimizationCoefficient ? _couplingOptimizationCoefficient : RegValue[4].GetBitsValue(7, 3);
            set
            {
                // The field is stored before the register write so the getter can return the
                // fractional value while the register still matches it.
                _couplingOptimizationCoefficient = value;
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 7, 3, (ushort)value);
            }
        }
        /// <summary>
        /// 伽玛值
        /// </summary>
        public byte GammaSmooth
        {
            // This is read-only and uses the same RegValue[5] bits 7..0 as GammaSmoothR. The
            // GammaTwoEnable setter writes this value back.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[5], 7, 0); }
        }
        /// <summary>
        /// 伽玛值
        /// </summary>
        public byte GammaSmoothR
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[5], 7, 0); }
            set { RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, value); }
        }

        /// <summary>
        /// 伽玛值
        /// </summary>
        public byte GammaSmoothG
        {
            // GammaSmoothG, GammaSmoothB, CurrentGain and CurrentGainNo all use RegValue[6] bits
            // 7..0, so setting any of them overwrites the others.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 7, 0); }
            set { RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value); }
        }

        /// <summary>
        /// 伽玛值
        /// </summary>
        public byte GammaSmoothB
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 7, 0); }
            set { RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value); }
        }

        /// <summary>
        /// 低灰强化
        /// </summary>
        public byte GammaSmoothLow
        {
            // Reads the two 3-bit fields in bits 7..5 and 4..2 of RegValue[19], bits that
            // GammaSmoothLowB also reads and writes.
            get { return (byte)(UShortOperation.GetBitsValue(RegValue[19], 7, 5) + UShortOperation.GetBitsValue(RegValue[19], 4, 2) * 8); }
            set
            {
                // The low 3 bits go to bits 7..5, and the value divided by 8 goes to bits 4..2.
                // For example, 21 stores 5 and 2, and the getter returns 5 + 2*8 = 21.
                RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 7, 5, (ushort)(value % 8));
                // Values below 8 give 0 in either branch, so the condition does not change the
                // result.
                RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 4, 2, (ushort)((value >= 8) ? (value / 8) : 0));
            }
        }
        /// <summary>
        /// 低灰强化
        /// </summary>
        public byte GammaSmoothLowR
        {
            // This covers the whole low byte of RegValue[17], including bits 5..0, which LowGray
            // also reads and writes.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[17], 7, 0); }
            set { RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 7, 0, value); }
        }

        /// <summary>
        /// 低灰强化
        /// </summary>
        public byte GammaSmoothLowG
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[18], 7, 0); }
            set { RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 7, 0, value); }
        }

        /// <summary>
        /// 低灰强化
        /// </summary>
        public byte GammaSmoothLowB
        {
            // This covers all of RegValue[19] bits 7..0, which includes both GammaSmoothLow fields
            // and bits 1..0.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[19], 7, 0); }
            set { RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 7, 0, value); }
        }

        /// <summary>
        /// 电流增益
        /// </summary>
        public ushort CurrentGain
        {
            get { return UShortOperation.GetBitsValue(RegValue[6], 7, 0); }
            set { RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value); }
        }
        /// <summary>
        /// 电流增益档位
        /// </summary>
        public ushort CurrentGainNo
        {
            get { return UShortOperation.GetBitsValue(RegValue[6], 7, 0); }
            set { RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value); }
        }

        /// <summary>
        /// 优化系数1
        /// </summary>
        public byte CouplingOptimizationOne
        {
            // Bits 4..0 of RegValue[7]. Bit 5 of the same register belongs to OpenFaster.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 4, 0); }
            set { RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 4, 0, value); }
        }
        /// <summary>
        /// 优化系数1
        /// </summary>
        public bool CouplingOptimizationOneEnable
        {
            // Each single-bit flag is read as true only when the extracted bit equals 1, and is
            // written as 1 or 0.
            get { return UShortOperation.GetBitsValue(RegValue[15], 7, 7) == 1; }
            set { RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 7, 7, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 耦合优化档位
        /// </summary>
        public bool CouplingOptimizationLevelEn
        {
            // Bit 5 of RegValue[11], directly above the CouplingOptimizationLevel field in bits
            // 4..0.
            get { return UShortOperation.GetBitsValue(RegValue[11], 5, 5) == 1; }
            set { RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 5, 5, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 耦合优化增强
        /// </summary>
        public bool CouplingOptimizationEnhance
        {
            // RegValue[8] holds several settings: bit 6 for this one, bit 4 for
            // EliminateShadowLevelEnable, bit 3 for CouplingOptimizationEnable, bits 2..1 for
            // LowGrayPittingOptimization and bit 0 for LowGrayDisplayEffectEnhance.
            get { return UShortOperation.GetBitsValue(RegValue[8], 6, 6) == 1; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 6, 6, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 优化系数2使能
        /// </summary>
        public bool CouplingOptimizationTwoEnable
        {
            // Bit 5 of RegValue[12] is the enable flag, and bits 4..0 hold
            // CouplingOptimizationTwo.
            get { return UShortOperation.GetBitsValue(RegValue[12], 5, 5) == 1; }
            set { RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 5, 5, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 优化系数2
        /// </summary>
        public byte CouplingOptimizationTwo
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[12], 4, 0); }
            set { RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 4, 0, value); }
        }

        /// <summary>
        /// 消影增强
        /// </summary>
        public bool EliminateShadowLevelEnable
        {
            get { return UShortOperation.GetBitsValue(RegValue[8], 4, 4) == 1; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 4, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合优化
        /// </summary>
        public bool CouplingOptimizationEnable
        {
            get { return UShortOperation.GetBitsValue(RegValue[8], 3, 3) == 1; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 3, 3, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 提前导通时间
        /// </summary>
        public byte OpenFaster
        {
            // The value is spread over two registers. Bit 5 of RegValue[7] counts 4, and bits 3..2
            // of RegValue[10] add 0 to 3. For example, a bit of 1 and a field of 1 read back as 5.
            get { return (byte)(UShortOperation.GetBitsValue(RegValue[7], 5, 5) * 4 + UShortOperation.GetBitsValue(RegValue[10], 3, 2)); }
            set
            {
                // Bit 2 of the value, taken by shifting and masking, goes into RegValue[7] bit 5.
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 5, 5, (ushort)(value >> 2 & 1));
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 3, 2, value);
            }
        }

        /// <summary>
        /// 低灰防点是否带功能 
        /// </summary>
        public byte LowGrayPittingOptimization
        {
            // A 2-bit field, so its range is 0 to 3.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 2, 1); }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 2, 1, value); }
        }

        /// <summary>
        /// 低灰显示效果增强
        /// </summary>
        public bool LowGrayDisplayEffectEnhance
        {
            get { return UShortOperation.GetBitsValue(RegValue[8], 0, 0) == 1; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 0, 0, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 低灰变化拐点
        /// </summary>
        public byte LowGray
        {
            // Bits 5..0 of RegValue[17], which are also part of GammaSmoothLowR's full byte.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[17], 5, 0); }
            set { RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 5, 0, value); }
        }

        /// <summary>
        /// 恒流输出拐点档位
        /// </summary>
        public byte ConstantCurrentOutputInflectPointLevel
        {
            // A single bit exposed as a byte, so it reads as 0 or 1. The rest of RegValue[9], bits
            // 4..0, belongs to EliminateShadowLevel.
            get { return (byte)(UShortOperation.GetBitsValue(RegValue[9], 5, 5)); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 5, 5, value); }
        }

        /// <summary>
        /// 消影系数
        /// </summary>
        public byte EliminateShadowLevel
        {
            get { return (byte)(UShortOperation.GetBitsValue(RegValue[9], 4, 0)); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 4, 0, value); }
        }

        /// <summary>
        /// 坏点去除
        /// </summary>
        public bool RemoveBadPoints
        {
            // Bit 1 of RegValue[10], just below the OpenFaster bits 3..2.
            get { return (UShortOperation.GetBitsValue(RegValue[10], 1, 1) == 1); }
            set { RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合优化档位
        /// </summary>
        public byte CouplingOptimizationLevel
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[11], 4, 0); }
            set { RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 4, 0, value); }
        }

        /// <summary>
        /// 伽玛值
        /// </summary>
        public bool GammaTwoEnable
        {
            // True when the RegValue[5] byte is nonzero. Setting true writes back the current
            // GammaSmooth value, which is the same field, so nothing changes. Setting false clears
            // the byte, and GammaSmooth and GammaSmoothR then read 0.
            get { return UShortOperation.GetBitsValue(RegValue[5], 7, 0) != 0; }
            set { RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, (ushort)(value ? GammaSmooth : 0)); }
        }

        /// <summary>
        /// 电流增益倍数
        /// 	1.511  1.809   1.665  1.802
        /// 1.511                               1. 628 1.880 1.682 1.834
        /// 	1.628  1.880     1.682  1.834
        /// 		1.75  1.953  1.699  1.868
        /// 1.75  1.953                /  1.75 1.953  1.719  1.882
        /// 				1.872  2.025  1.736  1.897
        /// 1.872  2.025              /  1.872 2.025  1.754  1.912
        /// 				2  2.098    1.771   1.925
        /// 2    2.098              /  2 2. 098    1.789  1.940
        /// 				2.123  2.172  1.807  1.955
        /// 2.123  2.172             /  2.123 2.172  1.824  1.970
        /// </summary>
        public byte CurrentGainTwo
        {
            // Bits 6..0 of RegValue[13] give a 7-bit range of 0 to 127.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[13], 6, 0); }
            set { RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 6, 0, value); }
        }
        #endregion
    }
}
