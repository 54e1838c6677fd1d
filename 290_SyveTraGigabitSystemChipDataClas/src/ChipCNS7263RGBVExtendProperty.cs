/*
 * Combines four ChipCNS7263ExtendProperty channels (red, green, blue and VRed) into the
 * MEF-exported extended property for the CNS7263. Their registers are serialized as a 32-byte
 * special register group, and a few bytes are written into the scan board parameter table.
 * ScanType and IsStarSwipPoint write the red, green and blue channels together, and each colour's
 * gain property forwards to that channel's IGAIN step. A 385-step gain table built in the
 * constructor backs the gain queries, and GetCurrentGainSendCmds sends the whole register group as
 * one command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CNS7263芯片属性值（4路寄存器组）
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipCNS7263RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Each register index takes two bytes for each of the four channels.
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// 芯片寄存器组
        /// </summary>
        public readonly int REG_LENGTH = 4;

        public override bool IsUseNewModule
        {
            get
            {
               return true;
            }
        }

        public bool IsAdvancedMode { get; set;} = true;

        [XmlIgnore]
        public byte ScanType
        {
            get
            {
                // Reads from the red channel only, stored minus one in the same way as SCAN_LINE.
                ushort val = RedProperty.RegisterArray[0].GetBitsValue(13, 8);

                return (byte)(val + 1);
            }
            set
            {
                // The value is kept in _scanType, then (value − 1) masked to 6 bits goes into bits
                // 13 to 8 of register 0 for red, green and blue; VRed is not touched. For example,
                // 64 stores 0x3F, and 0 also wraps to 0x3F after the mask, so both read back as
                // 64.
                _scanType = value;
                byte scanVal = (byte)(0x3F & (_scanType - 1));
                RedProperty.RegisterArray[0] = (ushort)((RedProperty.RegisterArray[0] & ~0x3F00) | (scanVal << 8 & 0x3F00));
                GreenProperty.RegisterArray[0] = (ushort)((GreenProperty.RegisterArray[0] & ~0x3F00) | (scanVal << 8 & 0x3F00));
                BlueProperty.RegisterArray[0] = (ushort)((BlueProperty.RegisterArray[0] & ~0x3F00) | (scanVal << 8 & 0x3F00));
            }
        }

        public bool IsStarSwipPoint
        {
            get{
                // The getter takes the flag from blue alone. The setter writes bit 14 of register
                // 0, the OPEN_DET bit, on red, green and blue.
                ushort val = BlueProperty.RegisterArray[0].GetBitsValue(14, 14);
                return val > 0 ? true : false;
            }
            set{
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(14, 14, (byte)(value ? 1 : 0));
                GreenProperty.RegisterArray[0] = GreenProperty.RegisterArray[0].SetBitsValue(14, 14, (byte)(value ? 1 : 0));
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(14, 14, (byte)(value ? 1 : 0));
            }
        }

        private int mtTime = 0;

        /// <summary>
        /// ToArray writes this value to byte 100 of the parameter table and FromArray reads it
        /// back, so only the low byte survives; for example, 300 comes back as 44.
        /// </summary>
        public int MTTime
        {
            get { return mtTime; }
            set { mtTime = value; }
        }

        /// <summary>
        /// 红路属性
        /// </summary>
        public ChipCNS7263ExtendProperty RedProperty = new ChipCNS7263ExtendProperty();

        /// <summary>
        /// 绿路属性
        /// </summary>
        public ChipCNS7263ExtendProperty GreenProperty = new ChipCNS7263ExtendProperty();

        /// <summary>
        /// 蓝路属性
        /// </summary>
        public ChipCNS7263ExtendProperty BlueProperty = new ChipCNS7263ExtendProperty();

        /// <summary>
        /// This fourth channel takes part in CopyTo, both group byte layouts and VRedGain. It is
        /// not touched by ScanType, IsStarSwipPoint, FromMySpecialGroupBytes or
        /// SetChipRegisterDefaultValue.
        /// </summary>
        public ChipCNS7263ExtendProperty VRedProperty = new ChipCNS7263ExtendProperty();

        private byte _scanType = 0x40;

        public ChipCNS7263RGBVExtendProperty()
        {
            ChipType = ChipType.Chip_CNS7263;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is ChipCNS7263RGBVExtendProperty))
            {
                return false;
            }
            ChipCNS7263RGBVExtendProperty tempRGBables = (ChipCNS7263RGBVExtendProperty)obj;
            tempRGBables.IsAdvancedMode = IsAdvancedMode;
            tempRGBables.MTTime = MTTime;
            // IsAdvancedMode and MTTime are copied first, then the channels in order; && stops at
            // the first channel copy that fails and leaves the later channels unchanged.
            // _scanType, GainMappingScale and the gain table are not copied.
            if (RedProperty.CopyTo(tempRGBables.RedProperty) &&
                GreenProperty.CopyTo(tempRGBables.GreenProperty) &&
                BlueProperty.CopyTo(tempRGBables.BlueProperty) &&
                VRedProperty.CopyTo(tempRGBables.VRedProperty))
            {
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            ChipCNS7263RGBVExtendProperty chipRGBVProperty = new ChipCNS7263RGBVExtendProperty();
            if (CopyTo(chipRGBVProperty))
            {
                return chipRGBVProperty;
            }
            return null;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // An array that is null or no longer than 130 bytes is left alone and false is
            // returned. RefNumPerVs × 128 − 1 goes low byte first into bytes 93 and 94, keeping
            // only 16 bits; RefNumPerVs 4 gives 511, stored as 0xFF, 0x01.
            if (data != null && data.Length > 130)
            {
                int nNum = scanProperty.RefNumPerVs * 128 - 1;
                data[35] = 131;//为了在09扩展属性定义对应的驱动芯片类型而设置，与C#定义值错开16
                data[93] = (byte)(nNum);
                data[94] = (byte)(nNum >> 8);
                data[100] = (byte)MTTime;

                data[491] = 0x04;

                data[493] = 1;
                return true;
            }

            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // data must not be null, because Length is read first, and it must have exactly
            // MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes. Only MTTime is restored, and
            // scanProperty is left unchanged.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            MTTime = data[100];

            return true;
        }

        #region ISpecialGroupRegistor 成员

        public int SpecialDataLen
        {
            get
            {
                return REG_LENGTH * RegistorDataLen;
            }
        }

        public UInt32 SpecialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // For register index i, bytes i*8 to i*8+7 hold red, green, blue and VRed, each low
            // byte first. For example, red register 1 = 0x7BFF lands at bytes 8 and 9 as 0xFF,
            // 0x7B.
            byte[] result = new byte[SpecialDataLen];

            for (int index = 0; index < REG_LENGTH; index++)
            {
                result[index * 8 + 0] = (byte)RedProperty.RegisterArray[index];
                result[index * 8 + 1] = (byte)(RedProperty.RegisterArray[index] >> 8);
                result[index * 8 + 2] = (byte)GreenProperty.RegisterArray[index];
                result[index * 8 + 3] = (byte)(GreenProperty.RegisterArray[index] >> 8);
                result[index * 8 + 4] = (byte)BlueProperty.RegisterArray[index];
                result[index * 8 + 5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
                result[index * 8 + 6] = (byte)VRedProperty.RegisterArray[index];
                result[index * 8 + 7] = (byte)(VRedProperty.RegisterArray[index] >> 8);
            }

            return result;
        }

        public bool FromMySpecialGroupBytes(int i, byte[] data)
        {
            // Loads register i of red, green and blue from the first six bytes of a block laid out
            // like GetMySpecialGroupBytes; bytes 6 and 7 are not read. i must be 0 to 3 and data
            // at least six bytes long.
            if (data == null)
                return false;

            RedProperty.RegisterArray[i] = (UInt16)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[i] = (UInt16)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[i] = (UInt16)(data[4] + (data[5] << 8));

            return true;
        }

        public byte[] GetMySpecialGroupBytes(int i)
        {
            // Builds the same 8-byte block as one index of GetSpecialGroupBytes.
            byte[] result = new byte[8];
            result[0] = (byte)RedProperty.RegisterArray[i];
            result[1] = (byte)(RedProperty.RegisterArray[i] >> 8);
            result[2] = (byte)GreenProperty.RegisterArray[i];
            result[3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
            result[4] = (byte)BlueProperty.RegisterArray[i];
            result[5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
            result[6] = (byte)VRedProperty.RegisterArray[i];
            result[7] = (byte)(VRedProperty.RegisterArray[i] >> 8);

            return result;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Requires at least 32 bytes and ignores any extra. This is the exact inverse of
            // GetSpecialGroupBytes, including VRed.
            if (data == null || data.Length < REG_LENGTH * 8)
                return false;

            for (int index = 0; index < REG_LENGTH; index++)
            {
                RedProperty.RegisterArray[index] = (UInt16)((data[index * 8 + 0]) | data[index * 8 + 1] << 8);
                GreenProperty.RegisterArray[index] = (UInt16)((data[index * 8 + 2]) | data[index * 8 + 3] << 8);
                BlueProperty.RegisterArray[index] = (UInt16)((data[index * 8 + 4]) | data[index * 8 + 5] << 8);
                VRedProperty.RegisterArray[index] = (UInt16)((data[index * 8 + 6]) | data[index * 8 + 7] << 8);
            }

            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Through the property views, these values give SCAN_LINE 64, IGAIN step 384 on each
            // of the three colours, ADJ 31, 25 and 23 for red, green and blue, ADJ_Enable true,
            // KeenPointVoltage 4, and 16 for both sixteen-minus fields.
            RedProperty.RegisterArray[0] = 0x3F00;
            GreenProperty.RegisterArray[0] = 0x3F00;
            BlueProperty.RegisterArray[0] = 0x3F00;

            RedProperty.RegisterArray[1] = 0x7BFF;
            GreenProperty.RegisterArray[1] = 0x63FF;
            BlueProperty.RegisterArray[1] = 0x5BFF;

            RedProperty.RegisterArray[2] = 0x4004;
            GreenProperty.RegisterArray[2] = 0x4004;
            BlueProperty.RegisterArray[2] = 0X4004;

            RedProperty.RegisterArray[3] = 0x0040;
            GreenProperty.RegisterArray[3] = 0x0040;
            BlueProperty.RegisterArray[3] = 0X0040;
        }

        #endregion

        /// <summary>
        /// 红路
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // This gets and sets the red channel's IGAIN step (0 to 384), casting the int to
                // ushort on write; the other three gain properties do the same for their own
                // channels.
                return RedProperty.IGAIN;
            }

            set
            {
                RedProperty.IGAIN = (ushort)value;
            }
        }

        /// <summary>
        /// 绿灯
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.IGAIN;
            }

            set
            {
                GreenProperty.IGAIN = (ushort)value;
            }
        }

        /// <summary>
        /// 蓝灯
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.IGAIN;
            }

            set
            {
                BlueProperty.IGAIN = (ushort)value;
            }
        }

        /// <summary>
        /// 红灯
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.IGAIN;
            }

            set
            {
                VRedProperty.IGAIN = (ushort)value;
            }
        }

        /// <summary>
        /// 配置电流增益时是否需要先读取数据，在下发配置,特别用于部分型号芯片的增益寄存器的位域有变化的情形
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // GetCurrentGainSendCmds sends all four registers of every channel, so fields that
            // share register 1 with IGAIN, such as ADJ, are written from whatever this object
            // holds at that moment.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 寄存器值到增益值的映射系数
        /// </summary>
        private int _gainMappingScale = 0;

        /// <summary>
        /// 寄存器值到增益值的映射系数
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            set
            {

                _gainMappingScale = value;
            }
            get
            {
                return _gainMappingScale;
            }
        }

        /// <summary>
        /// 电流增益步进信息
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// 当前芯片类型支持的电流增益步进信息
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {

                // Each read builds a new table instead of returning _currentGainStepInfo. A table
                // assigned through the setter therefore affects GetDefaultGain, GetStepCurrentGain
                // and GetGainRange, but not what this getter returns.
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            // There are 385 steps with keys 0 to 384, matching the IGAIN step range, and each
            // RegistorValue equals its step.
            stepInfo.TotalStep = 192 * 2 + 1;

            for (int step = 0; step < stepInfo.TotalStep; step++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();

                if (step < 193)
                {
                    gainMapping.RegistorValue = step;
                    // The low segment gives 12.5% plus 0.1953125% per step, so step 0 gives 0.125
                    // and step 192 gives 0.5.
                    gainMapping.CurrentGain = ((float)(step * 0.1953125 + 12.5) / 100);
                    stepInfo.GainStepMapping.Add(step, gainMapping);
                }
                else
                {
                    gainMapping.RegistorValue = step;
                    //X = (1/256)* (Gain step – 192) * 200% + 50%  = (0.78125 * (Gain step – 192) + 50)%
                    gainMapping.CurrentGain = ((float)((step - 192) * 0.78125 + 50) / 100);
                    stepInfo.GainStepMapping.Add(step, gainMapping);
                }
            }

            return stepInfo;
        }

        /// <summary>
        /// 根据电流增益系数，计算实际输出电流
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;

            // Example: gain 1.0 with resitanceValue 1000 gives 0.6 × 24000 / 1000 = 14.4. A zero
            // resistance follows float rules and yields infinity or NaN rather than an exception.
            current = (0.6f * currentGain * 24 * 1000) / resitanceValue;

            return current;
        }

        /// <summary>
        /// 根据输出电流计算电流增益系数
        /// </summary>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0;

            // This is the inverse of GetCurrentFromGain: 14.4 with 1000 gives back 1.0.
            currentGain = (current * resitanceValue) / (0.6f * 24 * 1000);

            return currentGain;
        }

        /// <summary>
        /// 获取默认增益值
        /// </summary>
        /// <returns></returns>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // The preset outputs are replaced by the table entry for step 384, giving register
            // value 384 and gain 2.0. The table from the constructor, or one set through
            // CurrentGainStepInfo, must contain that key.
            defalutStep = 2 * 192;
            registorValue = 384;
            currentGain = 1.0f;

            RegistorGainMapping gainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];

            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }


        /// <summary>
        /// 根据寄存器步进值获取电流增益
        /// </summary>
        /// <param name="registorValue">寄存器步进值</param>
        /// <param name="currentGain">电流增益值</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step key, so only 0 to 384 are present in
            // the default table.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;

        }

        /// <summary>
        /// 获取增益范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // The default table yields minGain 0.125 and maxGain 2.0, and both stay 0 when no
            // table is set.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }

        }


        /// <summary>
        /// 获取下发电流增益系数的命令列表
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdList = new List<RegisterCmdInfo>();

            // The address halves 0x1b00 and 0 correspond to SpecialRegisterAddr 0x1B000000, and
            // the data is the full 32-byte group.
            RegisterCmdInfo specialCmdInfo = new RegisterCmdInfo()
            {
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0 },
                RegisterData = GetSpecialGroupBytes(),
                RegisterType = RegisterGroupType.Group_LocalController
            };
            cmdList.Add(specialCmdInfo);
            return cmdList;
        }

        /// <summary>
        /// 获取读取寄存器值的命名列表
        /// </summary>
        /// <returns>
        /// null，芯片Cap不支持读取电流增益寄存器
        /// 【】，当前扩展属性不支持读取，只与单片进行组合的芯片支持
        /// 【1~n】，命令号小于n
        /// </returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }
    }
}
