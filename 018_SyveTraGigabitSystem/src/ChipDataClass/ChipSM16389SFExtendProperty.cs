/*
 * Holds the 34 register words of one chip type as a serializable extended property, and exposes
 * single tuning options as properties that read and write bit fields inside those words through
 * UShortOperation. The constructor tags each instance with its chip type. CopyTo copies the
 * separate first register value and the whole register array into another instance of the same
 * class, and Clone builds a new instance and fills it through CopyTo. Every option property works
 * directly on RegisterArray, so options stored in the same word share it, and each change is a
 * read-modify-write of that word.
 */
using System;
using System.Collections.Generic;


using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片扩展属性
    /// </summary>
    [Serializable]
    public class ChipSM16389SFExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 34个寄存器
        /// </summary>
        public const int REG_LENGTH = 34;

        /// <summary>
        /// Kept apart from RegisterArray and copied explicitly by CopyTo, so it is not one of the
        /// words the option properties address.
        /// </summary>
        public ushort FirstRegValue { get; set; }

        /// <summary>
        /// Public field, so callers may replace it. The option properties index words 10 to 30
        /// directly and need at least 31 entries, while CopyTo grows a shorter array to 34 before
        /// copying.
        /// </summary>
        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSM16389SFExtendProperty()
        {
            // Every new instance gets its chip type here, including the one Clone creates, because
            // CopyTo does not touch ChipType.
            this.ChipType = new ChipType(256);
        }

        #region 实现基类方法
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="obj">被复制对象</param>
        /// <returns>TRUE：成功；FALSE：失败</returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or for any other type and leaves the target unchanged. Clone
            // uses this result to decide whether to return the copy.
            if (null == obj)
            {
                return false;
            }
            if (!(obj is ChipSM16389SFExtendProperty))
            {
                return false;
            }

            ChipSM16389SFExtendProperty instance = (ChipSM16389SFExtendProperty)obj;
            // A source array shorter than 34 is replaced on this object itself by a 34-element
            // array. The old words stay at the front and the rest are zero, so a 20-word array
            // becomes 34 words with words 20 to 33 zero. Copying therefore can change the source.
            if (RegisterArray.Length < REG_LENGTH)
            {
                ushort[] tempArray = RegisterArray;
                RegisterArray = new ushort[REG_LENGTH];
                Array.Copy(tempArray, RegisterArray, tempArray.Length);
            }
            // The array is replaced whenever the target is a different object from this one, so after a
            // copy the target always owns a fresh 34-element array and never shares storage with
            // the source.
            if (!object.ReferenceEquals(instance, this))
            {
                instance.RegisterArray = new ushort[REG_LENGTH];
            }
            // When the target is this object, no new array is made, and the copy below runs from
            // the array onto itself.
            instance.FirstRegValue = this.FirstRegValue;
            if (null != this.RegisterArray)
            {
                Array.Copy(this.RegisterArray, instance.RegisterArray, this.RegisterArray.Length);
            }

            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆的对象</returns>
        public override object Clone()
        {
            ChipSM16389SFExtendProperty instance = new ChipSM16389SFExtendProperty();
            // A fresh instance of this class passes CopyTo's null and type checks, so the clone
            // gets the first register value and its own copy of the words.
            if (true == this.CopyTo(instance))
            {
                return instance;
            }
            return null;
        }

        #endregion

        #region 可选择优化开启
        /// <summary>
        /// 耦合优化3(暗耦合优化)开关
        /// </summary>
        public bool CouplingOptimizeEn3
        {
            get
            {
                // Reads bit position 2 of word 10, and any non-zero result counts as on. Word 10
                // also holds CouplingOptimizeLevel3 at positions 1 to 0.
                return (UShortOperation.GetBitsValue(RegisterArray[10], 2, 2) > 0);
            }
            set
            {
                // The setter passes the current word back into SetBitsValue and stores the result,
                // so the other fields of word 10 are written on the same value rather than on a
                // fresh word.
                RegisterArray[10] = UShortOperation.SetBitsValue(RegisterArray[10], 2, 2, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合优化3(暗耦合优化)调整强度
        /// </summary>
        public byte CouplingOptimizeLevel3
        {
            get
            {
                // Two-position field (1 to 0) of word 10. The byte value is widened to ushort when
                // it is passed to SetBitsValue.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[10], 1, 0);
            }
            set
            {
                RegisterArray[10] = UShortOperation.SetBitsValue(RegisterArray[10], 1, 0, value);
            }
        }

        /// <summary>
        /// 耦合优化4(隔行耦合优化)开关
        /// </summary>
        public bool CouplingOptimizeEn4
        {
            get
            {
                // Five options share word 11: CouplingOptimizeEn4 at position 7, AwaitMode at 5,
                // AutoEnergyPattern at 4, LowGrayHomogeneity at 3 to 2, and the high part of
                // CouplingOptimize2 at 1 to 0. No property here uses position 6.
                return (UShortOperation.GetBitsValue(RegisterArray[11], 7, 7) > 0);
            }
            set
            {
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 等待模式设置 开关
        /// </summary>
        public bool AwaitMode
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[11], 5, 5) > 0);
            }
            set
            {
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 5, 5, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 自动黑能量图案 开关
        /// </summary>
        public bool AutoEnergyPattern
        {
            get
            {
                // Inverted flag: the option reads as on when bit 4 of word 11 is 0, and the setter
                // writes 0 for true and 1 for false.
                return (UShortOperation.GetBitsValue(RegisterArray[11], 4, 4) > 0) ? false : true;
            }
            set
            {
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 4, 4, (ushort)(value ? 0 : 1));
            }
        }

        /// <summary>
        /// 低灰优化3(低灰均匀性优化)调整强度
        /// </summary>
        public byte LowGrayHomogeneity
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[11], 3, 2);
            }
            set
            {
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 3, 2, value);
            }
        }

        /// <summary>
        /// 耦合优化2(弱发光亮线优化)
        /// </summary>
        public int CouplingOptimize2
        {
            get
            {
                // Joins a 10-bit value from two words. Positions 1 to 0 of word 11 give the top
                // two bits, shifted left by 8, and positions 7 to 0 of word 12 give the low eight.
                return (UShortOperation.GetBitsValue(RegisterArray[11], 1, 0) << 8)
                    + UShortOperation.GetBitsValue(RegisterArray[12], 7, 0);
            }
            set
            {
                // Splits the value back the same way. For example, 677 (0x2A5) writes 2 into word
                // 11 and 165 (0xA5) into word 12, and reading then returns (2 << 8) + 165 = 677.
                // The masks drop anything above 10 bits, so 1024 is stored as 0.
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11],
                    1, 0, (ushort)((value >> 8) & 0x3));
                RegisterArray[12] = UShortOperation.SetBitsValue(RegisterArray[12],
                    7, 0, (ushort)(value & 0xFF));
            }
        }

        /// <summary>
        /// 消影调整强度1
        /// </summary>
        public byte BlankingTime1
        {
            get
            {
                // Positions 4 to 0 of word 13, the only field any property here places in that
                // word.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[13], 4, 0);
            }
            set
            {
                RegisterArray[13]  = UShortOperation.SetBitsValue(RegisterArray[13], 4, 0, value);
            }
        }

        /// <summary>
        /// 首行补偿强度
        /// </summary>
        public byte FirstLineCompensation
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[14], 4, 0);
            }
            set
            {
                RegisterArray[14] = UShortOperation.SetBitsValue(RegisterArray[14], 4, 0, value);
            }
        }

        /// <summary>
        /// 跨单元补偿模式
        /// </summary>
        public bool FramesSynchronizationMode
        {
            get
            {
                // Bit 3 of word 19. No other property here uses word 19.
                return (UShortOperation.GetBitsValue(RegisterArray[19], 3, 3) > 0);
            }
            set
            {
                RegisterArray[19] = UShortOperation.SetBitsValue(RegisterArray[19], 3, 3, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 低灰优化2(低灰抖动优化)调整强度
        /// </summary>
        public byte LowGrayOptimize2
        {
            get
            {
                // Word 20 holds three fields: LowGrayOptimize2 at 6 to 4, OpenTest at 3 and
                // EliminateOpenCrossGrade at 2 to 0.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[20], 6, 4);
            }
            set
            {
                RegisterArray[20] = UShortOperation.SetBitsValue(RegisterArray[20], 6, 4, value);
            }
        }
        /// <summary>
        /// 开路测试
        /// </summary>
        public bool OpenTest
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[20], 3, 3) > 0);
            }
            set
            {
                RegisterArray[20] = UShortOperation.SetBitsValue(RegisterArray[20],
                    3, 3, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 过消强度
        /// </summary>
        public byte EliminateOpenCrossGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[20], 2, 0);
            }
            set
            {
                RegisterArray[20] = UShortOperation.SetBitsValue( RegisterArray[20], 2, 0, value);
            }
        }

        /// <summary>
        /// 耦合加强模式
        /// </summary>
        public bool CouplingEnhancePattern
        {
            get
            {
                // Word 21 is divided among four properties: CouplingEnhancePattern at 7,
                // LowGrayOptimize1 at 6 to 4, LowGrayAcrossStripeOptimize at 3 to 2 and
                // CouplingGrade at 1 to 0. Setting any one of them stores a new value for the
                // whole word.
                return (UShortOperation.GetBitsValue(RegisterArray[21], 7, 7) > 0);
            }
            set
            {
                RegisterArray[21] = UShortOperation.SetBitsValue(RegisterArray[21], 7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 低灰优化1(低灰并置线/单元接口优化)调整强度
        /// </summary>
        public byte LowGrayOptimize1
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[21], 6, 4);
            }
            set
            {
                RegisterArray[21] = UShortOperation.SetBitsValue(RegisterArray[21], 6, 4, value);
            }
        }

        /// <summary>
        /// 低灰跨单元差优化(灰跨单元优化)调整强度
        /// </summary>
        public byte LowGrayAcrossStripeOptimize
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[21], 3, 2);
            }
            set
            {
                RegisterArray[21] = UShortOperation.SetBitsValue(RegisterArray[21], 3, 2, value);
            }
        }

        /// <summary>
        /// 耦合强度
        /// </summary>
        public byte CouplingGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[21], 1, 0);
            }
            set
            {
                RegisterArray[21] = UShortOperation.SetBitsValue(RegisterArray[21], 1, 0, value);
            }
        }

        /// <summary>
        /// Gain Gain Select
        /// </summary>
        public int Gain
        {
            get
            {
                // Six-position field (5 to 0) of word 22, returned as int without a cast.
                return UShortOperation.GetBitsValue(RegisterArray[22], 5, 0);
            }
            set
            {
                // The int is cast to ushort before SetBitsValue, so a negative value such as -1
                // arrives as 65535.
                RegisterArray[22] = UShortOperation.SetBitsValue(RegisterArray[22], 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 消影调整强度1
        /// </summary>
        public byte BlankingGrade1
        {
            get
            {
                // Positions 4 to 0 of word 25, a separate word from the one BlankingTime1 uses.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[25], 4, 0);
            }
            set
            {
                RegisterArray[25] = UShortOperation.SetBitsValue(RegisterArray[25], 4, 0, value);
            }
        }

        /// <summary>
        /// 首行暗补偿强度
        /// </summary>
        public byte FirstLineDarkCompensationGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[26], 4, 0);
            }
            set
            {
                RegisterArray[26] = UShortOperation.SetBitsValue(RegisterArray[26], 4, 0, value);
            }
        }

        /// <summary>
        /// 消影2开关
        /// </summary>
        public bool BlankingOpen2
        {
            get
            {
                // Word 27 holds BlankingOpen2 at position 7 and BlankingGrade2 at 4 to 0. No
                // property here uses positions 6 and 5.
                return (UShortOperation.GetBitsValue(RegisterArray[27], 7, 7) > 0);
            }
            set
            {
                RegisterArray[27] = UShortOperation.SetBitsValue(RegisterArray[27], 7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 消影调整强度2
        /// </summary>
        public byte BlankingGrade2
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[27], 4, 0);
            }
            set
            {
                RegisterArray[27] = UShortOperation.SetBitsValue(RegisterArray[27], 4, 0, value);
            }
        }

        /// <summary>
        /// 消影时间调整强度2
        /// </summary>
        public byte BlankingTime2
        {
            get
            {
                // Word 30 is the highest index any property reads, which is why RegisterArray
                // needs at least 31 entries.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[30], 4, 0);
            }
            set
            {
                RegisterArray[30] = UShortOperation.SetBitsValue(RegisterArray[30], 4, 0, value);
            }
        }
        /// <summary>
        /// 耦合优化1(亮线优化)
        /// </summary>
        public byte CouplingOptimize1
        {
            get
            {
                // Positions 4 to 0 of word 29. It is declared after the word 30 property but
                // stored in the lower word.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[29], 4, 0);
            }
            set
            {
                RegisterArray[29] = UShortOperation.SetBitsValue(RegisterArray[29], 4, 0, value);
            }
        }
        #endregion
    }
}
