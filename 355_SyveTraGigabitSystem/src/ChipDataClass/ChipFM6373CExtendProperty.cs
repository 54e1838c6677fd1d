/*
 * Holds the FM6373C register image as an array of 16-bit words, and exposes chip settings as
 * properties that read or write bit fields of those words through UShortOperation. All properties
 * share one RegValue array. Setters change only their own bits, except where two fields overlap.
 * Some fields are stored transformed: inverted, split across two registers, offset by one, or
 * remapped through a gain table. CopyTo copies the register words into another instance, and Clone
 * builds a new instance that way.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.Serializable]
    public class ChipFM6373CExtendProperty : SyveTra.GigabitSystem.Common.ChipBaseExtendPropey
    {
        /// <summary>
        /// Read when each instance is created, so a changed value sizes the RegValue array of later
        /// instances only. CopyTo also uses it to grow a shorter array.
        /// </summary>
        public static int RegLength { get; set; } = 42;
        /// <summary>
        /// 寄存器数据
        /// </summary>
        public ushort[] RegValue { get; set; } = new ushort[RegLength];

        /// <summary>
        /// 芯片类型
        /// </summary>
        public ChipFM6373CExtendProperty()
        {
            // The constructor fixes only the chip type. Register settings start at the array's
            // default words.
            this.ChipType = new SyveTra.GigabitSystem.Common.ChipType(406, false);
        }

        /// <summary>
        /// 消影等级 Shadow elimination level
        /// </summary>
        public byte ShadowEliminationLevel
        {
            // Stored inverted in the low four bits of register 24. Level 3 is written as 0xF − 3 =
            // 12 and read back as 15 − 12 = 3, so only 0 to 15 round-trip.
            get { return (byte)(0xF - UShortOperation.GetBitsValue(RegValue[24], 3, 0)); }
            set { RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 3, 0, (ushort)(0xF - value)); }
        }

        /// <summary>
        /// 消影时间 Extinction time
        /// </summary>
        public byte ShadowEliminationTime
        {
            get { return (byte)(UShortOperation.GetBitsValue(RegValue[7], 3, 0)); }
            set { RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 3, 0, value); }
        }
        
        /// <summary>
        /// 预充电电压 Precharge voltage
        /// </summary>
        public byte PrechargeVoltag
        {
            // A four-bit value split over two registers: bit 3 goes to bit 4 of register 18, and
            // bits 2 to 0 go to bits 7 to 5 of register 19. Example: 13 (binary 1101) stores 1 and
            // 5, and reads back as 1·8 + 5 = 13.
            get {   return (byte)(UShortOperation.GetBitsValue(RegValue[18], 4, 4) * 8 + UShortOperation.GetBitsValue(RegValue[19], 7, 5)); }
            set
            {
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 4, 4, (ushort)((value & 0x8) >> 3));
                RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 7, 5, (ushort)(value & 0x7)); 
            }
        }
        
        /// <summary>
        /// 预充电时间 Precharge time
        /// </summary>
        public byte PreChargeTime
        {
            // Bits 3 to 0 of register 8 are also the low bits of
            // TheFirstLineSlantsDarkCompensationTime, so writing either property changes the
            // other.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 3, 0); }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 3, 0, value); }
        }
       
        /// <summary>
        /// 低灰显示增强程度0-3 Low gray display enhancement level 0-3
        /// </summary>
        public byte LowGrayDisplayEnhance
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[29], 2, 0); }
            set { RegValue[29] = UShortOperation.SetBitsValue(RegValue[29], 2, 0, value); }
        }

        /// <summary>
        /// 低灰显示增强开关 Low gray display enhancement switch
        /// </summary>
        public bool LowGrayDisplayEnhanceCheckbox
        {
            // Bit 4 of register 9. ShadowBeginEliminationTime uses bits 3 to 0 of the same word.
            get { return (UShortOperation.GetBitsValue(RegValue[9], 4, 4) > 0); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 4, 4, (ushort)(value ? 1 : 0)); }
        }
        
        /// <summary>
        /// 耦合模式 Coupling mode
        /// </summary>
        public byte CouplingOptimizationGrade
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 7, 0); }
            set { RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value); }
        }
       
        /// <summary>
        /// 耦合强度调节 0-15 Coupling strength adjustment
        /// </summary>
        public byte CouplingStrengthAdjust
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[26], 3, 0); }
            set { RegValue[26] = UShortOperation.SetBitsValue(RegValue[26], 3, 0, value); }
        }
        
        /// <summary>
        /// 开启耦合优化 Open coupling optimization
        /// </summary>
        public bool EnableCouplingToAdjust
        {
            // Bit 5 of register 25, next to the dark-block level in bits 3 to 0.
            get { return (UShortOperation.GetBitsValue(RegValue[25], 5, 5) > 0); }
            set { RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 5, 5, (ushort)(value?1 : 0)); }
        }
        
        /// <summary>
        /// 暗块耦合优化等级调节0-7 Dark block coupling optimization level adjustment 0-7
        /// </summary>
        public byte DarkBlockCouplingOptimization
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[25], 3, 0); }
            set { RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 3, 0, value); }
        }

        /// <summary>
        /// 开通速度快慢 Open speed
        /// </summary>
       public byte OpenSpeed
        {
            // Register 23 holds three one-bit settings, at bits 6, 4 and 2: OpenSpeed,
            // QuickTurnOff and ConstantCurrentInflectionPoint. Each reads back as 0 or 1.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[23], 6, 6); }
            set { RegValue[23] = UShortOperation.SetBitsValue(RegValue[23], 6, 6, value); }
        }

       /// <summary>
        /// 快速关闭 Quick turn off
        /// </summary>
       public byte QuickTurnOff
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[23], 4, 4); }
            set { RegValue[23] = UShortOperation.SetBitsValue(RegValue[23], 4, 4, value); }
        }
        
        /// <summary>
        /// 底灰修正 Be the bottom gray correction
        /// </summary>
        public bool UnderGhost
        {
            get { return (UShortOperation.GetBitsValue(RegValue[19], 0, 0) > 0); }
            set { RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 0, 0, (ushort)(value ? 1 : 0)); }
        }
        
        /// <summary>
        /// 恒流拐点 Constant current inflection point
        /// </summary>
        public byte ConstantCurrentInflectionPoint
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[23], 2, 2); }
            set { RegValue[23] = UShortOperation.SetBitsValue(RegValue[23], 2, 2, value); }
        }
        
        /// <summary>
        /// 动态节能 Dynamic Energy Saving
        /// </summary>
        public byte DynamicEnergySaving
        {
            // Reports 1 only when the whole low byte of register 13 equals 0x1C. The setter writes
            // only bits 4 and 2 and leaves bit 3 and the other bits as they were. A written 1
            // therefore reads back as 1 only if the rest of that byte already matches 0x1C.
            get { return (byte)(((RegValue[13] & 0xFF) == 0x1C) ? 1u : 0u); }
            set
            {
                byte val = 0;
                // Any nonzero value counts as on, and both bits are then written as 1.
                if (value > 0)
                {
                    val = 1;
                }
                RegValue[13] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[13], 4, 4, val), 2, 2, val);

            }
        }

        /// <summary>
        /// 使能黑噪点消除 Enable to remove bad points
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get { return (UShortOperation.GetBitsValue(RegValue[16], 1, 1) > 0); }
            set { RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// g/r/b 输出电流增益0-255 Output current gain
        /// </summary>
        public ushort Gain
        {
            // The gain is encoded on write and decoded on read. Decoded gains never exceed 171, so
            // the byte cast keeps them whole.
            get { return (byte)this.RegValueToCurrentGain(UShortOperation.GetBitsValue(RegValue[22], 7, 0)); }
            set { RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 7, 0, this.CurrentGainToRegValue(value)); }
        }

        private ushort CurrentGainToRegValue(ushort gain)
        {
            // Gains 0 to 85 map to codes 42 to 127. Gains above 85 jump to codes from 170 up, so
            // codes 128 to 169 are never written. Example: gain 100 becomes code 184.
            return gain <= 85 ? (ushort)(gain + 42) : (ushort)(gain + 84);
        }

        private ushort RegValueToCurrentGain(ushort regValue)
        {
            // Inverse of CurrentGainToRegValue. Codes below 42 read as 0, and codes 42 to 127
            // subtract 42. Codes 170 to 255 subtract 84, so 184 gives 100. The band 128 to 169
            // subtracts 42, giving 86 to 127.
            if (regValue <= 127)
            {
                if (regValue >=42)
                {
                    return (ushort)(regValue - 42);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                if (regValue >= 170)
                {
                    if (regValue <= 255)
                    {
                        return (ushort)(regValue - 84);
                    }
                    else
                    {
                        return 171;
                    }
                }
                else
                {
                    return (ushort)(regValue - 42);
                }
            }    
        }

        /// <summary>
        /// 扫描行第1 个时钟浅灰补偿时间=N*20+25个DCLK
        /// </summary>
       
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            // A five-bit field, bits 4 to 0 of register 8, overlapping PreChargeTime in bits 3 to
            // 0.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 4, 0); }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 0, value); }
        }
        
        /// <summary>
        /// 重映射起始 Remap start
        /// </summary>
        public byte ShadowBeginEliminationTime
        {
            get { return (byte)(UShortOperation.GetBitsValue(RegValue[9], 3, 0) ); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 3, 0, value); }
        }

        /// <summary>
        /// 扫描方式
        /// </summary>
        public SyveTra.GigabitSystem.Common.ScanType ScanType
        {
            get
            {
                // The register holds the scan count minus one. A sum that is not a defined
                // ScanType value falls back to t1. Example: a field of 15 gives 16, returned as
                // ScanType 16 if that value is defined.
                int tempValue = UShortOperation.GetBitsValue(RegValue[0], 5, 0)+1;
                SyveTra.GigabitSystem.Common.ScanType scanType = SyveTra.GigabitSystem.Common.ScanType.t1;

                if (Enum.IsDefined(typeof(SyveTra.GigabitSystem.Common.ScanType), tempValue))
                {
                    scanType = (SyveTra.GigabitSystem.Common.ScanType)Enum.Parse(typeof(SyveTra.GigabitSystem.Common.ScanType), tempValue.ToString());
                }
                return scanType;
            }
            set
            {
                // Relies on the enum's numeric value being the scan count, which reverses the
                // getter's plus one.
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 5, 0, (ushort)((int)value - 1));
            }
        }
        
        /// <summary>
        /// 单行数据簇刷新个数
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            // Stored minus one in seven bits, so 1 to 128 clusters fit. The setter clamps larger
            // values to 128, which is stored as 127.
            get { return (ushort)(UShortOperation.GetBitsValue(RegValue[1], 6, 0) + 1); }
            set { RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 6, 0, (ushort)((value <= 128 ? value : 128) - 1)); }
        }

        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubFields
        {
            // Uses all eight bits of register 5, so the range is 0 to 255.
            get { return (byte)(UShortOperation.GetBitsValue(RegValue[5], 7, 0)); }
            set { RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, value); }
        }

        #region implement from ICopyable
        /// <summary>
        /// 实现接口ICopyable的 CopyTo函数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or for an object that is not this type. Subclasses pass the
            // is check.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is SyveTra.GigabitSystem.ChipDataClass.ChipFM6373CExtendProperty))
            {
                return false;
            }
            SyveTra.GigabitSystem.ChipDataClass.ChipFM6373CExtendProperty theDestObj = (SyveTra.GigabitSystem.ChipDataClass.ChipFM6373CExtendProperty)obj;
            // A RegValue shorter than RegLength is first grown in place. Its words are kept and
            // the rest are zero-filled, so the destination receives at least RegLength words.
            if (this.RegValue.Length < ChipFM6373CExtendProperty.RegLength)
            {
                ushort[] regValue = this.RegValue;
                this.RegValue = new ushort[ChipFM6373CExtendProperty.RegLength];
                Array.Copy(regValue, this.RegValue, regValue.Length);
            }
            // A destination other than this object gets a fresh array, so the two objects do
            // not share storage afterwards. Only RegValue is copied.
            if (theDestObj != this)
            {
                theDestObj.RegValue = new ushort[this.RegValue.Length];
            }
            Array.Copy(this.RegValue, theDestObj.RegValue, this.RegValue.Length);   
            return true;

        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Only the register words carry over. ChipType comes from the constructor.
            ChipFM6373CExtendProperty theDestObj = new ChipFM6373CExtendProperty();

            if (this.CopyTo(theDestObj) == true)
            {
                return theDestObj;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
