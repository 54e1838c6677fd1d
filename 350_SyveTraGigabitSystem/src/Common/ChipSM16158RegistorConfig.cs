/*
 * Converts an LED driver setting between object fields and two register frames, each holding four
 * little-endian 16-bit colour words (red, green, blue, VRed) in bytes 3 to 10. In normal mode, the
 * first-register words come from scan type, multi-rate and per-colour low-ash values, built by
 * GetDataFromExtend. The second-register words come from ghost clear, open detection, low-ash-pit
 * and dimming values, built by GetSecondDataFormExtend. In advanced mode, both registers are sent
 * as the raw words stored in ExtendProperty. FromBytes and FromBytesSecondReg store those raw
 * words, decode the fields, and each sets IsAdvancedMode. Whichever of the two runs last decides
 * the mode. PartNumPerRef and MutiRate recompute each other.
 */
using System;
namespace SyveTra.GigabitSystem.Common
{
	public class ChipSM16158RegistorConfig : ChipRegistorConfigBase
	{
		/// <summary>
		/// Selects which per-colour extend fields the word builders read. VRed has no fields of its
		/// own and uses red's.
		/// </summary>
		protected enum ColorType
		{
			Red,
			Green,
			Blue,
			VRed
		}
		private ChipSM16158ExtendProperty _extendProperty = new ChipSM16158ExtendProperty();
		private int _partNumPerRef;
		protected ScanType _scanType = ScanType.Unknow;
		protected byte _mutiRate;
		private int _refNumPerVs;
		public ChipSM16158ExtendProperty ExtendProperty
		{
			get
			{
				return this._extendProperty;
			}
			// The field keeps pointing at the same instance; incoming values are passed in through
			// CopyTo instead of replacing the reference.
			set
			{
				value.CopyTo(this._extendProperty);
			}
		}
		public ScanType ScanType
		{
			get
			{
				return this._scanType;
			}
			set
			{
				this._scanType = value;
			}
		}
		public int PartNumPerRef
		{
			get
			{
				return this._partNumPerRef;
			}
			set
			{
				this._partNumPerRef = value;
				this._mutiRate = this.PartNumToMutiRate(this._partNumPerRef);
			}
		}
		protected byte MutiRate
		{
			get
			{
				return this._mutiRate;
			}
			set
			{
				this._mutiRate = value;
				this._partNumPerRef = this.MutiRateToPartNum(this._mutiRate);
			}
		}
		public int RefNumPerVs
		{
			get
			{
				return this._refNumPerVs;
			}
			set
			{
				this._refNumPerVs = value;
			}
		}
		/// <summary>
		/// Flags the second register and multi-part parsing. PartNumPerRef is set through the
		/// property so that _mutiRate is derived too.
		/// </summary>
		public ChipSM16158RegistorConfig(ScanType scanType, int partNumPerRef, int refNumPerVs, bool isClearGhost, ChipSM16158ExtendProperty extend)
		{
			this._isUseSecondRegistor = true;
			this._isMultiParseData = true;
			this._scanType = scanType;
			this.PartNumPerRef = partNumPerRef;
			this._isClearGhost = isClearGhost;
			this._refNumPerVs = refNumPerVs;
			this._isSupportGhostClear = true;
			extend.CopyTo(this._extendProperty);
		}
		/// <summary>
		/// Only ghost-clear support is set here; the second-register and multi-parse flags are not
		/// touched.
		/// </summary>
		public ChipSM16158RegistorConfig()
		{
			this._isSupportGhostClear = true;
		}
		/// <summary>
		/// Maps 1 or less to 0, 2 to 1, 3 and 4 to 2, and above 4 to 3. For example, 3 becomes code
		/// 2, which reads back as 4.
		/// </summary>
		private byte PartNumToMutiRate(int partNumPerRef)
		{
			byte result;
			if (partNumPerRef <= 1)
			{
				result = 0;
			}
			else
			{
				if (partNumPerRef <= 2)
				{
					result = 1;
				}
				else
				{
					if (partNumPerRef <= 4)
					{
						result = 2;
					}
					else
					{
						result = 3;
					}
				}
			}
			return result;
		}
		private int MutiRateToPartNum(byte mutiRate)
		{
			// Codes 0 to 2 give 1, 2 and 4. Code 3 and anything higher give 8.
			int result = 1;
			switch (mutiRate)
			{
			case 0:
				result = 1;
				break;
			case 1:
				result = 2;
				break;
			case 2:
				result = 4;
				break;
			default:
				result = 8;
				break;
			}
			return result;
		}
		public override byte[] ToBytes()
		{
			byte[] result = new byte[RegistorConfigBase.DATA_LEN];
			result[0] = (byte)this._configChipType;
			// Normal-mode words carry only the 6-bit gains. regValue starts from the red gain
			// alone, so the bits kept by 65472 are zero in all four words.
			if (!this._extendProperty.IsAdvancedMode)
			{
				result[1] = 63;
				result[2] = 0;
				ushort regValue = 0;
				byte redValue = (byte)(this.RedGain >> 2);
				byte greenValue = (byte)(this.GreenGain >> 2);
				byte blueValue = (byte)(this.BlueGain >> 2);
				byte vRedValue = (byte)(this.VRedGain >> 2);
				regValue = (ushort)(redValue & 63);
				result[3] = (byte)regValue;
				result[4] = (byte)(regValue >> 8);
				regValue = (ushort)(greenValue & 63 | (regValue & 65472));
				result[5] = (byte)regValue;
				result[6] = (byte)(regValue >> 8);
				regValue = (ushort)(blueValue & 63 | (regValue & 65472));
				result[7] = (byte)regValue;
				result[8] = (byte)(regValue >> 8);
				regValue = (ushort)(vRedValue & 63 | (regValue & 65472));
				result[9] = (byte)regValue;
				result[10] = (byte)(regValue >> 8);
			}
			else
			{
				// Advanced mode sends the stored first-register words unchanged, with 255 in bytes
				// 1 and 2.
				result[1] = byte.MaxValue;
				result[2] = byte.MaxValue;
				result[3] = (byte)this.ExtendProperty.RedRegValueConfigFirst;
				result[4] = (byte)(this.ExtendProperty.RedRegValueConfigFirst >> 8);
				result[5] = (byte)this.ExtendProperty.GreenRegValueConfigFirst;
				result[6] = (byte)(this.ExtendProperty.GreenRegValueConfigFirst >> 8);
				result[7] = (byte)this.ExtendProperty.BlueRegValueConfigFirst;
				result[8] = (byte)(this.ExtendProperty.BlueRegValueConfigFirst >> 8);
				result[9] = (byte)this.ExtendProperty.VRedRegValueConfigFirst;
				result[10] = (byte)(this.ExtendProperty.VRedRegValueConfigFirst >> 8);
			}
			return result;
		}
		public override bool FromBytes(byte[] data)
		{
			bool result;
			// Rejected frames return false before ExtendProperty or any field changes.
			if (data == null || data.Length != RegistorConfigBase.DATA_LEN)
			{
				result = false;
			}
			else
			{
				int chipTypeValue = (int)data[0];
				if (!ChipTypeHelper.IsDefined(chipTypeValue))
				{
					result = false;
				}
				else
				{
					if (ChipTypeHelper.Parse(chipTypeValue.ToString()) != this._configChipType)
					{
						result = false;
					}
					else
					{
						ushort redReg = 0;
						ushort greenReg = 0;
						ushort blueReg = 0;
						ushort vRedReg = 0;
						redReg = (ushort)(((int)data[4] << 8) + (int)data[3]);
						greenReg = (ushort)(((int)data[6] << 8) + (int)data[5]);
						blueReg = (ushort)(((int)data[8] << 8) + (int)data[7]);
						vRedReg = (ushort)(((int)data[10] << 8) + (int)data[9]);
						// The raw words and the mode are stored before the scan check below. So
						// even if that check returns false, ExtendProperty already holds the new
						// words.
						this.ExtendProperty.RedRegValueConfigFirst = redReg;
						this.ExtendProperty.GreenRegValueConfigFirst = greenReg;
						this.ExtendProperty.BlueRegValueConfigFirst = blueReg;
						this.ExtendProperty.VRedRegValueConfigFirst = vRedReg;
						// 36864 covers bits 15 and 12. If any word has either bit set, the frame
						// is treated as advanced.
						if ((redReg & 36864) != 0 || (greenReg & 36864) != 0 || (blueReg & 36864) != 0 || (vRedReg & 36864) != 0)
						{
							this.ExtendProperty.IsAdvancedMode = true;
						}
						else
						{
							this.ExtendProperty.IsAdvancedMode = false;
						}
						int scanIndex = 0;
						// Scan type minus one comes from bits 8-11 of the red word.
						scanIndex = ((int)redReg >> 8 & 15);
						if (!Enum.IsDefined(typeof(ScanType), scanIndex + 1))
						{
							result = false;
							return result;
						}
						this._scanType = (ScanType)Enum.Parse(typeof(ScanType), (scanIndex + 1).ToString());
						// The rate code comes from bits 13-14. Assigning through the property
						// refreshes PartNumPerRef.
						this.MutiRate = (byte)((int)redReg >> 13 & 3);
						// Low-ash values come from bits 6-7 of the red, green and blue words. The
						// same bits of the VRed word are not decoded.
						this.ExtendProperty.RLowAshImprovement = (byte)((int)redReg >> 6 & 3);
						this.ExtendProperty.GLowAshImprovement = (byte)((int)greenReg >> 6 & 3);
						this.ExtendProperty.BLowAshImprovement = (byte)((int)blueReg >> 6 & 3);
						byte redValue = (byte)(redReg & 63);
						byte greenValue = (byte)(greenReg & 63);
						byte blueValue = (byte)(blueReg & 63);
						byte vRedValue = (byte)(vRedReg & 63);
						// Gains come from bits 0-5 and are shifted back up, losing the two low
						// bits.
						this.RedGain = (byte)(redValue << 2);
						this.GreenGain = (byte)(greenValue << 2);
						this.BlueGain = (byte)(blueValue << 2);
						this.VRedGain = (byte)(vRedValue << 2);
						result = true;
					}
				}
			}
			return result;
		}
		public override bool GetMask(out byte[] data)
		{
			data = null;
			bool result;
			if (this._scanType == ScanType.Unknow)
			{
				result = false;
			}
			else
			{
				// Scan type minus one must fit the 4-bit field that FromBytes reads, so values
				// above 16 fail.
				if ((int)this._scanType > 16)
				{
					result = false;
				}
				else
				{
					ushort regValue = 0;
					data = new byte[RegistorConfigBase.DATA_LEN];
					data[0] = (byte)this._configChipType;
					// Each word holds scan, rate and low-ash bits, with the gain bits left zero.
					if (!this.ExtendProperty.IsAdvancedMode)
					{
						data[1] = 192;
						data[2] = byte.MaxValue;
						regValue = this.GetDataFromExtend(this.ExtendProperty, ChipSM16158RegistorConfig.ColorType.Red);
						data[3] = (byte)(regValue & 255);
						data[4] = (byte)(regValue >> 8 & 255);
						regValue = this.GetDataFromExtend(this.ExtendProperty, ChipSM16158RegistorConfig.ColorType.Green);
						data[5] = (byte)(regValue & 255);
						data[6] = (byte)(regValue >> 8 & 255);
						regValue = this.GetDataFromExtend(this.ExtendProperty, ChipSM16158RegistorConfig.ColorType.Blue);
						data[7] = (byte)(regValue & 255);
						data[8] = (byte)(regValue >> 8 & 255);
						regValue = this.GetDataFromExtend(this.ExtendProperty, ChipSM16158RegistorConfig.ColorType.VRed);
						data[9] = (byte)(regValue & 255);
						data[10] = (byte)(regValue >> 8 & 255);
					}
					else
					{
						// Advanced mode uses the stored first-register words as they are.
						data[1] = byte.MaxValue;
						data[2] = byte.MaxValue;
						data[3] = (byte)this.ExtendProperty.RedRegValueConfigFirst;
						data[4] = (byte)(this.ExtendProperty.RedRegValueConfigFirst >> 8);
						data[5] = (byte)this.ExtendProperty.GreenRegValueConfigFirst;
						data[6] = (byte)(this.ExtendProperty.GreenRegValueConfigFirst >> 8);
						data[7] = (byte)this.ExtendProperty.BlueRegValueConfigFirst;
						data[8] = (byte)(this.ExtendProperty.BlueRegValueConfigFirst >> 8);
						data[9] = (byte)this.ExtendProperty.VRedRegValueConfigFirst;
						data[10] = (byte)(this.ExtendProperty.VRedRegValueConfigFirst >> 8);
					}
					result = true;
				}
			}
			return result;
		}
		public override byte[] ToBytesSecondReg()
		{
			// Only the chip type byte is filled in; the rest of the frame stays zero.
			byte[] array = new byte[RegistorConfigBase.DATA_LEN_SECOND_REG];
			array[0] = (byte)this._configChipType;
			return array;
		}
		public override bool GetMaskSecondReg(out byte[] data)
		{
			data = null;
			// Unlike GetMask, no scan type check is made here, and every path returns true.
			data = new byte[RegistorConfigBase.DATA_LEN];
			data[0] = (byte)this._configChipType;
			// Normal-mode words are built from the extend fields, with VRed taking red's values.
			if (!this.ExtendProperty.IsAdvancedMode)
			{
				data[1] = byte.MaxValue;
				data[2] = byte.MaxValue;
				ushort regValue = 0;
				regValue = this.GetSecondDataFormExtend(this._extendProperty, ChipSM16158RegistorConfig.ColorType.Red);
				data[3] = (byte)regValue;
				data[4] = (byte)(regValue >> 8);
				regValue = this.GetSecondDataFormExtend(this._extendProperty, ChipSM16158RegistorConfig.ColorType.Green);
				data[5] = (byte)regValue;
				data[6] = (byte)(regValue >> 8);
				regValue = this.GetSecondDataFormExtend(this._extendProperty, ChipSM16158RegistorConfig.ColorType.Blue);
				data[7] = (byte)regValue;
				data[8] = (byte)(regValue >> 8);
				regValue = this.GetSecondDataFormExtend(this._extendProperty, ChipSM16158RegistorConfig.ColorType.VRed);
				data[9] = (byte)regValue;
				data[10] = (byte)(regValue >> 8);
			}
			else
			{
				// Advanced mode uses the stored second-register words as they are.
				data[1] = byte.MaxValue;
				data[2] = byte.MaxValue;
				data[3] = (byte)this.ExtendProperty.RedRegValueConfigSecond;
				data[4] = (byte)(this.ExtendProperty.RedRegValueConfigSecond >> 8);
				data[5] = (byte)this.ExtendProperty.GreenRegValueConfigSecond;
				data[6] = (byte)(this.ExtendProperty.GreenRegValueConfigSecond >> 8);
				data[7] = (byte)this.ExtendProperty.BlueRegValueConfigSecond;
				data[8] = (byte)(this.ExtendProperty.BlueRegValueConfigSecond >> 8);
				data[9] = (byte)this.ExtendProperty.VRedRegValueConfigSecond;
				data[10] = (byte)(this.ExtendProperty.VRedRegValueConfigSecond >> 8);
			}
			return true;
		}
		public override bool FromBytesSecondReg(byte[] data)
		{
			bool result;
			if (data == null || data.Length != RegistorConfigBase.DATA_LEN_SECOND_REG)
			{
				result = false;
			}
			else
			{
				int chipTypeValue = (int)data[0];
				if (!ChipTypeHelper.IsDefined(chipTypeValue))
				{
					result = false;
				}
				else
				{
					if (ChipTypeHelper.Parse(chipTypeValue.ToString()) != this._configChipType)
					{
						result = false;
					}
					else
					{
						ushort redReg = 0;
						ushort greenReg = 0;
						ushort blueReg = 0;
						ushort vRedReg = 0;
						redReg = (ushort)(((int)data[4] << 8) + (int)data[3]);
						greenReg = (ushort)(((int)data[6] << 8) + (int)data[5]);
						blueReg = (ushort)(((int)data[8] << 8) + (int)data[7]);
						vRedReg = (ushort)(((int)data[10] << 8) + (int)data[9]);
						this.ExtendProperty.RedRegValueConfigSecond = redReg;
						this.ExtendProperty.GreenRegValueConfigSecond = greenReg;
						this.ExtendProperty.BlueRegValueConfigSecond = blueReg;
						this.ExtendProperty.VRedRegValueConfigSecond = vRedReg;
						// A word lacking bit 15 marks the frame as advanced.
						// GetSecondDataFormExtend sets bit 15 in every word it builds, so its own
						// output reads back as normal mode. This assignment overrides the one made
						// by FromBytes.
						if ((redReg & 32768) != 32768 || (greenReg & 32768) != 32768 || (blueReg & 32768) != 32768 || (vRedReg & 32768) != 32768)
						{
							this.ExtendProperty.IsAdvancedMode = true;
						}
						else
						{
							this.ExtendProperty.IsAdvancedMode = false;
						}
						// Ghost clear is read from bit 14 of the red word only.
						if ((redReg & 16384) != 0)
						{
							this._isClearGhost = true;
						}
						else
						{
							this._isClearGhost = false;
						}
						// Bit 5 of the red word feeds both OpenDetection and
						// REnableOpenInspection. When building, either flag sets that bit, so
						// after a round trip both come back true if either one was.
						if ((redReg & 32) != 0)
						{
							this.ExtendProperty.OpenDetection = true;
						}
						else
						{
							this.ExtendProperty.OpenDetection = false;
						}
						// Low-ash-pit values come from bits 12-13, dimming compensation from bits
						// 0-2 and dimming interval from bits 3-4. The VRed word is only kept raw.
						this.ExtendProperty.RLowAshPitsImprove = (byte)((int)redReg >> 12 & 3);
						this.ExtendProperty.GLowAshPitsImprove = (byte)((int)greenReg >> 12 & 3);
						this.ExtendProperty.BLowAshPitsImprove = (byte)((int)blueReg >> 12 & 3);
						this.ExtendProperty.RDimCompensation = (byte)(redReg & 7);
						this.ExtendProperty.GDimCompensation = (byte)(greenReg & 7);
						this.ExtendProperty.BDimCompensation = (byte)(blueReg & 7);
						this.ExtendProperty.RDimInterval = (byte)((int)redReg >> 3 & 3);
						this.ExtendProperty.GDimInterval = (byte)((int)greenReg >> 3 & 3);
						this.ExtendProperty.BDimInterval = (byte)((int)blueReg >> 3 & 3);
						this.ExtendProperty.REnableOpenInspection = this.GetEnableOpenInspection(redReg);
						this.ExtendProperty.GEnableOpenInspection = this.GetEnableOpenInspection(greenReg);
						this.ExtendProperty.BEnableOpenInspection = this.GetEnableOpenInspection(blueReg);
						result = true;
					}
				}
			}
			return result;
		}
		private bool GetEnableOpenInspection(ushort data)
		{
			// Tests bit 5, the same bit that open detection uses.
			return (data & 32) == 32;
		}
		private bool GetLowAshBrightnessImprovement(ushort data)
		{
			// True only when bits 9 and 10 are both clear.
			return (data & 1536) == 0;
		}
		public override bool GetThresholdByte(out byte[] data)
		{
			// No threshold data is produced for this chip.
			data = null;
			return false;
		}
		public override void SetConfigChipType()
		{
			// Byte 0 of every frame comes from this value, and both parse methods reject frames
			// that do not match it.
			this._configChipType = ChipType.Chip_SM16158;
		}
		private ushort GetDataFromExtend(ChipSM16158ExtendProperty extend, ChipSM16158RegistorConfig.ColorType colorType)
		{
			ushort regValue = 0;
			// Layout: scan type minus one in bits 8-11, low-ash in bits 6-7, rate in bits 13-14.
			// Example: scan type 16, green low-ash 2, rate 3 gives 0x0F00, then 0x0F80, then
			// 0x6F80.
			regValue = (ushort)((int)((int)this._scanType - 1) << 8);
			if (colorType == ChipSM16158RegistorConfig.ColorType.Green)
			{
				// The low-ash value is not masked. It must stay within 0-3 or it overlaps the scan
				// bits; FromBytes only ever yields 0-3.
				regValue = (ushort)((int)regValue | extend.GLowAshImprovement << 6);
			}
			else
			{
				if (colorType == ChipSM16158RegistorConfig.ColorType.Blue)
				{
					regValue = (ushort)((int)regValue | extend.BLowAshImprovement << 6);
				}
				else
				{
					// Red and VRed both reach this branch and use the red low-ash value.
					regValue = (ushort)((int)regValue | extend.RLowAshImprovement << 6);
				}
			}
			regValue = (ushort)((int)regValue | (int)this.MutiRate << 13);
			return regValue;
		}
		private ushort GetSecondDataFormExtend(ChipSM16158ExtendProperty extend, ChipSM16158RegistorConfig.ColorType colorType)
		{
			// Bit 15 is set in every word built here, which FromBytesSecondReg takes to mean
			// normal mode.
			ushort regValue = 32768;
			if (this._isClearGhost)
			{
				regValue |= 16384;
			}
			// Open detection sets bit 5 in all four colour words.
			if (extend.OpenDetection)
			{
				regValue |= 32;
			}
			if (colorType == ChipSM16158RegistorConfig.ColorType.Red || colorType == ChipSM16158RegistorConfig.ColorType.VRed)
			{
				// Example: ghost on, pits 1, interval 2, compensation 5 gives 0x8000, then 0xC000,
				// 0xD000, 0xD010 and 0xD015. FromBytesSecondReg decodes the same values back from
				// this word.
				regValue = (ushort)((int)regValue | extend.RLowAshPitsImprove << 12);
				if (extend.REnableOpenInspection)
				{
					regValue |= 32;
				}
				regValue = (ushort)((int)regValue | extend.RDimInterval << 3);
				// The compensation is not masked. Values above 7 would overlap the interval bits;
				// FromBytesSecondReg only yields 0-7.
				regValue |= (ushort)extend.RDimCompensation;
			}
			else
			{
				if (colorType == ChipSM16158RegistorConfig.ColorType.Green)
				{
					regValue = (ushort)((int)regValue | extend.GLowAshPitsImprove << 12);
					if (extend.GEnableOpenInspection)
					{
						regValue |= 32;
					}
					regValue = (ushort)((int)regValue | extend.GDimInterval << 3);
					regValue |= (ushort)extend.GDimCompensation;
				}
				else
				{
					if (colorType == ChipSM16158RegistorConfig.ColorType.Blue)
					{
						regValue = (ushort)((int)regValue | extend.BLowAshPitsImprove << 12);
						if (extend.BEnableOpenInspection)
						{
							regValue |= 32;
						}
						regValue = (ushort)((int)regValue | extend.BDimInterval << 3);
						regValue |= (ushort)extend.BDimCompensation;
					}
				}
			}
			return regValue;
		}
	}
}
