/*
 * Holds the six 16-bit configuration registers of one CFD335B colour channel and exposes named
 * settings as bit fields inside them. Every property in the Y regions reads or writes a slice of
 * RegisterArray through GetRegValue and SetRegValue. Those helpers index the array by register
 * group Y (0 to 5) and take the field's high and low bit positions. CopyTo and Clone move only the
 * register words. The RGBV aggregate class holds four of these, one per colour plus VRed, and
 * calls the internal helpers directly.
 */
using SyveTra.GigabitSystem.Common;
using System;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.ChipGroupManager;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Serializable state is RegisterArray plus the six FirstRegValue to SixthRegValue
    /// auto-properties, which do not share storage with the array.
    /// </summary>
    [Serializable]
    public class ChipCFD335BExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Starts as six zeroed words, one per register group Y=0..5. GetRegValue and SetRegValue
        /// index it directly, so an index of 6 or more throws IndexOutOfRangeException.
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[6];

        public ChipCFD335BExtendProperty()
        {
            // The same numeric chip type (421) that ChipCFD335BInfo reports.
            ChipType = (ChipType)421;
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        #region 扩展属性
        /// <summary>
        /// y寄存器数组的第一个寄存器值
        /// </summary>
        public ushort FirstRegValue { get; set; }

        /// <summary>
        /// y寄存器数组的第二个寄存器值
        /// </summary>
        public ushort SecondRegValue { get; set; }

        /// <summary>
        /// y寄存器数组的第三个寄存器值
        /// </summary>
        public ushort ThirdRegValue { get; set; }

        /// <summary>
        /// y寄存器数组的第4个寄存器值
        /// </summary>
        public ushort FourthRegValue { get; set; }

        /// <summary>
        /// y寄存器数组的第5个寄存器值
        /// </summary>
        public ushort FifthRegValue { get; set; }

        /// <summary>
        /// y寄存器数组的第6个寄存器值
        /// </summary>
        public ushort SixthRegValue { get; set; }


        #endregion

        /// <summary>
        /// Copies the register words into another ChipCFD335BExtendProperty and returns false for
        /// null or any other type. The six *RegValue auto-properties are not copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipCFD335BExtendProperty extendObj))
            {
                return false;
            }

            // If this instance's own array is shorter than six words, it is first replaced by a
            // six-word array holding the old words followed by zeros, so the source itself can
            // change during a copy.
            if (RegisterArray.Length < 6)
            {
                var temp = RegisterArray;
                RegisterArray = new ushort[6];
                Array.Copy(temp, RegisterArray, temp.Length);
            }

            // The != compares references, so unless both objects already share one array object,
            // the target's array is replaced with a new six-word array before the words are copied
            // in.
            if (extendObj.RegisterArray == null || extendObj.RegisterArray != RegisterArray)
            {
                extendObj.RegisterArray = new ushort[6];
            }

            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, extendObj.RegisterArray, RegisterArray.Length);
            }



            return true;
        }


        /// <summary>
        /// CopyTo fails only for null or a foreign type, so with the fresh instance built here it
        /// returns true and the copy is returned.
        /// </summary>
        public override object Clone()
        {
            var o = new ChipCFD335BExtendProperty();
            if (!CopyTo(o))
            {
                return null;
            }

            return o;
            
        }



        #region Y=0

        /// <summary>
        /// 刷新率
        /// 0=66.7HZ
        /// 1=50HZ
        /// 11=33.3HZ
        /// </summary>
        public byte RefreshRate
        {
            // Bits 13..12 of group 0. The RGBV aggregate's SubField writes these same bits on red,
            // green and blue.
            get
            {
                return (byte)GetRegValue(0, 13, 12);
            }
            set
            {
                SetRegValue(0, 13, 12, value);
            }
        }
        /// <summary>
        /// 低灰均匀性增强开关
        /// 0=关闭, 1=开启
        /// 11=增强
        /// </summary>
        public byte LowAshEnhanceUniformity
        {
            get
            {
                // Bits 15..14 of group 0, directly above the refresh rate field.
                return (byte)GetRegValue(0, 15, 14);
            }
            set
            {
                SetRegValue(0, 15, 14, value);
            }
        }
        #endregion

        #region Y=1

        /// <summary>
        /// 换行消影级别寄存器
        /// </summary>
        public byte ChangeLineBlankingLevel
        {
            get
            {
                // Four-bit field in bits 15..12 of group 1, so values 0 to 15 fit.
                return (byte)GetRegValue(1, 15, 12);
            }
            set
            {
                SetRegValue(1, 15, 12, value);
            }
        }



        /// <summary>
        /// 耦合消影级别寄存器
        /// </summary>
        public byte CouplingBlankingLevel
        {
            get
            {
                // Bits 11..8 of group 1, directly below the line-change blanking field.
                return (byte)GetRegValue(1, 11, 8);
            }
            set
            {
                SetRegValue(1, 11, 8, value);
            }
        }
        /// <summary>
        /// 列消影间隔
        /// 寄存器值0对应3, 寄存器值3对应4
        /// </summary>
        public byte ColumnBlankingInterval
        {
            get
            {
                // Raw field 0 reads as 3 and raw 3 reads as 4; raw 1 or 2 is returned unchanged.
                if (GetRegValue(1, 7, 6) == 0)
                {
                    return 3;
                }
                else if (GetRegValue(1, 7, 6) == 3)
                {
                    return 4;
                }
                else
                {
                    return (byte)GetRegValue(1, 7, 6);
                }
            }
            set
            {
                // Inverse of the getter: 3 stores 0 and 4 stores 3, while other values are stored
                // raw. Writing 1 or 2 therefore reads back the same number.
                if (value == 3)
                {
                    SetRegValue(1, 7, 6, 0);
                }
                else if (value == 4)
                {
                    SetRegValue(1, 7, 6, 3);
                }
                else
                {
                    SetRegValue(1, 7, 6, value);
                }
            }
        }

        /// <summary>
        /// 开路保护功能
        /// </summary>
        public bool OpenProtectEnable
        {
            get
            {
                // Bit 4 of group 1. The RGBV aggregate's OpenCircuitDetectionSuspends sets this
                // same bit on red, green and blue.
                return GetRegValue(1, 4, 4) == 1;
            }
            set
            {
                SetRegValue(1, 4, 4, value ? (ushort)1 : (ushort)0);
            }
        }
        #endregion

        #region Y=2
        /// <summary>
        /// 当前档位寄存器
        /// 0=1mA/2.1mA, 1=3mA/6.3mA, 10=10mA/21mA
        /// </summary>
        public byte CurrentGear
        {
            get
            {
                // Bits 15..14 of group 2.
                return (byte)GetRegValue(2, 15, 14);
            }
            set
            {
                SetRegValue(2, 15, 14, value);
            }
        }
        /// <summary>
        /// 恒流拐点
        /// 0=0/2, 1=1/3, 2=2/4, 3=3/5
        /// </summary>
        public byte ConstantCurrentInflectionPoint
        {
            get
            {
                // Bits 13..12 of group 2.
                return (byte)GetRegValue(2, 13, 12);
            }
            set
            {
                SetRegValue(2, 13, 12, value);
            }
        }
        /// <summary>
        /// 开路检测电压来回切换方案
        /// 0=3.8V, 1=4.5V, 11=3.15V
        /// </summary>
        public byte OpenDetectionVoltage
        {
            get
            {
                // Bits 9..8 of group 2.
                return (byte)GetRegValue(2, 9, 8);
            }
            set
            {
                SetRegValue(2, 9, 8, value);
            }
        }
        /// <summary>
        /// 耦合优化强度寄存器
        /// </summary>
        public byte CoupOptimizationStrength
        {
            get
            {
                // Five-bit field in bits 4..0 of group 2. Bit 5 above it belongs to
                // CouplingOptimizationTime.
                return (byte)GetRegValue(2, 4, 0);
            }
            set
            {
                SetRegValue(2, 4, 0, value);
            }
        }
        #endregion

        #region Y=3

        /// <summary>
        /// 低灰补偿时间档位
        /// group=3,bit[15:14]=00 bit[9:12]=00000 (0.5us)
        /// group=3,bit[15:14]=01 bit[9:12]=01000 (2.0us)寄存器默认值
        /// group=3,bit[15:14]=10 bit[9:12]=10000 (4us)
        /// group=3,bit[15:14]=11 bit[9:12]=11000 (8us)
        /// </summary>
        public byte LowGrayCompsentionTime
        {
            get
            {
                // This setter writes only bits 15..14 of group 3. The bits 13..9 listed alongside
                // in the summary belong to LowGrayCompsentionStrength and must be set through it.
                return (byte)GetRegValue(3, 15, 14);
            }
            set
            {
                SetRegValue(3, 15, 14, value);
            }
        }
        /// <summary>
        /// 低灰补偿强度寄存器
        /// </summary>
        public byte LowGrayCompsentionStrength
        {
            get
            {
                // Five-bit field in bits 13..9 of group 3.
                return (byte)GetRegValue(3, 13, 9);
            }
            set
            {
                SetRegValue(3, 13, 9, value);
            }
        }
        /// <summary>
        /// 耦合优化时间档位寄存器
        /// group=2,bit[5]=0,group=3,bit[8]=0:耦合优化档位2us
        /// group=2,bit[5]=0,group=3,bit[8]=1:耦合优化档位4us
        /// group=2,bit[5]=1,group=3,bit[8]=0:耦合优化档位8us
        /// group=2,bit[5]=1,group=3,bit[8]=1:耦合优化档位12us
        /// </summary>
        public byte CouplingOptimizationTime
        {
            get
            {
            // Joins two single bits from different groups into 0..3: group 2 bit 5 is the high bit
            // and group 3 bit 8 the low bit. For example, 1 and 0 give 1*2+0 = 2.
            return (byte)(GetRegValue(2, 5, 5) *  2 + GetRegValue(3, 8, 8) * 1);
            }
                set
            {
                // Splits the value back into the two bits. Any value of 3 or more takes the
                // default branch, sets both bits, and reads back as 3.
                switch (value)
                {
                    case 0:
                        SetRegValue(2, 5, 5, 0);
                        SetRegValue(3, 8, 8, 0);
                        break;
                    case 1:
                        SetRegValue(2, 5, 5, 0);
                        SetRegValue(3, 8, 8, 1);
                        break;
                    case 2:
                        SetRegValue(2, 5, 5, 1);
                        SetRegValue(3, 8, 8, 0);
                        break;
                    default:
                        SetRegValue(2, 5, 5, 1);
                        SetRegValue(3, 8, 8, 1);
                        break;
                }

            }
        }
        /// <summary>
        /// 动态节能使能寄存器
        /// 名字取反DynamicEneregySavingDisable(disable取反即Enable)
        /// </summary>
        public bool DynamicEnergySavingEn1
        {
            get
            {
                // Inverted bit: bit 7 of group 3 at 0 means true, and setting true writes 0.
                return GetRegValue(3, 7, 7) == 0;
            }
            set
            {
                SetRegValue(3, 7, 7, value ? (ushort)0 : (ushort)1);
            }
        }
        /// <summary>
        /// 奇偶扫描方案
        /// 0=关闭, 1=开启
        /// </summary>
        public bool ParityScanningEnable
        {
            get
            {
                // Bit 2 of group 3.
                return GetRegValue(3, 2, 2) == 1;
            }
            set
            {
                SetRegValue(3, 2, 2, value ? (ushort)1 : (ushort)0); 
            }
        }
        /// <summary>
        /// 开路电压设置
        /// </summary>
        public byte OpenSetting
        {
            get
            {
                // Bits 1..0 of group 3.
                return (byte)GetRegValue(3, 1, 0);
            }
            set
            {
                SetRegValue(3, 1, 0, value);
            }
        }
        #endregion

        #region Y=4
        /// <summary>
        /// 低灰偏色补偿
        /// </summary>
        public byte LowAshColorCastCompensation
        {
            get
            {
                // Offset by one: the 2-bit field 0..3 reads as 1..4, and the setter subtracts 1,
                // so writing 2 stores 1.
                return (byte)(GetRegValue(4, 15, 14) + 1);
            }
            set
            {
                SetRegValue(4, 15, 14, (ushort)(value - 1));
            }
        }
        #endregion

        #region Y=5
        /// <summary>
        /// 耦合消影级别使能(group=5)
        /// </summary>
        public bool CouplingBlankingLevelEn
        {
            get
            {
                // Bit 9 of group 5, one above the line-change enable in bit 8.
                return GetRegValue(5, 9, 9) == 1;
            }
            set
            {
                SetRegValue(5, 9, 9, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// 换行消影级别使能(group=5)
        /// </summary>
        public bool ChangeLineBlankingLevelEn
        {
            get
            {
                return GetRegValue(5, 8, 8) == 1;
            }
            set
            {
                SetRegValue(5, 8, 8, value ? (ushort)1 : (ushort)0);
            }
        }
        public byte GclkSelection
        {
            get
            {
                // Bits 11..10 of group 5, directly above the two blanking enable bits.
                return (byte)GetRegValue(5, 11, 10);
            }
            set
            {
                SetRegValue(5, 11, 10, value);
            }
        }

        public bool GrayScaleEnhancementEnable
        {
            get
            {
                // Bit 2 of group 5. The setter passes 1 or 0.
                return (byte)GetRegValue(5, 2, 2) == 1;
            }
            set
            {
                SetRegValue(5, 2, 2, value ? (byte)1 : (byte)0);
            }
        }
        #endregion

        /// <summary>
        /// Reads the field from highBit down to lowBit of the word at index through the
        /// GetBitsValue extension. Callers narrow the result to byte or compare it with 1.
        /// </summary>
        internal ushort GetRegValue(int index, byte highBit, byte lowBit)
        {
            return RegisterArray[index].GetBitsValue(highBit, lowBit);
        }

        /// <summary>
        /// SetBitsValue returns the updated word, and it must be assigned back because ushort is a
        /// value type. Bits outside the given range are passed through from the current word.
        /// </summary>
        internal void SetRegValue(int index, byte highBit, byte lowBit, ushort value)
        {
            RegisterArray[index] =RegisterArray[index].SetBitsValue(highBit, lowBit, value);
        }

        /// <summary>
        /// Overwrites the whole word at index. FromSpecialGroupBytes in the RGBV aggregate loads
        /// raw register words through this overload.
        /// </summary>
        internal void SetRegValue(int index, ushort value)
        {
            RegisterArray[index] = value;
        }
    }

}
