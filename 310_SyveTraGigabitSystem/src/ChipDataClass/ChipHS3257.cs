/*
 * Models the parameters of the HS3257 driver chip as four register groups (red, green, blue and
 * virtual red), each holding four 16-bit registers and a gain. Bit-field properties read and write
 * single fields inside those registers. ToArray writes each group as a little-endian block at a
 * fixed offset in a parameter table, and FromArray reads the blocks back through the
 * From…GroupBytes methods. A 256-step table maps gain register values to current gain. The second
 * class supplies scanner settings for the same chip: IC count and shift-unit length from a
 * calculator, gamma table files, and the smart-mode load type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using System.Resources;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ProtocolCommonSetting;


namespace SyveTra.GigabitSystem.ChipDataClass
{   
    /// <summary>
    /// Exported to the composition container as a ChipBaseExtendPropey. All chip state sits in the
    /// four public group objects and in _modeSelect, so every property below is a view onto one of
    /// those registers.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipHS3257RGBVExtendProperty : ChipBaseExtendPropey,
                            IFirstGroupRegistor,
                            ISecondGroupRegistor,
                            IThirdGroupRegistor,
                            IFourthGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Byte length of the first, second and third group blocks: four groups times two bytes
        /// each. The fourth group uses 6 bytes instead.
        /// </summary>
        private const int RegistorDataLen = 8;
        /// <summary>
        /// Evaluates to 33,554,432. Every group's start-index property returns this same value.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 16 * 1024 * 1024 * 2;
        /// <summary>
        /// The red group's third register carries the scan count and subfield fields, and its
        /// fourth register carries the line blank time. Its second, third and fourth registers are
        /// also copied into the virtual red group on load.
        /// </summary>
        public ChipHS3257ExtendProperty RedProperty = new ChipHS3257ExtendProperty();


        // 绿色数据组相关参数
        public ChipHS3257ExtendProperty GreenProperty = new ChipHS3257ExtendProperty();


        /// <summary>
        /// The blue group's third register carries the PLL enable, PLL divider fields and the
        /// multi-rate enable bit.
        /// </summary>
        public ChipHS3257ExtendProperty BlueProperty = new ChipHS3257ExtendProperty();

        // 虚拟红数据组参数
        public ChipHS3257ExtendProperty VRedProperty = new ChipHS3257ExtendProperty();

        /// <summary>
        /// This value is not stored in any register. ToArray and GetScanParamSendPackageList encode
        /// it as byte 0x00 or 0x05, and FromArray decodes it back.
        /// </summary>
        private byte _modeSelect = 0; // 0 低灰 1 高灰
        #region 芯片基础方法


        public override Boolean IsUseNewModule
        {
            // Always reports true for this chip.
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            // Always reports 0x00 for this chip.
            get { return 0x00; }
        }
        #endregion

        #region IBaseRegistor
        /// <summary>
        /// 设置扫描线数
        /// </summary>
        [XmlIgnore]
        public byte ScanCount
        {
            set
            {
                // Stores the line count minus one, so 16 scan lines become 15 in the red third
                // register bits 5..0. A value of 0 becomes -1, cast to 65535, before it reaches
                // SetBitsValue.
                RedProperty.RegThird = UShortOperation.SetBitsValue(RedProperty.RegThird, 0x05, 0x00, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 设置子场数
        /// </summary>
        [XmlIgnore]
        public byte Subfield
        {
            set
            {
                // Stores the truncated base-2 logarithm in bits 13..12. Inputs 4 and 8 give 2 and
                // 3. An input of 6 gives 2.58, truncated to 2, so non-powers of two round down.
                RedProperty.RegThird = UShortOperation.SetBitsValue(RedProperty.RegThird, 13, 12, (ushort)Math.Log(value, 2));
            }
        }

        /// <summary>
        /// 获取或设置灰度深度
        /// </summary>
        [XmlIgnore]
        public byte GrayDepth
        {
            get
            {
                // Reads the two-bit code in bits 15..14 of the green third register and turns it
                // back into a depth through RegValueToGrayDepth.
                return RegValueToGrayDepth((byte)UShortOperation.GetBitsValue(GreenProperty.RegThird, 15, 14));
            }
            set
            {
                // Encodes before storing. For example, 0x0E becomes code 2. Any unsupported depth
                // is stored as code 0, which reads back as 0x10.
                GreenProperty.RegThird = UShortOperation.SetBitsValue(GreenProperty.RegThird, 15, 14, GrayDepthToRegValue(value));
            }
        }


        /// <summary>
        /// 开启PLLAB
        /// </summary>
        [XmlIgnore]
        public bool PLLEnable
        {
            get
            {
                // Bit 15 of the blue third register: any non-zero bit value reads as enabled.
                return UShortOperation.GetBitsValue(BlueProperty.RegThird, 15, 15) > 0;
            }
            set
            {
                BlueProperty.RegThird = UShortOperation.SetBitsValue(BlueProperty.RegThird, 15, 15, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 设置PLL倍频参数 N/S
        /// </summary>
        [XmlIgnore]
        public byte PLL_MS
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(BlueProperty.RegThird, 14, 13);
            }
            set
            {
                // Writes bits 14..13 of the blue third register. The byte is passed through as is,
                // so SetBitsValue decides what happens to values wider than two bits.
                BlueProperty.RegThird = UShortOperation.SetBitsValue(BlueProperty.RegThird, 14, 13, value);
            }
        }

        /// <summary>
        /// 设置PLL倍频参数 N
        /// </summary>
        [XmlIgnore]
        public byte PLL_NS
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(BlueProperty.RegThird, 12, 7);
            }
            set
            {
                // Writes the six-bit field in bits 12..7 of the blue third register.
                BlueProperty.RegThird = UShortOperation.SetBitsValue(BlueProperty.RegThird, 12, 7, value);
            }
        }

        /// <summary>
        /// 设置PLL倍频参数 1/S
        /// </summary>
        [XmlIgnore]
        public byte PLL_RS
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(BlueProperty.RegThird, 5, 4);
            }
            set
            {
                // Writes bits 5..4 of the blue third register. Bit 6 lies between this field and
                // PLL_NS and is not touched by any property here.
                BlueProperty.RegThird = UShortOperation.SetBitsValue(BlueProperty.RegThird, 5, 4, value);
            }
        }


        /// <summary>
        /// 多速使能
        /// </summary>
        [XmlIgnore]
        public bool MutiRateEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(BlueProperty.RegThird, 3, 3) > 0;
            }
            set
            {
                // Bit 3 of the blue third register.
                BlueProperty.RegThird = UShortOperation.SetBitsValue(BlueProperty.RegThird, 3, 3, (ushort)(value ? 1 : 0));
            }
        }


        /// <summary>
        /// 空清行时间设置
        /// </summary>
        [XmlIgnore]
        public byte ChipLineBlankTime
        {
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegFourth, 4, 0); }
            // Occupies bits 4..0 of the red fourth register, so readable values range from 0 to
            // 31.
            set { RedProperty.RegFourth = UShortOperation.SetBitsValue(RedProperty.RegFourth, 4, 0, value); }
        }

        /// <summary>
        /// 高灰模式选择
        /// </summary>
        public byte ModeSelect
        {
            get { return _modeSelect; }
            // Any non-zero value counts as high-gray mode in ToArray and
            // GetScanParamSendPackageList. After a round trip through FromArray, the value reads
            // back as 1.
            set { _modeSelect = value; }
        }
        #endregion

        public bool IsAdvancedMode
        {
            get
            {
                // Bit 15 of the virtual red first register. The first group is the only block
                // whose virtual red bytes are read from data, so this bit survives FromArray only
                // when an 8-byte first block is given.
                return UShortOperation.GetBitsValue(VRedProperty.RegFirst, 15, 15) > 0;
            }
            set
            {
                VRedProperty.RegFirst = UShortOperation.SetBitsValue(VRedProperty.RegFirst, 15, 15, (ushort)(value ? 1 : 0));
            }
        }


        /// <summary>
        /// Maps the supported depths 0x10, 0x0F, 0x0E and 0x0D to codes 0 through 3. Every other
        /// depth falls back to code 0.
        /// </summary>
        private byte GrayDepthToRegValue(byte grayDepth)
        {
            switch (grayDepth)
            {
                case 0x10: return 0;//标准模式
                case 0x0F: return 1;
                case 0x0E: return 2;
                case 0x0D: return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// The inverse of GrayDepthToRegValue. A two-bit field can only hold 0 to 3, so the default
        /// branch is reached only through a direct call.
        /// </summary>
        private byte RegValueToGrayDepth(byte regValue)
        {
            switch (regValue)
            {
                case 0: return 0x10;//标准模式
                case 1: return 0x0F;
                case 2: return 0x0E;
                case 3: return 0x0D;
                default: return 0x10;
            }
        }

        public ChipHS3257RGBVExtendProperty()
        {
            ChipType = ChipType.ChipHS3257;

            // Builds the 256-step table up front so that GetDefaultGain, GetStepCurrentGain and
            // GetGainRange can index it right after construction.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 深度拷贝对象
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // Fails without changing anything when the target is null or of another type.
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipHS3257RGBVExtendProperty))
            {
                return false;
            }


            ChipHS3257RGBVExtendProperty temp = (ChipHS3257RGBVExtendProperty)obj;

            // IsAdvancedMode and the three gains live inside the target's group objects, so these
            // writes land in those groups before the group copies below run. ModeSelect is the
            // only value here held by the class itself.
            temp.IsAdvancedMode = this.IsAdvancedMode;
            temp.ModeSelect = this.ModeSelect;

            temp.RedGain = this.RedGain;
            temp.BlueGain = this.BlueGain;
            temp.GreenGain = this.GreenGain;


            // Stops at the first group whose copy fails. Any groups and fields copied earlier stay
            // changed in the target.
            if (!this.RedProperty.CopyTo(temp.RedProperty))
            {
                return false;
            }

            if (!this.GreenProperty.CopyTo(temp.GreenProperty))
            {
                return false;
            }

            if (!this.BlueProperty.CopyTo(temp.BlueProperty))
            {
                return false;
            }

            if (!this.VRedProperty.CopyTo(temp.VRedProperty))
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// 深度拷贝对象
        /// </summary>
        public override object Clone()
        {
            // Returns null rather than a half-filled object when any step of CopyTo fails.
            ChipHS3257RGBVExtendProperty cloneObject = new ChipHS3257RGBVExtendProperty();

            if (!CopyTo(cloneObject))
            {
                return null;
            }

            return cloneObject;
        }

        #region IRegistorGain接口方法实现

        /// <summary>
        /// R数据组增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.Gain;
            }
            set
            {
                // The int is truncated to ushort, so out-of-range values wrap. For example, 70000
                // becomes 4464, and -1 becomes 65535.
                RedProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// G数据组增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.Gain;
            }
            set
            {
                GreenProperty.Gain = (ushort)value;
            }
        }
        /// <summary>
        /// B数据组增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.Gain;
            }
            set
            {
                BlueProperty.Gain = (ushort)value;
            }
        }
        /// <summary>
        /// VR数据组增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            // A plain auto-property. It is not linked to VRedProperty.Gain and is not copied by
            // CopyTo.
            get;
            set;
        }

        /// <summary>
        /// 是否需要读取所有的寄存器，不能直接更改的才返回
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // Always false, so gain can be sent without first reading the registers back.
                return false;
            }
        }


        /// <summary>
        /// Only stored and returned. Nothing else in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        /// <summary>
        /// The table that GetDefaultGain, GetStepCurrentGain and GetGainRange index. It is filled
        /// by the constructor or replaced through the CurrentGainStepInfo setter.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        // 寄存器增益值与电流增益值映射关系表
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns a freshly built default table on every read. A table assigned through
                // the setter is visible only to the other gain methods, not through this getter.
                return CreateDefineCurrentGainStepInfo();

            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// The register value equals the step index, and current gain is step / 255. Step 0 gives
        /// 0, step 128 gives about 0.502, and step 255 gives 1.0.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();

            currentGainStepInfo.TotalStep = 256;

            for (int stepIndex = 0; stepIndex < currentGainStepInfo.TotalStep; stepIndex++)
            {
                RegistorGainMapping registorGainMap = new RegistorGainMapping();
                registorGainMap.RegistorValue = stepIndex;
                registorGainMap.CurrentGain = stepIndex / (float)((float)currentGainStepInfo.TotalStep - 1);
                currentGainStepInfo.GainStepMapping.Add(stepIndex, registorGainMap);
            }

            return currentGainStepInfo;
        }


        /// <summary>
        /// 根据电阻值和电流系数获取当前电流
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0.0f;

            // The constant product is 0.6 × 24 × 1000 = 14400. With gain 0.5 and resistance 2000,
            // the result is 14400 × 0.5 / 2000 = 3.6. Float division by a resistance of 0 yields
            // infinity instead of throwing.
            current = 0.6f * currentGain * 24.0f * 1000.0f / resitanceValue;

            return current;
        }


        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float ret = 0.0f;
            // Inverse of GetCurrentFromGain with a divisor almost equal to 14400. Current 3.6 at
            // resistance 2000 gives about 0.5, so a round trip returns very nearly the same gain.
            ret = current * resitanceValue / 14400.001f;
            return ret;
        }


        /// <summary>
        /// 获取默认档位和寄存器值
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // The default is step 128. With the default table this gives register value 128 and
            // current gain 128 / 255 ≈ 0.502. A replacement table must contain step 128.
            defalutStep = 128;

            RegistorGainMapping map = _currentGainStepInfo.GainStepMapping[defalutStep];

            registorValue = map.RegistorValue;

            currentGain = map.CurrentGain;
        }



        /// <summary>
        /// 根据寄存器的值获取其档位值和电流系数
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Clamps only at the top: 300 becomes 255. Negative register values are used as the
            // lookup key unchanged.
            step = registorValue;

            if (step >= this._currentGainStepInfo.TotalStep)
            {
                step = this._currentGainStepInfo.TotalStep - 1;
            }

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        ///  获取电流范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;

            // Leaves both outputs at 0 when there is no table. With the default table, min is 0
            // and max is 1.0.
            if (null != _currentGainStepInfo)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取当前发送增益的命令数据
        /// </summary>
        /// <returns>发送指令列表</returns>
        public List<ChipCommonData.RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Returns one command carrying the 8-byte first-group block for address 0x200/141. Low
            // address 141 is the same offset where ToArray places that block in the parameter
            // table.
            List<ChipCommonData.RegisterCmdInfo> lstRegisterInfo = new List<ChipCommonData.RegisterCmdInfo>();

            ChipCommonData.RegisterCmdInfo firstGroupSendCmdInfo = new ChipCommonData.RegisterCmdInfo()
            {
                RegisterType = ChipCommonData.RegisterGroupType.FirstGroupRegister,
                RegisterData = GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 141,
                },
            };

            lstRegisterInfo.Add(firstGroupSendCmdInfo);

            return lstRegisterInfo;
        }


        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Always null, so callers must handle a missing read list.
            return null;
        }
        #endregion IRegistorGain接口方法实现


        #region IRegistorPackageConvert接口方法实现

        #region IRegistorPackageConvert接口属性方法实现
        /// <summary>
        /// 获取第一数据组寄存器数组长度
        /// </summary>
        [XmlIgnore]
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 获取第一数据组起始地址
        /// </summary>
        [XmlIgnore]
        public int FirstStartIndex
        {
            get
            {
                // Every group reports this same start index.
                return ScannerCMDRegistorStartIndex;
            }
        }

        /// <summary>
        /// 获取第一数据组存储地址
        /// </summary>
        [XmlIgnore]
        public int FirstRegisterAddr
        {
            // Used both as the table offset in ToArray/FromArray and as the low address in
            // GetCurrentGainSendCmds.
            get { return 141; }
        }
        #endregion
        /// <summary>
        /// 获取第一数据组字节流
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            // Each register is written low byte first, in the order red, green, blue, virtual red.
            // For example, RegFirst 0x1234 becomes 0x34, 0x12.
            byte[] registorValue = new byte[]
            {
                (byte)this.RedProperty.RegFirst,
                (byte)(this.RedProperty.RegFirst>>8),
                (byte)this.GreenProperty.RegFirst,
                (byte)(this.GreenProperty.RegFirst>>8),
                (byte)this.BlueProperty.RegFirst,
                (byte)(this.BlueProperty.RegFirst>>8),
                (byte)this.VRedProperty.RegFirst,
                (byte)(this.VRedProperty.RegFirst>>8)
            };

            // 芯片HS3253只有第一组6个字节，而芯片HS3257有8个字节，所以这里采用动态大小的数据
            byte[] registorByte = registorValue;

            return registorByte;
        }
        /// <summary>
        /// 字节流转换到第一数据组
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Accepts 6 or more bytes. Virtual red is loaded only when the length is exactly 8, so
            // lengths of 7 or more than 8 leave VRedProperty.RegFirst unchanged.
            if (null == data || data.Length < 6)
            {
                return false;
            }

            this.RedProperty.RegFirst = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.RegFirst = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.RegFirst = (ushort)(data[4] + (data[5] << 8));

            if (data.Length == 8)
            {
                this.VRedProperty.RegFirst = (ushort)(data[6] + (data[7] << 8));
            }

            return true;
        }

        /// <summary>
        /// 获取第二数据组寄存器数组长度
        /// </summary>
        [XmlIgnore]
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 获取第二数据组寄存器存储起始地址
        /// </summary>
        [XmlIgnore]
        public int SecondStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        /// <summary>
        /// 获取第二数据组存储地址
        /// </summary>
        [XmlIgnore]
        public int SecondRegisterAddr
        {
            get { return 234; }
        }

        /// <summary>
        /// 获取第二数据组寄存器字节流
        /// </summary>
        public byte[] GetSecondGroupBytes()
        {
            byte[] registorValue = new byte[]
            {
                (byte)this.RedProperty.RegSecond,
                (byte)(this.RedProperty.RegSecond>>8),
                (byte)this.GreenProperty.RegSecond,
                (byte)(this.GreenProperty.RegSecond>>8),
                (byte)this.BlueProperty.RegSecond,
                (byte)(this.BlueProperty.RegSecond>>8),
                (byte)this.VRedProperty.RegSecond,
                (byte)(this.VRedProperty.RegSecond>>8)
            };

            byte[] registorByte = registorValue;

            return registorByte;
        }

        /// <summary>
        /// 字节流转换到第二数据组
        /// </summary>
        public bool FromSecondGroupBytes(byte[] data)
        {
            // Only null is rejected. An array shorter than 6 bytes throws IndexOutOfRangeException
            // at the indexing below.
            if (null == data)
            {
                return false;
            }

            this.RedProperty.RegSecond = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.RegSecond = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.RegSecond = (ushort)(data[4] + (data[5] << 8));
            // Bytes 6 and 7 are ignored. Virtual red takes the red value, so the virtual red word
            // written by GetSecondGroupBytes is not restored.
            this.VRedProperty.RegSecond = this.RedProperty.RegSecond;

            return true;
        }

        #region IRegistorByteConvert接口方法实现
        /// <summary>
        /// 芯片具备的第三组数据长度，单位是字节
        /// </summary>
        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }
        /// <summary>
        /// 第三组数据的起始地址，即寄存器存储地址
        /// </summary>
        public int ThirdDataStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }
        /// <summary>
        /// 第三组数据传输时所需要的起始寄存器地址
        /// </summary>
        public int ThirdRegisterAddr
        {
            // The third block occupies table offsets 113 to 120, below the first block at 141.
            get { return 113; }
        }
        /// <summary>
        /// 获取第三组寄存器字节流数据
        /// </summary>
        /// <returns>第三组寄存器字节流数据</returns>
        public byte[] GetThirdGroupBytes()
        {
            byte[] registorValue = new byte[]
            {
                (byte)this.RedProperty.RegThird,
                (byte)(this.RedProperty.RegThird>>8),
                (byte)this.GreenProperty.RegThird,
                (byte)(this.GreenProperty.RegThird>>8),
                (byte)this.BlueProperty.RegThird,
                (byte)(this.BlueProperty.RegThird>>8),
                (byte)this.VRedProperty.RegThird,
                (byte)(this.VRedProperty.RegThird>>8)
            };

            byte[] registorByte = registorValue;

            return registorByte;
        }


        /// <summary>
        /// 从字节流赋值第三组寄存器
        /// </summary>
        /// <param name="data">字节流数据</param>
        /// <returns>退出码：成功/失败</returns>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (null == data || data.Length < 6)
            {
                return false;
            }
            this.RedProperty.RegThird = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.RegThird = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.RegThird = (ushort)(data[4] + (data[5] << 8));

            // 虚拟红无此寄存器
            this.VRedProperty.RegThird = this.RedProperty.RegThird;

            return true;
        }
        #endregion IRegistorByteConvert接口方法实现

        #region IRegistorByteConvert接口方法实现
        /// <summary>
        /// 第四组数据的长度值
        /// </summary>
        public int FourthDataLen
        {
            // Holds only red, green and blue. Virtual red's fourth register is never serialized;
            // it is mirrored from red on load.
            get { return 6; }
        }
        /// <summary>
        /// 第四组数据的起始地址，即寄存器对应数据存储的地址
        /// </summary>
        public int FourthStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }
        /// <summary>
        /// 第四组数据传输时确定的起始寄存器地址
        /// </summary>
        public int FourthRegisterAddr
        {
            // The fourth block occupies offsets 245 to 250, just after the second block's 234 to
            // 241.
            get { return 245; }
        }
        /// <summary>
        /// 获取第四组寄存器的字节流
        /// </summary>
        /// <returns>字节流</returns>
        public byte[] GetFourthGroupBytes()
        {
            byte[] registorValue = new byte[]
            {
                (byte)this.RedProperty.RegFourth,
                (byte)(this.RedProperty.RegFourth>>8),
                (byte)this.GreenProperty.RegFourth,
                (byte)(this.GreenProperty.RegFourth>>8),
                (byte)this.BlueProperty.RegFourth,
                (byte)(this.BlueProperty.RegFourth>>8)
            };

            byte[] registorByte = registorValue;

            return registorByte;
        }
        /// <summary>
        /// 从字节流赋值第四组寄存器
        /// </summary>
        /// <param name="data">字节流</param>
        /// <returns>退出码</returns>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (null == data || data.Length < 6)
            {
                return false;
            }
            this.RedProperty.RegFourth = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.RegFourth = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.RegFourth = (ushort)(data[4] + (data[5] << 8));

            // Mirrors the red value, as the second and third loaders do.
            this.VRedProperty.RegFourth = this.RedProperty.RegFourth;

            return true;
        }
        /// <summary>
        /// 各组寄存器的发送信息：HS3257的寄存器由ToArray和GetCurrentGainSendCmds发送，没有单独的组命令（与同类芯片相同，返回null）
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }
        #endregion IRegistorByteConvert接口方法实现
        #endregion IRegistorPackageConvert接口方法实现

        #region 芯片转换接口重写

        /// <summary>
        /// 设置芯片寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            //设置红数据组寄存器默认值
            RedProperty.RegFirst = 0x00;
            RedProperty.RegSecond = 0x00;
            RedProperty.RegThird = 0x00;
            RedProperty.RegFourth = 0x00;

            //设置绿数据组寄存器默认值
            GreenProperty.RegFirst = 0x00;
            GreenProperty.RegSecond = 0x00;
            GreenProperty.RegThird = 0x00;
            GreenProperty.RegFourth = 0x00;

            //设置蓝数据组寄存器默认值
            BlueProperty.RegFirst = 0x00;
            // VRedProperty is not reset here, so its registers, including the IsAdvancedMode bit,
            // keep their values.
            BlueProperty.RegSecond = 0x00;
            BlueProperty.RegThird = 0x00;
            BlueProperty.RegFourth = 0x00;
        }
        /// <summary>
        /// Checks only the board and its ChipPropey for null before dereferencing
        /// StandardLedModuleProp. A scan type of 32 is stored as 31 through the ScanCount setter.
        /// </summary>
        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            if (null == scanBoardProperty || null == scanBoardProperty.ChipPropey)
            {
                return false;
            }
            ScanCount = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;
            return true;
        }
        /// <summary>
        /// 转换芯片扩展参数到字节数组
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        /// <param name="data">字节流</param>
        /// <returns>退出码</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The only size check: the table must be at least 353 bytes long.
            if (null == data || data.Length <= 352)
            {
                return false;
            }

            // 配置文件转换接口，后续厂家新增配置项目请在此实现
            data[35] = 0x2f; ;
            // Stored little-endian. For example, ShiftUnitNum 300 (0x12C) gives 0x2C at offset 50
            // and 0x01 at offset 51.
            data[50] = (byte)scanProperty.ShiftUnitNum;
            data[51] = (byte)(scanProperty.ShiftUnitNum >> 8);
            data[130] = 0x00;
            // Offset 368 is read back into scanProperty.ICNumber by FromArray.
            data[368] = scanProperty.ICNumber;
            // Clears the mode byte first, so low-gray mode always writes 0x00 even into a reused
            // buffer.
            data[492] = 0x00;
            if (ModeSelect > 0)
            {
                //高灰模式，配置相应需要修改的寄存器数据
                data[492] = 0x05;
            }

            // 芯片HS3253只有第一组6个字节，而芯片HS3257有8个字节，所以这里采用动态大小的数据
            byte[] registor = GetFirstGroupBytes();
            if (null != registor && registor.Length > 0)
            {
                // The blocks land at 141–148, 234–241, 113–120 and 245–250, so none overlap. The
                // getters always return non-empty arrays, so each copy runs.
                Array.Copy(registor, 0, data, FirstRegisterAddr, registor.Length);
            }

            registor = GetSecondGroupBytes();
            if (null != registor && registor.Length > 0)
            {
                Array.Copy(registor, 0, data, SecondRegisterAddr, registor.Length);
            }

            registor = GetThirdGroupBytes();
            if (null != registor && registor.Length > 0)
            {
                Array.Copy(registor, 0, data, ThirdRegisterAddr, registor.Length);
            }

            registor = GetFourthGroupBytes();
            if (null != registor && registor.Length > 0)
            {
                Array.Copy(registor, 0, data, FourthRegisterAddr, registor.Length);
            }

            return true;
        }

        /// <summary>
        /// 转换字节数组到芯片扩展参数
        /// </summary>
        /// <param name="data">字节流</param>
        /// <param name="scanProperty">扫描板属性</param>
        /// <returns>退出码</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Requires exactly MAX_PARAMETER_TABLE_LEN bytes. A null array throws
            // NullReferenceException here rather than returning false.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // 数据获取处理
            byte[] tempRegistorGroupData = null;

            // 芯片HS3253只有第一组6个字节，而芯片HS3257有8个字节，所以这里采用动态大小的数据
            tempRegistorGroupData = new byte[8];
            // One 8-byte buffer is reused for all four groups. The fourth copy moves only 6 bytes,
            // leaving bytes 6–7 from the third block, but FromFourthGroupBytes reads only the
            // first 6.
            Array.Copy(data, FirstRegisterAddr, tempRegistorGroupData, 0, 8);
            // The return values of the From…GroupBytes calls are not checked; this method returns
            // true once the length matches.
            FromFirstGroupBytes(tempRegistorGroupData);

            Array.Copy(data, SecondRegisterAddr, tempRegistorGroupData, 0, 8);
            FromSecondGroupBytes(tempRegistorGroupData);

            Array.Copy(data, ThirdRegisterAddr, tempRegistorGroupData, 0, 8);
            FromThirdGroupBytes(tempRegistorGroupData);

            Array.Copy(data, FourthRegisterAddr, tempRegistorGroupData, 0, 6);
            FromFourthGroupBytes(tempRegistorGroupData);

            // Only 0x05 selects mode 1. Any other byte, including other non-zero values, gives 0.
            if (data[492] == 0x05)  // 高灰模式
            {
                ModeSelect = 1;
            }
            else
            {
                ModeSelect = 0;
            }

            // 配置文件转换接口，后续厂家新增配置项目请在此实现
            scanProperty.ICNumber = data[368];
            // Stores this object itself rather than a clone, so later changes to the board's chip
            // property change this instance.
            scanProperty.ChipPropey = this;
            return true;
        }
        /// <summary>
        /// 扫描参数寄存器发送的指令参数转换接口
        /// </summary>
        /// <returns>扫描参数修改链表</returns>
        public override List<ScanParamRegisterSendCmd> GetScanParamSendPackageList()
        {
            List<ScanParamRegisterSendCmd> regList = new List<ScanParamRegisterSendCmd>();
            // Sends the single mode byte to address 0x200/492, the same offset that ToArray
            // writes, with no delay. For example, ModeSelect 1 sends 0x05.
            ScanParamRegisterSendCmd sendCmd = new ScanParamRegisterSendCmd()
            {
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 492
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[]
                {
                   (byte) (this.ModeSelect == 0x00 ? 0x00 : 0x05)
                }
            };
            regList.Add(sendCmd);
            return regList;
        }
        #endregion
    }

    /// <summary>
    /// HS3257芯片接口层， java代码中的CHipScannerConfigData
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipHS3257ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// Field initializers run before this body, so the calculator assigned here replaces the
        /// one created at the field declaration.
        /// </summary>
        public ChipHS3257ScannerConfigData()
        {
            // 本芯片的计算方法
            _chipType = ChipType.ChipHS3257;

            _chipCaculator = new ChipHS3257Caculator();
        }

        /// <summary>
        /// 本芯片类型的定义
        /// </summary>
        private ChipType _chipType;
        /// <summary>
        /// Returns the type set in the constructor, ChipHS3257.
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }


        /// <summary>
        /// 本芯片的计算实现类
        /// </summary>
        private ChipHS3257Caculator _chipCaculator = new ChipHS3257Caculator();


        /// <summary>
        /// 必须重载的函数，用来配置一些本芯片的特殊属性变量
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {

            // 将扫描板的默认驱动方式设置成为 引脚驱动
            scanProperty.DriverFucntion = 47;

        }


        /// <summary>
        /// In non-smart mode, both the IC count and the shift-unit length are computed from
        /// PointNumberPerDriver. The IC count is truncated to a byte. In smart mode the board is
        /// left unchanged.
        /// </summary>
        public override void UpdateScanBoardPropertyConfig(Boolean isSmartMode, ref ScanBoardProperty scanProperty)
        {
            if (isSmartMode == false)
            {
                // 计算驱动芯片级联个数
                scanProperty.ICNumber = (byte)_chipCaculator.CaculateICNumber(scanProperty.PointNumberPerDriver);

                // 再利用计算之后的结果计算数据长度
                scanProperty.ShiftUnitNum = _chipCaculator.CaculateShiftUnitNum(scanProperty.PointNumberPerDriver);
            }
            else
            {

            }
        }


        /// <summary>
        /// Outside smart mode, writes each present colour gamma table to its temporary file. When
        /// the blue table is missing, it loads the default gamma file and copies it into
        /// RedGammaTable. Smart mode always takes that default path. The return value is null
        /// unless a default table was loaded.
        /// </summary>
        public override Byte[] GetGammaTableCreateFile(Boolean isSmartMode, bool isInCalibration, String filename, ScanBoardProperty scanBoardProp)
        {
            Byte[] Gamma = null;
            if (false == isSmartMode)
            {
                Boolean ENLuma = true;
                Boolean WithGam = true;
                Boolean DualGam = false;
                Byte regValue = 28;

                //从配置代码转换为寄存器值和三个附加参数
                regValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out ENLuma, out WithGam, out DualGam);

                // 生成R通道参数
                if (null != scanBoardProp.RedGammaTable)
                {
                    // 生成R通道参数
                    GammaFileCreator.WriteGammaTable( ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable,true);

                }
                // 生成G通道参数
                if (null != scanBoardProp.GreenGammaTable)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable,true);
                }
                // 生成B通道参数
                if (null != scanBoardProp.BlueGammaTable)
                {
                    GammaFileCreator.WriteGammaTable( ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable,true);
                }
                else
                {

                    // Array.Copy throws if RedGammaTable is null or shorter than the loaded table.
                    string filepath = ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME;
                    int[] values = GammaTableInfo.LoadGammaTableForFile(filepath);
                    Gamma = GammaTableInfo.GetGammaTableValue(values);
                    Array.Copy(Gamma, scanBoardProp.RedGammaTable, Gamma.Length);
                }
               
            }
            else
            {
                string filepath = ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME;
                int[] values = GammaTableInfo.LoadGammaTableForFile(filepath);
                Gamma = GammaTableInfo.GetGammaTableValue(values);
                Array.Copy(Gamma, scanBoardProp.RedGammaTable, Gamma.Length);
            }
            return Gamma;
        }

        
        /// <summary>
        /// This chip supplies no OE table, no OE file and no extra write packages, so these
        /// overrides return null or false.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override Boolean GetOETableCreateFile(String oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }
        /// <summary>
        /// Returns HIGH in smart mode and LOW otherwise. screenType does not affect the result.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            byte smartMode = (byte)ControlLoadType.HIGH;
            if (isSmartMode == false)
            {
                smartMode = (byte)ControlLoadType.LOW;
            }
            return smartMode;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance it was given, unchanged.
            return scanBoardProperty;
        }

    }
}
