/*
 * Keeps the DP3265 register values in a 14-word RegisterArray and exposes named settings that read
 * and write bit fields inside specific words of that array through UShortOperation.GetBitsValue
 * and SetBitsValue. Each getter pulls its field out of the current word. Each setter stores a new
 * word built by SetBitsValue from the current word, so several settings share words 3, 8 and 9.
 * CopyTo and Clone copy both register arrays into another instance of this type, and Clone gives
 * that copy arrays of its own.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using Common;

    /// <summary>
    /// Extend property of chip DP3265.
    /// </summary>
    [Serializable]
    public class ChipDP3265ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 是否使用新接收卡
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        /// <summary>
        /// DP3265芯片寄存器
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[14];

        /// <summary>
        /// DP3265芯片固定寄存器栈
        /// </summary>
        public ushort[] AddOneRegisterFor3269S { get; set; } = new ushort[1];

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ChipDP3265ExtendProperty()
        {
            // The field initializers run before this body, so a new instance already holds 14 zero
            // register words and one zero AddOneRegisterFor3269S word.
            this.ChipType = ChipType.Chip_DP3265;
        }

        /// <summary>
        /// Copy the data of this object to obj object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target is rejected with false rather than an exception, so callers must check
            // the return value.
            if (obj == null)
            {
                return false;
            }

            // The `is` test also accepts subclasses, which then get only the two arrays copied.
            if (!(obj is ChipDP3265ExtendProperty))
            {
                return false;
            }

            ChipDP3265ExtendProperty prop = (ChipDP3265ExtendProperty)obj;

            // Only element 0 is copied, so both arrays must have at least one element or the
            // indexing throws.
            prop.AddOneRegisterFor3269S[0] = this.AddOneRegisterFor3269S[0];
            // When the source array is null, the target keeps its own register words unchanged.
            if (this.RegisterArray != null)
            {
                // Array.Copy writes this.RegisterArray.Length words, so the target array must be
                // at least as long or Array.Copy throws ArgumentException.
                Array.Copy(this.RegisterArray, prop.RegisterArray, this.RegisterArray.Length);
            }

           return true;
        }

        /// <summary>
        /// Get a copy of this object.
        /// </summary>
        /// <returns>Return a new object of ChipDP3265ExtendProperty class.</returns>
        public override object Clone()
        {
            // The fresh instance allocates its own arrays in its initializers, and CopyTo fills
            // them element by element, so the clone shares no storage with this object.
            ChipDP3265ExtendProperty cloneObject = new ChipDP3265ExtendProperty();

            if (CopyTo(cloneObject))
            {
                return cloneObject;
            }

            // CopyTo returns false only for a null target or a target of another type, and the
            // target here is a new instance of this type.
            return null;
        }

        #region 低灰孔洞优化功能管理 (新功能需求)
        /// <summary>
        /// 恒流输出拐点等级采样管理
        /// </summary>
        public byte ConstantCurrentOutputInflectionPointGrade
        {
            get
            {
                // The field is bounded by bit positions 7 and 5 of word 9. Word 9 also holds
                // ShadowEliminationLevel at positions 4 to 0, so the two ranges sit side by side
                // without overlapping.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[9], 7, 5);
            }
            set
            {
                // The current word is passed in, so the stored value is rebuilt from the existing
                // word rather than from zero.
                RegisterArray[9] = UShortOperation.SetBitsValue(RegisterArray[9], 7, 5, value);
            }
        }
        #endregion

        #region 低灰极性坑优化功能管理(与原有功能一致)
        /// <summary>
        /// 低灰极性坑优化等级采样管理
        /// </summary>
        public byte LowGreyPittingOptimization
        {
            get
            {
                // Word 8 is shared: position 0 is LowGrayDisplayEnhance, 2 to 1 is this field, 3
                // is CouplingOptimizationEnable, 4 is ShadowEliminationLevelEnable and 6 is
                // CouplingOptimizationEnhance. Positions 5 and 7 are not used by any property
                // here.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[8], 2, 1);
            }
            set
            {
                RegisterArray[8] = UShortOperation.SetBitsValue(RegisterArray[8], 2, 1, value);
            }
        }
        #endregion

        #region GAMMA平滑功能管理
        public byte GammaSmoothingLevel
        {
            get
            {
                // The range 7 to 0 covers the whole low byte of word 5, so the byte cast loses
                // nothing.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 7, 0);
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 7, 0, value);
            }
        }
        #endregion

        #region 消影等级功能管理
        /// <summary>
        /// 消影等级采样管理
        /// </summary>
        public bool ShadowEliminationLevelEnable
        {
            get
            {
                // The field is a single bit, so any nonzero read counts as enabled.
                return UShortOperation.GetBitsValue(RegisterArray[8], 4, 4) > 0 ? true : false;
            }
            set
            {
                // The bool becomes 1 or 0 before it is written into bit 4 of word 8.
                RegisterArray[8] =
                UShortOperation.SetBitsValue(RegisterArray[8], 4, 4, (ushort)(value ? 1 : 0));
            }
        }
        #endregion

        #region 低灰增亮功能管理

        /// <summary>
        /// 低灰增亮功能使能采样管理
        /// </summary>
        public bool LowGrayDisplayEnhance
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[8], 0, 0) > 0 ? true : false;
            }
            set
            {
                RegisterArray[8] =
                UShortOperation.SetBitsValue(RegisterArray[8], 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        #endregion

        #region 消隐时刻管理
        /// <summary>
        /// 消隐时刻等级管理
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get
            {
                // This reads positions 4 to 0 of word 9, the lower neighbour of
                // ConstantCurrentOutputInflectionPointGrade.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[9], 4, 0);
            }
            set
            {
                RegisterArray[9] = UShortOperation.SetBitsValue(RegisterArray[9], 4, 0, value);
            }
        }
        #endregion

        #region 消隐时间管理
        /// <summary>
        /// 消隐时间采样管理
        /// </summary>
        public byte ShadowEliminationTime
        {
            get 
            {
                // Word 3 is split in two: positions 3 to 0 hold this time and positions 7 to 4
                // hold ShadowEliminationMoment.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 3, 0);
            }
            set 
            {
                RegisterArray[3] =
                UShortOperation.SetBitsValue(RegisterArray[3], 3, 0, value);
            }
        }
        #endregion

        #region 消隐时刻管理
        /// <summary>
        /// 消隐时刻采样管理
        /// </summary>
        public byte ShadowEliminationMoment
        {
            get
            {
                // This is the upper half of word 3, next to ShadowEliminationTime in the lower
                // half.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 7, 4);
            }
            set
            {
                RegisterArray[3] = 
                    UShortOperation.SetBitsValue(RegisterArray[3], 7, 4, value);
            }
        }
        #endregion

        #region 耦合优化功能管理
        #region 耦合优化使能

        /// <summary>
        /// 耦合优化功能使能采样管理
        /// </summary>
        public bool CouplingOptimizationEnable
        {
            get
            {
                // Bit 3 of word 8, read as a flag.
                return UShortOperation.GetBitsValue(RegisterArray[8], 3, 3) > 0 ? true : false;
            }
            set
            {
                RegisterArray[8] = 
                UShortOperation.SetBitsValue(RegisterArray[8], 3, 3, (ushort)(value ? 1 : 0));
            }
        }

        #endregion
        #region 增强耦合优化等级增强

        /// <summary>
        /// 增强耦合优化等级增强使能控制字段
        /// </summary>
        public bool CouplingOptimizationEnhance
        {
            get
            {
                // Bit 6 of word 8, read as a flag.
                return UShortOperation.GetBitsValue(RegisterArray[8], 6, 6) > 0 ? true : false;
            }
            set
            {
                RegisterArray[8] =
                UShortOperation.SetBitsValue(RegisterArray[8], 6, 6, (ushort)(value ? 1 : 0));
            }
        }
        #endregion

        #region 耦合优化等级

        /// <summary>
        /// 耦合优化等级采样管理
        /// </summary>
        public byte CouplingOptimizationGrade
        {
            get
            {
                // Word 11, positions 4 to 0.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[11], 4, 0);
            }
            set 
            {
                RegisterArray[11] = 
                    UShortOperation.SetBitsValue(RegisterArray[11], 4, 0, value);
            }
        }
        #endregion
        #endregion

        #region 仅明暗线遍历耦合优化等级功能管理(明暗线总线参与)
        /// <summary>
        /// 耦合优化等级採样管理
        /// </summary>
        public byte CoupledOptimization1
        {
            get
            {
                // Word 7, positions 4 to 0. It uses the same bit range as
                // CouplingOptimizationGrade but in a different word.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[7], 4, 0);
            }
            set
            {
                RegisterArray[7] = UShortOperation.SetBitsValue(RegisterArray[7], 4, 0, value);
            }
        }
        #endregion

        #region 5-7 增强耦合优化等级功能管理(待认证)
        /// <summary>
        /// 增强耦合优化等级管理
        /// </summary>
        public byte CouplingCoefficient
        {
            get
            {
                // Word 4, positions 7 to 3.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 7, 3);
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 7, 3, value);
            }
        } 
        #endregion

        #region 11-0/1/2 电流增益节调管理(待认证)
        /// <summary>
        /// 电流增益调节管理
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                // The byte cast limits the result to 0–255 even though the property type is
                // ushort.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[6], 7, 0);
            }
            set 
            {
                RegisterArray[6] =
                    UShortOperation.SetBitsValue(RegisterArray[6], 7, 0, value);
            }
        }

        #endregion
    }
}
