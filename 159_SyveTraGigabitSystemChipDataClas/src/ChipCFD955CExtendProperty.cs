using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片CFD955C单色通道的寄存器属性：六个16位寄存器(索引0~5)，
    /// 下面每个显示属性读写其中一个寄存器的一段位。
    /// </summary>
    /// <remarks>
    /// Register 0 bits 15-14, 13-12, 11-6 and 5-0, register 1 bits 4 and 1-0, register 4 bits 7-6
    /// and 3-0 and register 5 bits 11-10 and 2 are the ones ChipCFD955CRGBVExtendProperty uses.
    /// PLACEHOLDER: the tree gives no CFD955C layout for the other fields; they follow the six
    /// registers of the sibling chip CFD455J (ChipCFD455JExtendProperty), whose field widths match
    /// the limits of the CFD955C extend page.
    /// </remarks>
    [Serializable]
    public class ChipCFD955CExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器个数
        /// </summary>
        public const int REG_LENGTH = 6;

        /// <summary>
        /// 六个寄存器的值
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[REG_LENGTH];

        public ChipCFD955CExtendProperty()
        {
            ChipType = ChipType.Chip_CFD955C;
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipCFD955CExtendProperty))
            {
                return false;
            }
            ChipCFD955CExtendProperty newobj = (ChipCFD955CExtendProperty)obj;
            newobj.RegisterArray = new ushort[REG_LENGTH];
            Array.Copy(RegisterArray, newobj.RegisterArray, Math.Min(RegisterArray.Length, REG_LENGTH));
            return true;
        }

        public override object Clone()
        {
            ChipCFD955CExtendProperty prop = new ChipCFD955CExtendProperty();
            if (CopyTo(prop))
            {
                return prop;
            }
            return null;
        }

        #region 寄存器0
        /// <summary>
        /// 寄存器0 15-14 低灰增强均匀性
        /// </summary>
        public byte LowAshEnhanceUniformity
        {
            get { return (byte)GetRegValue(0, 15, 14); }
            set { SetRegValue(0, 15, 14, value); }
        }
        #endregion

        #region 寄存器1
        /// <summary>
        /// 寄存器1 15-12 换行消隐档位
        /// </summary>
        public byte WrapBlankGrade
        {
            get { return (byte)GetRegValue(1, 15, 12); }
            set { SetRegValue(1, 15, 12, value); }
        }

        /// <summary>
        /// 寄存器1 11-8 耦合消隐档位
        /// </summary>
        public byte CoupBlankGrade
        {
            get { return (byte)GetRegValue(1, 11, 8); }
            set { SetRegValue(1, 11, 8, value); }
        }

        /// <summary>
        /// 寄存器1 7-6 消隐区间
        /// </summary>
        public byte Blankrange
        {
            get { return (byte)GetRegValue(1, 7, 6); }
            set { SetRegValue(1, 7, 6, value); }
        }

        /// <summary>
        /// 寄存器1 4 开路保护(去坏点)使能
        /// </summary>
        public bool OpenProtectEn
        {
            get { return GetRegValue(1, 4, 4) == 1; }
            set { SetRegValue(1, 4, 4, (ushort)(value ? 1 : 0)); }
        }
        #endregion

        #region 寄存器2
        /// <summary>
        /// 寄存器2 15-14 电流档位
        /// </summary>
        public byte CurrentGear
        {
            get { return (byte)GetRegValue(2, 15, 14); }
            set { SetRegValue(2, 15, 14, value); }
        }

        /// <summary>
        /// 寄存器2 13-12 恒流拐点
        /// </summary>
        public byte ConstantCurrentInflectionPoint
        {
            get { return (byte)GetRegValue(2, 13, 12); }
            set { SetRegValue(2, 13, 12, value); }
        }

        /// <summary>
        /// 寄存器2 9-8 开路检测电压
        /// </summary>
        public byte OpentestVoltage
        {
            get { return (byte)GetRegValue(2, 9, 8); }
            set { SetRegValue(2, 9, 8, value); }
        }

        /// <summary>
        /// 寄存器2 5 耦合优化模式
        /// </summary>
        public byte CoupOptimizationMode
        {
            get { return (byte)GetRegValue(2, 5, 5); }
            set { SetRegValue(2, 5, 5, value); }
        }

        /// <summary>
        /// 寄存器2 4-0 耦合优化强度
        /// </summary>
        public byte CoupOptimizationStrength
        {
            get { return (byte)GetRegValue(2, 4, 0); }
            set { SetRegValue(2, 4, 0, value); }
        }
        #endregion

        #region 寄存器3
        /// <summary>
        /// 寄存器3 15-14 低灰补偿时长
        /// </summary>
        public byte LowGrayCompsentionTime
        {
            get { return (byte)GetRegValue(3, 15, 14); }
            set { SetRegValue(3, 15, 14, value); }
        }

        /// <summary>
        /// 寄存器3 13-9 低灰补偿强度
        /// </summary>
        public byte LowGrayCompsentionStrength
        {
            get { return (byte)GetRegValue(3, 13, 9); }
            set { SetRegValue(3, 13, 9, value); }
        }

        /// <summary>
        /// 寄存器3 8 耦合优化时长
        /// </summary>
        public byte CoupOptimizationTime
        {
            get { return (byte)GetRegValue(3, 8, 8); }
            set { SetRegValue(3, 8, 8, value); }
        }

        /// <summary>
        /// 寄存器3 7 动态节能 0：开启 1：关闭
        /// </summary>
        public bool DynamicEnergySavingEn
        {
            get { return GetRegValue(3, 7, 7) == 0; }
            set { SetRegValue(3, 7, 7, (ushort)(value ? 0 : 1)); }
        }

        /// <summary>
        /// 寄存器3 2 扫描方式 0：上下行 1：隔行
        /// </summary>
        public bool ScanMode
        {
            get { return GetRegValue(3, 2, 2) == 1; }
            set { SetRegValue(3, 2, 2, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 寄存器3 1-0 PWM起始设置
        /// </summary>
        public byte PWMStartSeting
        {
            get { return (byte)GetRegValue(3, 1, 0); }
            set { SetRegValue(3, 1, 0, value); }
        }
        #endregion

        #region 寄存器4、5
        /// <summary>
        /// 寄存器4 15-14 补偿设置
        /// </summary>
        public byte CompsentionSetting
        {
            get { return (byte)GetRegValue(4, 15, 14); }
            set { SetRegValue(4, 15, 14, value); }
        }

        /// <summary>
        /// 寄存器5 9 耦合消隐模式
        /// </summary>
        public byte CoupBlankMode
        {
            get { return (byte)GetRegValue(5, 9, 9); }
            set { SetRegValue(5, 9, 9, value); }
        }
        #endregion

        #region 数据处理
        /// <summary>
        /// 获取指定寄存器的指定位(高位~低位)的值
        /// </summary>
        public ushort GetRegValue(int index, byte highBit, byte lowBit)
        {
            return UShortOperation.GetBitsValue(RegisterArray[index], highBit, lowBit);
        }

        /// <summary>
        /// 设置指定寄存器的指定位(高位~低位)的值，其他位不变
        /// </summary>
        public void SetRegValue(int index, byte highBit, byte lowBit, ushort value)
        {
            RegisterArray[index] = UShortOperation.SetBitsValue(RegisterArray[index], highBit, lowBit, value);
        }
        #endregion
    }
}
