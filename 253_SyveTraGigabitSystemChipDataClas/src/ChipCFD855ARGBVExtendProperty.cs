/*
 * Combines four CFD855A register sets (red, green, blue and VRed, each six 16-bit words) into one
 * chip extension and exposes settings, current gain and point detection on top of them. Most
 * settings write the same bits into the red, green and blue sets through SetAllRegsValue, while a
 * few live only in VRed. GetSpecialGroupBytes and FromSpecialGroupBytes map all 24 words to and
 * from a 48-byte block, eight bytes per register index, and the gain and point-detect command
 * builders send or read that layout or slices of it. A 64-step gain table built in the constructor
 * backs the current-gain lookups.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipCFD855ARGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip, ISupportPointDetect
    {
        /// <summary>
        /// 每个寄存器组的数据长度 - 一个寄存器2字节，一个寄存器组四个寄存器 8字节
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// 扫描类型
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            get { return _scanType; }
            set
            {
                _scanType = value;
                // Subtraction binds before the mask, so the stored field is (value - 1) & 0x3F: 64
                // gives 63 (0x3F), 32 gives 31, and 0 wraps to 63. Only the red, green and blue
                // sets get register 0 bits 11-6.
                byte scanType = (byte)(_scanType - 1 & 0X3F);//设置行数
                this.SetAllRegsValue(0, 11, 6, scanType);
            }
        }
        /// <summary>
        /// 低灰优化
        /// </summary>
        public bool IsOpenLowGrayOptimize
        {
            get
            {
                // Kept only in VRed register 1 bit 0; the red, green and blue copies of that bit
                // belong to GrayDepth.
                return this.VRedProperty.GetRegValue(1, 0, 0) == 1;
            }
            set
            {
                this.VRedProperty.SetRegValue(1, 0, 0, value ? (ushort)1 : (ushort)0);
            }
        }
        /// <summary>
        /// 子场
        /// </summary>
        public byte SubField
        {
            get
            {
                // Reads from red only while the setter writes red, green and blue; the three agree
                // unless register 0 was loaded with different words per color.
                return (byte)this.RedProperty.GetRegValue(0, 13, 12);
            }
            set
            {
                this.SetAllRegsValue(0, 13, 12, value);
            }
        }
        /// <summary>
        /// 灰度
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                return (byte)this.RedProperty.GetRegValue(1, 1, 0);
            }
            set
            {
                // Writes register 1 bits 1-0 of red, green and blue, the same effect as
                // SetAllRegsValue(1, 1, 0, value); VRed is left unchanged.
                this.RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[1], 1, 0, value);
                this.GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[1], 1, 0, value);
                this.BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[1], 1, 0, value);
            }
        }
        /// <summary>
        /// 是否是高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Stored only in VRed register 0 bit 0.
                return this.VRedProperty.GetRegValue(0, 0, 0) == 1;
            }
            set
            {
                this.VRedProperty.SetRegValue(0, 0, 0, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// Each set owns its own six-word array; a word's index is the same across all four sets,
        /// which the byte layouts below rely on.
        /// </summary>
        public ChipCFD855AExtendProperty RedProperty = new ChipCFD855AExtendProperty();
        public ChipCFD855AExtendProperty GreenProperty = new ChipCFD855AExtendProperty();
        public ChipCFD855AExtendProperty BlueProperty = new ChipCFD855AExtendProperty();
        public ChipCFD855AExtendProperty VRedProperty = new ChipCFD855AExtendProperty();

        /// <summary>
        /// Default scan type; it sits outside the register arrays, and the registers receive it
        /// only when the ScanType setter runs.
        /// </summary>
        private byte _scanType = 64;
        #region Ctor
        public ChipCFD855ARGBVExtendProperty()
        {
            base.ChipType = ChipType.CFD855A;
            // The gain table must exist before any gain lookup, since GetDefaultGain and
            // GetStepCurrentGain read it without a null check.
            this._currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            this.PointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.LWY,
                IsUseThreshold = false,
                Threshold = ThresholdType.不设置,
                ThresholdGradeCount = 0,
                ConfigGroupType = RegisterGroupType.全局数据组,
                IsNeedConfigRegister = false,
            };
        }
        #endregion
        #region IChipExtension 成员

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override bool CopyTo(object obj)
        {
            // A null target also fails the type test, so it yields false.
            if (!(obj is ChipCFD855ARGBVExtendProperty))
            {
                return false;
            }
            ChipCFD855ARGBVExtendProperty newobj = (ChipCFD855ARGBVExtendProperty)obj;
            // These property writes go into the target's arrays and are then overwritten with the
            // same bits by the whole-array copies below; the ScanType assignment carries
            // _scanType, which lives outside the arrays.
            newobj.IsAdvancedMode = this.IsAdvancedMode;
            newobj.GrayDepth = this.GrayDepth;
            newobj.SubField = this.SubField;
            newobj.ScanType = this.ScanType;
            newobj.RedGain = this.RedGain;
            newobj.GreenGain = this.GreenGain;
            newobj.BlueGain = this.BlueGain;

            // The && chain stops at the first set whose copy fails, leaving the target's later
            // sets untouched.
            return this.RedProperty.CopyTo(newobj.RedProperty) &&
                this.GreenProperty.CopyTo(newobj.GreenProperty) &&
                this.BlueProperty.CopyTo(newobj.BlueProperty) &&
                this.VRedProperty.CopyTo(newobj.VRedProperty);
        }

        public override object Clone()
        {
            ChipCFD855ARGBVExtendProperty prop = new ChipCFD855ARGBVExtendProperty();
            if (!this.CopyTo(prop))
            {
                return null;
            }
            return prop;
        }
        /// <summary>
        /// 转换为字节数组
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Shorter input returns false with nothing written; the fixed offsets below reach at
            // most 0x93.
            if (data.Length < 256)
            {
                return false;
            }

            // Side effect: this object's red, green and blue register 0 bits 11-6 are rewritten
            // from the module's scan type.
            this.ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;

            //GCLK宽度选择
            ChipCFD855ARGBVExtendProperty prop = scanProperty.ChipPropey as ChipCFD855ARGBVExtendProperty;
            data[0x93] = prop.RedProperty.GclkSelection;

            #region 最大灰度值
            // Decimal offsets 93 and 94, distinct from hex 0x93 above, hold the maximum gamma
            // value low byte first: 1023 becomes 0xFF then 0x03.
            data[93] = (byte)(scanProperty.MaxGammaValue);
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            #endregion

            //ACT为3
            data[0x23] = 0x03;


            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {

            return true;
        }
        #endregion

        #region ICurrentGainChip Members
        /// <summary>
        /// 红色补偿
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Gain is register 0 bits 5-0 of that color's set, a 0 to 63 step matching the
                // 64-entry table; the setter's cast to ushort keeps only the low 16 bits of the
                // int.
                return this.RedProperty.GetRegValue(0, 5, 0);
            }
            set
            {
                this.RedProperty.SetRegValue(0, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 绿色补偿
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return this.GreenProperty.GetRegValue(0, 5, 0);
            }
            set
            {
                this.GreenProperty.SetRegValue(0, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 蓝色补偿
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return this.BlueProperty.GetRegValue(0, 5, 0);
            }
            set
            {
                this.BlueProperty.SetRegValue(0, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 次绿色补偿
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get;
            set;
        }

        /// <summary>
        /// 是否需要回读
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return false; }
        }

        /// <summary>
        /// 扫描补偿映射范围
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale { get; set; }

        private CurrentGainStepInfo _currentGainStepInfo;
        /// <summary>
        /// 电流步进补偿
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns the stored table, the same one the gain lookup methods read.
                return this._currentGainStepInfo;
            }
            set
            {
                this._currentGainStepInfo = value;
            }
        }


        //返回全量的64级
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            stepInfo.TotalStep = 64;//共64级，取值0~63
            for (int i = 0; i < stepInfo.TotalStep; i++)
            {
                RegistorGainMapping regmapping = new RegistorGainMapping();
                // The six single bits are reassembled with weights 32, 16, 8, 4, 2 and 1, which
                // rebuilds i itself, so each entry's gain is (i + 17) / 80: step 0 gives 0.2125,
                // step 31 gives 0.6 and step 63 gives 1.0.
                byte dBit12_15 = (byte)(((byte)i >> 5) & 0x01);//最高位
                byte dBit8_11 = (byte)(((byte)i >> 4) & 0x01);
                byte dBit4_7 = (byte)(((byte)i >> 3) & 0x01);
                byte dBit2_3 = (byte)(((byte)i >> 2) & 0x01);
                byte dBit1 = (byte)(((byte)i >> 1) & 0x01);
                byte dBit0 = (byte)(((byte)i >> 0) & 0x01); //最低位
                // The register value equals the step index, 0 to 63.
                regmapping.RegistorValue = (byte)i;
                regmapping.CurrentGain = (float)((dBit12_15 * 32 +
                                                 dBit8_11 * 16 +
                                                 dBit4_7 * 8 +
                                                 dBit2_3 * 4 +
                                                 dBit1 * 2 +
                                                 dBit0 * 1) + 17) / (80);
                stepInfo.GainStepMapping.Add(i, regmapping);
            }
            return stepInfo;
        }
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // current = 0.6 * gain * 24 * 1000 / resistance; with gain 1.0 and resistance 1000
            // this gives 14.4.
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: 14.4 with resistance 1000 gives 14.4 * 1000 / 14400 =
            // 1.0.
            return current * resitanceValue / (24 * 0.6f * 1000);
        }
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // The default is the top step, 63, which in the built table has register value 63 and
            // gain 1.0.
            defalutStep = 63;
            RegistorGainMapping mask = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mask.RegistorValue;
            currentGain = mask.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Register values per step, by integer division: 1 for the 64-step table, so step
            // equals the register value; with a 32-step table it is 2 and register 45 maps to step
            // 22.
            int iStepValue = 64 / this._currentGainStepInfo.TotalStep; //一步所占寄存器值
            step = registorValue / iStepValue;
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // Both outputs stay 0 when no table is set.
            if (this._currentGainStepInfo != null)
            {
                int step = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                // For the built table this gives 0.2125 and 1.0.
                maxGain = this._currentGainStepInfo.GainStepMapping[step - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>();
            // One command carries the whole 48-byte special group, so every register of all four
            // sets is sent, not just the gain bits; its high address 0x1B00 matches
            // SpecialRegisterAddr.
            RegisterCmdInfo cmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.特殊数据组,
                RegisterData = this.GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x0 }
            };
            cmds.Add(cmd);
            return cmds;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return new List<ScanParamRegisterReadCmd>()
            { 
                new ScanParamRegisterReadCmd()
                {
                    // Eight bytes, the length of one register index in the special-group layout.
                    ReadParamDataLength = 8,
                    Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x0 }
                }
            };
        }

        #endregion

        #region 实现基类设置寄存器初始值方法
        public override void SetChipRegisterDefaultValue()
        {
            // Registers 0 and 4 get one value in all four sets; registers 1, 2, 3 and 5 get
            // per-color values for red, green and blue only, and VRed keeps whatever it held.
            this.SetRegValueByIndex(0, 0xF02F);

            this.SetRegValueByIndex(1, 0xF480, 0xD080, 0xB080);

            this.SetRegValueByIndex(2, 0xC000, 0x8000, 0x8000);

            this.SetRegValueByIndex(3, 0x62, 0x61, 0x60);

            this.SetRegValueByIndex(4, 0x0003);

            this.SetRegValueByIndex(5, 0x8C0, 0x8B0, 0x890);
        }
        #endregion
        
        #region ISpecialGroupRegistor Members

        public int SpecialDataLen
        {
            get { return 48; }
        }

        public uint SpecialRegisterAddr
        {
            // 0x1B00 shifted into the upper 16 bits gives 0x1B000000, the same high address the
            // gain commands use.
            get { return 0x1B00 << 16; }
        }

        public byte[] GetSpecialGroupBytes()
        {
            byte[] data = new byte[SpecialDataLen];
            for (int i = 0; i < 6; i++)
            {
                // Register i fills bytes 8i to 8i+7 as red, green, blue, VRed, each low byte
                // first: a red register 0 of 0xF02F puts 0x2F in data[0] and 0xF0 in data[1].
                data[i * RegistorDataLen + 0] = (byte)this.RedProperty.RegisterArray[i];
                data[i * RegistorDataLen + 1] = (byte)(this.RedProperty.RegisterArray[i] >> 8);
                data[i * RegistorDataLen + 2] = (byte)this.GreenProperty.RegisterArray[i];
                data[i * RegistorDataLen + 3] = (byte)(this.GreenProperty.RegisterArray[i] >> 8);
                data[i * RegistorDataLen + 4] = (byte)this.BlueProperty.RegisterArray[i];
                data[i * RegistorDataLen + 5] = (byte)(this.BlueProperty.RegisterArray[i] >> 8);
                data[i * RegistorDataLen + 6] = (byte)this.VRedProperty.RegisterArray[i];
                data[i * RegistorDataLen + 7] = (byte)(this.VRedProperty.RegisterArray[i] >> 8);
            }
            return data;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Needs at least 48 bytes; extra bytes are ignored, and a short or null buffer changes
            // nothing.
            if (data == null || data.Length < SpecialDataLen)
            {
                return false;
            }

            for (int i = 0; i < 6; i++)//遍历6个寄存器
            {
                // Whole words go through the plain SetRegValue overload, reversing
                // GetSpecialGroupBytes byte for byte.
                this.RedProperty.SetRegValue(i, (ushort)((data[i * RegistorDataLen + 0]) | (data[i * RegistorDataLen + 1] << 8)));
                this.GreenProperty.SetRegValue(i, (ushort)((data[i * RegistorDataLen + 2]) | (data[i * RegistorDataLen + 3] << 8)));
                this.BlueProperty.SetRegValue(i, (ushort)((data[i * RegistorDataLen + 4]) | (data[i * RegistorDataLen + 5] << 8)));
                this.VRedProperty.SetRegValue(i, (ushort)((data[i * RegistorDataLen + 6]) | (data[i * RegistorDataLen + 7] << 8)));
            }
            return true;
        }

        #endregion

        #region ISupportPointDetect 成员

        public PointDetectParameter PointDetectParameter { get; set; }
        /// <summary>
        /// 组建点检寄存器回读命令发送列表
        /// </summary>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return new List<RegisterCmdInfo>()
			{
				new RegisterCmdInfo()
				{
					// Sends register index 0 of all four sets, the eight bytes from
					// GetGroupBytes(0), to the point-detect address.
					Address = new ChipCommonData.RegisterAddress(){HightAddress = 0x200,LowAddress=0x8D},
					RegisterData = this.GetGroupBytes(0),
					RegisterType = RegisterGroupType.地址数组组,			
				}
			};
        }
        /// <summary>
        /// 构建点检寄存器回读命令列表
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return new List<ScanParamRegisterReadCmd>()
			{
				new ScanParamRegisterReadCmd()
				{
					// Reads back eight bytes from the same address the write command above uses.
					ReadParamDataLength =0x8,
					Address = new ChipCommonData.RegisterAddress(){HightAddress = 0x200,LowAddress=0x8D},
					RegisterType = RegisterGroupType.地址数组组,		
			    }
		    };
        }
        #endregion

        private void SetAllRegsValue(int index, byte high, byte low, ushort value)
        {
            // Red, green and blue only; VRed is untouched, so VRed-only settings go through
            // VRedProperty directly.
            this.RedProperty.SetRegValue(index, high, low, value);
            this.GreenProperty.SetRegValue(index, high, low, value);
            this.BlueProperty.SetRegValue(index, high, low, value);
        }

        /// <summary>
        /// Writes one whole word into all four sets, VRed included.
        /// </summary>
        private void SetRegValueByIndex(int index, ushort value)
        {
            this.RedProperty.RegisterArray[index] = value;
            this.GreenProperty.RegisterArray[index] = value;
            this.BlueProperty.RegisterArray[index] = value;
            this.VRedProperty.RegisterArray[index] = value;
        }

        /// <summary>
        /// Per-color overload: VRed's word at this index is left unchanged.
        /// </summary>
        private void SetRegValueByIndex(int index, ushort valueR, ushort valueG, ushort valueB)
        {
            this.RedProperty.RegisterArray[index] = valueR;
            this.GreenProperty.RegisterArray[index] = valueG;
            this.BlueProperty.RegisterArray[index] = valueB;
        }

        public byte[] GetGroupBytes(int index)
        {
            // Same eight-byte order as one slice of GetSpecialGroupBytes, so GetGroupBytes(i)
            // equals bytes 8i to 8i+7 of that block.
            return new byte[]
            {
                (byte)this.RedProperty.RegisterArray[index],
                (byte)(this.RedProperty.RegisterArray[index] >>8),
                (byte)this.GreenProperty.RegisterArray[index],
                (byte)(this.GreenProperty.RegisterArray[index] >>8),
                (byte)this.BlueProperty.RegisterArray[index],
                (byte)(this.BlueProperty.RegisterArray[index] >>8),
                (byte)this.VRedProperty.RegisterArray[index],
                (byte)(this.VRedProperty.RegisterArray[index] >>8)
            };
        }
    }
}
