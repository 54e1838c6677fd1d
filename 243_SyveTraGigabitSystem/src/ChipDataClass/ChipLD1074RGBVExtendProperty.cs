/*
 * Holds LD1074 register settings for four channels (red, green, blue and VRed), each as one
 * ChipLD1074ExtendProperty word. These words move to and from an 8-byte first register group,
 * packed low byte first in R, G, B, VRed order. ToArray writes the group into the scan-board
 * parameter table at offset 141, FromArray reads it back, and GetCurrentGainSendCmds sends it to
 * address 0x0200/141. An advanced-mode flag lives in bit 0 of the VRed word. The class also serves
 * the current-gain interface from a 128-step table built in the constructor.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Common.ChipCommon.Reflection.NeedReflectAttribute]
    public class ChipLD1074RGBVExtendProperty : SyveTra.GigabitSystem.Common.ChipBaseExtendPropey, IFirstGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Length in bytes of the first group: two bytes for each of the four channel words.
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// Its upper 16 bits, 0x0200, match the high address used in GetCurrentGainSendCmds.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x02000000;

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
        /// Reads and writes bit 0 of VRedProperty.FirstRegValue rather than a field of its own.
        /// Copying or loading the VRed word therefore also carries the flag.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 0, 0) > 0 ? true : false;
            }
            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        #region Data Members

        public ChipLD1074ExtendProperty RedProperty = new ChipLD1074ExtendProperty();
        public ChipLD1074ExtendProperty GreenProperty = new ChipLD1074ExtendProperty();
        public ChipLD1074ExtendProperty BlueProperty = new ChipLD1074ExtendProperty();
        public ChipLD1074ExtendProperty VRedProperty = new ChipLD1074ExtendProperty();
        #endregion

        /// <summary>
        /// The gain table must exist before any current-gain method runs. GetDefaultGain,
        /// GetStepCurrentGain and GetGainRange all index into it.
        /// </summary>
        public ChipLD1074RGBVExtendProperty()
        {
            this.ChipType = new ChipType(282);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }


        /// <summary>
        /// Returns false for null or for a foreign type. The flag and the four words are assigned
        /// directly, then each channel's CopyTo copies the same word again. The result is true only
        /// if all four sub-copies succeed. The gain table and GainMappingScale are not copied, so a
        /// clone keeps the table built by its own constructor.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipLD1074RGBVExtendProperty)) return false;

            ChipLD1074RGBVExtendProperty target = (ChipLD1074RGBVExtendProperty)obj;

            target.IsAdvancedMode = this.IsAdvancedMode;
            target.RedProperty.FirstRegValue = this.RedProperty.FirstRegValue;
            target.GreenProperty.FirstRegValue = this.GreenProperty.FirstRegValue;
            target.BlueProperty.FirstRegValue = this.BlueProperty.FirstRegValue;
            target.VRedProperty.FirstRegValue = this.VRedProperty.FirstRegValue;

            if (this.RedProperty.CopyTo(target.RedProperty)
                && this.GreenProperty.CopyTo(target.GreenProperty)
                && this.BlueProperty.CopyTo(target.BlueProperty)
                && this.VRedProperty.CopyTo(target.VRedProperty))
                return true;

            return false;


        }


        /// <summary>
        /// Fills a new instance through CopyTo and returns null only when CopyTo fails.
        /// </summary>
        public override object Clone()
        {
            ChipLD1074RGBVExtendProperty newProperty = new ChipLD1074RGBVExtendProperty();
            if (CopyTo(newProperty))
                return newProperty;
            return null;
        }

        #region ChipBaseExtendPropey Members

        /// <summary>
        /// Refuses null or tables of 130 bytes or fewer. Otherwise it writes 7 into byte 35, then
        /// the 8 group bytes at FirstRegisterAddr, which are bytes 141 to 148. scanProperty is not
        /// read.
        /// </summary>
        public override bool ToArray(Common.ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length <= 130)
                return false;

            data[35] = 7;
            byte[] firstGroup = GetFirstGroupBytes();
            if (firstGroup != null && firstGroup.Length != 0)
            {
                Array.Copy(firstGroup, 0, data, FirstRegisterAddr, firstGroup.Length);
            }
            return true;
        }

        /// <summary>
        ///  逆序列化对象
        /// </summary>
        /// <param name="data">数据流</param>
        /// <returns>序列化是否成功</returns>
        public override bool FromArray(byte[] data, ref Common.ScanBoardProperty scanProperty)
        {
            // Only a table of exactly MAX_PARAMETER_TABLE_LEN bytes is accepted. Anything else
            // returns false and leaves this object unchanged.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
                return false;

            byte[] firstGroup = new byte[RegistorDataLen];
            // Uses the same offset and length that ToArray writes, so a ToArray then FromArray
            // round trip restores all four words and the advanced flag.
            Array.Copy(data, FirstRegisterAddr, firstGroup, 0, RegistorDataLen);
            FromFirstGroupBytes(firstGroup);
            // Attaches this object as the board's chip property, so the caller's ScanBoardProperty
            // now refers to it.
            scanProperty.ChipPropey = this;
            return true;
        }
        #endregion

        #region IFirstGroupRegistor Members

        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        /// <summary>
        /// 起始地址。
        /// </summary>
        public int FirstRegisterAddr
        {
            get
            {
                return 141;
            }
        }

        /// <summary>
        /// Each word becomes its low byte then its high byte, so 0xCC7F gives 0x7F, 0xCC. Byte 6 is
        /// the VRed low byte, and its bit 0 already holds the advanced flag; the next step writes
        /// that bit again with the same value.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] firstGroup = new byte[]{(byte)RedProperty.FirstRegValue, (byte)(RedProperty.FirstRegValue >> 8),
                (byte)GreenProperty.FirstRegValue, (byte)(GreenProperty.FirstRegValue >> 8),
                (byte)BlueProperty.FirstRegValue, (byte)(BlueProperty.FirstRegValue >> 8),
                (byte)VRedProperty.FirstRegValue, (byte)(VRedProperty.FirstRegValue >> 8)};
            // Bit 0 of byte 6 carries the advanced flag; bits 7..1 of the VRed low byte are kept.
            firstGroup[6] = (byte)((firstGroup[6] & 0xFE) | (IsAdvancedMode ? 1 : 0));

            return firstGroup;
        }

        /// <summary>
        /// The inverse of GetFirstGroupBytes: each pair is read low byte first, so 0x7F, 0xCC
        /// yields 0xCC7F. Arrays shorter than 8 bytes are refused and nothing changes. Bytes past
        /// the eighth are ignored.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
                return false;

            RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// 第1组的寄存器发送命令信息：本芯片的第1组随扫描板参数表一起下发，没有单独的命令（同其它芯片）
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Sets red, green and blue to 0xCC7F, whose low byte 0x7F gives Gain 127, the top step of
        /// the gain table. VRed, and with it the advanced flag, is left as it is.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedProperty.FirstRegValue = 0xCC7F;
            GreenProperty.FirstRegValue = 0xCC7F;
            BlueProperty.FirstRegValue = 0xCC7F;
        }

        #region Logical equipment

        [System.Xml.Serialization.XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.Gain;
            }
            set
            {
                // The int is cast to byte before Gain casts it to ushort, so values wrap modulo
                // 256; for example, 300 becomes 44. The same holds for the green, blue and VRed
                // setters.
                RedProperty.Gain = (byte)value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.Gain;
            }
            set
            {
                GreenProperty.Gain = (byte)value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.Gain;
            }
            set
            {
                BlueProperty.Gain = (byte)value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.Gain;
            }
            set
            {
                VRedProperty.Gain = (byte)value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // The gain command writes the whole 8-byte group, including non-gain bits and the
                // advanced flag. Those bits therefore need to be current before a gain is sent.
                return true;
            }
        }

        #region ICurrentGainChip Members

        int _gainMappingScale = 0;
        [System.Xml.Serialization.XmlIgnore]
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

        CurrentGainStepInfo _currentGainStepInfo = null;
        [System.Xml.Serialization.XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Returns the table held in the field, built in the constructor or assigned by the setter.
            get
            {
                // 电流调光改变 
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }


        /// <summary>
        /// 动态创建电流
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // 电流调光改变 -设定128级
            CurrentGainStepInfo curGainStepInfo = new CurrentGainStepInfo();
            // Step i maps to register value i and gain i/127. Step 0 gives 0.0, step 64 about
            // 0.504 and step 127 exactly 1.0.
            curGainStepInfo.TotalStep = 128;

            for (int i = 0; i < curGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping reMapping = new RegistorGainMapping();
                reMapping.CurrentGain = i / 127.0f;
                reMapping.RegistorValue = i;
                curGainStepInfo.GainStepMapping.Add(i, reMapping);
            }

            return curGainStepInfo;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current;
            // 0.6 * 24 * 1000 = 14400, so current = 14400 * gain / resistance. For example, gain
            // 1.0 with resistance 1200 gives 12.
            current = 0.6f * currentGain * 24f * 1000f / resitanceValue;
            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float GainValue = 0;
            // The approximate inverse of GetCurrentFromGain. The divisor is 14400.001 instead of
            // 14400.
            GainValue = (current * resitanceValue) / 14400.001f;
            return GainValue;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 127 maps to register 127 and gain 1.0 in the constructor's table. A table
            // assigned through the setter must also contain key 127.
            defalutStep = 127;

            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is clamped to the last step and used as a key. The loop then
            // replaces step and gain with the first entry whose RegistorValue matches exactly.
            // With the default table the two agree for 0 to 127. For example, 200 matches nothing
            // and stays at step 127 with gain 1.0.
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
                step = _currentGainStepInfo.TotalStep - 1;

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;

            foreach (var c in _currentGainStepInfo.GainStepMapping)
            {
                if (c.Value.RegistorValue == registorValue)
                {
                    step = c.Key;
                    currentGain = c.Value.CurrentGain;
                    break;
                }
            }
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table, both outputs stay 0. Otherwise they are the gains at keys 0 and
            // TotalStep - 1, which are 0.0 and 1.0 by default.
            if (_currentGainStepInfo != null)
            {
                int count = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[count - 1].CurrentGain;
            }
        }

        public System.Collections.Generic.List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            System.Collections.Generic.List<RegisterCmdInfo> list = new System.Collections.Generic.List<RegisterCmdInfo>();
            // Builds one ScannerOutput command carrying the current 8 group bytes. Its address is
            // high 0x0200 and low 141, the same offset as FirstRegisterAddr.
            RegisterCmdInfo info = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.ScannerOutput,
                RegisterData = GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x0200,
                    LowAddress = 141,
                },
            };
            list.Add(info);

            return list;
        }

        public System.Collections.Generic.List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Provides no read commands and returns null rather than an empty list.
            return null;
        }
        #endregion
        #endregion
    }
}
