/*
 * Holds the seven 16-bit registers of one DP3263 colour channel and two extra saved register
 * values, and exposes chip settings as bit fields inside them. Each setting property reads and
 * writes one register element through UShortOperation, so changing one field leaves the other bits
 * of that word as they were. FirstRegValue and SecondRegValue sit outside the array and hold saved
 * copies of fields. ReturnErrConstantCurrentOutputInflectionPointGrade moves the inflection field
 * from register 5 into FirstRegValue. CopyTo and Clone duplicate the register contents and both
 * saved values.
 */
using SyveTra.GigabitSystem.Common;
using System;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3236 和 DP3263 芯片的数据格式一样
    /// </summary>
    [Serializable]
    public class ChipDP3263ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of registers per colour channel; it sizes RegisterArray.
        /// </summary>
        public const int REG_LENGTH = 7;
        #region 属性
        /// <summary>
        /// Indexes 0 to 6 are the register numbers that every bit-field property below uses, so an
        /// array shorter than 7 makes those properties throw for the missing indexes.
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[REG_LENGTH];//7个16bit长度的寄存器

        //first hand reset
        public ushort FirstRegValue
        {
            get;
            set;
        }
        //second hand reset
        public ushort SecondRegValue
        {
            get;
            set;
        }
        #endregion
        public ChipDP3263ExtendProperty()
        {
            this.ChipType = ChipType.Chip_DP3263;
        }

        /// <summary>
        /// Accepts only this type or a subclass; null or any other type returns false and leaves
        /// the target untouched. Past those checks it always returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipDP3263ExtendProperty))
            {
                return false;
            }

            ChipDP3263ExtendProperty chipProperty = (ChipDP3263ExtendProperty)obj;

            chipProperty.ErrConstantCurrentOutputInflectionPointGrade = this.ErrConstantCurrentOutputInflectionPointGrade;
            chipProperty.FirstRegValue = this.FirstRegValue;
            chipProperty.SecondRegValue = this.SecondRegValue;
            // Copies this array's length into the target's existing array, which keeps its own
            // array object, so the target array must be at least as long. A null source array
            // leaves the target's registers as they were.
            if (this.RegisterArray != null)
            {
                Array.Copy(this.RegisterArray, chipProperty.RegisterArray, this.RegisterArray.Length);
            }
            return true;
        }

        /// <summary>
        /// A fresh instance passes both type checks in CopyTo, so the result carries the same
        /// registers and saved values; null comes back only if CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipDP3263ExtendProperty obj = new ChipDP3263ExtendProperty();
            if (this.CopyTo(obj))
            {
                return obj;
            }
            return null;
        }

        /// <summary>
        /// 曲线折点校验位
        /// </summary>
        public byte ConstantCurrentOutputInflectionPointGrade//曲线折点
        {
            // Uses bit arguments 7 and 5 of register 5; the same word also holds
            // ShadowEliminationLevel at bits 4 to 0.
            get { return (byte)UShortOperation.GetBitsValue(this.RegisterArray[5], 7, 5); }
            set { this.RegisterArray[5] = UShortOperation.SetBitsValue(this.RegisterArray[5], 7, 5, value); }//设置校验位
        }

        public byte ErrConstantCurrentOutputInflectionPointGrade
        {
            // Same bit positions as ConstantCurrentOutputInflectionPointGrade, but kept in
            // FirstRegValue instead of the register array, so it is a separate saved copy of that
            // field.
            get { return (byte)UShortOperation.GetBitsValue(this.FirstRegValue, 7, 5); }
            set { FirstRegValue = UShortOperation.SetBitsValue(this.FirstRegValue, 7, 5, value); }
        }

        /// <summary>
        /// 复位时将当前的regIC_ConstantCurrentOutputInflectionPointGrade寄存器
        /// 的值赋值给regErrber_Intriducion_ConstantCurrentOutputInfectionPointGrade，即回退到之前的操作
        /// </summary>
        public void ReturnErrConstantCurrentOutputInflectionPointGrade()
        {
            // Copies only the field at bits 7 to 5; the other bits of FirstRegValue keep their
            // values.
            this.ErrConstantCurrentOutputInflectionPointGrade = this.ConstantCurrentOutputInflectionPointGrade;
        }

        #region  低灰提升
        /// <summary>
        /// 低灰提升
        /// </summary>
        public byte LowGreyPittingOptimization
        {
            get
            {
                // Uses bits 2 to 1 of register 6; a stored 0 is reported as 1.
                byte luminPointMoveSegNum = (byte)UShortOperation.GetBitsValue(this.RegisterArray[6], 2, 1);
                if (0 == luminPointMoveSegNum)
                {
                    luminPointMoveSegNum = 1;
                }
                return luminPointMoveSegNum;
            }
            set
            {
                //移动长度至少为1
                if (0 == value)
                {
                    // Writing 0 stores 1 instead, matching the getter, so this property can never
                    // leave the field at 0.
                    value = 1;
                }

                this.RegisterArray[6] = UShortOperation.SetBitsValue(this.RegisterArray[6], 2, 1, value);
            }
        }
        #endregion

        #region GammaDimingContrl Gamma调节等级（粗，细调）
        /// <summary>
        /// Gamma平滑等级（粗）
        /// </summary>
        public byte GammaSmoothingLevelCoarse
        {
            // Register 1 holds the coarse pair at bit 7 (enable) and bits 6 to 5 (level) and the
            // fine pair at bit 4 (enable) and bits 3 to 0 (level).
            get { return (byte)UShortOperation.GetBitsValue(this.RegisterArray[1], 6, 5); }
            set { this.RegisterArray[1] = UShortOperation.SetBitsValue(this.RegisterArray[1], 6, 5, value); }
        }

        /// <summary>
        /// Gamma平滑等级（细）
        /// </summary>
        public byte GammaSmoothingLevelExquisite
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RegisterArray[1], 3, 0); }
            set { this.RegisterArray[1] = UShortOperation.SetBitsValue(this.RegisterArray[1], 3, 0, value); }
        }

        /// <summary>
        /// Gamma微调使能（粗调）
        /// </summary>
        public bool GammaSmoothingLevelCoarseEn
        {
            get { return UShortOperation.GetBitsValue(this.RegisterArray[1], 7, 7) > 0; }
            set { this.RegisterArray[1] = UShortOperation.SetBitsValue(this.RegisterArray[1], 7, 7, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// Gamma微调使能（细调）
        /// </summary>
        public bool GammaSmoothingLevelExquisiteEn
        {
            get { return UShortOperation.GetBitsValue(this.RegisterArray[1], 4, 4) > 0; }
            set { this.RegisterArray[1] = UShortOperation.SetBitsValue(this.RegisterArray[1], 4, 4, (ushort)(value ? 1 : 0)); }
        }
        #endregion

        #region Shadow Elimination 暗区增强

        /// <summary>
        /// 暗区增强使能
        /// </summary>
        public bool ShadowEliminationLevelEnable
        {
            // Register 3 bit 5; bit 4 of the same word is CouplingOptimizationLevelEn.
            get { return UShortOperation.GetBitsValue(this.RegisterArray[3], 5, 5) > 0; }
            set { this.RegisterArray[3] = UShortOperation.SetBitsValue(this.RegisterArray[3], 5, 5, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 暗区增强等级
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RegisterArray[5], 4, 0); }
            set { this.RegisterArray[5] = UShortOperation.SetBitsValue(this.RegisterArray[5], 4, 0, value); }
        }
        #endregion

        #region Coupling Elimination 耦合抑制

        /// <summary>
        /// 耦合抑制使能（第一级）
        /// </summary>
        public bool CouplingOptimization
        {
            // Register 6 bit 3, next to the low-grey field at bits 2 to 1; the RGBV class uses bit
            // 0 of this word for GCLKMutiRateEn.
            get { return UShortOperation.GetBitsValue(this.RegisterArray[6], 3, 3) > 0; }
            set { this.RegisterArray[6] = UShortOperation.SetBitsValue(this.RegisterArray[6], 3, 3, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合抑制使能（第二级）
        /// </summary>
        public bool CouplingOptimizationLevelEn
        {
            get { return UShortOperation.GetBitsValue(this.RegisterArray[3], 4, 4) > 0; }
            set { this.RegisterArray[3] = UShortOperation.SetBitsValue(this.RegisterArray[3], 4, 4, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合抑制等级（第二级）
        /// </summary>
        public byte CouplingOptimizationLevel
        {
            // Register 4 bits 4 to 0; bit 6 holds FailureLEDElimination and bit 7 is written by
            // BlackScreenEnergySaving in the RGBV class.
            get { return (byte)UShortOperation.GetBitsValue(this.RegisterArray[4], 4, 0); }
            set { this.RegisterArray[4] = UShortOperation.SetBitsValue(this.RegisterArray[4], 4, 0, value); }
        }

        /// <summary>
        /// 耦合系数（第一级）
        /// </summary>
        public byte CouplingCoefficient7_4
        {
            // Register 0 holds two coefficients: this one at bits 7 to 4 and
            // CouplingCoefficient3_0 at bits 3 to 0.
            get { return (byte)UShortOperation.GetBitsValue(this.RegisterArray[0], 7, 4); }
            set { this.RegisterArray[0] = UShortOperation.SetBitsValue(this.RegisterArray[0], 7, 4, value); }
        }

        /// <summary>
        /// 耦合系数（第二级）
        /// </summary>
        public byte CouplingCoefficient3_0
        {
            // Stored one lower than the public value: setting 4 writes 3 and a stored 3 reads back
            // as 4, so the getter never returns 0. Setting 0 becomes 0xFFFF after the ushort cast.
            get { return (byte)(UShortOperation.GetBitsValue(this.RegisterArray[0], 3, 0) + 1); }
            set { this.RegisterArray[0] = UShortOperation.SetBitsValue(this.RegisterArray[0], 3, 0, (ushort)(value - 1)); }
        }

        /// <summary>
        /// 失效灯耦合消除
        /// </summary>
        public bool FailureLEDElimination
        {
            // Tests for exactly 1 rather than greater than 0; for a single bit the result is the
            // same.
            get { return UShortOperation.GetBitsValue(this.RegisterArray[4], 6, 6) == 1; }
            set { this.RegisterArray[4] = UShortOperation.SetBitsValue(this.RegisterArray[4], 6, 6, (ushort)(value ? 1 : 0)); }
        }
        #endregion


        #region 归一化点
        public ushort CurrentGain
        {
            // Register 2 bits 7 to 0; the getter narrows through byte, so the ushort result is at
            // most 255. The RGBV class exposes this per colour as RedGain, GreenGain, BlueGain and
            // VRedGain.
            get { return (byte)UShortOperation.GetBitsValue(this.RegisterArray[2], 7, 0); }
            set { this.RegisterArray[2] = UShortOperation.SetBitsValue(this.RegisterArray[2], 7, 0, value); }
        }
        #endregion
    }
}
