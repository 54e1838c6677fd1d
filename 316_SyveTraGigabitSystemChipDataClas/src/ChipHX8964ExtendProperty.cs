/*
 * Holds the HX8964 register image as thirteen 16-bit words plus a separate first-register word,
 * and exposes named settings as bit fields of those words. Each property reads or writes its bits
 * through the GetBitsValue and SetBitsValue helpers on ushort and assigns the result back to the
 * whole element. Current-gain fields go through a private mapping that shifts values of 128 and
 * above by 42. CopyTo and Clone duplicate the register contents into another instance of this
 * type.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// HX8964芯片扩展信息类。
    /// </summary>
    [Serializable]
    public class ChipHX8964ExtendProperty : ChipBaseExtendPropey
    {
	    /// <summary>
	    /// The properties here use indexes 1, 2, 3, 4, 5, 6, 7, 10 and 12; elements 0, 8, 9 and 11
	    /// are only carried along by CopyTo.
	    /// </summary>
	    public ushort[] RegisterArray = new ushort[13];
        /// <summary>
        /// A separate word whose bits 7 to 0 hold ErrorCurrentGain; CopyTo copies it together with
        /// the array.
        /// </summary>
        public ushort FirstRegValue { get; set; }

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
        /// 构造函数
        /// </summary>
        public ChipHX8964ExtendProperty()
            : base()
        {
            // 362 equals 0x16a, the same code that ChipHX8964Info reports as its ChipType.
            ChipType = new ChipType(362, false);
        }

        /// <summary>
        /// 获取或设置 低灰对称优化模式 的值。
        /// 设置值取值范围：1~5。
        /// </summary>
        public byte LowGreyOrderOpt2
        {
            get
            {
                return (byte)RegisterArray[1].GetBitsValue(7, 5);
            }
            set
            {
                // Out-of-range input such as 0 or 6 is written as 0 rather than rejected; this is
                // the only setter in the class that checks its range.
                if (value < 1 || value > 5)
                {
                    value = 0;
                }
                RegisterArray[1] = RegisterArray[1].SetBitsValue(7, 5, value);
            }
        }

        /// <summary>
        /// 获取或设置 Settingtime 的值。
        /// 设置值取值范围：0~25。
        /// </summary>
        public byte SettingTime
        {
            get
            {
                // Shares register 1 with LowGreyOrderOpt2: this field uses bits 4 to 0 and that
                // one uses bits 7 to 5.
                return (byte)RegisterArray[1].GetBitsValue(4, 0);
            }
            set
            {
                RegisterArray[1] = RegisterArray[1].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 获取或设置 Ou寄存器增加行场时间 的值。
        /// 设置值取值范围：0~2。
        /// </summary>
        public byte OuAddTime
        {
            get
            {
                // Register 10 carries three fields: QianW1 at bit 7, this field at bits 6 to 4 and
                // QianW2 at bit 3.
                return (byte)RegisterArray[10].GetBitsValue(6, 4);
            }
            set
            {
                RegisterArray[10] = RegisterArray[10].SetBitsValue(6, 4, value);
            }
        }

        /// <summary>
        /// 获取或设置 QIANW1 的值。
        /// </summary>
        public bool QianW1
        {
            get
            {
                return ((byte)RegisterArray[10].GetBitsValue(7, 7)) == 0x01;
            }
            set
            {
                RegisterArray[10] = RegisterArray[10].SetBitsValue(7, 7, value ? (ushort)0x01 : (ushort)0x00);
            }
        }

        /// <summary>
        /// 获取或设置 QIANW2 的值。
        /// </summary>
        public bool QianW2
        {
            get
            {
                return ((byte)RegisterArray[10].GetBitsValue(3, 3)) == 0x01;
            }
            set
            {
                RegisterArray[10] = RegisterArray[10].SetBitsValue(3, 3, value ? (ushort)0x01 : (ushort)0x00);
            }
        }

        /// <summary>
        /// 获取或设置 CurrentGain 的值。
        /// 设置值取值范围：0~127。
        /// </summary>
        public byte CurrentGain
        {
            get
            {
                // The raw field value passes through GetCurrentGain before it is narrowed to byte.
                ushort value = RegisterArray[2].GetBitsValue(6, 0);
                return (byte)GetCurrentGain(value);
            }
            set
            {
                // Example: 100 is stored as 100 and 130 as 172 before SetBitsValue places the
                // value in bits 6 to 0.
                ushort realValue = SetCurrentGain(value);
                RegisterArray[2] = RegisterArray[2].SetBitsValue(6, 0, realValue);
            }
        }

        /// <summary>
        /// 获取或设置 节能长行模式 的值。
        /// </summary>
        public bool SavePowerMode
        {
            get
            {
                // Register 5 holds three fields: CouplingOptimizationEnOne at bit 7, this flag at
                // bit 4 and ShadowLevel at bits 3 to 0.
                return ((RegisterArray[5].GetBitsValue(4, 4)) == 0x01 ? true : false);
            }
            set
            {
                RegisterArray[5] = RegisterArray[5].SetBitsValue(4, 4, value ? (ushort)0x01 : (ushort)0x00);
            }
        }

        /// <summary>
        /// Uses the same gain mapping as CurrentGain, but on bits 7 to 0 of FirstRegValue, and
        /// returns a ushort without narrowing.
        /// </summary>
        public ushort ErrorCurrentGain
        {
            get
            {
                ushort value = FirstRegValue.GetBitsValue(7, 0);
                return GetCurrentGain(value);
            }
            set
            {
                ushort realValue = SetCurrentGain(value);
                FirstRegValue = FirstRegValue.SetBitsValue(7, 0, realValue);
            }
        }

        /// <summary>
        /// 获取或设置 输出电压 的值。
        /// 设置值取值范围：1~3。
        /// </summary>
        public byte OutputVolt
        {
            get
            {
                // Register 3 is split into OutputVolt at bits 7 to 6, FirstLineDark at bits 5 to 1
                // and Reserved at bit 0.
                return (byte)RegisterArray[3].GetBitsValue(7, 6);
            }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(7, 6, value);
            }
        }

        /// <summary>
        /// 获取或设置 FirstLineDark 的值。
        /// 设置值取值范围：0~0xF。
        /// </summary>
        public byte FirstLineDark
        {
            get
            {
                return (byte)RegisterArray[3].GetBitsValue(5, 1);
            }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(5, 1, value);
            }
        }

        /// <summary>
        /// 获取或设置 RESERVED 的值。
        /// 设置值取值范围：0~1。
        /// </summary>
        public byte Reserved
        {
            get
            {
                return (byte)RegisterArray[3].GetBitsValue(0, 0);
            }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(0, 0, value);
            }
        }

        /// <summary>
        /// 获取或设置 低灰颜色增加时间选择 的值。
        /// 设置值取值范围：1~5。
        /// </summary>
        public byte LowGreyColor
        {
            get
            {
                return (byte)RegisterArray[4].GetBitsValue(7, 5);
            }
            set
            {
                RegisterArray[4] = RegisterArray[4].SetBitsValue(7, 5, value);
            }
        }

        /// <summary>
        /// 获取或设置 防鬼影优化使能 的值。
        /// 设置值取值范围：0~1。
        /// </summary>
        public byte CouplingOptimizationEnOne
        {
            get
            {
                return (byte)RegisterArray[5].GetBitsValue(7, 7);
            }
            set
            {
                RegisterArray[5] = RegisterArray[5].SetBitsValue(7, 7, value);
            }
        }

        /// <summary>
        /// 获取或设置 阴影等级 的值。
        /// 设置值取值范围：0~0xF。
        /// </summary>
        public byte ShadowLevel
        {
            get
            {
                return (byte)RegisterArray[5].GetBitsValue(3, 0);
            }
            set
            {
                RegisterArray[5] = RegisterArray[5].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 获取或设置 防鬼影优化使能 的值。
        /// </summary>
        public bool CouplingOptimizationEnTwo
        {
            get
            {
                // Register 6 holds this enable at bit 4 and CouplingOptimization at bits 3 to 0.
                return ((RegisterArray[6].GetBitsValue(4, 4)) == 0x01 ? true : false);
            }
            set
            {
                RegisterArray[6] = RegisterArray[6].SetBitsValue(4, 4, value ? (ushort)0x01 : (ushort)0x00);
            }
        }

        /// <summary>
        /// 获取或设置 抗鬼影比例 的值。
        /// 设置值取值范围：0~0xF。
        /// </summary>
        public byte CouplingOptimization
        {
            get
            {
                return (byte)RegisterArray[6].GetBitsValue(3, 0);
            }
            set
            {
                RegisterArray[6] = RegisterArray[6].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 获取或设置 防鬼影优化使能 的值。
        /// </summary>
        public bool CouplingOptimizationEnAdd
        {
            get
            {
                // Register 7 holds this enable at bit 5 and CouplingOptimizationVo at bits 4 to 1.
                return ((RegisterArray[7].GetBitsValue(5, 5)) == 0x01 ? true : false);
            }
            set
            {
                RegisterArray[7] = RegisterArray[7].SetBitsValue(5, 5, value ? (ushort)0x01 : (ushort)0x00);
            }
        }

        /// <summary>
        /// 获取或设置 电压比例 的值。
        /// 设置值取值范围：0~0xF。
        /// </summary>
        public byte CouplingOptimizationVo
        {
            get
            {
                return (byte)RegisterArray[7].GetBitsValue(4, 1);
            }
            set
            {
                RegisterArray[7] = RegisterArray[7].SetBitsValue(4, 1, value);
            }
        }

        /// <summary>
        /// 获取或设置 启用坏点屏蔽功能 的值。
        /// </summary>
        public bool RemoveBadPoint
        {
            get
            {
                // Uses only bit 1 of register 12.
                return ((RegisterArray[12].GetBitsValue(1, 1)) == 0x01 ? true : false);
            }
            set
            {
                RegisterArray[12] = RegisterArray[12].SetBitsValue(1, 1, value ? (ushort)0x01 : (ushort)0x00);
            }
        }

        #region private method

        /// <summary>
        /// Adds 42 to values of 128 or more: 128 becomes 170 and 127 stays 127, so values written
        /// through the setters never land in the range 128 to 169.
        /// </summary>
        private ushort SetCurrentGain(ushort value)
        {
            if (value >= 128)
            {
                return (ushort)(value + 42);
            }
            return value;
        }

        /// <summary>
        /// Inverse of SetCurrentGain for values of 170 or more, so 172 reads as 130; a raw value
        /// from 128 to 169 is returned unchanged.
        /// </summary>
        private ushort GetCurrentGain(ushort value)
        {
            if (value >= 170)
            {
                return (ushort)(value - 42);
            }
            return value;
        }

        #endregion private method

        public override bool CopyTo(object obj)
        {
            // Returns false without copying when obj is null or is not this type or a subclass of
            // it.
            if(obj == null)
            {
                return false;
            }

            if(!(obj is ChipHX8964ExtendProperty))
            {
                return false;
            }

            ChipHX8964ExtendProperty chip = (ChipHX8964ExtendProperty)obj;

            // Only FirstRegValue and the register words are copied; base.CopyTo is not called.
            chip.FirstRegValue = FirstRegValue;

            if (RegisterArray != null)
            {
                // Copies the elements into the target's existing array, so the two instances do
                // not share an array. Array.Copy throws if the target array holds fewer than
                // RegisterArray.Length elements.
                Array.Copy(RegisterArray,chip.RegisterArray,RegisterArray.Length);
            }
            return true;
        }

        public override object Clone()
        {
            // The new instance gets its ChipType and base state from the constructor, not from
            // this object; only the register contents are copied over.
            ChipHX8964ExtendProperty chip = new ChipHX8964ExtendProperty();

            if(CopyTo(chip))
            {
                return chip;
            }
            return null;
        }
    }
}
