/*
 * Holds the DP3264 register image as thirteen 16-bit words and exposes named tuning fields as
 * views on bit ranges within those words. Every getter reads its bits through
 * UShortOperation.GetBitsValue. Every setter stores the whole word returned by SetBitsValue, so
 * the array is the only storage. Fields that share a word, such as words 3, 8 and 9, are all
 * updated through the same array element. CopyTo and Clone duplicate the register words, and the
 * Serializable attribute lets the array travel with the object.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3264芯片特性
    /// </summary>
    [Serializable]
    public class ChipDP3264ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 是否使用新版模组
        /// </summary>
        public override bool IsUseNewModule { get { return true; } }

        /// <summary>
        /// 芯片驱动库
        /// </summary>
        public override byte ChipLibVersion { get { return 0; } }

        /// <summary>
        /// Register image indexed by word number; only words 3, 4, 5, 6, 8, 9 and 11 are mapped to
        /// properties here. CopyTo relies on this 13-element length for the target array.
        /// </summary>
        public ushort[] RegisterArray = new ushort[13];

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipDP3264ExtendProperty()
            : base()
        {
            // The base constructor runs first, then the chip type is set to DP3264 for every
            // instance, including those made by Clone.
            ChipType = ChipType.DP3264;
        }

        /// <summary>
        ///恒流速度档位拐点等级。
        /// </summary>
        public byte ConstantCurrentOutputInflectionPointGrade
        {
            get
            {
                // Shares word 9 with ShadowEliminationLevel: this field passes bit arguments 7 and
                // 5, and the level passes 4 and 0.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[9], 7, 5);
            }
            set
            {
                RegisterArray[9] = UShortOperation.SetBitsValue(RegisterArray[9], 7, 5, value);
            }
        }

        /// <summary>
        /// 低灰刷花退化优化
        /// </summary>
        public byte LowGreyPittingOptimization
        {
            get
            {
                // Word 8 is packed: this field passes bit arguments 2 and 1, while the coupling
                // enable, shadow enable and coupling enhance flags use bits 3, 4 and 6 of the same
                // word.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[8], 2, 1);
            }
            set
            {
                RegisterArray[8] = UShortOperation.SetBitsValue(RegisterArray[8], 2, 1, value);
            }
        }

        /// <summary>
        /// Gamma平滑等级
        /// </summary>
        public byte GammaSmoothingLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 7, 0);
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 7, 0, value);
            }
        }

        /// <summary>
        /// 消影等级使能
        /// </summary>
        public bool ShadowEliminationLevelEnable
        {
            get
            {
                // Single-bit flag: any non-zero read of bit 4 gives true, and the setter writes 1
                // or 0 into that bit.
                return UShortOperation.GetBitsValue(RegisterArray[8], 4, 4) > 0 ? true : false;
            }
            set
            {
                RegisterArray[8] = UShortOperation.SetBitsValue(RegisterArray[8], 4, 4, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 消影等级
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[9], 4, 0);
            }
            set
            {
                RegisterArray[9] = UShortOperation.SetBitsValue(RegisterArray[9], 4, 0, value);
            }
        }

        /// <summary>
        /// 消影等时间
        /// </summary>
        public byte ShadowEliminationTime
        {
            get
            {
                // Time and moment split word 3 between the bit arguments 3..0 and 7..4, so writing
                // one rewrites the word that also holds the other.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 3, 0);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 3, 0, value);
            }
        }

        /// <summary>
        /// 消影等时刻
        /// </summary>
        public byte ShadowEliminationMoment
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 7, 4);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 7, 4, value);
            }
        }

        /// <summary>
        /// 耦合优化功能使能
        /// </summary>
        public bool CouplingOptimizationEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[8], 3, 3) > 0 ? true : false;
            }
            set
            {
                RegisterArray[8] = UShortOperation.SetBitsValue(RegisterArray[8], 3, 3, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合优化效果增强
        /// </summary>
        public bool CouplingOptimizationEnhance
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[8], 6, 6) > 0 ? true : false;
            }
            set
            {
                RegisterArray[8] = UShortOperation.SetBitsValue(RegisterArray[8], 6, 6, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合优化强度等级
        /// </summary>
        public byte CouplingOptimizationGrade
        {
            get
            {
                // Word 11 holds only this field among the mapped properties, using bit arguments 4
                // and 0.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[11], 4, 0);
            }
            set
            {
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 4, 0, value);
            }
        }

        /// <summary>
        /// 耦合优化功能系数
        /// </summary>
        public byte CouplingCoefficient
        {
            get
            {
                // The coupling coefficient occupies word 4 with bit arguments 7 and 3.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 7, 3);
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 7, 3, value);
            }
        }

        /// <summary>
        /// 电流增益系数
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                // Bits 7..0 of word 6 are read and passed through a byte cast before widening to
                // ushort.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[6], 7, 0);
            }
            set
            {
                RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 7, 0, value);
            }
        }

        /// <summary>
        /// 拷贝芯片属性
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false and copies nothing when the target is null or is not a DP3264 extended
            // property.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipDP3264ExtendProperty))
            {
                return false;
            }
            ChipDP3264ExtendProperty chipProperty = (ChipDP3264ExtendProperty)obj;
            // Only the register words are copied by this override, overwriting the first
            // RegisterArray.Length words of the target's array. The target array must be at least
            // that long or Array.Copy throws. Because the properties read straight from the array,
            // the target then reports the same field values.
            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, chipProperty.RegisterArray, RegisterArray.Length);
            }
            return true;
        }

        public override object Clone()
        {
            // A new instance already has a 13-word array and the DP3264 chip type, so CopyTo only
            // brings over the register contents. The result is returned as object, or null if the
            // copy reports failure.
            ChipDP3264ExtendProperty chipProperty = new ChipDP3264ExtendProperty();
            if (CopyTo(chipProperty))
            {
                return chipProperty;
            }
            else
            {
                return null;
            }
        }
    }
}
