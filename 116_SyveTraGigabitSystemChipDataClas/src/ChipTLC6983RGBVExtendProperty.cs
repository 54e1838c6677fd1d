/*
 * Holds the register settings of a TLC6983 chip and exposes them as typed fields, along with a
 * current-gain interface. The register image lives in ExtendProperty as two arrays, each indexed
 * as twelve 8-byte groups. RegArrayUI is filled by the defaults, while RegisterArray is what every
 * field property reads and writes bit by bit and what is sent as the special register group. After
 * RegArrayUI changes, RegUIToRegArray must run before the fields or the send commands see the new
 * bytes. The gain calls map a register value of 0..255 directly to a step and to a gain of
 * value/255.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.ChipTLC6983;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	/// <summary>
	/// Registered with MEF as a ChipBaseExtendPropey export, so an importer of that contract
	/// receives an instance of this class.
	/// </summary>
	[Export(typeof(ChipBaseExtendPropey))]
	public class ChipTLC6983RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
	{
		/// <summary>
		/// Number of 8-byte register groups; the special group is REG_LENGTH * 8 = 96 bytes, the
		/// length that FromSpecialGroupBytes requires and SpecialDataLen reports.
		/// </summary>
		public readonly  int REG_LENGTH = 12;

		/// <summary>
		/// Swaps each byte pair 0/1, 2/3 and 4/5 within every 8-byte group, so UI bytes 0x10,0x00
		/// become register bytes 0x00,0x10; bytes 6 and 7 of each group are left untouched.
		/// </summary>
		public void RegUIToRegArray()
		{
			for (int i = 0; i < REG_LENGTH; i++)
			{
				ExtendProperty.RegisterArray[i * 8] = ExtendProperty.RegArrayUI[i * 8 + 1];
				ExtendProperty.RegisterArray[i * 8 + 1] = ExtendProperty.RegArrayUI[i * 8];
				ExtendProperty.RegisterArray[i * 8 + 2] = ExtendProperty.RegArrayUI[i * 8 + 3];
				ExtendProperty.RegisterArray[i * 8 + 3] = ExtendProperty.RegArrayUI[i * 8 + 2];
				ExtendProperty.RegisterArray[i * 8 + 4] = ExtendProperty.RegArrayUI[i * 8 + 5];
				ExtendProperty.RegisterArray[i * 8 + 5] = ExtendProperty.RegArrayUI[i * 8 + 4];
			}
		}


		/// <summary>
		/// Applies the same pairwise swap in the other direction; because the swap is its own
		/// inverse, it undoes RegUIToRegArray for bytes 0..5 of each group.
		/// </summary>
		public void RegArrayToRegUI()
		{
			for (int i = 0; i < REG_LENGTH; i++)
			{
				ExtendProperty.RegArrayUI[i * 8] = ExtendProperty.RegisterArray[i * 8 + 1];
				ExtendProperty.RegArrayUI[i * 8 + 1] = ExtendProperty.RegisterArray[i * 8];
				ExtendProperty.RegArrayUI[i * 8 + 2] = ExtendProperty.RegisterArray[i * 8 + 3];
				ExtendProperty.RegArrayUI[i * 8 + 3] = ExtendProperty.RegisterArray[i * 8 + 2];
				ExtendProperty.RegArrayUI[i * 8 + 4] = ExtendProperty.RegisterArray[i * 8 + 5];
				ExtendProperty.RegArrayUI[i * 8 + 5] = ExtendProperty.RegisterArray[i * 8 + 4];
			}
		}

		#region --配置字段--
		/// <summary>
		/// The getter returns this cached value, not the register bits, so changes made to
		/// RegisterArray[2] by other paths are not reflected here.
		/// </summary>
		private byte _scanType = 0x20;	//扫描类型
		[XmlIgnore()]
		public byte ScanType
		{
			get
			{
				return _scanType;
			}
			set
			{
                _scanType = value;
                // Stores the value minus one in 5 bits, so the default 0x20 (32) is written as 31
                // (0x1F).
                byte tempScanType = (byte)(_scanType - 1 & 0x1F);
                ExtendProperty.RegisterArray[2] = ByteOperation.SetBitsValue(ExtendProperty.RegisterArray[2], 4, 0, tempScanType);
			}
		}
		/// <summary>
		/// The Temp* fields are snapshots that SetDefaultValue fills from the live register-backed
		/// properties; they do not feed back into the registers.
		/// </summary>
		public byte TempSubField;
		/// <summary>
		/// Bits 7..5 of RegisterArray[2] hold value/16 - 1, so the readable range is 16..128 in
		/// steps of 16; for example, 64 is stored as 3 and read back as (3+1)*16.
		/// </summary>
		public byte SubField
		{
			get
			{
				byte subField = ByteOperation.GetBitsValue(ExtendProperty.RegisterArray[2], 7, 5);
				return (byte)((subField + 1) * 16);
			}
			set
			{
                ExtendProperty.RegisterArray[2] = ByteOperation.SetBitsValue(ExtendProperty.RegisterArray[2], 7, 5, (byte)((value / 16) - 1));
			}
		}

		public byte TempGclkFreqR;
		/// <summary>
		/// Bits 7..4 of RegisterArray[3] hold the value minus one, giving 1..16; the default
		/// register byte 0x70 reads as 8.
		/// </summary>
		public byte GclkFreqR
		{
			get
			{
				byte gclkFreqR = ByteOperation.GetBitsValue(ExtendProperty.RegisterArray[3], 7, 4);
				return (byte)(gclkFreqR + 1);
			}
			set
			{
                ExtendProperty.RegisterArray[3] = ByteOperation.SetBitsValue(ExtendProperty.RegisterArray[3], 7, 4, (byte)(value - 1));
			}
		}

		public byte TempBit3;
		/// <summary>
		/// Bit 3 of RegisterArray[3], passed through without offset.
		/// </summary>
		public byte Bit3
		{
			get
			{
				return ByteOperation.GetBitsValue(ExtendProperty.RegisterArray[3], 3, 3);
			}
			set
			{
                ExtendProperty.RegisterArray[3] = ByteOperation.SetBitsValue(ExtendProperty.RegisterArray[3], 3, 3, value);
			}
		}

		public byte TempICNum;
		/// <summary>
		/// Bits 4..0 of RegisterArray[4], 0..31; the defaults put 0x1F there, which reads as 31.
		/// </summary>
		public byte ICNum
		{
			get
			{
				return ByteOperation.GetBitsValue(ExtendProperty.RegisterArray[4], 4, 0);
			}
			set
			{
                ExtendProperty.RegisterArray[4] = ByteOperation.SetBitsValue(ExtendProperty.RegisterArray[4], 4, 0, value);
			}
		}

		/// <summary>
		/// A 10-bit value: bits 1..0 of RegisterArray[13] are bits 9..8 and RegisterArray[12] is
		/// the low byte. For example, 0x2FF writes 2 and 0xFF; the setter masks to 0x3FF first, so
		/// 0x4FF becomes 0xFF.
		/// </summary>
		public UInt16 PWMNum
		{
			get
			{
				return (UInt16)((ByteOperation.GetBitsValue(ExtendProperty.RegisterArray[13], 1, 0) << 8) + ByteOperation.GetBitsValue(ExtendProperty.RegisterArray[12], 7, 0));
			}
			set
			{
                ExtendProperty.RegisterArray[13] = ByteOperation.SetBitsValue(ExtendProperty.RegisterArray[13], 1, 0, (byte)((value & 0x03FF) >> 8));
                ExtendProperty.RegisterArray[12] = ByteOperation.SetBitsValue(ExtendProperty.RegisterArray[12], 7, 0, (byte)(value & 0x00FF));
			}
		}

		/// <summary>
		/// A 4-bit value: bit 0 of RegisterArray[9] is bit 3 and bits 7..5 of RegisterArray[8] are
		/// the low three bits. For example, 11 writes 1 and 3; the default bytes 0x00 and 0xE0 read
		/// as 7.
		/// </summary>
		public byte HHGCLKNum
		{
			get
			{
				return (byte)((ByteOperation.GetBitsValue(ExtendProperty.RegisterArray[9], 0, 0) << 3) + ByteOperation.GetBitsValue(ExtendProperty.RegisterArray[8], 7, 5));
			}
			set
			{
                ExtendProperty.RegisterArray[9] = ByteOperation.SetBitsValue(ExtendProperty.RegisterArray[9], 0, 0, (byte)((value & 0x0F) >> 3));
                ExtendProperty.RegisterArray[8] = ByteOperation.SetBitsValue(ExtendProperty.RegisterArray[8], 7, 5, (byte)(value & 0x07));
			}
		}

		/// <summary>
		/// Always true. GetCurrentGainSendCmds sends the whole RegisterArray, so every byte not set
		/// locally goes out as whatever this object currently holds.
		/// </summary>
		[XmlIgnore()]
		public bool IsNeedReadRegistorBeforeSendGain
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Bit 0 of RegisterArray[6]. Byte 6 lies outside the pairs the UI conversion swaps, so
		/// SetChipRegisterDefaultValue leaves this bit as it was.
		/// </summary>
		public bool IsAdvancedMode
		{
			get
			{
				return ByteOperation.GetBitsValue(ExtendProperty.RegisterArray[6], 0, 0) > 0 ? true : false;
			}
			set
			{
                ExtendProperty.RegisterArray[6] = ByteOperation.SetBitsValue(ExtendProperty.RegisterArray[6], 0, 0, (byte)(value ? 1 : 0));
			}
		}

		public override bool IsUseNewModule
		{
			get
			{
				return true;
			}
		}

		#endregion

		/// <summary>
		/// Owns both register arrays and the RGB gain bytes; every field property and gain call
		/// goes through this instance.
		/// </summary>
		public ChipTLC6983ExtendProperty ExtendProperty = new ChipTLC6983ExtendProperty();

		/// <summary>
		/// Builds the 256-step gain table here, because GetDefaultGain, GetStepCurrentGain and
		/// GetGainRange index it directly.
		/// </summary>
		public ChipTLC6983RGBVExtendProperty()
			: base()
		{
			base.ChipType = ChipType.Chip_TLC6983;

            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();

		}

		/// <summary>
		/// Copies each field through its setter, which rewrites the target's register bits; the
		/// result depends only on whether ExtendProperty.CopyTo succeeds.
		/// </summary>
		public override bool CopyTo(object obj)
		{
			if (obj == null)
				return false;

			if (!(obj is ChipTLC6983RGBVExtendProperty))
				return false;

			ChipTLC6983RGBVExtendProperty chip = (ChipTLC6983RGBVExtendProperty)obj;

			chip.ScanType = this.ScanType;

			chip.GclkFreqR = this.GclkFreqR;
			chip.SubField = this.SubField;
			chip.Bit3 = this.Bit3;

			chip.ICNum = this.ICNum;
			chip.PWMNum = this.PWMNum;
			chip.HHGCLKNum = this.HHGCLKNum;
			chip.IsAdvancedMode = this.IsAdvancedMode;

			if (this.ExtendProperty.CopyTo(chip.ExtendProperty))
				return true;

			return false;
		}

		/// <summary>
		/// Returns null rather than a partially copied object when CopyTo fails.
		/// </summary>
		public override object Clone()
		{
			ChipTLC6983RGBVExtendProperty chip = new ChipTLC6983RGBVExtendProperty();
			if (this.CopyTo(chip))
				return chip;

			return null;
		}

		/// <summary>
		/// Requires a buffer of at least 120 bytes and writes only index 35; all other bytes and
		/// scanProperty are left unchanged.
		/// </summary>
		public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
		{
			if (data == null || data.Length < 120)	//满足字节数需求120
				return false;

            data[35] = 0x23;

			return true;
		}

		/// <summary>
		/// Reads nothing from data and always reports success.
		/// </summary>
		public override bool FromArray(byte[] data,ref ScanBoardProperty scanProperty)
		{
			return true;
		}

		/// <summary>
		/// Sets bytes 0..5 of every group in UI order, then converts them, so the fields read from
		/// RegisterArray. For example, UI byte 3 (0x1F) lands in RegisterArray[2], which reads as
		/// ScanType bits 31 and SubField 16.
		/// </summary>
		public override void SetChipRegisterDefaultValue()
		{
			ExtendProperty.RegArrayUI[0] = 0x10;
			ExtendProperty.RegArrayUI[1] = 0x00;
			ExtendProperty.RegArrayUI[2] = 0x70;
			ExtendProperty.RegArrayUI[3] = 0x1F;
			ExtendProperty.RegArrayUI[4] = 0x01;
			ExtendProperty.RegArrayUI[5] = 0x1f;

			ExtendProperty.RegArrayUI[8] = 0x00;
			ExtendProperty.RegArrayUI[9] = 0xE0;
			ExtendProperty.RegArrayUI[10] = 0x00;
			ExtendProperty.RegArrayUI[11] = 0x94;
			ExtendProperty.RegArrayUI[12] = 0xA4;
			ExtendProperty.RegArrayUI[13] = 0x00;

			ExtendProperty.RegArrayUI[16] = 0x03;
			ExtendProperty.RegArrayUI[17] = 0x80;
			ExtendProperty.RegArrayUI[18] = 0x00;
			ExtendProperty.RegArrayUI[19] = 0x00;
			ExtendProperty.RegArrayUI[20] = 0x06;
			ExtendProperty.RegArrayUI[21] = 0x66;

			ExtendProperty.RegArrayUI[24] = 0x00;
			ExtendProperty.RegArrayUI[25] = 0x3B;
			ExtendProperty.RegArrayUI[26] = 0x7F;
			ExtendProperty.RegArrayUI[27] = 0x7F;
			ExtendProperty.RegArrayUI[28] = 0x7F;
			ExtendProperty.RegArrayUI[29] = 0x00;

			ExtendProperty.RegArrayUI[32] = 0x08;
			ExtendProperty.RegArrayUI[33] = 0x00;
			ExtendProperty.RegArrayUI[34] = 0x05;
			ExtendProperty.RegArrayUI[35] = 0x40;
			ExtendProperty.RegArrayUI[36] = 0x40;
			ExtendProperty.RegArrayUI[37] = 0x00;

			ExtendProperty.RegArrayUI[40] = 0x00;
			ExtendProperty.RegArrayUI[41] = 0x00;
			ExtendProperty.RegArrayUI[42] = 0x00;
			ExtendProperty.RegArrayUI[43] = 0x00;
			ExtendProperty.RegArrayUI[44] = 0x00;
			ExtendProperty.RegArrayUI[45] = 0x00;

			ExtendProperty.RegArrayUI[48] = 0x00;
			ExtendProperty.RegArrayUI[49] = 0x39;
			ExtendProperty.RegArrayUI[50] = 0x8A;
			ExtendProperty.RegArrayUI[51] = 0x41;
			ExtendProperty.RegArrayUI[52] = 0x88;
			ExtendProperty.RegArrayUI[53] = 0x20;

			ExtendProperty.RegArrayUI[56] = 0x00;
			ExtendProperty.RegArrayUI[57] = 0x7B;
			ExtendProperty.RegArrayUI[58] = 0x9A;
			ExtendProperty.RegArrayUI[59] = 0xC5;
			ExtendProperty.RegArrayUI[60] = 0xA9;
			ExtendProperty.RegArrayUI[61] = 0x28;

			ExtendProperty.RegArrayUI[64] = 0x00;
			ExtendProperty.RegArrayUI[65] = 0xBD;
			ExtendProperty.RegArrayUI[66] = 0xAB;
			ExtendProperty.RegArrayUI[67] = 0x49;
			ExtendProperty.RegArrayUI[68] = 0xCA;
			ExtendProperty.RegArrayUI[69] = 0x30;

			ExtendProperty.RegArrayUI[72] = 0x00;
			ExtendProperty.RegArrayUI[73] = 0xFF;
			ExtendProperty.RegArrayUI[74] = 0xBB;
			ExtendProperty.RegArrayUI[75] = 0xCD;
			ExtendProperty.RegArrayUI[76] = 0xEB;
			ExtendProperty.RegArrayUI[77] = 0x38;

			ExtendProperty.RegArrayUI[80] = 0x00;
			ExtendProperty.RegArrayUI[81] = 0x00;
			ExtendProperty.RegArrayUI[82] = 0x00;
			ExtendProperty.RegArrayUI[83] = 0x00;
			ExtendProperty.RegArrayUI[84] = 0x00;
			ExtendProperty.RegArrayUI[85] = 0x00;

            ExtendProperty.RegArrayUI[88] = 0x00;
            ExtendProperty.RegArrayUI[89] = 0x00;
            ExtendProperty.RegArrayUI[90] = 0x00;
            ExtendProperty.RegArrayUI[91] = 0x00;
            ExtendProperty.RegArrayUI[92] = 0x00;
            ExtendProperty.RegArrayUI[93] = 0x00;

            RegUIToRegArray();
		}

		/// <summary>
		/// Returns ExtendProperty.RegisterArray as the special-group payload, the same data the
		/// send command carries.
		/// </summary>
		public byte[] GetSpecialGroupBytes()
		{
			return ExtendProperty.RegisterArray;
		}

		/// <summary>
		/// Rejects null input or input shorter than 96 bytes, then copies RegisterArray.Length
		/// bytes from the start of data.
		/// </summary>
		public bool FromSpecialGroupBytes(byte[] data)
		{
			if (data == null || data.Length < REG_LENGTH * 8)
				return false;
			Array.Copy(data, ExtendProperty.RegisterArray, ExtendProperty.RegisterArray.Length);
			return true;
		}

		public int SpecialDataLen
		{
			get { return REG_LENGTH * 8; }
		}

		/// <summary>
		/// Its upper 16 bits, 0x1B00, match the HightAddress used by GetCurrentGainSendCmds.
		/// </summary>
		public uint SpecialRegisterAddr
		{
			get { return 0x1B000000; }
		}

		/// <summary>
		/// Captures the current register-backed values into the Temp* fields.
		/// </summary>
		private void SetDefaultValue()
		{
			TempSubField = SubField;
			TempGclkFreqR = GclkFreqR;
			TempBit3 = Bit3;
			TempICNum = ICNum;
		}

        #region 多级电流
        private int mGainMappingScale = 0;
        [XmlIgnore()]
        public int GainMappingScale
        {
            get
            {
                return mGainMappingScale;
            }
            set
            {
                mGainMappingScale = value;
            }
        }
        /// <summary>
        /// These gain setters cast to byte, so values above 255 wrap; for example, 300 is stored as
        /// 44.
        /// </summary>
        [XmlIgnore()]
        public int RedGain
        {
            get
            {
                return ExtendProperty.RGain;
            }
            set
            {
                ExtendProperty.RGain = (byte)value;
            }
        }

        [XmlIgnore()]
        public int GreenGain
        {
            get
            {
                return ExtendProperty.GGain;
            }
            set
            {
                ExtendProperty.GGain = (byte)value;
            }
        }

        [XmlIgnore()]
        public int BlueGain
        {
            get
            {
                return ExtendProperty.BGain;
            }
            set
            {
                ExtendProperty.BGain = (byte)value;
            }
        }

        private int mVRedGain = 0;
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return mVRedGain;
            }
            set
            {
                mVRedGain = value;
            }
        }

        private CurrentGainStepInfo _currentGainStepInfo = null;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get { return _currentGainStepInfo; }
            set
            {
                _currentGainStepInfo = value;
            }
        }
		/// <summary>
		/// 创建定义的档位电流信息
		/// </summary>
		/// <returns></returns>
		private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
		{
			// Step i maps to register value i and gain i/255, so step 0 gives 0.0 and step 255
			// gives 1.0.
			CurrentGainStepInfo info = new CurrentGainStepInfo();
			info.TotalStep = 256;
            for (int tempId = 0; tempId < info.TotalStep; tempId++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = tempId;
                mapping.CurrentGain = tempId / 255f;
                info.GainStepMapping.Add(tempId, mapping);
            }
			return info;
		}

		/// <summary>
		/// The literal assignments are overwritten from the table entry for step 127, whose gain is
		/// 127/255 ≈ 0.498.
		/// </summary>
		public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
		{
            defalutStep = 127;
            registorValue = 127;
			currentGain = 0.49803922f;
			RegistorGainMapping mapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
			registorValue = mapping.RegistorValue;
			currentGain = mapping.CurrentGain;
		}

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
		{
			float current =0;
            // Reduces to 14400 * gain / resistance; for example, a gain of 0.5 at a resistance of
            // 1000 gives 7.2.
            current = 0.6f * currentGain * 24f * 1000 / resitanceValue;
			return current;
		}

		public float GetGainFromCurrent(float resitanceValue, float current)
		{
            float gain = 0;
			// The inverse of GetCurrentFromGain: 7.2 * 1000 / 14400.001 ≈ 0.5.
			gain = current * resitanceValue / 14400.001f;
			return gain;
		}

		public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
		{
            // The step equals the register value; values outside 0..255 have no entry in the table
            // built by CreateDefineCurrentGainStepInfo.
            step = registorValue;
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
		}

		/// <summary>
		/// Both gains stay 0 when no step info is set; with the table built in the constructor, the
		/// results are 0.0 and 1.0.
		/// </summary>
		public void GetGainRange(out float maxGain, out float minGain)
		{
			maxGain = 0;
			minGain = 0;
			if (this._currentGainStepInfo != null)
			{
				int totalStep = _currentGainStepInfo.TotalStep;
				minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
				maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
			}
		}

		/// <summary>
		/// Produces a single command that writes the entire special register group at high address
		/// 0x1B00, low address 0.
		/// </summary>
		public List<RegisterCmdInfo> GetCurrentGainSendCmds()
		{
			List<RegisterCmdInfo> resultList = new List<RegisterCmdInfo>();
			RegisterCmdInfo cmd = new RegisterCmdInfo()
			{
				RegisterType = RegisterGroupType.SpecialGroup,
				RegisterData = this.GetSpecialGroupBytes(),
				Address = new RegisterAddress()
				{
					HightAddress = 0x1B00,
					LowAddress = 0,
				}
			};

			resultList.Add(cmd);
			return resultList;
		}

		/// <summary>
		/// Returns null, not an empty list, so callers must check for null before iterating.
		/// </summary>
		public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
		{
			return null;
		}
        #endregion

	}
}
