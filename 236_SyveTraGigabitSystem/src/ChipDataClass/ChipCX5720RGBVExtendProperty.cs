/*
 * Gathers the four CX5720 register sets (red, green, blue and VRed) into one settings object. It
 * packs them into the 24-byte special-register block and provides the current-gain step table.
 * Shared settings such as scan count and refresh flags are read from the red channel's
 * FirstRegValue but written to red, green and blue together, so the colour channels stay in step.
 * VRed is left out of those writes, and its FirstRegValue carries the advanced-mode and
 * test-current bits instead. GetSpecialGroupBytes and FromSpecialGroupBytes are exact inverses
 * over the twelve register words, and GetCurrentGainSendCmds wraps the packed block into one
 * register command. The gain table built in the constructor backs GetDefaultGain,
 * GetStepCurrentGain and GetGainRange.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
   using System;
   using System.Collections.Generic;
   using System.Xml.Serialization;
   using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
   using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
   using SyveTra.GigabitSystem.Common;
   using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

    /// <summary>
    /// 5720的RGBV扩展数据
    /// </summary>
    [NeedReflect]
    public class ChipCX5720RGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, ISpecialGroupRegistor
    {
        /// <summary>
        /// Gets or sets 红色
        /// </summary>
        public ChipCX5720ExtendProperty RedProperty { get; set; } = new ChipCX5720ExtendProperty();

        /// <summary>
        /// Gets or sets 绿色
        /// </summary>
        public ChipCX5720ExtendProperty GreenProperty { get; set; } = new ChipCX5720ExtendProperty();

        /// <summary>
        /// Gets or sets 蓝色
        /// </summary>
        public ChipCX5720ExtendProperty BlueProperty { get; set; } = new ChipCX5720ExtendProperty();

        /// <summary>
        /// Gets or sets  默认灰度
        /// </summary>
        public ChipCX5720ExtendProperty VRedProperty { get; set; } = new ChipCX5720ExtendProperty();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCX5720RGBVExtendProperty()
        {
            // Same chip type value that ChipCX5720Info and ChipCX5720ExtendProperty use.
            base.ChipType = new ChipType(343, false);
            // Builds the gain table once per instance, so a clone gets its own fresh table here
            // rather than the source's.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 拷贝数据
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>是否成功</returns>
        public override bool CopyTo(object obj)
        {
            // A target of any other type, or null, fails before anything is written.
            ChipCX5720RGBVExtendProperty desExtendPro = obj as ChipCX5720RGBVExtendProperty;
            if (null == desExtendPro)
            {
                return false;
            }

            // These six setters write into the target's register words. The channel copies below
            // then overwrite those words whole, so the target ends with exactly the source's
            // twelve words.
            desExtendPro.ScanCount = this.ScanCount;
            desExtendPro.DoubleMultiRefresh = this.DoubleMultiRefresh;
            desExtendPro.GCLK_MultiFrequent = this.GCLK_MultiFrequent;
            desExtendPro.GrayScaleEnhancementEn = this.GrayScaleEnhancementEn;
            desExtendPro.SpwmGrayMode = this.SpwmGrayMode;
            desExtendPro.IsAdvancedMode = this.IsAdvancedMode;
            // The && chain stops at the first failed channel copy, leaving earlier channels
            // already copied. GainMappingScale and the gain table are not copied.
            return this.RedProperty.CopyTo(desExtendPro.RedProperty)
                && this.GreenProperty.CopyTo(desExtendPro.GreenProperty)
                && this.BlueProperty.CopyTo(desExtendPro.BlueProperty)
                && this.VRedProperty.CopyTo(desExtendPro.VRedProperty);
        }

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <returns>克隆得到的对象，失败时返回null</returns>
        public override object Clone()
        {
            // The constructor supplies the four channel objects and the default gain table that
            // CopyTo then fills.
            ChipCX5720RGBVExtendProperty desExtendPro = new ChipCX5720RGBVExtendProperty();
            if (!CopyTo(desExtendPro))
            {
                return null;
            }

            return desExtendPro;
        }

        /// <summary>
        /// 转换为数组
        /// </summary>
        /// <param name="scanProperty">扫描板数据</param>
        /// <param name="data">数据</param>
        /// <returns>是否成功</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Succeeds only for a non-null array longer than 130 bytes; the array contents and
            // scanProperty are left as they are.
            return data != null && data.Length > 130;
        }

        /// <summary>
        /// 从数组解析
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="scanProperty">扫描板数据</param>
        /// <returns>是否成功</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Success depends only on the array length equalling
            // MaxValueInfo.MAX_PARAMETER_TABLE_LEN; nothing is parsed into scanProperty.
            return data.Length == MaxValueInfo.MAX_PARAMETER_TABLE_LEN;
        }

        /// <summary>
        /// 通道能留模式设置
        /// </summary>
        public bool ChannelEnergySaveSettingModel
        {
            get
            {
                // Red's bit 1 stands for all three colour channels, which holds while the bit
                // changes only through this setter or whole-word loads.
                return UShortOperation.GetBitsValue(this.RedProperty.ThirdRegValue, 1, 1) > 0 ? true : false;
            }

            set
            {
                // Written to red, green and blue alike; VRed's ThirdRegValue is left unchanged.
                this.RedProperty.ThirdRegValue = UShortOperation.SetBitsValue(this.RedProperty.ThirdRegValue, 1, 1, (ushort)(value ? 1 : 0));
                this.GreenProperty.ThirdRegValue = UShortOperation.SetBitsValue(this.GreenProperty.ThirdRegValue, 1, 1, (ushort)(value ? 1 : 0));
                this.BlueProperty.ThirdRegValue = UShortOperation.SetBitsValue(this.BlueProperty.ThirdRegValue, 1, 1, (ushort)(value ? 1 : 0));

            }
        }

        /// <summary>
        /// 超级功耗设置模式
        /// </summary>
        public bool SuperSaveSettingModel
        {
            get
            {
                // Bit 0 of ThirdRegValue. Like the energy-save bit, it is read from red and
                // written to the three colour channels only.
                return UShortOperation.GetBitsValue(this.RedProperty.ThirdRegValue, 0, 0) > 0 ? true : false;
            }

            set
            {
                this.RedProperty.ThirdRegValue = UShortOperation.SetBitsValue(this.RedProperty.ThirdRegValue, 0, 0, (ushort)(value ? 1 : 0));
                this.GreenProperty.ThirdRegValue = UShortOperation.SetBitsValue(this.GreenProperty.ThirdRegValue, 0, 0, (ushort)(value ? 1 : 0));
                this.BlueProperty.ThirdRegValue = UShortOperation.SetBitsValue(this.BlueProperty.ThirdRegValue, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 是否使用新的车型库
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Constant: this chip always reports the new module library, with library version
                // 0 below.
                return true;
            }
        }

        /// <summary>
        /// 车型库版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        #region 芯片自有参数

        /// <summary>
        /// 扫描数
        /// </summary>
        public byte ScanCount
        {
            get
            {
                // The field stores the count minus one in six bits (15..10), so stored values
                // 0..63 read back as scan counts 1..64. For example, stored 31 reads as 32.
                return (byte)(UShortOperation.GetBitsValue(this.RedProperty.FirstRegValue, 15, 10) + 1);
            }

            set
            {
                // Writes value - 1 to each colour channel, so a scan count of 32 is stored as 31;
                // VRed's FirstRegValue is not touched.
                this.RedProperty.FirstRegValue = UShortOperation.SetBitsValue(this.RedProperty.FirstRegValue, 15, 10, (byte)(value - 1));
                this.GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(this.GreenProperty.FirstRegValue, 15, 10, (byte)(value - 1));
                this.BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(this.BlueProperty.FirstRegValue, 15, 10, (byte)(value - 1));
            }
        }

        /// <summary>
        /// 灰度增强
        /// </summary>
        public bool GrayScaleEnhancementEn
        {
            get
            {
                // Like the other flags in this region, bit 9 is read from red only and written to
                // red, green and blue.
                return UShortOperation.GetBitsValue(this.RedProperty.FirstRegValue, 9, 9) > 0 ? true : false;
            }

            set
            {
                this.RedProperty.FirstRegValue = UShortOperation.SetBitsValue(this.RedProperty.FirstRegValue, 9, 9, (ushort)(value ? 1 : 0));
                this.GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(this.GreenProperty.FirstRegValue, 9, 9, (ushort)(value ? 1 : 0));
                this.BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(this.BlueProperty.FirstRegValue, 9, 9, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// SPWM是否是有效灰模式
        /// </summary>
        public bool SpwmGrayMode
        {
            get
            {
                // Bit 8; the calculator uses this flag to lower gray depth by one and to halve
                // GCLKs per refresh.
                return UShortOperation.GetBitsValue(this.RedProperty.FirstRegValue, 8, 8) > 0 ? true : false;
            }

            set
            {
                this.RedProperty.FirstRegValue = UShortOperation.SetBitsValue(this.RedProperty.FirstRegValue, 8, 8, (ushort)(value ? 1 : 0));
                this.GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(this.GreenProperty.FirstRegValue, 8,  8, (ushort)(value ? 1 : 0));
                this.BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(this.BlueProperty.FirstRegValue, 8, 8, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 外置GCLK时钟是否多倍频
        /// </summary>
        public bool GCLK_MultiFrequent
        {
            get
            {
                // Bit 7; in ChipCX5720Caculator this roughly halves the GCLK count per scan.
                return UShortOperation.GetBitsValue(this.RedProperty.FirstRegValue, 7, 7) > 0 ? true : false;
            }

            set
            {
                this.RedProperty.FirstRegValue = UShortOperation.SetBitsValue(this.RedProperty.FirstRegValue, 7, 7, (ushort)(value ? 1 : 0));
                this.GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(this.GreenProperty.FirstRegValue, 7, 7, (ushort)(value ? 1 : 0));
                this.BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(this.BlueProperty.FirstRegValue, 7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 是否倍频刷新
        /// </summary>
        public bool DoubleMultiRefresh
        {
            get
            {
                // Bit 6; doubles the calculator's GCLKs per refresh and roughly halves its count
                // per scan.
                return UShortOperation.GetBitsValue(this.RedProperty.FirstRegValue, 6, 6) > 0 ? true : false;
            }

            set
            {
                this.RedProperty.FirstRegValue = UShortOperation.SetBitsValue(this.RedProperty.FirstRegValue, 6, 6, (ushort)(value ? 1 : 0));
                this.GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(this.GreenProperty.FirstRegValue, 6, 6, (ushort)(value ? 1 : 0));
                this.BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(this.BlueProperty.FirstRegValue, 6, 6, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 是否进规试演模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Bit 0 of VRed's FirstRegValue, independent of the colour channels' registers. It
                // compares for exactly 1 rather than any nonzero value.
                return UShortOperation.GetBitsValue(this.VRedProperty.FirstRegValue, 0, 0) == 1;
            }

            set
            {
                this.VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(this.VRedProperty.FirstRegValue, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 测试电流
        /// </summary>
        public byte TestGain
        {
            get
            {
                // A two-bit field (2..1) of VRed's FirstRegValue, range 0 to 3.
                return (byte)UShortOperation.GetBitsValue(this.VRedProperty.FirstRegValue, 2, 1);
            }

            set
            {
                this.VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(this.VRedProperty.FirstRegValue, 2, 1, value);
            }
        }
        #endregion

        #region 特殊寄存器
        /// <summary>
        /// Three register words per channel. Each word takes two bytes across four channels, hence
        /// the multiplier 8 here and in the packing methods.
        /// </summary>
        public readonly int REG_LENGTH = 3;

        /// <summary>
        /// Gets 特殊寄存器的长度
        /// </summary>
        public int SpecialDataLen
        {
            // 3 × 8 = 24 bytes: four channels, three words, two bytes each.
            get { return this.REG_LENGTH * 8; }
        }

        /// <summary>
        /// Gets 特殊寄存器的地址
        /// </summary>
        public UInt32 SpecialRegisterAddr
        {
            // In hexadecimal this is 0x1B000000, matching the high address 0x1B00 and low address
            // 0 in GetCurrentGainSendCmds.
            get { return 452984832; }     // 0001 1011 0000 0000 0000 0000 0000 0000
        }

        /// <summary>
        /// 用于电流芯片电流增益单组发送PGCurrent，外面自行+SpecialRegister地址发送
        /// </summary>
        /// <returns>返回组包数组</returns>
        public byte[] GetSpecialGroupBytes()
        {
            // The layout is word-major: bytes 0..7 hold each channel's FirstRegValue, 8..15 the
            // SecondRegValue and 16..23 the ThirdRegValue. Within each block the channels go in
            // red, green, blue, VRed order.
            byte[] bytes = new byte[this.REG_LENGTH * 8];

            // Low byte first: a FirstRegValue of 0xFCE0 gives bytes[0] = 0xE0 and bytes[1] = 0xFC.
            bytes[0] = (byte)this.RedProperty.FirstRegValue;
            bytes[1] = (byte)(this.RedProperty.FirstRegValue >> 8);
            bytes[2] = (byte)this.GreenProperty.FirstRegValue;
            bytes[3] = (byte)(this.GreenProperty.FirstRegValue >> 8);
            bytes[4] = (byte)this.BlueProperty.FirstRegValue;
            bytes[5] = (byte)(this.BlueProperty.FirstRegValue >> 8);
            bytes[6] = (byte)this.VRedProperty.FirstRegValue;
            bytes[7] = (byte)(this.VRedProperty.FirstRegValue >> 8);

            // The second block starts at offset 8 = 4 channels × 2 bytes, with the same channel
            // order and byte order.
            bytes[8] = (byte)this.RedProperty.SecondRegValue;
            bytes[9] = (byte)(this.RedProperty.SecondRegValue >> 8);
            bytes[10] = (byte)this.GreenProperty.SecondRegValue;
            bytes[11] = (byte)(this.GreenProperty.SecondRegValue >> 8);
            bytes[12] = (byte)this.BlueProperty.SecondRegValue;
            bytes[13] = (byte)(this.BlueProperty.SecondRegValue >> 8);
            bytes[14] = (byte)this.VRedProperty.SecondRegValue;
            bytes[15] = (byte)(this.VRedProperty.SecondRegValue >> 8);

            // The third block starts at offset 16; its last pair holds VRed's ThirdRegValue.
            bytes[16] = (byte)this.RedProperty.ThirdRegValue;
            bytes[17] = (byte)(this.RedProperty.ThirdRegValue >> 8);
            bytes[18] = (byte)this.GreenProperty.ThirdRegValue;
            bytes[19] = (byte)(this.GreenProperty.ThirdRegValue >> 8);
            bytes[20] = (byte)this.BlueProperty.ThirdRegValue;
            bytes[21] = (byte)(this.BlueProperty.ThirdRegValue >> 8);
            bytes[22] = (byte)this.VRedProperty.ThirdRegValue;
            bytes[23] = (byte)(this.VRedProperty.ThirdRegValue >> 8);
            return bytes;
        }

        /// <summary>
        /// 用于设置芯片寄存器初始值
        /// </summary>
        /// <param name="data"> RGBV各芯片FirstRegValue、SecondRegValu
        /// e、ThirdRegValue拷贝后数据</param>
        /// <returns>是否成功</returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Arrays longer than 24 bytes are accepted and their extra bytes ignored. A short or
            // null array returns false before any register changes.
            if (null == data || (data.Length < this.REG_LENGTH * 8))
            {
                return false;
            }

            // Reverses GetSpecialGroupBytes: bytes 0xE0 and 0xFC combine as 0xE0 + (0xFC << 8) =
            // 0xFCE0.
            this.RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            this.VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));

            this.RedProperty.SecondRegValue = (ushort)(data[8] + (data[9] << 8));
            this.GreenProperty.SecondRegValue = (ushort)(data[10] + (data[11] << 8));
            this.BlueProperty.SecondRegValue = (ushort)(data[12] + (data[13] << 8));
            this.VRedProperty.SecondRegValue = (ushort)(data[14] + (data[15] << 8));

            this.RedProperty.ThirdRegValue = (ushort)(data[16] + (data[17] << 8));
            this.GreenProperty.ThirdRegValue = (ushort)(data[18] + (data[19] << 8));
            this.BlueProperty.ThirdRegValue = (ushort)(data[20] + (data[21] << 8));
            this.VRedProperty.ThirdRegValue = (ushort)(data[22] + (data[23] << 8));

            return true;
        }

        /// <summary>
        /// 设置芯片寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // The colour channels share their first and third words. Their SecondRegValue defaults
            // differ only in the top four bits, which hold the coupling-elimination level and
            // enable.
            this.RedProperty.FirstRegValue = 0xFCE0;
            this.RedProperty.SecondRegValue = 0xF009;
            this.RedProperty.ThirdRegValue = 0x004C;
            this.GreenProperty.FirstRegValue = 0xFCE0;
            this.GreenProperty.SecondRegValue = 0x9009;
            this.GreenProperty.ThirdRegValue = 0x004C;
            this.BlueProperty.FirstRegValue = 0xFCE0;
            this.BlueProperty.SecondRegValue = 0x1009;
            this.BlueProperty.ThirdRegValue = 0x004C;
            // Only VRed's SecondRegValue is reset; its first and third words keep whatever they
            // held before.
            this.VRedProperty.SecondRegValue = 0;
        }
        #endregion

        #region 单位亮度调整

        /// <summary>
        /// 红色电流
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Reads red's six-bit ChipCurrentGain1 field, widened to int.
                return RedProperty.ChipCurrentGain1;
            }

            set
            {
                // The (byte) cast keeps only the low eight bits, so 300 becomes 44 before reaching
                // the field.
                RedProperty.ChipCurrentGain1 = (byte)value;
            }
        }

        /// <summary>
        /// 绿色电流
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.ChipCurrentGain1;
            }

            set
            {
                GreenProperty.ChipCurrentGain1 = (byte)value;
            }
        }

        /// <summary>
        /// 蓝色电流
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.ChipCurrentGain1;
            }

            set
            {
                BlueProperty.ChipCurrentGain1 = (byte)value;
            }
        }

        /// <summary>
        /// 默认灰度电流
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
            // Same pattern as the colour gains, applied to VRed's FirstRegValue.
            return VRedProperty.ChipCurrentGain1;
            }

            set
            {
            VRedProperty.ChipCurrentGain1 = (byte)value;
            }
        }

        /// <summary>
        /// 发送前是否需要读取寄存器，用来确定一些固定标志位
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // Constant true for this chip.
                return true;
            }
        }

        /// <summary>
        /// 电流增益映射尺度（0-2）
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale { get; set; }

        /// <summary>
        /// 电流档位信息
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Each read returns the stored table, which the methods below also use.
                return _currentGainStepInfo;
            }

            set
            {
                // Replacing the table changes what GetDefaultGain, GetStepCurrentGain and
                // GetGainRange return. Setting it to null makes GetGainRange return zeros.
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// 电流档位信息
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// 生成电流信息
        /// </summary>
        /// <returns>电流信息</returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // TotalStep is 58, but the loop below runs to it inclusively, so the table holds 59
            // entries, steps 0 to 58.
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo
            {
                TotalStep = 58
            };
            for (int gainStep = 0; gainStep <= currentGainStepInfo.TotalStep; gainStep++)
            {
                // Each step maps to register value step + 6 (6..64) and a gain rising by 1.875
                // percentage points from 51.25%. Step 58 gives 51.25 + 58 × 1.875 = 160%, stored
                // as the fraction 1.6.
                RegistorGainMapping mapping = new RegistorGainMapping
                {
                    RegistorValue = (byte)(gainStep + 6),

                    // 范围在51.25%~160%之间
                    CurrentGain = (51.25f + (gainStep * 1.875f)) / 100f
                };

                // Keys are step numbers, so the lookups by step below index this dictionary
                // directly.
                currentGainStepInfo.GainStepMapping.Add(gainStep, mapping);
            }

            return currentGainStepInfo;
        }

        /// <summary>
        /// 由电流倍数求出电流值（ 限流设计：R = 0.0006 * G * 24 /I ,G 是倍数 ，R单位k欧姆 ）       
        /// </summary>
        /// <param name="resitanceValue">限流电阻值 单位：欧姆</param>
        /// <param name="currentGain">要得到的电流百分比大小（51.25%~160%，其步进为1.875%）</param>
        /// <returns>电流值(mA)</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Computes 0.6 × gain × 24 × 1000 ÷ R; for example, gain 1.0 with 1000 Ω gives 14400 ÷
            // 1000 = 14.4 mA.
            return (float)(0.6f * currentGain * 24 * 1000) / resitanceValue;
        }

        /// <summary>
        /// 由电流值求出电流倍数
        /// </summary>
        /// <param name="resitanceValue">限流电阻值 单位：欧姆</param>
        /// <param name="current">电流值(mA)</param>
        /// <returns>电流百分比大小（51.25%~160%，其步进为1.875%）</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: 14.4 mA with 1000 Ω gives 14400 ÷ 14400 = 1.0.
            float currentGain = (current * resitanceValue) / (0.6f * 24 * 1000);
            return currentGain;
        }

        /// <summary>
        /// 获取默认电流档位,灰度值，电流倍数
        /// </summary>
        /// <param name="defalutStep"> 默认的档位</param>
        /// <param name="registorValue">默认的电流值对应的寄存器值</param>
        /// <param name="currentGain">默认的电流倍数</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 57 maps to register value 63 and gain (51.25 + 57 × 1.875) / 100 = 1.58125.
            defalutStep = 57;
            RegistorGainMapping registorGainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = registorGainMapping.RegistorValue;
            currentGain = registorGainMapping.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器值 得到电流档位和档位对应的电流倍数
        /// </summary>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="step">档位</param>
        /// <param name="currentGain">电流倍数</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The fallback uses the register value itself as a step, capped at TotalStep - 1 = 57,
            // in case no entry matches below.
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            // A table entry with a matching register value overrides the fallback. For example,
            // register value 10 first falls back to step 10 (gain 0.70), then matches step 4 with
            // gain 0.5875.
            foreach (KeyValuePair<int, RegistorGainMapping> kv in _currentGainStepInfo.GainStepMapping)
            {
                if (kv.Value.RegistorValue != registorValue)
                {
                    continue;
                }

                step = kv.Key;
                currentGain = kv.Value.CurrentGain;
                break;
            }
        }

        /// <summary>
        /// 得到当前芯片支持的最大最小电流倍数
        /// </summary>
        /// <param name="maxGain">最大电流倍数</param>
        /// <param name="minGain">最小电流倍数</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Zeros remain the result when no table is present.
            maxGain = 0;
            minGain = 0;

            if (null == _currentGainStepInfo)
            {
                return;
            }

            int steps = _currentGainStepInfo.TotalStep;
            minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
            // The maximum comes from step TotalStep - 1 = 57 (1.58125), the same as the default
            // step; the minimum is step 0 at 0.5125.
            maxGain = _currentGainStepInfo.GainStepMapping[steps - 1].CurrentGain;
        }

        /// <summary>
        /// 获取设置电流倍数命令 Dtatform中CommandParser类中需要加属性值AddReversedCommand
        /// </summary>
        /// <returns>设置电流倍数命令</returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> currentGainSendCmds = new List<RegisterCmdInfo>();
            // The data is the 24-byte block from GetSpecialGroupBytes, so register values must be
            // set before this call.
            RegisterCmdInfo registerCmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SpecialRegister,
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0x0000
                }
            };
            // The list always holds this single command.
            currentGainSendCmds.Add(registerCmdInfo);
            return currentGainSendCmds;
        }
        #endregion
    }
}
