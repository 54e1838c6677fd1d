/*
 * Keeps one colour channel's register image for the DP3153 driver chip as 21 16-bit words and
 * exposes chip settings as bit fields inside those words. Each property reads or writes RegValue
 * at a fixed index and bit range through GetBitsValue and SetBitsValue. Properties on the same
 * index therefore share a word, and a whole-byte field overlaps the narrower fields under it.
 * Beside the array the class keeps a decimal coupling coefficient whose fraction the register
 * field cannot hold. CopyTo copies the words and that coefficient into another instance, and Clone
 * fills a fresh instance through CopyTo.
 */
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipDP3153功能拓展属性
    /// </summary>
    [Serializable]
    public class ChipDP3153ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器除了倒数第一第二个都要写入
        /// </summary>
        public static readonly int REGLENTH = 21;

        /// <summary>
        /// Holds the last value given to CouplingOptimizationCoefficient, fraction included; the
        /// getter returns it only while the register field still matches its whole part.
        /// </summary>
        private decimal _couplingOptimizationCoefficient;

        /// <summary>
        /// 寄存器的值
        /// </summary>
        public ushort[] RegValue = new ushort[REGLENTH];

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipDP3153ExtendProperty()
        {
            ChipType = ChipType.Dp3153;
        }

        /// <summary>
        /// 增加UI切换2024芯片
        /// </summary>
        public override bool IsUseNewModule => true;

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion => 0;

        #region 赋值

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null or differently typed target fails here, because the type test is false for
            // null, and Clone then returns null.
            if (!(obj is ChipDP3153ExtendProperty))
            {
                return false;
            }

            //要拷贝到的目标对象
            ChipDP3153ExtendProperty dpProperty = (ChipDP3153ExtendProperty) obj;

            // A source array shorter than 21 words is replaced by a 21-word array holding the old
            // words with zeros after them, so this changes this instance as well as the target.
            if (RegValue.Length < ChipDP3153ExtendProperty.REGLENTH)
            {
                var regValueOld = RegValue;
                RegValue = new ushort[ChipDP3153ExtendProperty.REGLENTH];
                Array.Copy(regValueOld, RegValue, regValueOld.Length);
            }

            // The target gets its own new 21-word array unless it already holds this very array,
            // so a copy never starts two instances sharing one.
            if (dpProperty.RegValue == null || dpProperty.RegValue != RegValue)
            {
                dpProperty.RegValue = new ushort[ChipDP3153ExtendProperty.REGLENTH];
            }

            if (RegValue != null)
            {
                Array.Copy(RegValue, dpProperty.RegValue, RegValue.Length);
            }
            // Copied into the field rather than through the setter, because the register bits it
            // mirrors already came across with the array.
            dpProperty._couplingOptimizationCoefficient = _couplingOptimizationCoefficient;
            return true;
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipDP3153ExtendProperty dp3153Property = new ChipDP3153ExtendProperty();
            // CopyTo refuses only targets of another type, so for this fresh instance the null
            // branch is not taken.
            return (CopyTo(dp3153Property) ? dp3153Property : null);
        }

        #endregion

        #region 寄存器0x03

        /// <summary>
        /// 消除鬼影矩Clk读消影(原除殊消影矩Clk）
        /// </summary>
        public byte EliminateShadowMoment
        {
            get
            {
                // Bits 7 to 4 of register 3, a value from 0 to 15; EliminateShadowTime holds bits
                // 3 to 0, so the two together fill the word's low byte.
                return (byte)RegValue[3].GetBitsValue(7, 4);
            }
            set
            {
                RegValue[3] = RegValue[3].SetBitsValue(7, 4, value);
            }
        }

        /// <summary>
        /// 消除鬼影时间（再等待 chip_eliminate_shadow_time 个 dclk 后正式开始消影） 
        /// </summary>
        public byte EliminateShadowTime
        {
            get
            {
                return (byte)RegValue[3].GetBitsValue(3, 0);
            }
            set
            {
                RegValue[3] = RegValue[3].SetBitsValue(3, 0, value);
            }
        }

        #endregion

        #region 寄存器0x04

        /// <summary>
        /// 耦合鬼影系数
        /// </summary>
        public decimal CouplingOptimizationCoefficient
        {
            get //耦合优化
            {
                // Compares the register's 5-bit field with the stored coefficient's whole part.
                // After setting 2.5 the field holds 2, which equals (byte)2.5, so 2.5 comes back.
                // If the words are later overwritten, for example by FromSpecialGroupBytes, and
                // the field reads 5, the getter returns 5 instead.
                if ((byte)RegValue[4].GetBitsValue(7, 3) == (byte)_couplingOptimizationCoefficient)
                {
                    return _couplingOptimizationCoefficient;
                }
                else return (byte)RegValue[4].GetBitsValue(7, 3);
            }

            set
            {
                _couplingOptimizationCoefficient = value;
                // The cast to ushort drops the fraction toward zero, so 2.9 puts 2 into bits 7 to
                // 3.
                RegValue[4] = RegValue[4].SetBitsValue(7, 3, (ushort) value);
            }
        }

        /// <summary>
        /// 低灰刷新率(移位模式)，刷新率（刷新模式） - 驱动芯片省级节能
        /// </summary>
        public byte GammaSmooth
        {
            get
            {
                // Occupies the whole low byte of register 5, and the RGBV defaults set it per
                // colour.
                return (byte)RegValue[5].GetBitsValue(7, 0);
            }
            set
            {
                RegValue[5] = RegValue[5].SetBitsValue(7, 0, value);
            }
        }

        #endregion

        #region 寄存器0x06

        /// <summary>
        /// 恒流调节
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                // The whole low byte of register 6. The RGBV wrapper's RedGain, GreenGain,
                // BlueGain and VRedGain read and write it, and its gain table turns this byte into
                // a step.
                return RegValue[6].GetBitsValue(7, 0);
            }
            set
            {
                RegValue[6] = RegValue[6].SetBitsValue(7, 0, value);
            }
        }

        #endregion

        #region 寄存器0x0A

        /// <summary>
        /// 外部恒流方式选择(0:电阻调节，1:外部恒流源)， - 外部恒流方式
        /// </summary>
        public byte ExternalResistanceOrCurrent
        {
            get
            {
                // Bit 0 of register 10; RemoveBadPoints uses bit 1 of the same word.
                return (byte)RegValue[10].GetBitsValue(0, 0);
            }
            set
            {
                RegValue[10] = RegValue[10].SetBitsValue(0, 0, value);
            }
        }

        #endregion

        #region 寄存器0x0B

        /// <summary>
        /// 外部恒流调节R
        /// </summary>
        public ushort ExternalResistanceRCurrent
        {
            get
            {
                // Spans all eight low bits of register 11, the same word whose bits 4 to 0 are
                // CouplingOptimizationLevel, so writing either one changes the other.
                return RegValue[11].GetBitsValue(7, 0);
            }
            set
            {
                RegValue[11] = RegValue[11].SetBitsValue(7, 0, value);
            }
        }

        #endregion

        #region 寄存器0x0C

        /// <summary>
        /// 外部恒流调节G
        /// </summary>
        public ushort ExternalResistanceGCurrent
        {
            get
            {
                // Spans the low byte of register 12, which also holds
                // CouplingOptimizationTwoEnable at bit 5 and CouplingOptimizationTwo at bits 4 to
                // 0.
                return RegValue[12].GetBitsValue(7, 0);
            }
            set
            {
                RegValue[12] = RegValue[12].SetBitsValue(7, 0, value);
            }
        }

        #endregion

        #region 寄存器0x0D

        /// <summary>
        /// 外部恒流调节B
        /// </summary>
        public ushort ExternalResistanceBCurrent
        {
            get
            {
                // Spans the low byte of register 13, which also holds CurrentGainTwo at bits 6 to
                // 0 and, at bit 7, the high bit of the RGBV wrapper's refresh rate.
                return RegValue[13].GetBitsValue(7, 0);
            }
            set
            {
                RegValue[13] = RegValue[13].SetBitsValue(7, 0, value);
            }
        }

        #endregion

        #region 寄存器0x07

        /// <summary>
        /// 低灰优化亮度
        /// </summary>
        public byte CouplingOptimizationOne
        {
            get
            {
                // Bits 4 to 0 of register 7, a value from 0 to 31; the RGBV wrapper keeps its
                // external-resistor flag at bit 7 of this word.
                return (byte)RegValue[7].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[7] = RegValue[7].SetBitsValue(4, 0, value);
            }
        }

        #endregion

        #region 寄存器0x0E

        /// <summary>
        /// 二次耦合优化使能
        /// </summary>
        public bool CouplingOptimizationOneEnable
        {
            get
            {
                // Bit 7 of register 14. The RGBV default 0x1180 has this bit set, so the flag
                // reads true after defaults.
                return RegValue[14].GetBitsValue(7, 7) == 1;
            }
            set
            {
                RegValue[14] = RegValue[14].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
            }
        }
        #endregion

        #region 寄存器0x08

        /// <summary>
        /// 耦合鬼影增强
        /// </summary>
        public bool CouplingOptimizationEnhance
        {
            get //二次耦化
            {
                // Register 8 packs five settings: bit 6 here, then bits 4, 3, 2 to 1 and 0 below.
                // Bits 5 and 7 have no property.
                return RegValue[8].GetBitsValue(6, 6) == 1;
            }
            set
            {
                RegValue[8] = RegValue[8].SetBitsValue(6, 6,(ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 消除鬼影灰阶增强 - 除残影
        /// </summary>
        public bool EliminateShadowLevelEnable
        {
            get
            {
                return RegValue[8].GetBitsValue(4, 4) == 1;
            }
            set
            {
                RegValue[8] = RegValue[8].SetBitsValue(4, 4,(ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合消影优化使能
        /// </summary>
        public bool CouplingOptimizationEnable
        {
            get
            {
                return RegValue[8].GetBitsValue(3, 3) == 1;
            }
            set
            {
                RegValue[8] = RegValue[8].SetBitsValue(3, 3, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 深度低灰坏点优化，a.k.a 低灰拖尾
        /// </summary>
        public byte LowGrayPittingOptimization
        {
            get
            {
                // Two bits, so values run from 0 to 3. Under the RGBV default 0x0ABE the low byte
                // is 1011 1110, so this reads 3 and the low-gray enhance bit 0 reads false.
                return (byte)RegValue[8].GetBitsValue(2, 1);
            }
            set
            {
                RegValue[8] = RegValue[8].SetBitsValue(2, 1, value);
            }
        }

        /// <summary>
        /// 低灰度显示效果增强 
        /// </summary>
        public bool LowGrayDisplayEffectEnhance
        {
            get //低灰增强
            {
                return RegValue[8].GetBitsValue(0, 0) == 1;
            }
            set
            {
                RegValue[8] = RegValue[8].SetBitsValue(0, 0, (ushort)(value ? 1 : 0));
            }
        }

        #endregion

        #region 寄存器0x09

        /// <summary>
        /// 恒流输出拐点等级
        /// </summary>
        public byte ConstantCurrentOutputInflectPointLevel
        {
            get
            {
                // A single bit, so the getter can only return 0 or 1 despite the byte type.
                return (byte)RegValue[9].GetBitsValue(5, 5);
            }
            set
            {
                RegValue[9] = RegValue[9].SetBitsValue(5, 5, value);
            }
        }

        /// <summary>
        /// 消除鬼影等级 - 除残影等级
        /// </summary>
        public byte EliminateShadowLevel
        {
            get
            {
                // Bits 4 to 0 of register 9, a value from 0 to 31, set per colour by the RGBV
                // defaults.
                return (byte)RegValue[9].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[9] = RegValue[9].SetBitsValue(4, 0, value);
            }
        }

        #endregion

        #region 寄存器0x0A

        /// <summary>
        /// 去坏点
        /// </summary>
        public bool RemoveBadPoints
        {
            get
            {
                // This is the per-channel form of the flag; the RGBV wrapper's RemoveBadPoints
                // writes this bit in red, green and blue together and reads it from red.
                return RegValue[10].GetBitsValue(1, 1) == 1;
            }
            set
            {
                RegValue[10] = RegValue[10].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }
        #endregion

        #region 寄存器0x0B

        /// <summary>
        /// 耦合等级
        /// </summary>
        public byte CouplingOptimizationLevel
        {
            get
            {
                // Bits 4 to 0 of register 11, inside the byte that ExternalResistanceRCurrent
                // spans.
                return (byte)RegValue[11].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[11] = RegValue[11].SetBitsValue(4, 0, value);
            }
        }

        #endregion

        #region 寄存器0x0C

        /// <summary>
        /// 二次耦化优化使能
        /// </summary>
        public bool CouplingOptimizationTwoEnable
        {
            get //二次耦化
            {
                return RegValue[12].GetBitsValue(5, 5) == 1;
            }
            set
            {
                RegValue[12] = RegValue[12].SetBitsValue(5, 5, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 二次耦化优化亮度
        /// </summary>
        public byte CouplingOptimizationTwo
        {
            get //二次耦化
            {
                return (byte)RegValue[12].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[12] = RegValue[12].SetBitsValue(4, 0, value);
            }
        }

        #endregion

        #region 寄存器0x0D

        /// <summary>
        /// 低灰恒流调节
        /// </summary>
        public byte CurrentGainTwo
        {
            get
            {
                // Seven bits of register 13, from 0 to 127, leaving bit 7 to the refresh rate's
                // high bit.
                return (byte)RegValue[13].GetBitsValue(6, 0);
            }
            set
            {
                RegValue[13] = RegValue[13].SetBitsValue(6, 0, value);
            }
        }

        #endregion

        #region 寄存器 0x11

        /// <summary>
        /// 低灰度显示效果增强3
        /// </summary>
        public byte LowGrayDisplayEffectEnhanceThree
        {
            get //低灰增强
            {
                // Register 17 lies past the registers that the RGBV defaults set, so it keeps
                // whatever the array last received, which is zero on a fresh instance.
                return (byte)RegValue[17].GetBitsValue(6, 0);
            }
            set
            {
                RegValue[17] = RegValue[17].SetBitsValue(6, 0, value);
            }
        }

        #endregion
    }
}
