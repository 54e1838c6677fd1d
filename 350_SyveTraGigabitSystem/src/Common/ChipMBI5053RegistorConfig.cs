/*
 * Converts an LED driver register setting between object fields and a DATA_LEN byte frame in which
 * bytes 3 to 10 hold four little-endian 16-bit words, one each for red, green, blue and VRed.
 * ToBytes puts scan type, multi-rate and ghost-clear bits into the upper bits of every word and a
 * 6-bit gain into the low bits. FromBytes reverses this, reading the shared fields from the red
 * word only. GetMask builds the same upper bits with the gain bits left at zero. PartNumPerRef and
 * the private MutiRate each recompute the other's field, so the two stay paired whichever one is
 * set.
 */
using System;
namespace SyveTra.GigabitSystem.Common
{
	public class ChipMBI5053RegistorConfig : ChipRegistorConfigBase
	{
		private int _partNumPerRef;
		private byte _mutiRate;
		private ScanType _scanType = ScanType.Unknow;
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
		/// <summary>
		/// The setter also derives _mutiRate, so ToBytes and GetMask encode the matching rate code.
		/// </summary>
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
		/// <summary>
		/// FromBytes assigns through this setter so that a decoded rate code also refreshes
		/// _partNumPerRef.
		/// </summary>
		private byte MutiRate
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
		public ChipMBI5053RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost)
		{
			this._isUseThreshold = false;
			// Goes through the property rather than the field so that _mutiRate is derived as
			// well.
			this.PartNumPerRef = partNumPerRef;
			this._isClearGhost = isClearGhost;
			this._scanType = scanType;
			this._isSupportGhostClear = true;
		}
		public ChipMBI5053RegistorConfig()
		{
			this._isUseThreshold = false;
			this._isSupportGhostClear = true;
		}
		/// <summary>
		/// Maps 1 or less to 0, 2 to 2, and anything above 2 to 3; no input gives 1. For example, 3
		/// becomes code 3, which MutiRateToPartNum turns back into 4.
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
					result = 2;
				}
				else
				{
					result = 3;
				}
			}
			return result;
		}
		/// <summary>
		/// Codes 1 and any other unlisted value fall to the default and give 4.
		/// </summary>
		private int MutiRateToPartNum(byte mutiRate)
		{
			int result = 1;
			switch (mutiRate)
			{
			case 0:
				result = 1;
				break;
			case 2:
				result = 2;
				break;
			case 3:
				result = 4;
				break;
			default:
				result = 4;
				break;
			}
			return result;
		}
		public override byte[] ToBytes()
		{
			byte[] array = new byte[RegistorConfigBase.DATA_LEN];
			array[0] = (byte)this._configChipType;
			array[1] = 63;
			array[2] = 0;
			ushort regValue = 0;
			// Word layout: scan type minus one in bits 8-12, rate in bits 6-7, ghost clear in bit
			// 15, gain in bits 0-5. Example: scan type 8, rate 2, ghost on, RedGain 200 gives
			// 0x0700, then 0x0780, then 0x8780, then 0x87B2, stored as 0xB2, 0x87.
			regValue = (ushort)(((int)this._scanType - 1 & 31) << 8);
			regValue = (ushort)((int)regValue | (int)this._mutiRate << 6);
			if (this._isClearGhost)
			{
				regValue |= 32768;
			}
			else
			{
				regValue &= 32767;
			}
			// The right shift by two reduces each gain to the 6-bit field.
			byte redValue = (byte)(this.RedGain >> 2);
			byte greenValue = (byte)(this.GreenGain >> 2);
			byte blueValue = (byte)(this.BlueGain >> 2);
			byte vRedValue = (byte)(this.VRedGain >> 2);
			regValue = (ushort)((int)(redValue & 63) | regValue);
			array[3] = (byte)regValue;
			array[4] = (byte)(regValue >> 8);
			// 65472 keeps bits 6-15, so each later word reuses the shared fields and only swaps in
			// its own gain.
			regValue = (ushort)((int)(greenValue & 63) | ((int)regValue & 65472));
			array[5] = (byte)regValue;
			array[6] = (byte)(regValue >> 8);
			regValue = (ushort)((int)(blueValue & 63) | ((int)regValue & 65472));
			array[7] = (byte)regValue;
			array[8] = (byte)(regValue >> 8);
			regValue = (ushort)((int)(vRedValue & 63) | ((int)regValue & 65472));
			array[9] = (byte)regValue;
			array[10] = (byte)(regValue >> 8);
			return array;
		}
		public override bool FromBytes(byte[] data)
		{
			bool result;
			// On a wrong length, an undefined chip byte or a different chip type, it returns false
			// before any field is touched.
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
						int scanIndex = 0;
						// The shared fields come from the red word only. The enum check returns
						// before anything is assigned, so a failed parse leaves the object as it
						// was.
						scanIndex = ((int)redReg >> 8 & 31);
						if (!Enum.IsDefined(typeof(ScanType), scanIndex + 1))
						{
							result = false;
							return result;
						}
						this._scanType = (ScanType)Enum.Parse(typeof(ScanType), (scanIndex + 1).ToString());
						// Assigned through the property so that PartNumPerRef follows the decoded
						// code.
						this.MutiRate = (byte)((int)redReg >> 6 & 3);
						if ((byte)((int)redReg >> 15 & 1) == 1)
						{
							this._isClearGhost = true;
						}
						else
						{
							this._isClearGhost = false;
						}
						byte redValue = (byte)(redReg & 63);
						byte greenValue = (byte)(greenReg & 63);
						byte blueValue = (byte)(blueReg & 63);
						byte vRedValue = (byte)(vRedReg & 63);
						// Shifting back up loses the two low bits: a gain of 201 is written as 50
						// and reads back as 200.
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
				// This path does not mask with 31, so the check keeps scan type minus one within
				// the 5-bit field.
				if ((int)this._scanType > 32)
				{
					result = false;
				}
				else
				{
					data = new byte[RegistorConfigBase.DATA_LEN];
					data[0] = (byte)this._configChipType;
					// The gain bits stay zero, and the same word is copied into all four colour
					// slots.
					data[1] = 192;
					data[2] = byte.MaxValue;
					ushort regValue = 0;
					regValue = (ushort)((int)((int)this._scanType - 1) << 8);
					regValue = (ushort)((int)regValue | (int)this._mutiRate << 6);
					if (this._isClearGhost)
					{
						regValue |= 32768;
					}
					else
					{
						regValue &= 32767;
					}
					data[3] = (byte)(regValue & 255);
					data[4] = (byte)(regValue >> 8 & 255);
					data[5] = data[3];
					data[6] = data[4];
					data[7] = data[3];
					data[8] = data[4];
					data[9] = data[3];
					data[10] = data[4];
					result = true;
				}
			}
			return result;
		}
		public override bool GetThresholdByte(out byte[] data)
		{
			// No threshold data exists for this chip, which matches _isUseThreshold being false.
			data = null;
			return false;
		}
		public override void SetConfigChipType()
		{
			// ToBytes and GetMask write this value into byte 0, and FromBytes compares against it.
			this._configChipType = ChipType.Chip_MBI5053;
		}
	}
}
