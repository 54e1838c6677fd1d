using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Xml.Serialization;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    #region HardwareModel
    /// <summary>
    /// ICND2126 chip extend property
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipICND2126RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor
        , ICurrentGainChip, ISupportPointDetect
    {
        /// <summary>
        /// Four channels with one 16-bit register each make 8 bytes. The same length serves both
        /// groups and the point detect read.
        /// </summary>
        private const int RegistorDataLen = 8;
        #region The chip extend property must Implement Methods

        /// <summary>
        /// Indicating whether use new module.
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The Chip Lib Version.
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Get or set key color correction is advanced mode.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Bit 0 of the VRed first register. The default VRed value 0x0010 leaves it 0, so
                // advanced mode is off.
                return UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 0, 0) > 0;
            }

            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 0, 0
                    , (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// point Detect Types.
        /// <para>[VRed.F.7-04]:0：Except extraordinary situations, most
        /// part of light spots have lamp bead error.</para>
        /// <para>1: Except extraordinary situations, most
        /// part of light spots have driver IC error.</para>
        /// </summary>
        public byte PointDetectType
        {
            get
            {
                //VRed.F.7-04
                return (byte)UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 7, 4);
            }

            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 7, 4
                    , value);
            }
        }

        /// <summary>
        /// Set a bit of red、green、blue register(f.0x0.9) is always 1 or 0.
        /// <para>1 is always.</para>
        /// <para>2 is Don't care.</para>
        /// </summary>
        public byte SetSpecialBit9
        {
            get
            {
                //f.0x0.9
                return (byte)UShortOperation.GetBitsValue(this.RedProperty.FirstRegValue, 9, 9);
            }

            set
            {
                // The same bit is written to red, green and blue, but the getter reads red only.
                this.RedProperty.FirstRegValue = UShortOperation.SetBitsValue(
                    this.RedProperty.FirstRegValue, 9, 9, value);
                this.GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(
                    this.GreenProperty.FirstRegValue, 9, 9, value);
                this.BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(
                    this.BlueProperty.FirstRegValue, 9, 9, value);
            }
        }

        /// <summary>
        /// Set a bit of red、green、blue register(f.0x0.7,09-12) is always 1 or 0.
        /// <para>1 is Always.</para>
        /// <para>2 is Don't care.</para>
        /// </summary>
        public byte SetSpecialBit7
        {
            get
            {
                //f.0x0.7
                return (byte)UShortOperation.GetBitsValue(this.RedProperty.FirstRegValue, 7, 7);
            }

            set
            {
                this.RedProperty.FirstRegValue = UShortOperation.SetBitsValue(
                    this.RedProperty.FirstRegValue, 7, 7, value);
                this.GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(
                    this.GreenProperty.FirstRegValue, 7, 7, value);
                this.BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(
                    this.BlueProperty.FirstRegValue, 7, 7, value);
            }
        }

        /// <summary>
        /// ICND2126CChipExtendProperty object for red color .
        /// </summary>
        public ChipICND2126ExtendProperty RedProperty = new ChipICND2126ExtendProperty();

        /// <summary>
        /// ICND2126CChipExtendProperty object for green color .
        /// </summary>
        public ChipICND2126ExtendProperty GreenProperty = new ChipICND2126ExtendProperty();

        /// <summary>
        /// ICND2126CChipExtendProperty object for blue color .
        /// </summary>
        public ChipICND2126ExtendProperty BlueProperty = new ChipICND2126ExtendProperty();

        /// <summary>
        /// ICND2126CChipExtendProperty object for p color .
        /// </summary>
        public ChipICND2126ExtendProperty VRedProperty = new ChipICND2126ExtendProperty();

        private int _gainMappingScale = 0;

        private CurrentGainStepInfo _currentGainStepInfo = null;

        private PointDetectParameter _pointDetectParameter = null;

        /// <summary>
        /// Initializes a new instance of the chip extend property.
        /// </summary>
        public ChipICND2126RGBVExtendProperty()
        {
            base.ChipType = ChipType.Chip_ICND2126;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            // Threshold and TheTallyMode are read from the channel state as it stands at
            // construction. SetChipRegisterDefaultValue is not called here, and later register
            // changes do not update this parameter.
            _pointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.ShortDetect,
                IsUseThreshold = true,
                Threshold = (ThresholdType)(RedProperty.ShortDetection + 1),
                ThresholdGradeCount = 8,
                ConfigGroupType = RegisterGroupType.DriverIcRegister,
                IsNeedConfigRegister = true,
                TheTallyMode = PointDetectType
            };
            IsNeedConfigureReg = true;
        }

        /// <summary>
        /// Creates a new object that is a copy of the property.
        /// </summary>
        /// <param name="obj">object to copy</param>
        /// <returns>Return true if copy successfully; otherwise, return false.</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is ChipICND2126RGBVExtendProperty))
                return false;

            ChipICND2126RGBVExtendProperty property = (ChipICND2126RGBVExtendProperty)obj;
            property.IsAdvancedMode = this.IsAdvancedMode;
            property.PointDetectType = this.PointDetectType;
            // The && stops at the first channel that fails, so on false the target may already
            // hold some copied channels. Gain mapping scale, step table and point detect parameter
            // are not copied.
            if (this.RedProperty.CopyTo(property.RedProperty)
                && this.GreenProperty.CopyTo(property.GreenProperty)
                && this.BlueProperty.CopyTo(property.BlueProperty)
                && this.VRedProperty.CopyTo(property.VRedProperty))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clone a new object that is a copy of the property.
        /// </summary>
        /// <returns>Return a new object that is a copy of the property. If failed, return null.</returns>
        public override object Clone()
        {
            ChipICND2126RGBVExtendProperty newProperty = new ChipICND2126RGBVExtendProperty();
            if (CopyTo(newProperty))
                return newProperty;
            return null;
        }

        /// <summary>
        /// Convert this property to byte data.
        /// </summary>
        /// <param name="scanProperty">scan board property</param>
        /// <param name="data">in parameter table data</param>
        /// <returns>Return true if successfully; otherwise, return false.</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length <= 130)
                return false;

            // Byte 35 of the table is cleared on every write, whatever the channel values are.
            data[35] = 0;

            byte[] firstGroup = GetFirstGroupBytes();
            if (null != firstGroup && firstGroup.Length > 0)
            {
                // The first group is 8 bytes written at table offset 141: red, green, blue and
                // VRed, each low byte first.
                System.Array.Copy(firstGroup, 0, data, FirstRegisterAddr, firstGroup.Length);
            }

            byte[] secondGroup = GetSecondGroupBytes();
            if (null != secondGroup && secondGroup.Length > 0)
            {
                System.Array.Copy(secondGroup, 0, data, SecondRegisterAddr, secondGroup.Length);
            }

            return true;
        }

        /// <summary>
        /// Initial this property from byte data.
        /// </summary>
        /// <param name="data">in parameter table data</param>
        /// <param name="scanProperty">scan board property</param>
        /// <returns>Return true if successfully; otherwise, return false.</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
                return false;

            byte[] tempValue = null;
            // One buffer serves both groups. This works because FromFirstGroupBytes has finished
            // with it before the second copy overwrites it.
            tempValue = new byte[RegistorDataLen];

            #region Get firstGroup bytes

            Array.Copy(data, FirstRegisterAddr, tempValue, 0, RegistorDataLen);

            FromFirstGroupBytes(tempValue);
            #endregion

            Array.Copy(data, SecondRegisterAddr, tempValue, 0, RegistorDataLen);

            FromSecondGroupBytes(tempValue);

            // On success the scan property's chip property becomes this instance.
            scanProperty.ChipPropey = this;

            return true;
        }
        #endregion

        #region first group registor implementation

        /// <summary>
        /// B:First group data length.
        /// </summary>
        public int FirstDataLen { get { return RegistorDataLen; } }

        /// <summary>
        /// B:First group data start index in parameter table;
        /// D30~D28: BankIndex. D26: Parallel or Serial flag, 1: Serial
        /// </summary>
        public int FirstStartIndex
        {
            get
            {
                // The first group of Data Parallel; Bank register start address.
                return 0x2000000;
            }
        }

        /// <summary>
        /// The first register group address from driver port to specter port.
        /// </summary>
        public int FirstRegisterAddr { get { return 141; } }

        /// <summary>
        /// Initializes this object from first group of registor values.
        /// </summary>
        /// <param name="data">first group of registor values</param>
        /// <returns>Return true if success; otherwise, return false.</returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
                return false;

            // Values are read low byte first, so bytes 0x2B, 0xC0 give 0xC02B. Extra bytes beyond
            // 8 are ignored, and on false no channel changes.
            RedProperty.FirstRegValue = (UInt16)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (UInt16)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (UInt16)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (UInt16)(data[6] + (data[7] << 8));

            return true;
        }

        /// <summary>
        /// Convert This object into first group of registor values.
        /// </summary>
        /// <returns>first group of registor values</returns>
        public byte[] GetFirstGroupBytes()
        {
            // Each channel's 16-bit register is split low byte first, so 0xC02B becomes 0x2B,
            // 0xC0. This is the inverse of FromFirstGroupBytes.
            byte[] data =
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

            return data;
        }

        /// <summary>
        /// Gets the register command information for send first group registor values to chip.
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // Register commands for this group are built by GetCurrentGainSendCmds and
            // GetPointDetectRegistorCmdInfo instead; calling this always throws.
            throw new NotSupportedException();
        }
        #endregion

        #region second group registor implementation

        /// <summary>
        /// B:Second group data length.
        /// </summary>
        public int SecondDataLen { get { return RegistorDataLen; } }

        /// <summary>
        /// B:Second group data start index in parameter table.
        /// </summary>
        public int SecondStartIndex { get { return 8; } }

        /// <summary>
        /// REG_GCR_Update:The Second register group address from driver port to specter port.
        /// </summary>
        public int SecondRegisterAddr { get { return 234; } }

        /// <summary>
        /// Convert This object into Second group of registor values.
        /// </summary>
        /// <returns>Second group of registor values</returns>
        public byte[] GetSecondGroupBytes()
        {
            byte[] data =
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

            return data;
        }

        /// <summary>
        /// Initializes this object from Second group of registor values.
        /// </summary>
        /// <param name="data">Second group of registor values</param>
        /// <returns>Return true if success; otherwise, return false.</returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
                return false;

            RedProperty.SecondRegValue = (UInt16)(data[0] + (data[1] << 8));
            GreenProperty.SecondRegValue = (UInt16)(data[2] + (data[3] << 8));
            BlueProperty.SecondRegValue = (UInt16)(data[4] + (data[5] << 8));
            VRedProperty.SecondRegValue = (UInt16)(data[6] + (data[7] << 8));

            return true;
        }

        /// <summary>
        /// Gets the register command information for send Second group registor values to chip.
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            // Always throws; the second group has no command of its own here.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Set chip default config value.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            #region Red
            RedProperty.FirstRegValue = 0xC02B;

            // First registers are the same for red, green and blue, while the second registers
            // differ per channel.
            RedProperty.SecondRegValue = 0x410C;
            #endregion

            #region Green
            GreenProperty.FirstRegValue = 0xC02B;

            GreenProperty.SecondRegValue = 0x410A;
            #endregion

            #region Blue
            BlueProperty.FirstRegValue = 0xC02B;

            BlueProperty.SecondRegValue = 0x4108;
            #endregion

            #region VRed
            // Only the VRed first register is set; the VRed second register keeps whatever value
            // it already held.
            VRedProperty.FirstRegValue = 0x0010;
            #endregion
        }

        #endregion

        #region ICurrentChip interface implementation

        /// <summary>
        /// Gets/Sets red channel current gain value.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.CurrentGain; }
            // The cast wraps out-of-range values before they reach the channel, so -1 becomes
            // 65535.
            set { RedProperty.CurrentGain = (UInt16)value; }
        }

        /// <summary>
        /// Gets/Sets reen channel current gain value.
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (UInt16)value; }
        }

        /// <summary>
        /// Gets/Sets blue channel current gain value.
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (UInt16)value; }
        }

        /// <summary>
        /// Gets/Sets vred channel current gain value.
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (UInt16)value; }
        }

        /// <summary>
        /// Gets a value indicating whether you need to read registor before send gain.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // The gain command writes the whole first group, including bits this class holds for
            // other features, so reading the registers first keeps those bits current.
            get { return true; }
        }

        /// <summary>
        /// Gets/Sets the Gain mapping scale.
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        /// <summary>
        /// 1000 topCurrentGain mA;(12.5+i*1.17)%,i = 0--31;(50.8+(i-32)*4.615)%,i=32--63
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns the table held in _currentGainStepInfo. A table assigned through the
                // setter is used by GetDefaultGain, GetStepCurrentGain and GetGainRange, and it
                // is also returned by this getter.
                CurrentGainStepInfo stepInfo = _currentGainStepInfo;

                return stepInfo;
            }

            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Create current gain step info.
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            //1000 topCurrentGain mA;(12.5+i*1.17)%,i = 0--31;(50.8+(i-32)*4.615)%,i=32--63

            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            // Register value equals step for all 64 steps.
            stepInfo.TotalStep = 64;
            for (int i = 0; i < stepInfo.TotalStep; i++)
            {
                RegistorGainMapping gainMap = new RegistorGainMapping();
                if (i <= 31)
                {
                    gainMap.RegistorValue = i;
                    // Gains are fractions, not percentages. Step 0 gives 0.125 and step 31 gives
                    // (12.5 + 31 * 1.17) / 100 = 0.4877.
                    gainMap.CurrentGain = (12.5f + i * 1.17f) / 100;

                    stepInfo.GainStepMapping.Add(i, gainMap);
                }
                else
                {
                    gainMap.RegistorValue = i;
                    // The slope is steeper above step 31. Step 32 gives 0.508 and step 63 gives
                    // (50.8 + 31 * 4.615) / 100 ≈ 1.9387.
                    gainMap.CurrentGain = (50.8f + (i - 32) * 4.615f) / 100;

                    stepInfo.GainStepMapping.Add(i, gainMap);
                }
            }
            stepInfo.TotalStep = 64;
            return stepInfo;
        }

        /// <summary>
        /// Calc current value from where chip top gain values.
        /// </summary>
        /// <param name="resitanceValue">(K Miliamp)Resistance value of ICND2126 IC external resistance.</param>
        /// <param name="currentGain">current gain value.(unit:percent, 50%--100%)</param>
        /// <returns>Return current value.</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float temp = 0.0f;
            // For example, gain 1.0 and resistance 1000 give 0.6 * 24 * 1000 / 1000 = 14.4. A zero
            // resistance gives Infinity under float division, or NaN when the gain is also 0.
            temp = (0.6f * currentGain * 24.0f * 1000.0f) / (float)resitanceValue;
            return temp;
        }

        /// <summary>
        /// Calc chip top gain values from where current value.
        /// </summary>
        /// <param name="resitanceValue">(K Miliamp)Resistance value of ICND2126 IC external resistance.</param>
        /// <param name="current">display current value, unit:mA.</param>
        /// <returns>Return chip top gain</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            //gain = (I * R) / (0.6 * 24 *1000);
            float temp = 0.0f;
            // This is the inverse of GetCurrentFromGain, so current 14.4 with resistance 1000
            // gives gain 1.0.
            temp = (current * resitanceValue) / (0.6f * 24.0f * 1000.0f);
            return temp;
        }

        /// <summary>
        /// Gets current step default value.
        /// </summary>
        /// <param name="defalutStep">The default step value</param>
        /// <param name="registorValue">The default registor value</param>
        /// <param name="currentGain">The current gain retated default step</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 43 maps to register 43 and gain (50.8 + 11 * 4.615) / 100 ≈ 1.0157. The step
            // table must be non-null and must contain key 43.
            defalutStep = 43;
            RegistorGainMapping regGainMap = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = regGainMap.RegistorValue;
            currentGain = regGainMap.CurrentGain;
        }

        /// <summary>
        /// Gets current gain by registor value.
        /// </summary>
        /// <param name="registorValue"> registor value.</param>
        /// <param name="step">current step</param>
        /// <param name="currentGain"> current gain</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Register value and step are the same number. registorValue must be a key of the
            // table, which is 0..63 for the built-in one.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// Gets the gain range.
        /// </summary>
        /// <param name="maxGain">maximum gain value,unit:percent, 50%--100%</param>
        /// <param name="minGain">minimum gain value,unit:percent, 50%--100%</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0f;
            minGain = 0f;
            // With no table, both outputs stay 0. The table's keys are assumed to run from 0 to
            // TotalStep - 1. For the built-in table, min is 0.125 and max is about 1.9387.
            if (null != _currentGainStepInfo)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// Gets sets current gain value command.
        /// </summary>
        /// <returns>Return sets current gain value command.</returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdInfoList = new List<RegisterCmdInfo>();

            // All four channels' first registers go in one command at high address 0x200 and low
            // address 141.
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.DriverIcRegister,
                RegisterData = GetFirstGroupBytes(),
                Address = new RegisterAddress()
                { HightAddress = 0x200, LowAddress = (ushort)FirstRegisterAddr },
            };
            cmdInfoList.Add(cmdInfo);

            return cmdInfoList;
        }

        /// <summary>
        /// Gets read current gain value command.
        /// </summary>
        /// <returns>Return read current gain value command.</returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Always null; callers must handle a null list.
            return null;
        }
        #endregion

        #region ISupportPointDetect Members

        /// <summary>
        /// Gets a value indicating whether is need configure register.
        /// </summary>
        private bool IsNeedConfigureReg { get; set; }

        /// <summary>
        /// Gets or sets the point detect parameter.
        /// </summary>
        public PointDetectParameter PointDetectParameter
        {
            get
            {
                return _pointDetectParameter;
            }
            set
            {
                _pointDetectParameter = value;
            }
        }

        /// <summary>
        /// Gets point detect check register command info.
        /// </summary>
        /// <returns>Return check registor command info list.</returns>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            //Note
            //1)The D3, D2, D1 bit of FirstRegVale are ShortDetection resistance register bits. 
            //It is recommended that the D3, D2, D2 of the three-color FirstRegValue be set to the same value.

            RedProperty.ShortDetection = GreenProperty.ShortDetection = BlueProperty.ShortDetection =
                (byte)(this.PointDetectParameter.Threshold - 1);

            // Threshold was stored with 1 subtracted above, the inverse of the +1 in the
            // constructor, so the two offsets must stay paired. The tally mode goes into bits 7..4
            // of the VRed first register.
            this.PointDetectType = _pointDetectParameter.TheTallyMode;

            //Always be "1"
            SetSpecialBit9 = 1;

            //Always be "0" whether point detect or open point
            SetSpecialBit7 = 0;

            // The bytes are taken only after the threshold, tally mode and bits 9 and 7 have been
            // written above, so the command carries the new values. Building the list earlier
            // would send the previous register contents. This method changes the object's register
            // state as well as returning the command.
            List<RegisterCmdInfo> cmdInfos = new List<RegisterCmdInfo>() 
            {
                new RegisterCmdInfo()
                {
                    Address = new RegisterAddress()
                    {
                        HightAddress = 0x200,
                        LowAddress = (ushort)FirstRegisterAddr,
                    },
                    RegisterData = GetFirstGroupBytes(),
                    RegisterType = RegisterGroupType.DriverIcRegister,
                }
            };

            return cmdInfos;
        }

        /// <summary>
        /// Gets point detect rading register command info.
        /// <para>Only reading the first group registor value.</para>
        /// </summary>
        /// <returns>Return reading register command info list.</returns>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            List<ScanParamRegisterReadCmd> cmdInfos = new List<ScanParamRegisterReadCmd>() 
            {

                new ScanParamRegisterReadCmd()
                {
                    // This reads 8 bytes at the same address the write commands use, so the result
                    // fits FromFirstGroupBytes. The second group is not read.
                    ReadParamDataLength = RegistorDataLen,
                    Address = new Common.RegisterAddress() { HightAddress = 0x200, LowAddress = (ushort)(FirstRegisterAddr) },
                    RegisterType = RegisterGroupType.DriverIcRegister
                },
            };

            return cmdInfos;
        }
        #endregion
    }
    #endregion
}
