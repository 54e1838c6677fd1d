/*
 * Holds the FM6555 register image as a fixed 48-entry ushort array and exposes named settings that
 * read and write bit fields inside individual registers. The register properties keep no storage
 * of their own and act as views over RegisterArray. Most map one field directly, but the dark
 * compensation value switches its layout on register 47's flag, and the current gain goes through
 * a piecewise offset. CopyTo and Clone duplicate only the register array, and the constructor
 * stamps the chip type on the base class.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扩展属性
    /// </summary>
    [Serializable]
    public class ChipFM6555ExtendProperty : ChipBaseExtendPropey
    {
        //注意后续修改寄存器，不要只在上位机的界面上增加寄存器，可能导致数组溢出,该变量根据ICLED文档修改
        public const int REG_LEN = 48;

        /// <summary>
        /// 数组中存储的是把所有的寄存的值都给出来，方便进行灰1度级数的计算或者其他归一化
        /// RegisterArray[0] 没有定义
        /// </summary>
        public ushort[] RegisterArray = new ushort[REG_LEN];

        #region 寄存器映射关系
        /// <summary>
        /// RGB阴影消除等级 RegisterArray[30].0-4
        /// </summary>
        public Byte ShadowEliminationLevel
        {
            get
            {
                // The cast to Byte keeps only the low 8 bits of the extracted field. Setters
                // assign SetBitsValue's result back into the array, so the stored word carries the
                // change.
                return (Byte)(RegisterArray[30].GetBitsValue(4, 0));
            }
            set
            {
                RegisterArray[30] = RegisterArray[30].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 阴影消除时间RegisterArray[13].0-4
        /// </summary>
        public Byte ShadowEliminationTime
        {
            get
            {
                return (Byte)(RegisterArray[13].GetBitsValue(4, 0));
            }
            set
            {
                RegisterArray[13] = RegisterArray[13].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 低灰1颜色补偿RegisterArray[46].0-3
        /// </summary>
        public Byte LowAshColorCompensation
        {
            get
            {
                return (Byte)(RegisterArray[46].GetBitsValue(3, 0));
            }
            set
            {
                RegisterArray[46] = RegisterArray[46].SetBitsValue(3, 0, value);
            }
        }
        //Reg47.0增加的细调时间
        private bool _lowAshFirstLineDarkCompensationTimeFineTuningEn = false;
        /// <summary>
        /// 点灭补偿调节细调时间模式使能 Reg47.0
        /// </summary>
        public bool LowAshFirstLineDarkCompensationTimeFineTuningEn
        {
            get
            {
                // Bit 0 of register 47 selects the layout that LowAshFirstLineDarkCompensation
                // uses, so set this flag before writing that value.
                return (RegisterArray[47].GetBitsValue(0, 0) > 0 ? true : false);
            }
            set
            {
                RegisterArray[47] = RegisterArray[47].SetBitsValue(0, 0, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 点灭补偿调节 
        /// </summary>
        public byte LowAshFirstLineDarkCompensation
        {
            get
            {
                // With fine tuning enabled, the value is register 25's field (4,0). Otherwise it
                // is split across two registers: register 24's field (5,4) is the high part times
                // 8, and register 25's field (7,5) supplies the low three bits.
                if (LowAshFirstLineDarkCompensationTimeFineTuningEn)
                {
                    return (Byte)(RegisterArray[25].GetBitsValue(4, 0));
                }
                else
                {
                    return (Byte)(RegisterArray[24].GetBitsValue(5, 4) * 8 + RegisterArray[25].GetBitsValue(7, 5));
                }
            }
            set
            {
                if (LowAshFirstLineDarkCompensationTimeFineTuningEn)
                {
                    RegisterArray[25] = RegisterArray[25].SetBitsValue(4, 0, value);
                }
                else
                {
                    // Value 21 (binary 10101) stores (21 & 0x18) >> 3 = 2 in register 24 and 21 &
                    // 0x07 = 5 in register 25. The getter reads back 2 × 8 + 5 = 21.
                    RegisterArray[24] = RegisterArray[24].SetBitsValue(5, 4, (ushort)((value & 0x18) >> 3));
                    RegisterArray[25] = RegisterArray[25].SetBitsValue(7, 5, (ushort)(value & 0x07));
                }
            }
        }
        /// <summary>
        /// 点灭补偿调节时间RegisterArray[14].0-4
        /// </summary>
        public Byte LowAshFirstLineDarkCompensationTime
        {
            get
            {
                return (Byte)(RegisterArray[14].GetBitsValue(4, 0));
            }
            set
            {
                RegisterArray[14] = RegisterArray[14].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// LED串扰优化调节1 RegisterArray[12].0-7
        /// </summary>
        public Byte CouplingOptimization1
        {
            get
            {
                return (Byte)(RegisterArray[12].GetBitsValue(7, 0));
            }
            set
            {
                RegisterArray[12] = RegisterArray[12].SetBitsValue(7, 0, value);
            }
        }
        /// <summary>
        /// LED串扰优化调节2 RegisterArray[32].0-4
        /// </summary>
        public Byte CouplingOptimization2
        {
            get
            {
                return (Byte)(RegisterArray[32].GetBitsValue(4, 0));
            }
            set
            {
                RegisterArray[32] = RegisterArray[32].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// LED串扰优化调节2使能:在RegisterArray[32]需要启用时LED串扰优化调节使用
        /// </summary>
        public bool CouplingOptimization2_Enable
        {
            get
            {
                // The enable bit is bit 5 of register 31, separate from register 32, which holds
                // the value itself.
                return (RegisterArray[31].GetBitsValue(5, 5) > 0 ? true : false);
            }
            set
            {
                RegisterArray[31] = RegisterArray[31].SetBitsValue(5, 5, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 慢开
        /// </summary>
        public Byte SlowlyOpen
        {
            get
            {
                // Field (7,4) holds the value shifted left by two, so the getter shifts right by
                // two. Value 2 is stored as 8 and read back as 2.
                return (Byte)(RegisterArray[29].GetBitsValue(7, 4) >> 2);
            }
            set
            {
                RegisterArray[29] = RegisterArray[29].SetBitsValue(7, 4, (ushort)(value << 2));
            }
        }

        /// <summary>
        /// 拐点电压
        /// </summary>
        public Byte InflectionPointVoltage
        {
            get
            {
                return (Byte)(RegisterArray[29].GetBitsValue(3, 2));
            }
            set
            {
                RegisterArray[29] = RegisterArray[29].SetBitsValue(3, 2, value);
            }
        }
        /// <summary>
        /// 电流增益RegisterArray[28].00-07
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                // The register value goes through RegValueToCurrentGain and is truncated to a byte
                // before widening back to ushort.
                return ((Byte)RegValueToCurrentGain(RegisterArray[28].GetBitsValue(7, 0)));
            }
            set
            {
                // The gain is converted to a register code before being written into the whole low
                // byte of register 28.
                RegisterArray[28] = RegisterArray[28].SetBitsValue(7, 0, CurrentGainToRegValue(value));
            }
        }

        /// <summary>
        /// Maps gain to a register code in two ranges. Gains 0–85 become 42–127 by adding 42, and
        /// larger gains add 84, so 86 becomes 170 and codes 128–169 are never produced.
        /// </summary>
        private ushort CurrentGainToRegValue(ushort gain)
        {
            if (gain <= 85)
            {
                return (ushort)(gain + 42);
            }
            else
            {
                return (ushort)(gain + 84);
            }
        }

        /// <summary>
        /// Inverse mapping: codes 42–127 subtract 42, and codes 170–255 subtract 84 (184 gives
        /// 100). Codes above 255 give 171, codes 128–169 subtract 42, and anything below 42 gives
        /// 0.
        /// </summary>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            if (regValue <= 127 && regValue >= 42)
            {
                return (ushort)(regValue - 42);
            }
            else if (regValue >= 170 && regValue <= 255)
            {
                return (ushort)(regValue - 84);
            }
            else if (regValue > 255)
            {
                return 171;
            }
            else if (regValue > 127 && regValue < 170)
            {
                return (ushort)(regValue - 42);
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 辅助函数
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

        /// <summary>
        /// Returns false for null or a different type. Otherwise it copies this array's length of
        /// registers into the target's existing array and returns true, leaving the target's other
        /// members untouched.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is ChipFM6555ExtendProperty))
                return false;

            ChipFM6555ExtendProperty copyObj = (ChipFM6555ExtendProperty)obj;
            if (this.RegisterArray != null)
            {
                Array.Copy(this.RegisterArray, copyObj.RegisterArray, this.RegisterArray.Length);
            }
            return true;
        }

        public override object Clone()
        {
            // The fresh instance already has its chip type set by the constructor, so only the
            // registers need copying. Null is returned only if CopyTo reports failure.
            ChipFM6555ExtendProperty newObj = new ChipFM6555ExtendProperty();
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            else
            {
                return null;
            }
        }
        #endregion

        public ChipFM6555ExtendProperty()
            : base()
        {
            // Sets the chip type on the base so every instance identifies as FM6555, including the
            // ones Clone creates.
            base.ChipType = ChipType.FM6555;
        }
    }
}
