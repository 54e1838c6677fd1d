/*
 * Holds one color channel's chip register image as two ushort arrays: a 49-word main register set
 * and a 6-word bad-point register set. Each property exposes one named field packed into those
 * words. Getters read through UShortOperation.GetBitsValue, and setters write through
 * SetBitsValue, passing the current word back in so the other bits of that word can be kept.
 * CopyTo first grows this object's own arrays to full length when they are short, then copies them
 * into fresh arrays on the destination. Clone builds a new instance and takes all of its contents
 * from CopyTo.
 */
using System;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
	[Serializable]
	public class ChipTBS2218ExtendProperty : ChipBaseExtendPropey
	{
		/// <summary>
		/// These are the target lengths that CopyTo pads both arrays to. Every register index used
		/// by the properties below must stay under REGLENTH.
		/// </summary>
		public const int REGLENTH = 49;
		public const int REMOVEBADPOINTSREGLENGTH = 6;

		/// <summary>
		/// This is a public, replaceable field, so a shorter array can be assigned to it. CopyTo
		/// restores the full length before copying.
		/// </summary>
		public ushort[] RegValue = new ushort[REGLENTH];
		public ushort[] RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];

		#region IChipProperty 成员

		public ChipTBS2218ExtendProperty()
		{
			// Tags the instance with chip type 304, the same value used by the RGBV wrapper and
			// the auto-set control.
			ChipType = new Common.ChipType(304);
		}

		/// <summary>
		/// ALWAYS TRUE
		/// </summary>
		public override bool IsUseNewModule
		{
			get { return true; }
		}

		/// <summary>
		/// ALWAYS 0
		/// </summary>
		public override byte ChipLibVersion
		{
			get { return 0; }
		}

		/// <summary>
		/// Returns false without touching either object when obj is not this type. Otherwise it
		/// returns true once both arrays have been copied.
		/// </summary>
		public override bool CopyTo(object obj)
		{
			if (!(obj is ChipTBS2218ExtendProperty))
				return false;
			ChipTBS2218ExtendProperty dest = (ChipTBS2218ExtendProperty)obj;
			//RegValue
			if (RegValue.Length < REGLENTH)	//数组不够大时，内部保存的参数和文件保存的参数会不一致
			{
				// Pads this object's own array, so the source itself changes during a copy.
				// Existing values keep their indices and the tail is zero: a 40-word array becomes
				// 49 words, with indices 40 to 48 set to 0.
				ushort[] v = RegValue;
				RegValue = new ushort[REGLENTH];
				Array.Copy(v, RegValue, v.Length);
			}
			// dest gets a fresh array unless it is this object, so after the copy the two
			// objects never share storage through this path.
			if (dest != this)
				dest.RegValue = new ushort[REGLENTH];
			// After the padding step, the whole source array is copied. When dest is this object,
			// the copy lands on itself.
			if (RegValue != null)
				Array.Copy(RegValue, dest.RegValue, RegValue.Length);
			//RemoveBadPointsRegValue
			if (RemoveBadPointsRegValue.Length < REMOVEBADPOINTSREGLENGTH)	//数组不够大时，内部保存的参数和文件保存的参数会不一致
			{
				// Same padding as for RegValue: a 4-word array becomes 6 words, with indices 4 and
				// 5 set to 0.
				ushort[] v = RemoveBadPointsRegValue;
				RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
				Array.Copy(v, RemoveBadPointsRegValue, v.Length);
			}
			// Gives dest a new array unless it already holds this very array. A copy into another
			// object therefore never shares storage, while a copy onto itself keeps its data.
			if (dest.RemoveBadPointsRegValue == null || dest.RemoveBadPointsRegValue != RemoveBadPointsRegValue)
				dest.RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
			if (RemoveBadPointsRegValue != null)
				Array.Copy(RemoveBadPointsRegValue, dest.RemoveBadPointsRegValue, RemoveBadPointsRegValue.Length);
			return true;
		}

		/// <summary>
		/// Returns null only if CopyTo refuses, which cannot happen here because newProperty is
		/// always of this type.
		/// </summary>
		public override object Clone()
		{
			ChipTBS2218ExtendProperty newProperty = new ChipTBS2218ExtendProperty();
			if (!CopyTo(newProperty))
				return null;
			return newProperty;
		}

		#endregion

		#region 暗点补偿
		/// <summary>
		/// 暗点补偿1级灰度
		/// </summary>
		public byte BlankingOneLevel
		{
			// Like every property below, this indexes RegValue directly. RegValue must hold at
			// least 31 words, since the highest index used is 30, or the access throws
			// IndexOutOfRangeException.
			get { return (byte)UShortOperation.GetBitsValue(RegValue[25], 4, 0); }
			set { RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 4, 0, value); }
		}

		/// <summary>
		/// 暗点补偿2级打开
		/// </summary>
		public bool BlankingTwoLevelEnable
		{
			// Bit 7 of register 27 shares its word with BlankingTwoLevel in bits 4..0. The setter
			// stores 1 for true and 0 for false.
			get { return UShortOperation.GetBitsValue(RegValue[27], 7, 7) == 1; }
			set { RegValue[27] = UShortOperation.SetBitsValue(RegValue[27], 7, 7, (ushort)(value ? 1 : 0)); }
		}

		/// <summary>
		/// 暗点补偿2级灰度
		/// </summary>
		public byte BlankingTwoLevel
		{
			get { return (byte)UShortOperation.GetBitsValue(RegValue[27], 4, 0); }
			set { RegValue[27] = UShortOperation.SetBitsValue(RegValue[27], 4, 0, value); }
		}

		/// <summary>
		/// 暗点补偿2级时长
		/// </summary>
		public byte BlankingTwoTime
		{
			get { return (byte)UShortOperation.GetBitsValue(RegValue[30], 4, 0); }
			set { RegValue[30] = UShortOperation.SetBitsValue(RegValue[30], 4, 0, value); }
		}



		/// <summary>
		/// 暗点补偿3级打开
		/// </summary>
		public bool BlankingThreeLevelEnable
		{
			// Register 28 is split the same way as register 27: this enable bit is bit 7 and
			// BlankingThreeLevel is bits 4..0.
			get { return UShortOperation.GetBitsValue(RegValue[28], 7, 7) == 1; }
			set { RegValue[28] = UShortOperation.SetBitsValue(RegValue[28], 7, 7, (ushort)(value ? 1 : 0)); }
		}

		/// <summary>
		/// 暗点补偿3级灰度 
		/// </summary>
		public byte BlankingThreeLevel
		{
			get { return (byte)UShortOperation.GetBitsValue(RegValue[28], 4, 0); }
			set { RegValue[28] = UShortOperation.SetBitsValue(RegValue[28], 4, 0, value); }
		}

		/// <summary>
		/// 第一帧暗场补偿
		/// </summary>
		public byte TheFistScanDarkCompensationLevel
		{
			get { return (byte)UShortOperation.GetBitsValue(RegValue[26], 4, 0); }
			set { RegValue[26] = UShortOperation.SetBitsValue(RegValue[26], 4, 0, value); }
		}

		/// <summary>
		/// 第一帧暗场补偿时间
		/// </summary>
		public byte TheFistScanDarkCompensationTime
		{
			get { return (byte)UShortOperation.GetBitsValue(RegValue[14], 4, 0); }
			set { RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 4, 0, value); }
		}
		#endregion

		#region 低灰补偿

		/// <summary>
		/// 低灰补偿1
		/// 配置该寄存器，需要使能0R7[7]（0常规、1增强）
		/// </summary>
		public byte LowGrayCompensationOne
		{
			// Register 21 packs four fields: CouplingEnhanceMode in bit 7, this one in bits 6..4,
			// LowGrayTransverseStriationImprove in 3..2 and CouplingLevel in 1..0. Each setter
			// rewrites only its own range.
			get { return (byte)UShortOperation.GetBitsValue(RegValue[21], 6, 4); }
			set { RegValue[21] = UShortOperation.SetBitsValue(RegValue[21], 6, 4, value); }
		}

		/// <summary>
		/// 低灰补偿2
		/// </summary>
		public byte LowGrayCompensationTwo
		{
			// Register 20 also carries EliminateOpenCircuitCrossLevel in bits 2..0, below this
			// field's bits 6..4.
			get { return (byte)UShortOperation.GetBitsValue(RegValue[20], 6, 4); }
			set { RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 6, 4, value); }
		}

		/// <summary>
		/// 低灰横纹改善
		/// </summary>
		public byte LowGrayTransverseStriationImprove
		{
			get { return (byte)UShortOperation.GetBitsValue(RegValue[21], 3, 2); }
			set { RegValue[21] = UShortOperation.SetBitsValue(RegValue[21], 3, 2, value); }
		}

		/// <summary>
		/// 耦合增强模式
		/// </summary>
		public bool CouplingEnhanceMode
		{
			get { return UShortOperation.GetBitsValue(RegValue[21], 7, 7) == 1; }
			set { RegValue[21] = UShortOperation.SetBitsValue(RegValue[21], 7, 7, (ushort)(value ? 1 : 0)); }
		}

		/// <summary>
		/// 耦合强度
		/// </summary>
		public byte CouplingLevel
		{
			get { return (byte)UShortOperation.GetBitsValue(RegValue[21], 1, 0); }
			set { RegValue[21] = UShortOperation.SetBitsValue(RegValue[21], 1, 0, value); }
		}

		/// <summary>
		/// 耦合强度优化1
		/// </summary>
		public byte CouplingOptimizationOne
		{
			get { return (byte)UShortOperation.GetBitsValue(RegValue[29], 4, 0); }
			set { RegValue[29] = UShortOperation.SetBitsValue(RegValue[29], 4, 0, value); }
		}

		/// <summary>
		/// 耦合强度优化2
		/// </summary>
		public ushort CouplingOptimizationTwo
		{
			get
			{
				// This is a 10-bit value split across two words: bits 1..0 of register 11 give the
				// high part and bits 7..0 of register 12 the low byte. For example, a field value
				// of 2 in register 11 and 0xA5 in register 12 read as 2*256 + 165 = 677.
				return (ushort)(UShortOperation.GetBitsValue(RegValue[11], 1, 0)*256 + UShortOperation.GetBitsValue(RegValue[12], 7,0));
			}
			set
			{
				// The inverse of the getter: for 677, 677 >> 8 = 2 goes to register 11 and 677 &
				// 0xFF = 0xA5 goes to register 12.
				RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 1, 0, (ushort)(value >> 8));
				RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 7, 0, (ushort)(value & 0xFF));
			}
		}

		/// <summary>
		/// 耦合强度优化3使能
		/// </summary>
		public bool CouplingOptimizationThreeEnable
		{
			// Register 10 holds this enable in bit 2 and CouplingOptimizationThree in bits 1..0.
			get { return UShortOperation.GetBitsValue(RegValue[10], 2, 2) == 1; }
			set { RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 2, 2, (ushort)(value ? 1 : 0)); }
		}

		/// <summary>
		/// 耦合强度优化3
		/// 配置该寄存器，需要使能0R7[7]（0常规、1增强）
		/// </summary>
		public byte CouplingOptimizationThree
		{
			get { return (byte)UShortOperation.GetBitsValue(RegValue[10], 1, 0); }
			set { RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 1, 0, (ushort)value); }
		}

		/// <summary>
		/// 耦合强度优化4
		/// </summary>
		public bool CouplingOptimizationFour
		{
			// Bit 7 of register 11 sits in the same word as the high bits 1..0 of
			// CouplingOptimizationTwo.
			get { return UShortOperation.GetBitsValue(RegValue[11], 7, 7) == 1; }
			set { RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 7, 7, (ushort)(value ? 1 : 0)); }
		}

		/// <summary>
		/// 消开路交线级数
		/// </summary>
		public byte EliminateOpenCircuitCrossLevel
		{
			get { return (byte)UShortOperation.GetBitsValue(RegValue[20], 2, 0); }
			set { RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 2, 0, value); }
		}

		/// <summary>
		/// 电流增益
		/// </summary>
		public byte CurrentGain
		{
			// Takes the whole low byte, bits 7..0 of register 22, so any byte value from 0 to 255
			// fits the field.
			get { return (byte)UShortOperation.GetBitsValue(RegValue[22], 7, 0); }
			set { RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 7, 0, value); }
		}
		#endregion

	}
}
