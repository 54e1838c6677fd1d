using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.UI.PropertyRunTimeTab
{
    /// <summary>
    /// CFD955B扩展参数类: the six registers of the red, green, blue and VRed channels
    /// (ChipCFD955BExtendProperty), sent as six 8-byte groups (R, G, B, VRed, low byte first).
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER: the tree gives no CFD955B layout beyond the channel registers and the page's
    /// 48-byte write. The fields that the channel class leaves free follow the sibling CFD955C
    /// (ChipCFD955CRGBVExtendProperty): scan count in bits 11-6 and subfield code in 13-12 of the
    /// first register, gray-depth code in bits 1-0 of the second, GCLK/DCLK ratio in VRed's third,
    /// PLL in the fifth (7-6 division, 3-0 doubling), advanced mode in bit 0 of VRed's first; so do
    /// the parameter-table offsets of the six groups, the 64-step gain table and the default words.
    /// </remarks>
    [NeedReflect]
    public class ChipCFD955BRGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip
    {
        /// <summary>
        /// 每组寄存器的字节数
        /// </summary>
        public const int REG_DATALENGTH = 8;

        // 参数表中六组寄存器的起始位置 (PLACEHOLDER: CFD955C's)
        private static readonly int[] ParameterTableAddr = { 141, 234, 113, 245, 344, 350 };

        private byte _scanType = 64;

        public ChipCFD955BExtendProperty RedProperty { get; set; } = new ChipCFD955BExtendProperty();

        public ChipCFD955BExtendProperty GreenProperty { get; set; } = new ChipCFD955BExtendProperty();

        public ChipCFD955BExtendProperty BlueProperty { get; set; } = new ChipCFD955BExtendProperty();

        public ChipCFD955BExtendProperty VRedProperty { get; set; } = new ChipCFD955BExtendProperty();

        public ChipCFD955BRGBVExtendProperty()
        {
            ChipType = ChipType.Chip_CFD955B;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        #region 配置属性

        /// <summary>
        /// 扫描类型: bits 11-6 of the first register of red, green and blue hold the count minus one.
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            get { return _scanType; }
            set
            {
                _scanType = value;
                byte scanType = (byte)((_scanType - 1) & 0x3F);
                RedProperty.FirstRegValue = RedProperty.FirstRegValue.SetBitsValue(11, 6, scanType);
                GreenProperty.FirstRegValue = GreenProperty.FirstRegValue.SetBitsValue(11, 6, scanType);
                BlueProperty.FirstRegValue = BlueProperty.FirstRegValue.SetBitsValue(11, 6, scanType);
            }
        }

        /// <summary>
        /// 子场个数: code n in bits 13-12 means 2^(n+1) subfields; counts other than 2, 4 and 8 are
        /// stored as 16.
        /// </summary>
        public byte SubField
        {
            get { return (byte)(2 << RedProperty.FirstRegValue.GetBitsValue(13, 12)); }
            set
            {
                byte code = (byte)(value == 2 ? 0 : value == 4 ? 1 : value == 8 ? 2 : 3);
                RedProperty.FirstRegValue = RedProperty.FirstRegValue.SetBitsValue(13, 12, code);
                GreenProperty.FirstRegValue = GreenProperty.FirstRegValue.SetBitsValue(13, 12, code);
                BlueProperty.FirstRegValue = BlueProperty.FirstRegValue.SetBitsValue(13, 12, code);
            }
        }

        /// <summary>
        /// 灰度级数的编码 (the page works out the code from the depth and the subfields)
        /// </summary>
        public byte GrayDepth
        {
            get { return (byte)RedProperty.SecondRegValue.GetBitsValue(1, 0); }
            set
            {
                RedProperty.SecondRegValue = RedProperty.SecondRegValue.SetBitsValue(1, 0, value);
                GreenProperty.SecondRegValue = GreenProperty.SecondRegValue.SetBitsValue(1, 0, value);
                BlueProperty.SecondRegValue = BlueProperty.SecondRegValue.SetBitsValue(1, 0, value);
            }
        }

        /// <summary>
        /// 是否为高级模式: bit 0 of VRed's first register, byte 6 of the first group.
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return VRedProperty.FirstRegValue.GetBitsValue(0, 0) == 1; }
            set { VRedProperty.FirstRegValue = VRedProperty.FirstRegValue.SetBitsValue(0, 0, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// GCLK与DCLK的比例: VRed's third register.
        /// </summary>
        public byte GclkToDclkNum
        {
            get { return (byte)VRedProperty.ThirdRegValue; }
            set { VRedProperty.ThirdRegValue = value; }
        }

        /// <summary>
        /// 频率分频系数: bits 7-6 of the fifth register.
        /// </summary>
        public byte PLLFreqDivision
        {
            get { return (byte)RedProperty.FifthRegValue.GetBitsValue(7, 6); }
            set
            {
                RedProperty.FifthRegValue = RedProperty.FifthRegValue.SetBitsValue(7, 6, value);
                GreenProperty.FifthRegValue = GreenProperty.FifthRegValue.SetBitsValue(7, 6, value);
                BlueProperty.FifthRegValue = BlueProperty.FifthRegValue.SetBitsValue(7, 6, value);
            }
        }

        /// <summary>
        /// 频率倍数: bits 3-0 of the fifth register.
        /// </summary>
        public byte PLLFreqDoubling
        {
            get { return (byte)RedProperty.FifthRegValue.GetBitsValue(3, 0); }
            set
            {
                RedProperty.FifthRegValue = RedProperty.FifthRegValue.SetBitsValue(3, 0, value);
                GreenProperty.FifthRegValue = GreenProperty.FifthRegValue.SetBitsValue(3, 0, value);
                BlueProperty.FifthRegValue = BlueProperty.FifthRegValue.SetBitsValue(3, 0, value);
            }
        }

        #endregion

        public override bool CopyTo(object obj)
        {
            ChipCFD955BRGBVExtendProperty result = obj as ChipCFD955BRGBVExtendProperty;
            if (result == null)
            {
                return false;
            }
            // ScanType is kept apart from the registers; the registers carry everything else.
            result.ScanType = ScanType;
            return RedProperty.CopyTo(result.RedProperty)
                && GreenProperty.CopyTo(result.GreenProperty)
                && BlueProperty.CopyTo(result.BlueProperty)
                && VRedProperty.CopyTo(result.VRedProperty);
        }

        public override object Clone()
        {
            ChipCFD955BRGBVExtendProperty clone = new ChipCFD955BRGBVExtendProperty();
            return CopyTo(clone) ? clone : null;
        }

        #region 寄存器组

        private static ushort[] Registers(ChipCFD955BExtendProperty channel)
        {
            return new[] { channel.FirstRegValue, channel.SecondRegValue, channel.ThirdRegValue,
                channel.FourthRegValue, channel.FifthRegValue, channel.SixthRegValue };
        }

        private static void SetRegister(ChipCFD955BExtendProperty channel, int index, ushort value)
        {
            switch (index)
            {
                case 0: channel.FirstRegValue = value; break;
                case 1: channel.SecondRegValue = value; break;
                case 2: channel.ThirdRegValue = value; break;
                case 3: channel.FourthRegValue = value; break;
                case 4: channel.FifthRegValue = value; break;
                default: channel.SixthRegValue = value; break;
            }
        }

        private byte[] GetGroupBytes(int index)
        {
            ushort r = Registers(RedProperty)[index], g = Registers(GreenProperty)[index];
            ushort b = Registers(BlueProperty)[index], v = Registers(VRedProperty)[index];
            return new byte[] { (byte)r, (byte)(r >> 8), (byte)g, (byte)(g >> 8), (byte)b, (byte)(b >> 8), (byte)v, (byte)(v >> 8) };
        }

        private bool FromGroupBytes(int index, byte[] data)
        {
            if (data == null || data.Length < REG_DATALENGTH)
            {
                return false;
            }
            SetRegister(RedProperty, index, (ushort)(data[0] | (data[1] << 8)));
            SetRegister(GreenProperty, index, (ushort)(data[2] | (data[3] << 8)));
            SetRegister(BlueProperty, index, (ushort)(data[4] | (data[5] << 8)));
            SetRegister(VRedProperty, index, (ushort)(data[6] | (data[7] << 8)));
            return true;
        }

        public byte[] GetFirstGroupBytes() { return GetGroupBytes(0); }
        public byte[] GetSecondGroupBytes() { return GetGroupBytes(1); }
        public byte[] GetThirdGroupBytes() { return GetGroupBytes(2); }
        public byte[] GetFourthGroupBytes() { return GetGroupBytes(3); }
        public byte[] GetFifthGroupBytes() { return GetGroupBytes(4); }
        public byte[] GetSixthGroupBytes() { return GetGroupBytes(5); }

        public bool FromFirstGroupBytes(byte[] data) { return FromGroupBytes(0, data); }
        public bool FromSecondGroupBytes(byte[] data) { return FromGroupBytes(1, data); }
        public bool FromThirdGroupBytes(byte[] data) { return FromGroupBytes(2, data); }
        public bool FromFourthGroupBytes(byte[] data) { return FromGroupBytes(3, data); }
        public bool FromFifthGroupBytes(byte[] data) { return FromGroupBytes(4, data); }
        public bool FromSixthGroupBytes(byte[] data) { return FromGroupBytes(5, data); }

        /// <summary>
        /// The six groups in order, 48 bytes: what the page writes to 0x1B000000.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] data = new byte[6 * REG_DATALENGTH];
            for (int i = 0; i < 6; i++)
            {
                GetGroupBytes(i).CopyTo(data, i * REG_DATALENGTH);
            }
            return data;
        }

        /// <summary>
        /// 将寄存器填入参数表: scan count and subfields come from the scan board first.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            SubField = (byte)scanProperty.SubFields;
            ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;
            if (data == null || data.Length < MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            for (int i = 0; i < 6; i++)
            {
                GetGroupBytes(i).CopyTo(data, ParameterTableAddr[i]);
            }
            return true;
        }

        /// <summary>
        /// 从参数表读取寄存器
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            byte[] group = new byte[REG_DATALENGTH];
            for (int i = 0; i < 6; i++)
            {
                Array.Copy(data, ParameterTableAddr[i], group, 0, REG_DATALENGTH);
                FromGroupBytes(i, group);
            }
            scanProperty.ChipPropey = this;
            return true;
        }

        /// <summary>
        /// 设置芯片寄存器缺省值 (PLACEHOLDER: CFD955C's default words; VRed keeps its registers)
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            ushort[][] words =
            {
                new ushort[] { 65327, 51329, 32900, 21859, 255, 528 },
                new ushort[] { 65327, 38529, 16520, 25443, 255, 528 },
                new ushort[] { 65327, 30081, 16522, 29027, 255, 528 },
            };
            ChipCFD955BExtendProperty[] channels = { RedProperty, GreenProperty, BlueProperty };
            for (int c = 0; c < 3; c++)
            {
                for (int i = 0; i < 6; i++)
                {
                    SetRegister(channels[c], i, words[c][i]);
                }
            }
        }

        #endregion

        #region ICurrentGainChip 成员

        /// <summary>
        /// 红灯增益: bits 5-0 of the first register.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int VRedGain { get; set; }

        [XmlIgnore]
        public int GainMappingScale { get; set; }

        private CurrentGainStepInfo _currentGainStepInfo;

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
                return _currentGainStepInfo;
            }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// 64 steps, register value = step, gain (step + 17) / 80 (PLACEHOLDER: CFD955C's table).
        /// </summary>
        private static CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            info.TotalStep = 64;
            for (int i = 0; i < info.TotalStep; i++)
            {
                info.GainStepMapping.Add(i, new RegistorGainMapping { RegistorValue = (byte)i, CurrentGain = (i + 17) / 80.0f });
            }
            return info;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return current * resitanceValue / 14400.001f;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 63;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue / (64 / _currentGainStepInfo.TotalStep);
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[_currentGainStepInfo.TotalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// The gains sit in the first group; all six groups go as one block to 0x1B000000, as the
        /// page sends them.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            return new List<RegisterCmdInfo>
            {
                new RegisterCmdInfo
                {
                    RegisterType = RegisterGroupType.SpecialGroup,
                    RegisterData = GetSpecialGroupBytes(),
                    Address = new SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress { HightAddress = 0x1B00, LowAddress = 0x0000 }
                }
            };
        }

        #endregion
    }
}
