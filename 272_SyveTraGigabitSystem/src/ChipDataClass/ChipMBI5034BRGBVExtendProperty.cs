/*
 * Holds four 16-bit first-group register words of an MBI5034B driver (red, green, blue and VRed)
 * and moves them, as an eight-byte block at offset 141, into and out of a scan-board parameter
 * table. FromArray and ToArray handle the table, and FromFirstGroupBytes and GetFirstGroupBytes do
 * the byte packing. The gain members expose per-color gains and a 64-step gain table. The
 * point-detect members build write and read commands for that same block. Advanced mode and
 * point-detect type are bit fields inside the VRed word, so any change to them reaches hardware
 * only when the block is serialized again.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the base type, so an importer asking for ChipBaseExtendPropey can
    /// receive this class.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI5034BRGBVExtendProperty
        : ChipBaseExtendPropey
         , IFirstGroupRegistor
         , ICurrentGainChip
        ,ISupportPointDetect
    {
        #region Define

        /// <summary>
        /// Size of the first register group: four 16-bit words, two bytes each, low byte first.
        /// </summary>
        const int RegistorDataLen = 8;
        #endregion

        #region Registors

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get { return 0x0; }
        }
        /// <summary>
        /// 是否进入高级模式寄存器
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Reads the field that UShortOperation addresses with bounds 0,0 in the VRed word,
                // and treats any nonzero result as true; the setter writes 1 or 0 into that same
                // field.
                return UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 0, 0) > 0;
            }
            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue
                            , 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 逐点检测类型
        /// </summary>
        public byte PointDetectType
        {
            get
            {
                // Shares the VRed word with IsAdvancedMode, in the field bounded by 7 and 4; the
                // setter passes the byte through with no range check here.
                return (byte)UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 7, 4);
            }
            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue
                                             , 7, 4, value);
            }
        }
        #endregion

        #region 基本参数
        /// <summary>
        /// One register holder per color; this class uses only their FirstRegValue and CurrentGain.
        /// The fourth holder, VRedProperty, also carries the mode bits read by IsAdvancedMode and
        /// PointDetectType.
        /// </summary>
        public ChipMBI5034BExtendProperty RedProperty = new ChipMBI5034BExtendProperty();
        public ChipMBI5034BExtendProperty GreenProperty = new ChipMBI5034BExtendProperty();
        public ChipMBI5034BExtendProperty BlueProperty = new ChipMBI5034BExtendProperty();
        // 行规参数
        public ChipMBI5034BExtendProperty VRedProperty = new ChipMBI5034BExtendProperty();
        #endregion

        #region Gamma相关
        //选择Gamme段的对应
        int _gainMappingScale = 0;
        CurrentGainStepInfo _currentGainStepInfo = null;
        #endregion

        public ChipMBI5034BRGBVExtendProperty()
        {
            this.ChipType = ChipType.Chip_MBI5034B;

            // Builds the 64-step gain table that GetDefaultGain, GetStepCurrentGain and
            // GetGainRange read until the CurrentGainStepInfo setter replaces it.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();

            // TheTallyMode is read from the VRed word's point-detect bits at this moment; the
            // holders already exist because field initializers run before the constructor body.
            // Later changes to PointDetectType do not flow back into this object; only
            // GetPointDetectRegistorCmdInfo copies, and in the other direction.
            _pointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.RgbAndVR,
                IsUseThreshold = false,
                Threshold = ThresholdType.Low,
                ThresholdGradeCount = 4,
                ConfigGroupType = RegisterGroupType.FirstGroup,
                IsNeedConfigRegister = true,
                TheTallyMode = PointDetectType
            };
            IsNeedConfigureReg = true;
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is ChipMBI5034BRGBVExtendProperty)
            {
                ChipMBI5034BRGBVExtendProperty dest = (ChipMBI5034BRGBVExtendProperty)obj;
                // Copies the two bit-field flags first, then each holder in turn; the && chain
                // stops at the first holder whose CopyTo fails, and false is returned with the
                // earlier copies already applied.
                dest.IsAdvancedMode = this.IsAdvancedMode;
                dest.PointDetectType = this.PointDetectType;

                if (this.RedProperty.CopyTo(dest.RedProperty)
                    && this.GreenProperty.CopyTo(dest.GreenProperty)
                    && this.BlueProperty.CopyTo(dest.BlueProperty)
                    && this.VRedProperty.CopyTo(dest.VRedProperty)
                    )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null rather than a partial copy when CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipMBI5034BRGBVExtendProperty instance = new ChipMBI5034BRGBVExtendProperty();
            if (this.CopyTo(instance))
            {
                return instance;
            }
            else
            {
                return null;
            }
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Accepts only a buffer longer than 130 bytes; the block then goes to
            // FirstRegisterAddr (141) for eight bytes, up to index 148.
            if (data != null && data.Length > 130)
            {
                // Byte 35 is set to zero on every accepted call, independent of the register
                // words.
                data[35] = 0;
                byte[] firstGroupBytes = this.GetFirstGroupBytes();
                if(firstGroupBytes != null && firstGroupBytes.Length > 0)
                {
                    Array.Copy(firstGroupBytes, 0, data, this.FirstRegisterAddr, firstGroupBytes.Length);
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes is accepted;
            // anything else returns false and leaves state unchanged.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            byte[] firstGroupData = null;
            firstGroupData = new byte[RegistorDataLen];
            // Takes the eight bytes from offset 141, where ToArray writes them, so a ToArray then
            // FromArray pair round-trips the four words.
            Array.Copy(data, this.FirstRegisterAddr, firstGroupData, 0, RegistorDataLen);
            this.FromFirstGroupBytes(firstGroupData);
            // Hands this object itself, not a copy, to the scan property, so later edits here show
            // through scanProperty.ChipPropey.
            scanProperty.ChipPropey = this;

            return true;
        }

        #region 实现IFirstGroupRegistor接口
        public int FirstDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }

        public int FirstStartIndex
        {
            get
            {
                return 0x1000000 * 2;
            }
        }

        public int FirstRegisterAddr
        {
            get
            {
                // 141 equals 0x8D, the LowAddress used in the send and read commands below.
                return 141;
            }
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            // Little-endian: the even index is the low byte and the odd index the high byte, so
            // bytes 0x6B, 0x3C give 0x3C6B, the color default. Bytes past the eighth are ignored,
            // and a shorter array leaves all four words unchanged.
            RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        public byte[] GetFirstGroupBytes()
        {
            // Inverse of FromFirstGroupBytes: each word is split low byte then high byte, so a
            // VRed value of 0x0010 becomes 0x10, 0x00 at indexes 6 and 7.
            byte[] data = new byte[]
                    {

                        (byte)(RedProperty.FirstRegValue),
                        (byte)(RedProperty.FirstRegValue >> 8),
                        (byte)(GreenProperty.FirstRegValue),
                        (byte)(GreenProperty.FirstRegValue >> 8),
                        (byte)(BlueProperty.FirstRegValue),
                        (byte)(BlueProperty.FirstRegValue >> 8),
                        (byte)(VRedProperty.FirstRegValue),
                        (byte)(VRedProperty.FirstRegValue >> 8),
                    };
            return data;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // Always throws NotSupportedException; the first-group write commands come from
            // GetCurrentGainSendCmds and GetPointDetectRegistorCmdInfo.
            throw new NotSupportedException();
        }
        public override void SetChipRegisterDefaultValue()
        {
            //设置寄存器默认值
            RedProperty.FirstRegValue = 0x3C6B;
            // Red, green and blue share one default word. VRed gets its own value, which also sets
            // IsAdvancedMode and PointDetectType because both read that word.
            GreenProperty.FirstRegValue = 0x3C6B;
            BlueProperty.FirstRegValue = 0x3C6B;
            VRedProperty.FirstRegValue = 0x10;
        }
        #endregion

        #region 实现ICurrentGainChip 接口

        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }
            set
            {
                // The int is cast to ushort with no range check, so in the default unchecked
                // context 65536 becomes 0 and -1 becomes 65535.
                this.RedProperty.CurrentGain = (ushort)value;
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
                this.GreenProperty.CurrentGain = (ushort)value;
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
                this.BlueProperty.CurrentGain = (ushort)value;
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
                this.VRedProperty.CurrentGain = (ushort)value;
            }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Reports true: GetCurrentGainSendCmds writes the whole eight-byte block, mode bits
            // included, so the words here should hold current register contents before a gain is
            // sent.
            get { return true; }
        }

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
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Each read builds a fresh default table. The setter instead replaces the stored
                // table used by GetDefaultGain, GetStepCurrentGain and GetGainRange, so a table
                // set here is not what this getter returns.
                return this.CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo newStep = new CurrentGainStepInfo();
            newStep.TotalStep = 64;

            for (int i = 0; i < newStep.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                if(i <= 43)
                {
                    mapping.RegistorValue = i;
                    // Steps 0 to 43 rise by 2.03 percentage points from 12.5%: step 0 gives 0.125,
                    // and step 43 gives (12.5 + 87.29) / 100 = 0.9979.
                    mapping.CurrentGain = (12.5f + i * 2.03f) / 100.0f;
                    newStep.GainStepMapping.Add(i, mapping);
                }
                else
                {
                    mapping.RegistorValue = i;
                    // Steps 44 to 63 rise by 5 points from 100%: step 44 gives 1.05, and step 63
                    // gives 2.0, the top of the range.
                    mapping.CurrentGain = (100.0f + (i - 43) * 5) / 100.0f;
                    newStep.GainStepMapping.Add(i, mapping);
                }
            }
            newStep.TotalStep = 64;

            return newStep;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float currentValue = 0;
            // Multiplies the gain by 14400 (0.6 × 24 × 1000) and divides by the resistance; gain
            // 1.0 at resistance 1000 gives 14.4. A resistance of zero yields infinity under float
            // division.
            currentValue = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return currentValue;

        }
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0;
            // Near-inverse of GetCurrentFromGain with divisor 14400.001, so 14.4 at resistance
            // 1000 gives back about 1.0.
            currentGain = current * resitanceValue / 14400.001f;
            return currentGain;
        }
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 43 is the last step of the lower segment, with gain 0.9979 in the default
            // table.
            defalutStep = 43;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        /// <summary>
        /// 获取Step对应的增益
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Register value and step are the same number in this table, so the valid inputs are
            // the keys 0 to 63.
            step = registorValue;//根据寄存器值查找相关Step
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取增益的范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                // Minimum and maximum come from the first and last steps, 0.125 and 2.0 with the
                // default table; both stay 0 when no table is set.
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        //Registor中对应的增益状态，只用于查找，不用于更新   和IFirstMatchChip有些区别
        /// <summary>
        /// 取得行的对应增益的寄存器值
        /// </summary>
        /// <returns>返回要发送的寄存器命令</returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {            
            List<RegisterCmdInfo> cmdList = new List<RegisterCmdInfo>();
            // Writes the full first group at high address 0x200 and low address 0x08D (141), so
            // the color gains and the VRed mode bits are sent together.
            RegisterCmdInfo cmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.FirstGroup,
                RegisterData = this.GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x08D,
                }
            };
            cmdList.Add(cmd);
            return cmdList;

        }

        //Registor中对应的增益状态，只用于查找，不用于更新   和IFirstMatchChip有些区别
        /// <summary>
        /// 取得行的对应增益的寄存器值
        /// </summary>
        /// <returns>返回要读取的寄存器命令</returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null, not an empty list.
            return null;
        }

        #endregion
        /// <summary>
        /// 是否需要配置寄存器参数，设置增益和逐点检测是两个独立的命令
        /// </summary>
        bool IsNeedConfigureReg
        {
            get;
            set;
        }
        #region ISupportPointDetect
        PointDetectParameter _pointDetectParameter = null;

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

        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // Copies the requested mode into the VRed word before the bytes are serialized below,
            // so the command carries it; in the reverse order the old mode would be sent.
            PointDetectType = this.PointDetectParameter.TheTallyMode;

             List<RegisterCmdInfo> listCmd = new List<RegisterCmdInfo>()
                     {
                         new RegisterCmdInfo()
                         {
                             Address = new ChipCommonData.RegisterAddress()
                             {
                                HightAddress = 0x200,
                                LowAddress = 141
                             },
                             RegisterData = this.GetFirstGroupBytes(),
                             RegisterType = RegisterGroupType.FirstGroup
                         }
                     };
            return listCmd;
        }

        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            // Reads back eight bytes, the whole first group, from the address the write commands
            // target; FromFirstGroupBytes can decode such a block.
            List<ScanParamRegisterReadCmd> listCmd = new List<ScanParamRegisterReadCmd>()
                     {
                         new ScanParamRegisterReadCmd()
                         {
                             ReadParamDataLength = 8,
                              Address = new ChipCommonData.RegisterAddress()
                             {
                                HightAddress = 0x200,
                                LowAddress = 141
                             },
                             RegisterType = RegisterGroupType.FirstGroup
                         }
                     };
            return listCmd;
        }
        #endregion
    }
}
