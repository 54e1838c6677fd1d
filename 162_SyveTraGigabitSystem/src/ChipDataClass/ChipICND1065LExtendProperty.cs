/*
 * Exposes one chip type's settings as typed properties that read and write bit fields packed into
 * two ushort arrays, RegValue and BadPointRegValue, so the arrays hold all of the state. Every
 * accessor calls UShortOperation.GetBitsValue or SetBitsValue with a register index and a
 * high..low bit range, and each setter stores back the ushort that SetBitsValue returns. Several
 * settings are kept in an encoded form: inverted, offset by one, split across two registers, or
 * mapped to multi-bit patterns. Their getters undo that encoding. CopyTo and Clone duplicate both
 * arrays into another instance of this type.
 */
using SyveTra.GigabitSystem.Common;
using System;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipICND1065LExtendProperty : ChipBaseExtendPropey
    {
        #region 构造函数/公用字段/属性/方法
        /// <summary>
        /// The properties below only touch registers 0 to 19, yet the array is sized to 48 entries,
        /// and CopyTo pads a shorter RegValue up to this length.
        /// </summary>
        public const int RegLength = 48;
        /// <summary>
        /// This is the length of BadPointRegValue, of which the bad-point properties use indices 2
        /// to 4.
        /// </summary>
        public const int BadPointRegLength = 8;
        /// <summary>
        /// 阴影消除级数
        /// </summary>
        public byte ShadowEliminationLevel
        {
            set
            {
                // The level is stored inverted in bits 3..0 of register 16: level 15 writes 0 and
                // level 2 writes 13, and the getter subtracts from 15 again to recover the level.
                // Bits 7..4 of the same register hold CouplingOptimizationSecond.
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 3, 0, (ushort)(15 - value));
            }
            get
            {
                return (byte)(15 - UShortOperation.GetBitsValue(RegValue[16], 3,0));

            }

        }
        /// <summary>
        /// 阴影消除时间
        /// </summary>
        public byte ShadowEliminationTime
        {
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 4,0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[7], 4,0);
            }

        }

        /// <summary>
        /// 低亮度均匀性(使能)
        /// </summary>
        public bool LowAshUniformity
        {
            set
            {
                // This is bit 6 of register 0, while bits 5..0 of that register hold ScanType, so
                // the two settings share one register.
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 6, 6, (ushort)(value ? 1 : 0));
            }
            get
            {
                return 1 == UShortOperation.GetBitsValue(RegValue[0], 6, 6);
            }

        }
        /// <summary>
        /// 第一场扫描暗补偿(使能)
        /// </summary>
        public bool TheFirstSweepDarkCompensationEn
        {
            set
            {
                // Register 13 carries three settings: this enable in bit 4, the compensation value
                // in bits 3..0, and the second bit of CouplingOptimizationEnModel in bit 5.
                RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 4, 4, (ushort)(value ? 1 : 0));
            }
            get
            {
                return 1 == UShortOperation.GetBitsValue(RegValue[13],4, 4);
            }

        }
        /// <summary>
        /// 第一场扫描暗补偿
        /// </summary>
        public byte TheFirstSweepDarkCompensation
        {
            set
            {
                RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 3, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[13], 3, 0);
            }

        }
        /// <summary>
        /// 第一行斜坡暗补偿时间
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[8], 4, 0);
            }

        }

        /// <summary>
        /// 灰阶色彩补偿
        /// </summary>
        public byte LowAshColorCompensation
        {

            set
            {
                // The 4-bit value is split: bit 3 goes to bit 4 of register 9 and bits 2..0 go to
                // bits 2..0 of register 19. For 13 (binary 1101), register 9 gets 1 and register
                // 19 gets 5.
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 4, 4, (ushort)(value >> 3));
                RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 2, 0, (ushort)(value & 7));
            }
            get
            {
                byte low = (byte)UShortOperation.GetBitsValue(RegValue[19], 2, 0);
                // The getter rebuilds the value as (high bit << 3) + low bits, so (1 << 3) + 5
                // gives 13 back.
                return (byte)((UShortOperation.GetBitsValue(RegValue[9], 4, 4)<<3)+low);
            }
        }

        /// <summary>
        /// 异常把偿(使能)
        /// </summary>
        public bool CouplingOptimization
        {
            set
            {
                // Bits 6 and 5 of register 17 are separate enables, for this property and for
                // EnableCouplingToAdjust.
                RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 6, 6, (ushort)(value ? 1 : 0));
            }
            get
            {
                return 1 == UShortOperation.GetBitsValue(RegValue[17], 6, 6);
            }

        }

        /// <summary>
        /// 异常补偿偏置(第一补偿)
        /// </summary>
        public byte CouplingOptimizationFirst
        {
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[6], 7, 0);
            }

        }

        /// <summary>
        /// 异常补偿偏置(使能)
        /// </summary>
        public bool EnableCouplingToAdjust
        {
            set
            {
                RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 5, 5, (ushort)(value ? 1 : 0));
            }
            get
            {
                return 1 == UShortOperation.GetBitsValue(RegValue[17], 5, 5);
            }

        }

        /// <summary>
        /// 异常补偿偏置(第二补偿)
        /// </summary>
        public byte CouplingOptimizationSecond
        {
            set
            {
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 7,4, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[16], 7,4);
            }

        }

        /// <summary>
        /// 刷新缓开
        /// </summary>
        public byte SlowlyOpening
        {
            set
            {
                // The value is stored minus one in bits 7..6 of register 15, so settings 1 to 4
                // map to field values 0 to 3; setting 3 writes 2, and the getter adds 1 back.
                RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 7, 6, (byte)(value - 1));
            }
            get
            {
                return (byte)(UShortOperation.GetBitsValue(RegValue[15], 7,6)+1);
            }

        }
        /// <summary>
        /// 拐点调节
        /// </summary>
        public byte KneeVoltage
        {
            
            set
            {
                // This uses bits 3..2 of register 15, which it shares with SlowlyOpening in bits
                // 7..6.
                RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 3, 2, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[15], 3,2);
            }

        }
        /// <summary>
        /// 坏点亮度
        /// </summary>
        public ushort BadPixelGain
        {
            set
            {
                // It uses the same gain encoding as Gain, but in BadPointRegValue[2] instead of
                // RegValue.
                BadPointRegValue[2] = UShortOperation.SetBitsValue(BadPointRegValue[2],6, 0, CurrentGainToRegValue(value));
            }
            get
            {
                return (byte)RegValueToCurrentGain(UShortOperation.GetBitsValue(BadPointRegValue[2], 6, 0));
            }

        }
        /// <summary>
        /// 坏点使能1
        /// </summary>
        public byte BadPointEnable_1
        {
            set
            {
                // This is a 1-bit field, while BadPointEnable_2 is a 2-bit field at bits 7..6 of
                // the next register.
                BadPointRegValue[3] = UShortOperation.SetBitsValue(BadPointRegValue[3], 6, 6, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(BadPointRegValue[3], 6, 6);
            }

        }
        /// <summary>
        /// 坏点使能2
        /// </summary>
        public byte BadPointEnable_2
        {
            set
            {
                BadPointRegValue[4] = UShortOperation.SetBitsValue(BadPointRegValue[4], 7, 6, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(BadPointRegValue[4], 7, 6);
            }

        }
        /// <summary>
        /// 芯片亮度
        /// </summary>
        public ushort Gain
        {
            set
            {
                // The gain passes through CurrentGainToRegValue, so the 7-bit field at bits 6..0
                // of register 14 holds 32..63 for gains 0..31 and 96..127 for gains 32..63.
                RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 6, 0, CurrentGainToRegValue(value));
            }
            get
            {
                return (byte)RegValueToCurrentGain(UShortOperation.GetBitsValue(RegValue[14], 6, 0));
            }

        }
        /// <summary>
        /// 电流模式
        /// </summary>
        public bool Current
        {
            set
            {
                if (value)
                {
                    // Bits 7 and 4 of register 4 are set or cleared together. The getter reports
                    // true only when both are 1, so a register with just one of them set reads as
                    // false.
                    RegValue[4] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[4], 7, 7, 1), 4, 4, 1);
                }
                else
                {
                    RegValue[4] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[4], 7, 7, 0), 4, 4, 0);
                }
            }
            get
            {
                return 1 == UShortOperation.GetBitsValue(RegValue[4], 7, 7) && 1 == UShortOperation.GetBitsValue(RegValue[4], 4, 4);
            }

        }
        /// <summary>
        /// 坏点修正使能
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            set
            {
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 7, 7, (ushort)(value ? 1 : 0));
            }
            get
            {
                return 1 == UShortOperation.GetBitsValue(RegValue[12], 7, 7);
            }

        }
        /// <summary>
        /// 延时时间
        /// </summary>
        public byte BeginTime
        {
            set
            {
                // This uses bits 3..0 of register 9, while bit 4 of the same register holds the
                // high bit of LowAshColorCompensation.
                RegValue[9]=UShortOperation.SetBitsValue(RegValue[9], 3, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[9], 3, 0);
            }

        }
        


        /// <summary>
        /// This maps a gain to its register code by adding 32 below 32 and 64 otherwise. Codes
        /// 64..95 are therefore never produced. For example, gain 10 gives 42 and gain 40 gives
        /// 104.
        /// </summary>
        private ushort CurrentGainToRegValue(ushort gain)
        {

            if (gain < 32)
            {
                return (ushort)(gain + 32);
            }
            else
            {
                return (ushort)(gain + 64);
            }
        }
        /// <summary>
        /// This is the inverse of CurrentGainToRegValue: codes of 64 and above lose 64 and lower
        /// codes lose 32, so 104 reads back as 40 and 42 as 10.
        /// </summary>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            if (regValue >= 64)
            {
                return (ushort)(regValue - 64);
            }
            else
            {
                return (ushort)(regValue - 32);
            }
        }
        /// <summary>
        /// This decodes bits 5, 4 and 2 of register 18 into EnergySavingMode numbers. The pattern
        /// 0,0,0 is mode 0 and 1,1,0 is mode 1. Every other combination, including the 1,1,1
        /// written for mode 2, reads as 2.
        /// </summary>
        private byte RegValueToBlackScreenEnergyMode()
        {
            if (UShortOperation.GetBitsValue(RegValue[18], 5,5) == 0 && UShortOperation.GetBitsValue(RegValue[18], 4,4) == 0 && UShortOperation.GetBitsValue(RegValue[18], 2, 2) == 0)
            {
                return 0;
            }
            if (UShortOperation.GetBitsValue(RegValue[18], 5, 5) == 1 && UShortOperation.GetBitsValue(RegValue[18], 4, 4) == 1 && UShortOperation.GetBitsValue(RegValue[18], 2, 2) == 0)
            {
                return 1;
            }
           
            return 2;
        }
        /// <summary>
        /// This decodes register 19 bit 7 and register 13 bit 5: 0/0 is mode 0 and 1/0 is mode 1.
        /// Any other pair reads as 2, including the 1/1 written for mode 2 and 0/1, which no setter
        /// case writes.
        /// </summary>
        private byte RegValueToCouplingOptimizationEnModel()
        {
            if (UShortOperation.GetBitsValue(RegValue[19], 7, 7) == 0 && UShortOperation.GetBitsValue(RegValue[13], 5, 5) == 0)
            {
                return 0;
            }
            if (UShortOperation.GetBitsValue(RegValue[19], 7, 7) == 1 && UShortOperation.GetBitsValue(RegValue[13], 5, 5) == 0)
            {
                return 1;
            }

            return 2;
        }







        /// <summary>
        /// 选择扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                // Bits 5..0 of register 0 hold the enum's numeric value minus one, so a field of 0
                // corresponds to enum value 1.
                int scanType = UShortOperation.GetBitsValue(RegValue[0], 5, 0) + 1;
                ScanType res = ScanType.Static;
                // A field value with no matching ScanType member falls back to ScanType.Static
                // instead of producing an undefined enum value.
                if (Enum.IsDefined(typeof(ScanType), scanType))
                {
                    res = (ScanType)Enum.Parse(typeof(ScanType), scanType.ToString());
                }
                return res;
            }
            set
            {
                // The setter writes the enum's numeric value minus one, the inverse of the
                // getter's +1.
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 5, 0, (ushort)((int)value - 1));
            }
        }
        /// <summary>
        /// 刷新(列)个数
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            set
            {
                // Values above 127, the largest the 7-bit field at bits 6..0 can hold, are stored
                // as 127.
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 6, 0, value <= 127 ? value : (ushort)0x7f);

            }
            get
            {
                return UShortOperation.GetBitsValue(RegValue[1], 6, 0);
            }
        }
        /// <summary>
        /// 插黑模式(使能)
        /// </summary>
        public bool InsertFrameMode
        {
            set
            {
                // This is bit 0 of register 18, kept apart from the energy-saving bits 5, 4 and 2
                // of the same register.
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 0, 0, (ushort)(value ? 1 : 0));
            }
            get
            {
                return 1 == UShortOperation.GetBitsValue(RegValue[18], 0, 0);
            }
        }

        /// <summary>
        /// gclk个数
        /// </summary>
        public ushort GclkNum
        {
            set
            {
                RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, value);
            }
            get
            {
                return UShortOperation.GetBitsValue(RegValue[5], 7, 0);
            }
        }
        /// <summary>
        /// 节能模式
        /// </summary>
        public byte EnergySavingMode
        {

            set
            {
                // Only 0, 1 and 2 are handled, writing bits 5,4,2 as 000, 110 and 111. Any other
                // value leaves register 18 unchanged.
                switch (value)
                {
                    case 0:
                        RegValue[18] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[18], 5, 5, 0), 4, 4, 0), 2, 2, 0);
                        break;
                    case 1:
                        RegValue[18] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[18], 5, 5, 1), 4, 4, 1), 2, 2, 0);
                        break;
                    case 2:
                        RegValue[18] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[18], 5, 5, 1), 4, 4, 1), 2, 2, 1);
                        break;
                }


            }
            get
            {
                return RegValueToBlackScreenEnergyMode();
            }

        }
        /// <summary>
        /// 异常把偿模式(使能)
        /// </summary>
        public byte CouplingOptimizationEnModel
        {
            set
            {
                // Only 0, 1 and 2 are handled, as register 19 bit 7 / register 13 bit 5 pairs 0/0,
                // 1/0 and 1/1. Any other value changes nothing.
                switch (value)
                {
                    case 0:
                        RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 7, 7, 0);
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 5, 5, 0);
                        break;
                    case 1:
                        RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 7, 7, 1);
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 5, 5, 0);
                        break;
                    case 2:
                        RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 7, 7, 1);
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 5, 5, 1);
                        break;
                }
            }
            get
            {
                return RegValueToCouplingOptimizationEnModel();
            }

        }
        /// <summary>
        /// gclk时钟选择
        /// </summary>
        public byte GclkPLL
        {
            set
            {
                // Register 2 is shared by three settings: bit 0 here, bits 2..1 for GclkFreqM and
                // bits 7..3 for GclkFreqP.
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 0, 0, value);
            }
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[2], 0, 0);
            }
        }
        /// <summary>
        /// gclk频率P值
        /// </summary>
        public byte GclkFreqP
        {
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 7, 3, value);
            }
            get
            {
                var value = (byte)UShortOperation.GetBitsValue(RegValue[2], 7, 3);

                // A zero field reads as 1, so this getter never returns 0 even though the register
                // can hold 0. Reading and writing the property back turns a stored 0 into 1.
                if (value <= 0)
                {
                    value = 1;
                }
                return value;
            }
        }
        /// <summary>
        /// gclk频率M值
        /// </summary>
        public byte GclkFreqM
        {
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 2, 1, value);
            }
            get
            {
                var value = (byte)UShortOperation.GetBitsValue(RegValue[2], 2, 1);

                // As with GclkFreqP, a stored 0 in bits 2..1 is reported as 1.
                if (value <= 0)
                {
                    value = 1;
                }
                return value;
            }
        }

        
        /// <summary>
        /// These arrays back every property. CopyTo gives a target its own new RegValue array
        /// unless the target already shares this one.
        /// </summary>
        public ushort[] RegValue { get; set; } = new ushort[RegLength];     //RegLength
        public ushort[] BadPointRegValue { get; set; } = new ushort[BadPointRegLength];     //RegLength

        public ChipICND1065LExtendProperty()
        {
            // The chip type number comes from the shared ConfigData.ChipType value rather than
            // from a constructor argument.
            ChipType = new ChipType(ConfigData.ChipType, false);
        }

        public override bool CopyTo(object obj)
        {
            // For null, or for an object that is not this type, the method returns false without
            // changing either instance.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICND1065LExtendProperty))
            {
                return false;
            }
            ChipICND1065LExtendProperty chipProp = (ChipICND1065LExtendProperty)obj;
            // This instance's own RegValue is padded up to RegLength first, keeping existing
            // entries and zero-filling the rest, so CopyTo can also change the source.
            if (RegValue.Length < RegLength)
            {
                ushort[] temp = RegValue;
                RegValue = new ushort[RegLength];
                Array.Copy(temp, RegValue, temp.Length);
            }
            // The target receives a newly allocated array unless it already holds this exact
            // array. Any array the target had before keeps its old values.
            if (chipProp.RegValue == null || chipProp.RegValue != RegValue)
            {
                chipProp.RegValue = new ushort[RegValue.Length];//                         //寄存器
            }
            Array.Copy(RegValue, chipProp.RegValue, RegValue.Length);
            // The bad-point array is padded the same way, up to BadPointRegLength, before it is
            // copied.
            if (BadPointRegValue.Length < BadPointRegLength)
            {
                ushort[] temp = BadPointRegValue;
                BadPointRegValue = new ushort[BadPointRegLength];
                Array.Copy(temp, BadPointRegValue, temp.Length);
            }
            // Unlike RegValue, an existing target array that is long enough is reused here, so
            // holders of it do see the new values.
            if (chipProp.BadPointRegValue == null || chipProp.BadPointRegValue.Length < BadPointRegValue.Length)
            {
                chipProp.BadPointRegValue = new ushort[BadPointRegValue.Length];//                         //寄存器
            }
            Array.Copy(BadPointRegValue, chipProp.BadPointRegValue, BadPointRegValue.Length);
            return true;
        }

        public override object Clone()
        {
            // The copy is built through CopyTo on a fresh instance, so the clone gets register
            // arrays of its own. Null is returned only when CopyTo reports failure.
            ChipICND1065LExtendProperty cloneItem = new ChipICND1065LExtendProperty();
            if (this.CopyTo(cloneItem))
            {
                return cloneItem;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
