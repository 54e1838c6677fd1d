/*
 * Holds the FM6565E register image as a ushort array and exposes named settings as bit fields of
 * single registers, so each getter extracts bits and each setter passes the current register value
 * to UShortOperation.SetBitsValue and stores the result back. Several registers carry more than
 * one setting (19, 23, 25 and 9), and PreChargeTime and TheFirstLineSlantsDarkCompensationTime map
 * to exactly the same bits. CopyTo and Clone duplicate the whole register array rather than
 * individual settings.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6565E拓展属性类
    /// </summary>
    [Serializable]
    public class ChipFM6565EExtendProperty : ChipBaseExtendPropey
    {
        #region 不同地区不同产品同一芯片的数据成员差异

        //////////////////////////////////////////////////////////////////////////
        //寄存器差异数据成员
        public static int RegLength { get; set; } = 42;//寄存器数组长度

        #endregion

        /// <summary>
        /// 可序列化为xml文件保存
        /// </summary>        
        public ushort[] RegValue { get; set; } = new ushort[RegLength];

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM6565EExtendProperty()
        {
            //芯片类型
            this.ChipType = new ChipType(405, false);
        }
     

        /// <summary>
        /// 消影等级寄存器
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get
            {
                // The level is stored inverted in bits 3..0 of register 24: setting 3 writes 12,
                // and reading 12 back returns 15 - 12 = 3.
                return (byte)(15 - UShortOperation.GetBitsValue(RegValue[24], 3, 0));
            }
            set
            {
                RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 3, 0, (ushort)(15 - value));
            }
        }

        /// <summary>
        /// 消影时间
        /// </summary>
        public byte ShadowEliminationTime
        {
            get
            {
                // Bits 4..0 of register 7; the scanner capability adds this position, doubled,
                // into its clock count per MUX block.
                return (byte)UShortOperation.GetBitsValue(RegValue[7], 4, 0);
            }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 4, 0, value);
            }
        }

        /// <summary>
        /// 预充电电压
        /// </summary>
        public byte PrechargeVoltag
        {
            get
            {
                // The 4-bit voltage is split across two registers, bit 3 in bit 4 of register 18
                // and bits 2..0 in bits 7..5 of register 19, so 11 (binary 1011) is stored as 1
                // and 3 and read back as 1 * 8 + 3 = 11.
                return (byte)(UShortOperation.GetBitsValue(RegValue[18], 4, 4) * 8 + UShortOperation.GetBitsValue(RegValue[19], 7, 5));
            }
            set
            {
                // The masks drop any bits of value above bit 3, and both writes must happen
                // together or the two halves read back as a mixed value.
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 4, 4, (ushort)((value & 0x08) >> 3));
                RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 7, 5, (ushort)(value & 0x07));
            }
        }

        /// <summary>
        /// 预充电时长(消影宽度,预充电持续clk的个数)
        /// </summary>
        public byte PreChargeTime
        {
            get
            {
                // Uses the same bits 4..0 of register 8 as TheFirstLineSlantsDarkCompensationTime,
                // so writing either property changes what the other reads.
                return (byte)UShortOperation.GetBitsValue(RegValue[8], 4, 0);
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 0, value);
            }
        }

        /// <summary>
        /// 低灰增强等级
        /// </summary>
        public  byte LowGrayDisplayEnhance
        {
            get
            {
                // Only bits 2..0 of register 29 hold the level; the switch for the feature is a
                // separate bit in register 9.
                return (byte)UShortOperation.GetBitsValue(RegValue[29], 2, 0);
            }
            set
            {
                RegValue[29] = UShortOperation.SetBitsValue(RegValue[29], 2, 0, value);
            }
        }
        /// <summary>
        /// 开启低灰度增强
        /// </summary>
        public bool LowGrayDisplayEnhanceCheckbox
        {
            get
            {
                // Bit 4 of register 9; bits 3..0 of the same register belong to
                // ShadowBeginEliminationTime.
                return UShortOperation.GetBitsValue(RegValue[9], 4, 4) > 0;
            }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 4, 4, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合优化总等级
        /// </summary>
        public byte CouplingOptimizationGrade
        {
            get
            {
                // Takes the whole low byte, bits 7..0, of register 6.
                return (byte)UShortOperation.GetBitsValue(RegValue[6], 7, 0);
            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value);
            }
        }

        /// <summary>
        /// 耦合加光调节
        /// </summary>
        public byte CouplingStrengthAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[26], 3, 0);
            }
            set
            {
                RegValue[26] = UShortOperation.SetBitsValue(RegValue[26], 3, 0, value);
            }
        }

        public bool EnableCouplingToAdjust
        {
            get
            {
                // Bit 5 of register 25, which shares the register with
                // DarkBlockCouplingOptimization in bits 3..0.
                return UShortOperation.GetBitsValue(RegValue[25], 5, 5) > 0;
            }
            set
            {
                RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 5, 5, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 暗块增强等级
        /// </summary>
        public byte DarkBlockCouplingOptimization
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[25], 3, 0);
            }
            set
            {
                RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 3, 0, value);
            }
        }

        /// <summary>
        /// 开机速度
        /// </summary>
        public byte OpenSpeed
        {
            get
            {
                // Register 23 packs three 2-bit fields: OpenSpeed in bits 7..6, QuickTurnOff in
                // 5..4 and ConstantCurrentInflectionPoint in 3..2.
                return (byte)UShortOperation.GetBitsValue(RegValue[23], 7, 6);
            }
            set
            {
                RegValue[23] = UShortOperation.SetBitsValue(RegValue[23], 7, 6, value);
            }
        }

        /// <summary>
        /// 快速关灯 
        /// </summary>
        public byte QuickTurnOff
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[23], 5, 4);
            }
            set
            {
                RegValue[23] = UShortOperation.SetBitsValue(RegValue[23], 5, 4, value);
            }
        }

        /// <summary>
        /// 下偏重影
        /// </summary>
        public bool UnderGhost
        {
            get
            {
                // Bit 0 of register 19, whose bits 7..5 hold the low part of PrechargeVoltag.
                return UShortOperation.GetBitsValue(RegValue[19], 0, 0) > 0;
            }
            set
            {
                RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 恒流拐点设置
        /// </summary>
        public byte ConstantCurrentInflectionPoint
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[23], 3, 2);
            }
            set
            {
                RegValue[23] = UShortOperation.SetBitsValue(RegValue[23], 3, 2, value);
            }
        }

        /// <summary>
        /// 动态节能(0x00:OFF，0x01:ON) 
        /// </summary>
        public byte DynamicEnergySaving
        {
            get
            {
                // The getter reports on when bits 4 and 2 are both set, the two bits the setter
                // writes; the other bits of register 13 are not looked at.
                return (RegValue[13] & 0x14) == 0x14 ? (byte)1 : (byte)0;
            }
            set
            {
                // Any nonzero value counts as on, and the same flag goes into bits 4 and 2 so that
                // the getter's two-bit test reads it back as 1.
                byte flag = 0;
                if (value > 0)
                {
                    flag = 1;          
                }
                RegValue[13] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[13], 4, 4, flag), 2, 2, flag);
            }
        }

        /// <summary>
        /// 亮点消除
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get
            {
                // Bit 1 of register 16; true writes 1 and false writes 0.
                return UShortOperation.GetBitsValue(RegValue[16], 1, 1) > 0;
            }
            set
            {
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 1, 1, value ? (ushort)1 : (ushort)0);
            }
        }



        /// <summary>
        /// 电流增益(补偿)
        /// </summary>
        public ushort Gain
        {
            // The register byte is mapped back to the UI step by RegValueToCurrentGain, then
            // narrowed through a byte cast.
            get { return (byte)(RegValueToCurrentGain(UShortOperation.GetBitsValue(RegValue[22], 7, 0))); }
            set
            {
                RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 7, 0, CurrentGainToRegValue(value));
            }
        }
        /// <summary>
        /// 根据当前档位计算寄存器档位值
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        private ushort CurrentGainToRegValue(ushort gain)
        {
            // Steps 0..85 map to register values 42..127 and steps above 85 jump ahead by 84, e.g.
            // 86 becomes 170 and 100 becomes 184, so the setter never produces 128..169.
            if (gain <= 85)
            {
                return (ushort)(gain + 42);//（0----42--127）
            }

            return (ushort)(gain + 84);//(256--170--211 )
        }
        /// <summary>
        /// 根据当前寄存器档位值计算界面档位
        /// </summary>
        /// <param name="regValue"></param>
        /// <returns></returns>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            // Inverts CurrentGainToRegValue on 42..127 and 170..255, e.g. 184 gives 100; register
            // values 128..169 give regValue - 42 (86..127), values below 42 give 0, and anything
            // above 255 gives 171.
            if (127 >= regValue && 42 <= regValue)
            {
                return (ushort)(regValue - 42);
            }
            else if (170 <= regValue && 255 >= regValue)
            {
                return (ushort)(regValue - 84);
            }
            else if (255 < regValue)
            {
                return 171;
            }
            else if (127 < regValue && 170 > regValue)
            {
                return (ushort)(regValue - 42);
            }   


            return 0;
        }

        /// <summary>
        /// 第一行预充电补偿时长
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get
            {
                // Reads and writes the very field behind PreChargeTime; the two properties are
                // aliases of one register field.
                return (byte)UShortOperation.GetBitsValue(RegValue[8], 4, 0);
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 0, value);
            }
        }

        /// <summary>
        /// 消影开始时间
        /// </summary>
        public byte ShadowBeginEliminationTime
        {
            get
            {
                // Bits 3..0 of register 9, below the low-gray enhance switch in bit 4.
                return (byte)UShortOperation.GetBitsValue(RegValue[9], 3, 0);
            }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 3, 0, value);
            }

        }

        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                // The field holds the scan count minus one: a stored 15 gives 16, which becomes
                // the ScanType with numeric value 16 if the enum defines it; undefined counts fall
                // back to Scan1.
                int count = UShortOperation.GetBitsValue(RegValue[0], 5, 0) + 1;
                ScanType Count = ScanType.Scan1;
                if (Enum.IsDefined(typeof(ScanType), count))
                {
                    Count = (ScanType)Enum.Parse(typeof(ScanType), count.ToString());
                }

                return Count;
            }
            set
            {
                // Writes the enum's numeric value minus one, so Scan1 stores 0.
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 5, 0, (ushort)((int)value - 1));
            }
        }

        /// <summary>
        /// 每Fsel刷新簇数(其中Fsel：表示一个刷新帧) 
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            get
            {
                // Stored minus one in bits 6..0 of register 1, so the readable range is 1..128.
                return (ushort)(UShortOperation.GetBitsValue(RegValue[1], 6, 0) + 1);
            }
            set
            {
                // Values above 128 are clamped before subtracting one, so 200 stores 127 and reads
                // back as 128.
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 6, 0, (ushort)((value > 128 ? 128 : value) - 1));
            }
        }

        /// <summary>
        /// 副场数 
        /// </summary>
        public byte SubFields
        {
            get
            {
                // Bits 7..0 of register 5; the scanner capability weighs this position by 4 when
                // counting clocks per MUX block.
                return (byte)UShortOperation.GetBitsValue(RegValue[5], 7, 0);
            }
            set
            {
                RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, value);
            }      
        }


        /// <summary>
        /// Copy this object to the parameter specified obj
        /// </summary>
        /// <param name="obj">To be copied object</param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target or one of another type returns false with nothing changed; otherwise
            // the target ends up with a copy of this object's register array.
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipFM6565EExtendProperty))
            {
                return false;
            }

            ChipFM6565EExtendProperty chip = (ChipFM6565EExtendProperty)obj;
            // An array shorter than RegLength, e.g. because the static RegLength was raised after
            // construction, is first grown, keeping the existing values and zero-filling the rest.
            if (RegValue.Length < RegLength)
            {
                ushort[] data = RegValue;
                RegValue = new ushort[RegLength];
                Array.Copy(data, RegValue, data.Length);
            }
            // A target holding a different array gets a fresh array as long as the source's, so
            // the copy never writes into an array owned by someone else.
            if (null == chip.RegValue || chip.RegValue != RegValue)
            {
                chip.RegValue = new ushort[RegValue.Length];
            }
            // Copies the full source length; this method copies only the register values, not any
            // inherited base state.
            Array.Copy(RegValue, chip.RegValue, RegValue.Length);

            return true;
        }

        /// <summary>
        /// Clone method implementing for chip extend property
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The constructor already sets ChipType, so only the registers need copying; CopyTo
            // refuses only null or foreign types, so this returns the new object, not null.
            ChipFM6565EExtendProperty chip = new ChipFM6565EExtendProperty();
            return CopyTo(chip) ? chip : null;
        }
    }
}
