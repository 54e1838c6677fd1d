/*
 * Combines four MBI5754B register sets, one each for red, green, blue and a fourth VRed channel,
 * into a single chip parameter object. It exports the sets to a byte buffer interleaved per
 * register, loads them back, and builds the send command aimed at the special group address.
 * Current gain goes through the ICurrentGainChip members, which read and write each channel's
 * CurrentGain field and translate register codes to gain with a 64-step table built in the
 * constructor. ToArray and FromArray move four low-ash bytes between a scan board parameter table
 * and a ScanBoardProperty.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 组合参数类型
    /// </summary>
	[Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI5754BRGBVExtendProperty : ChipBaseExtendPropey,ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Instance copy of the per-channel register count (16); every byte layout below is
        /// REG_LENGTH registers times 8 bytes.
        /// </summary>
        public readonly int REG_LENGTH = ChipMBI5754BExtendProperty.REG_LENGTH;

		public override bool IsUseNewModule
		{
			get
			{
                return true;
            }
		}
	
		public override byte ChipLibVersion
		{
			get
			{
				return 0;
			}
		}

        /// <summary>
        /// Each channel owns its own 16-word register set; CopyTo, the byte layouts and the gain
        /// properties all work through these four fields.
        /// </summary>
        public ChipMBI5754BExtendProperty RedProperty = new ChipMBI5754BExtendProperty();

        public ChipMBI5754BExtendProperty GreenProperty = new ChipMBI5754BExtendProperty();

        public ChipMBI5754BExtendProperty BlueProperty = new ChipMBI5754BExtendProperty();

        public ChipMBI5754BExtendProperty VRedProperty = new ChipMBI5754BExtendProperty();

        public bool IsAdvancedMode
        {
            get
            {
                // Advanced mode is bit 0 of register 0 in the VRed set only; the red, green and
                // blue sets are not consulted.
                return ( UShortOperation.GetBitsValue( VRedProperty.RegisterArray[ 0 ], 0, 0 ) == 1 ? true : false );
            }

            set
            {
                VRedProperty.RegisterArray[ 0 ] = UShortOperation.SetBitsValue( VRedProperty.RegisterArray[ 0 ], 0, 0, ( ushort ) ( value ? 1 : 0 ) );
            }
        }

        public ChipMBI5754BRGBVExtendProperty() : base()
        {
            ChipType = ChipType.Chip_MBI5754B;

			// The gain table must exist before GetDefaultGain or GetStepCurrentGain run, because
			// both dereference it without a null check.
			_currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

		#region "重写转化方法"
		public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
		{
			// Needs a buffer of at least 350 bytes, so indexes up to 220 are in range; a null or
			// shorter buffer returns false and nothing is written.
			if (null != data && data.Length > 349)
			{
				// Index 35 receives the value 35, and the four low-ash bytes go to 219, 220, 100
				// and 101, the same slots FromArray reads.
				data[35] = 35;

				data[219] = scanProperty.LowAshCompensationTwo;
				data[220] = scanProperty.LowAshCompensationOne;
				data[100] = scanProperty.LowAshCompensationOne5253;
				data[101] = scanProperty.LowAshCompensationTwo5253;

				return true;
			}
			else
			{
				return false;
			}
		}

		public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
		{
			// Accepts only a table of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes and a
			// non-null target; unlike ToArray, it does not accept longer buffers.
			if (MaxValueInfo.MAX_PARAMETER_TABLE_LEN != data.Length || null == scanProperty)
			{
				return false;
			}

			scanProperty.LowAshCompensationTwo = data[219];
			scanProperty.LowAshCompensationOne = data[220];
			scanProperty.LowAshCompensationOne5253 = data[100];
			scanProperty.LowAshCompensationTwo5253 = data[101];

			return true;
		}

		#endregion

		/// <summary>
		/// Copies all four channel sets into another composite. A failing channel does not stop the
		/// rest but makes the result false, and because each channel's CopyTo fails only on null or
		/// wrong type, a target with all four fields set returns true.
		/// </summary>
		public override bool CopyTo( object obj )
        {
            if ( null == obj )
            {
                return false;
            }
            if ( !(obj is ChipMBI5754BRGBVExtendProperty) )
            {
                return false;
            }

	        ChipMBI5754BRGBVExtendProperty	cp		= (ChipMBI5754BRGBVExtendProperty)obj;
	        bool							result	= true;

            if ( !RedProperty.CopyTo( cp.RedProperty ) )
            {
				result = false;
            }
            if ( !GreenProperty.CopyTo( cp.GreenProperty ) )
            {
				result = false;
			}
            if ( !BlueProperty.CopyTo( cp.BlueProperty ) )
            {
				result = false;
			}
            if ( !VRedProperty.CopyTo( cp.VRedProperty ) )
            {
				result = false;
			}

			return result;
        }

        public override object Clone()
        {
            // The new composite starts with zeroed registers and a fresh gain table; only register
            // words are copied over, not GainMappingScale or a replaced CurrentGainStepInfo.
            ChipMBI5754BRGBVExtendProperty o = new ChipMBI5754BRGBVExtendProperty();

            if ( this.CopyTo( o ) )
            {
                return o;
            }

            return null;
        }

        #region "自动调整祼灯板色度寄存器参数"

        public void setMyDefaultValue()
        {

            // Chooses the preset from the red channel's GclkMode alone and applies it to red,
            // green and blue, leaving VRed as it is. Example: in RMGC mode the call (9, 8, 2, 4)
            // writes 2 into bits 9..8 of register 4, which is the GclkMode field itself.
            if (RedProperty.GclkMode == true)
            {
				setDefaultValue(9, 9, 1, 1);//1
				setDefaultValue(9, 8, 2, 4);//4
				setDefaultValue(6, 5, 3, 10);//10
				setDefaultValue(6, 5, 3, 11);//11
				setDefaultValue(15, 15, 1, 13);//13  
			}
            else
            {
				setDefaultValue(9, 9, 0, 1);//1
				setDefaultValue(9, 8, 0, 4);//4
				setDefaultValue(6, 5, 0, 10);//10
				setDefaultValue(6, 5, 0, 11);//11
				setDefaultValue(15, 15, 0, 13);//13
			}
        }

		/// <summary>
		/// Arguments are the high bit, low bit, field value and register index; the same field is
		/// written in the red, green and blue sets.
		/// </summary>
		private void setDefaultValue(byte highvalue ,byte lowvalue,ushort Value,int RegisterArray)
		{
			RedProperty.RegisterArray[RegisterArray] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[RegisterArray],highvalue, lowvalue,Value);
			GreenProperty.RegisterArray[RegisterArray] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[RegisterArray], highvalue, lowvalue,Value);
			BlueProperty.RegisterArray[RegisterArray] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[RegisterArray],highvalue, lowvalue,Value);
		}
		#endregion


		#region "组合数据的驱动IC特殊寄存器"
		/// <summary>
		/// 特殊分组寄存器的长度，当该长度为0时，视由驱动IC不支持特殊分组
		/// </summary>
		public int SpecialDataLen
        {
            // With REG_LENGTH at 16 this gives 128 bytes, the size GetSpecialGroupBytes builds and
            // FromSpecialGroupBytes requires.
            get
            {
				//组合参数占有的字节数，每个通道占2个字节 寄存器数目 REG_LENGHT * 8
				return REG_LENGTH * (3 * 2 + 2);
			}
        }

		/// <summary>
		/// 获取特殊分组的寄存器地址
		/// </summary>
		public uint SpecialRegisterAddr
        {
            // GetCurrentGainSendCmds and GetCurrentGainReadCmds use only the upper 16 bits,
            // 0x1B00, as the high address, with a low address of 0.
            get
            {
				//特殊分组地址：0x1B000000
				return 0x1B000000;
            }
        }

		/// <summary>
		/// 获取组合数据信息
		/// </summary>
		/// <returns></returns>
		public byte[] GetSpecialGroupBytes()
        {
            // Register i takes bytes i*8 to i*8+7, holding the red, green, blue and VRed words in
            // that order, each low byte first. Example: register 3's blue word lands at bytes 28
            // and 29.
            byte[] buffer = new byte[REG_LENGTH *8];

            for ( int i = 0; i < REG_LENGTH; i++ )
            {
                buffer[i*8] = ( byte ) RedProperty.RegisterArray[i];
                buffer[i*8+1] = ( byte ) ( RedProperty.RegisterArray[i] >> 8 );

                buffer[i*8+2] = ( byte ) GreenProperty.RegisterArray[i];
                buffer[i*8+3] = ( byte ) ( GreenProperty.RegisterArray[i] >> 8 );

                buffer[i*8+4] = ( byte ) BlueProperty.RegisterArray[i];
                buffer[i*8+5] = ( byte ) ( BlueProperty.RegisterArray[i] >> 8 );

                buffer[i*8+6] = ( byte ) VRedProperty.RegisterArray[i];
                buffer[i*8+7] = ( byte ) ( VRedProperty.RegisterArray[i] >> 8 );
            }

            return buffer;
        }

        /// <summary>
        /// 载入组合数据信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes( byte[] data )
        {
			// Rejects null or a buffer shorter than 128 bytes; longer buffers are accepted and
			// their extra bytes ignored.
			if (null == data || data.Length < (REG_LENGTH * 8))
			{
				return false;
			}

            for ( int i = 0; i < REG_LENGTH; i++ )
            {
                // Reverses GetSpecialGroupBytes by ORing the low byte with the high byte shifted
                // left 8, so bytes 0x34 and 0x12 give 0x1234; every word of every channel is
                // overwritten.
                RedProperty.RegisterArray[i] = ( ushort ) ( data[ i * 8 ] | data[ i * 8 + 1 ] << 8 );
                GreenProperty.RegisterArray[i] = ( ushort ) ( data[ i * 8 + 2 ] | data[ i * 8 + 3 ] << 8 );
                BlueProperty.RegisterArray[i] = ( ushort ) ( data[ i * 8 + 4] | data[ i * 8 + 5 ] << 8 );
                VRedProperty.RegisterArray[i] = ( ushort ) ( data[ i * 8 + 6] | data[ i * 8 + 7 ] << 8 );
            }

            return true;
        }

        /// <summary>
        /// 根据当前的颜色和给定的索引生成对应的数据结构
        /// </summary>
        /// <param name="index">寄存器下标</param>
        /// <returns></returns>
        public byte[] GetGroupBytes(int index)
        {
            // Builds the same 8-byte group as one slot of GetSpecialGroupBytes for a single
            // register; index must be 0 to 15 or the array access throws.
            byte[] buffer = new byte[8];

            buffer[0] = (byte)RedProperty.RegisterArray[index];
            buffer[1] = (byte)(RedProperty.RegisterArray[index] >> 8);

            buffer[2] = (byte)GreenProperty.RegisterArray[index];
            buffer[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);

            buffer[4] = (byte)BlueProperty.RegisterArray[index];
            buffer[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);

            buffer[6] = (byte)VRedProperty.RegisterArray[index];
            buffer[7] = (byte)(VRedProperty.RegisterArray[index] >> 8);

            return buffer;
        }

		/// <summary>
		/// 获取固件需要的组合参数数据结构
		/// </summary>
		/// <returns></returns>
		public byte[] GetBadPointSpecialGroupBytes()
		{
            // Same interleaved layout but for registers 0 to 5 only, giving 48 bytes.
            byte[] buffer = new byte[6 * 8];

            for ( int i = 0; i < 6; i++ )
            {
                buffer[ i * 8 ] = ( byte ) RedProperty.RegisterArray[ i ];
                buffer[ i * 8 + 1 ] = ( byte ) ( RedProperty.RegisterArray[ i ] >> 8 );

                buffer[ i * 8 + 2 ] = ( byte ) GreenProperty.RegisterArray[ i ];
                buffer[ i * 8 + 3 ] = ( byte ) ( GreenProperty.RegisterArray[ i ] >> 8 );

                buffer[ i * 8 + 4 ] = ( byte ) BlueProperty.RegisterArray[ i ];
                buffer[ i * 8 + 5 ] = ( byte ) ( BlueProperty.RegisterArray[ i ] >> 8 );

                buffer[ i * 8 + 6 ] = ( byte ) VRedProperty.RegisterArray[ i ];
                buffer[ i * 8 + 7 ] = ( byte ) ( VRedProperty.RegisterArray[ i ] >> 8 );
            }

            return buffer;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Writes preset words to registers 0 to 15 of red, green and blue; the VRed set,
            // including its advanced-mode bit, keeps its current values.
            RedProperty.RegisterArray[0] = 8014;
            GreenProperty.RegisterArray[0] = 8140;
            BlueProperty.RegisterArray[0] = 8135;

            RedProperty.RegisterArray[1] = 17535;
            GreenProperty.RegisterArray[1] = 17409;
            BlueProperty.RegisterArray[1] = 17409;

            RedProperty.RegisterArray[2] = 33825;
            GreenProperty.RegisterArray[2] = 43338;
            BlueProperty.RegisterArray[2] = 42337;


            RedProperty.RegisterArray[3] = 35840;
            GreenProperty.RegisterArray[3] = 50176;
            BlueProperty.RegisterArray[3] = 58368;

            RedProperty.RegisterArray[4] = 30721;
            GreenProperty.RegisterArray[4] = 30721;
            BlueProperty.RegisterArray[4] = 30721;

            RedProperty.RegisterArray[5] = 16384;
            GreenProperty.RegisterArray[5] = 16384;
            BlueProperty.RegisterArray[5] = 16384;

            RedProperty.RegisterArray[6] = 4;
            GreenProperty.RegisterArray[6] = 6;
            BlueProperty.RegisterArray[6] = 6;


            RedProperty.RegisterArray[7] = 0;
            GreenProperty.RegisterArray[7] = 32;
            BlueProperty.RegisterArray[7] = 32;

            RedProperty.RegisterArray[8] = 801;
            GreenProperty.RegisterArray[8] = 817;
            BlueProperty.RegisterArray[8] = 817;


            RedProperty.RegisterArray[9] = 0;
            GreenProperty.RegisterArray[9] = 0;
            BlueProperty.RegisterArray[9] = 0;

            RedProperty.RegisterArray[10] = 1027;
            GreenProperty.RegisterArray[10] = 1027;
            BlueProperty.RegisterArray[10] = 1027;

            RedProperty.RegisterArray[11] = 3;
            GreenProperty.RegisterArray[11] = 3;
            BlueProperty.RegisterArray[11] = 3;

            RedProperty.RegisterArray[12] = 12315;
            GreenProperty.RegisterArray[12] = 12315;
            BlueProperty.RegisterArray[12] = 12315;


            RedProperty.RegisterArray[13] = 73;
            GreenProperty.RegisterArray[13] = 73;
            BlueProperty.RegisterArray[13] = 73;


            RedProperty.RegisterArray[14] = 0;
            GreenProperty.RegisterArray[14] = 0;
            BlueProperty.RegisterArray[14] = 0;

            RedProperty.RegisterArray[15] = 0;
            GreenProperty.RegisterArray[15] = 0;
            BlueProperty.RegisterArray[15] = 0;
        }
		#endregion


		#region "ICurrentGainChip 成员"

		/// <summary>
		/// The gain properties are views over each channel's CurrentGain field (bits 5..0 of
		/// register 0) and are left out of XML; the setter truncates the int to a byte before
		/// writing.
		/// </summary>
		[XmlIgnore]
		public int RedGain
		{
			get
			{
				return (RedProperty.CurrentGain);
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
				return (GreenProperty.CurrentGain);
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
				return (BlueProperty.CurrentGain);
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
				return (VRedProperty.CurrentGain);
			}
			set
			{
				VRedProperty.CurrentGain = (byte)value;
			}
		}

		[XmlIgnore]
		public bool IsNeedReadRegistorBeforeSendGain
		{
			// Reports false, so callers can send GetCurrentGainSendCmds without reading registers
			// first.
			get
			{
				return (false);
			}
		}

		/// <summary>
		/// Stored and returned unchanged; nothing else in this class reads it.
		/// </summary>
		private int _gainMappingScale = 0;
		[XmlIgnore]
		public int GainMappingScale
		{
			get
			{
				return _gainMappingScale;
			}
			set
			{
				_gainMappingScale = value;
			}
		}

		private CurrentGainStepInfo _currentGainStepInfo = null;
		[XmlIgnore]
		public CurrentGainStepInfo CurrentGainStepInfo
		{
			get
			{
				// The getter returns the stored table, the same one the other gain methods use.
				return _currentGainStepInfo;
			}

			set
			{
				_currentGainStepInfo = value;
			}
		}

		/// <summary>
		/// 创建默认步进表
		/// </summary>
		private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
		{
			CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();

			// The 64 steps match the six-bit CurrentGain field, so step number and register value
			// are the same.
			currentGainStepInfo.TotalStep = 64;
			for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
			{
				RegistorGainMapping mapping = new RegistorGainMapping();

				mapping.RegistorValue = (byte)i;
                // Gain rises linearly from 0.33 at step 0 to 1.00 at step 63; step 27 gives (33 +
                // 27/63*67)/100 ≈ 0.617.
                mapping.CurrentGain = (33 + ((float)i / 63) * 67) / 100;

				// Keys are the step numbers 0 to 63, which GetStepCurrentGain and GetGainRange
				// look up directly.
				currentGainStepInfo.GainStepMapping.Add(i, mapping);
			}

			return (currentGainStepInfo);
		}

		/// <summary>
		/// 获取当前Gain对应的驱动电阻（0-1）根据当前Gain和给定的驱动电阻，获取实际的驱动电流(mA)
		/// </summary>
		/// <param name="resitanceValue"></param>
		/// <param name="currentGain"></param>
		/// <returns></returns>
		public float GetCurrentFromGain(float resitanceValue, float currentGain)
		{
			// Computes 0.6 * gain * 24000 / resistance, which equals 14400 * gain / resistance;
			// gain 0.5 with resistance 7.2 gives 1000. A zero resistance yields float infinity
			// rather than an exception.
			float current = 0;

			//驱动电阻取值范围建议在6.56-246K
			current = ((0.6f * currentGain * 24 * 1000) / resitanceValue);

			return (current);
		}

		/// <summary>
		/// 根据当前驱动电阻（0-1）获取电阻对应的实际电流
		/// </summary>
		/// <param name="resitanceValue"></param>
		/// <param name="current"></param>
		/// <returns></returns>
		public float GetGainFromCurrent(float resitanceValue, float current)
		{
			float currentGain = 0;

			// Inverse of GetCurrentFromGain, using 14400.001 as the divisor: current 1000 with
			// resistance 7.2 gives about 0.5.
			currentGain = ((current * resitanceValue) / 14400.001f);

			return (currentGain);
		}

		/// <summary>
		/// 获取默认设置值
		/// </summary>
		/// <param name="defalutStep">默认步进</param>
		/// <param name="registorValue">默认寄存器索引</param>
		/// <param name="currentGain">默认增益值</param>
		public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
		{
			defalutStep = 0;
			registorValue = 0;
			currentGain = 0;

			// The default is fixed at step 27, whose table entry has register value 27 and gain ≈
			// 0.617.
			defalutStep = 27;

			RegistorGainMapping lastGainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
			registorValue = lastGainMapping.RegistorValue;
			currentGain = lastGainMapping.CurrentGain;
		}

		/// <summary>
		/// 根据当前的寄存器Gain值，获取增益对应的步进值以及实际的增益值
		/// </summary>
		/// <param name="registorValue">寄存器</param>
		/// <param name="step"></param>
		/// <param name="currentGain"></param>
		public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
		{
			// The register value is used directly as the step and clamped to TotalStep - 1 at the
			// top, so 70 becomes step 63 with gain 1.00; negative values are not clamped.
			step = registorValue;
            if (step >= _currentGainStepInfo.TotalStep)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
		}

		/// <summary>
		/// 获取当前参数对应下动态Gain的范围
		/// </summary>
		/// <param name="maxGain"></param>
		/// <param name="minGain"></param>
		public void GetGainRange(out float maxGain, out float minGain)
		{
			maxGain = 0;
			minGain = 0;

			// With no table both outputs stay 0; with the default table the minimum is 0.33 and
			// the maximum is 1.00.
			if (null != _currentGainStepInfo)
			{
				int totalStep=_currentGainStepInfo.TotalStep;

				minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
				maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
			}
		}

		/// <summary>
		/// 获取需要发送的命令（到驱动IC，特殊分组信息）
		/// </summary>
		/// <returns></returns>
		public System.Collections.Generic.List<RegisterCmdInfo> GetCurrentGainSendCmds()
		{
			// Builds one special-group command carrying the 128-byte image of all four channels,
			// addressed with high address 0x1B00 and low address 0.
			List<RegisterCmdInfo> registerCmdlist = new List<RegisterCmdInfo> {
				new RegisterCmdInfo()
				{
					Address = new RegisterAddress()
					{
						HightAddress = (ushort)(SpecialRegisterAddr >> 16),
						LowAddress = 0,
					},

					//寄存器数据
					RegisterData = GetSpecialGroupBytes(),
					RegisterType = RegisterGroupType.Special,
				},
			};

			return (registerCmdlist);
		}

		/// <summary>
		/// 获取处理读取Gain设定值需要多次读取寄存器的情况下需要发送的命令
		/// </summary>
		/// <returns></returns>
		public System.Collections.Generic.List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
		{
			// Describes one read of SpecialDataLen (128) bytes at the same special-group address.
			List<ScanParamRegisterReadCmd> registerCmdlist = new List<ScanParamRegisterReadCmd>() {
				new ScanParamRegisterReadCmd()
				{
					//数据长度
					ReadParamDataLength = SpecialDataLen,
					//当前只获取一个地址
					Address = new Common.RegisterAddress()
					{
						HightAddress = (ushort)(SpecialRegisterAddr >> 16),
						LowAddress = 0,
					},
				}
			};

			return null;
		}
		#endregion
	}

}
