using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 用途:
    /// 芯片CFD955A具有的扩展属性
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER: the tree gives no CFD955A register map. The seven registers and their bit
    /// fields follow the chip CS2066 (ChipCS2066ExtendProperty), whose extend page has the same
    /// options as the CFD955A page; SRAMSelectClock, which CS2066 lacks, takes the reserved bit 10
    /// of the fourth register.
    /// </remarks>
    [Serializable]
    public class ChipCFD955AExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// The chip type is set here, so a bare instance, including the one Clone creates, is
        /// already tagged as CFD955A.
        /// </summary>
        public ChipCFD955AExtendProperty()
        {
            this.ChipType = ChipType.Chip_CFD955A;
        }
        #region ChipBasePropertyPluginBase 成员
  
        /// <summary>
        /// 是否新
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        ///芯片扩展属性库的版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        #region 新属性
        /// <summary>
        /// 第1个寄存器值
        /// [15]:固定0
        /// [14]:固定0
        /// [13:12]:刷新率成倍数
        /// [11:6]：分级控制道数
        /// [5-0]:电流增益粗调
        /// </summary>
        public ushort FirstRegValue { get; set; }

        /// <summary>
        /// 第2个寄存器值
        /// [15]:暂未定义
        /// [14:13]:百级砂纸效果
        /// [12:10]:行消隐强度
        /// [9]:输出响应
        /// [8:0]:暂未定义
        /// </summary>
        public ushort SecondRegValue { get; set; }

        /// <summary>
        /// 第3个寄存器值
        /// [15]:暂未定义
        /// [14:13]:分级锁存一色道次数设置
        /// [12]:行消隐强化模式使能
        /// [11:10]:耦合输出延颞
        /// [9]:断路检测状态判断调整
        /// [8]:耦合优化使能
        /// [7]:低灰补偿时间设置模式
        /// [6:5]:耦合范围调整
        /// [4]:Per_Driver使能
        /// [3:2]:PWM做灰档次数设置
        /// [1]:局部保护使能
        /// [0]:扫描模式
        /// </summary>
        public ushort ThirdRegValue { get; set; }

        /// <summary>
        /// 第4个寄存器值
        /// [15]:保留
        /// [14:11]:低灰补偿脉冲宽度
        /// [10]:SRAM读取时钟选择（占位）
        /// [9:8]PLL_FREQ_DIVISION设置项
        /// [7]:保留
        /// [6]:保留
        /// [5:0]:FREQ_DOUBLIN设置项
        /// </summary>
        public ushort FourthRegValue { get; set; }

        /// <summary>
        /// 第5个寄存器值
        /// [15:13]:保留
        /// [12]:CURRENT_GEAR23
        /// [11:7]:低灰补偿力度设置
        /// [6]:动态测试使能
        /// [5]:电流补偿使能
        /// [4:3]:恒流拐点设置
        /// [2]:保留
        /// [1]:动态节能模式使能
        ///[0]:行消除长度设置
        /// </summary>
        public ushort FifthRegValue { get; set; }

        /// <summary>
        ///  第6个寄存器值
        /// </summary>
        public ushort SixthRegValue { get; set; }

        /// <summary>
        ///  第7个寄存器值
        ///[15:13]:保留
        ///[12]:Per_Driver模式
        ///[11:10]:Per_Driver时间设置
        ///[9:8]:开断阈值设置
        ///[7:5]:电流补偿电压等级
        ///[4:1]:保留
        ///[0]:唤醒设置
        /// </summary>
        public ushort SeventhRegValue { get; set; }
        #endregion
        #endregion

        #region ICloneable 成员

        /// <summary>
        /// 是否克隆成功，成功返回true,失败返回false
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(Object obj)
        {
            // Only the seven register words are copied. Other base-class state on the target is
            // left untouched.
            if (null == obj)
            {
                return false;
            }
            // The exact type check lets a derived type pass. Anything else returns false and
            // nothing is copied.
            if (!(obj is ChipCFD955AExtendProperty))
            {
                return false;
            }
            ChipCFD955AExtendProperty cfd955aExtPro = (ChipCFD955AExtendProperty)obj;
            cfd955aExtPro.FirstRegValue = this.FirstRegValue;
            cfd955aExtPro.SecondRegValue = this.SecondRegValue;
            cfd955aExtPro.ThirdRegValue = this.ThirdRegValue;
            cfd955aExtPro.FourthRegValue = this.FourthRegValue;
            cfd955aExtPro.FifthRegValue = this.FifthRegValue;
            cfd955aExtPro.SixthRegValue = this.SixthRegValue;
            cfd955aExtPro.SeventhRegValue = this.SeventhRegValue;
            return true;
        }

        /// <summary>
        /// 克隆，失败返回null
        /// </summary>
        /// <returns>克隆成功时返回当前类副本的引用</returns>
        public override Object Clone()
        {
            // The new instance always has the right type, so CopyTo succeeds and null is never
            // returned here.
            ChipCFD955AExtendProperty cfd955aExtPro = new ChipCFD955AExtendProperty();
            if (this.CopyTo(cfd955aExtPro))
                return cfd955aExtPro;
            else
                return null;
        }
        #endregion

        #region 第1个寄存器值
        /// <summary>
        /// 设置或读取- 刷新率成倍数
        /// </summary>
        /// <remarks>范围:0-3</remarks>
        public byte RefreshRate
        {
            get
            {
                // Bits 13 to 12 of register 1, giving 0 to 3.
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 13, 12);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 13, 12, value);
            }
        }
        /// <summary>
        /// 设置或读取- 分级控制道数
        /// </summary>
        /// <remarks>范围:0-63</remarks>
        public byte ScanNumSetting
        {
            get
            {
                // Six bits, 11 to 6, giving 0 to 63.
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 11, 6);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 11, 6, value);
            }
        }
        /// <summary>
        /// 设置或读取- 电流增益粗调
        /// </summary>
        /// <remarks>范围:0-63</remarks>
        public byte CurrentGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 5, 0);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 5, 0, value);
            }
        }

        #endregion
        #region 第2个寄存器值

        /// <summary>
        /// 设置或读取-百级砂纸效果
        /// </summary>
        /// <remarks>范围:0-3</remarks>
        public byte LowAshEnhanceUniformity
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 14, 13);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 14, 13, value);
            }
        }
        /// <summary>
        /// 设置或读取-行消隐强度
        /// </summary>
        /// <remarks>范围:0-7</remarks>
        public byte LineBlankStrength
        {
            get
            {
                // The raw 3-bit field is read and written as is. The reordering tables below are
                // not applied here.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 12, 10);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 12, 10, value);
            }
        }

        /// <summary>
        /// Reverses the three bits of the strength, for example 1 (001) becomes 4 (100) and 3 (011)
        /// becomes 6 (110). Values above 7 map to 0.
        /// </summary>
        private byte GetRegValueFromLineBlankStrength(byte lineBlank)
        {
            switch (lineBlank)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 2;
                case 3:
                    return 6;
                case 4:
                    return 1;
                case 5:
                    return 5;
                case 6:
                    return 3;
                case 7:
                    return 7;
                default:
                    return 0;

            }
        }

        /// <summary>
        /// Bit reversal is its own inverse, so this table is the same as the one above and turns a
        /// register value back into a strength.
        /// </summary>
        private byte GetLineBlankStrengthFromRegValue(byte regValue)
        {
            switch (regValue)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 2;
                case 3:
                    return 6;
                case 4:
                    return 1;
                case 5:
                    return 5;
                case 6:
                    return 3;
                case 7:
                    return 7;
                default:
                    return 0;

            }
        }
        /// <summary>
        /// 设置或读取-输出响应
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public byte OutputResponse
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 9, 9);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 9, 9, value);
            }
        }

        #endregion

        #region 第3个寄存器值

        /// <summary>
        /// 设置或读取-分级锁存一色道次数设置
        /// </summary>
        /// <remarks>范围:0-3</remarks>
        public byte PerDriverCycleNumSetting
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 14, 13);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 14, 13, value);
            }
        }
        /// <summary>
        /// 设置或读取-行消隐强化模式使能
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public bool LineBlankEnhanceModeEn
        {
            get
            {
                // The logic is inverted: a 0 in bit 12 means enabled and a 1 means disabled. The
                // setter writes the same way, so reading back what was written round-trips.
                return UShortOperation.GetBitsValue(ThirdRegValue, 12, 12) == 1 ? false : true;
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 12, 12, (ushort)(value ? 0:1));
            }
        }
        /// <summary>
        /// 设置或读取-耦合输出延时
        /// </summary>
        /// <remarks>范围:0-3</remarks>
        public byte CoupledOutputShift
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 11, 10);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 11, 10, value);
            }
        }
        /// <summary>
        /// 设置或读取-断路检测状态判断调整
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public byte OpenTestPointAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 9, 9);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 9, 9, value);
            }
        }
        /// <summary>
        /// 设置或读取-耦合优化使能
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public bool CouplingOptimizationEn
        {
            get
            {
                // Bit 8 set means enabled, which is the opposite sense from bit 12 above.
                return UShortOperation.GetBitsValue(ThirdRegValue, 8, 8) == 1 ? true:false;
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 8, 8, (ushort)(value ? 1:0));
            }
        }
        /// <summary>
        /// 设置或读取-低灰补偿时间设置模式。
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public byte LowGrayCompsentionTimeSettingMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 7, 7);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 7, 7, value);
            }
        }
        /// <summary>
        /// 设置或读取-耦合范围调整
        /// </summary>
        /// <remarks>范围:0-3</remarks>
        public byte CouplingRangeAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 6, 5);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 6, 5, value);
            }
        }
        /// <summary>
        /// 设置或读取-perdriver使能
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public bool PerDriverEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(ThirdRegValue, 4, 4) == 1 ? true : false;
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 4, 4, (ushort)(value?1:0));
            }
        }
        /// <summary>
        /// 设置或读取-PWM做灰档次数设置
        /// </summary>
        /// <remarks>范围:0-3</remarks>
        public byte PWMGraySetting
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 3, 2);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 3, 2, value);
            }
        }
        /// <summary>
        /// 设置或读取-局部保护使能
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public bool OpenProtectEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(ThirdRegValue, 1, 1) == 1 ? true : false;
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 1, 1, (ushort)(value?1:0));
            }
        }
        /// <summary>
        /// 设置或读取-扫描模式
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public byte ScanMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 0, 0);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 0, 0, value);
            }
        }

        #endregion

        #region 第4个寄存器值

        /// <summary>
        /// 设置或读取-低灰补偿脉冲宽度
        /// </summary>
        /// <remarks>范围:0-15</remarks>
        public byte LowGrayPulseWidthCompensation
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 14, 11);
            }
            set
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 14, 11, value);
            }
        }
        /// <summary>
        /// 设置或读取-SRAM读取时钟选择：0为内部Gclk，1为Dclk（占位位）
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public byte SRAMSelectClock
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 10, 10);
            }
            set
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 10, 10, value);
            }
        }
        /// <summary>
        /// 设置或读取-PLL_FREQ_DIVISION设置项
        /// </summary>
        /// <remarks>范围:0-3</remarks>
        public byte PLLFreqDivision
        {
            get
            {
                // A zero-based PLL divider field. The scan calculation adds 1 before using it, so
                // 0 to 3 stands for dividing by 1 to 4.
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 9, 8);
            }
            set
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 9, 8, value);
            }
        }
        /// <summary>
        /// 设置或读取-FREQ_DOUBLIN设置项
        /// </summary>
        /// <remarks>范围:0-63</remarks>
        public byte PLLFreqDoubling
        {
            get
            {
                // A zero-based PLL multiplier field. 0 to 63 stands for multiplying by 1 to 64
                // once 1 is added.
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 5, 0);
            }
            set
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 5, 0, value);
            }
        }

        #endregion

        #region 第5个寄存器值

        /// <summary>
        /// 设置或读取-CURRENT_GEAR23
        /// </summary>
        /// <remarks>范围:0-3</remarks>
        public byte CurrentGear
        {
            get
            {
                // Covers two bits, 13 and 12, so setting it also writes bit 13 of register 5.
                return (byte)UShortOperation.GetBitsValue(FifthRegValue, 13, 12);
            }
            set
            {
                FifthRegValue = UShortOperation.SetBitsValue(FifthRegValue, 13, 12, value);
            }

        }
        /// <summary>
        /// 设置或读取-低灰补偿力度设置
        /// </summary>
        /// <remarks>范围:0-31</remarks>
        public byte LowGrayCompsentionStrength
        {
            get
            {
                // Five bits, 11 to 7, giving 0 to 31.
                return (byte)UShortOperation.GetBitsValue(FifthRegValue, 11, 7);
            }
            set
            {
                FifthRegValue = UShortOperation.SetBitsValue(FifthRegValue, 11, 7, value);
            }
        }
        /// <summary>
        /// 设置或读取-动态测试使能
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public bool OpenDynamicTestEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(FifthRegValue, 6, 6) == 1 ? true : false;
            }
            set
            {
                FifthRegValue = UShortOperation.SetBitsValue(FifthRegValue, 6, 6, (ushort)(value?1:0));
            }
        }
        /// <summary>
        /// 设置或读取-电流补偿使能
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public bool CurrentCompsentionEnable
        {
            get
            {
                // The logic is inverted: a 0 in bit 5 means compensation is enabled. The setter
                // writes 0 for true to match.
                return UShortOperation.GetBitsValue(FifthRegValue, 5, 5) > 0 ? false : true;
            }
            set
            {
                FifthRegValue = UShortOperation.SetBitsValue(FifthRegValue, 5, 5, (ushort)(value?0:1));
            }
        }
        /// <summary>
        /// 设置或读取-恒流拐点设置
        /// </summary>
        /// <remarks>范围:0-3</remarks>
        public byte ConstantCurrentInflectionPoint
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FifthRegValue, 4, 3);
            }
            set
            {
                FifthRegValue = UShortOperation.SetBitsValue(FifthRegValue, 4, 3, value);
            }
        }
        /// <summary>
        /// 设置或读取-动态节能模式
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public bool DynamicEnergySavingEn
        {
            get
            {
                // Bit 1 set means enabled. Bit 2 between this and the inflection point field is
                // not touched by any accessor.
                return UShortOperation.GetBitsValue(FifthRegValue, 1, 1) == 1 ? true : false;
            }
            set
            {
                FifthRegValue = UShortOperation.SetBitsValue(FifthRegValue, 1, 1, (ushort)(value?1:0));
            }
        }
        /// <summary>
        /// 设置或读取-行消除长度设置
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public byte LineEliminationLength
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FifthRegValue, 0, 0);
            }
            set
            {
                FifthRegValue = UShortOperation.SetBitsValue(FifthRegValue, 0, 0, value);
            }
        }

        #endregion

        #region 第7个寄存器值
        /// <summary>
        /// 设置或读取-Per_Driver模式
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public byte PerDriverMode
        {
            get
            {
                // Bit 12 of register 7. Bits 15 to 13 and 4 to 1 have no accessor and only change
                // when the whole word is written.
                return (byte)UShortOperation.GetBitsValue(SeventhRegValue, 12, 12);
            }
            set
            {
                SeventhRegValue = UShortOperation.SetBitsValue(SeventhRegValue, 12, 12, value );
            }
        }
        /// <summary>
        /// 设置或读取-Per_Driver时间设置
        /// </summary>
        /// <remarks>范围:0-3</remarks>
        public byte PerDriverTimeSetting
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SeventhRegValue, 11, 10);
            }
            set
            {
                SeventhRegValue = UShortOperation.SetBitsValue(SeventhRegValue, 11, 10, value);
            }
        }
        /// <summary>
        /// 设置或读取-开断阈值设置
        /// </summary>
        /// <remarks>范围:0-3</remarks>
        public byte OpentestThresholdValue
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SeventhRegValue, 9, 8);
            }
            set
            {
                SeventhRegValue = UShortOperation.SetBitsValue(SeventhRegValue, 9, 8, value);
            }
        }
        /// <summary>
        /// 设置或读取-电流补偿等级
        /// </summary>
        /// <remarks>范围:0-7</remarks>
        public byte CurrentCompsentionGear
        {
            get
            {
                // Three bits, 7 to 5, giving 0 to 7.
                return (byte)UShortOperation.GetBitsValue(SeventhRegValue, 7, 5);
            }
            set
            {
                SeventhRegValue = UShortOperation.SetBitsValue(SeventhRegValue, 7, 5, value);
            }
        }

        /// <summary>
        /// 设置或读取-唤醒设置 
        /// </summary>
        /// <remarks>范围:0-1</remarks>
        public byte WakeUpSettings
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SeventhRegValue, 0, 0);
            }
            set
            {
                SeventhRegValue = UShortOperation.SetBitsValue(SeventhRegValue, 0, 0, value );
            }
        }


        #endregion
    }
}
