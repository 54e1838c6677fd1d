/*
 * Models the settings of a CX5721 chip as four per-channel register sets (red, green, blue and
 * VRed), each a ChipCX5721ExtendProperty of five 16-bit registers. Properties shared by all colors
 * read the red registers and write the same bits into red, green and blue. The registers are
 * packed into one 40-byte special group at a fixed address, with an 8-byte group per register
 * index, for the send and read command lists. The current gain of each channel lives in bits 5..0
 * of register 3. A 58-step table built by the constructor maps register values 6..63 to gain
 * fractions and converts between gain and current.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Implements ICurrentGainChip for the gain properties, step table and conversions, and
    /// ISpecialGroupRegistor for the 40-byte packing at the special group address.
    /// </summary>
    [NeedReflectAttribute]
    public class ChipCX5721RGBExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, ISpecialGroupRegistor
    {
        /// <summary>
        /// Readonly instance field, separate from the channel class constant; the byte layouts use
        /// 8 bytes per register index, giving 5 × 8 = 40 bytes.
        /// </summary>
        public readonly int REG_LENGTH = 5;
        #region 成员变量
        /// <summary>
        /// Each channel object is created with the wrapper and owns its own five-element register
        /// array; CopyTo relies on the target's channel objects already existing.
        /// </summary>
        public ChipCX5721ExtendProperty RedProperty = new ChipCX5721ExtendProperty();
        public ChipCX5721ExtendProperty GreenProperty = new ChipCX5721ExtendProperty();
        public ChipCX5721ExtendProperty BlueProperty = new ChipCX5721ExtendProperty();
        /// <summary>
        /// VRed is never written by the shared properties or by SetChipRegisterDefaultValue; it
        /// changes only through VRedGain, IsAdvancedMode, FromSpecialGroupBytes or its own object.
        /// </summary>
        public ChipCX5721ExtendProperty VRedProperty = new ChipCX5721ExtendProperty();
        #endregion
        #region 实例构造器
        /// <summary>
        /// Builds the gain step table here, because GetDefaultGain, GetStepCurrentGain and
        /// GetGainRange read the stored table rather than the CurrentGainStepInfo getter.
        /// </summary>
        public ChipCX5721RGBExtendProperty()
        {
            this.ChipType = new ChipType((int)SyveTra.GigabitSystem.ProtocolEnum.ReceiveCard.ReceiveCardType.ChipCX5721);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }
        #endregion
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
        /// Like the other shared properties, the getter looks only at red, so changes made through
        /// one channel object directly can leave the channels different while this value reports
        /// red alone.
        /// </summary>
        public bool GrayScaleEnhancementEn//灰阶提升开关
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 3, 3) > 0;
            }
            set
            {
                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 3, 3, (ushort)(value ? 1 : 0));
                GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 3, 3, (ushort)(value ? 1 : 0));
                BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 3, 3, (ushort)(value ? 1 : 0));
            }
        }
        public byte PartNumRef //时钟分割设定(分割数=实际值+1)
        {
            get
            {
                // Stores the count minus one in bits 6..5: setting 2 stores 1 and reads back as 1
                // + 1 = 2, so counts 1..4 fit the two-bit field.
                byte ret = (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 6, 5);
                return (byte)(ret + 1);
            }
            set
            {
                byte v = (byte)(value - 1);
                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 6, 5, v);
                GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 6, 5, v);
                BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 6, 5, v);
            }
        }
        public byte ScanCount//行数设定(行数=实际值+1)
        {
            get
            {
                // Same minus-one rule in six bits 14..9: the default register 0 value 32385
                // (0x7E81) holds 63 there, which reads back as 64.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 14, 9) + 1);
            }
            set
            {
                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 14, 9, (byte)(value - 1));
                GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 14, 9, (byte)(value - 1));
                BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 14, 9, (byte)(value - 1));
            }
        }
        public byte GrayCutting64Sections//灰度切割64段
        {
            get
            {
                // Single raw bit 7 returned as 0 or 1, not converted to bool.
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 7, 7);
            }
            set
            {
                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 7, 7, value);
                GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 7, 7, value);
                BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 7, 7, value);

            }
        }
        public bool GradientOptimizationSwitchEn//灰度优化开关
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 1, 1) > 0;
            }
            set
            {
                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 1, 1, (ushort)(value ? 1 : 0));
                GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 1, 1, (ushort)(value ? 1 : 0));
                BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 1, 1, (ushort)(value ? 1 : 0));
            }
        }
        public byte LowGrayHighRef//低灰高刷
        {
            get
            {
                // Reads the same bits 2..0 of register 4 that the channel class exposes as
                // LowAshHighBrushLevel.
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[4], 2, 0);
            }
            set
            {
                RedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[4], 2, 0, value);
                GreenProperty.RegisterArray[4] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[4], 2, 0, value);
                BlueProperty.RegisterArray[4] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[4], 2, 0, value);
            }
        }
        /// <summary>
        /// Register 2 detection bits: 2 open enable, 4..3 open grade, 5 short enable, 6 mode, 8..7
        /// short grade.
        /// </summary>
        public bool OpenOrShortMode //开短路模式
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 6, 6) > 0;
            }
            set
            {
                RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 6, 6, (ushort)(value ? 1 : 0));
                GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[2], 6, 6, (ushort)(value ? 1 : 0));
                BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 6, 6, (ushort)(value ? 1 : 0));
            }
        }
        public byte ShortGrade //短路等级
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 8, 7);
            }
            set
            {
                RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 8, 7, value);
                GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[2], 8, 7, value);
                BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 8, 7, value);
            }
        }
        public byte OpenGrade //开路等级
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 4, 3);
            }
            set
            {
                RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 4, 3, value);
                GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[2], 4, 3, value);
                BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 4, 3, value);
            }
        }
        public bool EnableShortMode //短路检测使能
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 5, 5) > 0;
            }
            set
            {
                RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 5, 5, (ushort)(value ? 1 : 0));
                GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[2], 5, 5, (ushort)(value ? 1 : 0));
                BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 5, 5, (ushort)(value ? 1 : 0));
            }
        }
        public bool EnableOpenMode //开路检测使能
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 2, 2) > 0;
            }
            set
            {
                RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 2, 2, (ushort)(value ? 1 : 0));
                GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[2], 2, 2, (ushort)(value ? 1 : 0));
                BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 2, 2, (ushort)(value ? 1 : 0));
            }
        }

        public bool IsAdvancedMode //高级模式:0无 1有
        {
            get
            {
                // Reads bit 0 of VRed register 0 only; the red, green and blue registers do not
                // hold this flag.
                return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 0, 0) == 1;
            }
            set
            {
                VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        public override bool ToArray(Common.ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Only checks that the buffer is non-null and longer than 349 bytes, then writes 0x55
            // at offset 321; no register contents go into this buffer.
            if (null != data && data.Length > 349)
            {
                data[321] = Convert.ToByte(0x55);
                return true;
            }
            return false;
        }
        public override bool FromArray(byte[] data, ref Common.ScanBoardProperty scanProperty)
        {
            // Succeeds only when the buffer has exactly the parameter table length and
            // scanProperty is non-null; no data is read from the buffer.
            if (data.Length != Common.MaxValueInfo.MAX_PARAMETER_TABLE_LEN || scanProperty == null)
            {
                return false;
            }
            
            return true;
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipCX5721RGBExtendProperty))
            {
                return false;
            }
            ChipCX5721RGBExtendProperty chip = (ChipCX5721RGBExtendProperty)obj;
            // The shared properties write red, green and blue on the target, and the channel
            // copies below then overwrite all four register arrays entirely.
            chip.GrayScaleEnhancementEn = GrayScaleEnhancementEn;
            chip.PartNumRef = PartNumRef;
            chip.ScanCount = ScanCount;
            chip.GrayCutting64Sections = GrayCutting64Sections;
            chip.GradientOptimizationSwitchEn = GradientOptimizationSwitchEn;
            chip.LowGrayHighRef = LowGrayHighRef;
            chip.OpenOrShortMode = OpenOrShortMode;
            chip.ShortGrade = ShortGrade;
            chip.OpenGrade = OpenGrade;
            chip.EnableShortMode = EnableShortMode;
            chip.EnableOpenMode = EnableOpenMode;
            chip.IsAdvancedMode = IsAdvancedMode;
            bool ret = true;
            // A failed channel copy does not stop the others; each result is folded into the
            // single return value.
            if (!RedProperty.CopyTo(chip.RedProperty))
            {
                ret = false;
            }
            if (!GreenProperty.CopyTo(chip.GreenProperty))
            {
                ret = false;
            }
            if (!BlueProperty.CopyTo(chip.BlueProperty))
            {
                ret = false;
            }
            if (!VRedProperty.CopyTo(chip.VRedProperty))
            {
                ret = false;
            }
            return ret;
        }

        public override object Clone()
        {
            // The new instance already has its chip type and step table from the constructor
            // before the registers are copied in.
            ChipCX5721RGBExtendProperty chip = new ChipCX5721RGBExtendProperty();
            if (CopyTo(chip))
            {
                return chip;
            }
            return null;
        }

        /// <summary>
        /// 特殊组数据长度
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                // 5 registers × 4 channels × 2 bytes = 40.
                return this.REG_LENGTH * 8;
            }
        }

        /// <summary>
        /// 特殊组地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                // 6912 shifted into the upper 16 bits with a low half of 0, the same pair the send
                // and read commands use as HightAddress and LowAddress.
                return 6912 * (1 << 16) + 0;
            }
        }

        /// <summary>
        /// 获取特殊寄存器数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // For register index n, bytes n*8..n*8+7 hold red, green, blue and VRed, each low byte
            // first; for example red register 3 = 63520 (0xF820) is written as 0x20 at offset 24
            // and 0xF8 at offset 25.
            byte[] buf = new byte[this.REG_LENGTH * 8];
            for (int index = 0; index < this.REG_LENGTH; index++)
            {
                buf[index * 8] = (byte)RedProperty.RegisterArray[index];
                buf[index * 8 + 1] = (byte)(RedProperty.RegisterArray[index] >> 8);
                buf[index * 8 + 2] = (byte)GreenProperty.RegisterArray[index];
                buf[index * 8 + 3] = (byte)(GreenProperty.RegisterArray[index] >> 8);
                buf[index * 8 + 4] = (byte)BlueProperty.RegisterArray[index];
                buf[index * 8 + 5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
                buf[index * 8 + 6] = (byte)VRedProperty.RegisterArray[index];
                buf[index * 8 + 7] = (byte)(VRedProperty.RegisterArray[index] >> 8);
            }
            return buf;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // A null or shorter buffer returns false before any register is touched; bytes past
            // the first 40 are ignored.
            if (data == null || data.Length < this.REG_LENGTH * 8)
            {
                return false;
            }
            for (int index = 0; index < this.REG_LENGTH; index++)
            {
                // Reverses the GetSpecialGroupBytes layout, joining each low/high byte pair back
                // into one register.
                RedProperty.RegisterArray[index] = (ushort)(data[index * 8] | data[index * 8 + 1] << 8);
                GreenProperty.RegisterArray[index] = (ushort)(data[index * 8 + 2] | data[index * 8 + 3] << 8);
                BlueProperty.RegisterArray[index] = (ushort)(data[index * 8 + 4] | data[index * 8 + 5] << 8);
                VRedProperty.RegisterArray[index] = (ushort)(data[index * 8 + 6] | data[index * 8 + 7] << 8);
            }
            return true;
        }

        /// <summary>
        /// Returns the single 8-byte group for one register index in the same channel order; an
        /// index outside 0..4 throws IndexOutOfRangeException from the array access.
        /// </summary>
        public byte[] GetGroupBytes(int index)
        {
            byte[] buf = new byte[8];
            buf[0] = (byte)RedProperty.RegisterArray[index];
            buf[1] = (byte)(RedProperty.RegisterArray[index] >> 8);
            buf[2] = (byte)GreenProperty.RegisterArray[index];
            buf[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);
            buf[4] = (byte)BlueProperty.RegisterArray[index];
            buf[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
            buf[6] = (byte)VRedProperty.RegisterArray[index];
            buf[7] = (byte)(VRedProperty.RegisterArray[index] >> 8);

            return buf;
        }

        /// <summary>
        /// 设置芯片的寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Register 0 value 32385 is identical for the three colors and reads back as ScanCount
            // 64, PartNumRef 1 and GrayCutting64Sections 1.
            RedProperty.RegisterArray[0] = 32385;
            GreenProperty.RegisterArray[0] = 32385;
            BlueProperty.RegisterArray[0] = 32385;


            // Red register 1 differs from green and blue in bits 15..12: 64523 (0xFC0B) holds 15,
            // 39947 (0x9C0B) holds 9.
            RedProperty.RegisterArray[1] = 64523;
            GreenProperty.RegisterArray[1] = 39947;
            BlueProperty.RegisterArray[1] = 39947;

            RedProperty.RegisterArray[2] = 63744;
            GreenProperty.RegisterArray[2] = 64256;
            BlueProperty.RegisterArray[2] = 64768;


            // Bits 5..0 of all three values hold 32, which GetStepCurrentGain maps to step 26, the
            // default step with gain 1.0.
            RedProperty.RegisterArray[3] = 63520;
            GreenProperty.RegisterArray[3] = 38944;
            BlueProperty.RegisterArray[3] = 38944;
            // 24 sets bits 4..3 to 3 and bits 2..0 to 0, so IntensityOfDecoupling reads 3 and
            // LowGrayHighRef reads 0.
            RedProperty.RegisterArray[4] = 24;
            GreenProperty.RegisterArray[4] = 24;
            BlueProperty.RegisterArray[4] = 24;
        }


        #region ICurrentGainChip 成员
        /// <summary>
        /// 红色电流增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }
            set
            {
                // The int is cast to byte before being written to the six-bit gain field of red
                // register 3.
                RedProperty.CurrentGain = (byte)value;
            }
        }

        /// <summary>
        /// 绿色电流增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.CurrentGain;
            }
            set
            {
                GreenProperty.CurrentGain = (byte)value;
            }
        }

        /// <summary>
        /// 蓝色电流增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.CurrentGain;
            }
            set
            {
                BlueProperty.CurrentGain = (byte)value;
            }
        }

        /// <summary>
        /// Excluded from XML serialization like the other gains; the value is still carried by the
        /// VRed registers themselves.
        /// </summary>
        [XmlIgnore]
        public int VRedGain//VRed增益
        {
            get
            {
                return VRedProperty.CurrentGain;
            }
            set
            {
                VRedProperty.CurrentGain=(byte)value;
            }
        }
        /// <summary>
        /// 增益映射倍数
        /// </summary>
        private int _gainMappingScale = 0;

        /// <summary>
        /// Set by the constructor and by the CurrentGainStepInfo setter; when it is null,
        /// GetGainRange returns 0 for both bounds.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // Send commands are built from the in-memory registers by GetSpecialGroupBytes,
                // without a preceding read.
                return false;
            }
        }
        [XmlIgnore]
        public int GainMappingScale
        { 
            get
            {
                // Only stored and returned in this class; it starts at 0.
                return _gainMappingScale;
            }
            set
            {
                _gainMappingScale = value;
            }
        }

        /// <summary>
        /// 换步信息
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Each read builds a fresh default table and ignores any table stored by the
                // setter, while the setter changes the table used by GetDefaultGain,
                // GetStepCurrentGain and GetGainRange.
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }


        /// <summary>
        /// 创建定义的增益步进Table
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo ret = new CurrentGainStepInfo();

            // Steps 0..57 use register values 6..63, the full upper range of the six-bit gain
            // field.
            ret.TotalStep = 58;

            for (int i = 0; i < ret.TotalStep; i++)
            {
                RegistorGainMapping gain = new RegistorGainMapping();
                gain.RegistorValue = (byte)(i + 6);

                // The gain rises by 0.01875 per step: step 0 gives 0.5125, step 26 gives (51.25 +
                // 48.75) / 100 = 1.0, and step 57 gives 1.58125.
                gain.CurrentGain = (51.25f + 1.875f * i) / 100.0f;

                ret.GainStepMapping.Add(i, gain);

            }
            return ret;
        }
        /// <summary>
        /// 根据增益计算电流值
        /// </summary>
        /// <param name="resitanceValue">扫描板定义的电阻值</param>
        /// <param name="currentGain">电流增益 单位:%</param>
        /// <returns>返回电流值 单位mA</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float ret = 0;

            // Current = 0.6 × gain × 24000 / resistance; with gain 1.0 and resistance 1000 this
            // gives 14.4.
            ret = 0.6f * currentGain * 24 * 1000 / resitanceValue;

            return ret;

        }

        /// <summary>
        /// 根据电阻和电流计算增益
        /// </summary>
        /// <param name="resitanceValue">扫描板定义的电阻值</param>
        /// <param name="current">电流值 单位mA</param>
        /// <returns>返回增益值 单位%</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float ret = 0;
            // Inverse of GetCurrentFromGain: 14.4 × 1000 / 14400 returns 1.0.
            ret = current * resitanceValue / (0.6f * 24 * 1000);
            return ret;
        }


        /// <summary>
        /// 获取芯片默认数据
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {

            defalutStep = 0;
            registorValue = 0;
            currentGain = 0f;

            // Step 26 maps to register value 32 and gain 1.0 in the table the constructor builds.
            defalutStep = 26;

            RegistorGainMapping gain = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gain.RegistorValue;
            currentGain = gain.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            //扫描板默认数据为0第0步，6为第0步
            step = registorValue - 6;
            // Register values below 6 clamp to step 0 and values above 63 clamp to step 57; for
            // example 0 gives step 0 (gain 0.5125) and 32 gives step 26 (gain 1.0).
            if (step < 0)
            {
                step = 0;
            }
            if (step >= _currentGainStepInfo.TotalStep)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取增益扫描板允许的范围包含等增益
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;

                // With the constructor's table the bounds are 0.5125 at step 0 and 1.58125 at the
                // last step.
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;

                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }


        /// <summary>
        /// 获取设置增益的命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Sends the whole 40-byte special group, so setting a gain also writes every other
            // field of all five registers for all four channels.
            List<RegisterCmdInfo> rList = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                    {
                        Address = new ChipCommonData.RegisterAddress()
                            {
                                HightAddress = 6912,
                                LowAddress = 0
                            },
                        RegisterData = GetSpecialGroupBytes(),
                        RegisterType = RegisterGroupType.SpecialGroup 
                    }
            };
            return rList;
        }

        /// <summary>
        /// 获取读取增益的命令
        /// </summary>
        /// <returns></returns>
        public List<Common.ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<Common.ScanParamRegisterReadCmd> rlist = new List<Common.ScanParamRegisterReadCmd>()
                {
                    new Common.ScanParamRegisterReadCmd()
                        {
                            // Requests SpecialDataLen = 40 bytes from the same address the send
                            // command writes, the same length FromSpecialGroupBytes requires.
                            ReadParamDataLength = SpecialDataLen,
                            Address = new ChipCommonData.RegisterAddress()
                                {
                                    HightAddress = 6912,
                                    LowAddress = 0
                                }
                        }
                };
            return rlist;
        }
        #endregion
    }
}
