/*
 * Holds the register image of one chip as four parallel channel objects: red, green, blue and
 * VRed, each indexed by eighteen register positions. The named properties read a bit field from
 * one channel and write it through SetRegValue into red, green and blue alike, often with an
 * offset between the stored field and the shown value. GetSpecialGroupBytes packs that image for
 * the current-gain command, and GetResetRegisterBytes packs it for the reset step of
 * GetScanParamSendPackageList. ToArray fills fixed bytes of a scan-board parameter table, and a
 * 64-step table maps register values to gain factors and converts gain to current and back.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported as a ChipBaseExtendPropey through MEF composition, so a container importing that
    /// contract can obtain an instance.
    /// </summary>
    [NeedReflect]
    [System.ComponentModel.Composition.Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBS7752RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Each channel object is created by its initializer before the constructor body runs, so
        /// the channels are non-null on a new instance unless a caller assigns null.
        /// </summary>
        public ChipMBS7752ExtendProperty RedProperty { get; set; }= new ChipMBS7752ExtendProperty();
        public ChipMBS7752ExtendProperty GreenProperty { get; set; } = new ChipMBS7752ExtendProperty();
        public ChipMBS7752ExtendProperty BlueProperty { get; set; } = new ChipMBS7752ExtendProperty();
        /// <summary>
        /// VRed is the fourth channel: it travels in the eight-byte-per-register packing, but
        /// SetRegValue, SetRegDefaultValue and the GetGroupBytesAndSetBit methods leave it
        /// untouched.
        /// </summary>
        public ChipMBS7752ExtendProperty VRedProperty { get; set; } = new ChipMBS7752ExtendProperty();
        public int GainMappingScale { get; set; } = 0;
        public const int REGREMOVEBADPOINTSLENGTH = 5;

        /// <summary>
        /// Register count per channel; GetSpecialGroupBytes, FromSpecialGroupBytes and
        /// GetResetRegisterBytes size and loop by it, so 18 registers times 8 bytes gives their
        /// 144-byte blocks.
        /// </summary>
        public readonly int REG_LENGTH = 18;

        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// The gain table is built here so GetDefaultGain, GetStepCurrentGain and GetGainRange have
        /// a table even if the CurrentGainStepInfo property is never read.
        /// </summary>
        public ChipMBS7752RGBVExtendProperty()
        {
            this.ChipType = new ChipType(409, false);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Constant address reported together with SpecialDataLen; the block of that length is what
        /// GetSpecialGroupBytes builds.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                return 452984832;
            }
            
        }

        /// <summary>
        /// 18 registers times 8 bytes (two bytes for each of four channels) is 144, the length
        /// GetSpecialGroupBytes returns and FromSpecialGroupBytes requires.
        /// </summary>
        public int SpecialDataLen
        {
            get { return this.REG_LENGTH*8; }
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }


        #region 寄存器0 特殊赋值
        [XmlIgnore]
        public byte ScanType
        {
            // The field holds the value minus one: a stored 15 reads as 16, and assigning 16
            // writes 15. The getter reads red only; the setter writes red, green and blue.
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 10, 7) + 1); }
            set { byte scanType = (byte)(value - 1); SetRegValue(0, 10, 7, scanType); }
        }

        #endregion

        #region 寄存器5 特殊赋值
        /// <summary>
        /// 时钟分频系数
        /// </summary>
        public byte DIV
        {
            // Same minus-one encoding as ScanType: a stored 2 reads as DIV 3, and assigning DIV 0
            // reaches SetRegValue as -1, which its ushort cast turns into 65535.
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[5], 9, 8) + 1); }
            set { SetRegValue(5, 9, 8, value - 1); }
        }
        #endregion

        #region 寄存器3
        /// <summary>
        /// 行同步脉宽
        /// </summary>
        public byte M
        {
            // Unlike the neighbouring getters, this one reads the blue channel; since SetRegValue
            // writes all three colours, it matches red unless a channel was loaded on its own, for
            // example by FromSpecialGroupBytes.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegisterArray[3], 12, 10); }
            set { SetRegValue(3, 12, 10, value); }
        }

        #endregion


        #region 寄存器0 子场数
        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubField
        {
            // Stored with no offset, so the field value and the property value are the same
            // number.
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 3, 2)); }
            set { SetRegValue(0, 3, 2, value); }
        }
        #endregion
        #region 寄存器 0 灰阶深度
        /// <summary>
        /// 灰阶深度
        /// </summary>
        public byte GrayDepth
        {
            get {
            // The field stores 16 minus the depth: a field of 0 reads as 16, and assigning 14
            // writes 2.
            byte grayDepth = (byte)( 16- UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 6, 5));
                return grayDepth; }
            set { SetRegValue(0, 6, 5, 16 - value); }
        }
        #endregion

        #region 寄存器 2
        /// <summary>
        /// 灰度增强模式
        /// </summary>
        public bool IsGrayEnhncedMode
        {
            get
            {
                // Single-bit flag: any non-zero read means enabled, and the setter writes only 0
                // or 1.
                int gray = UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 12, 12);
                return gray > 0;
            }
            set { byte reg12bit = (byte)(value ? 1 : 0); SetRegValue(2, 12, 12, reg12bit); }
        }
        #endregion

        #region 寄存器1

        /// <summary>
        /// 渐变优化时间
        /// </summary>
        public int GradualTransitionOptimizationTimeTNum
        {
            // Stored as the count minus 16: a field of 4 reads as 20, and assigning 20 writes 4.
            // Values under 16 go negative before SetRegValue's ushort cast.
            get { int nnt0 = UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 9, 0) + 16; return nnt0; }
            set { SetRegValue(1, 9, 0, value - 16); }
        }
        #endregion

        #region 寄存器 2

        public ushort ShadowEliminationTimeTNum
        {
            // Same minus-16 encoding as the gradual-transition time, but in register 2: a field of
            // 0 reads as 16.
            get { ushort nnt1 = (ushort)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 7, 0) + 16); return nnt1; }
            set { SetRegValue(2, 7, 0, value - 16); }
        }
        #endregion
        #region 寄存器3

        /// <summary>
        /// 消影时间与渐变优化时间的插入关系
        /// 0：Mode3,有渐变优化时间插入
        /// 1：Mode4,无渐变优化时间插入
        /// </summary>
        public bool Dclk1
        {
            // Reads only the red channel; Dclk2 and DclkM read other bits of the same register 3.
            get { int nnt1_insert = UShortOperation.GetBitsValue(RedProperty.RegisterArray[3], 9, 9); return nnt1_insert > 0; }
            set { byte nnt1Insert = (byte)(value ? 1 : 0); SetRegValue(3, 9, 9, nnt1Insert); }
        }


        /// <summary>
        /// 当消影时间为1时，该参数表示插入时间，
        /// 当消影时间为2时，该参数表示插入间隔
        /// </summary>
        public ushort Dclk2
        {
            // Returned as stored, with no offset applied, unlike the time counts in registers 1
            // and 2.
            get { ushort insertOrSplit = UShortOperation.GetBitsValue(RedProperty.RegisterArray[3], 7, 6); return insertOrSplit; }
            set { SetRegValue(3, 7, 6, value); }
        }

        public bool DclkM
        {
            // Single-bit flag in register 3, read from red; the setter writes 0 or 1 into red,
            // green and blue.
            get { int ret = UShortOperation.GetBitsValue(RedProperty.RegisterArray[3], 8, 8); return ret > 0; }
            set { byte retB = (byte)(value ? 1 : 0); SetRegValue(3, 8, 8, retB); }
        }
        #endregion
        #region 寄存器1
        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // Works only on the VRed channel, writing its register directly because SetRegValue
            // never writes VRed.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[1], 0, 0) > 0; }
            set
            {
                VRedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[1], 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        #endregion
        #region 坏点检测

        /// <summary>
        /// 开路检测使能
        /// </summary>
        public bool OpenCircuitCheckEnable
        {
            get
            {
                // Reads the blue channel and compares with 1; ToArray uses this flag to choose
                // 0x05 instead of 0x04 for the parameter-table byte at 0x1A9.
                return UShortOperation.GetBitsValue(BlueProperty.RegisterArray[2], 11, 11) == 1;
            }
            set { SetRegValue(2, 11, 11, value ? 1 : 0); }
        }
        #endregion
        /// <summary>
        /// 红色电流增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            // The setter casts to byte, so only the low 8 bits are kept: assigning 300 stores 44.
            // The green, blue and VRed gain properties below behave the same way.
            get { return this.RedProperty.Gain; }
            set { this.RedProperty.Gain = (byte)value; }
        }

        /// <summary>
        /// 绿色电流增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get { return this.GreenProperty.Gain; }
            set { this.GreenProperty.Gain = (byte)value; }
        }
        /// <summary>
        /// 蓝色电流增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get { return this.BlueProperty.Gain; }
            set { this.BlueProperty.Gain = (byte)value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return this.VRedProperty.Gain; }
            set { this.VRedProperty.Gain = (byte)value; }
        }

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Each read builds a fresh default table and stores it in the field, replacing
                // whatever the setter assigned; GetDefaultGain, GetStepCurrentGain and
                // GetGainRange read that field.
                _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
                return _currentGainStepInfo;
            }
            set
            {
                // The assigned table is what the gain methods use until the getter is read again.
                this._currentGainStepInfo = value;
              
            }
        }

        /// <summary>
        /// 创建定义电流增益步进 
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            // 64 steps keyed 0 to 63, each with a register value equal to its key.
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                // Gain rises linearly from 0.33 at step 0 to 1.0 at step 63; step 40 gives 0.33 +
                // 40/63 × 0.67 ≈ 0.755.
                gainMapping.CurrentGain = (float)(0.33 + (float)(i / 63f) * 0.67);
                gainMapping.RegistorValue = i;
                currentGainStepInfo.GainStepMapping.Add(i, gainMapping);
            }

            return currentGainStepInfo;
        }


        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {

            float current = 0;
            // Reduces to 14400 × gain / resistance: gain 0.5 with resistance 1200 gives 6. A zero
            // resistance yields a float infinity or NaN rather than an exception.
            current = 0.6f * currentGain *24 * 1000 / resitanceValue;

            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain, with a divisor just above 14400: current 6 with
            // resistance 1200 gives about 0.5.
            return current * resitanceValue / 14400.001f;

        }

        public void GetDefaultGain(out int defalutStep,out int registorValue, out float currentGain)
        {
             // Step 40, which in the default table has register value 40 and a gain of about
             // 0.755.
             defalutStep = 40;
             // Reads the field, so the result reflects the table last built by the getter or
             // assigned by the setter.
             RegistorGainMapping gainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
             registorValue = gainMapping.RegistorValue;
             currentGain = gainMapping.CurrentGain;

           
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;
            // Register values above the last step are clamped: 70 yields step 63 and, in the
            // default table, gain 1.0.
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            // An exact register-value match overrides the clamped result. In the default table
            // keys equal register values, so 0 to 63 find the same step, and larger values find
            // nothing, leaving the clamp in place.
            foreach (var  pair in _currentGainStepInfo.GainStepMapping)
            {
                if (pair.Value.RegistorValue == registorValue)
                {
                    step = pair.Key;
                    currentGain = pair.Value.CurrentGain;
                    break;
                }
            }
           
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // Both outputs stay 0 when no table is set; otherwise they are the first and last
            // steps, 0.33 and 1.0 in the default table.
            if (this._currentGainStepInfo != null)
            {
                int maxStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[maxStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>();
            // A single fixed-register command carrying the 144-byte image of all four channels.
            // The image is taken when this method runs, so later register changes need a new call.
            RegisterCmdInfo cmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.FixedReg,
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0X0
                }
            };
            cmds.Add(cmd);
            return cmds;
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only another instance of this class is accepted; null or any other type yields false
            // with nothing copied.
            if (!(obj is ChipMBS7752RGBVExtendProperty))
            {
                return false;
            }
            ChipMBS7752RGBVExtendProperty p = (ChipMBS7752RGBVExtendProperty)obj;
            // The derived fields are assigned first through their setters, writing into the
            // target's red, green and blue registers. The channel CopyTo calls then run in order,
            // and the && chain stops at the first one that returns false.
            p.ScanType = this.ScanType;
            p.DIV = this.DIV;
            p.M = this.M;
            p.SubField = this.SubField;
            p.GrayDepth = this.GrayDepth;
            p.IsGrayEnhncedMode = this.IsGrayEnhncedMode;
            p.GradualTransitionOptimizationTimeTNum = this.GradualTransitionOptimizationTimeTNum;
            p.ShadowEliminationTimeTNum = this.ShadowEliminationTimeTNum;
            
         return  this.RedProperty.CopyTo(p.RedProperty) &&
                 this.GreenProperty.CopyTo(p.GreenProperty) &&
                 this.BlueProperty.CopyTo(p.BlueProperty) &&
                 this.VRedProperty.CopyTo(p.VRedProperty);
         
        }

        public override object Clone()
        {
            ChipMBS7752RGBVExtendProperty prop = new ChipMBS7752RGBVExtendProperty();
            // Returns null rather than a partial copy when CopyTo reports failure.
            if (this.CopyTo(prop))
            {
                return prop;
            }
            return null;
        }
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The highest index written below is 0x1ED, and anything shorter than 512 bytes is
            // rejected before a byte is written.
            if ((data == null) || (data.Length < 512))
            {
                return false;
            }
            data[0x23] = 3;
            data[0x3b] = (byte)scanProperty.SubFields;
            data[0x5d] = (byte)scanProperty.MaxGammaValue;
            // MaxGammaValue is split little-endian across 0x5D and 0x5E, so 1023 becomes 0xFF,
            // then 0x03.
            data[0x5e] = (byte)(scanProperty.MaxGammaValue >> 8);

            // 左移右移位置设置
            data[0x1ED] = 0x15;
            // 驱动扩展模式
            scanProperty.DrivedDclkModeContinuation = 1;
            // These flags are set on the passed scan-board object as a side effect of filling the
            // table. The byte at 458 is 837.5 divided by DclkUnitCycle, truncated by the byte
            // cast: a cycle of 25 gives 33.
            scanProperty.DrivedDclkMode = 1;
            // 新FPGA消影改动时增加锁存CLK调节
            scanProperty.LatchDclkMode = 1;
            // 锁存CLK
            data[458] = (byte)(837.5 / scanProperty.DclkUnitCycle);


            //坏点检测设置
            byte val = 0x04;
            // Bit 0 of this byte follows OpenCircuitCheckEnable: 0x05 when enabled, 0x04
            // otherwise.
            if (this.OpenCircuitCheckEnable)
            {
                val = 0x04 + 0x01;
            }
            data[0x1A9] = val;
            //打开寄存器重刷
            data[0x1EA] = 0x01;
            scanProperty.RegCgfMode = 1;
            // 0x12 is 18, the same count as REG_LENGTH.
            data[0x1EB] = 0x12;//重刷的数据长度为18个
            #region 坏点检测设置参数
            //针对坏点和重刷
            data[0x192] = 0x06;
            // Matches the 6 written at 0x192 just above.
            scanProperty.BadPointNum = 6;
            #endregion
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            return true;
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Register i occupies bytes i*8 to i*8+7, holding red, green, blue and VRed, each
            // little-endian; green's register 2 lands at bytes 18 and 19.
            byte[] bytes = new byte[REG_LENGTH*8];
            for (int i = 0; i < REG_LENGTH; ++i)
            {
                bytes[i * 8] = (byte)RedProperty.RegisterArray[i];
                bytes[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);

                bytes[i * 8+2] = (byte)GreenProperty.RegisterArray[i];
                bytes[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);

                bytes[i * 8 +4] = (byte)BlueProperty.RegisterArray[i];
                bytes[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);

                bytes[i * 8 + 6] = (byte)VRedProperty.RegisterArray[i];
                bytes[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);

            }
            return bytes;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Needs at least 144 bytes; extra bytes are ignored, and on rejection no register is
            // changed.
            if (data == null || data.Length < REG_LENGTH*8)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; ++i)
            {
                // Rebuilds each ushort from the same little-endian layout GetSpecialGroupBytes
                // writes, so the two methods round-trip all four channels.
                RedProperty.RegisterArray[i] = (ushort)(data[i*8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }

        /// <summary>
        /// Shared write path of the property setters: the same field value goes into red, green and
        /// blue at one register index, while VRed keeps its value. The ushort cast wraps negative
        /// values.
        /// </summary>
        private void SetRegValue(int index, byte lIndex, byte rIndex,int value)
        {
            RedProperty.RegisterArray[index] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[index], lIndex, rIndex, (ushort)value);
            GreenProperty.RegisterArray[index] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[index], lIndex, rIndex, (ushort)value);
            BlueProperty.RegisterArray[index] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[index], lIndex, rIndex, (ushort)value);


        }


        public byte[] GetGroupBytes(int index) 
        {
            // Six bytes of one register: red, green, then blue, each little-endian, with no VRed
            // pair.
            byte[] data = new byte[6];
            data[0] = (byte)RedProperty.RegisterArray[index];
            data[1] = (byte)(RedProperty.RegisterArray[index] >> 8);

            data[2] = (byte)GreenProperty.RegisterArray[index];
            data[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);

            data[4] = (byte)BlueProperty.RegisterArray[index];
            data[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
         
            return data;

        }

        public byte[] GetAllGroupBytes(int index)
        {
            // Eight bytes in the same order as one register's slot in GetSpecialGroupBytes.
            byte[] data = new byte[8];
            data[0] = (byte)RedProperty.RegisterArray[index];
            data[1] = (byte)(RedProperty.RegisterArray[index] >> 8);

            data[2] = (byte)GreenProperty.RegisterArray[index];
            data[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);

            data[4] = (byte)BlueProperty.RegisterArray[index];
            data[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);

            data[6] = (byte)VRedProperty.RegisterArray[index];
            data[7] = (byte)(VRedProperty.RegisterArray[index] >> 8);

            return data;

        }

        /// <summary>
        /// Changes the stored registers of red, green and blue for good, then returns the updated
        /// six bytes; the bit index serves as both ends of the range.
        /// </summary>
        public byte[] GetGroupBytesAndSetBit(int index, byte bitIndex, int val)
        {

            RedProperty.RegisterArray[index] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[index], bitIndex, bitIndex, (ushort)val);
            GreenProperty.RegisterArray[index] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[index], bitIndex, bitIndex, (ushort)val);
            BlueProperty.RegisterArray[index] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[index], bitIndex, bitIndex, (ushort)val);


            return this.GetGroupBytes(index);

        }

        /// <summary>
        /// Same as GetGroupBytesAndSetBit but over the range from startIndex to endIndex; the
        /// change stays in the registers after the call.
        /// </summary>
        public byte[] GetGroupBytesAndSetBit2(int index, byte startIndex, byte endIndex, int val)
        {

            RedProperty.RegisterArray[index] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[index], startIndex, endIndex, (ushort)val);
            GreenProperty.RegisterArray[index] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[index], startIndex, endIndex, (ushort)val);
            BlueProperty.RegisterArray[index] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[index], startIndex, endIndex, (ushort)val);


            return this.GetGroupBytes(index);

        }

        public override void SetChipRegisterDefaultValue()
        {
            #region R0 C
            // Writes the same default word into red, green and blue for all 18 registers; VRed
            // keeps its current values.
            SetRegDefaultValue(0, 0x078D);
            SetRegDefaultValue(1, 0x8001);
            SetRegDefaultValue(2, 0x0001);
            SetRegDefaultValue(3, 0x0846);
            SetRegDefaultValue(4, 0x0000);
            SetRegDefaultValue(5, 0x1300);
            SetRegDefaultValue(6, 0);
            SetRegDefaultValue(7, 0x0000);
            SetRegDefaultValue(8, 0x0000);
            SetRegDefaultValue(9, 0x8481);
            SetRegDefaultValue(10, 0x8C21);
            SetRegDefaultValue(11, 0x0200);
            SetRegDefaultValue(12, 0);
            SetRegDefaultValue(13, 11264);
            SetRegDefaultValue(14, 0x0600);
            SetRegDefaultValue(15, 0x0000);
            SetRegDefaultValue(16, 61596);
            SetRegDefaultValue(17, 61952);
            #endregion
        }

        public void SetRegDefaultValue(int index, ushort val)
        {
            RedProperty.RegisterArray[index] = val;
            GreenProperty.RegisterArray[index] = val;
            BlueProperty.RegisterArray[index] = val;
        }
        /// <summary>
        /// Per-colour variant for registers whose channels need different values;
        /// SetChipRegisterDefaultValue does not use it.
        /// </summary>
        public void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RegisterArray[index] = redRegValue;
            GreenProperty.RegisterArray[index] = greenRegValue;
            BlueProperty.RegisterArray[index] = blueRegValue;

        }


        public override List<ScanParamRegisterSendCmd> GetScanParamSendPackageList()
        {



            // The four commands are returned in the order added: a six-byte table, the 288-byte
            // reset image, the LAT table with a 50 ms delay, then a single byte with a 100 ms
            // delay.
            List<ScanParamRegisterSendCmd> cmds = new List<ScanParamRegisterSendCmd>();
            #region 设置激励关系
            byte[] proDatas = new byte[6];
            proDatas[0] = 4;
            proDatas[1] = 6;
            proDatas[2] = 14;
            proDatas[3] = 15;
            proDatas[4] = 14;
            proDatas[5] = 15;

            ScanParamRegisterSendCmd cmd = new ScanParamRegisterSendCmd()
            {
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x1A00,
                    LowAddress = 0X0200
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = proDatas
            };
            cmds.Add(cmd);
            #endregion

            #region 屏复位
            // The reset image is built from the registers as they are when this list is made.
            // Building it leaves register 5's field at indices 13 and 12 set to 1 in red, green
            // and blue.
            cmd = new ScanParamRegisterSendCmd()
            {
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0X0100
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = GetResetRegisterBytes()
            };
            cmds.Add(cmd);
            #endregion
            #region LAT表
            cmd = new ScanParamRegisterSendCmd()
            {
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x0e00,
                    LowAddress = 0X0320
                },
                DelayTimeMilllSecond = 50,
                ScanParamDataBytes = GetLatTableData()
            };
            cmds.Add(cmd);
            #endregion
            #region 开启FPGA邻行屏蔽
            cmd = new ScanParamRegisterSendCmd()
            {
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x0100,
                    LowAddress = 0X0090
                },
                DelayTimeMilllSecond = 100,
                ScanParamDataBytes = new byte[] { 1 }
            };
            cmds.Add(cmd);
            #endregion

            return cmds;
        }

        public byte[] GetResetRegisterBytes()
        {
            // Two 144-byte halves of 18 slots each: 18 × 2 × 8 = 288 bytes.
            byte[] lutData = new byte[REG_LENGTH * 2 * 8];
            for (int i = 0; i < REG_LENGTH; ++i)
            {
                byte[] data = GetAllGroupBytes(i);
                // For the first half, register 5's field at 13 and 12 is forced to 0 through
                // GetGroupBytesAndSetBit2, which also changes the stored register.
                if (i == 5)
                {//备场清零，清零消影插入时间1
                    data = GetGroupBytesAndSetBit2(5, 13, 12, 0);
                }
                //前3个寄存器与其后3个寄存器交换位置
                if (i <= 2)
                {
                    // Registers 0–2 and 3–5 trade places: register 1 goes to slot 4 at byte 32,
                    // and register 4 to slot 1 at byte 8. Registers 6 to 17 keep their own slots.
                    Array.Copy(data, 0, lutData, (i + 3) * 8, data.Length);
                }
                else if (i <= 5)
                {
                    Array.Copy(data, 0, lutData, (i - 3) * 8, data.Length);
                }
                else
                {
                    Array.Copy(data, 0, lutData, (i) * 8, data.Length);
                }
            }

            for (int i = 0; i < REG_LENGTH; ++i)
            {
                byte[] data = GetAllGroupBytes(i);
                if (i == 5)
                {//主场重置，重置消影插入时间1
                    // The second pass sets the same field to 1, and since the change is stored,
                    // register 5 keeps 1 after the method returns.
                    data = GetGroupBytesAndSetBit2(5, 13, 12, 1);
                }
                //前3个寄存器与其后3个寄存器交换位置
                if (i <= 2)
                {
                    // Same swap, offset by 18 slots: register 0 of the second half lands in slot
                    // 21, at byte 168.
                    Array.Copy(data, 0, lutData, (REG_LENGTH + i + 3) * 8, data.Length);
                }
                else if (i <= 5)
                {
                    Array.Copy(data, 0, lutData, (REG_LENGTH + i - 3) * 8, data.Length);
                }
                else
                {
                    Array.Copy(data, 0, lutData, (i + REG_LENGTH) * 8, data.Length);
                }
            }
            return lutData;
        }

        /// <summary>
        /// LAT表数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetLatTableData()
        {
            // 36 bytes: one run of 18 values written twice.
            byte[] latData = new byte[] { 
                7, 8, 9, 4, 5, 6, 10, 11, 12, 14, 15, 16, 17, 18, 19, 20, 21, 22,
                7, 8, 9, 4, 5, 6, 10, 11, 12, 14, 15, 16, 17, 18, 19, 20, 21, 22};
            return latData;
        }
    }
}
