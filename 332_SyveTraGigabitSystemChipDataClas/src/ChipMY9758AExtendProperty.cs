/*
 * Keeps a chip register image as nine 16-bit words and lets callers read and write named settings
 * as bit fields inside those words, through UShortOperation's bit get and set helpers. Settings
 * stored in word 0 are also written into word 6 on every set, so the two words hold the same value
 * for those bits, while reads come only from word 0. The other settings each sit in one bit range
 * of words 1 to 5, except CompensateTime, which is split between word 1 and word 0. CopyTo and
 * Clone give an independent copy of the register array, and the class is marked serializable.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipMY9758AExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of register words. The setters index words 0 to 6, so words 7 and 8 are carried
        /// and copied but have no named property here.
        /// </summary>
        public static readonly int REG_LENGTH = 9;

        /// <summary>
        /// Starts as nine zero words. The property is settable, so any array assigned here must
        /// have at least seven elements, or the accessors below throw IndexOutOfRangeException; a
        /// null array makes them throw NullReferenceException.
        /// </summary>
        public UInt16[] RegisterArray
        {
            get;
            set;
        } = new UInt16[REG_LENGTH];
        

        /// <summary>
        /// Fixes ChipType to MY9758A after the base constructor runs. Clone relies on this
        /// constructor, so copies get the same chip type without CopyTo touching it.
        /// </summary>
        public ChipMY9758AExtendProperty()
            : base()
        {
            this.ChipType = ChipType.MY9758A;
        }

        /// <summary>
        /// Copies only RegisterArray into another instance of this type. Returns false for null or
        /// a different type and leaves the target untouched. When the source array is null, the
        /// target keeps its own array and true is still returned.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipMY9758AExtendProperty))
            {
                return false;
            }

            ChipMY9758AExtendProperty dest = (ChipMY9758AExtendProperty)obj;

            if (this.RegisterArray != null)
            {
                // The target gets a fresh array, so later writes to either object do not affect
                // the other. Array.Copy then copies the source length, which throws
                // ArgumentException if more than nine words were assigned to the source.
                dest.RegisterArray = new UInt16[REG_LENGTH];

                Array.Copy(this.RegisterArray, dest.RegisterArray, this.RegisterArray.Length);
            }
            return true;
        }

        /// <summary>
        /// Builds a new instance through the constructor and fills its registers with CopyTo; the
        /// result is null only when CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipMY9758AExtendProperty cbep = new ChipMY9758AExtendProperty();

            if (this.CopyTo(cbep))
            {
                return cbep;
            }

            return null;
        }

        #region DCLK设置
        /// <summary>
        /// 写DCLK
        /// 1：芯片写数据时钟设置方式 0：倍频  1：非倍频
        /// </summary>
        public byte DCLKMode
        {
            get
            {
                // Reads the whole low byte of word 0 (bits 7..0). LowAshUniformity,
                // NonIntegerGrayScale, GrayScaleUpgrade, CompensateTime's top bit, UplinkMode and
                // GCKDoubFrequency occupy these same bits, so a write here replaces all of them at
                // once.
                return (byte)(UShortOperation.GetBitsValue(RegisterArray[0], 7, 0));
            }

            set
            {
                // Word 6 is kept as a mirror of word 0 for these bits. Changing word 0 without the
                // matching change to word 6 would leave the two images disagreeing.
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 7, 0, value);
                RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 7, 0, value);
            }
        }

        /// <summary>
        /// 扫描行数
        /// 芯片外围电路配置，一般为1/4
        /// </summary>
        public byte ScanNumber
        {
            get
            {
                // The 5-bit field at bits 14..10 is reported plus one, so a stored 3 reads as 4
                // and the readable range is 1 to 32.
                return (byte)(UShortOperation.GetBitsValue(RegisterArray[0], 14, 10) + 1) ;
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 14, 10, value);
                RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 14, 10, value);
            }
        }

        /// <summary>
        /// 刷新率设置
        /// 00：不插黑；01：1/1024的VS周期；10：1/512的VS周期；11：1/256的VS周期
        /// </summary>
        public byte RefreshRate
        {
            get
            {
                // Two-bit field at bits 9..8, values 0 to 3. When it is not zero,
                // GetTotalGclkUnitNumPerScan uses it as the exponent in 1024 / 2^value.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 9, 8);
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 9, 8, value);
                RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 9, 8, value);
            }
        }

        /// <summary>
        /// LowAsh灰度均匀性开关
        /// 0：叫关闭；1：开启
        /// </summary>
        public byte LowAshUniformity
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 7, 6);
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 7, 6, value);
                RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 7, 6, value);
            }
        }

        /// <summary>
        /// 非整数灰度关闭方式
        /// </summary>
        public byte NonIntegerGrayScale
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 5, 5);
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 5, 5, value);
                RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 5, 5, value);
            }
        }

        /// <summary>
        /// 扩展灰度增强是否开启
        /// 0：灰度为16Bit
        /// 1：灰度为17Bit
        /// </summary>
        public byte GrayScaleUpgrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 4, 4);
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 4, 4, value);
                RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 4, 4, value);
            }
        }

        /// <summary>
        /// 上行模式设置
        /// 00：则左、右侧都为上行写入，调整时钟频率
        /// 01：左侧上行右侧下行，调整时钟频率
        /// 10：左侧下行右侧上行，调整时钟频率
        /// 11：允许动态编程
        ///所有芯片设置相同
        /// </summary>
        public byte UplinkMode
        {
            get
            {
                // Bits 2..1, values 0 to 3. Bit 3, between this field and GrayScaleUpgrade,
                // belongs to CompensateTime.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 2, 1);
            }


            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 2, 1, value);
                RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 2, 1, value);
            }
        }

        /// <summary>
        /// GCK双倍频率
        /// 0：GCK不倍频
        /// 1：GCK双倍频
        /// </summary>
        public byte GCKDoubFrequency
        {
            get
            {
                // Bit 0. GetTotalGclkUnitNumPerScan and the scanner's brightness calculation
                // divide by 2^value, so 1 halves those clock counts.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 0, 0);
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 0, 0, value);
                RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 0, 0, value);
            }
        }


        /// <summary>
        /// 上行消影时间，以SCLK为单位
        /// </summary>
        public byte UpVanishingShadow
        {
            get
            {
                // Bits 15..12 of word 1, values 0 to 15. Word-1 fields are not mirrored into
                // another word.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 15, 12);
            }

            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 15, 12, value);
            }
        }

        /// <summary>
        /// 消隐时间，以SCLK为单位
        /// </summary>
        public byte VanishingShadowTime
        {
            get
            {
                // Four-bit field at bits 11..8, values 0 to 15. Each step adds 4 to the per-scan
                // clock count in GetTotalGclkUnitNumPerScan.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 11, 8);
            }

            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 11, 8, value);
            }
        }

        /// <summary>
        /// 耦合时间，以SCLK为单位
        /// </summary>
        public byte CompensateTime
        {
            get
            {
                // A five-bit value: the low four bits come from word 1 bits 7..4 and bit 4 comes
                // from word 0 bit 3. For example, a word-1 field of 5 with word 0 bit 3 set gives
                // 5 + 16 = 21.
                byte reg_1 = (byte)UShortOperation.GetBitsValue(RegisterArray[1], 7, 4);
                UInt16 reg_0 = (UInt16)(UShortOperation.GetBitsValue(RegisterArray[0], 3, 3) << 4);
                return (byte)(reg_1 + reg_0);
            }

            set
            {
                // Splits the value back the same way: 21 stores 21 & 0xf = 5 in word 1 and 21 >> 4
                // = 1 in bit 3 of both word 0 and word 6.
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 7, 4, (UInt16)(value & 0xf));
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 3, 3, (UInt16)(value >> 4));
                RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 3, 3, (UInt16)(value >> 4));
            }
        }

        /// <summary>
        /// 交叉消除设置
        /// 00：交叉消除关闭
        /// 01：驱动芯片交叉消除开启
        /// 10：注册芯片交叉消除开启
        /// 11：保留
        /// </summary>
        public byte CrossEliminate
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 3, 2);
            }

            set
            {
                // A requested 1 is stored as 0, so only 0, 2 and 3 ever reach bits 3..2 through
                // this setter.
                if (1 == value)
                {
                    value = 0;
                }
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 3, 2, value);
            }
        }
        /// <summary>
        /// 检测位置领先
        /// 00：左右驱动IC红蓝检测位置上升；
        /// 01：左右驱动IC绿检测位置上升；
        /// 10：左右驱动IC红绿检测位置上升；
        /// 11：左右驱动IC红蓝绿检测位置上升
        /// </summary>
        public byte DetectionPosition
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 1, 0);
            }

            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 1, 0, value);
            }
        }

        /// <summary>
        /// 黑行节能
        /// </summary>
        public byte BlackEnergySaving
        {
            get
            {
                // Word 2 holds single bits 13, 12, 11 and 10 and the ranges 9..8, 7..6 and 5..0;
                // bits 15..14 have no property.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 13, 13);
            }

            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 13, 13, value);
            }
        }
        /// <summary>
        /// 动态节能
        /// </summary>
        public byte DynamicEnergySaving
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 12, 12);
            }

            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 12, 12, value);
            }
        }
        /// <summary>
        /// 蓝色电流设置
        /// </summary>
        public byte CurrentSetting_1
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 10, 10);
            }

            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 10, 10, value);
            }
        }
        /// <summary>
        /// 绿色电流设置
        /// </summary>
        public byte CurrentSetting_2
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 9, 8);
            }

            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 9, 8, value);
            }
        }
        /// <summary>
        /// 微调设置
        /// </summary>
        public byte FineTuning_3
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 7, 6);
            }

            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 7, 6, value);
            }
        }
        /// <summary>
        /// 电流增益设置
        /// </summary>
        public byte CurrentGain
        {
            get
            {
                // Six-bit field at bits 5..0, values 0 to 63.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 5, 0);
            }

            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 5, 0, value);
            }
        }
        /// <summary>
        /// 红色电流设置
        /// </summary>
        public byte CurrentSetting_3
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 13, 12);
            }

            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 13, 12, value);
            }
        }
        /// <summary>
        /// 耦合模式 11为切换低功耗模式
        /// </summary>
        public byte ConductionMode
        {
            get
            {
                // Only bit 11 is mapped here, so one call can store just 0 or 1.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 11, 11);
            }

            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 11, 11, value);
            }
        }
        /// <summary>
        /// 耦合补偿（粗调电容）
        /// </summary>
        public byte Compensation_crude
        {
            get
            {
                // Bits 10..8, values 0 to 7. Word 3 also holds CurrentSetting_3 at bits 13..12 and
                // TimeSharing at bits 7..0.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 10, 8);
            }

            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 10, 8, value);
            }
        }
        /// <summary>
        /// 分时设置
        /// </summary>
        public byte TimeSharing
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 7, 0);
            }

            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 7, 0, value);
            }
        }
        /// <summary>
        /// 第一行耦合时间
        /// </summary>
        public byte FirstCompensate
        {
            get
            {
                // Word 4 is split into bits 13..8 here (values 0 to 63), bits 7..4 for
                // CouplingOptimization and bits 3..0 for DownVanishingShadow.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 13, 8);
            }

            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 13, 8, value);
            }
        }
        /// <summary>
        /// 耦合优化开关
        /// </summary>
        public byte CouplingOptimization
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 7, 4);
            }

            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 7, 4, value);
            }
        }
        /// <summary>
        /// 长方形鬼影消除
        /// </summary>
        public byte SquareGhost
        {
            get
            {
                // Stored in word 2 bit 11, between DynamicEnergySaving and CurrentSetting_1, not
                // in word 4 like its neighbours in this list.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 11, 11);
            }

            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 11, 11, value);
            }
        }
        /// <summary>
        /// 下行消影时间，SCLK为单位
        /// </summary>
        public byte DownVanishingShadow
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 3, 0);
            }

            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 3, 0, value);
            }
        }
        /// <summary>
        /// 模式选择
        /// </summary>
        public byte CompensationMode
        {
            get
            {
                // Word 5 holds bits 13 and 12 as single flags and bits 11..8, 7..6, 5..4 and 3..0
                // as ranges.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 13, 13);
            }

            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 13, 13, value);
            }
        }
        /// <summary>
        /// 耦合强化
        /// </summary>
        public byte CouplingStrengthen
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 12, 12);
            }

            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 12, 12, value);
            }
        }
        /// <summary>
        /// 细调电容 2
        /// </summary>
        public byte FineTuning_2
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 11, 8);
            }

            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 11, 8, value);
            }
        }
        /// <summary>
        /// 补偿容量
        /// </summary>
        public byte CompensationCapacity
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 7, 6);
            }

            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 7, 6, value);
            }
        }
        /// <summary>
        /// 细调设置 1
        /// </summary>
        public byte FineTuning_1
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 5, 4);
            }

            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 5, 4, value);
            }
        }
        /// <summary>
        /// 耦合补偿(细调电容)
        /// </summary>
        public byte Compensation_fine
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 3, 0);
            }

            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 3, 0, value);
            }
        }


        #endregion

        #region DvClk示波器读取
        /// <summary>
        /// 过款板交叉消除
        /// </summary>
        public bool CrossEliminateBool
        {
            get
            {
                // Any non-zero CrossEliminate value, 2 and 3 included, counts as enabled. The
                // property is read-only and has no setter.
                if (CrossEliminate == 0x00)
                {
                    return false;
                }

                return true;
            }
        }
        #endregion
    }
}
