using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Holds the four colour channels (red, green, blue, VRed) for chip type 390. Each channel
    /// keeps two ushort registers: register 0 of every channel is packed into the first 8-byte
    /// group and register 1 into the second.
    /// </summary>
    [SyveTra.GigabitSystem.Common.ChipCommon.Reflection.NeedReflect]
    public partial class ChipHX8932RgbvExtendProperty : ChipBaseExtendPropey,ISpecialGroupRegistor, ICurrentGainChip, IFirstGroupRegistor, ISecondGroupRegistor
    {
        #region 属性变量

        /// <summary>
        /// 扫描方式
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte ScanType { get; set; } = 64;

        /// <summary>
        /// Registers per channel: index 0 belongs to the first group and index 1 to the second.
        /// </summary>
        public readonly int REG_LENGTH = 2;

        private const int ScannerCMDRegistorStartIndex = 0x02000000;
        private const int RegistorDataLen = 8;

        /// <summary>
        /// 偏色参数设置寄存器地址
        /// </summary>
        public int FirstRegisterAddr { get { return 141; } }
        /// <summary>
        /// 电流增益设置与显示效果调节寄存器地址
        /// </summary>
        public int SecondRegisterAddr { get { return 234; } }
        /// <summary>
        /// 偏色参数设置寄存器数据长度
        /// </summary>
        public int FirstDataLen { get { return RegistorDataLen; } }
        /// <summary>
        /// 偏色参数设置开始索引（命令构造使用）
        /// </summary>
        public int FirstStartIndex { get { return ScannerCMDRegistorStartIndex; } }

        /// <summary>
        /// Layout: bytes 0-1 red, 2-3 green, 4-5 blue, 6-7 VRed, each low byte first.
        /// GetFirstGroupBytes returns this same array, so callers see later SetRegValueData
        /// updates.
        /// </summary>
        public readonly byte[] FirstRegData = new byte[RegistorDataLen];

        /// <summary>
        /// 电流增益设置与显示效果调节寄存器数据长度
        /// </summary>
        public int SecondDataLen { get { return RegistorDataLen; } }
        /// <summary>
        /// 电流增益设置与显示效果调节寄存器数据开始索引（命令构造使用）
        /// </summary>
        public int SecondStartIndex { get { return 8; } }

        public readonly byte[] SecondRegData = new byte[RegistorDataLen];
      



        /// <summary>
        /// 偏色属性
        /// </summary>
        public ChipHX8932ExtendProperty RedProperty { get; set; } = new ChipHX8932ExtendProperty();
        public ChipHX8932ExtendProperty GreenProperty { get; set; } = new ChipHX8932ExtendProperty();
        public ChipHX8932ExtendProperty BlueProperty { get; set; } = new ChipHX8932ExtendProperty();
        public ChipHX8932ExtendProperty VRedProperty { get; set; } = new ChipHX8932ExtendProperty();

        /// <summary>
        /// Filled in the constructor. GetDefaultGain, GetStepCurrentGain and GetGainRange read this
        /// field directly.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        #endregion

        #region IRegistorGroup 成员

        #region 偏色参数设置 0-7
        /// <summary>
        /// 获取偏色参数设置 数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            return FirstRegData;
        }

        /// <summary>
        /// 设置偏色参数设置 数据
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>设置是否成功</returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Shorter input is rejected and the buffer is left as it was. Bytes past the eighth
            // are ignored.
            if (data == null || data.Length < RegistorDataLen) return false;
            Array.Copy(data, FirstRegData, FirstRegData.Length);
      
            return true;
        }
        #endregion

        #region 电流增益设置与显示效果调节 8-15
        /// <summary>
        /// 获取电流增益设置与显示效果调节参数数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            return SecondRegData;
        }

        /// <summary>
        /// 设置电流增益设置与显示效果调节参数数据
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>设置是否成功</returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            // Same rule as the first group: fewer than 8 bytes are rejected and extra bytes are
            // ignored.
            if (data == null || data.Length < RegistorDataLen) return false;
            Array.Copy(data, SecondRegData, SecondRegData.Length);

            return true;
        }
        #endregion
        #endregion
        /// <summary>
        /// 设置或获取是否为智能调节
        /// </summary>
        public bool IsAdvancedMode
        {
            // Smart mode is bit 0 of VRed register 0, which is byte 6 of the first group after
            // SetRegValueData. The setter changes only that bit.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 0, 0) > 0; }
            set
            {
                VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0],0,0, (ushort)(value ? 1 : 0));
            }
        }



        public override bool IsUseNewModule { get { return true; } }
        #region ISpecialGroupRegistor 成员

        public int SpecialDataLen
        {
            get
            {
                // 2 registers × 8 bytes = 16 bytes: the first group followed by the second.
                return REG_LENGTH*RegistorDataLen;
            }
            
        }

        public uint SpecialRegisterAddr
        {
            get
            {
                // 27 << 24 = 0x1B000000.
                return 27u << 24;
            }
        }

        #endregion

        public ChipHX8932RgbvExtendProperty()
        {
            ChipType = new ChipType(390);

            // The gain table must exist before any gain lookup, because those lookups index it
            // without a null check.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Copies ScanType and the four channels only; the group buffers are rebuilt from the
        /// channels by SetRegValueData. On a failed channel copy, the fields already copied stay
        /// changed in the target.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj) return false;
            if (!(obj is ChipHX8932RgbvExtendProperty)) return false;
            ChipHX8932RgbvExtendProperty other = (ChipHX8932RgbvExtendProperty)obj;
            other.ScanType = ScanType;
            if (!this.RedProperty.CopyTo(other.RedProperty)) return false;
            if (!this.GreenProperty.CopyTo(other.GreenProperty)) return false;
            if (!this.BlueProperty.CopyTo(other.BlueProperty)) return false;
            if (!this.VRedProperty.CopyTo(other.VRedProperty)) return false;
            return true;
        }

        public override object Clone()
        {
            ChipHX8932RgbvExtendProperty newProperty = new ChipHX8932RgbvExtendProperty();
            // A failed copy yields null instead of a partly filled clone.
            if (!this.CopyTo(newProperty)) return null;
            return newProperty;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 120) return false;

            data[362] = 0;
            // Repack from the channels first so the table gets their current values, not stale
            // buffer contents.
            SetRegValueData();
            byte[] firstRegData = GetFirstGroupBytes();
            if (null != firstRegData && firstRegData.Length > 0)
            {
                // The first group lands at offset 141 and the second at offset 234, 8 bytes each.
                Array.Copy(firstRegData, 0, data, FirstRegisterAddr, firstRegData.Length);
            }
            byte[] secondRegData = GetSecondGroupBytes();
            if (null != secondRegData && secondRegData.Length > 0)
            {
                Array.Copy(secondRegData, 0, data, SecondRegisterAddr, secondRegData.Length);
            }

            return true;
        }
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only the raw group buffers are filled; the channel registers are not updated from
            // them. The next SetRegValueData overwrites the buffers from the channels.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN) return false;
            byte[] regData = null;
            // One buffer serves both groups, because FromFirstGroupBytes copies the bytes out
            // before it is refilled.
            regData = new byte[RegistorDataLen];
            Array.Copy(data, FirstRegisterAddr, regData, 0, RegistorDataLen);
            FromFirstGroupBytes(regData);
            Array.Copy(data, SecondRegisterAddr, regData, 0, RegistorDataLen);
            FromSecondGroupBytes(regData);
            return true;
        }
        public void SetRegValueData()
        {

            // BitConverter uses host byte order. On little-endian hosts, element [0] is the low
            // byte, matching the shifts in GetSpecialGroupBytes.
            byte[] redReg1 = BitConverter.GetBytes(RedProperty.RegisterArray[0]);
            byte[] redReg2 = BitConverter.GetBytes(RedProperty.RegisterArray[1]);
            byte[] greenReg1 = BitConverter.GetBytes(GreenProperty.RegisterArray[0]);
            byte[] greenReg2 = BitConverter.GetBytes(GreenProperty.RegisterArray[1]);
            byte[] blueReg1 = BitConverter.GetBytes(BlueProperty.RegisterArray[0]);
            byte[] blueReg2 = BitConverter.GetBytes(BlueProperty.RegisterArray[1]);
            byte[] vRedReg1 = BitConverter.GetBytes(VRedProperty.RegisterArray[0]);
            byte[] vRedReg2 = BitConverter.GetBytes(VRedProperty.RegisterArray[1]);

            FirstRegData[0] = redReg1[0];
            FirstRegData[1] = redReg1[1];

            FirstRegData[2] = greenReg1[0];
            FirstRegData[3] = greenReg1[1];

            FirstRegData[4] = blueReg1[0];
            FirstRegData[5] = blueReg1[1];

            FirstRegData[6] = vRedReg1[0];
            FirstRegData[7] = vRedReg1[1];

            SecondRegData[0] = redReg2[0];
            SecondRegData[1] = redReg2[1];

            SecondRegData[2] = greenReg2[0];
            SecondRegData[3] = greenReg2[1];

            SecondRegData[4] = blueReg2[0];
            SecondRegData[5] = blueReg2[1];

            SecondRegData[6] = vRedReg2[0];
            SecondRegData[7] = vRedReg2[1];
        }
        public override void SetChipRegisterDefaultValue()
        {
            // Only red, green and blue get defaults. VRed, and with it the smart-mode bit, keeps
            // its current value.
            RedProperty.RegisterArray[0] = 55232;
            GreenProperty.RegisterArray[0] = 55232;
            BlueProperty.RegisterArray[0] = 55232;
            RedProperty.RegisterArray[1] = 32;
            GreenProperty.RegisterArray[1] = 32;
            BlueProperty.RegisterArray[1] = 32;
        }


        #region ISpecialGroupRegistor 成员

        public byte[] GetSpecialGroupBytes()
        {
            // Bytes 0-7 hold register 0 of red, green, blue and VRed; bytes 8-15 hold register 1
            // in the same order. Example: red register 0 = 55232 (0xD7C0) gives data[0] = 0xC0 and
            // data[1] = 0xD7.
            byte[] data = new byte[REG_LENGTH * RegistorDataLen];

            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[i * RegistorDataLen]       = (byte)RedProperty.RegisterArray[i];
                data[i * RegistorDataLen + 1]   = (byte)(RedProperty.RegisterArray[i]>>8);
                data[i * RegistorDataLen + 2]   = (byte)GreenProperty.RegisterArray[i] ;
                data[i * RegistorDataLen + 3]   = (byte)(GreenProperty.RegisterArray[i] >> 8);
                data[i * RegistorDataLen + 4]   = (byte)BlueProperty.RegisterArray[i] ;
                data[i * RegistorDataLen + 5]   = (byte)(BlueProperty.RegisterArray[i] >> 8);
                data[i * RegistorDataLen + 6]   = (byte)VRedProperty.RegisterArray[i] ;
                data[i * RegistorDataLen + 7]   = (byte)(VRedProperty.RegisterArray[i] >> 8);

            }

            return data;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null or fewer than 16 bytes is rejected before any register changes; extra bytes are
            // ignored.
            if (data == null || data.Length < REG_LENGTH * RegistorDataLen)
                return false;

            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegisterArray[i]   = (ushort)( data[i * RegistorDataLen] | (data[i * RegistorDataLen + 1]<<8));
                GreenProperty.RegisterArray[i] = (ushort)( data[i * RegistorDataLen + 2] | (data[i * RegistorDataLen + 3] << 8));
                BlueProperty.RegisterArray[i]  = (ushort)( data[i * RegistorDataLen + 4] | (data[i * RegistorDataLen + 5] << 8));
                VRedProperty.RegisterArray[i]  = (ushort)( data[i * RegistorDataLen + 6] | (data[i * RegistorDataLen + 7] << 8));
            }

            return true;
        }

        #endregion
        #region ICurrentGainChip 成员

        /// <summary>
        /// 获取或设置红色电流增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.CurrentGain; }
            // The cast keeps only the low 8 bits, so 260 is stored as 4.
            set { RedProperty.CurrentGain = (byte)value; }
        }
        /// <summary>
        /// 获取或设置绿色电流增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }
        /// <summary>
        /// 获取或设置蓝色电流增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 获取或设置泛红增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (byte)value; }
        }


        /// <summary>
        /// 发送增益时是否需要先读取芯片寄存器
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain { get { return true; } }



        /// <summary>
        /// 获取或设置当前灰度
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GainMappingScale
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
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
        /// 创建默认的电流增益级别信息
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainInfo = new CurrentGainStepInfo();

            // 16 steps where the register value equals the step. Gain = 0.25 + 0.05·i, so step 0 →
            // 0.25 and step 15 → about 1.0.
            gainInfo.TotalStep = 16;

            for (int i = 0; i < gainInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = (byte)i;
                mapping.CurrentGain = (float)(0.25 + 0.05f * i);

                gainInfo.GainStepMapping.Add(i, mapping);
            }
            return gainInfo;
        }

        /// <summary>
        /// 根据具体的计算公式从增益获得电流值
        /// </summary>
        /// <param name="currentGain">增益岁茹</param>
        /// <returns>返回对应的电流值</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Example: resistance 1000 and gain 1.0 give 0.6 × 1.0 × 24 × 1000 / 1000 = 14.4. This
            // is float division, so a resistance of 0 gives infinity or NaN instead of throwing.
            float current = 0.6f * currentGain * 24  * 1000 / resitanceValue;
            return current;
        }

        /// <summary>
        /// 根据具体的计算公式从电流计算出对应的增益
        /// </summary>
        /// <param name="current">电流值</param>
        /// <returns>返回对应的增益值</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: 14.4 at resistance 1000 gives back 1.0.
            float currentGain = current * resitanceValue / (24 * 0.6f * 1000);
            return currentGain;
        }


        /// <summary>
        /// 获取默认的增益
        /// </summary>
        /// <param name="defalutStep">步进</param>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="currentGain">增益</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 15 is the last table entry, which holds the highest gain, about 1.0.
            defalutStep = 15;
            RegistorGainMapping gainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器值计算对应步度和增益 
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // registorValue must be a key of the table (0-15 here), because the direct lookup runs
            // before the search.
            step = registorValue;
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
        /// 获取增益值的取值范围
        /// </summary>
        /// <param name="maxGain">最大增益值</param>
        /// <param name="minGain">最小增益值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (null != _currentGainStepInfo)
            {
                // Assumes keys run from 0 to TotalStep - 1 in rising gain, so min = 0.25 and max
                // is about 1.0.
                int step = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[step - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 发送电流增益设置命令
        /// </summary>
        /// <returns></returns>
        public List<SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo> lstCmds = new List<SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo>();
            // Repack first so FirstRegData holds current channel values. The first command receives
            // that array itself; the special group gets a fresh array.
            SetRegValueData();

            ChipCommonData.RegisterCmdInfo regInfo = new ChipCommonData.RegisterCmdInfo()
            {
                RegisterType = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterGroupType.AllModeRegisterGroup,
                RegisterData = FirstRegData,
                Address = new ChipCommonData.RegisterAddress(){HightAddress = 0x200, LowAddress = 141},
            };
            lstCmds.Add(regInfo);

            // 0x1b00 is the upper half of SpecialRegisterAddr (27 << 24 = 0x1B000000).
            ChipCommonData.RegisterCmdInfo regInfo2 = new ChipCommonData.RegisterCmdInfo()
            {
                RegisterType = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterGroupType.SpecialRegisterGroup,
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0 },
            };

            lstCmds.Add(regInfo2);
           

            return lstCmds;
        }
        /// <summary>
        /// 读取电流增益设置命令
        /// </summary>
        /// <returns></returns>
        public List<SyveTra.GigabitSystem.Common.ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Always returns an empty list.
            List<SyveTra.GigabitSystem.Common.ScanParamRegisterReadCmd> lstCmds = new List<ScanParamRegisterReadCmd>();
          
            return lstCmds;
        }
        #endregion
    }
}
