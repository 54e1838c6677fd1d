/*
 * Holds the AP6111L's eight 16-bit driver registers and moves them between properties, byte arrays
 * and a parameter block of at least 512 bytes. Group one sits at byte offset 141 and group two at
 * 234, each as eight bytes stored low byte first. FromArray reads both groups, and ToArray writes
 * both plus 0x0F at 0x23. The constructor builds a 16-step current-gain table that the gain
 * methods look up, and GetCurrentGainSendCmds packages group one for sending.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Register model for chip type 261. It packs two groups of four 16-bit registers (red, green,
    /// blue, VRed), each stored low byte first, and exposes bit fields and the current-gain mapping
    /// on top of them.
    /// </summary>
    // Exported like the other chips' extend properties, so the chip loader (350) registers it.
    [System.ComponentModel.Composition.Export(typeof(ChipBaseExtendPropey))]
    [Serializable]
    public class ChipAP6111LRGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, IFirstGroupRegistor, ISecondGroupRegistor
    {
        private bool _isOpenChannelCheck = false;
        /// <summary>
        /// Eight bytes per group: four registers of two bytes each.
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// Group one: the gain properties use the bit range 3..0 of the red, green and blue
        /// registers, and IsAdvancedMode uses bit 0 of VRedFirstReg1.
        /// </summary>
        public ushort RedFirstReg1 { get; set; }
        public ushort GreenFirstReg1 { get; set; }
        public ushort BlueFirstReg1 { get; set; }
        public ushort VRedFirstReg1 { get; set; }

        /// <summary>
        /// Group two: SleepUpMode, WakeUpMode and ExecuteCommand are bits 0, 1 and 2 of
        /// RedFirstReg2; the other three registers have no named fields here.
        /// </summary>
        public ushort RedFirstReg2 { get; set; }
        public ushort GreenFirstReg2 { get; set; }
        public ushort BlueFirstReg2 { get; set; }
        public ushort VRedFirstReg2 { get; set; }

        public bool IsOpenChannelCheck
        {
            get { return _isOpenChannelCheck; }
            set { _isOpenChannelCheck = value; }
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public ChipAP6111LRGBVExtendProperty()
        {
            ChipType = new Common.ChipType(261);
            // The gain methods below index this table, so it must be built before any of them
            // runs.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Copies only the eight registers and the open-channel flag; the target keeps its own
        /// GainMappingScale, VRedGain and gain table. Any object that is not this type is rejected
        /// with false.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is ChipAP6111LRGBVExtendProperty))
                return false;
            ChipAP6111LRGBVExtendProperty property = (ChipAP6111LRGBVExtendProperty)obj;
            property.RedFirstReg1 = RedFirstReg1;
            property.GreenFirstReg1 = GreenFirstReg1;
            property.BlueFirstReg1 = BlueFirstReg1;
            property.VRedFirstReg1 = VRedFirstReg1;

            property.RedFirstReg2 = RedFirstReg2;
            property.GreenFirstReg2 = GreenFirstReg2;
            property.BlueFirstReg2 = BlueFirstReg2;
            property.VRedFirstReg2 = VRedFirstReg2;

            property._isOpenChannelCheck = _isOpenChannelCheck;

            return true;
        }

        public override object Clone()
        {
            // The new instance's constructor has already built its own gain table, which CopyTo
            // leaves in place.
            ChipAP6111LRGBVExtendProperty gammaReferVoltageExtendProperty = new ChipAP6111LRGBVExtendProperty();
            if (CopyTo(gammaReferVoltageExtendProperty))
            {
                return gammaReferVoltageExtendProperty;
            }
            return null;
        }

        //IFirstGroupRegistor
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            // The upper 16 bits of 0x02000000 are 0x0200, the same high address that
            // GetCurrentGainSendCmds puts in its command.
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FirstRegisterAddr
        {
            // Byte offset of group one inside the parameter block used by FromArray and ToArray,
            // and also the low address of the gain send command.
            get { return 141; }
        }

        const int ScannerCMDRegistorStartIndex = 0x02000000;
        public byte[] GetFirstGroupBytes()
        {
            // Low byte first, so RedFirstReg1 = 0x010F becomes 0x0F, 0x01.
            byte[] datas = new byte[8]
			{ (byte)RedFirstReg1, (byte)(RedFirstReg1 >> 8),
			 (byte)GreenFirstReg1, (byte)(GreenFirstReg1 >>8),
			  (byte)BlueFirstReg1, (byte)(BlueFirstReg1 >>8),
			   (byte)VRedFirstReg1, (byte)(VRedFirstReg1 >>8)			
			};
            return datas;
        }
        public bool FromFirstGroupBytes(byte[] data)
        {
            // On null or short input the registers keep their values; bytes after the eighth are
            // ignored.
            if (data == null || data.Length < RegistorDataLen)
                return false;
            // Rebuilds each register low byte first: data[0] = 0x0F and data[1] = 0x01 give
            // 0x010F, which is 271.
            RedFirstReg1 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg1 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg1 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg1 = (ushort)(data[6] + (data[7] << 8));

            return true;
        }

        public SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // Throws NotSupportedException on every call; the group-one command is built in
            // GetCurrentGainSendCmds.
            throw new NotSupportedException();
        }

        //ISecondGroupRegistor
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        public int SecondStartIndex
        {
            // A plain 8, unlike FirstStartIndex.
            get { return 8; }
        }

        public int SecondRegisterAddr
        {
            // Group two occupies bytes 234–241 and group one 141–148, so the two never overlap and
            // both fit in the 512-byte minimum.
            get { return 234; }
        }

        public byte[] GetSecondGroupBytes()
        {
            byte[] datas = new byte[8]
			{ (byte)RedFirstReg2, (byte)(RedFirstReg2 >> 8),
			 (byte)GreenFirstReg2, (byte)(GreenFirstReg2 >>8),
			  (byte)BlueFirstReg2, (byte)(BlueFirstReg2 >>8),
			   (byte)VRedFirstReg2, (byte)(VRedFirstReg2 >>8)			
			};
            return datas;
        }
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
                return false;
            RedFirstReg2 = (ushort)(data[0] + (data[1] << 8));
            GreenFirstReg2 = (ushort)(data[2] + (data[3] << 8));
            BlueFirstReg2 = (ushort)(data[4] + (data[5] << 8));
            VRedFirstReg2 = (ushort)(data[6] + (data[7] << 8));

            return true;
        }

        public SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            // Throws NotSupportedException on every call, and no send command in this class covers
            // group two.
            throw new NotSupportedException();
        }

        //Base
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Each group is copied into an eight-byte buffer first, so the length checks in the
            // From...Bytes methods pass.
            if (data == null || data.Length < 512)
                return false;
            byte[] registorData = new byte[RegistorDataLen];
            Array.Copy(data, FirstRegisterAddr, registorData, 0, RegistorDataLen);
            FromFirstGroupBytes(registorData);

            byte[] secondRegisterData = new byte[RegistorDataLen];
            Array.Copy(data, SecondRegisterAddr, secondRegisterData, 0, RegistorDataLen);
            FromSecondGroupBytes(secondRegisterData);

            return true;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // data is changed in place and the array reference is not replaced. Bytes other than
            // 0x23 and the two register ranges keep their previous contents.
            if (data == null || data.Length < 512)
                return false;
            //ExtendParam
            data[0x23] = 0x0F;
            //FirstRegisterData  
            byte[] registorData = GetFirstGroupBytes();
            if (registorData != null && registorData.Length != 0)
            {
                Array.Copy(registorData, 0, data, FirstRegisterAddr, registorData.Length);
            }
            //SecondRegisterData          
            byte[] secondRegisterData = GetSecondGroupBytes();
            if (secondRegisterData != null && secondRegisterData.Length != 0)
            {
                Array.Copy(secondRegisterData, 0, data, SecondRegisterAddr, secondRegisterData.Length);
            }
            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // 15 sets the low four bits. Each colour gain starts at step 15, the top of the gain
            // table, and bit 0 of VRed turns IsAdvancedMode on.
            RedFirstReg1 = 15;
            GreenFirstReg1 = 15;
            BlueFirstReg1 = 15;
            VRedFirstReg1 = 15;

            // Zero clears the sleep, wake and execute bits.
            RedFirstReg2 = 0;
            GreenFirstReg2 = 0;
            BlueFirstReg2 = 0;
            VRedFirstReg2 = 0;
        }

        public bool IsAdvancedMode
        {
            set
            {
                // Only bit 0 changes; the rest of VRedFirstReg1 is kept.
                VRedFirstReg1 = UShortOperation.SetBitsValue(VRedFirstReg1, 0, 0, (ushort)(value ? 1 : 0));
            }
            get
            {
                return UShortOperation.GetBitsValue(VRedFirstReg1, 0, 0) > 0 ? true : false;
            }
        }

        public bool ExecuteCommand
        {
            set
            {
                // Bit 2 of RedFirstReg2, set or cleared together with the rest of that register
                // passed back in.
                RedFirstReg2 = UShortOperation.SetBitsValue(RedFirstReg2, 2, 2, (ushort)(value ? 1 : 0));
            }
            get
            {
                return UShortOperation.GetBitsValue(RedFirstReg2, 2, 2) > 0 ? true : false;
            }
        }

        public bool WakeUpMode
        {
            set
            {
                RedFirstReg2 = UShortOperation.SetBitsValue(RedFirstReg2, 1, 1, (ushort)(value ? 1 : 0));
            }
            get
            {
                return UShortOperation.GetBitsValue(RedFirstReg2, 1, 1) > 0 ? true : false;
            }
        }

        public bool SleepUpMode
        {
            set
            {
                RedFirstReg2 = UShortOperation.SetBitsValue(RedFirstReg2, 0, 0, (ushort)(value ? 1 : 0));
            }
            get
            {
                return UShortOperation.GetBitsValue(RedFirstReg2, 0, 0) > 0 ? true : false;
            }
        }

        /// <summary>
        /// Excluded from XML because its value lives in RedFirstReg1, which is serialised. The int
        /// is cast to ushort with no range check here.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            set
            {
                RedFirstReg1 = UShortOperation.SetBitsValue(RedFirstReg1, 3, 0, (ushort)value);
            }
            get
            {
                return UShortOperation.GetBitsValue(RedFirstReg1, 3, 0);
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            set
            {
                GreenFirstReg1 = UShortOperation.SetBitsValue(GreenFirstReg1, 3, 0, (ushort)value);
            }
            get
            {
                return UShortOperation.GetBitsValue(GreenFirstReg1, 3, 0);
            }
        }

        [XmlIgnore]
        public int BlueGain
        {

            set
            {
                BlueFirstReg1 = UShortOperation.SetBitsValue(BlueFirstReg1, 3, 0, (ushort)value);
            }
            get
            {
                return UShortOperation.GetBitsValue(BlueFirstReg1, 3, 0);
            }
        }

        /// <summary>
        /// A plain stored value tied to no register, so it is not sent, not copied by CopyTo and
        /// not written by ToArray.
        /// </summary>
        [XmlIgnore]
        public int VRedGain { get; set; }

        #region ICurrentGainChip成员
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // The send command writes all eight bytes of group one from these properties,
            // including the VRed register and the bits outside the gain fields.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Only stored and returned; nothing else in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;//挡位，用来配置GainMapping参数
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        private CurrentGainStepInfo _currentGainStepInfo = null;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get { return _currentGainStepInfo; }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// Each register value i from 0 to 15 maps to a gain summed from its four bits, weighted
        /// about 0.588, 0.235, 0.118 and 0.059 for bits 3 down to 0. For example, i = 5 (0101)
        /// gives 0.235 + 0.059 = 0.294, i = 15 gives about 1.0 and i = 0 gives 0. Gains rise with i
        /// but jump from about 0.412 at 7 to 0.588 at 8.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainStepMapping = new CurrentGainStepInfo();
            gainStepMapping.TotalStep = 16;
            for (int i = 0; i < gainStepMapping.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                gainMapping.RegistorValue = (byte)i;
                gainMapping.CurrentGain =
                    0.5882353f * ((i & 0x08) >> 3) +
                    0.23529412f * ((i & 0x04) >> 2) +
                    0.11764706f * ((i & 0x02) >> 1) +
                    0.05882353f * (i & 0x01);
                gainStepMapping.GainStepMapping.Add(i, gainMapping);
            }
            return gainStepMapping;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // The constants multiply to 14400, so gain 1.0 with a resistance of 1000 gives 14.4. A
            // zero resistance yields infinity or NaN rather than an exception.
            float current = 0.0f;
            //此处乘1000是为了配合上位机界面把单位mA，以及为了达到增益系数在0.01左右的效果。
            current = (0.6f * currentGain * 24f * 1000) / resitanceValue;
            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float registorValue = 0.0f;

            // Inverse of GetCurrentFromGain: 14.4 at resistance 1000 gives about 1.0. The result
            // is a gain on the CurrentGain scale, not a register value.
            registorValue = (current * resitanceValue) / 14400.001f;

            return registorValue;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0.0f;

            // The default is the top step, 15, whose register value is 15 and whose gain is about
            // 1.0. This needs the gain table to be set and to contain that key.
            defalutStep = _currentGainStepInfo.TotalStep - 1;
            RegistorGainMapping gainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        //通过寄存器获得对应的电流档位和增益值
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With 16 steps stepValue is 1, so the step equals the register value, clamped to 15
            // at the top; negative values are not clamped. TotalStep must stay between 1 and 16,
            // because it is a divisor here and stepValue is a divisor on the next line.
            int stepValue = 16 / _currentGainStepInfo.TotalStep;
            step = registorValue / stepValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;
            // With no gain table both bounds stay 0; otherwise they are step 0 (gain 0) and the
            // last step (about 1.0).
            if (_currentGainStepInfo != null)
            {
                int count = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[count - 1].CurrentGain;
            }
        }

        public List<SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo> cmds = new List<RegisterCmdInfo>();
            // Only one command: group one's eight bytes at high address 0x0200 and low address
            // 141.
            SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo gainCmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.FirstGroup,
                RegisterData = GetFirstGroupBytes(),
                Address = new RegisterAddress()
                {
                    HightAddress = 0x0200,
                    LowAddress = (UInt16)FirstRegisterAddr
                }
            };
            cmds.Add(gainCmd);
            return cmds;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null rather than an empty list.
            return null;
        }
        #endregion
    }
}
