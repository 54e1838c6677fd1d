/*
 * Holds one color channel's copy of the DP3368's 14 configuration registers as 16-bit words, and
 * exposes individual settings as properties that read and write bit fields of those words through
 * UShortOperation. ChipDP3368RGBVExtendProperty keeps four of these objects (red, green, blue, V
 * red) and packs their arrays together, so every property here edits the same RegValue words that
 * get exported and sent. CurrentGain translates between a contiguous step index 0–110 and four
 * separated bands of register values. CopyTo and Clone duplicate the register array and the cached
 * coupling coefficient into another instance.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable()]
    public class ChipDP3368ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Also sizes the special-group block in ChipDP3368RGBVExtendProperty: 14 registers × 4
        /// colors × 2 bytes = 112 bytes.
        /// </summary>
        public static readonly int  REGLENTH = 14;//单组寄存器的寄存器个数

        /// <summary>
        /// Keeps the full decimal written through CouplingOptimizationCoefficient, because the
        /// register field only receives its integer part.
        /// </summary>
        private decimal _couplingOptimizationCoefficient;
        /// <summary>
        /// 构造方法
        /// </summary>
        public ChipDP3368ExtendProperty()
        {
            ChipType = ChipTypeEnum.ChipDP3368;
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }


        /// <summary>
        /// DC库文件的芯片库版本号（8位）
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Indexed 0–13. This class uses registers 3 to 9 and 11. ChipDP3368RGBVExtendProperty
        /// reads and writes the array directly for registers 0, 1, 2, bits 2..0 of 4 and 10, for
        /// byte packing and for defaults.
        /// </summary>
        public ushort[] RegValue = new ushort[REGLENTH];

        /// <summary>
        /// 拷贝数据到指定对象中
        /// </summary>
        /// <param name="obj">要拷贝的目标对象</param>
        /// <returns>拷贝成功返回true</returns>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipDP3368ExtendProperty))
            {
                return false;
            }

            ChipDP3368ExtendProperty tmpObj = (ChipDP3368ExtendProperty)obj;
            // An array shorter than 14 entries is first grown to 14, keeping its existing words
            // and zero-filling the rest, so the copy below always covers all registers.
            if (RegValue.Length < REGLENTH)
            {
                ushort[] backRegValue = RegValue;
                RegValue = new ushort[REGLENTH];
                Array.Copy(backRegValue, RegValue, backRegValue.Length);
            }

            // The target gets a fresh array unless it already shares this instance's array, so the
            // copy never makes two separate objects share storage.
            if (tmpObj.RegValue == null || tmpObj.RegValue != RegValue)
            {
                tmpObj.RegValue = new ushort[REGLENTH];
            }

            if (RegValue != null)
            {
                Array.Copy(RegValue, tmpObj.RegValue, RegValue.Length);
            }

            // The cached decimal is copied as well, so the target's
            // CouplingOptimizationCoefficient keeps its fractional part.
            tmpObj._couplingOptimizationCoefficient = _couplingOptimizationCoefficient;
            return true;
        }

        /// <summary>
        /// 复制扩展属性
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // CopyTo returns false only for a target of another type, so this returns the new
            // copy.
            ChipDP3368ExtendProperty extendProperty = new ChipDP3368ExtendProperty();
            return CopyTo(extendProperty) ? extendProperty : null;
        }

        #region 寄存器

        /// <summary>
        /// 消影脉宽调整
        /// </summary>
        public byte EliminateShadowMoment
        {
            // Register 3 holds two fields, this one at bit indices 7..4 and EliminateShadowTime at
            // 3..0, so each setter must leave the other field's bits alone.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[3], 7, 4); }
            set { RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 7, 4, value); }
        }

        /// <summary>
        /// 消影时间调整
        /// </summary>
        public byte EliminateShadowTime
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[3], 3, 0); }
            set { RegValue[3] = UShortOperation.SetBitsValue(RegValue[3],3,0,value); }
        }

        /// <summary>
        /// 耦合优化系数
        /// </summary>
        public decimal CouplingOptimizationCoefficient
        {
            // Example: setting 3.5 caches 3.5 and stores 3 in bits 7..3 of register 4. Reading
            // finds 3 == (byte)3.5 and returns 3.5. If the register field is changed by another
            // route, such as FromSpecialGroupBytes, to 5, the mismatch makes the getter return 5.
            get
            {
                if ((byte)UShortOperation.GetBitsValue(RegValue[4], 7, 3) == (byte)_couplingOptimizationCoefficient)
                    return _couplingOptimizationCoefficient;
                else
                    return UShortOperation.GetBitsValue(RegValue[4], 7, 3);
            }
            set
            {
                _couplingOptimizationCoefficient = value;
                // The ushort cast truncates the decimal. Bits 2..0 of this same word belong to
                // GclkFrequencyCoefficient in the RGBV class.
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 7, 3, (ushort)value);

            }
        }

        /// <summary>
        /// Gamma平滑度
        /// </summary>

        public byte GammaSmooth
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[5], 7, 0); }
            set { RegValue[5] = UShortOperation.SetBitsValue(RegValue[5],7,0,value); }
        }

        /// <summary>
        /// 电流增益
        /// </summary>
        public ushort CurrentGain
        {
            // Exposes register 6's bits 7..0 as a step 0–110 through the two converters below. For
            // example, setting 50 stores 106, and reading 106 gives 50 back.
            get { return RegValueToCurrentGain(UShortOperation.GetBitsValue(RegValue[6], 7, 0)); }
            set { RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, CurrentGainToRegValue(value)); }
        }

        /// <summary>
        /// 耦合优化等级1
        /// </summary>
        public byte CouplingOptimizationOne
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 4, 0); }
            set { RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 4, 0, value); }
        }

        /// <summary>
        /// 耦合优化增强
        /// </summary>
        public bool CouplingOptimizationEnhance
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegValue[8], 7, 7) == 1) ? true : false;
            }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 7, 7, value ? (ushort)1 : (ushort)0); }
        }
     
        /// <summary>
        /// 消影等级使能
        /// </summary>
        public bool EliminateShadowLevelEnable
        {
            // EliminateShadowLevelEn below uses this same bit 4 of register 8, so writing either
            // property changes both.
            get { return (UShortOperation.GetBitsValue(RegValue[8], 4, 4) == 1) ? true : false; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 4, value ? (ushort)1 : (ushort)0); }
        }

        /// <summary>
        /// 耦合优化使能
        /// </summary>
        public bool CouplingOptimizationEnable
        {
            get {return  (UShortOperation.GetBitsValue(RegValue[8], 3, 3) == 1) ? true : false; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 3, 3, value?(ushort)1:(ushort)0); }
        }

        /// <summary>
        /// 低灰削峰优化
        /// </summary>
        public byte LowGrayPittingOptimization
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 2, 1); }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8],2,1,value); }
        }

        /// <summary>
        /// 低灰显示效果增强
        /// </summary>
        public bool LowGrayDisplayEffectEnhance
        {
            get {return  (UShortOperation.GetBitsValue(RegValue[8], 0, 0) == 1)? true : false; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 0, 0, value ? (ushort)1 : (ushort)0); }
        }

        /// <summary>
        /// 恒流输出拐点等级
        /// </summary>
        public byte ConstantCurrentOutputInflectPointLevel
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 7, 5); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 7, 5,value); }
        }

        /// <summary>
        /// 消影等级
        /// </summary>
        public byte EliminateShadowLevel
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 4, 0); }
            set {RegValue[9] = UShortOperation.SetBitsValue(RegValue[9],4,0,value); }
        }

        /// <summary>
        /// 消影等级使能
        /// </summary>
        public bool EliminateShadowLevelEn
        {
            get { return (UShortOperation.GetBitsValue(RegValue[8], 4, 4) == 1) ? true : false; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 4, value? (ushort)1: (ushort)0); }
        }

      
        /// <summary>
        /// 耦合优化等级
        /// </summary>
        public byte CouplingOptimizationLevel
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[11], 4, 0); }
            set { RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 4, 0,value); }
        }

        /// <summary>
        /// 统一电流寄存器值转成实际值
        /// </summary>
        /// <param name="regValue">寄存器取值</param>
        /// <returns>实际电流值</returns>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            // The register values form four separated bands that map onto consecutive steps: 25–63
            // → 0–38, 95–127 → 39–71, 170–191 → 72–93 and 239–255 → 94–110. Values below 25 or in
            // the gaps return step 0.
            if (regValue >= 25 && regValue <= 63) //[25-63] :0.20-0.50 :28
            {
                return (ushort)(regValue - 25);
            }
            else if (regValue >= 95 && regValue <= 127)
            {
                return (ushort)(regValue - 56);
            }
            else if (regValue >= 170 && regValue <= 191)//[170-191]:1.07-1.50 :22
            {
                return (ushort)(regValue - 98);
            }
            else if (regValue >= 239 && regValue <= 255)
            {
                return (ushort)(regValue - 145);
            }

            return 0;
        }

        /// <summary>
        /// 统一电流实际值转成寄存器值
        /// </summary>
        /// <param name="currentGain"> 实际电流值</param>
        /// <returns>寄存器值</returns>
        private ushort CurrentGainToRegValue(ushort currentGain)
        {
            // This is the inverse of RegValueToCurrentGain. Step 50 falls in 39–71 and becomes 50
            // + 56 = 106. Steps above 110 fall through and give 25, the register value of step 0.
            if (currentGain <= 38)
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

            return 25;
        }
        #endregion
    }
}
