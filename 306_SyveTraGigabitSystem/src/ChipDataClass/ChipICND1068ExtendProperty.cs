/*
 * Holds the ICND1068 chip's 48 register words plus 12 further words and exposes typed settings
 * that read and write bit fields inside those words. Each property reads its field with
 * UShortOperation.GetBitsValue and writes it back with SetBitsValue on the same array element, and
 * several registers (2, 3, 12, 16, 18, 20, 24) carry more than one setting in separate bits. Many
 * settings convert between stored code and exposed value: an offset of one, inversion, a lookup
 * table, a split across two registers, or one flag spread over several registers. Clone builds a
 * new instance and fills its arrays through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipICND1068ExtendProperty : ChipBaseExtendPropey
    {
        public const int RegLength = 48;
        /// <summary>
        /// RegLength matches ChipCoreICND1068.RegisterCount. RegBadPointLength is also used below
        /// as the index of register 12.
        /// </summary>
        public const int RegBadPointLength = 12;

        public ushort[] RegValue = new ushort[RegLength];
        public ushort[] RegBadPoint = new ushort[RegBadPointLength];

        /// <summary>
        /// Maps the raw 3-bit code in register 18 (Item1, 0 to 7) to the exposed slow-speed level
        /// (Item2, 1 to 8), i.e. level = code + 1.
        /// </summary>
        private readonly List<Tuple<byte, byte>> SlowSpeedTuples = new List<Tuple<byte, byte>>
        {
            new Tuple<byte, byte>(0, 1),
            new Tuple<byte, byte>(1, 2),
            new Tuple<byte, byte>(2, 3),
            new Tuple<byte, byte>(3, 4),
            new Tuple<byte, byte>(4, 5),
            new Tuple<byte, byte>(5, 6),
            new Tuple<byte, byte>(6, 7),
            new Tuple<byte, byte>(7, 8),
        };

        /// <summary>
        /// Fixing ChipType here gives Clone's result the right type without CopyTo setting it.
        /// </summary>
        public ChipICND1068ExtendProperty()
        {
            ChipType = ChipType.ICND1068;
        }

        public override bool CopyTo(object obj)
        {
            if( obj is null || obj is not ChipICND1068ExtendProperty )
            {
                return false;
            }
            var otherObject = (ChipICND1068ExtendProperty)obj;

            // A shorter array is widened before copying: a 40-word array keeps its 40 values and
            // gains 8 zero words.
            if( RegValue.Length < RegLength )
            {
                var oldValue = RegValue;
                RegValue = new ushort[RegLength];
                System.Array.Copy(oldValue, RegValue, oldValue.Length);
            }
            // Unless both objects already share one array, the target gets a fresh 48-word
            // RegValue, so later writes through one object do not change the other's registers.
            if( otherObject.RegValue is null || otherObject.RegValue != RegValue )
            {
                otherObject.RegValue = new ushort[RegLength];
            }

            if( RegValue is not null )
            {
                System.Array.Copy(RegValue, otherObject.RegValue, RegValue.Length);
            }
            if( RegBadPoint is not null )
            {
                // RegBadPoint goes into the target's existing array, so that array must be at
                // least as long as this one.
                System.Array.Copy(RegBadPoint, otherObject.RegBadPoint, RegBadPoint.Length);
            }
            return true;
        }

        public override object Clone()
        {
            var extendProperty = new ChipICND1068ExtendProperty();
            if( !CopyTo(extendProperty) )
            {
                return null;
            }
            return extendProperty;
        }

        #region 不常用设置

        /// <summary>
        ///     消影等级
        /// </summary>
        public byte BlankingGrade
        {
            // Stored inverted in bits 4 to 0: grade 5 is written as 26, and 26 reads back as 5.
            get => (byte)( 31 - UShortOperation.GetBitsValue(RegValue[19], 4, 0) );
            set => RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 4, 0, (ushort)( 31 - value ) );
        }

        /// <summary>
        ///     消影时间
        /// </summary>
        public byte BlankingTime
        {
            get => (byte)UShortOperation.GetBitsValue(RegValue[7], 4, 0);
            set => RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 4, 0, value);
        }

        /// <summary>
        ///     首行暗补偿
        /// </summary>
        public byte TheFirstDarkCompensation
        {
            // A 5-bit value split in two: bits 4 to 3 go to register 15 bits 5 to 4, bits 2 to 0
            // to register 16 bits 7 to 5. Example: 13 (01101) stores 1 and 5 and reads back as 1 ×
            // 8 + 5 = 13; the masks drop higher bits, so 40 reads back as 8.
            get => (byte)( UShortOperation.GetBitsValue(RegValue[15], 5, 4) * 8 + UShortOperation.GetBitsValue(RegValue[16], 7, 5) );
            set
            {
                RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 5, 4, (ushort)( ( value & 0x18 ) >> 3 ));
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 7, 5, (ushort)( value & 0x0007 ));
            }
        }

        /// <summary>
        ///     首行暗补偿时间
        /// </summary>
        public byte TheFirstLineDarkCompensationTime
        {
            get => (byte)UShortOperation.GetBitsValue(RegValue[8], 4, 0);
            set => RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 0, value);
        }

        /// <summary>
        ///     低灰颜色补偿
        /// </summary>
        public byte LowGrayColorCompensation
        {
            // Same split as TheFirstDarkCompensation, high part in register 9 bits 5 to 4 and low
            // part in register 24 bits 3 to 1.
            get => (byte)( UShortOperation.GetBitsValue(RegValue[9], 5, 4) * 8 + UShortOperation.GetBitsValue(RegValue[24], 3, 1) );
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 5, 4, (ushort)( ( value & 0x18 ) >> 3 ));
                RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 3, 1, (ushort)( value & 0x0007 ));
            }
        }

        /// <summary>
        ///     增强显示
        /// </summary>
        public byte CouplingOptimizationMode
        {
            // The mode is the sum of two flag bits: 0 clears both, 1 sets only register 12 bit 4,
            // 2 sets both. Any other nonzero value is stored like 1 and reads back as 1.
            get => (byte)( UShortOperation.GetBitsValue(RegValue[RegBadPointLength], 4, 4) + UShortOperation.GetBitsValue(RegValue[16], 4, 4) );
            set
            {
                RegValue[RegBadPointLength] = UShortOperation.SetBitsValue(RegValue[RegBadPointLength], 4, 4, (ushort)( value == 0 ? 0 : 1 ));
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 4, 4, (ushort)( value == 2 ? 1 : 0 ));
            }
        }

        /// <summary>
        ///     耦合优化1
        /// </summary>
        public byte CouplingOptimizationOne
        {
            get => (byte)UShortOperation.GetBitsValue(RegValue[6], 7, 0);
            set => RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value);
        }

        /// <summary>
        ///     耦合优化2
        /// </summary>
        public bool CouplingOptimizationTwoEnabled
        {
            // Register 20 keeps this flag in bit 5 and CouplingOptimization2_2 in bits 4 to 0.
            get => UShortOperation.GetBitsValue(RegValue[20], 5, 5) == 1;
            set
            {
                RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 5, 5, (ushort)( value ? 1 : 0 ));
            }
        }

        /// <summary>
        ///     耦合优化2-1
        /// </summary>
        public byte CouplingOptimization2_1
        {
            get => (byte)UShortOperation.GetBitsValue(RegValue[21], 4, 0);
            set => RegValue[21] = UShortOperation.SetBitsValue(RegValue[21], 4, 0, value);
        }

        /// <summary>
        ///     耦合优化2-2
        /// </summary>
        public byte CouplingOptimization2_2
        {
            get => (byte)UShortOperation.GetBitsValue(RegValue[20], 4, 0);
            set => RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 4, 0, value);
        }

        /// <summary>
        ///     慢速拉灰
        /// </summary>
        public byte SlowSpeedOpen
        {
            // Any raw code 0 to 7 matches a table entry, so the getter returns 1 to 8. The setter
            // turns 1 to 8 into 0 to 7 and anything else into 0, which reads back as 1; e.g. 3 is
            // stored as 2.
            get => GetOrSetSlowSpeedOpen( (byte)UShortOperation.GetBitsValue(RegValue[18], 7, 5), true );
            set => RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 7, 5, GetOrSetSlowSpeedOpen( value, false ));
        }

        /// <summary>
        ///     拐点电压
        /// </summary>
        public byte InflectionPointVoltage
        {
            get => (byte)UShortOperation.GetBitsValue(RegValue[18], 3, 2);
            set => RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 3, 2, value);
        }
        /// <summary>
        ///     增益值(范围：-64-+63)
        /// </summary>
        public ushort Gain
        {
            get => RegValueToCurrentGain( UShortOperation.GetBitsValue(RegValue[17], 7, 0) );
            set => RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 7, 0, CurrentGainToRegValue( value ));
        }

        /// <summary>
        ///     由寄存器的值得到-64至+63范围内的值
        /// </summary>
        /// <param name="regValue"></param>
        /// <returns></returns>
        private ushort RegValueToCurrentGain( ushort regValue )
        {
            // Codes 0 to 127 give code − 64: 54 gives −10, returned as the wrapped ushort 65526,
            // so callers cast to short to see a negative gain. Codes 128 to 255 give code − 128,
            // e.g. 198 gives 70.
            return (ushort)( regValue < 128 ? regValue - 64 : regValue - 128 );
        }

        /// <summary>
        ///     由-64至+63范围内的值得到寄存器的值
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        private ushort CurrentGainToRegValue( ushort gain )
        {
            // Gain is reinterpreted as short: −10 (65526) is below 64, becomes 65590 and wraps to
            // 54; 63 becomes 127; 70 becomes 198. Each reads back unchanged through
            // RegValueToCurrentGain.
            return (ushort)( (short)gain < 64 ? gain + 64 : gain + 128 );
        }

        /// <summary>
        ///     电流验证模式
        /// </summary>
        public bool CurrentVerifiCationMode
        {
            // Only register 2 bit 7 is read, but the setter writes the flag to bit 7 of registers
            // 2, 3, 11 and 12; registers 2 and 3 also hold M and P in bits 4 to 0.
            get => UShortOperation.GetBitsValue(RegValue[2], 7, 7) == 1;
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 7, 7, (ushort)( value ? 1 : 0 ));
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 7, 7, (ushort)( value ? 1 : 0 ));
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 7, 7, (ushort)( value ? 1 : 0 ));
                RegValue[RegBadPointLength] = UShortOperation.SetBitsValue(RegValue[RegBadPointLength], 7, 7, (ushort)( value ? 1 : 0 ));
            }
        }

        /// <summary>
        ///     黑屏节能
        /// </summary>
        public byte BlackScreenEnergyConservation
        {
            get
            {
                byte val = 0;
                // The setter yields a bit sum of 0 for level 0, 2 for level 1 (both register 13
                // bits) and 3 for level 2 (plus register 24 bit 7). A sum of 1 reads as level 0.
                var bscNumber = UShortOperation.GetBitsValue(RegValue[13], 2, 2) + UShortOperation.GetBitsValue(RegValue[13], 4, 4)
                                + UShortOperation.GetBitsValue(RegValue[24], 7, 7);
                if( bscNumber == 2 )
                {
                    val = 1;
                }
                else if( bscNumber == 3 )
                {
                    val = 2;
                }
                return val;
            }
            set
            {
                // Levels above 2 are written the same as level 1.
                var value1 = (byte)( value == 0 ? 0 : 1 );
                var value2 = (byte)( value == 2 ? 1 : 0 );
                RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 2, 2, value1);
                RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 4, 4, value1);
                RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 7, 7, value2);
            }
        }

        /// <summary>
        ///     扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                // 当前模块的D0-D6 位上的值+1 与扫描类型的枚举值比较，得到当前模块的扫描类型。
                var val = UShortOperation.GetBitsValue(RegValue[0], 6, 0) + 1;
                // A code whose value plus one is not a ScanType member reads as ScanType.S1.
                var scanType = ScanType.S1;
                if( System.Enum.IsDefined(typeof(ScanType), val) )
                {
                    // 1为扫描1 ，以此类推，56-120 为扫描 56-120，一共 120 个扫描数。
                    scanType = (ScanType)System.Enum.Parse(typeof(ScanType), val.ToString());
                }
                return scanType;
            }
            set
            {
                // 在保存寄存器的值时，需要-1后给模块的 D0-D6 位 赋值。
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 6, 0, (ushort)( (int)value - 1 ));
            }
        }

        /// <summary>
        ///     刷簇数量
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            // Stores count − 1, so the field reads as 1 to 128; input is capped at 128, e.g. 200
            // is stored as 127 and reads back as 128.
            get => (ushort)( UShortOperation.GetBitsValue(RegValue[1], 6, 0) + 1 );
            set => RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 6, 0, (ushort)( ( value <= 128 ? value : 128 ) - 1 ));
        }
        #endregion


        #region HardWare相关

        /// <summary>
        ///     GClk个数:0-128  数值
        /// </summary>
        public int GclkNumber
        {
            get => UShortOperation.GetBitsValue(RegValue[5], 7, 0);
            // The setter caps the count at 128, e.g. 150 is stored as 128.
            set => RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, (ushort)( value >= 128 ? 128 : value ));
        }

        /// <summary>
        ///     P值
        /// </summary>
        public byte GclkFreqP
        {
            // 当取出来的值为0时，值改为 1
            get => GetP((byte)UShortOperation.GetBitsValue(RegValue[3], 4, 0));
            // Written unchanged to register 3 bits 4 to 0; the getter reports a stored 0 as 1. The
            // PMNR tables use P from 4 to 12, which fits this 5-bit field.
            set => RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 4, 0, value);
        }

        /// <summary>
        ///     M值
        /// </summary>
        public byte GclkFreqM
        {
            // 当取出来的值为0时，值改为 1
            get => GetM((byte)UShortOperation.GetBitsValue(RegValue[2], 4, 0));
            set => RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 4, 0, value);
        }

        /// <summary>
        ///     N值
        /// </summary>
        public byte GclkFreqN
        {
            // 当取出来的值为0时，值改为 1，当取的值为3时，将其改为4
            get => GetN((byte)UShortOperation.GetBitsValue(RegValue[4], 1, 0));
            // The N field is two bits wide, so N 4 is stored as code 3; with GetN this covers the
            // N values 1, 2 and 4 used in the PMNR tables.
            set => RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 1, 0, SetN(value));
        }

        /// <summary>
        ///     低灰动态高模式
        /// </summary>
        public byte LowGrayRefHighModeEn
        {
            get => (byte)UShortOperation.GetBitsValue(RegValue[25], 1, 1);
            set => RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 1, 1, value);
        }

        /// <summary>
        ///     设置或获取慢速拉灰强度的值
        /// </summary>
        /// <param name="val"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private byte GetOrSetSlowSpeedOpen( byte val, bool flag )
        {
            // True maps a raw code to a level, false maps a level to a code; a value with no match
            // returns 0 either way.
            if( flag )
            {
                var tuple = SlowSpeedTuples.FirstOrDefault(x => x.Item1 == val);
                if( tuple is not null )
                {
                    return tuple.Item2;
                }
            }
            else
            {
                var tuple = SlowSpeedTuples.FirstOrDefault(x => x.Item2 == val );
                if( tuple is not null )
                {
                    return tuple.Item1;
                }
            }
            return 0;
        }

        /// <summary>
        /// GetP and GetM treat 0 and 1 alike, so a cleared field reads as 1.
        /// </summary>
        private byte GetP( byte val )
        {
            return val > 1 ? val : (byte)1;
        }

        private byte GetM( byte val )
        {
            return val > 1 ? val : (byte)1;
        }

        private byte GetN( byte val )
        {
            if( val <= 1 )
            {
                return 1;
            }
            if( val == 3 )
            {
                return 4;
            }
            return val;
        }

        /// <summary>
        /// Inputs 0 and 1 become 1, 4 becomes 3, and 2 or 3 pass through, so writing N 3 stores
        /// code 3, which GetN reads back as 4.
        /// </summary>
        private byte SetN( byte val )
        {
            if( val <= 1 )
            {
                return 1;
            }
            if( val == 4 )
            {
                return 3;
            }
            return val;
        }
        #endregion
    }
}
