/*
 * Groups four RT5938SS configuration words (red, green, blue and VRed) and moves them between the
 * object model and the chip's byte-level parameter table. GetFirstGroupBytes packs the words
 * little-endian into eight bytes in that colour order, and FromFirstGroupBytes reverses the
 * packing. ToArray, FromArray and the gain and point-detect command builders all go through that
 * pair at register address 0x8d. Current gain maps through a 56-step table built in the
 * constructor. The command builders serialize the live words, so any property changes made before
 * they run are what the chip receives.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported as ChipBaseExtendPropey for composition; it also implements the first-group
    /// register, current-gain and point-detect interfaces.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipRT5938SS_ComRGBVExtendProperty : ChipBaseExtendPropey,IFirstGroupRegistor,ICurrentGainChip,ISupportPointDetect
    {
        public ChipRT5938SS_ComRGBVExtendProperty()
        {
            this.ChipType = Common.ChipType.Chip_RT5938SS_Common;
            // The table has to exist before any gain lookup, because GetDefaultGain and
            // GetStepCurrentGain index it without a null check.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            // Field initializers have already created RedProperty with a zeroed word, so
            // OpenCircuitLevel reads 0 and the initial threshold is enum value 1.
            // GetPointDetectRegistorCmdInfo subtracts that 1 again when it writes a level.
            _pointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.DetectAllPoint,
                IsUseThreshold = true,
                Threshold = (ThresholdType)(RedProperty.OpenCircuitLevel + 1),
                ThresholdGradeCount = 4,
                ConfigGroupType = RegisterGroupType.RegisterGroup_2nd,
                IsNeedConfigRegister = true
            };
            IsNeedConfigureReg = true;
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Kept in bit 0 of the VRed word, so it travels with the VRed bytes in every packed group.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return ((byte)UShortOperation.GetBitsValue(this.VRedProperty.RegisterArray[0], 0, 0) <= 0) ? false : true;
            }
            set
            {
                this.VRedProperty.RegisterArray[0] = this.VRedProperty.RegisterArray[0].SetBitsValue(0, 0, (ushort)((value == true) ? 1 : 0));
            }
        }

        /// <summary>
        /// The four channel copies are chained with &amp;&amp;, so a failure skips the remaining
        /// copies and leaves the target partly updated.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipRT5938SS_ComRGBVExtendProperty))
            {
                return false;
            }
            ChipRT5938SS_ComRGBVExtendProperty property = (ChipRT5938SS_ComRGBVExtendProperty)obj;

            property.IsAdvancedMode = this.IsAdvancedMode;
            if (this.RedProperty.CopyTo(property.RedProperty) && this.GreenProperty.CopyTo(property.GreenProperty)
                && this.BlueProperty.CopyTo(property.BlueProperty) && this.VRedProperty.CopyTo(property.VRedProperty))
            {
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            ChipRT5938SS_ComRGBVExtendProperty clone = new ChipRT5938SS_ComRGBVExtendProperty();
            
            return (CopyTo(clone) ? clone : null);
        }

        /// <summary>
        /// Rejects null or arrays of 352 bytes or fewer, so at least 353 bytes are required. Only
        /// byte 35 and offsets 0x8d through 0x94 (141 to 148) are written.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length <= 352)
            {
                return false;
            }
            data[35] = 0;

            byte[] firstGroupBytes = GetFirstGroupBytes();
            if (firstGroupBytes != null && firstGroupBytes.Length != 0)
            {
                Array.Copy(firstGroupBytes, 0, data, FirstRegisterAddr, firstGroupBytes.Length);
            }
            return true;
        }

        /// <summary>
        /// Accepts only a table of exactly MAX_PARAMETER_TABLE_LEN bytes. A null array throws on
        /// the Length check instead of returning false.
        /// </summary>
        public override bool FromArray(byte[] data/*从数组值中解析*/, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != SyveTra.GigabitSystem.Common.MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            byte[] buffer = new byte[8];
            // The fixed 8 equals FirstDataLen while REG_LENGTH is 1.
            Array.Copy(data, this.FirstRegisterAddr, buffer, 0, 8);
            FromFirstGroupBytes(buffer);

            // Hands this object to the scan property, so the parsed words become its chip
            // settings.
            scanProperty.ChipPropey = this;
            return true;
        }

        /// <summary>
        /// Each colour's RegisterArray holds only one word. Raising this value without enlarging
        /// those arrays would make the pack and unpack loops index past them.
        /// </summary>
        public readonly int REG_LENGTH = 1;
        public ChipRT5938SS_ComExtendProperty RedProperty = new ChipRT5938SS_ComExtendProperty();
        public ChipRT5938SS_ComExtendProperty GreenProperty = new ChipRT5938SS_ComExtendProperty();
        public ChipRT5938SS_ComExtendProperty BlueProperty = new ChipRT5938SS_ComExtendProperty();
        public ChipRT5938SS_ComExtendProperty VRedProperty = new ChipRT5938SS_ComExtendProperty();

        public int FirstDataLen
        {
            get
            {
                return (REG_LENGTH * 8);
            }
        }

        public int FirstStartIndex
        {
            get
            {
                return 33554432;
            }
        }
        public int FirstRegisterAddr  
        {
            get
            {
                return 0x8d;
            }
        }

        /// <summary>
        /// Each word is the low byte plus the high byte shifted left by 8; for example, bytes 0x34
        /// and 0x12 at positions 0 and 1 give red the word 0x1234.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                this.RedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 0] + (data[i * 8 + 1] << 8));
                this.GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] + (data[i * 8 + 3] << 8));
                this.BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] + (data[i * 8 + 5] << 8));
                this.VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] + (data[i * 8 + 7] << 8));
            }

            return true;
        }
        
        /// <summary>
        /// Reverses FromFirstGroupBytes: the byte cast keeps the low 8 bits and the shift by 8
        /// yields the high byte, so a red word of 0x1234 becomes data[0]=0x34 and data[1]=0x12.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] data = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[i * 8 + 0] = (byte)(this.RedProperty.RegisterArray[i]);
                data[i * 8 + 1] = (byte)(this.RedProperty.RegisterArray[i] >> 8);
                data[i * 8 + 2] = (byte)(this.GreenProperty.RegisterArray[i]);
                data[i * 8 + 3] = (byte)(this.GreenProperty.RegisterArray[i] >> 8);
                data[i * 8 + 4] = (byte)(this.BlueProperty.RegisterArray[i]);
                data[i * 8 + 5] = (byte)(this.BlueProperty.RegisterArray[i] >> 8);
                data[i * 8 + 6] = (byte)(this.VRedProperty.RegisterArray[i]);
                data[i * 8 + 7] = (byte)(this.VRedProperty.RegisterArray[i] >> 8);
            }
            return data;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// Writes the same word to red, green and blue only. VRed keeps its current word, including
        /// its IsAdvancedMode bit.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            this.RedProperty.RegisterArray[0] = 26864;
            this.GreenProperty.RegisterArray[0] = 26864;
            this.BlueProperty.RegisterArray[0] = 26864;
        }

        #region ICurrentGainChip
        /// <summary>
        /// The int is cast to ushort before the bit setter, so values above 65535 wrap. XmlIgnore
        /// keeps these views out of XML serialization, which still includes the public colour
        /// fields that hold the words.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return this.RedProperty.CurrentGain;
            }
            set
            {
                RedProperty.CurrentGain = (ushort)value;
            }
        }   

        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return this.GreenProperty.CurrentGain;
            }
            set
            {
                GreenProperty.CurrentGain = (ushort)value;
            }
        }
        
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return this.BlueProperty.CurrentGain;
            }
            set
            {
                BlueProperty.CurrentGain = (ushort)value;
            }
        }
        
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return this.VRedProperty.CurrentGain;
            }
            set
            {
                VRedProperty.CurrentGain = (ushort)value;
            }
        }

        /// <summary>
        /// The send command carries whole 16-bit words rather than only the gain bits, so the other
        /// fields in each word reach the chip along with the gain.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
            }
        }

        private int _gainMappingScale;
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


        private CurrentGainStepInfo _currentGainStepInfo;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter returns the stored table, which GetDefaultGain,
            // GetStepCurrentGain and GetGainRange also read.
            get
            {
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Builds steps 0 to 55 mapped to register values 8 to 63, with gain (40 + register ×
        /// 1.875) / 100. For example, step 0 gives register 8 and 0.55, step 40 gives 48 and 1.30,
        /// and step 55 gives 63 and about 1.581.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo res = new CurrentGainStepInfo();
            res.TotalStep = 56;
            for (int step = 0; step < res.TotalStep; step++)
            {
                RegistorGainMapping item = new RegistorGainMapping();
                item.RegistorValue = (byte)(8 + step);
                item.CurrentGain = (float)(40 + (8 + step) * 1.875) / 100f;
                res.GainStepMapping.Add(step, item);
            }
            return res;
        }

        /// <summary>
        /// Current = 0.6 × gain × 24000 / resistance, so gain 1.3 with resistance 1000 gives 18.72.
        /// GetGainFromCurrent inverts this, turning 18.72 back into 1.3. A resistance of 0 yields
        /// an infinite or NaN float rather than throwing.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return current * (resitanceValue) / (0.6f * 24 * 1000);
        }

        /// <summary>
        /// The hard-coded 40, 48 and 1.3 are overwritten by the table entry for step 40, which
        /// holds the same values in the default table. A replacement table must still contain step
        /// 40.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 40;
            registorValue = 48;
            currentGain = (float)1.3;
            RegistorGainMapping item = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = item.RegistorValue;
            currentGain = item.CurrentGain;
        }

        /// <summary>
        /// Searches linearly by register value. If nothing matches, the step-40 values set first
        /// are returned, so an unknown register such as 5 reports step 40 and, with the default
        /// table, gain 1.3.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = 40;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            foreach (var item in _currentGainStepInfo.GainStepMapping)
            {
                if (item.Value.RegistorValue == registorValue)
                {
                    step = item.Key;
                    currentGain = item.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// A null table yields 0 for both outputs. Otherwise the table needs entries at step 0 and
        /// TotalStep−1, which give 0.55 and about 1.581 in the default table.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                int maxStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[maxStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取发送当前电流增益的命令
        /// </summary>
        /// <returns>返回null表示不支持设置当前电流增益</returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Uses the same address 0x200/0x8d and byte layout as the point-detect command, but is
            // tagged as the second register group, matching the ConfigGroupType set in the
            // constructor.
            List<RegisterCmdInfo> res = new List<RegisterCmdInfo>();
            RegisterCmdInfo cmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.RegisterGroup_2nd,
                RegisterData = GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x8d,
                }
            };
            res.Add(cmd);
            return res;
        }

        /// <summary>
        /// 获取读后级级联电流增益的命令
        /// </summary>
        /// <returns>null表示不支持</returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }
        #endregion ICurrentGainChip

        #region ISupportPointDetect

        private PointDetectParameter _pointDetectParameter;

        private bool IsNeedConfigureReg { get; set; }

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
        /// 获取点检设置时的设置点检的参数
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // DetectTypeValue 0 writes Threshold − 1 as the open-circuit level, and 1 writes it as
            // the short-circuit level; any other value leaves both levels unchanged. For example,
            // Threshold 3 writes level 2.
            byte threhold;
            if (this.PointDetectParameter.DetectTypeValue == 0)
            {
                threhold = (byte)(this.PointDetectParameter.Threshold - 1);
                RedProperty.OpenCircuitLevel = threhold;
                GreenProperty.OpenCircuitLevel = threhold ;
                BlueProperty.OpenCircuitLevel = threhold ;
            }
            else if (this.PointDetectParameter.DetectTypeValue == 1)
            {
                threhold = (byte)(this.PointDetectParameter.Threshold - 1);
                RedProperty.ShortCircuitLevel = threhold;
                GreenProperty.ShortCircuitLevel = threhold ;
                BlueProperty.ShortCircuitLevel = threhold;
            }
            //关闭低功耗
            RedProperty.PowerSavingModeEn = GreenProperty.PowerSavingModeEn = BlueProperty.PowerSavingModeEn = false;
            //红绿蓝
            List<RegisterCmdInfo> res = new List<RegisterCmdInfo>();
            // The levels and the power-saving change made above are packed here. They also stay in
            // this object afterwards, so later ToArray calls and gain commands send them too.
            res.Add(new RegisterCmdInfo()
            {
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x8d
                },
                RegisterData = GetFirstGroupBytes(),
                RegisterType = RegisterGroupType.RegisterGroup_1st
            });

            return res;
        }

        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    // These 8 bytes match the four packed words that FromFirstGroupBytes parses.
                    ReadParamDataLength = 8,
                    Address = new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x200,
                        LowAddress = 0x8d
                    },
                    RegisterType = RegisterGroupType.RegisterGroup_1st
                }
            };
        }
        #endregion ISupportPointDetect
    }
}
