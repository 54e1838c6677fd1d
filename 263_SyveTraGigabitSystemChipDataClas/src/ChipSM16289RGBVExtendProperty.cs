/*
 * Keeps the SM16289 register image as four per-color ChipSM16289ExtendProperty objects (red,
 * green, blue and a fourth VRed channel) and exposes chip settings as bit fields inside their
 * RegValue words. Most setters write the same bits into red, green and blue through SetRegValue
 * and read back from blue, while a few settings live only in the VRed words.
 * SetChipRegisterDefaultValue seeds the image, GetSpecialGroupBytes and FromSpecialGroupBytes pack
 * and unpack registers 2 to 34, and GetCurrentGainSendCmds wraps the packed bytes in one command.
 * A 64-step gain table built in the constructor maps register values to current gain.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	[NeedReflect]
	public class ChipSM16289RGBVExtendProperty : ChipBaseExtendPropey,
		ICurrentGainChip, ISpecialGroupRegistor, ISupportPointDetect
	{
		/// <summary>
		/// Each channel object holds its own RegValue and RemoveBadPointsRegValue word arrays,
		/// which the properties below read or write.
		/// </summary>
		public ChipSM16289ExtendProperty RedProperty = new ChipSM16289ExtendProperty();
		public ChipSM16289ExtendProperty GreenProperty = new ChipSM16289ExtendProperty();
		public ChipSM16289ExtendProperty BlueProperty = new ChipSM16289ExtendProperty();
		/// <summary>
		/// VRed is left out of SetRegValue and SetRegDefaultValue, so its words change only through
		/// the VRed-specific setters, register 3 in the defaults, FromSpecialGroupBytes and CopyTo.
		/// </summary>
		public ChipSM16289ExtendProperty VRedProperty = new ChipSM16289ExtendProperty();

		/// <summary>
		/// Register slots per channel; GetSpecialGroupBytes and FromSpecialGroupBytes walk indexes
		/// 2 to 34, which is 33 registers of 8 bytes each.
		/// </summary>
		public const int REGLENGTH = 35;
		/// <summary>
		/// Matches the six RemoveBadPoints registers, indexes 0 to 5, that
		/// SetChipRegisterDefaultValue fills.
		/// </summary>
		public const int REGREMOVEBADPOINTSLENGTH = 6;
		private int _gainMappingScale = 0;

		CurrentGainStepInfo _currentGainStepInfo = null;

		// 芯片构造函数赋值
		public ChipSM16289RGBVExtendProperty()
		{
			// Building the gain table here means CurrentGainStepInfo is non-null after
			// construction, which GetDefaultGain and GetStepCurrentGain read without a null check.
			ChipType = new ChipType((uint)320, false);
			_currentGainStepInfo = CreateDefineCurrentGainStepInfo();
			PointDetectParameter = new ChipDataClass.ChipInterface.PointDetectParameter
			{
				DetectType = DetectPointType.OPEN_CHECK_BEFORE_LIGHTING,
				IsUseThreshold = false,
				Threshold = ThresholdType.ONE,
				ThresholdGradeCount = 0,
				ConfigGroupType = ChipCommonData.RegisterGroupType.SPECIAL_GROUP,
				IsNeedConfigRegister = false

			};
		}


		#region 特殊组数据信息

		public uint SpecialRegisterAddr
		{
			get { return 0x1B000000; }
		}

		public override bool IsUseNewModule
		{
			get { return true; }
		}

		public override byte ChipLibVersion
		{
			get { return 0; }
		}

		/// <summary>
		/// 给每一个芯片寄存器赋值
		/// </summary>
		/// <param name="index">寄存器索引</param>
		/// <param name="lIndex">左边的传值</param>
		/// <param name="rIndex">右边的传值</param>
		/// <param name="value">寄存器值</param>
		private void SetRegValue(int index, byte lIndex, byte rIndex, int value)
		{
			// Writes the same bit field into red, green and blue; every call here passes the high
			// bit as lIndex and the low bit as rIndex, and value is cast to ushort first.
			RedProperty.RegValue[index] = UShortOperation.SetBitsValue(RedProperty.RegValue[index], lIndex, rIndex, (ushort)value);
			GreenProperty.RegValue[index] = UShortOperation.SetBitsValue(GreenProperty.RegValue[index], lIndex, rIndex, (ushort)value);
			BlueProperty.RegValue[index] = UShortOperation.SetBitsValue(BlueProperty.RegValue[index], lIndex, rIndex, (ushort)value);
		}

		/// <summary>
		/// 扫描方式
		/// </summary>
		public byte ScanType
		{
			// The field holds the scan count minus one: setting 16 stores 15 in bits 5..0 and
			// reading adds 1 back, so the 6-bit field covers 1 to 64.
			get { return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[2], 5, 0) + 1); }
			set { SetRegValue(2, 5, 0, value - 1); }
		}

		/// <summary>
		/// VS帧待机时间
		/// </summary>
		public byte RefNumPerVs
		{
			get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[32], 7, 0); }
			set { SetRegValue(32, 7, 0, value); }
		}

		/// <summary>
		/// 子场
		/// </summary>
		public int Subfield
		{
			// The int property is read through a byte cast, so it reports 0 to 255 from bits 7..0
			// of register 8.
			get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[8], 7, 0); }
			set { SetRegValue(8, 7, 0, value); }
		}

		/// <summary>
		/// 子场启动
		/// </summary>
		public bool SubfieldEn
		{
			// The enable bit sits in VRed register 8 bit 0, apart from the Subfield count kept in
			// the red, green and blue copies of the same index.
			get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[8], 0, 0) == 1; }
			set { VRedProperty.RegValue[8] = UShortOperation.SetBitsValue(VRedProperty.RegValue[8], 0, 0, (ushort)(value == true ? 1 : 0)); }
		}

		/// <summary>
		/// 增强显示的程度
		/// </summary>
		public byte LowGrayHigh
		{
			// Bits 2..0 of register 33 give 0 to 7; the matching enable flag is bit 3 of register
			// 19.
			get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[33], 2, 0); }
			set { SetRegValue(33, 2, 0, value); }
		}

		/// <summary>
		/// 增强显示使能
		/// </summary>
		public bool LowGrayHighEn
		{
			get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[19], 3, 3) == 1; }
			set { SetRegValue(19, 3, 3, value ? 1 : 0); }
		}

		/// <summary>
		/// 智能模式刷新率拓宽调节值
		/// </summary>
		public byte SmartValue
		{
			// Raw low byte of register 3; ToArray writes this value plus one into byte 356 of the
			// scan-board buffer.
			get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[3], 7, 0); }
			set { SetRegValue(3, 7, 0, value); }
		}

		/// <summary>
		/// 黑屏模式开关
		/// </summary>
		public bool BlackScreenMode
		{
			get { return UShortOperation.GetBitsValue(BlueProperty.RegValue[11], 5, 5) == 1; }
			set { SetRegValue(11, 5, 5, value ? 1 : 0); }
		}
		/// <summary>
		/// 智慧节电
		/// </summary>
		public bool WisdomEnergyConservation
		{
			// Inverted bit: a 0 in bit 4 of register 11 reads as true, and setting true clears it.
			get { return UShortOperation.GetBitsValue(BlueProperty.RegValue[11], 4, 4) == 0; }
			set { SetRegValue(11, 4, 4, value ? 0 : 1); }
		}

		/// <summary>
		/// 待机模式
		/// </summary>
		public bool StandbyMode
		{
			// Also inverted: true when bit 7 of register 10 is 0.
			get { return UShortOperation.GetBitsValue(BlueProperty.RegValue[10], 7, 7) == 0; }
			set { SetRegValue(10, 7, 7, value ? 0 : 1); }
		}
		/// <summary>
		/// 拍照优化
		/// </summary>
		public bool TakePhotosOptimization
		{
			// Shares register 19 with LowGrayHighEn (bit 3); ToArray also copies this flag into
			// byte 360 of the scan-board buffer.
			get { return UShortOperation.GetBitsValue(BlueProperty.RegValue[19], 7, 7) == 1; }
			set { SetRegValue(19, 7, 7, value ? 1 : 0); }
		}

		/// <summary>
		/// 开路检测使能
		/// </summary>
		public bool OpenCircuitCheckEnable
		{
			get { return UShortOperation.GetBitsValue(BlueProperty.RegValue[20], 3, 3) == 1; }
			set { SetRegValue(20, 3, 3, value ? 1 : 0); }
		}
		/// <summary>
		/// 伽马配置最小值
		/// </summary>
		public byte GammaMinValue
		{
			// Bits 6..0 give 0 to 127; GammaMinen uses bit 7 of the same register, and each setter
			// changes only its own bits.
			get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[23], 6, 0); }
			set { SetRegValue(23, 6, 0, value); }
		}

		/// <summary>
		/// 伽马配置最小值启动
		/// </summary>
		public bool GammaMinen
		{
			get { return UShortOperation.GetBitsValue(BlueProperty.RegValue[23], 7, 7) == 1; }
			set { SetRegValue(23, 7, 7, value ? 1 : 0); }
		}

		/// <summary>
		/// 预充前关断周期数
		/// </summary>
		public byte GclkFreqP1
		{
			get
			{
				// Stored values 0 and 1 both read as 1, so the getter never returns 0; other
				// values of the 5-bit field read as stored, up to 31.
				if (UShortOperation.GetBitsValue(BlueProperty.RegValue[4], 4, 0) <= 1)
				{
					return 1;
				}
				return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[4], 4, 0);
			}
			set { SetRegValue(4, 4, 0, value); }
		}

		/// <summary>
		/// 真正充电周期数
		/// </summary>
		public byte GclkFreqP2
		{
			get
			{
				// Same floor of 1 as GclkFreqP1, applied to register 5.
				if (UShortOperation.GetBitsValue(BlueProperty.RegValue[5], 4, 0) <= 1)
				{
					return 1;
				}
				return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[5], 4, 0);
			}
			set { SetRegValue(5, 4, 0, value); }
		}

		/// <summary>
		/// 两次充电间隔周期数（以该寄存器值乘以2减2作为真实间隔周期数）
		/// </summary>
		public byte GclkFreqP3
		{
			// The register stores (n+2)/2 and the getter returns field*2-2: setting 6 stores 4 and
			// reads back 6, setting 7 also stores 4 by integer division and reads back 6, and a
			// field of 0 or 1 reads as 1.
			get { return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[6], 4, 0) > 1 ? UShortOperation.GetBitsValue(BlueProperty.RegValue[6], 4, 0) * 2 - 2 : 1); }
			set { SetRegValue(6, 4, 0, value > 1 ? ((value + 2) / 2) : value); }
		}

		/// <summary>
		/// 电流检测等级
		/// </summary>
		public byte CurrentCheckLevel
		{
			// VRed register 3 bits 1..0 hold the level minus one, giving levels 1 to 4.
			get { return (byte)(UShortOperation.GetBitsValue(VRedProperty.RegValue[3], 1, 0) + 1); }
			set { VRedProperty.RegValue[3] = UShortOperation.SetBitsValue(VRedProperty.RegValue[3], 1, 0, (ushort)(value - 1)); }
		}

		/// <summary>
		/// 自定义检测动作系数
		/// </summary>
		public bool CustomCoefficient
		{
			get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[3], 2, 2) == 1; }
			set { VRedProperty.RegValue[3] = UShortOperation.SetBitsValue(VRedProperty.RegValue[3], 2, 2, (ushort)(value == true ? 1 : 0)); }
		}

		/// <summary>
		/// 高级模式
		/// </summary>
		public bool IsAdvancedMode
		{
			// VRed register 2 bit 0; the red, green and blue copies of register 2 hold ScanType
			// instead.
			get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[2], 0, 0) == 1; }
			set { VRedProperty.RegValue[2] = UShortOperation.SetBitsValue(VRedProperty.RegValue[2], 0, 0, (ushort)(value == true ? 1 : 0)); }
		}
		#endregion

		#region 特殊组寄存器数据接口
		/// <summary>
		/// 电流增益寄存器组的字节数组长度
		/// </summary>
		public int SpecialDataLen
		{
			// Equals the length of the buffer GetSpecialGroupBytes allocates, 35 * 8 = 280 bytes.
			get { return REGLENGTH * 8; }
		}

		/// <summary>
		/// 获取特殊组寄存器数组
		/// </summary>
		/// <returns></returns>
		public byte[] GetSpecialGroupBytes()
		{
			// Only registers 2 to 34 are packed, at offset (i-2)*8, so bytes 0 to 263 are filled
			// and the last 16 stay zero. Each register takes red, green, blue and VRed words, low
			// byte first; a red word of 0x023F becomes 0x3F, 0x02 at offsets 0 and 1.
			byte[] data = new byte[REGLENGTH * 8];

			for (int i = 2; i < REGLENGTH; i++)
			{
				data[(i - 2) * 8] = (byte)RedProperty.RegValue[i];
				data[(i - 2) * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
				data[(i - 2) * 8 + 2] = (byte)GreenProperty.RegValue[i];
				data[(i - 2) * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
				data[(i - 2) * 8 + 4] = (byte)BlueProperty.RegValue[i];
				data[(i - 2) * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
				data[(i - 2) * 8 + 6] = (byte)VRedProperty.RegValue[i];
				data[(i - 2) * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
			}
			return data;
		}

		public byte[] GetRegValueByIndex(int index)
		{
			// Same 8-byte layout as one slot of GetSpecialGroupBytes, but for any index the caller
			// passes, including 0 and 1.
			byte[] data = new byte[]{
				(byte)RedProperty.RegValue[index],
				(byte)(RedProperty.RegValue[index]>>8),
				(byte)GreenProperty.RegValue[index],
				(byte)(GreenProperty.RegValue[index]>>8),
				(byte)BlueProperty.RegValue[index],
				(byte)(BlueProperty.RegValue[index]>>8),
				(byte)VRedProperty.RegValue[index],
				(byte)(VRedProperty.RegValue[index]>>8)
			};
			return data;
		}

		/// <summary>
		/// 解析特殊组寄存器数组
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool FromSpecialGroupBytes(byte[] data)
		{
			// Accepts 264 bytes or more, so the 280-byte output of GetSpecialGroupBytes
			// round-trips; a null or shorter array returns false before any register changes.
			if (data == null || data.Length < (REGLENGTH - 2) * 8)
			{
				return false;
			}

			for (int i = 2; i < REGLENGTH; i++)
			{
				int index = i - 2;
				// Rebuilds each word low byte first, the inverse of GetSpecialGroupBytes; indexes
				// 0 and 1 of every channel keep their current values.
				RedProperty.RegValue[i] = (ushort)((data[index * 8]) + (data[index * 8 + 1] << 8));
				GreenProperty.RegValue[i] = (ushort)((data[index * 8 + 2]) + (data[index * 8 + 3] << 8));
				BlueProperty.RegValue[i] = (ushort)((data[index * 8 + 4]) + (data[index * 8 + 5] << 8));
				VRedProperty.RegValue[i] = (ushort)((data[index * 8 + 6]) + (data[index * 8 + 7] << 8));
			}
			return true;
		}
		#endregion

		#region 拷贝 复制接口
		public override bool CopyTo(object obj)
		{
			// Any other type, including null, returns false before obj is touched.
			if (!(obj is ChipSM16289RGBVExtendProperty))
			{
				return false;
			}

			ChipSM16289RGBVExtendProperty temp = (ChipSM16289RGBVExtendProperty)obj;
			// The && chain stops at the first channel whose CopyTo returns false, so earlier
			// channels of obj may already be overwritten when this returns false. Only the four
			// channel objects are copied; PointDetectParameter, the gain table and
			// GainMappingScale are not.
			if (this.RedProperty.CopyTo(temp.RedProperty) &&
				this.GreenProperty.CopyTo(temp.GreenProperty) &&
				this.BlueProperty.CopyTo(temp.BlueProperty) && 
				this.VRedProperty.CopyTo(temp.VRedProperty))
			{
				return true;
			}

			return false;
		}

		public override object Clone()
		{
			// The new instance runs the constructor, so it gets a fresh default gain table and
			// point-detect parameters before the channel registers are copied in.
			ChipSM16289RGBVExtendProperty temp = new ChipSM16289RGBVExtendProperty();
			if (!this.CopyTo(temp))
			{
				return null;
			}

			return temp;
		}
		#endregion


		#region 转换接口
		/// <summary>
		/// Returns false and leaves the buffer untouched unless it is longer than 360 bytes.
		/// Otherwise it overwrites fixed offsets, with the highest at 360.
		/// </summary>
		public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
		{
			if (data != null)
			{
				if (data.Length > 360)
				{
					// Each call writes length pairs of lowByte then highByte from addr onward, so
					// this one fills bytes 141 to 146 with 0xaa, 0x00 three times. The five ranges
					// written here do not overlap.
					SendRegDataTo0200( data,141, 0x00, 0xaa, 3);//拍照后发送
					SendRegDataTo0200( data,234, 0x01, 0xaa, 3);//会闪屏
					SendRegDataTo0200( data,111, 0x00, 0x00, 1);//OTP01发送
					SendRegDataTo0200( data,106, 0x00, 0x00, 2);//oe为0最先刷0521
					SendRegDataTo0200( data,245, 0x00, 0x55, 3);//最后再置位

					data[360] = (byte)(this.TakePhotosOptimization ? 90 : 0); //拍照优化
					// MaxGammaValue is split low byte first into bytes 93 and 94; bits above 16
					// are dropped by the byte casts.
					data[93] = (byte)scanProperty.MaxGammaValue;
					data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
					data[350] = (byte)(this.LowGrayHighEn ? 85 : 0);
					// The byte cast wraps, so a SmartValue of 255 is written as 0.
					data[356] = (byte)(this.SmartValue + 1); //开关模式


					return true;
				}

			}
			return false;
		}

		private void SendRegDataTo0200(byte[] data,int addr,byte highByte,byte lowByte,byte length)
		{
			// Writes bytes addr to addr+2*length-1; callers must keep that range inside data,
			// which ToArray's length test does for all five of its ranges.
			for(int i=0; i<length;i++)
			{
				data[addr++] = lowByte;
				data[addr++] = highByte;
			}
		}

		public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
		{
			if (data != null )
			{
				if (data.Length > 256)
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region 寄存器 默认值接口
		public override void SetChipRegisterDefaultValue()
		{
			// Fills the red, green and blue copies of registers 2 to 34 with one shared value, or
			// with three per-color values for registers 0x0C, 0x11, 0x14, 0x15 and 0x18 to 0x1D.
			// Registers 0 and 1 are not touched. With these defaults ScanType reads 0x3F + 1 = 64,
			// GclkFreqP1 reads 1 and GclkFreqP3 reads 1.
			SetRegDefaultValue(0x2, 0x023F);
			SetRegDefaultValue(0x3, 0x037F);
			SetRegDefaultValue(0x4, 0x0401);
			SetRegDefaultValue(0x5, 0x0563);
			SetRegDefaultValue(0x6, 0x0640);
			SetRegDefaultValue(0x7, 0x0700);
			SetRegDefaultValue(0x8, 0x0820);
			SetRegDefaultValue(0x9, 0x0980);
			SetRegDefaultValue(0xa, 0x0A00);
			SetRegDefaultValue(0xb, 0x0B0C);
			SetRegDefaultValue(0xc, 0x0C41, 0x0C46, 0x0C46);
			SetRegDefaultValue(0xd, 0x0D00);

			SetRegDefaultValue(0xe, 0x0E05);
			SetRegDefaultValue(0xf, 0x0F00);
			SetRegDefaultValue(0x10, 0x1000);
			SetRegDefaultValue(0x11, 0x1104, 0x111E, 0x1150);
			SetRegDefaultValue(0x12, 0x1200);
			SetRegDefaultValue(0x13, 0x1300);

			SetRegDefaultValue(0x14, 0x1414, 0x1412, 0x1422);
			SetRegDefaultValue(0x15, 0x1513, 0x1513, 0x1523);
			SetRegDefaultValue(0x16, 0x1630);
			SetRegDefaultValue(0x17, 0x1700);

			SetRegDefaultValue(0x18, 0x1840, 0x1860, 0x1860);
			SetRegDefaultValue(0x19, 0x190C, 0x190A, 0x190A);

			SetRegDefaultValue(0x1a, 0x1A0F, 0x1A0B, 0x1A0A);
			SetRegDefaultValue(0x1b, 0x1B0A, 0x1B08, 0x1B08);
			SetRegDefaultValue(0x1c, 0x1C09, 0x1C07, 0x1C07);
			SetRegDefaultValue(0x1d, 0x1D99, 0x1D96, 0x1D96);

			SetRegDefaultValue(0x1e, 0x1E04);
			SetRegDefaultValue(0x1f, 0x1F00);
			SetRegDefaultValue(0x20, 0x2008);
			SetRegDefaultValue(0x21, 0x2201);
			SetRegDefaultValue(0x22, 0xF0C0);

			// The only VRed default: bits 1..0 equal 1, so CurrentCheckLevel reads 2, and bit 2 is
			// 0, so CustomCoefficient reads false.
			VRedProperty.RegValue[3] = 0x0301;


			// RemoveBadPoints defaults cover indexes 0 to 5 for red, green and blue only; index 3
			// differs per color.
			SetRemoveBadPointsRegDefaultValue(0x00, 0x00AA);
			SetRemoveBadPointsRegDefaultValue(0x01, 0x01AA);
			SetRemoveBadPointsRegDefaultValue(0x02, 0x1620);
			SetRemoveBadPointsRegDefaultValue(0x03, 0x141C, 0x141A, 0x142A);
			SetRemoveBadPointsRegDefaultValue(0x04, 0x0055);
			SetRemoveBadPointsRegDefaultValue(0x05, 0x0155);

		}

		/// <summary>
		/// Public overload for registers whose value is the same in all three colors; it never
		/// touches VRed.
		/// </summary>
		public void SetRegDefaultValue(int index, ushort val)
		{
			RedProperty.RegValue[index] = val;
			GreenProperty.RegValue[index] = val;
			BlueProperty.RegValue[index] = val;
		}

		private void SetRemoveBadPointsRegDefaultValue(int index, ushort val)
		{
			RedProperty.RemoveBadPointsRegValue[index] = val;
			GreenProperty.RemoveBadPointsRegValue[index] = val;
			BlueProperty.RemoveBadPointsRegValue[index] = val;
		}

		public void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
		{
			RedProperty.RegValue[index] = redRegValue;
			GreenProperty.RegValue[index] = greenRegValue;
			BlueProperty.RegValue[index] = blueRegValue;
		}

		public void SetRemoveBadPointsRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
		{
			RedProperty.RemoveBadPointsRegValue[index] = redRegValue;
			GreenProperty.RemoveBadPointsRegValue[index] = greenRegValue;
			BlueProperty.RemoveBadPointsRegValue[index] = blueRegValue;
		}
		#endregion


		#region 特殊组寄存器数据接口
		/// <summary>
		/// Setters cast to byte, so a gain of 300 is stored as 44; the getters return the channel's
		/// CurrentGain as int.
		/// </summary>
		[XmlIgnore]
		public int RedGain
		{
			get
			{
				return RedProperty.CurrentGain;
			}
			set
			{
				RedProperty.CurrentGain = (byte)value;
			}
		}

		[XmlIgnore]
		public int GreenGain
		{
			get
			{
				return GreenProperty.CurrentGain;
			}
			set
			{
				GreenProperty.CurrentGain = (byte)value;
			}
		}

		[XmlIgnore]
		public int BlueGain
		{
			get
			{
				return BlueProperty.CurrentGain;
			}
			set
			{
				BlueProperty.CurrentGain = (byte)value;
			}
		}

		[XmlIgnore]
		public int VRedGain
		{
			get
			{
				return VRedProperty.CurrentGain;
			}
			set
			{
				VRedProperty.CurrentGain = (byte)value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool IsNeedReadRegistorBeforeSendGain
		{
			get { return true; }
		}

		/// <summary>
		/// 步值到实际电流映射倍数
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public int GainMappingScale
		{
			get { return _gainMappingScale; }
			set { _gainMappingScale = value; }
		}

		[XmlIgnore]
		public CurrentGainStepInfo CurrentGainStepInfo
		{
			// Get returns the table in use. A value passed to set replaces the table that
			// GetDefaultGain, GetStepCurrentGain and GetGainRange read.
			get { return _currentGainStepInfo; }
			set { _currentGainStepInfo = value; }
		}

		CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
		{
			// Four segments of 16 steps start at 0.125, 0.25, 0.5 and 1.0, each rising by a
			// sixteenth of its start per step: step 15 is 0.125 + 15*0.0078125 = 0.2421875, step
			// 48 is 1.0 and step 63 is 1 + 15*0.0625 = 1.9375. The register value equals the step
			// index.
			CurrentGainStepInfo step = new CurrentGainStepInfo();
			step.TotalStep = 64;
			int scale = 1600;
			for (int i = 0; i < step.TotalStep; i++)
			{
				RegistorGainMapping mapping = new RegistorGainMapping();
				mapping.RegistorValue = i;
				if (i <= 15)
				{
					mapping.CurrentGain = 0.125f + i * (12.5f / scale);
				}
				else if (i >= 16 && i <= 31)
				{
					mapping.CurrentGain = 0.25f + (i - 16) * (25f / scale);
				}
				else if (i >= 32 && i <= 47)
				{
					mapping.CurrentGain = 0.5f + (i - 32) * (50f / scale);
				}
				else if (i >= 48 && i <= 63)
				{
					mapping.CurrentGain = 1f + (i - 48) * (100f / scale);
				}
				step.GainStepMapping.Add(i, mapping);
			}
			return step;
		}


		public float GetCurrentFromGain(float resitanceValue, float currentGain)
		{//计算电流值 单位都是 毫安
			// 0.6 * 24 * 1000 = 14400, so current = 14400 * gain / resistance: gain 1.0 at
			// resistance 1000 gives 14.4. A resistance of 0 yields a non-finite float rather than
			// an exception.
			return 0.6f * currentGain * 24 * 1000 / resitanceValue;
		}

		public float GetGainFromCurrent(float resitanceValue, float current)
		{//计算Gain值 单位都是 毫安
			// Inverse of GetCurrentFromGain: 14.4 at resistance 1000 gives back 1.0.
			return current * resitanceValue / (0.6f * 24 * 1000);
		}

		public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
		{
			// Step 48 is the first entry of the top segment, so with the built-in table the
			// default is register 48 and gain 1.0; a replacement table must contain key 48.
			defalutStep = 48;
			RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
			registorValue = mapping.RegistorValue;
			currentGain = mapping.CurrentGain;
		}

		public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
		{
			// Step and register value are the same number here, so the lookup uses the register
			// value as the table key.
			step = registorValue;
			currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
		}

		public void GetGainRange(out float maxGain, out float minGain)
		{
			// Both stay 0 when no table is set; otherwise they come from keys 0 and TotalStep-1,
			// which are 0.125 and 1.9375 with the built-in table.
			maxGain = 0;
			minGain = 0;
			if (_currentGainStepInfo != null)
			{
				int totoalStep = _currentGainStepInfo.TotalStep;
				minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
				maxGain = _currentGainStepInfo.GainStepMapping[totoalStep - 1].CurrentGain;
			}
		}


		public List<RegisterCmdInfo> GetCurrentGainSendCmds()
		{
			return new List<RegisterCmdInfo>()
			{
				new RegisterCmdInfo(){
					// The high and low address halves together match SpecialRegisterAddr
					// 0x1B000000. The payload is packed when this method runs, so it reflects the
					// register values at call time.
					Address = new RegisterAddress(){HightAddress = 0x1b00, LowAddress = 0x0000},
					RegisterData = this.GetSpecialGroupBytes(),//恒流值修改
					RegisterType = RegisterGroupType.SPECIAL_GROUP},
			};
		}
		#endregion  // 特殊组寄存器数据接

		#region ISupportPointDetect 成员

		/// <summary>
		/// 测试动作的参数值
		/// </summary>
		public ChipDataClass.ChipInterface.PointDetectParameter PointDetectParameter { get; set; }

		/// <summary>
		/// 获取测试动作的寄存器操作命令
		/// </summary>
		/// <returns></returns>
		public List<ChipDataClass.ChipCommonData.RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
		{
			// Returns null, not an empty list; the constructor's PointDetectParameter also sets
			// IsNeedConfigRegister to false.
			return null;
		}

		/// <summary>
		/// 获取读取检测结果需要读取的寄存器地址
		/// </summary>
		/// <returns></returns>
		public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
		{
			return null;
		}

		#endregion
	}
}
