using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.LCTServerBaseProxy
{
    /// <summary>
    /// 芯片FM6565单色通道的寄存器属性：REG_LENGTH个16位寄存器，
    /// 下面每个显示属性读写其中一段位。
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER: the tree gives no FM6565 register map. The register count (47), the bit
    /// positions and the current-gain coding below follow the sibling chip FM6565CE
    /// (ChipFM6565CEExtendProperty), whose extend page has the same controls; DisplayMode
    /// (register 0x21 bit 7) has no counterpart there and is a bit chosen here that is 0 in the defaults.
    /// </remarks>
    [Serializable]
    public class ChipFM6565ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器个数
        /// </summary>
        public const int RegLength = 47;

        /// <summary>
        /// 寄存器值
        /// </summary>
        public ushort[] RegisterArray = new ushort[RegLength];

        private bool _lowAshFirstLineDarkCompensationTimeFineTuningEn;

        public ChipFM6565ExtendProperty()
        {
            this.ChipType = ChipType.Chip_FM6565;
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        #region 寄存器值运算
        /// <summary>
        /// 低灰均匀性，寄存器16 [7:6]
        /// </summary>
        public byte LowAshUniformity
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[16], 7, 6); }
            set { RegisterArray[16] = UShortOperation.SetBitsValue(RegisterArray[16], 7, 6, value); }
        }

        /// <summary>
        /// 消影等级，寄存器30 [4:0]，寄存器中存的是31减去等级
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get { return (byte)(31 - UShortOperation.GetBitsValue(RegisterArray[30], 4, 0)); }
            set { RegisterArray[30] = UShortOperation.SetBitsValue(RegisterArray[30], 4, 0, (ushort)(31 - value)); }
        }

        /// <summary>
        /// 消影时间，寄存器13 [4:0]
        /// </summary>
        public byte ShadowEliminationTime
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[13], 4, 0); }
            set { RegisterArray[13] = UShortOperation.SetBitsValue(RegisterArray[13], 4, 0, value); }
        }

        /// <summary>
        /// 低灰偏色补偿，寄存器35 [3:0]
        /// </summary>
        public byte LowAshColorCompensation
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[35], 3, 0); }
            set { RegisterArray[35] = UShortOperation.SetBitsValue(RegisterArray[35], 3, 0, value); }
        }

        /// <summary>
        /// 低灰首行偏暗补偿微调使能（只在界面上保存，不占寄存器位）
        /// </summary>
        public bool LowAshFirstLineDarkCompensationTimeFineTuningEn
        {
            get { return _lowAshFirstLineDarkCompensationTimeFineTuningEn; }
            set { _lowAshFirstLineDarkCompensationTimeFineTuningEn = value; }
        }

        /// <summary>
        /// 低灰首行偏暗补偿：微调时为寄存器25 [4:0]；否则寄存器24 [5:4]为高两位、寄存器25 [7:5]为低三位
        /// </summary>
        public byte LowAshFirstLineDarkCompensation
        {
            get
            {
                if (LowAshFirstLineDarkCompensationTimeFineTuningEn)
                {
                    return (byte)UShortOperation.GetBitsValue(RegisterArray[25], 4, 0);
                }
                return (byte)(UShortOperation.GetBitsValue(RegisterArray[24], 5, 4) * 8 + UShortOperation.GetBitsValue(RegisterArray[25], 7, 5));
            }
            set
            {
                if (LowAshFirstLineDarkCompensationTimeFineTuningEn)
                {
                    RegisterArray[25] = UShortOperation.SetBitsValue(RegisterArray[25], 4, 0, value);
                }
                else
                {
                    RegisterArray[24] = UShortOperation.SetBitsValue(RegisterArray[24], 5, 4, (ushort)((value & 24) >> 3));
                    RegisterArray[25] = UShortOperation.SetBitsValue(RegisterArray[25], 7, 5, (ushort)(value & 7));
                }
            }
        }

        /// <summary>
        /// 低灰首行偏暗补偿时间，寄存器14 [4:0]
        /// </summary>
        public byte LowAshFirstLineDarkCompensationTime
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[14], 4, 0); }
            set { RegisterArray[14] = UShortOperation.SetBitsValue(RegisterArray[14], 4, 0, value); }
        }

        /// <summary>
        /// 耦合优化1，寄存器12 [7:0]
        /// </summary>
        public byte CouplingOptimization1
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[12], 7, 0); }
            set { RegisterArray[12] = UShortOperation.SetBitsValue(RegisterArray[12], 7, 0, value); }
        }

        /// <summary>
        /// 耦合优化2，寄存器32 [4:0]
        /// </summary>
        public byte CouplingOptimization2
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[32], 4, 0); }
            set { RegisterArray[32] = UShortOperation.SetBitsValue(RegisterArray[32], 4, 0, value); }
        }

        /// <summary>
        /// 耦合优化2使能，寄存器31 [5]
        /// </summary>
        public bool CouplingOptimization2_Enable
        {
            get { return UShortOperation.GetBitsValue(RegisterArray[31], 5, 5) > 0; }
            set { RegisterArray[31] = UShortOperation.SetBitsValue(RegisterArray[31], 5, 5, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合增强模式，寄存器32 [6]
        /// </summary>
        public bool CoupledEnhancedModeEn
        {
            get { return UShortOperation.GetBitsValue(RegisterArray[32], 6, 6) > 0; }
            set { RegisterArray[32] = UShortOperation.SetBitsValue(RegisterArray[32], 6, 6, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 缓开档位(0~3)，寄存器29 [7:4]中存的是档位左移两位
        /// </summary>
        public byte SlowlyOpen
        {
            get { return (byte)(UShortOperation.GetBitsValue(RegisterArray[29], 7, 4) >> 2); }
            set { RegisterArray[29] = UShortOperation.SetBitsValue(RegisterArray[29], 7, 4, (ushort)(value << 2)); }
        }

        /// <summary>
        /// 拐点电压档位(0~3，对应0.16V~0.40V)，寄存器29 [3:2]
        /// </summary>
        public byte InflectionPointVoltage
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[29], 3, 2); }
            set { RegisterArray[29] = UShortOperation.SetBitsValue(RegisterArray[29], 3, 2, value); }
        }

        /// <summary>
        /// 黑屏节能：0效果优先，1节能优先；寄存器0x13 [2]与[4]同置
        /// </summary>
        public byte BlackScreenEnergySaving
        {
            get { return (byte)(UShortOperation.GetBitsValue(RegisterArray[0x13], 4, 4) > 0 ? 1 : 0); }
            set
            {
                ushort v = (ushort)(value > 0 ? 1 : 0);
                RegisterArray[0x13] = UShortOperation.SetBitsValue(RegisterArray[0x13], 2, 2, v);
                RegisterArray[0x13] = UShortOperation.SetBitsValue(RegisterArray[0x13], 4, 4, v);
            }
        }

        /// <summary>
        /// 显示模式：0帧同步模式，1去帧间隔模式；寄存器0x21 [7]（占位）
        /// </summary>
        public byte DisplayMode
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[0x21], 7, 7); }
            set { RegisterArray[0x21] = UShortOperation.SetBitsValue(RegisterArray[0x21], 7, 7, (ushort)(value > 0 ? 1 : 0)); }
        }

        /// <summary>
        /// 去除坏点使能，寄存器22 [1]
        /// </summary>
        public bool FailureLEDElimination
        {
            get { return UShortOperation.GetBitsValue(RegisterArray[22], 1, 1) > 0; }
            set { RegisterArray[22] = UShortOperation.SetBitsValue(RegisterArray[22], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 电流增益档位(0~171)，寄存器28 [7:0]：档位0~85存42~127，档位86~171存170~255
        /// </summary>
        [XmlIgnore]
        public ushort Gain
        {
            get { return RegValueToCurrentGain(UShortOperation.GetBitsValue(RegisterArray[28], 7, 0)); }
            set { RegisterArray[28] = UShortOperation.SetBitsValue(RegisterArray[28], 7, 0, CurrentGainToRegValue(value)); }
        }

        private static ushort CurrentGainToRegValue(ushort gain)
        {
            if (gain <= 85)
            {
                return (ushort)(gain + 42);
            }
            return (ushort)(gain + 84);
        }

        private static ushort RegValueToCurrentGain(ushort regValue)
        {
            if (regValue >= 42 && regValue <= 127)
            {
                return (ushort)(regValue - 42);
            }
            if (regValue >= 170 && regValue <= 255)
            {
                return (ushort)(regValue - 84);
            }
            if (regValue > 127 && regValue < 170)
            {
                return (ushort)(regValue - 42);
            }
            return 0;
        }

        /// <summary>
        /// P分频系数，寄存器5 [4:0]
        /// </summary>
        public byte GclkFreqP
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 4, 0); }
            set { RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 4, 0, value); }
        }

        /// <summary>
        /// M分频系数，寄存器4 [4:0]
        /// </summary>
        public byte GclkFreqM
        {
            get { return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 4, 0); }
            set { RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 4, 0, value); }
        }

        /// <summary>
        /// N分频系数，寄存器6 [1:0]：N为1、2时存1、2，其余存3（读回为4）
        /// </summary>
        public byte GclkFreqN
        {
            get
            {
                ushort regVal = UShortOperation.GetBitsValue(RegisterArray[6], 1, 0);
                return (byte)(regVal == 3 ? 4 : (regVal == 2 ? 2 : 1));
            }
            set { RegisterArray[6] = UShortOperation.SetBitsValue(RegisterArray[6], 1, 0, (ushort)(value == 1 ? 1 : (value == 2 ? 2 : 3))); }
        }

        /// <summary>
        /// 扫描数，寄存器2 [5:0]中存的是扫描数减1
        /// </summary>
        public byte ScanCount
        {
            get { return (byte)(UShortOperation.GetBitsValue(RegisterArray[2], 5, 0) + 1); }
            set { RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 5, 0, (ushort)(value - 1)); }
        }

        /// <summary>
        /// 场频内刷新级数，寄存器3 [6:0]中存的是级数减1
        /// </summary>
        public byte RefNumPerVs
        {
            get { return (byte)(UShortOperation.GetBitsValue(RegisterArray[3], 6, 0) + 1); }
            set { RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 6, 0, (ushort)(value - 1)); }
        }

        /// <summary>
        /// 灰度子场数：寄存器7、8 [7:0]存GCLK数除以4，GCLK数为1024除以子场数（1个子场为1020）
        /// </summary>
        public byte SubField
        {
            get
            {
                int gclkNum = UShortOperation.GetBitsValue(RegisterArray[7], 7, 0) << 2;
                if (gclkNum == 1020)
                {
                    return 1;
                }
                if (gclkNum < 32)
                {
                    return 32;
                }
                return (byte)(1024 / gclkNum);
            }
            set
            {
                ushort gclkNum = (ushort)(value <= 1 ? 1020 : 1024 / value);
                RegisterArray[7] = UShortOperation.SetBitsValue(RegisterArray[7], 7, 0, (ushort)(gclkNum >> 2));
                RegisterArray[8] = UShortOperation.SetBitsValue(RegisterArray[8], 7, 0, (ushort)(gclkNum >> 2));
            }
        }
        #endregion

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipFM6565ExtendProperty))
            {
                return false;
            }
            ChipFM6565ExtendProperty fm6565ExtPro = (ChipFM6565ExtendProperty)obj;
            fm6565ExtPro.RegisterArray = new ushort[RegLength];
            Array.Copy(RegisterArray, fm6565ExtPro.RegisterArray, Math.Min(RegisterArray.Length, RegLength));
            fm6565ExtPro.LowAshFirstLineDarkCompensationTimeFineTuningEn = this.LowAshFirstLineDarkCompensationTimeFineTuningEn;
            return true;
        }

        public override object Clone()
        {
            ChipFM6565ExtendProperty fm6565ExtPro = new ChipFM6565ExtendProperty();
            if (this.CopyTo(fm6565ExtPro))
            {
                return fm6565ExtPro;
            }
            return null;
        }
    }
}
