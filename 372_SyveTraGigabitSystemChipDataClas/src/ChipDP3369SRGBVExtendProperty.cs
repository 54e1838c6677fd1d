/*
 * Keeps the DP3369S register image in four per-channel property objects (red, green, blue and
 * VRed) and exposes named settings as bit fields inside their 16-bit register words. Most shared
 * settings are written into red, green and blue together through SetRegByValue and read back from
 * the red copy, while the VRed-only settings touch VRedProperty alone. The constructor builds a
 * 108-step gain table that the gain lookup methods index. ToArray places chosen registers, the
 * fourth group and scan-board values at fixed offsets of a download buffer, and FromArray reads
 * back only the fourth group and AsynchronousRefresh.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipDP3369SRGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, IFourthGroupRegistor, ISpecialGroupRegistor
    {
        /// <summary>
        /// Runs the base constructor, then tags the instance with chip type 377 and builds the gain
        /// step table that GetDefaultGain, GetStepCurrentGain and GetGainRange read; Clone goes
        /// through this constructor, so a copy gets a table of its own.
        /// </summary>
        public ChipDP3369SRGBVExtendProperty() : base()
        {
            ChipType = new ChipType(377, false);
            //生成 DP3369s 的有效电流、寄存器映射值
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region 各个驱动芯片特有参数

        /// <summary>
        /// Red, green and blue hold the per-channel register words; most shared settings below read
        /// the red copy and write all three.
        /// </summary>
        public ChipDP3369SExtendProperty RedProperty { get; set; } = new ChipDP3369SExtendProperty();

        public ChipDP3369SExtendProperty GreenProperty { get; set; } = new ChipDP3369SExtendProperty();

        public ChipDP3369SExtendProperty BlueProperty { get; set; } = new ChipDP3369SExtendProperty();

        /// <summary>
        /// Fourth register set, never touched by SetRegByValue; the VRed-only settings (gamma mode,
        /// advanced mode, 0-ohm mode, body gains and RomoveBadPoints gains) live in its registers 0
        /// to 3 and 7 to 9.
        /// </summary>
        public ChipDP3369SExtendProperty VRedProperty { get; set; } = new ChipDP3369SExtendProperty();

        #endregion

        #region DisplayControl其它寄存器属性

        //异步边界值
        public int AsynchronousRefresh { get; set; } = 0x40;
        //异步最大刷新率
        public int AsynchronousMaxRefresh { get; set; } = 0x80;
        //gamma 步进
        public byte GammaStepSize { get; set; } = 1;
        //bit gamma 比率
        public double GammaMaxRatio { get; set; } = 1.0;
        #endregion

        #region 芯片特有扫描参数

        /// <summary>
        /// 特殊寄存器地址
        /// </summary> 
        public uint SpecialRegisterAddr
        { get { return 0x1B000000; } }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片库的版本号
        /// </summary>
        public override byte ChipLibVersion
        { get { return 0; } }

        /// <summary>
        /// Writes the same bit field (bits lIndex down to rIndex) of register regIndex into the
        /// red, green and blue copies and leaves VRed unchanged, so the three channels stay
        /// identical for every setting routed through here.
        /// </summary>
        void SetRegByValue(int regIndex, byte lIndex, byte rIndex, int value)
        {
            RedProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(RedProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);

            GreenProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(GreenProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);

            BlueProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(BlueProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public byte ScanType
        {
            // Stored as one less than the scan count in bits 6..0 of register 0: setting 32 stores
            // 31, and reading adds the 1 back.
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[0], 6, 0) + 1); }
            set { SetRegByValue(0, 6, 0, (value - 1)); }
        }

        /// <summary>
        /// 显示刷新率
        /// </summary>
        public ushort DisplayRefreshRate
        {
            // The stored value is rate minus one, split across two registers: for 200, 199 is
            // 0xC7, so bits 6..0 of register 1 get 0x47 (71) and bit 7 of register 13 gets 1, and
            // the getter returns 1*128 + 71 + 1 = 200; only 1 through 256 fit the eight stored
            // bits.
            get { return (ushort)(UShortOperation.GetBitsValue(RedProperty.RegValue[13], 7, 7) * 128 + UShortOperation.GetBitsValue(RedProperty.RegValue[1], 6, 0) + 1); }
            set
            {
                SetRegByValue(1, 6, 0, ((value - 1) & 0x7f));
                SetRegByValue(13, 7, 7, ((value - 1) >> 7));
            }
        }

        /// <summary>
        /// 重复发送功能 0-关闭 1-打开
        /// </summary>
        public ushort RefunmperEn
        {
            // Only the red copy of register 16 holds this flag; green and blue are not written.
            get { return UShortOperation.GetBitsValue(RedProperty.RegValue[16], 6, 6); }
            set { RedProperty.RegValue[16] = UShortOperation.SetBitsValue(RedProperty.RegValue[16], 6, 6, value); }
        }

        /// <summary>
        /// 奇偶行
        /// </summary>
        public ushort LineGraydepth
        {
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[2], 6, 0); }
            set { SetRegByValue(2, 6, 0, value); }
        }

        /// <summary>
        /// 低灰时钟频率系数
        /// </summary>
        public byte GclkFrequencyCoefficient
        {
            // A three-bit value split across two registers: bits 1..0 go into the 2..0 field of
            // register 4 and bit 2 into bit 0 of register 17, so 5 (binary 101) stores 1 and 1 and
            // reads back as 1 + 1*4 = 5.
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[4], 2, 0) + UShortOperation.GetBitsValue(RedProperty.RegValue[17], 0, 0) * 4); }
            set
            {
                SetRegByValue(4, 2, 0, (value & 0x03));
                SetRegByValue(17, 0, 0, ((value >> 2) & 0x01));
            }
        }

        /// <summary>
        /// 低灰独立刷新
        /// </summary>
        public byte HighGrayIndependentRefresh
        {
            // Two-bit field at bits 7..6 of register 10; ToArray treats 0 as off, 2 as the T1
            // scene and any other non-zero value as the T2 scene.
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 7, 6); }
            set { SetRegByValue(10, 7, 6, value); }
        }

        /// <summary>
        /// 黑场动态减小功耗
        /// </summary>
        public byte BlackScreenDynamicConserveEnergy
        {
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 5, 4); }
            set { SetRegByValue(10, 5, 4, value); }
        }

        /// <summary>
        /// 外置电阻
        /// </summary>
        public byte IsExternalResistor
        {
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[7], 7, 7); }
            set { SetRegByValue(7, 7, 7, value); }
        }

        /// <summary>
        /// 是否去坏点
        /// </summary>
        public bool RemoveBadPoints
        {
            // Bit 1 of register 10, which it shares with the refresh and energy fields above; true
            // writes 1 into red, green and blue.
            get { return UShortOperation.GetBitsValue(RedProperty.RegValue[10], 1, 1) == 1; }
            set { SetRegByValue(10, 1, 1, (value == true ? 1 : 0)); }
        }

        /// <summary>
        /// 是否是gamma双字节模式
        /// </summary>
        public bool IsGammaDllMode
        {
            // Bit 1 of VRed register 0; the default word of 2 set in SetDP3369SDefaultRegValue
            // turns this on.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) > 0; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value == true ? 1 : 0)); }
        }

        /// <summary>
        /// 是否高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // Bit 0 of VRed register 0, so the default word of 2 leaves it off, as it does
            // IsOpenNoRes at bit 2.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value == true ? 1 : 0)); }
        }

        /// <summary>
        /// 本体亮度是否开启0欧电阻模式
        /// </summary>
        public bool IsOpenNoRes
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 2, 2) == 1; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 2, 2, (ushort)(value == true ? 1 : 0)); }
        }

        /// <summary>
        /// 红色本体亮度
        /// </summary>
        public byte WithourResistantRedGainOne
        { get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[7], 7, 0); } set { VRedProperty.RegValue[7] = UShortOperation.SetBitsValue(VRedProperty.RegValue[7], 7, 0, value); } }

        /// <summary>
        /// 绿色本体亮度
        /// </summary>
        public byte WithourResistantGreenGainOne
        { get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[8], 7, 0); } set { VRedProperty.RegValue[8] = UShortOperation.SetBitsValue(VRedProperty.RegValue[8], 7, 0, value); } }

        /// <summary>
        /// 蓝色本体亮度
        /// </summary>
        public byte WithourResistantBlueGainOne
        { get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[9], 7, 0); } set { VRedProperty.RegValue[9] = UShortOperation.SetBitsValue(VRedProperty.RegValue[9], 7, 0, value); } }
        #endregion

        #region 芯片特有参数

        public int FourthDataLen => 8;

        public int FourthStartIndex => 2000000;

        /// <summary>
        /// 0xF5 is also the buffer offset at which ToArray writes and FromArray reads the fourth
        /// group bytes.
        /// </summary>
        public int FourthRegisterAddr => 0xF5;//245

        /// <summary>
        /// Emits six bytes: each VRed RomoveBadPoints gain divided by four, each followed by the
        /// constant 8; FromFourthGroupBytes reverses the division, so a gain of 0x7F goes out as 31
        /// and comes back as 124, losing the low two bits.
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            var fourthVal = new byte[] { (byte)(RomoveBadPointsRedGain / 4),8,
                                         (byte)(RomoveBadPointsGreenGain / 4),8,
                                         (byte)(RomoveBadPointsBlueGain / 4),8};
            return fourthVal;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            // Rejects null or fewer than six bytes without touching any gain; only bytes 0, 2 and
            // 4 are read, and the paired bytes are ignored.
            if (data == null || data.Length < 6)
            {
                return false;
            }

            // Bytes produced by GetFourthGroupBytes are at most 63, so multiplying by four stays
            // within a byte (63*4 = 252).
            RomoveBadPointsRedGain = (byte)(data[0] * 4);
            RomoveBadPointsGreenGain = (byte)(data[2] * 4);
            RomoveBadPointsBlueGain = (byte)(data[4] * 4);

            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// Eight bytes per register index: two little-endian bytes for each of the four register
        /// sets.
        /// </summary>
        public int SpecialDataLen => ChipDP3369SExtendProperty.REGLENTH * 8;

        /// <summary>
        /// Serializes every register of all four sets, interleaved by index rather than by channel:
        /// register i occupies bytes i*8 to i*8+7 as red low, red high, green, blue, then VRed, so
        /// green register 1 lands at bytes 10 and 11.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            var ret = new byte[ChipDP3369SExtendProperty.REGLENTH * 8];

            for (int i = 0; i < ChipDP3369SExtendProperty.REGLENTH; i++)
            {
                ret[i * 8 + 0] = (byte)RedProperty.RegValue[i];
                ret[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);

                ret[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                ret[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);

                ret[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                ret[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);

                ret[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                ret[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }

            return ret;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // A null or short buffer returns false before any register changes; longer buffers are
            // accepted and their extra bytes are ignored.
            if (data == null || data.Length < ChipDP3369SExtendProperty.REGLENTH * 8)
            {
                return false;
            }

            for (int i = 0; i < ChipDP3369SExtendProperty.REGLENTH; i++)
            {
                // Rebuilds each 16-bit word from the low byte at the even offset and the high byte
                // after it, the inverse of GetSpecialGroupBytes.
                RedProperty.RegValue[i] = (ushort)(data[i * 8 + 0] | data[i * 8 + 1] << 8);
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }

            return true;
        }

        #endregion

        #region 继承所有子类的函数实现

        /// <summary>
        /// 拷贝自身对象信息到传入对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for any other type, including null, without changing the target.
            if (!(obj is ChipDP3369SRGBVExtendProperty))
            {
                return false;
            }

            var target = (ChipDP3369SRGBVExtendProperty)obj;
            // Scalar settings go through the target's setters, so the ones backed by registers
            // write into the target's red, green, blue or VRed words before the per-channel
            // objects are copied below.
            target.ScanType = ScanType;
            target.DisplayRefreshRate = DisplayRefreshRate;
            target.AsynchronousRefresh = AsynchronousRefresh;
            target.AsynchronousMaxRefresh = AsynchronousMaxRefresh;
            target.GammaStepSize = GammaStepSize;
            target.GammaMaxRatio = GammaMaxRatio;
            target.LineGraydepth = LineGraydepth;
            target.GclkFrequencyCoefficient = GclkFrequencyCoefficient;
            target.BlackScreenDynamicConserveEnergy = BlackScreenDynamicConserveEnergy;
            target.HighGrayIndependentRefresh = HighGrayIndependentRefresh;
            target.RemoveBadPoints = RemoveBadPoints;
            target.IsAdvancedMode = IsAdvancedMode;
            target.IsOpenNoRes = IsOpenNoRes;
            // A false return from any channel copy leaves the target holding the settings already
            // written above, so it may be partly updated.
            if (RedProperty.CopyTo(target.RedProperty) == false)
            {
                return false;
            }
            if (GreenProperty.CopyTo(target.GreenProperty) == false)
            {
                return false;
            }
            if (BlueProperty.CopyTo(target.BlueProperty) == false)
            {
                return false;
            }
            if (VRedProperty.CopyTo(target.VRedProperty) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 克隆一个本身对象
        /// </summary>
        /// <returns>克隆的对象</returns>
        public override object Clone()
        {
            // The new object runs the constructor and so gets a fresh gain table; null is returned
            // when CopyTo reports failure.
            ChipDP3369SRGBVExtendProperty newObj = new ChipDP3369SRGBVExtendProperty();
            return CopyTo(newObj) == true ? newObj : null;
        }

        /// <summary>
        /// Six bytes, red, green then blue, each low byte first; VRed is not included.
        /// </summary>
        public byte[] GetRegDataByIndex(int index)
        {
            return new byte[] { (byte)RedProperty.RegValue[index], (byte)(RedProperty.RegValue[index] >> 8),
                                         (byte)GreenProperty.RegValue[index], (byte)(GreenProperty.RegValue[index] >> 8),
                                         (byte)BlueProperty.RegValue[index], (byte)(BlueProperty.RegValue[index] >> 8)};
        }

        /// <summary>
        /// 生成下载参数到数组中
        /// </summary>
        /// <param name="data">数组</param>
        /// <returns>成功或失败</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // 357 bytes (0x165) is the smallest buffer that holds the highest offset written, 356;
            // a shorter buffer returns false with nothing written.
            if (data.Length < 0x165)
                return false;

            // Offset 35 gets 0x23, the same number (35) ChipDP3369SInfo reports as DriverFunction;
            // bytes 93 and 94 hold MaxGammaValue low byte first.
            data[35] = 0X23;
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            // Byte 350 selects the scene and byte 356 carries a refresh count:
            // HighGrayIndependentRefresh 2 gives 84 with RefNumPerVs capped at 0x80, any other
            // non-zero value gives 85 with DisplayRefreshRate, and 0 gives 0 with the capped
            // RefNumPerVs also written to bytes 39 and 40.
            bool isIndependentRefresh = (HighGrayIndependentRefresh != 0);
            data[350] = 0;
            if (isIndependentRefresh == true)
            {
                if (HighGrayIndependentRefresh == 2)
                {
                    data[350] = 84;//T1场景
                    data[356] = (byte)(scanProperty.RefNumPerVs > 0x80 ? 0x80 : scanProperty.RefNumPerVs);
                }
                else
                {
                    data[350] = 85;//T2场景
                    // Only the low byte is kept, so a rate of 256 is sent as 0.
                    data[356] = (byte)DisplayRefreshRate;
                }
            }
            else
            {
                data[350] = 0;
                data[356] = (byte)(scanProperty.RefNumPerVs > 0x80 ? 0x80 : scanProperty.RefNumPerVs);
                // FromArray reads these two bytes back into AsynchronousRefresh, low byte first;
                // when independent refresh is on they keep whatever the buffer already held.
                data[39] = (byte)(scanProperty.RefNumPerVs > 0x80 ? 0x80 : scanProperty.RefNumPerVs);//异步边界指定512模块支持刷新率
                data[40] = (byte)((scanProperty.RefNumPerVs > 0x80 ? 0x80 : scanProperty.RefNumPerVs) >> 8);
            }

            // Red, green and blue images of registers 0, 1, 9 and 10 go to offsets 0x8D (141),
            // 0xEA (234), 0x71 (113) and 0x158 (344); the last ends at 349, just before the scene
            // byte at 350.
            var displaycontrolData = GetRegDataByIndex(0);
            if (displaycontrolData != null && displaycontrolData.Length > 0)
            {
                Array.Copy(displaycontrolData, 0, data, 0x8d, displaycontrolData.Length);
            }

            displaycontrolData = GetRegDataByIndex(1);
            if (displaycontrolData != null && displaycontrolData.Length > 0)
            {
                Array.Copy(displaycontrolData, 0, data, 0xEA, displaycontrolData.Length);
            }

            displaycontrolData = GetRegDataByIndex(9);
            if (displaycontrolData != null && displaycontrolData.Length > 0)
            {
                Array.Copy(displaycontrolData, 0, data, 0x71, displaycontrolData.Length);
            }

            displaycontrolData = GetRegDataByIndex(10);
            if (displaycontrolData != null && displaycontrolData.Length > 0)
            {
                Array.Copy(displaycontrolData, 0, data, 0x158, displaycontrolData.Length);
            }

            // The fourth group fills offsets 245 to 250, the same place FromArray reads it from.
            displaycontrolData = GetFourthGroupBytes();
            if (displaycontrolData != null && displaycontrolData.Length > 0)
            {
                Array.Copy(displaycontrolData, 0, data, 0xF5, displaycontrolData.Length);
            }

            return true;
        }

        /// <summary>
        /// 从数组中解析参数
        /// </summary>
        /// <param name="data">数组</param>
        /// <returns>成功或失败</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Needs only 256 bytes because the highest offset read is 250; every other field in
            // the buffer is left unparsed.
            if (data.Length < 0x100)
                return false;

            // The six fourth-group bytes go into an eight-byte buffer so FromFourthGroupBytes
            // passes its length check; its return value is not used.
            byte[] newData = new byte[8];
            Array.Copy(data, 0xf5, newData, 0, 6);

            FromFourthGroupBytes(newData);
            // Low byte at 39 and high byte at 40, matching the non-independent branch of ToArray.
            AsynchronousRefresh = data[39] + (data[40] << 8);

            return true;
        }

        #region 寄存器默认值
        /// <summary>
        /// 一片芯片寄存器默认值的设置
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            SetDP3369SDefaultRegValue();
        }
        private void SetDP3369SDefaultRegValue()
        {
            // Registers 0 to 5, 10 and 13 to 19 get one value for red, green and blue and leave
            // VRed as it was; 6 to 9, 11 and 12 get per-channel values and set VRed to 0.
            SetRegDefaultValue(0, 0x023f);
            SetRegDefaultValue(1, 0x033f);
            SetRegDefaultValue(2, 0x041f);
            SetRegDefaultValue(3, 0x0504);
            SetRegDefaultValue(4, 0x0642);
            SetRegDefaultValue(5, 0x0700);
            SetRegDefaultValue(6, 0x08bf, 0x08bf, 0x08bf, 0x00);
            SetRegDefaultValue(7, 0x0968, 0x096b, 0x0961, 0x00);
            SetRegDefaultValue(8, 0x0abe, 0x0abf, 0x0abe, 0x00);
            SetRegDefaultValue(9, 0x0b28, 0x0b2b, 0x0b31, 0x00);
            // Low byte 0x98 gives HighGrayIndependentRefresh 2 (bits 7..6),
            // BlackScreenDynamicConserveEnergy 1 (bits 5..4) and RemoveBadPoints false (bit 1).
            SetRegDefaultValue(10, 0x0c98);
            SetRegDefaultValue(11, 0x0d08, 0x0d12, 0x0d18, 0x00);
            SetRegDefaultValue(12, 0x0e08, 0x0e0b, 0x0e01, 0x00);
            // Bit 7 of 0x20 is clear, so with register 1 at 0x033f the default DisplayRefreshRate
            // is 0*128 + 63 + 1 = 64, and register 0 at 0x023f likewise gives ScanType 64.
            SetRegDefaultValue(13, 0x0f20);
            SetRegDefaultValue(14, 0x1100);
            SetRegDefaultValue(15, 0x1200);
            SetRegDefaultValue(16, 0x1300);
            SetRegDefaultValue(17, 0x1400);
            SetRegDefaultValue(18, 0x1500);
            SetRegDefaultValue(19, 0x1600);
            //Vred方式 高级模式寄存器为2 本体为0
            VRedProperty.RegValue[0] = 2;
        }

        private void SetRegDefaultValue(int index, ushort val)
        {
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }

        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue, ushort vredRegValue)
        {
            RedProperty.RegValue[index] = redRegValue;
            GreenProperty.RegValue[index] = greenRegValue;
            BlueProperty.RegValue[index] = blueRegValue;
            VRedProperty.RegValue[index] = vredRegValue;
        }

        #endregion

        #region 恒流源公用接口

        /// <summary>
        /// [XmlIgnore] keeps XmlSerializer from writing these views, whose values live in the
        /// per-channel objects; the setters truncate to a byte, so 300 is stored as 44.
        /// </summary>
        [XmlIgnore]
        public int RedGain { get => RedProperty.CurrentGain; set => RedProperty.CurrentGain = (byte)value; }
        [XmlIgnore]
        public int GreenGain { get => GreenProperty.CurrentGain; set => GreenProperty.CurrentGain = (byte)value; }
        [XmlIgnore]
        public int BlueGain { get => BlueProperty.CurrentGain; set => BlueProperty.CurrentGain = (byte)value; }
        [XmlIgnore]
        public int VRedGain { get => VRedProperty.CurrentGain; set => VRedProperty.CurrentGain = (byte)value; }
        [XmlIgnore]
        public int RedGainNo { get => RedProperty.CurrentGainNo; set => RedProperty.CurrentGainNo = (byte)value; }
        [XmlIgnore]
        public int GreenGainNo { get => GreenProperty.CurrentGainNo; set => GreenProperty.CurrentGainNo = (byte)value; }
        [XmlIgnore]
        public int BlueGainNo { get => BlueProperty.CurrentGainNo; set => BlueProperty.CurrentGainNo = (byte)value; }
        [XmlIgnore]
        public int VRedGainNo { get => VRedProperty.CurrentGainNo; set => VRedProperty.CurrentGainNo = (byte)value; }
        /// <summary>
        /// 红色亮度坏点移除
        /// </summary>
        public byte RomoveBadPointsRedGain
        { get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[1], 7, 0); } set { VRedProperty.RegValue[1] = UShortOperation.SetBitsValue(VRedProperty.RegValue[1], 7, 0, value); } }

        /// <summary>
        /// 绿色亮度坏点移除
        /// </summary>
        public byte RomoveBadPointsGreenGain
        { get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[2], 7, 0); } set { VRedProperty.RegValue[2] = UShortOperation.SetBitsValue(VRedProperty.RegValue[2], 7, 0, value); } }

        /// <summary>
        /// 蓝色亮度坏点移除
        /// </summary>
        public byte RomoveBadPointsBlueGain
        { get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[3], 7, 0); } set { VRedProperty.RegValue[3] = UShortOperation.SetBitsValue(VRedProperty.RegValue[3], 7, 0, value); } }

        //Gamma系数缩放控制
        [XmlIgnore]
        public int GainMappingScale { get; set; }

        /// <summary>
        /// Built by the constructor and kept out of XML; GetDefaultGain and GetStepCurrentGain
        /// index it without a null check, while GetGainRange returns zeros when it is null.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo { get => _currentGainStepInfo; set => _currentGainStepInfo = value; }

        /// <summary>
        /// 生成DP3369S芯片允许的参数档位和电流映射
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Keeps register values in four runs and numbers them as consecutive steps: 0x19-0x3F
            // become steps 0-38, 0x60-0x7F 39-70, 0xAB-0xBF 71-91 and 0xF0-0xFF 92-107; values
            // between the runs get no step.
            CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo();
            gainStepInfo.TotalStep = 39 + 32 + 21 + 16;//108档
            for (int i = 0; i < 0x100; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = i;
                if (i < 0x19)
                {
                    continue;
                }
                else if (i <= 0x3F)
                {
                    // Gain is (low six bits + 1) times (top two bits + 1) over 128: 0x19 gives
                    // 26*1/128 = 0.203125 and 0x3F gives 64/128 = 0.5.
                    mapping.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1)) / 128.0f;
                    gainStepInfo.GainStepMapping.Add(i - 0x19, mapping);//[0-38]共39档
                }
                else if (i < 0x60)
                {
                    continue;
                }
                else if (i <= 0x7f)
                {
                    // 0x60 gives 33*2/128 = 0.515625 and 0x7F gives 64*2/128 = 1.0, so gains keep
                    // rising past the previous run.
                    mapping.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1)) / 128.0f;
                    gainStepInfo.GainStepMapping.Add(i - 0x39, mapping);//[39-70]共32档
                }
                else if (i < 0xAB)
                {
                    continue;
                }
                else if (i <= 0xbf)
                {
                    // 0xAB gives 44*3/128 = 1.03125 and 0xBF gives 64*3/128 = 1.5.
                    mapping.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1)) / 128.0f;
                    gainStepInfo.GainStepMapping.Add(i - 0x64, mapping);//[71-91]共21档
                }
                else if (i < 0xf0)
                {
                    continue;
                }
                else
                {
                    // 0xF0 gives 49*4/128 = 1.53125 and 0xFF gives 64*4/128 = 2.0, the largest
                    // step.
                    mapping.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1)) / 128.0f;
                    gainStepInfo.GainStepMapping.Add(i - 0x94, mapping);//[92-107]共16档
                }
            }
            return gainStepInfo;
        }

        /// <summary>
        /// Current equals 0.6 * 24 * 1000 * gain / resistance, so gain 1.0 with resistance 1000
        /// gives 14.4.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return (float)(0.6f * currentGain * 24 * 1000f / resitanceValue);
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: 14.4 at resistance 1000 gives 14.4*1000/14400 = 1.0.
            return current * resitanceValue / (0.6f * 24 * 1000);
        }

        /// <summary>
        /// 获取默认的恒流源配置参数：档位、映射值、电流值
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 0 is register 0x19 with gain 0.203125, the lowest entry in the table.
            defalutStep = 0;

            var mapInfo = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapInfo.RegistorValue;
            currentGain = mapInfo.CurrentGain;
        }

        /// <summary>
        /// 获取寄存器映射值对应的档位和默认电流
        /// </summary>
        /// <param name="registorValue">寄存器映射值</param>
        /// <param name="step">档位</param>
        /// <param name="currentGain">电流值</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Values below 25 (0x19) are raised to it, which maps to step 0.
            if (registorValue < 25)
            {
                registorValue = 25;
            }

            // Fallback when no step has this register value, such as 0x40 or anything else in the
            // gaps: step 91, register 0xBF, gain 1.5.
            step = 91;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            // Linear search over the table; each register value appears under at most one step, so
            // the first match is the only one.
            foreach (var stepInfo in _currentGainStepInfo.GainStepMapping)
            {
                if (stepInfo.Value.RegistorValue == registorValue)
                {
                    step = stepInfo.Key;
                    currentGain = stepInfo.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// 获取当前芯片的最大档位和最小档位电流值
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                // With TotalStep 108 this reads step 0 (0.203125) and step 107 (2.0); the table
                // must hold a key of TotalStep - 1.
                var totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取电流发送相关的命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // One command carrying the whole special group, all four register sets, at high
            // address 0x1B00, the upper half of SpecialRegisterAddr.
            List<RegisterCmdInfo> cmdInfos = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    Address = new SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress()
                    {
                         HightAddress = 0x1B00,
                         LowAddress = 0,
                    },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.OtherGroup,
                },

            };
            return cmdInfos;
        }
        #endregion
        #endregion
    }
}
