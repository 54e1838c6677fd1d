/*
 * Holds the 21 vendor extension register words of one DP3265-series chip in RegValue and exposes
 * named bit fields of those words as properties. Each getter reads a bit range from one RegValue
 * element through UShortOperation.GetBitsValue, and each setter writes that range back with
 * SetBitsValue. The array is therefore the storage behind every property except the coupling
 * coefficient, which also keeps a decimal copy so that a fractional part survives. The
 * small-current gain uses a gapped register encoding, and two private converters translate it to
 * and from a continuous index of 0 to 110. CopyTo duplicates the array together with the cached
 * coefficient, and Clone builds a new instance and fills it through CopyTo.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareFiles;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 厂家扩展寄存器的数据类
    /// </summary>
    [Serializable]
    public class ChipDP3265SeriesExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 厂家扩展寄存器的值
        /// </summary>
        public ushort[] RegValue = new ushort[REGLENTH];

        /// <summary>
        /// 厂家扩展寄存器的长度
        /// </summary>
        public static readonly int REGLENTH = 21;

        //定义耦合优化系数寄存器的值，用于消除寄存器值有小数部分时的情况
        private decimal _couplingOptimizationCoefficient;


        /// <summary>
        /// Marks the instance as DP3265 series. RegValue starts as 21 zero words and the cached
        /// coefficient starts at zero.
        /// </summary>
        public ChipDP3265SeriesExtendProperty()
        {
            ChipType = ChipType.DP3265Series;
        }

        /// <summary>
        /// 是否使用新的计算算法
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Returns a fixed true for this chip, whatever the register contents are.
                return true;
            }
        }
        /// <summary>
        /// 使用的芯片库的版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 该数据类的复制函数
        /// </summary>
        /// <param name="obj">复制数据类的目标</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool CopyTo(object obj)
        {
            // A target of any other type is rejected, and neither object is touched.
            if (!(obj is ChipDP3265SeriesExtendProperty))
            {
                return false;
            }
            ChipDP3265SeriesExtendProperty property = (ChipDP3265SeriesExtendProperty)obj;
            // Before anything is copied, this source's own array is widened in place to 21 words
            // if it is shorter. Its existing words stay at the front and the rest are zero-filled.
            // Callers should expect the source to be modified by this step.
            if (RegValue.Length < REGLENTH)
            {
                ushort[] regTemp = RegValue;
                RegValue = new ushort[REGLENTH];
                Array.Copy(regTemp, RegValue, regTemp.Length);
            }


            // The target gets a fresh array unless it is this instance itself, so
            // after copying two distinct objects never share register storage.
            if (property.RegValue == null || property != this)
            {
                // The target is given a new 21-word array, so its previous array is never written
                // into.
                property.RegValue = new ushort[REGLENTH];
            }
            if (RegValue != null)
            {
                // Copies the source words into the target's new array.
                Array.Copy(RegValue, property.RegValue, RegValue.Length);
            }
            // The cached decimal travels with the words. The target's
            // CouplingOptimizationCoefficient getter still finds a match in register 4 and so
            // returns the same fractional value.
            property._couplingOptimizationCoefficient = _couplingOptimizationCoefficient;
            return true;
        }
        /// <summary>
        /// 克隆该数据类
        /// </summary>
        /// <returns>成功返回克隆出新的数据类，失败返回null</returns>
        public override object Clone()
        {
            ChipDP3265SeriesExtendProperty property = new ChipDP3265SeriesExtendProperty();
            // The target is a new object of the correct type, so CopyTo accepts it and the null
            // return is only a fallback.
            if (CopyTo(property))
            {
                return property;
            }
            return null;
        }

        /// <summary>
        /// 消隐调整类型
        /// </summary>
        public byte EliminateShadowMoment
        {
            get
            {
                // Reads bits 7 down to 4 of register 3, a 4-bit value from 0 to 15.
                // EliminateShadowTime shares the same word in bits 3 down to 0, and the two
                // setters leave each other's bits alone.
                return (byte)UShortOperation.GetBitsValue(RegValue[3], 7, 4);
            }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 7, 4, value);
            }
        }
        /// <summary>
        /// 消隐时间类型
        /// </summary>
        public byte EliminateShadowTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[3], 3, 0);
            }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 3, 0, value);
            }
        }
        /// <summary>
        /// 耦合优化系数
        /// </summary>
        public decimal CouplingOptimizationCoefficient
        {
            get
            {
                // Returns the cached decimal only while its integer part equals bits 7..3 of
                // register 4. For example, after the value is set to 2.5 the register holds 2,
                // (byte)2.5 is 2, and the getter returns 2.5. If register 4 is later overwritten,
                // for example to 3, the raw 3 is returned instead.
                if ((byte)UShortOperation.GetBitsValue(RegValue[4], 7, 3) == (byte)_couplingOptimizationCoefficient)
                {
                    return _couplingOptimizationCoefficient;
                }
                else
                {
                    return UShortOperation.GetBitsValue(RegValue[4], 7, 3); 
                }
               
            }
            set
            {
                _couplingOptimizationCoefficient = value; 
                // Only the integer part reaches the register, because the ushort conversion of a
                // decimal truncates. Setting 2.5 writes 2 into bits 7..3, while the field keeps
                // 2.5.
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 7, 3, (ushort)value);
            }
        }

        /// <summary>
        /// Gamma平滑
        /// </summary>
        public byte GammaSmooth
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[5], 7, 0);
            }
            set
            {
                RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, value);
            }
        }
        /// <summary>
        /// 小电流增益
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                // The low byte of register 6 is decoded into a gain index from 0 to 110. For
                // example, 0x6A decodes to 50.
                return RegValueToCurrentGain(UShortOperation.GetBitsValue(RegValue[6], 7, 0));
            }
            set
            {
                // The index is encoded back before it is stored. Any index above 110 is written as
                // 0x19, the same code used for index 0.
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, CurrentGainToRegValue(value));
            }
        }
        /// <summary>
        /// 耦合优化1
        /// </summary>
        public byte CouplingOptimizationOne
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[7], 4, 0);
            }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 4, 0, value);
            }
        }
        
        /// <summary>
        /// 耦合优化系数增强
        /// </summary>
        public bool CouplingOptimizationEnhance
        {
            get
            {
                // Register 8 packs five fields: bit 6, bit 4, bit 3, bits 2..1 and bit 0. Each
                // single-bit flag is true when its bit equals BitState.Hight.
                return UShortOperation.GetBitsValue(RegValue[8], 6, 6) == (byte)BitState.Hight;
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 6, 6, (ushort)(value ? BitState.Hight : BitState.Low));
            }
        }
        /// <summary>
        /// 消隐档次使能
        /// </summary>
        public bool EliminateShadowLevelEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[8], 4, 4) == (byte)BitState.Hight;
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 4, (ushort)(value ? BitState.Hight : BitState.Low));
            }
        }
        /// <summary>
        /// 耦合系数使能非线性调整
        /// </summary>
        public bool CouplingOptimizationEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[8], 3, 3) == (byte)BitState.Hight;
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 3, 3, (ushort)(value ? BitState.Hight : BitState.Low));
            }
        }
        /// <summary>
        /// 低灰麻点优化
        /// </summary>
        public byte LowGrayPittingOptimization
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[8], 2, 1);
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 2, 1, value);
            }
        }
        
        /// <summary>
        /// 低灰显示效果增强
        /// </summary>
        public bool LowGrayDisplayEffectEnhance
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[8], 0, 0) == (byte)BitState.Hight;
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 0, 0, (ushort)(value ? BitState.Hight : BitState.Low));
            }
        }
        /// <summary>
        /// 恒流输出拐点档位
        /// </summary>
        public byte ConstantCurrentOutputInflectPointLevel
        {
            get
            {
                // Register 9 holds this 3-bit level in bits 7..5 and EliminateShadowLevel in bits
                // 4..0.
                return (byte)UShortOperation.GetBitsValue(RegValue[9], 7, 5);
            }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 7, 5, value);
            }
        }
        /// <summary>
        /// 消隐档次
        /// </summary>
        public byte EliminateShadowLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[9], 4, 0);
            }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 4, 0, value);
            }
        }
        /// <summary>
        /// 高灰独立刷新
        /// </summary>
        public byte HighGrayIndependentRefresh
        {
            get
            {
                // Bits 7..6 of register 10 give a 2-bit mode from 0 to 3. Bit 1 of the same word
                // belongs to RemoveBadPoints.
                return (byte)UShortOperation.GetBitsValue(RegValue[10], 7, 6);
            }
            set
            {
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 7, 6, value);
            }
        }
       
        /// <summary>
        /// 坏点去除
        /// </summary>
        public bool RemoveBadPoints
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[10], 1, 1) == (byte)BitState.Hight;
            }
            set
            {
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 1, 1, (ushort)(value ? BitState.Hight : BitState.Low));
            }
        }
        /// <summary>
        /// 耦合优化档位
        /// </summary>
        public byte CouplingOptimizationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[11], 4, 0);
            }
            set
            {
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 4, 0, value);
            }
        }
        /// <summary>
        /// 耦合优化使能2
        /// </summary>
        public bool CouplingOptimizationTwoEnable
        {
            get
            {
                // Register 12 holds this enable flag in bit 5 and the CouplingOptimizationTwo
                // value in bits 4..0.
                return UShortOperation.GetBitsValue(RegValue[12], 5, 5) == (byte)BitState.Hight;
            }
            set
            {
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 5, 5, (ushort)(value ? BitState.Hight : BitState.Low));
            }
        }
        /// <summary>
        /// 耦合优化2
        /// </summary>
        public byte CouplingOptimizationTwo
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[12], 4, 0);
            }
            set
            {
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 4, 0, value);
            }
        }
        /// <summary>
        /// 小电流增益2
        /// </summary>
        public byte CurrentGainTwo
        {
            get
            {
                // Takes 7 bits, 6 down to 0, of register 13, so the value ranges from 0 to 127.
                return (byte)UShortOperation.GetBitsValue(RegValue[13], 6, 0);
            }
            set
            {
                RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 6, 0, value);
            }
        }
        /// <summary>
        /// 集中显示功能使能
        /// </summary>
        public bool CentralizeDisplayEnable
        {
            get
            {
                // Register 16 holds this enable flag in bit 7 and the 2-bit CentralizeDisplay mode
                // in bits 6..5.
                return UShortOperation.GetBitsValue(RegValue[16], 7, 7) == (byte)BitState.Hight;
            }
            set
            {
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 7, 7, (ushort)(value ? BitState.Hight : BitState.Low));
            }
        }
        /// <summary>
        /// 集中显示模式
        /// </summary>
        public byte CentralizeDisplay
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[16], 6, 5);
            }
            set
            {
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 6, 5, value);
            }
        }
        /// <summary>
        /// 低灰显示效果增强3
        /// </summary>
        public byte LowGrayDisplayEffectEnhanceThree
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[17], 6, 0);
            }
            set
            {
                RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 6, 0, value);
            }
        }

        /// <summary>
        /// 寄存器值转换为小电流增益
        /// </summary>
        /// <param name="regValue">寄存器的值</param>
        /// <returns>转换后的小电流增益值</returns>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            // Four code ranges map onto consecutive index bands: 0x19..0x3F gives 0..38,
            // 0x5F..0x7F gives 39..71, 0xAA..0xBF gives 72..93, and 0xEF..0xFF gives 94..110. For
            // example, 0x6A is 106, and 106 minus 56 gives 50.
            if(regValue >= 0x19 && regValue <= 0x3F)
            {
                return (ushort)(regValue - 0x19);
            }
            else if (regValue >= 0x5F && regValue <= 0x7F)
            {
                return (ushort)(regValue - 0x38);
            }
            else if (regValue >= 0xAA && regValue <= 0xBF)
            {
                return (ushort)(regValue - 0x62);
            }
            else if (regValue >= 0xEF && regValue <= 0xFF)
            {
                return (ushort)(regValue - 0x91);
            }
            // Codes below 0x19 or in the gaps between the ranges, such as 0x40..0x5E, decode to 0.
            return 0;
        }
        /// <summary>
        /// 小电流增益转换为寄存器的值
        /// </summary>
        /// <param name="currentGain">小电流增益值</param>
        /// <returns>转换后的寄存器的值</returns>
        private ushort CurrentGainToRegValue(ushort currentGain)
        {
            // This is the inverse of RegValueToCurrentGain, band by band. For example, index 50
            // falls in the 39..71 band, and 50 plus 56 gives 106 (0x6A), which decodes back to 50.
            if(currentGain <= 38)
            {
                return (ushort)(currentGain + 25);
            }
            else if (currentGain >= 39 && currentGain <= 71)
            {
                return (ushort)(currentGain + 56);
            }
            else if (currentGain >= 72 && currentGain <= 93)
            {
                return (ushort)(currentGain + 98);
            }
            else if (currentGain >= 94 && currentGain <= 110)
            {
                return (ushort)(currentGain + 145);
            }
            // Indices above 110 fall back to 0x19, which decodes to index 0.
            return 0x19;
        }
    }
}
