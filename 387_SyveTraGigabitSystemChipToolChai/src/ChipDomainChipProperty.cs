/*
 * Describes one driver chip model for the scan-board tool chain. It reads and writes chip values
 * in MLCore by property path, maps gain register steps to current gain, and packs scan-board
 * parameters into and out of a byte block. The constructor takes the chip type from MLCore's
 * selection and builds the 172-step gain table that GetDefaultGain, GetStepCurrentGain and
 * GetGainRange read later. GetCurrentGainSendCmds wraps GetSpecialGroupBytes, which takes its
 * register arrays from MLCore's current buffers. After IsAutoSetStep1ChipDomainObjAddr02 is set,
 * one call takes them instead from the lazily copied defaults in the TempRegArr properties.
 * ToArray and FromArray move the same fixed offsets in opposite directions.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary>
    /// ML芯片属性实体类
    /// </summary>
    [System.Serializable]
    public class ChipDomainChipProperty : ChipBaseExtendPropey, IChipDomainProperties,
        ICurrentGainChip, ISupportPointDetect, ISpecialGroupRegistor
    {
        #region 构造函数

        public ChipDomainChipProperty()
        {
            // ChipType is taken from MLCore's selected id only when a chip is selected; otherwise
            // this constructor leaves ChipType untouched.
            if (MLCore.IsChipSelected)
                ChipType = (ChipType)MLCore.SelectedChipId;

            //兼容老版本
            UsePointsDetectParams = true;
            // The table must exist before any gain query, because GetDefaultGain and
            // GetStepCurrentGain index it without a null check.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();

            // Point detection starts on the old interface with no thresholds and no extra register
            // configuration, though the group is still set to the special-parameter group.
            _pointDetectParameter = new PointDetectParameter();
            _pointDetectParameter.DetectType = DetectPointType.UseOldInterface;
            _pointDetectParameter.IsUseThreshold = false;
            _pointDetectParameter.ThresholdGradeCount = 0;
            _pointDetectParameter.IsNeedConfigRegister = false;
            _pointDetectParameter.ConfigGroupType = RegisterGroupType.Group6_SpecialParams;
        }

        #endregion 构造函数

        #region IBaseProperties

        public override bool IsUseNewModule { get => true; }

        #endregion
        #region IChipDomainProperties

        [XmlIgnore]
        public string[] UseRegTagsAddr0x02 { get; } = new string[0];

        [XmlIgnore]
        public bool UsePointsDetectParams { get; }
        /// <summary>
        /// Returns false for a negative index or one not below the count of ProxyAttachSendTagsMap;
        /// otherwise the answer comes from the delegate at that index in RegAddr02IndexVaildMap,
        /// called with this instance.
        /// </summary>
        public bool IsRegAddr02VaildByIndex(int index)
        {
            if ((index < 0) || (index >= Define.ProxyAttachSendTagsMap.Count)) return false;
            return Define.RegAddr02IndexVaildMap[index].Invoke(this);
        }

        [XmlIgnore]
        public bool IsAutoSetStep1ChipDomainObjAddr02 { get; set; } = false;

        [XmlIgnore]
        public bool IsAutoSetStep1ChipDomainObjAddr1B { get; set; } = false;


        /// <summary>
        /// Only -1 and indexes past the end yield null. The tag at that position in
        /// ProxyAttachSendTagsMap's enumeration order goes to GetRegisterBufferByTag, which does
        /// not look at the tag.
        /// </summary>
        public byte[] GetRegisterBufferByTagAddr02(int index)
        {
            if ((index == -1) || (index >= Define.ProxyAttachSendTagsMap.Count)) return null;

            return GetRegisterBufferByTag(Define.ProxyAttachSendTagsMap.ElementAt(index).Key);
        }

        #endregion

        #region ICurrentGainChip

        /// <summary>
        /// 是否支持电流增益
        /// </summary>
        [XmlIgnore]
        public bool IsSupportCurrentGain => true;


        /// <summary>
        /// 下发电流增益时，是否下发其他寄存器信息
        /// </summary>
        [XmlIgnore]
        public bool IsNeedConfigureRegister => false;

        /// <summary>
        /// 红色电流增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            // Gains live in MLCore under params_extendproperty. The setter casts to ushort, so
            // only the low 16 bits are stored, for example 65536 becomes 0.
            get => MLCore.GetChipPropertyValue(@"params_extendproperty/ChipGainR");
            set => MLCore.SetChipPropertyValue(@"params_extendproperty/ChipGainR", (ushort)value);
        }

        /// <summary>
        /// 绿色电流增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get => MLCore.GetChipPropertyValue(@"params_extendproperty/ChipGainG");
            set => MLCore.SetChipPropertyValue(@"params_extendproperty/ChipGainG", (ushort)value);
        }

        /// <summary>
        /// 蓝色电流增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get => MLCore.GetChipPropertyValue(@"params_extendproperty/ChipGainB");
            set => MLCore.SetChipPropertyValue(@"params_extendproperty/ChipGainB", (ushort)value);
        }

        /// <summary>
        /// 红色近红增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain { get => 0; set { } }

        /// <summary>
        /// 是否需要在发送电流增益时重新读取相应的寄存器组数据（仅芯片寄存器属性有效）
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain { get => true; }

        /// <summary>
        /// 读取寄存器数据时的数据缩放因子：实际数据=获取的数据/缩放因子
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale { get => _gainMappingScale; set => _gainMappingScale = value; }
        int _gainMappingScale = 0;

        /// <summary>
        /// 步数映射信息
        /// 在芯片调整过程中可能会使芯片的电流增益有所变化，可以在返回此处指定当前值
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Each read returns a newly built default table. A value given to the setter goes to
            // _currentGainStepInfo, which GetDefaultGain, GetStepCurrentGain and GetGainRange use,
            // but this getter does not return it.
            get => CreateDefineCurrentGainStepInfo(); set => _currentGainStepInfo = value;
        }
        CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// 创建步数映射信息
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // The register value always equals the step index, so steps and register values share
            // the range 0 to 171.
            CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo();
            gainStepInfo.TotalStep = 172;
            for (int i = 0; i < gainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping step1 = new RegistorGainMapping();
                step1.RegistorValue = i;
                // Steps 0 to 85 rise from 0.2205 by 0.00525 each, reaching 0.2205 + 85 * 0.00525 =
                // 0.66675 at step 85.
                if (i <= 85)
                {
                    step1.CurrentGain = 0.2205f + i * 0.00525f;
                }
                else
                {
                    // This reduces to (i - 43) * 0.0156: step 86 gives 43 * 0.0156 = 0.6708 and
                    // step 171 gives 128 * 0.0156 = 1.9968.
                    step1.CurrentGain = (i + 84 - 127) * 0.0156f;
                }
                gainStepInfo.GainStepMapping.Add(i, step1);
            }
            return gainStepInfo;
        }

        /// <summary>
        /// Example: gain 1.0 with resistance 1000 gives 0.6 * 1.0 * 24 * 1000 / 1000 = 14.4.
        /// GetGainFromCurrent inverts this, turning 14.4 back into 1.0. Since the math is float, a
        /// resistance of 0 yields infinity instead of throwing.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;
            current = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0;
            currentGain = (current * resitanceValue) / (0.6f * 24f * 1000f);
            return currentGain;
        }

        /// <summary>
        /// 得到默认的增益步
        /// </summary>
        /// <param name="defalutStep">默认电流增益步数</param>
        /// <param name="registorValue">默认的寄存器值</param>
        /// <param name="currentGain">默认的电流增益值</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // Step 124 falls in the upper segment, so the built table gives register 124 and gain
            // (124 - 43) * 0.0156 = 1.2636.
            defalutStep = 124;
            var gain = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gain.RegistorValue;
            currentGain = gain.CurrentGain;
        }

        /// <summary>
        /// 通过寄存器值得到步数及电流增益
        /// </summary>
        /// <param name="RegistorValue">寄存器值</param>
        /// <param name="step">步数</param>
        /// <param name="currentGain">电流增益值</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Only the upper bound is clamped: register 200 becomes step 171 with gain 1.9968,
            // while a negative value reaches the lookup unchanged.
            step = registorValue; //直接使用寄存器值作为步数
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 通过当前电压及电阻值得到电流增益的设置范围
        /// </summary>
        /// <param name="maxGain">电流增益设置的最大值</param>
        /// <param name="minGain">电流增益设置的最小值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table both outputs stay 0. Otherwise min is step 0 (0.2205 in the built
            // table) and max is the last step (1.9968).
            if (_currentGainStepInfo != null)
            {
                int setpNum = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[setpNum - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // A single write command to high address 0x1B00, low 0x0000, in the special-parameter
            // group. Its payload is built by GetSpecialGroupBytes at call time, so a pending
            // one-shot default flag is used up here.
            List<RegisterCmdInfo> listRegisters = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    Address = new ChipDataClass.ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x0000 },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.Group6_SpecialParams,
                }
            };
            return listRegisters;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> listRegisters = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = SpecialDataLen,
                    Address = new Common.RegisterAddress(){ HightAddress = 0x1B00, LowAddress = 0x0000 }
                }
            };
            return null;
        }
        #endregion

        #region ISupportPointDetect

        private PointDetectParameter _pointDetectParameter;
        public PointDetectParameter PointDetectParameter
        {
            get => _pointDetectParameter;
            set => _pointDetectParameter = value;
        }

        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return null;
        }
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }
        #endregion

        #region ISpecialGroupRegistor

        /// <summary>
        /// Counts entries of the first current MLCore register buffer, not bytes;
        /// GetSpecialGroupBytes turns each such entry into eight bytes.
        /// </summary>
        public int SpecialDataLen => MLCore.GetCurrentRegistersBuffers()[0].Length;


        /// <summary>
        /// Equals the send command's high address 0x1B00 shifted left 16 bits, with a low address
        /// of 0.
        /// </summary>
        public uint SpecialRegisterAddr => 0x1B000000; // 452984832;

        public byte[] GetRegisterBufferByTag(string tag)
        {
            // Whatever tag is passed, the result comes from Repeat on the byte 0xFF with a count
            // of 4.
            byte temp = 0xFF;
            return temp.Repeat<byte>(4);
        }

        public string GetSendGainCmdTag(string tag)
        {
            return string.Empty;
        }

        #endregion
        #region IBaseProperties

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {

            // Needs a buffer of at least 256 bytes. Only fixed offsets are written: 35 driver
            // function, 59 sub-fields, 60 to 62 GCLK P, M, N, 93 and 94 max gamma, and three
            // 6-byte marker runs; every other byte keeps its previous value.
            if (data == null || data.Length < 256)
                return false;

            // With a selected chip the active chip's values are used; otherwise they are looked up
            // by the driver chip type of the board's standard module.
            if (MLCore.IsChipSelected)
            {
                data[35] = MLCore.GetChipPropertyValue(@"infos_base/DriverFunction");

                //chip Gclk
                data[60] = MLCore.GetChipPropertyValue<byte>(@"params_extendproperty/GclkFreqP");
                data[61] = MLCore.GetChipPropertyValue<byte>(@"params_extendproperty/GclkFreqM");
                data[62] = MLCore.GetChipPropertyValue<byte>(@"params_extendproperty/GclkFreqN");
            }
            else
            {
                ChipType ct = scanProperty.StandardLedModuleProp.DriverChipType;
                data[35] = MLCore.GetNotActiveChipPropertyValue<byte>((int)ct, @"infos_base/DriverFunction");

                //chip Gclk
                data[60] = MLCore.GetNotActiveChipPropertyValue<byte>((int)ct, @"params_extendproperty/GclkFreqP");
                data[61] = MLCore.GetNotActiveChipPropertyValue<byte>((int)ct, @"params_extendproperty/GclkFreqM");
                data[62] = MLCore.GetNotActiveChipPropertyValue<byte>((int)ct, @"params_extendproperty/GclkFreqN");
            }

            // SubFields is truncated to its low byte.
            data[59] = (byte)scanProperty.SubFields;

            //最大灰度值
            data[93] = (byte)(scanProperty.MaxGammaValue);
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            // Each run is three byte pairs: bytes 141 to 146 get AA 00 three times, 234 to 239 get
            // AA 01, and 245 to 250 get 55 00.
            int index = 141;
            for (int i = 0; i < 3 * 2; i += 2)
            {
                data[index + i] = 0xAA;
                data[index + i + 1] = 0x00;
            }
            index = 234;
            for (int i = 0; i < 3 * 2; i += 2)
            {
                data[index + i] = 0xAA;
                data[index + i + 1] = 0x01;
            }
            index = 245;
            for (int i = 0; i < 3 * 2; i += 2)
            {
                data[index + i] = 0x55;
                data[index + i + 1] = 0x00;
            }

            return true;
        }
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {

            // Reads the offsets ToArray writes except byte 35 and the marker runs. The scan-board
            // fields are always updated, while MLCore is updated only when a chip is selected.
            if (data == null || data.Length < 256)
                return false;

            // Rebuilt from byte 93 (low) and 94 (high), so 0x00 and 0x80 give 32768.
            int maxGammaValue = (data[93]) | (data[94] << 8);
            scanProperty.SubFields = data[59];

            scanProperty.GclkFreqP = data[60];
            scanProperty.GclkFreqM = data[61];
            scanProperty.GclkFreqN = data[62];
            scanProperty.MaxGammaValue = maxGammaValue;

            // Update Sacnboard DomainProperty
            if (MLCore.IsChipSelected)
            {
                MLCore.SetChipPropertyValue(@"params_extendproperty/SubFields", data[59]);
                
                //chip GCLK
                MLCore.SetChipPropertyValue(@"params_extendproperty/GclkFreqP", data[60]);
                MLCore.SetChipPropertyValue(@"params_extendproperty/GclkFreqM", data[61]);
                MLCore.SetChipPropertyValue(@"params_extendproperty/GclkFreqN", data[62]);
            }

            return true;
        }


        /// <summary>
        /// 取得扫描板芯片特有属性（如：布局/RP/PM/PME/CE等）
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            //增益Reg数据
            List<ushort[]> listBufferItems;
            // 初次的ChipDomainObj为默认的高亮亮度，其他为下发显色菜单中的值，若使用GetCurrentRegistersBuffers则读取为AGC衰减后的值
            if (IsAutoSetStep1ChipDomainObjAddr02)
            {
                // The default arrays are used once: the flag is cleared immediately, so the next
                // call reads MLCore's current buffers again.
                listBufferItems = new List<ushort[]> { TempRegArrR, TempRegArrG, TempRegArrB, TempRegArrV };
                this.IsAutoSetStep1ChipDomainObjAddr02 = false;
            }
            else
            {
                listBufferItems = MLCore.GetCurrentRegistersBuffers();
            }
            // All four arrays are read up to the first one's length, so the list needs four arrays
            // and each needs at least that many entries.
            int dataLen = listBufferItems[0].Length;
            byte[] data = new byte[dataLen * 8];

            // Each entry becomes eight bytes in R, G, B, V order, each value low byte first. For
            // example, R[0] = 0x1234 puts 0x34 at byte 0 and 0x12 at byte 1.
            for (var i = 0; i < dataLen; i++)
            {
                data[i * 8 + 0] = (byte)listBufferItems[0][i];
                data[i * 8 + 1] = (byte)(listBufferItems[0][i] >> 8);

                data[i * 8 + 2] = (byte)listBufferItems[1][i];
                data[i * 8 + 3] = (byte)(listBufferItems[1][i] >> 8);

                data[i * 8 + 4] = (byte)listBufferItems[2][i];
                data[i * 8 + 5] = (byte)(listBufferItems[2][i] >> 8);

                data[i * 8 + 6] = (byte)listBufferItems[3][i];
                data[i * 8 + 7] = (byte)(listBufferItems[3][i] >> 8);
            }

            return data;
        }

        /// <summary>
        /// 设置扫描板芯片特有扩展属性
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // The whole buffer is handed to MLCore; this method itself never reports failure.
            MLCore.SetCurrentRegistersItems(data);

            return true;
        }

        /// <summary>
        /// 根据tag设置寄存器组
        /// </summary>
        /// <param name="tag">MODULE_EXPAND/MODULE_CS0/MODULE_CS1/MODULE_CS2等</param>
        public bool SetRegisterBufferByTag(string tag, byte[] data)
        {
            return false;
        }
        #endregion IBaseProperties

        public override void SetChipRegisterDefaultValue()
        {
            MLCore.SetChipRegisterDefaultValue();
        }

        public override object Clone()
        {
            // MemberwiseClone is shallow, so the clone shares the register arrays, the
            // point-detect parameter and the gain table with the original.
            return this.MemberwiseClone();
        }

        public override bool CopyTo(object obj)
        {
            return true;
        }

        [XmlIgnore]
        public ushort[] TempRegArrR
        {
            get
            {
                // Copied from MLCore's default list only on first read, so later changes to the
                // defaults are not seen. Edits to the returned array persist, and
                // GetSpecialGroupBytes sends them once the step-1 flag is set.
                if (m_TempRegArrR == null)
                {
                    var regChipCount = MLCore.RegDefultValueList[0].Length;
                    m_TempRegArrR = new ushort[regChipCount];
                    MLCore.RegDefultValueList[0].CopyTo(m_TempRegArrR, 0);
                }
                return m_TempRegArrR;
            }

        }
        [XmlIgnore]
        public ushort[] TempRegArrG
        {
            get
            {
                // Same lazy copy as TempRegArrR, from default list entry 1 into an array sized by
                // entry 0's length.
                if (m_TempRegArrG == null)
                {
                    var regChipCount = MLCore.RegDefultValueList[0].Length;
                    m_TempRegArrG = new ushort[regChipCount];
                    MLCore.RegDefultValueList[1].CopyTo(m_TempRegArrG, 0);
                }
                return m_TempRegArrG;
            }

        }
        [XmlIgnore]
        public ushort[] TempRegArrB
        {
            get
            {
                // Same lazy copy, from default list entry 2 into an array sized by entry 0's
                // length.
                if (m_TempRegArrB == null)
                {
                    var regChipCount = MLCore.RegDefultValueList[0].Length;
                    m_TempRegArrB = new ushort[regChipCount];
                    MLCore.RegDefultValueList[2].CopyTo(m_TempRegArrB, 0);
                }
                return m_TempRegArrB;
            }

        }
        [XmlIgnore]
        public ushort[] TempRegArrV
        {
            get
            {
                // Same lazy copy, from default list entry 3 into an array sized by entry 0's
                // length.
                if (m_TempRegArrV == null)
                {
                    var regChipCount = MLCore.RegDefultValueList[0].Length;
                    m_TempRegArrV = new ushort[regChipCount];
                    MLCore.RegDefultValueList[3].CopyTo(m_TempRegArrV, 0);
                }
                return m_TempRegArrV;
            }

        }


        public ushort[] RegArrR;
        public ushort[] RegArrG;
        public ushort[] RegArrB;
        public ushort[] RegArrVR;

        private ushort[] m_TempRegArrR;
        private ushort[] m_TempRegArrG;
        private ushort[] m_TempRegArrB;
        private ushort[] m_TempRegArrV;
    }
}
