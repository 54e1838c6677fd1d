/*
 * Holds one chip's extended register settings: an 18-word register image and a separate 7-word
 * block for bad-point removal. Each named setting is a bit range inside a word of RegisterArray,
 * read and written through UShortOperation.GetBitsValue and SetBitsValue, so several properties
 * share a word and all of them read and write the same array. CopyTo pads this instance's arrays
 * to full length and then copies both into another instance. Clone builds a fresh instance and
 * fills it through CopyTo.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipMBS7752ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Size used to create RegisterArray and to pad a shorter one in CopyTo; the property
        /// indices below (0 to 16) must stay under it.
        /// </summary>
        public const int REG_LENGTH = 18;
        /// <summary>
        /// Size used to create RemoveBadPointsRegValue and to pad a shorter one in CopyTo.
        /// </summary>
        public const int REMOVEBADPOINTSLENGTH = 7;
        public ushort FirstRegValue {get;set;}
        /// <summary>
        /// The setter accepts arrays of any length, which is why CopyTo first pads a short array
        /// back to REG_LENGTH.
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[REG_LENGTH];

        /// <summary>
        /// 去除坏点相关寄存器
        /// </summary>
        public ushort[] RemoveBadPointsRegValue { get; set; } = new ushort[REMOVEBADPOINTSLENGTH];
        /// <summary>
        /// Every instance, including those made by Clone, gets its ChipType here rather than from
        /// CopyTo.
        /// </summary>
        public ChipMBS7752ExtendProperty()
        {
            ChipType = new ChipType(409, false);
        }

        /// <summary>
        /// Returns false for null or for an object that is not this type; otherwise it copies both
        /// arrays and returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            { return false; }

            if (!(obj is ChipMBS7752ExtendProperty))
            { return false; }
            ChipMBS7752ExtendProperty proPerty = (ChipMBS7752ExtendProperty)obj;

            // Pads this instance's own array, not the target's. For example, a 10-word array
            // becomes 18 words, keeping the first 10 values and zero-filling the last 8.
            if (RegisterArray.Length < REG_LENGTH)
            {
                ushort[] ushortTemp = RegisterArray;
                RegisterArray = new ushort[REG_LENGTH];
                Array.Copy(ushortTemp, RegisterArray, ushortTemp.Length);
            }

            // == compares array references. A target that already shares this exact array keeps
            // it; any other target gets a new zeroed REG_LENGTH array, so the two instances end up
            // with separate storage.
            if (proPerty.RegisterArray == null || !(proPerty.RegisterArray == this.RegisterArray))
            {
                proPerty.RegisterArray = new ushort[REG_LENGTH];
            }
            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, proPerty.RegisterArray, RegisterArray.Length);
            }

            // Same padding step for the bad-point block, e.g. a 5-word array grows to 7 with two
            // trailing zeros.
            if (RemoveBadPointsRegValue.Length < REMOVEBADPOINTSLENGTH)
            {
                ushort[] ushortTemp = RemoveBadPointsRegValue;
                RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSLENGTH];
                Array.Copy(ushortTemp, RemoveBadPointsRegValue, ushortTemp.Length);
            }

            // Same reference check as for RegisterArray, giving the target its own
            // REMOVEBADPOINTSLENGTH array unless it already shares this one.
            if (proPerty.RemoveBadPointsRegValue == null || !(proPerty.RemoveBadPointsRegValue == this.RemoveBadPointsRegValue))
            {
                proPerty.RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSLENGTH];
            }
            if (RemoveBadPointsRegValue != null)
            {
                Array.Copy(RemoveBadPointsRegValue, proPerty.RemoveBadPointsRegValue, RemoveBadPointsRegValue.Length);
            }

            return true;
        }
        /// <summary>
        /// The clone gets its own copies of both arrays, so editing its bits does not change this
        /// instance.
        /// </summary>
        public override object Clone()
        {
            ChipMBS7752ExtendProperty proPerty = new ChipMBS7752ExtendProperty();

            if (this.CopyTo(proPerty))
            {
                return proPerty;
            }
            else
            {
                return null;
            }
        }
        #region 寄存器属性
        #region 56R_REG0
        /// <summary>
        /// 低灰细节优化
        /// </summary>
        public byte LowGrayLevelOptimization
        {
            // Maps the caller's value to the 2-bit code: 3→0, 4→1, 1→2, and anything else,
            // including 2, 0 or 5, →3.
            set
            {
                if (value == 3)
                {
                    value = 0;
                }
                else if (value == 4)
                {
                    value = 1;
                }
                else if (value == 1)
                {
                    value = 2;
                }
                else
                {
                    value = 3;
                }
                // The code is stored in bits 1 to 0 of word 0.
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 1, 0, value);
            }
            get
            {
                // Inverse of the setter's mapping: 0→3, 1→4, 2→1, 3→2. Round trips hold for inputs
                // 1 to 4, while any other input reads back as 2.
                byte getValue = (byte)UShortOperation.GetBitsValue(RegisterArray[0], 1, 0);
                if (getValue == 0)
                {
                    return 3;
                }
                else if(getValue == 1)
                {
                    return 4;
                }
                else if (getValue == 2)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
        }
        #endregion

        #region 56R_REG1
        /// <summary>
        /// 65灰阶
        /// </summary>
        public bool DarkBlockCompensationEn
        {
            set
            {
                // Word 9 holds this enable flag in bit 15 and three 5-bit values below it, in bits
                // 14–10, 9–5 and 4–0.
                RegisterArray[9] = UShortOperation.SetBitsValue(RegisterArray[9], 15, 15, (ushort)(value ? 1 : 0));
            }
            get
            {
                // Any nonzero value in bit 15 reads as true.
                return UShortOperation.GetBitsValue(RegisterArray[9], 15, 15) > 0 ? true : false;
            }
        }
        public byte DarkBlockCompensationOne
        {
            set
            {
                // A 5-bit field, so only 0 to 31 fit.
                RegisterArray[9] = UShortOperation.SetBitsValue(RegisterArray[9], 14, 10, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[9], 14, 10);
            }
        }
        public byte DarkBlockCompensationTwo
        {
            set
            {
                RegisterArray[9] = UShortOperation.SetBitsValue(RegisterArray[9], 9, 5, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[9], 9, 5);
            }
        }
        public byte DarkBlockCompensationThree
        {
            set
            {
                RegisterArray[9] = UShortOperation.SetBitsValue(RegisterArray[9], 4, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[9], 4, 0);
            }
        }
        #endregion

        #region 56R_REG2
        /// <summary>
        /// 低灰均匀度调节
        /// </summary>
        public byte LowGrayAdjustGrade
        {
            set
            {
                // Word 10 is shared: bits 4–0 hold this grade, bits 9–5 hold
                // AdvancedLowAshColorCastCompensation1, bits 14–10 hold the first-sweep dim value,
                // and bit 15 holds its enable flag.
                RegisterArray[10] = UShortOperation.SetBitsValue(RegisterArray[10], 4, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[10], 4, 0);
            }
        }

        /// <summary>
        /// 第0扫去dim使能
        /// </summary>
        public bool FirstSweepDimEliminationEn
        {
            set
            {
                RegisterArray[10] = UShortOperation.SetBitsValue(RegisterArray[10], 15, 15, (ushort)(value ? 1 : 0));
            }
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[10], 15, 15) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 第0扫去dim(0-31)
        /// </summary>
        public byte FirstSweepDimElimination
        {
            set
            {
                RegisterArray[10] = UShortOperation.SetBitsValue(RegisterArray[10], 14, 10, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[10], 14, 10);
            }
        }

        #endregion

        #region 56R_REG3
        /// <summary>
        /// 低灰偏色补偿1使能
        /// </summary>
        public bool AdvancedLowAshColorCastCompensation1En
        {
            set
            {
                // Word 11 holds the two compensation enable flags in bits 5 and 6, and
                // compensation value 2 in bits 4–0.
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 5, 5, (ushort)(value ? 1 : 0));
            }
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[11], 5, 5) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 低灰偏色补偿2使能
        /// </summary>
        public bool AdvancedLowAshColorCastCompensation2En
        {
            set
            {
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 6, 6, (ushort)(value ? 1 : 0));
            }
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[11], 6, 6) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 低灰偏色补偿1(1-30)
        /// </summary>
        public byte AdvancedLowAshColorCastCompensation1
        {
            set
            {
                // Unlike its enable flag in word 11, compensation value 1 lives in word 10, bits
                // 9–5.
                RegisterArray[10] = UShortOperation.SetBitsValue(RegisterArray[10], 9, 5, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[10], 9, 5);
            }
        }
        /// <summary>
        /// 低灰偏色补偿2(0-30)
        /// </summary>
        public byte AdvancedLowAshColorCastCompensation2
        {
            set
            {
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 4, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[11], 4, 0);
            }
        }

        #endregion

        #region 56R_REG14
        /// <summary>
        /// 开路检测电流等级
        /// </summary>
        public byte OpenTestGrade
        {
            set
            {
                // The grade is stored minus one in the 3-bit field 8–6, so grades 1 to 8 become
                // codes 0 to 7. For example, grade 3 is written as 2.
                RegisterArray[14] = UShortOperation.SetBitsValue(RegisterArray[14], 8, 6, (ushort)(value - 1));
            }
            get
            {
                // Adds the offset back, so a stored 0 reads as grade 1.
                return (byte)(UShortOperation.GetBitsValue(RegisterArray[14], 8, 6) + 1);
            }
        }
        #endregion
        #region 56R_REG16
        /// <summary>
        /// 增益0-55
        /// </summary>
        public int Gain
        {
            set
            {
                // Bits 5–0 of word 16 form a 6-bit field, so codes 0 to 63 fit; the summary gives
                // 0–55 as the range.
                RegisterArray[16] = UShortOperation.SetBitsValue(RegisterArray[16], 5, 0, (ushort)value);
            }
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[16], 5, 0);
            }
        }
        #endregion

        #endregion
    }
}
