/*
 * Holds the MT100 extension registers as eight 16-bit words and moves them between the object, the
 * 512-byte vendor data packet and per-group register byte arrays. Words 0–3 form the first group,
 * stored low byte first at packet offset 141 (0x8D), and words 4–7 form the third group at offset
 * 113 (0x71). FromArray and ToArray go through the group byte methods, so the byte layout is
 * defined in one place. Named properties read and write bit fields of these words, and the
 * current-gain part maps the 5-bit gain fields to a 32-step table and builds the write command for
 * the first group.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// PWM选点芯片扩展EXT寄存器数据类
    /// </summary> 
    [NeedReflectAttribute]
    public class ChipMT100RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, IThirdGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Used both as the number of words in RegValue and as the byte length of each four-word
        /// register group.
        /// </summary>
        const int RegistorDataLen = 8;//1~8
        const int ScannerCMDRegistorStartIndex = 0x02000000;
        const int REG_LENGTH = 8;

        /// <summary>
        /// Indexes 0–3 are the gain words of the first group and 4–7 the timing words of the third
        /// group; serialization and every property below index into it directly.
        /// </summary>
        public ushort[] RegValue = new ushort[RegistorDataLen];
        private bool _isOpenChannelCheck = false;
        private CurrentGainStepInfo _currentGainStepInfo;

        public ushort VRedFirstReg3
        {
            set;
            get;
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// PWM的寄存器
        /// </summary>
        public ChipMT100RGBVExtendProperty()
        {
            // Type 303 matches ChipMT100Info and the scanner config data.
            ChipType = new ChipType(303);
            // Each instance, clones included, starts with its own default 32-step mapping.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Copies the register words and the open-channel flag; gain step info stays as it
        /// is on the target, so a clone starts with that at its default.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // Any other type, including null, yields false and leaves the target unchanged.
            if (obj == null || !(obj is ChipMT100RGBVExtendProperty))
            {
                return false;
            }

            ChipMT100RGBVExtendProperty other = (ChipMT100RGBVExtendProperty)obj;
            Array.Copy(RegValue, other.RegValue, RegValue.Length);
            other._isOpenChannelCheck = _isOpenChannelCheck;
            return true;
        }

        public override object Clone()
        {
            ChipMT100RGBVExtendProperty other = new ChipMT100RGBVExtendProperty();
            if (CopyTo(other))
            {
                return other;
            }

            return null;
        }

        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FirstRegisterAddr
        {
            get
            {
                // Decimal 141 is 0x8D, the low address used in GetCurrentGainSendCmds.
                return 141;
            }
        }

        public byte[] GetFirstGroupBytes()
        {
            // Each word is split low byte first; for example RegValue[0] = 0x1234 gives data[0] =
            // 0x34 and data[1] = 0x12.
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RegValue[0];
            data[1] = (byte)(RegValue[0] >> 8);
            data[2] = (byte)RegValue[1];
            data[3] = (byte)(RegValue[1] >> 8);
            data[4] = (byte)RegValue[2];
            data[5] = (byte)(RegValue[2] >> 8);
            data[6] = (byte)RegValue[3];
            data[7] = (byte)(RegValue[3] >> 8);
            // This second write to byte 6 replaces the low byte of word 3 with just 1 or 0 from
            // IsAdvancedMode; byte 7 still carries the high byte.
            data[6] = (byte)(IsAdvancedMode ? 1 : 0);
            return data;
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            // Null or short input leaves RegValue untouched; longer arrays are accepted and only
            // the first eight bytes are read.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RegValue[0] = (ushort)(data[0] + (data[1] << 8));
            RegValue[1] = (ushort)(data[2] + (data[3] << 8));
            RegValue[2] = (ushort)(data[4] + (data[5] << 8));
            RegValue[3] = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// Returns null; a command carrying this group's bytes is built by GetCurrentGainSendCmds.
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get { return (RegistorDataLen); }
        }

        public int ThirdRegisterAddr
        {
            get
            {
                // Decimal 113 is 0x71, the start of the third group in the packet.
                return 113;
            }
        }

        public byte[] GetThirdGroupBytes()
        {
            // Same low-byte-first layout as the first group, for words 4–7, with no bits replaced.
            return new byte[]{(byte)RegValue[4], (byte)(RegValue[4] >> 8),
                            (byte)RegValue[5], (byte)(RegValue[5] >> 8),
                            (byte)RegValue[6], (byte)(RegValue[6] >> 8),
                            (byte)RegValue[7], (byte)(RegValue[7] >> 8)};
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            RegValue[4] = (ushort)(data[0] + (data[1] << 8));
            RegValue[5] = (ushort)(data[2] + (data[3] << 8));
            RegValue[6] = (ushort)(data[4] + (data[5] << 8));
            RegValue[7] = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// 从ChipMT100 数据包中提取对应数据
        /// </summary>
        /// <param name="data">表示芯片所有和数据</param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Packets under 512 bytes are rejected before any field changes.
            if (data == null || data.Length < 512)
            {
                return false;
            }
            // Bit 7 of byte 0x38 set means the pass-through check is off and clear means on,
            // matching what ToArray writes.
            IsOpenChannelCheck = (data[0x38] & 0x80) != 0x80;
            // One buffer serves both groups: each copy is parsed before the next one overwrites
            // it.
            byte[] registerData = new byte[RegistorDataLen];

            // Reads packet bytes 141–148 into words 0–3, then bytes 113–120 into words 4–7.
            Array.Copy(data, FirstRegisterAddr, registerData, 0, RegistorDataLen);
            FromFirstGroupBytes(registerData);

            Array.Copy(data, ThirdRegisterAddr, registerData, 0, RegistorDataLen);
            FromThirdGroupBytes(registerData);
            return true;
        }

        /// <summary>
        /// 将PWM扩展寄存器数据转成厂家数据包
        /// </summary>
        /// <param name="scanProperty">扫描板参数</param>
        /// <param name="data">厂家数据包</param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 512)
            {
                return false;
            }
            // Byte 0x23 is set to 7 on every write, whatever it held.
            data[0x23] = 7;
            // Only bit 7 changes; for example 0x85 becomes 0x05 when the check is on and stays
            // 0x85 when it is off.
            data[0x38] = IsOpenChannelCheck ? (byte)((data[0x38] & 0x7F) | 0x00) : (byte)((data[0x38] & 0x7F) | 0x80);//透传开关

            //第一组寄存器0x8D~0x94
            var registerData = GetFirstGroupBytes();
            if (registerData != null && registerData.Length != 0)
            {
                Array.Copy(registerData, 0, data, FirstRegisterAddr, registerData.Length);
            }

            //第三组寄存器0x71~0x78
            registerData = GetThirdGroupBytes();
            if (registerData != null && registerData.Length != 0)
            {
                Array.Copy(registerData, 0, data, ThirdRegisterAddr, registerData.Length);
            }
            return true;
        }

        /// <summary>
        /// Sets gains to 0 and timing words to 50, 100, 100, 200; with these,
        /// ChipMT100ScannerCapability.UpdateParameters uses 200 as the larger of the two cycle
        /// times.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            //第一组寄存器0x8D~0x94
            RegValue[0] = 0; //RgainREG 
            RegValue[1] = 0; //GgainREG
            RegValue[2] = 0; //BgainREG
            RegValue[3] = 0; //VredgainREG


            //第三组寄存器0x71~0x78
            RegValue[4] = 50;//T1H--用户码型协议1码宽
            RegValue[5] = 100;//T0H--用户码型协议0码宽
            RegValue[6] = 100;//1个完整码型周期的时间
            RegValue[7] = 200;//0个完整码型周期的时间
        }

        #region --------对应本类对象的属性的封装---------
        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            set
            {
                // Bit 0 of word 3 is also the lowest bit of the VRedGain field below, so writing
                // either property changes what the other reads.
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 0, 0,
                    (ushort)(value ? 1 : 0));
            }
            get
            {
                return UShortOperation.GetBitsValue(RegValue[3], 0, 0) > 0;
            }
        }

        /// <summary>
        /// 透传开关
        /// </summary>
        public bool IsOpenChannelCheck
        {
            get
            {
                return _isOpenChannelCheck;
            }
            set
            {
                _isOpenChannelCheck = value;
            }
        }

        /// <summary>
        /// 用户码型协议1码宽 寄存器
        /// </summary>
        public ushort T1H
        {
            get
            {
                // Bits 15 to 0 cover the whole word, so T1H is the full 16-bit value of word 4;
                // the same holds for T0H, OneCodeCycle and ZeroCodeCycle.
                return UShortOperation.GetBitsValue(RegValue[4], 15, 0);
            }
            set
            {
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 15, 0, value);
            }
        }

        /// <summary>
        /// 用户码型协议0码宽 寄存器
        /// </summary>
        public ushort T0H
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[5], 15, 0);
            }
            set
            {
                RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 15, 0, value);
            }
        }

        /// <summary>
        /// 1个完整码型周期的时间 寄存器
        /// </summary>
        public ushort OneCodeCycle
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[6], 15, 0);
            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 15, 0, value);
            }
        }

        /// <summary>
        /// 0个完整码型周期的时间 寄存器
        /// </summary>
        public ushort ZeroCodeCycle
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[7], 15, 0);
            }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 15, 0, value);
            }
        }

        /// <summary>
        /// 红 亮度 低5位寄存器
        /// </summary>
        public int RedGain
        {
            get
            {
                // Bits 4 to 0 give a range of 0 to 31, matching the 32 steps of the default gain
                // table; the upper bits of the word are not part of this field.
                return UShortOperation.GetBitsValue(RegValue[0], 4, 0);
            }
            set
            {
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 4, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 绿 亮度 低5位寄存器
        /// </summary>
        public int GreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[1], 4, 0);
            }
            set
            {
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 4, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 蓝 亮度 低5位寄存器
        /// </summary>
        public int BlueGain
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[2], 4, 0);
            }
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 4, 0, (ushort)value);
            }
        }

        /// <summary>
        /// Vred 亮度 低5位寄存器
        /// </summary>
        public int VRedGain
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[3], 4, 0);
            }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 4, 0, (ushort)value);
            }
        }

        #endregion

        #region ICurrentGainChip

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return true; }
        }

        [XmlIgnore]
        private int _gainMappingScale;
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        /// <summary>
        /// 亮度映射关系
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Returns the stored mapping, which starts as the default mapping.
            get { return _currentGainStepInfo; }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// 创建规定的亮度与寄存器映射，MT100 亮度映射关系默认处理
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            // 32 steps match the 5-bit gain fields, register values 0 to 31.
            stepInfo.TotalStep = 32;
            for (int i = 0; i < stepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorMapping = new RegistorGainMapping();
                registorMapping.RegistorValue = (byte)i;
                // The *100/100 cancels, so the gain is i/31: step 0 gives 0, step 15 about 0.484
                // and step 31 exactly 1.
                registorMapping.CurrentGain = i / 31f * 100f / 100f;
                stepInfo.GainStepMapping.Add(i, registorMapping);
            }
            return stepInfo;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Current = 0.6 × gain × 24000 / resistance; for gain 1.0 and resistance 1000 this
            // gives 14.4, and GetGainFromCurrent maps 14.4 back to 1.0.
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return current * resitanceValue / (0.6f * 24 * 1000);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            registorValue = 0;
            currentGain = 0;
            defalutStep = 0; //默认为第0个档位
            // With the default table this yields register 0 and gain 0.
            RegistorGainMapping currenGainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = currenGainMapping.RegistorValue;
            currentGain = currenGainMapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With the default 32 steps bitCount is 1, so the step equals the register value;
            // register 40 is clamped to step 31 and gives gain 1.0.
            int bitCount = 32 / _currentGainStepInfo.TotalStep;
            step = registorValue / bitCount;
            if (step > (_currentGainStepInfo.TotalStep - 1))
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no mapping both bounds stay 0; with the default table min is 0 and max is 1.
            if (_currentGainStepInfo != null)
            {
                int nMaxStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[nMaxStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> registorCmdLst = new List<RegisterCmdInfo>();

            #region 0x8D 
            // High address 0x200 and low address 0x8D (141, the same as FirstRegisterAddr) target
            // gain words 0–3; the bytes come from GetFirstGroupBytes, so the advanced-mode byte
            // goes out with the gains.
            RegisterCmdInfo regCmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.FirstGroup,
                RegisterData = GetFirstGroupBytes(),
                Address = new RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x8D
                }
            };
            registorCmdLst.Add(regCmdInfo);
            #endregion
            return registorCmdLst;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null rather than a list, so callers must check before iterating.
            return null;
        }

        #endregion
    }
}
