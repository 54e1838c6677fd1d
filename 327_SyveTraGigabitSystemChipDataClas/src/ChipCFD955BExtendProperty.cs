/*
 * Holds the CFD955B chip's extended settings as six 16-bit words and exposes named display
 * settings as views onto bit ranges of those words. Each display getter pulls its bits out of one
 * word with UShortOperation.GetBitsValue, and each setter passes the current word to
 * UShortOperation.SetBitsValue and stores the returned word back. The six words are the only state
 * this class declares, and no property keeps its own copy. CopyTo and Clone move state by copying
 * just those six words, which carries every display property along with them. IsUseNewModule and
 * ChipLibVersion are overridden with fixed values.
 */
using System;

using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片CFD955B的特殊属性
    /// </summary>
    [Serializable]
    public class ChipCFD955BExtendProperty : ChipBaseExtendPropey
    {
        #region 构造函数

        /// <summary>
        /// 芯片CFD955B的构造函数
        /// </summary>
        public ChipCFD955BExtendProperty()
        {
            ChipType type = new ChipType(0x156, false);
        }

        #endregion


        #region 属性

        /// <summary>
        /// 是否使用新的驱动模式
        /// </summary>
        public override bool IsUseNewModule
        {
            // Constant true for every instance; there is no setter or field behind it.
            get { return true; }
        }

        /// <summary>
        /// 此元素为只读元素
        /// 获取芯片库函数版本
        /// </summary>
        public override byte ChipLibVersion { get { return 0; } }

        /// <summary>
        /// 容器1数据
        /// </summary>
        public UInt16 FirstRegValue
        {
            // Backing word for LowAshEnhanceUniformity (bits 15-14), SubField (13-12) and
            // CurrentGain (5-0); assigning it directly replaces all three at once. No property
            // here maps bits 11 to 6, so those bits survive only through this raw value.
            get;
            set;
        }

        /// <summary>
        /// 容器2数据
        /// </summary>
        public UInt16 SecondRegValue
        {
            // Backing word for OpenLowGrayOptimize (bit 0), WrapBlankMode (6), CoupBlankMode (7),
            // LineBlankrange (9-8), CoupBlankGrade (12-10) and WrapBlankGrade (15-13).
            get;
            set;
        }

        /// <summary>
        /// 容器3数据
        /// </summary>
        public UInt16 ThirdRegValue
        {
            // Backing word for PerDriverModeSet (bit 0), PerDriverStrength (4-1), OpentestVoltage
            // (9-8), ConstantCurrentInflectionPoint (13-12) and CurrentGear (15-14).
            get;
            set;
        }

        /// <summary>
        /// 容器4数据
        /// </summary>
        public UInt16 FourthRegValue
        {
            // Backing word for CouplingOptimizationEn (1-0), ScanMode (2), WrapBlankStrengthMode
            // (3), DynamicEnergySavingEn (5), LowGrayCompsentionMode (bits 13 and 8) and
            // LowGrayCompsentionStrength (12-9).
            get;
            set;
        }

        /// <summary>
        /// 容器5数据
        /// </summary>
        public UInt16 FifthRegValue
        {
            // Only CompsentionSetting (bits 15-14) is mapped from this word; its other bits are
            // carried as raw data.
            get;
            set;
        }

        /// <summary>
        /// 容器6数据
        /// </summary>
        public UInt16 SixthRegValue
        {
            // Backing word for GrayStrength (bit 2), BlankStrengthGradeSet (7-4),
            // BlankStrengthModeSet (9-8) and GrayClkSelect (11-10).
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Copies this object's register words into another CFD955B instance and reports whether it
        /// did. The named display properties need no separate copying because they are computed
        /// from these words.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // A null target makes the method return false without touching anything.
            if (obj == null)
            {
                return false;
            }
            // Any object that is not a ChipCFD955BExtendProperty is rejected with false, so a
            // target of another chip type is left unchanged.
            if (!(obj is ChipCFD955BExtendProperty))
            {
                return false;
            }
            ChipCFD955BExtendProperty t = (ChipCFD955BExtendProperty)obj;

            // Only the six register words are copied; the two overridden properties are constants
            // and need nothing copied.
            t.FirstRegValue = this.FirstRegValue;
            t.SecondRegValue = this.SecondRegValue;
            t.ThirdRegValue = this.ThirdRegValue;
            t.FourthRegValue = this.FourthRegValue;
            t.FifthRegValue = this.FifthRegValue;
            t.SixthRegValue = this.SixthRegValue;

            return true;
        }

        /// <summary>
        /// Builds a fresh instance and fills it through CopyTo, so the clone holds the same six
        /// words but is a separate object.
        /// </summary>
        public override Object Clone()
        {
            ChipCFD955BExtendProperty t = new ChipCFD955BExtendProperty();
            // The new instance is non-null and of the right type, so both checks in CopyTo pass
            // and the copy is returned.
            if (CopyTo(t)) return t;
            else return null;
        }

        #region 这边是显示属性
        /// <summary>
        /// 显示属性寄存器15-14 低灰增强均匀性
        /// </summary>
        public byte LowAshEnhanceUniformity
        {
            get
            {
                // The same read pattern is used by every byte property below: extract the bit
                // range from the backing word and cast the result to byte.
                return (byte)(UShortOperation.GetBitsValue(FirstRegValue, 15, 14));
            }
            set
            {
                // Read-modify-write: the current FirstRegValue goes in and the returned word
                // replaces it, so setting one field works on the whole word.
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 15, 14, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器13-12 子场校正持续时间
        /// </summary>
        public byte SubField
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(FirstRegValue, 13, 12));
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 13, 12, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器5-0 电流增益
        /// </summary>
        public byte CurrentGain
        {
            get
            {
                // CurrentGain occupies the low six bits of FirstRegValue, the widest field in that
                // word.
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 5, 0);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 5, 0, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器0  低灰度优化开启   1:开启  0:关闭
        /// </summary>
        public bool OpenLowGrayOptimize
        {
            get
            {
                // Bit 0 of SecondRegValue maps to true when it is 1 and to false otherwise.
                return UShortOperation.GetBitsValue(SecondRegValue, 0, 0) == 1 ? true : false;
            }
            set
            {
                // Convert.ToByte turns true into 1 and false into 0, the bit value the getter
                // checks for.
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 0, 0, Convert.ToByte(value));
            }
        }

        /// <summary>
        /// 显示属性寄存器15-13  WRAP消隐档位
        /// </summary>
        public byte WrapBlankGrade
        {
            get
            {
                // WrapBlankGrade (15-13) and CoupBlankGrade (12-10) are adjacent three-bit fields
                // in the same word.
                return (byte)(UShortOperation.GetBitsValue(SecondRegValue, 15, 13));
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 15, 13, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器12-10  COUP消隐档位
        /// </summary>
        public byte CoupBlankGrade
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(SecondRegValue, 12, 10));
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 12, 10, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器9-8  上下行逻辑消隐量选择，每个档位每阶梯连续增加一次，
        /// </summary>
        public byte LineBlankrange
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(SecondRegValue, 9, 8));
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 9, 8, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器7  COUP消隐模式选择
        /// </summary>
        public byte CoupBlankMode
        {
            get
            {
                // Single-bit field returned as a byte (0 or 1) rather than a bool, unlike
                // OpenLowGrayOptimize in the same word.
                return (byte)(UShortOperation.GetBitsValue(SecondRegValue, 7, 7));
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 7, 7, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器6  WRAP消隐模式选择
        /// </summary>
        public byte WrapBlankMode
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(SecondRegValue, 6, 6));
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 6, 6, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器15-14 电流档位
        /// </summary>
        public byte CurrentGear
        {
            get
            {
                // Start of the ThirdRegValue fields; bits 11-10 and 7-5 of this word have no
                // property here.
                return (byte)(UShortOperation.GetBitsValue(ThirdRegValue, 15, 14));
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 15, 14, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器13-12 恒流拐点
        /// </summary>
        public byte ConstantCurrentInflectionPoint
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(ThirdRegValue, 13, 12));
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 13, 12, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器9-8 开路3和开路4预放脉冲时间，每种所有行上使能位开灯，间隔所有行，开路档位状态
        /// </summary>
        public byte OpentestVoltage
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(ThirdRegValue, 9, 8));
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 9, 8, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器4-1 在每阶梯连续驱动头都打开一次时使能，每行每行开启驱动负端的档位
        /// </summary>
        public byte PerDriverStrength
        {
            get
            {
                // A four-bit field starting at bit 1, sitting just above the mode bit
                // PerDriverModeSet at bit 0.
                return (byte)(UShortOperation.GetBitsValue(ThirdRegValue, 4, 1));
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 4, 1, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器0 逐行驱动、逐阶梯驱动和设置驱动 
        /// </summary>
        public byte PerDriverModeSet
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(ThirdRegValue, 0, 0));
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 0, 0, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器13、8 低灰度补偿模式选择
        /// </summary>
        public int LowGrayCompsentionMode
        {
            get
            {
                // The mode is split across two bits that are not adjacent: bit 13 becomes bit 1 of
                // the result and bit 8 becomes bit 0. For example, bit 13 = 1 and bit 8 = 0 gives
                // (1 << 1) + 0 = 2.
                return (byte)((UShortOperation.GetBitsValue(FourthRegValue, 13, 13) << 1) + UShortOperation.GetBitsValue(FourthRegValue, 8, 8));
            }
            set
            {
                // The high half of the value goes to bit 13; for value 2, (2 >> 1) & 0xff = 1.
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 13, 13, (ushort)((value >> 1) & 0xff));
                // The low bit of the value goes to bit 8; for value 2, 2 & 0x1 = 0. Reading the
                // property back then rebuilds 2.
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 8, 8, (ushort)(value & 0x1));
            }
        }

        /// <summary>
        /// 显示属性寄存器12-9 低灰度补偿强度选择 
        /// </summary>
        public byte LowGrayCompsentionStrength
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(FourthRegValue, 12, 9));
            }
            set
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 12, 9, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器5 动态驱动节能功能开启控制 0：开启  1：关闭 
        /// </summary>
        public bool DynamicEnergySavingEn
        {
            get
            {
                // Inverted logic: a 0 in bit 5 means the feature is on, so the getter returns true
                // for 0.
                return UShortOperation.GetBitsValue(FourthRegValue, 5, 5) == 0 ? true : false;
            }
            set
            {
                // Writes 0 for true and 1 for false, which matches the inverted getter.
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 5, 5, value == true ? ((byte)0) : ((byte)1));
            }
        }

        /// <summary>
        /// 显示属性寄存器3 0：逻辑 1：强度
        /// </summary>
        public bool WrapBlankStrengthMode
        {
            get
            {
                // True means bit 3 is 1 (strength mode) and false means it is 0 (logic mode).
                return UShortOperation.GetBitsValue(FourthRegValue, 3, 3) == 1 ? true : false;
            }
            set
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 3, 3, value == true ? ((byte)1) : ((byte)0));
            }
        }

        /// <summary>
        /// 显示属性寄存器2 0：上下行 1：隔行
        /// </summary>
        public bool ScanMode
        {
            get
            {
                return UShortOperation.GetBitsValue(FourthRegValue, 2, 2) == 1 ? true : false;
            }
            set
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 2, 2, value == true ? ((byte)1) : ((byte)0));
            }
        }

        /// <summary>
        /// 显示属性寄存器1-0 耦合优化开启控制 
        /// </summary>
        public byte CouplingOptimizationEn
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(FourthRegValue, 1, 0));
            }
            set
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 1, 0, value);
            }
        }

        /// <summary>
        /// 补偿设置  0：优先全部补偿（全部补偿，如有向上进位补偿向上进位，如果没有，则向下借位补偿） 1：优先向下借位补偿（有向下借位补偿则向下借位补偿，如没有，则全部补偿） 2：补偿向上进位补偿 3：补偿向下借位补偿 
        /// </summary>
        public byte CompsentionSetting
        {
            get
            {
                // The whole setting lives in bits 15-14 of FifthRegValue, giving the four options
                // 0 to 3 described above.
                return (byte)(UShortOperation.GetBitsValue(FifthRegValue, 15, 14));
            }
            set
            {
                FifthRegValue = UShortOperation.SetBitsValue(FifthRegValue, 15, 14, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器11-10 灰度计数时钟选择 
        /// </summary>
        public byte GrayClkSelect
        {
            get
            {
                // Start of the SixthRegValue fields; bits 15-12, 3 and 1-0 of this word have no
                // property here.
                return (byte)(UShortOperation.GetBitsValue(SixthRegValue, 11, 10));
            }
            set
            {
                SixthRegValue = UShortOperation.SetBitsValue(SixthRegValue, 11, 10, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器9-8 消隐强度模式：00全部消隐强度设置全部补偿 01上下行消隐强度设置上下行补偿 10 满灰度全部消隐强度 11 关闭消隐
        /// </summary>
        public byte BlankStrengthModeSet
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(SixthRegValue, 9, 8));
            }
            set
            {
                SixthRegValue = UShortOperation.SetBitsValue(SixthRegValue, 9, 8, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器7-4 消隐强度档位， 全部消隐补偿强度+消隐强度档位<0001>；上下行消隐补偿强度+消隐强度档位<0001>
        /// </summary>
        public byte BlankStrengthGradeSet
        {
            get
            {
                // A four-bit grade at bits 7-4, next to the mode field at 9-8 that decides which
                // blanking strength this grade adds to.
                return (byte)(UShortOperation.GetBitsValue(SixthRegValue, 7, 4));
            }
            set
            {
                SixthRegValue = UShortOperation.SetBitsValue(SixthRegValue, 7, 4, value);
            }
        }

        /// <summary>
        /// 显示属性寄存器2 0：关闭 1：开启
        /// </summary>
        public Boolean GrayStrength
        {
            get
            {
                // True when bit 2 of SixthRegValue is 1 (on); the setter writes 1 for true and 0
                // for false.
                return UShortOperation.GetBitsValue(SixthRegValue, 2, 2) == 1 ? true : false;
            }
            set
            {
                SixthRegValue = UShortOperation.SetBitsValue(SixthRegValue, 2, 2, value == true ? ((byte)1) : ((byte)0));
            }
        }
        #endregion
    }
}
