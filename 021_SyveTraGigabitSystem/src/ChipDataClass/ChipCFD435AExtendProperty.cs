using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD435A扩展属性类
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER: the tree gives no CFD435A register map. The four registers and their bit fields
    /// follow its sibling CFD325A (ChipCFD325AExtendProperty), whose fields the CFD435A extend page
    /// edits; LowGrayCompsentionTimeSettingMode and OutputResponse, which CFD325A lacks, take the
    /// bits that CS2033 (ChipCS2033ExtendProperty) gives them.
    /// </remarks>
    [Serializable]
    public class ChipCFD435AExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// ChipType is set on construction, so both new and cloned instances identify as CFD435A.
        /// </summary>
        public ChipCFD435AExtendProperty()
        {
            this.ChipType = ChipType.Chip_CFD435A;
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 驱动版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 第一个参数对应的一些寄存器值范围是0~2^16
        /// </summary>
        public UInt16 FirstRegValue
        {
            get;
            set;
        }

        /// <summary>
        /// 第二个参数对应的一些寄存器值范围是0~2^16
        /// </summary>
        public UInt16 SecondRegValue
        {
            get;
            set;
        }

        /// <summary>
        /// 第三个参数对应的一些寄存器值范围是0~2^16
        /// </summary>
        public UInt16 ThirdRegValue
        {
            get;
            set;
        }

        /// <summary>
        /// 第四个参数对应的一些寄存器值范围是0~2^16
        /// </summary>
        public UInt16 FourthRegValue
        {
            get;
            set;
        }

        /// <summary>
        /// 把本对象及其内容拷贝到另一个对象中
        /// </summary>
        /// <param name="obj">另一个对象</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (false == (obj is ChipCFD435AExtendProperty))
            {
                return false;
            }

            ChipCFD435AExtendProperty chipPropertys = (ChipCFD435AExtendProperty)obj;
            chipPropertys.FirstRegValue = this.FirstRegValue;
            chipPropertys.SecondRegValue = this.SecondRegValue;
            chipPropertys.ThirdRegValue = this.ThirdRegValue;
            chipPropertys.FourthRegValue = this.FourthRegValue;

            return true;
        }

        /// <summary>
        /// 复制自己
        /// </summary>
        /// <returns>复制出来的对象</returns>
        public override object Clone()
        {
            ChipCFD435AExtendProperty chipCFD435AExtendPropey = new ChipCFD435AExtendProperty();

            // CopyTo cannot fail on a fresh instance of this type, so the null return is not
            // reached here.
            if (CopyTo(chipCFD435AExtendPropey))
            {
                return chipCFD435AExtendPropey;
            }

            return null;
        }

        #region 扩展属性在界面上展示用到的属性

        /// <summary>
        /// 低灰提高均匀性使能
        /// </summary>
        public byte LowAshEnhanceUniformity
        {
            get
            {
                // This is the two-bit field in bits 14..13 of the first register, so the value
                // range is 0..3.
                return (byte)UShortOperation.GetBitsValue(this.FirstRegValue, 14, 13);
            }
            set
            {
                this.FirstRegValue = UShortOperation.SetBitsValue(this.FirstRegValue, 14, 13, value);
            }
        }

        /// <summary>
        /// 消隐电流大小
        /// </summary>
        public byte LineBlankStrength
        {
            get
            {
                // The three-bit field is stored bit-reversed. Setting a strength of 1 writes 0b100
                // (0x04), and reading 0x04 back gives 1.
                return GetLineBlankStrengthFromRegValue((byte)UShortOperation.GetBitsValue(this.SecondRegValue, 15, 13));
            }
            set
            {
                byte regBlankStrength = GetRegValueFromLineBlankStrength(value);
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 15, 13, regBlankStrength);
            }
        }

        /// <summary>
        /// Strengths outside 0..7 map to register 0, so they read back as 0.
        /// </summary>
        private byte GetRegValueFromLineBlankStrength(byte lineBlank)
        {
            switch (lineBlank)
            {
                case 0: return 0x00;
                case 1: return 0x04;
                case 2: return 0x02;
                case 3: return 0x06;
                case 4: return 0x01;
                case 5: return 0x05;
                case 6: return 0x03;
                case 7: return 0x07;
                default:
                    return 0x00;
            }
        }

        private byte GetLineBlankStrengthFromRegValue(byte regValue)
        {
            switch (regValue)
            {
                case 0x00: return 0;
                case 0x04: return 1;
                case 0x02: return 2;
                case 0x06: return 3;
                case 0x01: return 4;
                case 0x05: return 5;
                case 0x03: return 6;
                case 0x07: return 7;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 消隐电流是否使能
        /// </summary>
        public bool LineBlankEnhanceModeEn
        {
            get
            {
                // The register bit is active-low. Writing true stores 0 and writing false stores
                // 1.
                return (!(1 == UShortOperation.GetBitsValue(this.SecondRegValue, 12, 12)));
            }
            set
            {
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 12, 12, (ushort)(value ? 0 : 1));
            }
        }

        /// <summary>
        /// 耦合强度调节
        /// </summary>
        public byte CouplingStrengthAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.SecondRegValue, 11, 10);
            }
            set
            {
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 11, 10, value);
            }
        }

        /// <summary>
        /// 开路测试点选择
        /// </summary>
        public byte OpenTestPointAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.SecondRegValue, 9, 9);
            }
            set
            {
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 9, 9, value);
            }
        }

        /// <summary>
        /// 耦合优化使能
        /// </summary>
        public bool CouplingOptimizationEn
        {
            get
            {
                if (1 == UShortOperation.GetBitsValue(this.SecondRegValue, 8, 8))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 8, 8, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合参数调节
        /// </summary>
        public byte CouplingRangeAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.SecondRegValue, 6, 5);
            }
            set
            {
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 6, 5, value);
            }
        }

        /// <summary>
        /// 低灰补偿时间设置模式（PLACEHOLDER: CS2033's second-register bit 7）
        /// </summary>
        public byte LowGrayCompsentionTimeSettingMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.SecondRegValue, 7, 7);
            }
            set
            {
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 7, 7, value);
            }
        }

        /// <summary>
        /// 隐藏功能一拖多使能
        /// </summary>
        public bool PerDriverEnable
        {
            get
            {
                if (1 == UShortOperation.GetBitsValue(this.SecondRegValue, 4, 4))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 4, 4, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 开路保护使能位
        /// </summary>
        public bool OpenProtectEnable
        {
            get
            {
                if (1 == UShortOperation.GetBitsValue(this.SecondRegValue, 1, 1))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// UV驱动使能
        /// </summary>
        public byte ScanMode
        {
            get
            {
                // Despite its name, this property reads bit 0 of the second register, which the
                // summary calls UV drive enable.
                return (byte)UShortOperation.GetBitsValue(this.SecondRegValue, 0, 0);
            }
            set
            {
                this.SecondRegValue = UShortOperation.SetBitsValue(this.SecondRegValue, 0, 0, value);
            }
        }

        /// <summary>
        /// 电流档位配比
        /// </summary>
        public byte CurrentGear
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.ThirdRegValue, 13, 12);
            }
            set
            {
                this.ThirdRegValue = UShortOperation.SetBitsValue(this.ThirdRegValue, 13, 12, value);
            }
        }

        /// <summary>
        /// 低灰补偿强度
        /// </summary>
        public byte LowGrayCompsentionStrength
        {
            get
            {
                // The field is stored inverted within 5 bits. Strength 31 writes 0 and strength 0
                // writes 31. Values above 31 wrap when cast to byte.
                return (byte)(31 - UShortOperation.GetBitsValue(this.ThirdRegValue, 11, 7));
            }
            set
            {
                this.ThirdRegValue = UShortOperation.SetBitsValue(this.ThirdRegValue, 11, 7, (byte)(31 - value));
            }
        }

        /// <summary>
        /// 动态测试关
        /// </summary>
        public bool OpenDynamicTestEnable
        {
            get
            {
                if (1 == UShortOperation.GetBitsValue(this.ThirdRegValue, 6, 6))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.ThirdRegValue = UShortOperation.SetBitsValue(this.ThirdRegValue, 6, 6, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 电流补偿
        /// </summary>
        public bool CurrentCompsentionEnable
        {
            get
            {
                // The register bit is active-low: 0 means compensation is on.
                if (0 < UShortOperation.GetBitsValue(this.ThirdRegValue, 5, 5))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                this.ThirdRegValue = UShortOperation.SetBitsValue(this.ThirdRegValue, 5, 5, (ushort)(value ? 0 : 1));
            }
        }

        /// <summary>
        /// 恒流拐点率
        /// </summary>
        public byte ConstantCurrentInflectionPoint
        {
            get
            {
                byte value = (byte)UShortOperation.GetBitsValue(this.ThirdRegValue, 4, 3);
                // 文档定义为反的
                if (1 == value)
                {
                    return 0x02;
                }
                else if (2 == value)
                {
                    return 0x01;
                }
                return value;
            }
            set
            {
                byte valueTemp = value;
                // 文档定义为反的
                if (1 == value)
                {
                    valueTemp = 0x02;
                }
                else if (2 == value)
                {
                    valueTemp = 0x01;
                }
                this.ThirdRegValue = UShortOperation.SetBitsValue(this.ThirdRegValue, 4, 3, valueTemp);
            }
        }

        /// <summary>
        /// GCLK双行模式
        /// </summary>
        public bool GclkDoubleLine
        {
            get
            {
                if (1 == UShortOperation.GetBitsValue(this.ThirdRegValue, 2, 2))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.ThirdRegValue = UShortOperation.SetBitsValue(this.ThirdRegValue, 2, 2, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 动态节能使能
        /// </summary>
        public bool DynamicEnergySavingEn
        {
            get
            {
                if (1 == UShortOperation.GetBitsValue(this.ThirdRegValue, 1, 1))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.ThirdRegValue = UShortOperation.SetBitsValue(this.ThirdRegValue, 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 副扫消线长度
        /// </summary>
        public byte LineEliminationLength
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.ThirdRegValue, 0, 0);
            }
            set
            {
                this.ThirdRegValue = UShortOperation.SetBitsValue(this.ThirdRegValue, 0, 0, value);
            }
        }

        /// <summary>
        /// 输出响应（PLACEHOLDER: CS2033's fourth-register bit 15）
        /// </summary>
        public byte OutputResponse
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.FourthRegValue, 15, 15);
            }
            set
            {
                this.FourthRegValue = UShortOperation.SetBitsValue(this.FourthRegValue, 15, 15, value);
            }
        }

        /// <summary>
        /// 一拖多模式切换
        /// </summary>
        public byte PerDriverMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.FourthRegValue, 12, 12);
            }
            set
            {
                this.FourthRegValue = UShortOperation.SetBitsValue(this.FourthRegValue, 12, 12, value);
            }
        }

        /// <summary>
        /// 一拖多时间段调节
        /// </summary>
        public byte PerDriverTimeSetting
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.FourthRegValue, 11, 10);
            }
            set
            {
                this.FourthRegValue = UShortOperation.SetBitsValue(this.FourthRegValue, 11, 10, value);
            }
        }

        /// <summary>
        /// 开路检测阈值调节
        /// </summary>
        public byte OpentestThresholdValue
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.FourthRegValue, 9, 8);
            }
            set
            {
                this.FourthRegValue = UShortOperation.SetBitsValue(this.FourthRegValue, 9, 8, value);
            }
        }

        /// <summary>
        /// 低灰匹配效果
        /// </summary>
        public byte LowGrayGoodLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.FourthRegValue, 1, 1);
            }
            set
            {
                this.FourthRegValue = UShortOperation.SetBitsValue(this.FourthRegValue, 1, 1, value);
            }
        }

        /// <summary>
        /// 自动唤醒黑场
        /// </summary>
        public byte SetWeakup
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.FourthRegValue, 0, 0);
            }
            set
            {
                this.FourthRegValue = UShortOperation.SetBitsValue(this.FourthRegValue, 0, 0, value);
            }
        }

        #endregion
    }
}
