/*
 * Keeps the NT27003 register image for four colour planes, each held in a
 * ChipNT27003ExtendProperty whose RegisterArray stores 49 registers four times over, at offsets 0,
 * 49, 98 and 147. Each typed property reads a bit field from the first copy in one plane and
 * writes it through SetRegVal into all four copies, so the copies stay equal while they are
 * changed only through those setters. The arrays go out and come back as the 2080-byte special
 * group. The FirstRegValue and SecondRegValue words of each plane travel as two 8-byte groups, and
 * IsAdvancedMode is bit 8 of the fourth plane's FirstRegValue. SetChipRegisterDefaultValue fills
 * registers 0 to 48, and registers 9 to 48 repeat in eight blocks of five, which is the stride
 * SetCurrentGain uses for the gain fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.UILogInterface;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	/// <summary>
	/// 类名：ChipNT27003RGBVExtendProperty
	/// 描述：NT27003芯片的每行每通道四色数据解析类
	/// </summary>
	[Export(typeof(ChipBaseExtendPropey))]
	public class ChipNT27003RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, IFirstGroupRegistor, ISecondGroupRegistor
	{
		#region 基本属性

		/// <summary>
		/// 芯片组长度
		/// </summary>
		private const int RegistorDataLen = 8;

		/// <summary>
		/// 芯片寄存器数组长度
		/// </summary>
		public readonly int REG_LENGTH = 196;

		/// <summary>
		/// 芯片属性类的构造函数
		/// </summary>
		public ChipNT27003RGBVExtendProperty()
		{
			ChipType = ChipType.CHIPNT27003RGBV;//初始化芯片类型
		}

		#endregion

		#region 属性列表

		/// <summary>
		/// 红色寄存器
		/// </summary>
		public ChipNT27003ExtendProperty RedProperty = new ChipNT27003ExtendProperty();

		/// <summary>
		/// 绿色寄存器
		/// </summary>
		public ChipNT27003ExtendProperty GreenProperty = new ChipNT27003ExtendProperty();

		/// <summary>
		/// 蓝色寄存器
		/// </summary>
		public ChipNT27003ExtendProperty BlueProperty = new ChipNT27003ExtendProperty();

		/// <summary>
		/// 表观寄存器
		/// </summary>
		public ChipNT27003ExtendProperty VRedProperty = new ChipNT27003ExtendProperty();

		/// <summary>
		/// 是否为增强模式
		/// </summary>
		public override bool IsUseNewModule { get { return true; } }
		
		/// <summary>
		/// 芯片库版本号
		/// </summary>
		public override byte ChipLibVersion { get { return 0; } }

		/// <summary>
		/// 用来判断是否采用增强模式，如果采用了增强模式，那么将影响到所有的寄存器的解析
		/// </summary>
		public bool IsAdvancedMode
		{
			get
			{
				// Any non-zero value in bit 8 of the fourth plane's first-group word reads as
				// true. FromFirstGroupBytes loads that whole word, so a first-group load also
				// replaces the mode. For example, bytes 6 and 7 of 0x00 and 0x01 give 0x0100,
				// which reads as true.
				return (UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 8, 8) > 0);
			}
			set
			{
				// Only bit 8 is rewritten. The other bits of FirstRegValue keep their values.
				VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 8, 8, (ushort)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 给每通道4寄存器赋值
		/// </summary>
		private void SetRegVal(ChipNT27003ExtendProperty extendProp, int index, Byte lIndex, Byte rIndex, int value)
		{
			// Does a read-modify-write of the same field in registers index, index+49, index+98
			// and index+147, which keeps the four copies in step. For example, index 1 touches 1,
			// 50, 99 and 148.
			for (int i = 0; i < 4; i++)
			{
				extendProp.RegisterArray[49 * i + index] =
					UShortOperation.SetBitsValue(extendProp.RegisterArray[49 * i + index], lIndex, rIndex, (ushort)value);
			}
		}

		/// <summary>
		/// 第0组，模组选择寄存器
		/// </summary>
		public byte ModeSelect
		{
			get
			{
				// Like every getter here, this reads only the first copy (indexes 0 to 48) and
				// treats the copies at +49, +98 and +147 as equal. Bits 1..0 of red register 0
				// hold this field, and the default word 0x0310 gives 0.
				return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 1, 0);
			}
			set
			{
				SetRegVal(RedProperty, 0, 1, 0, value);
			}
		}

		/// <summary>
		/// 第0组，扫描方式
		/// </summary>
		public byte ScanType
		{
			get
			{
				// The stored field is one less than the value shown. Field 0 reads as 1, and
				// setting 32 stores 31, so bits 6..0 give a range of 1 to 128.
				return (byte)(UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0], 6, 0) + 1);
			}
			set
			{
				SetRegVal(GreenProperty, 0, 6, 0, value - 1);
			}
		}

		/// <summary>
		/// 第0组，刷新率
		/// </summary>
		public byte RefreshRate
		{
			get
			{
				// Bit 7 chooses the power of two: 0 gives 2^5 = 32 and 1 gives 2^6 = 64.
				return (byte)Math.Pow(2, 5 + UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0], 7, 7));
			}
			set
			{
				// Reverses the getter: 64 gives log2 of 6 minus 5, which is 1, and 32 gives 0. The
				// int cast truncates, so 48 gives 5.58, which truncates to 5 and stores 0.
				SetRegVal(GreenProperty, 0, 7, 7, (int)Math.Log(value, 2) - 5);
			}
		}

		/// <summary>
		/// 第0组，GCLK频率因子
		/// </summary>
		public byte GCKF
		{
			get
			{
				// Field values 0 to 5 read as 1 to 6, and fields 6 and 7 both read as 8.
				return (byte)(UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0], 10, 8) == 6 ? 8 : UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0], 10, 8) + 1); ;
			}
			set
			{
				// Setting 8 stores 6, and any other value stores one less. For example, 3 stores 2
				// and reads back as 3.
				SetRegVal(GreenProperty, 0, 10, 8, (value == 8 ? (ushort)6 : (ushort)(value - 1)));
			}
		}

		/// <summary>
		/// 第0组，灰度深度
		/// </summary>
		public int GrayDepth
		{
			get
			{
				// Two bits offset by 13 give a range of 13 to 16. ToArray turns this into a level
				// count of 2^GrayDepth. The default green word 0x02D9 has both bits clear, so it
				// reads as 13.
				return UShortOperation.GetBitsValue(GreenProperty.RegisterArray[0], 12, 11) + 13;
			}
			set
			{
				SetRegVal(GreenProperty, 0, 12, 11, value - 13);
			}
		}

		/// <summary>
		/// 第0组，FrmStr位开始时间
		/// </summary>
		public int FrameStartTime
		{
			get
			{
				return UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0], 0, 0);
			}
			set
			{
				SetRegVal(BlueProperty, 0, 0, 0, value);
			}
		}

		/// <summary>
		/// 第0组，消隐时间
		/// </summary>
		public int ShadowEliminationTime
		{
			get
			{
				// Blue register 0 packs FrameStartTime in bit 0, this 5-bit field in bits 5..1 and
				// PrechargeTime in bits 10..6.
				return UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0], 5, 1);
			}
			set
			{
				SetRegVal(BlueProperty, 0, 5, 1, value);
			}
		}

		/// <summary>
		/// 第0组，预充电时间
		/// </summary>
		public int PrechargeTime
		{
			get
			{
				return UShortOperation.GetBitsValue(BlueProperty.RegisterArray[0], 10, 6);
			}
			set
			{
				SetRegVal(BlueProperty, 0, 10, 6, value);
			}
		}

		/// <summary>
		/// 第0组，扫描消隐时间
		/// </summary>
		public int ScanShadowEliminationTime
		{
			get
			{
				return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 2, 0);
			}
			set
			{
				SetRegVal(VRedProperty, 0, 2, 0, value);
			}
		}

		/// <summary>
		/// 第0组，扫描开启延时时间
		/// </summary>
		public int ScanOpeningDelayTime
		{
			get
			{
				// Register 0 of the fourth plane packs three fields: scan blanking in bits 2..0,
				// opening delay in bits 6..3 and closing delay in bits 10..7. The default word
				// 0x89 gives 1 for each of them.
				return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 6, 3);
			}
			set
			{
				SetRegVal(VRedProperty, 0, 6, 3, value);
			}
		}

		/// <summary>
		/// 第0组，扫描关闭延时时间
		/// </summary>
		public int ScanCloseingDelayTime
		{
			get
			{
				return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 10, 7);
			}
			set
			{
				SetRegVal(VRedProperty, 0, 10, 7, value);
			}
		}

		/// <summary>
		/// 第1组，扫描消隐电压
		/// </summary>
		public int ScanShadowEliminationVoltage
		{
			get
			{
				// Red register 1 packs four 4-bit fields: this one in bits 3..0, and the R, G and
				// B blanking voltages in bits 7..4, 11..8 and 15..12. The default word 0x3318
				// gives 8, 1, 3 and 3.
				return UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 3, 0);
			}
			set
			{
				SetRegVal(RedProperty, 1, 3, 0, value);
			}
		}

		/// <summary>
		/// 第1组，消隐电压
		/// </summary>
		public int ShadowEliminationVoltageR
		{
			get
			{
				return UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 7, 4);
			}
			set
			{
				SetRegVal(RedProperty, 1, 7, 4, value);
			}
		}

		/// <summary>
		/// 第1组，消隐电压
		/// </summary>
		public int ShadowEliminationVoltageG
		{
			get
			{
				return UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 11, 8);
			}
			set
			{
				SetRegVal(RedProperty, 1, 11, 8, value);
			}
		}

		/// <summary>
		/// 第1组，消隐电压
		/// </summary>
		public int ShadowEliminationVoltageB
		{
			get
			{
				return UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 15, 12);
			}
			set
			{
				SetRegVal(RedProperty, 1, 15, 12, value);
			}
		}

		/// <summary>
		/// 第1组，过温保护
		/// </summary>
		public bool OverTemperatureProtection
		{
			get
			{
				// Reads true only when the bit equals 1.
				return UShortOperation.GetBitsValue(GreenProperty.RegisterArray[1], 0, 0) == 1;
			}
			set
			{
				SetRegVal(GreenProperty, 1, 0, 0, (value ? 1 : 0));
			}
		}

		/// <summary>
		/// 第1组，过温保护点选择
		/// </summary>
		public byte OverTemperatureProtectionSelect
		{
			get
			{
				// Green register 1 also holds the protection enable in bit 0, the open-fill switch
				// in bit 4 and the error-detect mode in bit 13.
				return (byte)UShortOperation.GetBitsValue(GreenProperty.RegisterArray[1], 3, 2);
			}
			set
			{
				SetRegVal(GreenProperty, 1, 3, 2, value);
			}
		}

		/// <summary>
		/// 第1组，开路填充打开开关
		/// </summary>
		public bool OpenFillBlackSwitch
		{
			get
			{
				return UShortOperation.GetBitsValue(GreenProperty.RegisterArray[1], 4, 4) == 1;
			}
			set
			{
				SetRegVal(GreenProperty, 1, 4, 4, (value ? 1 : 0));
			}
		}

		/// <summary>
		/// 第1组，错误检测模式控制
		/// </summary>
		public bool ErrorDetectMode
		{
			get
			{
				return UShortOperation.GetBitsValue(GreenProperty.RegisterArray[1], 13, 13) == 1;
			}
			set
			{
				SetRegVal(GreenProperty, 1, 13, 13, (value ? 1 : 0));
			}
		}

		/// <summary>
		/// 第1组，开路检测电压
		/// </summary>
		public Byte OpenCircuitDetectVoltageR
		{
			get
			{
				// The three open-circuit voltages are 2-bit fields in blue register 1, at bits
				// 3..2, 7..6 and 11..10 for R, G and B.
				return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[1], 3, 2);
			}
			set
			{
				SetRegVal(BlueProperty, 1, 3, 2, value);
			}
		}

		/// <summary>
		/// 第1组，开路检测电压
		/// </summary>
		public Byte OpenCircuitDetectVoltageG
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[1], 7, 6);
			}
			set
			{
				SetRegVal(BlueProperty, 1, 7, 6, value);
			}
		}

		/// <summary>
		/// 第1组，开路检测电压
		/// </summary>
		public Byte OpenCircuitDetectVoltageB
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[1], 11, 10);
			}
			set
			{
				SetRegVal(BlueProperty, 1, 11, 10, value);
			}
		}

		/// <summary>
		/// 第1组，预充电电压
		/// </summary>
		public int PrechargeVoltagR
		{
			get
			{
				// The precharge and current-range fields for one colour are spread over planes and
				// registers. R uses register 1 of the fourth plane, G uses red register 2 and B
				// uses green register 2. Each colour uses bits 4..0 for precharge and bits 6..5
				// for range.
				return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[1], 4, 0);
			}
			set
			{
				SetRegVal(VRedProperty, 1, 4, 0, value);
			}
		}

		/// <summary>
		/// 第1组，预充电电压
		/// </summary>
		public int PrechargeVoltagG
		{
			get
			{
				return UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 4, 0);
			}
			set
			{
				SetRegVal(RedProperty, 2, 4, 0, value);
			}
		}

		/// <summary>
		/// 第1组，预充电电压
		/// </summary>
		public int PrechargeVoltagB
		{
			get
			{
				return UShortOperation.GetBitsValue(GreenProperty.RegisterArray[2], 4, 0);
			}
			set
			{
				SetRegVal(GreenProperty, 2, 4, 0, value);
			}
		}

		/// <summary>
		/// 第1组，电流量程选择
		/// </summary>
		public Byte CurrentRangeSelectR
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(VRedProperty.RegisterArray[1], 6, 5);
			}
			set
			{
				SetRegVal(VRedProperty, 1, 6, 5, value);
			}
		}

		/// <summary>
		/// 第1组，电流量程选择
		/// </summary>
		public Byte CurrentRangeSelectG
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 6, 5);
			}
			set
			{
				SetRegVal(RedProperty, 2, 6, 5, value);
			}
		}

		/// <summary>
		/// 第1组，电流量程选择
		/// </summary>
		public Byte CurrentRangeSelectB
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(GreenProperty.RegisterArray[2], 6, 5);
			}
			set
			{
				SetRegVal(GreenProperty, 2, 6, 5, value);
			}
		}

		/// <summary>
		/// 第1组，PWM补偿
		/// </summary>
		public Byte PWMCompensationR
		{
			get
			{
				// Register 2 of the fourth plane packs the three 3-bit PWM fields at bits 4..2,
				// 7..5 and 10..8. The default word 0x8003 gives 0 for each of them.
				return (byte)UShortOperation.GetBitsValue(VRedProperty.RegisterArray[2], 4, 2);
			}
			set
			{
				SetRegVal(VRedProperty, 2, 4, 2, value);
			}
		}

		/// <summary>
		/// 第1组，PWM补偿
		/// </summary>
		public Byte PWMCompensationG
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(VRedProperty.RegisterArray[2], 7, 5);
			}
			set
			{
				SetRegVal(VRedProperty, 2, 7, 5, value);
			}
		}

		/// <summary>
		/// 第1组，PWM补偿
		/// </summary>
		public Byte PWMCompensationB
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(VRedProperty.RegisterArray[2], 10, 8);
			}
			set
			{
				SetRegVal(VRedProperty, 2, 10, 8, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节一高电平
		/// </summary>
		public Byte ColorTemperatureAdjustOneHighR
		{
			get
			{
				// Register 3 has the same layout in every plane, and the plane picks the colour.
				// Level one high uses bits 2..0, level two high bits 5..3, level one low bits
				// 10..6 and level two low bits 15..11.
				return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[3], 2, 0);
			}
			set
			{
				SetRegVal(RedProperty, 3, 2, 0, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节一高电平
		/// </summary>
		public Byte ColorTemperatureAdjustOneHighG
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(GreenProperty.RegisterArray[3], 2, 0);
			}
			set
			{
				SetRegVal(GreenProperty, 3, 2, 0, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节一高电平
		/// </summary>
		public Byte ColorTemperatureAdjustOneHighB
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[3], 2, 0);
			}
			set
			{
				SetRegVal(BlueProperty, 3, 2, 0, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节二高电平
		/// </summary>
		public Byte ColorTemperatureAdjustTwoHighR
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[3], 5, 3);
			}
			set
			{
				SetRegVal(RedProperty, 3, 5, 3, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节二高电平
		/// </summary>
		public Byte ColorTemperatureAdjustTwoHighG
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(GreenProperty.RegisterArray[3], 5, 3);
			}
			set
			{
				SetRegVal(GreenProperty, 3, 5, 3, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节二高电平
		/// </summary>
		public Byte ColorTemperatureAdjustTwoHighB
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[3], 5, 3);
			}
			set
			{
				SetRegVal(BlueProperty, 3, 5, 3, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节一低电平
		/// </summary>
		public Byte ColorTemperatureAdjustOneLowR
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[3], 10, 6);
			}
			set
			{
				SetRegVal(RedProperty, 3, 10, 6, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节一低电平
		/// </summary>
		public Byte ColorTemperatureAdjustOneLowG
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(GreenProperty.RegisterArray[3], 10, 6);
			}
			set
			{
				SetRegVal(GreenProperty, 3, 10, 6, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节一低电平
		/// </summary>
		public Byte ColorTemperatureAdjustOneLowB
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[3], 10, 6);
			}
			set
			{
				SetRegVal(BlueProperty, 3, 10, 6, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节二低电平
		/// </summary>
		public Byte ColorTemperatureAdjustTwoLowR
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[3], 15, 11);
			}
			set
			{
				SetRegVal(RedProperty, 3, 15, 11, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节二低电平
		/// </summary>
		public Byte ColorTemperatureAdjustTwoLowG
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(GreenProperty.RegisterArray[3], 15, 11);
			}
			set
			{
				SetRegVal(GreenProperty, 3, 15, 11, value);
			}
		}

		/// <summary>
		/// 第1组，色温调节二低电平
		/// </summary>
		public Byte ColorTemperatureAdjustTwoLowB
		{
			get
			{
				return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[3], 15, 11);
			}
			set
			{
				SetRegVal(BlueProperty, 3, 15, 11, value);
			}
		}

		/// <summary>
		/// 设置电流增益寄存器
		/// </summary>
		private void SetCurrentGain(ChipNT27003ExtendProperty extendProp, int index, Byte lIndex, Byte rIndex, ushort val)
		{
			// This walks with a stride of 5 over eight entries. Index 11 gives 11, 16, …, 46, and
			// index 13 gives 13, 18, …, 48. Each entry is written through SetRegVal, so the 49, 98
			// and 147 copies are updated as well.
			for (int i = 0; i < 8; i++)
			{
				SetRegVal(extendProp, i * 5 + index, lIndex, rIndex, val);
			}
		}

		/// <summary>
		/// 第3组，电流增益
		/// </summary>
		public int CurrentGainR
		{
			get
			{
				// Reads only red register 11; the copy the setter also writes into blue register
				// 13 is not consulted. The default word 0x0100 gives 256 in bits 8..0.
				return UShortOperation.GetBitsValue(RedProperty.RegisterArray[11], 8, 0);
			}
			set
			{
				// Both places get the same 9-bit value, each across the eight stride-5 registers
				// and their four copies.
				SetCurrentGain(RedProperty, 11, 8, 0, (ushort)value);
				SetCurrentGain(BlueProperty, 13, 8, 0, (ushort)value);
			}
		}

		/// <summary>
		/// 第3组，电流增益
		/// </summary>
		public int CurrentGainG
		{
			get
			{
				// The value is split over two planes. Bits 15..9 of red register 11 hold the low
				// seven bits and bits 1..0 of green register 11 hold the high two. The defaults
				// 0x0100 and 0x0402 give 0 + 2*128 = 256.
				return UShortOperation.GetBitsValue(RedProperty.RegisterArray[11], 15, 9) + UShortOperation.GetBitsValue(GreenProperty.RegisterArray[11], 1, 0) * 128;
			}
			set
			{
				// For example, 300 stores 300 & 0x7F = 44 in the red plane and 300 >> 7 = 2 in the
				// green plane. The getter joins them back as 44 + 2*128 = 300.
				SetCurrentGain(RedProperty, 11, 15, 9, (ushort)(value & 0x007F));
				SetCurrentGain(GreenProperty, 11, 1, 0, (ushort)(value >> 7));

				// Register 13 mirrors the same split, with the blue plane taking the low bits and
				// the fourth plane taking the high bits.
				SetCurrentGain(BlueProperty, 13, 15, 9, (ushort)(value & 0x007F));
				SetCurrentGain(VRedProperty, 13, 1, 0, (ushort)(value >> 7));
			}
		}

		/// <summary>
		/// 第3组，电流增益
		/// </summary>
		public int CurrentGainB
		{
			get
			{
				// Reads bits 10..2 of green register 11. The default 0x0402 shifted down two bits
				// is 0x100, which is 256, matching the R and G defaults.
				return UShortOperation.GetBitsValue(GreenProperty.RegisterArray[11], 10, 2);
			}
			set
			{
				SetCurrentGain(GreenProperty, 11, 10, 2, (ushort)value);
				SetCurrentGain(VRedProperty, 13, 10, 2, (ushort)value);
			}
		}
		#endregion

		#region 共用函数
		/// <summary>
		/// 当获取芯片属性后，当前类作为源类复制给指定类时调用
		/// </summary>
		/// <param name="obj">复制的目标对象</param>
		/// <returns>是否复制成功</returns>
		public override bool CopyTo(object obj)
		{
			// Any other type, including null, returns false before the target is touched.
			if (!(obj is ChipNT27003RGBVExtendProperty))
			{
				return false;
			}
			ChipNT27003RGBVExtendProperty property = (ChipNT27003RGBVExtendProperty)obj;

			// IsAdvancedMode is a bit of VRedProperty.FirstRegValue, so the next line writes that
			// whole word with the same source value.
			property.IsAdvancedMode = IsAdvancedMode;
			property.VRedProperty.FirstRegValue = VRedProperty.FirstRegValue;
			property.VRedProperty.SecondRegValue = VRedProperty.SecondRegValue;

			// REG_LENGTH is 196, which is 4 * 49, so this covers all four copies of every register
			// in each plane.
			for (int i = 0; i < REG_LENGTH; i++)
			{
				property.RedProperty.RegisterArray[i] = RedProperty.RegisterArray[i];
				property.GreenProperty.RegisterArray[i] = GreenProperty.RegisterArray[i];
				property.BlueProperty.RegisterArray[i] = BlueProperty.RegisterArray[i];
				property.VRedProperty.RegisterArray[i] = VRedProperty.RegisterArray[i];
			}

			// The result also depends on each plane's own CopyTo. Because && stops at the first
			// failure, planes after it are not passed to their CopyTo.
			return (RedProperty.CopyTo(property.RedProperty)
				&& GreenProperty.CopyTo(property.GreenProperty)
				&& BlueProperty.CopyTo(property.BlueProperty)
				&& VRedProperty.CopyTo(property.VRedProperty));
		}

		/// <summary>
		/// 克隆芯片对象
		/// </summary>
		public override object Clone()
		{
			ChipNT27003RGBVExtendProperty chipProperty = new ChipNT27003RGBVExtendProperty();
			// A failed copy returns null, so callers never receive a partly copied object.
			if (CopyTo(chipProperty) == false)
			{
				return null;
			}
			return chipProperty;
		}

		/// <summary>
		/// 提供当前芯片类型对应的芯片库初始化数据
		/// </summary>
		public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
		{
			// Needs at least 131 bytes. A null or shorter array returns false and is left
			// unchanged. A valid array is filled in place and the reference is not replaced.
			if (data != null && data.Length > 130)
			{
				data[35] = 7;

				// The level count goes out little-endian in bytes 93 and 94. GrayDepth 14 gives
				// 16384, so byte 93 becomes 0x00 and byte 94 becomes 0x40.
				int grayDepth = (int)Math.Pow(2, GrayDepth);
				data[93] = (byte)(grayDepth);
				data[94] = (byte)(grayDepth >> 8);
				return true;
			}
			return false;
		}

		/// <summary>
		/// 将从灰度文件中的读出的二进制数据转换为芯片属性类
		/// </summary>
		public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
		{
			if (data == null)
			{
				return false;
			}

			// Succeeds only for a non-null array of exactly MAX_PARAMETER_TABLE_LEN bytes. Neither
			// the contents nor scanProperty are read or changed here.
			if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
			{
				return false;
			}
			return true;

		}

		#endregion

		#region 一组寄存器

		/// <summary>
		/// Each register group moves as RegistorDataLen = 8 bytes, one little-endian word per
		/// plane, in the order red, green, blue, fourth plane.
		/// </summary>
		public int FirstDataLen
		{
			get { return RegistorDataLen; }
		}

		public int FirstStartIndex
		{
			get { return 33554432; }
		}

		public int FirstRegisterAddr
		{
			get { return 141; }
		}

		public bool FromFirstGroupBytes(byte[] data)
		{
			if (data == null)
			{
				return false;
			}
			// Shorter input fails before any plane changes, and bytes past the eighth are ignored.
			if (data.Length < 8)
			{
				return false;
			}

			// Each word is read low byte first, so bytes 0x10 and 0x03 give 0x0310.
			RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
			GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
			BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
			VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));
			return true;
		}

		public byte[] GetFirstGroupBytes()
		{
			// Uses the same byte order as FromFirstGroupBytes, so a round trip gives back the same
			// four words.
			byte[] bytes = new byte[]
			{
				(byte)RedProperty.FirstRegValue,
				(byte)(RedProperty.FirstRegValue >> 8),
				(byte)GreenProperty.FirstRegValue,
				(byte)(GreenProperty.FirstRegValue >> 8),
				(byte)BlueProperty.FirstRegValue,
				(byte)(BlueProperty.FirstRegValue >> 8),
				(byte)VRedProperty.FirstRegValue,
				(byte)(VRedProperty.FirstRegValue >> 8)
			};

			return bytes;
		}

		public RegisterCmdInfo GetFirstGroupCmdInfo()
		{
			// Every call throws. This class exposes the first group only through the byte methods
			// and the length, index and address members.
			throw new NotSupportedException();
		}
		#endregion


		#region 二组寄存器

		public int SecondDataLen
		{
			get { return RegistorDataLen; }
		}

		public int SecondStartIndex
		{
			get { return 33554432; }
		}

		public int SecondRegisterAddr
		{
			get { return 234; }
		}

		public byte[] GetSecondGroupBytes()
		{
			byte[] bytes = new byte[]
			{
				(byte)RedProperty.SecondRegValue,
				(byte)(RedProperty.SecondRegValue >> 8),
				(byte)GreenProperty.SecondRegValue,
				(byte)(GreenProperty.SecondRegValue >> 8),
				(byte)BlueProperty.SecondRegValue,
				(byte)(BlueProperty.SecondRegValue >> 8),
				(byte)VRedProperty.SecondRegValue,
				(byte)(VRedProperty.SecondRegValue >> 8)
			};

			return bytes;
		}

		public bool FromSecondGroupBytes(byte[] data)
		{
			if (data == null)
			{
				return false;
			}
			// Same checks and layout as FromFirstGroupBytes, but applied to SecondRegValue, which
			// holds no IsAdvancedMode bit.
			if (data.Length < 8)
			{
				return false;
			}

			RedProperty.SecondRegValue = (ushort)(data[0] + (data[1] << 8));
			GreenProperty.SecondRegValue = (ushort)(data[2] + (data[3] << 8));
			BlueProperty.SecondRegValue = (ushort)(data[4] + (data[5] << 8));
			VRedProperty.SecondRegValue = (ushort)(data[6] + (data[7] << 8));
			return true;
		}

		public RegisterCmdInfo GetSecondGroupCmdInfo()
		{
			throw new NotSupportedException();
		}

		#endregion

		#region 特异寄存器

		public int SpecialDataLen
		{
			// 2080 is 512 leading bytes plus 49 registers times 32 bytes.
			get { return 2080; }
		}

		public uint SpecialRegisterAddr
		{
			get { return 452984832; }
		}

		public byte[] GetSpecialGroupBytes()
		{
			byte[] bytes = new byte[2080];
			// New byte arrays are already zero, so this loop only makes explicit that the first
			// 512 bytes carry no register data.
			for (int i = 0; i < 32 * 16; i++)
			{
				bytes[i] = 0x00;
			}
			// Each register j gets a 32-byte block at 512 + 32*j holding sixteen little-endian
			// words. The first 16 bytes pair red and green, the next 16 pair blue and the fourth
			// plane, and within each half the copies run from +147 down to +0. For j = 1 the block
			// starts at 544: red[148] is at 544, red[1] at 556 and the fourth plane's register 1
			// at 574.
			for (int j = 0; j < 49; j++)
			{
				bytes[512 + 32 * j] = (byte)RedProperty.RegisterArray[147 + j];
				bytes[512 + 32 * j + 1] = (byte)(RedProperty.RegisterArray[147 + j] >> 8);
				bytes[512 + 32 * j + 2] = (byte)GreenProperty.RegisterArray[147 + j];
				bytes[512 + 32 * j + 3] = (byte)(GreenProperty.RegisterArray[147 + j] >> 8);
				bytes[512 + 32 * j + 4] = (byte)RedProperty.RegisterArray[98 + j];
				bytes[512 + 32 * j + 5] = (byte)(RedProperty.RegisterArray[98 + j] >> 8);
				bytes[512 + 32 * j + 6] = (byte)GreenProperty.RegisterArray[98 + j];
				bytes[512 + 32 * j + 7] = (byte)(GreenProperty.RegisterArray[98 + j] >> 8);
				bytes[512 + 32 * j + 8] = (byte)RedProperty.RegisterArray[49 + j];
				bytes[512 + 32 * j + 9] = (byte)(RedProperty.RegisterArray[49 + j] >> 8);
				bytes[512 + 32 * j + 10] = (byte)GreenProperty.RegisterArray[49 + j];
				bytes[512 + 32 * j + 11] = (byte)(GreenProperty.RegisterArray[49 + j] >> 8);
				bytes[512 + 32 * j + 12] = (byte)RedProperty.RegisterArray[j];
				bytes[512 + 32 * j + 13] = (byte)(RedProperty.RegisterArray[j] >> 8);
				bytes[512 + 32 * j + 14] = (byte)GreenProperty.RegisterArray[j];
				bytes[512 + 32 * j + 15] = (byte)(GreenProperty.RegisterArray[j] >> 8);

				bytes[512 + 32 * j + 16] = (byte)BlueProperty.RegisterArray[147 + j];
				bytes[512 + 32 * j + 17] = (byte)(BlueProperty.RegisterArray[147 + j] >> 8);
				bytes[512 + 32 * j + 18] = (byte)VRedProperty.RegisterArray[147 + j];
				bytes[512 + 32 * j + 19] = (byte)(VRedProperty.RegisterArray[147 + j] >> 8);
				bytes[512 + 32 * j + 20] = (byte)BlueProperty.RegisterArray[98 + j];
				bytes[512 + 32 * j + 21] = (byte)(BlueProperty.RegisterArray[98 + j] >> 8);
				bytes[512 + 32 * j + 22] = (byte)VRedProperty.RegisterArray[98 + j];
				bytes[512 + 32 * j + 23] = (byte)(VRedProperty.RegisterArray[98 + j] >> 8);
				bytes[512 + 32 * j + 24] = (byte)BlueProperty.RegisterArray[49 + j];
				bytes[512 + 32 * j + 25] = (byte)(BlueProperty.RegisterArray[49 + j] >> 8);
				bytes[512 + 32 * j + 26] = (byte)VRedProperty.RegisterArray[49 + j];
				bytes[512 + 32 * j + 27] = (byte)(VRedProperty.RegisterArray[49 + j] >> 8);
				bytes[512 + 32 * j + 28] = (byte)BlueProperty.RegisterArray[j];
				bytes[512 + 32 * j + 29] = (byte)(BlueProperty.RegisterArray[j] >> 8);
				bytes[512 + 32 * j + 30] = (byte)VRedProperty.RegisterArray[j];
				bytes[512 + 32 * j + 31] = (byte)(VRedProperty.RegisterArray[j] >> 8);
			}
			return bytes;
		}

		public bool FromSpecialGroupBytes(byte[] data)
		{
			if (data == null)
			{
				return false;
			}

			// Needs at least 2080 bytes. The first 512 bytes are skipped and any bytes past 2080
			// are ignored.
			if (data.Length < 2080)
			{
				return false;
			}

			// Each copy is loaded from its own slot, so the four copies of a register can differ
			// after this. The getters then see only copy 0.
			for (int j = 0; j < 49; j++)
			{
				RedProperty.RegisterArray[147 + j] = (ushort)(data[512 + 32 * j] + (data[512 + 32 * j + 1] << 8));
				GreenProperty.RegisterArray[147 + j] = (ushort)(data[512 + 32 * j + 2] + (data[512 + 32 * j + 3] << 8));
				RedProperty.RegisterArray[98 + j] = (ushort)(data[512 + 32 * j + 4] + (data[512 + 32 * j + 5] << 8));
				GreenProperty.RegisterArray[98 + j] = (ushort)(data[512 + 32 * j + 6] + (data[512 + 32 * j + 7] << 8));
				RedProperty.RegisterArray[49 + j] = (ushort)(data[512 + 32 * j + 8] + (data[512 + 32 * j + 9] << 8));
				GreenProperty.RegisterArray[49 + j] = (ushort)(data[512 + 32 * j + 10] + (data[512 + 32 * j + 11] << 8));
				RedProperty.RegisterArray[j] = (ushort)(data[512 + 32 * j + 12] + (data[512 + 32 * j + 13] << 8));
				GreenProperty.RegisterArray[j] = (ushort)(data[512 + 32 * j + 14] + (data[512 + 32 * j + 15] << 8));

				BlueProperty.RegisterArray[147 + j] = (ushort)(data[512 + 32 * j + 16] + (data[512 + 32 * j + 17] << 8));
				VRedProperty.RegisterArray[147 + j] = (ushort)(data[512 + 32 * j + 18] + (data[512 + 32 * j + 19] << 8));
				BlueProperty.RegisterArray[98 + j] = (ushort)(data[512 + 32 * j + 20] + (data[512 + 32 * j + 21] << 8));
				VRedProperty.RegisterArray[98 + j] = (ushort)(data[512 + 32 * j + 22] + (data[512 + 32 * j + 23] << 8));
				BlueProperty.RegisterArray[49 + j] = (ushort)(data[512 + 32 * j + 24] + (data[512 + 32 * j + 25] << 8));
				VRedProperty.RegisterArray[49 + j] = (ushort)(data[512 + 32 * j + 26] + (data[512 + 32 * j + 27] << 8));
				BlueProperty.RegisterArray[j] = (ushort)(data[512 + 32 * j + 28] + (data[512 + 32 * j + 29] << 8));
				VRedProperty.RegisterArray[j] = (ushort)(data[512 + 32 * j + 30] + (data[512 + 32 * j + 31] << 8));
			}
			return true;
		}
		#endregion

		#region 芯片库
		/// <summary>
		/// 设置寄存器组默认值
		/// </summary>
		public void SetRegDefaultValue(int index, ushort rVal, ushort gVal, ushort bVal, ushort vVal)
		{
			int offsetNum = 49;

			// Writes whole 16-bit words, replacing every field, into all four copies of one
			// register in each plane.
			for (int i = 0; i < 4; i++)
			{
				RedProperty.RegisterArray[offsetNum * i + index] = rVal;
				GreenProperty.RegisterArray[offsetNum * i + index] = gVal;
				BlueProperty.RegisterArray[offsetNum * i + index] = bVal;
				VRedProperty.RegisterArray[offsetNum * i + index] = vVal;
			}
		}

		/// <summary>
		/// 设置芯片寄存器默认值
		/// </summary>
		public override void SetChipRegisterDefaultValue()
		{
			// Only the register arrays are set, so FirstRegValue, SecondRegValue and therefore
			// IsAdvancedMode keep their values. With these words, register 0 reads as ScanType 90,
			// RefreshRate 64, GCKF 3 and GrayDepth 13.
			SetRegDefaultValue(0, 0x0310, 0x02D9, 0x18C9, 0x89);//寄存器0
			SetRegDefaultValue(1, 0x3318, 0x0000, 0x0000, 0x08);//寄存器1
			SetRegDefaultValue(2, 0x0010, 0x0012, 0x0000, 0x8003);//寄存器2
			SetRegDefaultValue(3, 0x0000, 0x0000, 0x0000, 0x0000);//寄存器3
			SetRegDefaultValue(4, 0x0000, 0x0000, 0x0000, 0x0000);//寄存器4
			SetRegDefaultValue(5, 0x0000, 0x0000, 0x0000, 0x0000);//寄存器5
			SetRegDefaultValue(6, 0x0000, 0x0000, 0x0000, 0x0000);//寄存器6
			SetRegDefaultValue(7, 0x0000, 0x0000, 0x0000, 0x0000);//寄存器7
			SetRegDefaultValue(8, 0x0000, 0x0000, 0x0000, 0x0000);//寄存器8
			// From register 9 onward the values repeat every five registers, eight times up to 48.
			// This matches the SetCurrentGain stride: registers 11 and 13 of each block carry the
			// gain words.
			SetRegDefaultValue(9, 0x0000, 0x0800, 0x0000, 0x6000);//寄存器9
			SetRegDefaultValue(10, 0x0000, 0x001E, 0x0000, 0x0000);//寄存器10
			SetRegDefaultValue(11, 0x0100, 0x0402, 0x0000, 0x0800);//寄存器11
			SetRegDefaultValue(12, 0x0000, 0x6000, 0x0000, 0x001E);//寄存器12
			SetRegDefaultValue(13, 0x0000, 0x0000, 0x0100, 0x0402);//寄存器13
			SetRegDefaultValue(14, 0x0000, 0x0800, 0x0000, 0x6000);//寄存器14
			SetRegDefaultValue(15, 0x0000, 0x001E, 0x0000, 0x0000);//寄存器15
			SetRegDefaultValue(16, 0x0100, 0x0402, 0x0000, 0x0800);//寄存器16
			SetRegDefaultValue(17, 0x0000, 0x6000, 0x0000, 0x001E);//寄存器17
			SetRegDefaultValue(18, 0x0000, 0x0000, 0x0100, 0x0402);//寄存器18
			SetRegDefaultValue(19, 0x0000, 0x0800, 0x0000, 0x6000);//寄存器19
			SetRegDefaultValue(20, 0x0000, 0x001E, 0x0000, 0x0000);//寄存器20
			SetRegDefaultValue(21, 0x0100, 0x0402, 0x0000, 0x0800);//寄存器21
			SetRegDefaultValue(22, 0x0000, 0x6000, 0x0000, 0x001E);//寄存器22
			SetRegDefaultValue(23, 0x0000, 0x0000, 0x0100, 0x0402);//寄存器23
			SetRegDefaultValue(24, 0x0000, 0x0800, 0x0000, 0x6000);//寄存器24
			SetRegDefaultValue(25, 0x0000, 0x001E, 0x0000, 0x0000);//寄存器25
			SetRegDefaultValue(26, 0x0100, 0x0402, 0x0000, 0x0800);//寄存器26
			SetRegDefaultValue(27, 0x0000, 0x6000, 0x0000, 0x001E);//寄存器27
			SetRegDefaultValue(28, 0x0000, 0x0000, 0x0100, 0x0402);//寄存器28
			SetRegDefaultValue(29, 0x0000, 0x0800, 0x0000, 0x6000);//寄存器29
			SetRegDefaultValue(30, 0x0000, 0x001E, 0x0000, 0x0000);//寄存器30
			SetRegDefaultValue(31, 0x0100, 0x0402, 0x0000, 0x0800);//寄存器31
			SetRegDefaultValue(32, 0x0000, 0x6000, 0x0000, 0x001E);//寄存器32
			SetRegDefaultValue(33, 0x0000, 0x0000, 0x0100, 0x0402);//寄存器33
			SetRegDefaultValue(34, 0x0000, 0x0800, 0x0000, 0x6000);//寄存器34
			SetRegDefaultValue(35, 0x0000, 0x001E, 0x0000, 0x0000);//寄存器35
			SetRegDefaultValue(36, 0x0100, 0x0402, 0x0000, 0x0800);//寄存器36
			SetRegDefaultValue(37, 0x0000, 0x6000, 0x0000, 0x001E);//寄存器37
			SetRegDefaultValue(38, 0x0000, 0x0000, 0x0100, 0x0402);//寄存器38
			SetRegDefaultValue(39, 0x0000, 0x0800, 0x0000, 0x6000);//寄存器39
			SetRegDefaultValue(40, 0x0000, 0x001E, 0x0000, 0x0000);//寄存器40
			SetRegDefaultValue(41, 0x0100, 0x0402, 0x0000, 0x0800);//寄存器41
			SetRegDefaultValue(42, 0x0000, 0x6000, 0x0000, 0x001E);//寄存器42
			SetRegDefaultValue(43, 0x0000, 0x0000, 0x0100, 0x0402);//寄存器43
			SetRegDefaultValue(44, 0x0000, 0x0800, 0x0000, 0x6000);//寄存器44
			SetRegDefaultValue(45, 0x0000, 0x001E, 0x0000, 0x0000);//寄存器45
			SetRegDefaultValue(46, 0x0100, 0x0402, 0x0000, 0x0800);//寄存器46
			SetRegDefaultValue(47, 0x0000, 0x6000, 0x0000, 0x001E);//寄存器47
			SetRegDefaultValue(48, 0x0000, 0x0000, 0x0100, 0x0402);//寄存器48
		}
		#endregion
	}

}
