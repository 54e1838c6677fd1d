using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Holds the SM16388 register words. Each property below reads or writes a bit range (high bit,
    /// low bit) within one word.
    /// PLACEHOLDER: the tree gives no SM16388 register map. The seven words and their bit fields
    /// follow its sibling SM16369 (ChipSM16369ExtendProperty, 363), whose RGBV property has the same
    /// layout as the SM16388's and whose fields the SM16388 pages edit under the same names.
    /// </summary>
    public class ChipSM16388ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 保存16369芯片的寄存器数值
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[REG_LENGTH];
        /// <summary>
        /// Seven register words, indexed 0–6. The bit-field accessors below use indices 0 through
        /// 5.
        /// </summary>
        public static readonly int REG_LENGTH = 7;

        public ChipSM16388ExtendProperty()
            : base()
        {
            ChipType = ChipType.Chip_SM16388;
        }

        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }
            if (!(obj is ChipSM16388ExtendProperty))
            {
                return false;
            }
            ChipSM16388ExtendProperty destProp = (ChipSM16388ExtendProperty)obj;

            #region 复制寄存器数组
            // The destination gets a fresh array, so the copy does not share storage with the
            // source. A source array longer than REG_LENGTH makes Array.Copy throw. A null source
            // leaves the destination array untouched.
            if (RegisterArray != null)
            {
                destProp.RegisterArray = new ushort[REG_LENGTH];
                System.Array.Copy(RegisterArray, destProp.RegisterArray, RegisterArray.Length);
            }
            #endregion

            return true;
        }


        public override object Clone()
        {
            ChipSM16388ExtendProperty prop = new ChipSM16388ExtendProperty();
            // CopyTo only fails for a null or foreign target, so with a new instance this always
            // returns the copy.
            if (CopyTo(prop))
            {
                return prop;
            }
            return null;
        }

        /// <summary>
        /// 第一级消影等级
        /// </summary>
        public byte ShadowEliminationLevel_1
        {
            get
            {
                // Bits 14..10 of word 2, a 5-bit field (0–31).
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 14, 10);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 14, 10, value);
            }
        }
        /// <summary>
        /// 第一级消影时间
        /// </summary>
        public byte ShadowEliminationTime_1
        {
            get
            {
                // Bits 5..2 of word 1, a 4-bit field (0–15).
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 5, 2);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 5, 2, value);
            }
        }
        /// <summary>
        /// 第二级是否使能
        /// </summary>
        public bool ShadowEliminationEnable_2
        {
            get
            {
                // Single bit 6 of word 0; any nonzero value reads as true.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 6, 6) > 0;
            }
            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 6, 6, (ushort)(value == true ? 1 : 0));
            }
        }
        /// <summary>
        /// 第二级消影等级
        /// </summary>
        public byte ShadowEliminationLevel_2
        {
            get
            {
                // Bits 12..8 of word 3, a 5-bit field.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 12, 8);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 12, 8, value);
            }
        }
        /// <summary>
        /// 第三级是否使能
        /// </summary>
        public bool ShadowEliminationEnable_3
        {
            get
            {
                // Bit 10 of word 4, next to the 5-bit level field at bits 15..11.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 10, 10) > 0;
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 10, 10, (ushort)(value == true ? 1 : 0));
            }
        }
        /// <summary>
        /// 第三级消影等级
        /// </summary>
        public byte ShadowEliminationLevel_3
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 15, 11);
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 15, 11, value);
            }
        }

        /// <summary>
        /// 首行暗补偿等级
        /// </summary>
        public byte FirstLineDarkCompensationLevel
        {
            get
            {
                // Bits 9..5 of word 2, sharing the word with shadow level 1 and the energy-saving
                // mode.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 9, 5);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 9, 5, value);
            }
        }

        /// <summary>
        /// 首行暗补偿时间
        /// </summary>
        public byte FirstLineDarkCompensationTime
        {
            get
            {
                // Bits 3..0 of word 3, a 4-bit field.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 3, 0);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 3, 0, value);
            }
        }
        /// <summary>
        /// 低灰补偿等级1
        /// </summary>
        public byte LowGrayCompsention1
        {
            get
            {
                // Bits 14..12 of word 1, a 3-bit field (0–7).
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 14, 12);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 14, 12, value);
            }
        }
        /// <summary>
        /// 低灰补偿等级2
        /// </summary>
        public byte LowGrayCompsention2
        {
            get
            {
                // Bits 15..13 of word 3, above the shadow level 2 field.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 15, 13);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 15, 13, value);
            }
        }
        /// <summary>
        /// 低灰横纹改善
        /// </summary>
        public byte LowGrayHorizontalStripesImproved
        {
            get
            {
                // Bits 1..0 of word 4, a 2-bit field (0–3).
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 1, 0);
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 1, 0, value);
            }
        }

        /// <summary>
        /// 耦合增强模式使能
        /// </summary>
        public bool CoupledEnhancementModeEn
        {
            get
            {
                // Top bit (15) of word 0.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 15,15) >0;
            }
            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 15,15, (ushort)(value == true ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合优化时间1
        /// </summary>
        public byte CouplingOptimization_1
        {
            get
            {
                // Bits 9..5 of word 4, just below the third-level enable bit.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 9, 5);
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 9, 5, value);
            }
        }
        /// <summary>
        /// 耦合优化时间2
        /// </summary>
        public ushort CouplingOptimization_2
        {
            // A 9-bit field (bits 8..0 of word 5, range 0–511), so it is typed ushort rather than
            // byte.
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[5], 8, 0);
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 8, 0, value);
            }
        }

        /// <summary>
        /// 节能模式选择
        /// </summary>
        public byte EnergySavingMode
        {
            get
            {
                // Bits 1..0 of word 2, a 2-bit field.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 1, 0);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 1, 0, value);
            }
        }

        /// <summary>
        /// 灰阶一致性
        /// </summary>
        public byte GrayScaleUniformity
        {
            get
            {
                // Bits 1..0 of word 1.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 1, 0);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 1, 0, value);
            }
        }

        /// <summary>
        /// 串扰消除等级
        /// </summary>
        public byte CrossEliminationLevel
        {
            get
            {
                // Bits 6..4 of word 3, a 3-bit field.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 6, 4);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 6, 4, value);
            }
        }
    }
}
