/*
 * Converts an LED driver register setting between object fields and a DATA_LEN byte frame of four
 * little-endian 16-bit colour words (red, green, blue, VRed) in bytes 3 to 10. ToBytes packs scan
 * type, a one-bit multi-rate code and a ghost-clear bit into the upper bits of every word, with a
 * 6-bit gain below them. GetMask builds the same upper bits and also sets a per-colour
 * current-speed bit. FromBytes reads the shared fields from the red word and the speed bit from
 * the red, green and blue words. PartNumPerRef and the private MutiRate recompute each other's
 * field.
 */
using System;
namespace SyveTra.GigabitSystem.Common
{
	public class ChipMY9266RegistorConfig : ChipRegistorConfigBase
	{
		private int _partNumPerRef;
		private byte _mutiRate;
		private ScanType _scanType = ScanType.Unknow;
		/// <summary>
		/// Speeds default to Medium. GetMask writes them as bit 14 of each colour word, and
		/// FromBytes reads them back.
		/// </summary>
		private DriverCurrentSpeedType _redType = DriverCurrentSpeedType.Medium;
		private DriverCurrentSpeedType _greenType = DriverCurrentSpeedType.Medium;
		private DriverCurrentSpeedType _blueType = DriverCurrentSpeedType.Medium;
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
		public DriverCurrentSpeedType RedType
		{
			get
			{
				return this._redType;
			}
			set
			{
				this._redType = value;
			}
		}
		public DriverCurrentSpeedType GreenType
		{
			get
			{
				return this._greenType;
			}
			set
			{
				this._greenType = value;
			}
		}
		public DriverCurrentSpeedType BlueType
		{
			get
			{
				return this._blueType;
			}
			set
			{
				this._blueType = value;
			}
		}
		public ChipMY9266RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost, DriverCurrentSpeedType redType, DriverCurrentSpeedType greenType, DriverCurrentSpeedType blueType)
		{
			this._isUseThreshold = false;
			// Set through the property so that _mutiRate is derived at the same time.
			this.PartNumPerRef = partNumPerRef;
			this._isClearGhost = isClearGhost;
			this._scanType = scanType;
			this._isSupportGhostClear = true;
			this._redType = redType;
			this._greenType = greenType;
			this._blueType = blueType;
		}
		public ChipMY9266RegistorConfig()
		{
			this._isUseThreshold = false;
			this._isSupportGhostClear = true;
		}
		/// <summary>
		/// Maps 1 or less to 0 and 2 to 4 to 1. Values above 4 match neither branch and keep 0, so
		/// 8 becomes code 0 and reads back as 1.
		/// </summary>
		private byte PartNumToMutiRate(int partNumPerRef)
		{
			byte result = 0;
			if (partNumPerRef <= 1)
			{
				result = 0;
			}
			else
			{
				if (partNumPerRef <= 4)
				{
					result = 1;
				}
			}
			return result;
		}
		/// <summary>
		/// Only codes 0 and 1 are listed; any other code keeps the initial 1. So 2 maps to code 1
		/// and returns as 4.
		/// </summary>
		private int MutiRateToPartNum(byte mutiRate)
		{
			int result = 1;
			switch (mutiRate)
			{
			case 0:
				result = 1;
				break;
			case 1:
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
			// Word layout: scan type minus one in bits 10-13, rate in bit 8, ghost clear in bit 9,
			// gain in bits 0-5. Bit 14, the speed bit, is not written here. Example: scan type 4,
			// rate 1, ghost on, RedGain 100 gives 0x0C00, then 0x0D00, then 0x0F00, then 0x0F19.
			regValue = (ushort)(((byte)this._scanType - 1 & 15) << 10);
			regValue = (ushort)((int)regValue | (int)this._mutiRate << 8);
			if (this._isClearGhost)
			{
				regValue |= 512;
			}
			else
			{
				// 65023 clears only bit 9.
				regValue &= 65023;
			}
			byte redValue = (byte)(this.RedGain >> 2);
			byte greenValue = (byte)(this.GreenGain >> 2);
			byte blueValue = (byte)(this.BlueGain >> 2);
			byte vRedValue = (byte)(this.VRedGain >> 2);
			regValue = (ushort)((int)(redValue & 63) | regValue);
			array[3] = (byte)regValue;
			array[4] = (byte)(regValue >> 8);
			// 65472 keeps bits 6-15, so only the gain changes from word to word.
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
			// Rejected frames return false before any field changes.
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
						int scanValue = 0;
						// Reads bits 10-13 and adds one. The defined-value check runs before any
						// assignment, so a failed parse changes nothing.
						scanValue = ((int)redReg >> 10 & 15);
						scanValue++;
						if (!Enum.IsDefined(typeof(ScanType), scanValue))
						{
							result = false;
							return result;
						}
						this._scanType = (ScanType)Enum.Parse(typeof(ScanType), scanValue.ToString());
						// Only bit 8 is read, so the code is 0 or 1. The property then refreshes
						// PartNumPerRef.
						this.MutiRate = (byte)((int)redReg >> 8 & 1);
						if ((byte)((int)redReg >> 9 & 1) == 1)
						{
							this._isClearGhost = true;
						}
						else
						{
							this._isClearGhost = false;
						}
						// A set bit 14 means Medium and a clear one means Fast. The VRed word has
						// no speed bit read.
						if ((redReg & 16384) == 16384)
						{
							this._redType = DriverCurrentSpeedType.Medium;
						}
						else
						{
							this._redType = DriverCurrentSpeedType.Fast;
						}
						if ((greenReg & 16384) == 16384)
						{
							this._greenType = DriverCurrentSpeedType.Medium;
						}
						else
						{
							this._greenType = DriverCurrentSpeedType.Fast;
						}
						if ((blueReg & 16384) == 16384)
						{
							this._blueType = DriverCurrentSpeedType.Medium;
						}
						else
						{
							this._blueType = DriverCurrentSpeedType.Fast;
						}
						// Gains come from bits 0-5 and are shifted back up, so the two low bits
						// are lost.
						byte redValue = (byte)(redReg & 63);
						byte greenValue = (byte)(greenReg & 63);
						byte blueValue = (byte)(blueReg & 63);
						byte vRedValue = (byte)(vRedReg & 63);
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
				// An index above 15 would not fit the 4-bit field at bits 10-13, so the call
				// fails.
				int scanIndex = (int)((byte)this._scanType - 1);
				if (scanIndex > 15)
				{
					result = false;
				}
				else
				{
					data = new byte[RegistorConfigBase.DATA_LEN];
					data[0] = (byte)this._configChipType;
					data[1] = 192;
					data[2] = byte.MaxValue;
					ushort regValue = 0;
					// This starting word has bit 14 set. Scan, rate and ghost bits are ORed on
					// top, and the speed steps below keep or clear bit 14 for each colour.
					regValue = 16512;
					regValue = (ushort)((int)regValue | scanIndex << 10);
					regValue = (ushort)((int)regValue | (int)this._mutiRate << 8);
					if (this._isClearGhost)
					{
						regValue |= 512;
					}
					else
					{
						regValue &= 65023;
					}
					// Green and blue are copied before the speed adjustments, so each colour's own
					// speed bit is applied to its own high byte.
					data[3] = (byte)(regValue & 255);
					data[4] = (byte)(regValue >> 8 & 255);
					data[5] = data[3];
					data[6] = data[4];
					data[7] = data[3];
					data[8] = data[4];
					// Bit 6 of the high byte is bit 14 of the word, which is the same bit
					// FromBytes tests with 16384. Medium sets it and Fast clears it.
					if (this._redType == DriverCurrentSpeedType.Medium)
					{
						data[4] |= 64;
					}
					else
					{
						data[4] &= 191;
					}
					if (this._greenType == DriverCurrentSpeedType.Medium)
					{
						data[6] |= 64;
					}
					else
					{
						data[6] &= 191;
					}
					if (this._blueType == DriverCurrentSpeedType.Medium)
					{
						data[8] |= 64;
					}
					else
					{
						data[8] &= 191;
					}
					// VRed is copied after red's adjustment, so it carries red's speed bit.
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
			// Byte 0 of every frame comes from this value, and FromBytes rejects frames that do
			// not match it.
			this._configChipType = ChipType.Chip_MY9266;
		}
	}
}
