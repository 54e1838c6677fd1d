/*
 * Models one MBI5754B register set as sixteen 16-bit words and exposes its fields as properties
 * that read and write bit ranges of those words through UShortOperation.GetBitsValue and
 * SetBitsValue, with the high bit given before the low bit. Each setter reads the current word,
 * replaces only its own field and stores the word back, so other fields in the same word are kept.
 * Several properties store value minus one, so a raw zero reads as one. CopyTo and Clone copy the
 * whole word array between instances, and the RGBV composite class holds four of these sets, one
 * per channel.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片的扩展参数
    /// </summary>
    [Serializable]
    public class ChipMBI5754BExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of 16-bit registers per channel; it also sizes RegisterArray and the RGBV class's
        /// byte layouts, and GrayDepth reuses it as the constant 16.
        /// </summary>
        public const int REG_LENGTH = 16;

        public ChipMBI5754BExtendProperty()
            : base()
        {
            // Tags the instance with its chip type; RegisterArray is already a zeroed 16-word
            // array here because field initializers run before the constructor body.
            ChipType = ChipType.Chip_MBI5754B;
        }

        /// <summary>
        /// Copies this instance's register words into another instance of the same class and
        /// returns false, leaving obj unchanged, when it is null or another type. Only
        /// RegisterArray is copied, which is enough because every property here is a view over it.
        /// </summary>
        public override bool CopyTo( object obj )
        {
            if ( null == obj )
            {
                return false;
            }
            if ( !(obj is ChipMBI5754BExtendProperty) )
            {
                return false;
            }

            ChipMBI5754BExtendProperty cp = (ChipMBI5754BExtendProperty)obj;
            // Copies RegisterArray.Length words, so the target array must be at least as long;
            // with the default 16-word arrays both sides match.
            Array.Copy( RegisterArray, cp.RegisterArray, RegisterArray.Length );

            return true;
        }

        /// <summary>
        /// Makes a new instance and fills it through CopyTo; because the new object always has the
        /// right type, CopyTo succeeds and the null branch is not reached.
        /// </summary>
        public override object Clone()
        {
            ChipMBI5754BExtendProperty o = new ChipMBI5754BExtendProperty();

            if ( this.CopyTo( o ) )
            {
                return o;
            }

            return null;
        }

        /// <summary>
        /// Backing store for every field below; the properties use indexes 0 to 13, so an array
        /// swapped in through the setter needs at least 14 words.
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[ REG_LENGTH ];

        /// <summary>
        /// 扫描类型值设置。不同的灰度设置，工作效果会有所不同。
        /// GCLK Value    逐点亮    三行同时亮   四行同时亮
        ///  60MHZ      300Hz      150Hz        75HZ
        ///  120MHZ     600Hz      300Hz        150HZ
        /// </summary>
        public int ScanType
        {
            get
            {
                // The scan value minus one is split across two words: its low 5 bits sit in bits
                // 12..8 of register 0 and its sixth bit in bit 2 of register 6. Example: stored 7
                // and 1 give 7 | 1<<5 = 39, plus one returns 40, so reads range from 1 to 64.
                int iReturnValue = ( byte ) ( (UShortOperation.GetBitsValue( RegisterArray[ 0 ], 12, 8 ) & 0x1F) | ( UShortOperation.GetBitsValue( RegisterArray[ 6 ], 2, 2 ) << 5 ) ) + 1;

                return iReturnValue;
            }

            set
            {
                // Writes value minus one split the same way; 40 gives 39, so 39 & 0x1F = 7 goes to
                // register 0 and (39 >> 5) & 1 = 1 goes to register 6.
                RegisterArray[ 0 ] = UShortOperation.SetBitsValue( RegisterArray[ 0 ], 12, 8, ( ushort ) ( ( value - 1 ) & 0x1F ) );

                RegisterArray[ 6 ] = UShortOperation.SetBitsValue( RegisterArray[ 6 ], 2, 2, ( ushort ) ( ( ( value - 1 ) >> 5 ) & 0x01 ) );
            }
        }

        /// <summary>
        /// true 表示RMGC开，false 表示GMGC
        /// </summary>
        public bool GclkMode
        {
            get
            {
                // Reads the two-bit field at bits 9..8 of register 4; any nonzero raw value (1, 2
                // or 3) counts as true.
                int iReturnValue = UShortOperation.GetBitsValue( RegisterArray[ 4 ], 9, 8 );

                bool bReturnValue;

                if ( 0 == iReturnValue )
                {
                    bReturnValue = false;
                }
                else
                {
                    bReturnValue = true;
                }

                return bReturnValue;
            }
            set
            {
                int iValue;

                if ( !value )
                {
                    iValue = 0;
                }
                else
                {
                    // True is written as 2 in the two-bit field, the same value setMyDefaultValue
                    // in the RGBV class writes there for RMGC mode.
                    iValue = 2;
                }

                RegisterArray[ 4 ] = UShortOperation.SetBitsValue( RegisterArray[ 4 ], 9, 8, ( ushort ) ( iValue ) );
            }
        }

        /// <summary>
        /// 额外GCLK值  0到15
        /// </summary>
        public int GclkNumberAdd
        {
            get
            {
                // Bits 4..0 of register 7, stored with no offset, unlike G in the same word.
                int iReturnValue = UShortOperation.GetBitsValue( RegisterArray[ 7 ], 4, 0 );
                return iReturnValue;
            }
            set
            {
                RegisterArray[ 7 ] = UShortOperation.SetBitsValue( RegisterArray[ 7 ], 4, 0, ( ushort ) value );
            }
        }

        /// <summary>
        /// 刷新点数  1到4 推算方法 G>=14时，M 越大，则需要越大的 G 配合
        /// GMGC模式推算方法
        /// (G-14)*1024 – 384*(M-1) > 768
        /// RMGC模式推算方法
        /// (G-14)*1024 -512*(M-1) > 768
        /// 例子：G=18,M=4 则 **G3 M4**
        /// </summary>
        public byte M
        {
            get
            {
                // Three-bit field at bits 4..2 of register 13; raw values 5 to 7 are reported as
                // 4, so reads always fall in 0..4.
                byte result = (byte)UShortOperation.GetBitsValue(RegisterArray[13], 4, 2);
                if ( result > 4 )
                {
                    result = 4;
                }

                return result;
            }
            set
            {
                // Clamps before writing so the field never gets more than 4; for example, 6 is
                // stored as 4.
                if ( value > 4 )
                {
                    value = 4;
                }

                RegisterArray[13] = UShortOperation.SetBitsValue(RegisterArray[13], 4, 2, value);
            }
        }

        /// <summary>
        /// G 标签值
        /// </summary>
        public byte G
        {
            get
            {
                // Bits 10..8 of register 7 hold G minus one; a stored 2 reads back as G = 3.
                byte result = (byte)UShortOperation.GetBitsValue(RegisterArray[7], 10, 8);
                return (byte) ( result + 1 );
            }
            set
            {
                // Writes value minus one; G = 0 gives (ushort)(-1) = 65535, which is passed to the
                // helper.
                RegisterArray[7] = UShortOperation.SetBitsValue(RegisterArray[7], 10, 8, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 消隐时间,设定该值以避免行与行之间的鬼影
        /// </summary>
        public int LineBlankingTime
        {
            get
            {
                // Ten-bit field at bits 9..0 of register 10 holding the time minus one, so raw
                // values 0..1023 read as 1..1024.
                return UShortOperation.GetBitsValue( RegisterArray[ 10 ], 9, 0 ) + 1;
            }
            set
            {
                RegisterArray[ 10 ] = UShortOperation.SetBitsValue( RegisterArray[ 10 ], 9, 0, ( ushort ) ( value - 1 ) );
            }
        }

        /// <summary>
        /// 渐变优化时间，设定GCLK周期倍增，消除行扫描水平条纹。
        /// </summary>
        public int GradualTransitionOptimizationTime
        {
            get
            {
                // Same minus-one encoding as LineBlankingTime, in bits 9..0 of register 11; a raw
                // 2 reads as 3.
                return UShortOperation.GetBitsValue( RegisterArray[ 11 ], 9, 0 ) + 1;
            }
            set
            {
                RegisterArray[ 11 ] = UShortOperation.SetBitsValue( RegisterArray[ 11 ], 9, 0, ( ushort ) ( value - 1 ) );
            }
        }

        /// <summary>
        /// 刷新频率加倍
        /// </summary>
        public byte RefrashDouble
        {
            get
            {
                // Single bit 10 of register 1 holding value minus one, so reads are 1 or 2.
                return ( byte ) ( UShortOperation.GetBitsValue( RegisterArray[ 1 ], 10, 10 ) + 1 );
            }

            set
            {
                RegisterArray[ 1 ] = UShortOperation.SetBitsValue( RegisterArray[ 1 ], 10, 10, ( ushort ) ( value - 1 ) );
            }
        }

        /// <summary>
        /// GCLK频率加倍
        /// </summary>
        public bool GclkDouble
        {
            get
            {
                // Bit 6 of register 0; only a value of exactly 1 is true.
                int iValue = UShortOperation.GetBitsValue( RegisterArray[ 0 ], 6, 6 );

                if ( 1 == iValue )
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
                RegisterArray[ 0 ] = UShortOperation.SetBitsValue( RegisterArray[ 0 ], 6, 6, ( ushort ) ( value ? 1 : 0 ) );
            }
        }
        /// <summary>
        /// DATA SET时的灰阶GAIN
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // Gray depth is 16 minus a two-bit code formed from bit 14 of register 1 (weight
                // 2) and bit 7 of register 0 (weight 1).
                byte data = ( byte ) ( UShortOperation.GetBitsValue( RegisterArray[ 1 ], 14, 14 ) * 2 );
                byte temp = ( byte ) UShortOperation.GetBitsValue( RegisterArray[ 0 ], 7, 7 );
                return ( byte ) (REG_LENGTH - ( data + temp ));
            }
            set
            {
                // Inverse of the getter: 13 gives code 3, so bit 14 gets 3/2 = 1 and bit 7 gets
                // 3%2 = 1, which reads back as 16 - (2 + 1) = 13. Values 13 to 16 give codes that
                // fit the two bits.
                value = ( byte ) (REG_LENGTH - value);
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 14, 14, (ushort)(value/2));
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 7, 7, (ushort)(value%2));
            }
        }

        /// <summary>
        /// Table LAB
        /// </summary>
        public byte TableLab
        {
            get
            {
                // Two-bit field at bits 1..0 of register 13, below M at bits 4..2 in the same
                // word.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[13], 1, 0);
            }
            set
            {
                RegisterArray[13] = UShortOperation.SetBitsValue(RegisterArray[13], 1, 0, value);
            }
        }

        /// <summary>
        /// Gray Enhanced
        /// </summary>
        public bool GrayEhanced
        {
            get
            {
                // Bit 15 of register 7, the word that also holds G and GclkNumberAdd.
                return (UShortOperation.GetBitsValue(RegisterArray[7], 15, 15) == 1 ? true : false);
            }
            set
            {
                RegisterArray[7] = UShortOperation.SetBitsValue(RegisterArray[7], 15, 15, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Dark sub-field compensation (Advance Mode设置的总开关)
        /// </summary>
		public byte DarkBlockCompensationOne
		{
			get
			{
				// The three dark compensation values pack into register 2 as three 5-bit fields:
				// bits 14..10, 9..5 and 4..0.
				return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 14, 10);
			}
			set
			{
				RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 14, 10, value);
			}			
		}

        /// <summary>
        /// Dark sub-field compensation (Advance Mode设置的总开关)
        /// </summary>
		public byte DarkBlockCompensationTwo
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 9, 5);
			}
			set
			{
				RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 9, 5, value);
			}			
		}

        /// <summary>
        /// Dark sub-field compensation (Advance Mode设置的总开关)
        /// </summary>
		public byte DarkBlockCompensationThree
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 4, 0);
			}
			set
			{
				RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 4, 0, value);
			}			
		}

		/// <summary>
        /// First sweep elimination
		/// </summary>
		public byte FirstSweepElimination
		{
			get
			{
				// Register 3 is shared: this field uses bits 14..10, and the first and third
				// advanced R low ash values use bits 9..5 and 4..0.
				return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 14, 10);
			}
			set
			{
				RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 14, 10, value);
			}
		}

        /// <summary>
        /// Under sweep eliminate ghost
        /// </summary>
		public byte UnderEliminateGhost
		{
			get
			{
				// Bits 4..0 of register 4; DislodgeBadPointsGrade uses bits 7..5 and GclkMode uses
				// bits 9..8 of the same word.
				return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 4, 0);
			}
			set
			{
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 4, 0, value);
			}
		}

        /// <summary>
        /// Gray Horizontal Stripes Eliminate En
        /// </summary>
        public bool GrayHorizontalStripesEliminateEn
		{
			get
			{
				// Bit 14 of register 0, which also carries ScanType, GclkDouble, part of
				// GrayDepth, FailureLEDElimination and CurrentGain, so each setter must leave the
				// other bits intact.
				return (UShortOperation.GetBitsValue(RegisterArray[0], 14, 14) == 1 ? true : false);
			}
			set
			{
				RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 14, 14, (ushort)(value ? 1 : 0));
			}
		}


        /// <summary>
        /// Low ash color cast compensation
        /// </summary>
        public byte LowAshColorCastCompensation
        {
            get
            {
                // Four-bit field at bits 4..1 of register 1.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 4, 1);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 4, 1, value);
            }
        }

        /// <summary>
        /// Low ash color cast compensation DLL
        /// </summary>
        public byte LowAshColorCastCompensationDll
        {
            get
            {
                // Six-bit field at bits 15..10 of register 11, above
                // GradualTransitionOptimizationTime in bits 9..0.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[11], 15, 10);
            }
            set
            {
                RegisterArray[11] = UShortOperation.SetBitsValue(RegisterArray[11], 15, 10, value);
            }
        }


        /// <summary>
        /// Advanced R low ash color cast compensation 1
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation1
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 9, 5);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 9, 5, value);
            }
        }

        /// <summary>
        /// Advanced R low ash color cast compensation 2
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation2
        {
            get
            {
                // Three-bit field at bits 13..11 of register 1, between RefrashDouble at bit 10
                // and the GrayDepth bit at bit 14.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 13, 11);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 13, 11, value);
            }
        }

        /// <summary>
        /// Advanced R low ash color cast compensation 3
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation3
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 4, 0);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 4, 0, value);
            }
        }

        /// <summary>
        /// Gradient Compensation
        /// </summary>
        public byte GradientCompensation
        {
            get
            {
                // Bits 2..1 of register 5; GradientCompensation1 sits directly above, at bits
                // 6..3.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 2, 1);
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 2, 1, value);
            }
        }

        /// <summary>
        /// GradientCompensation_1
        /// </summary>
        public byte GradientCompensation1
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 6, 3);
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 6, 3, value);
            }
        }

		/// <summary>
        /// Failure LED elimination
		/// </summary>
		public bool FailureLEDElimination
		{
			get
			{
				// Bit 13 of register 0.
				return (UShortOperation.GetBitsValue(RegisterArray[0], 13, 13) == 1 ? true : false);
			}
			set
			{
				RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 13, 13, (ushort)(value ? 1 : 0));
			}
		}

        /// <summary>
        /// Dislodge bad points Grade
        /// </summary>
		public byte DislodgeBadPointsGrade
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 7, 5);
			}
			set
			{
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 7, 5, value);
			}
		}

		/// <summary>
		/// current gain
		/// </summary>
		public byte CurrentGain
		{
			get
			{
				// Six-bit gain code at bits 5..0 of register 0, ranging 0 to 63; the RGBV class
				// maps its 64 gain steps one-to-one onto this field.
				return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 5, 0);
			}
			set
			{
				RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 5, 0, value);
			}
		}
    }
}
