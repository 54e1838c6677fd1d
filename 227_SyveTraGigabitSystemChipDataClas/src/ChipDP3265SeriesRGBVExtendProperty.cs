/*
 * Bundles four DP3265-series register sets, one each for the red, green, blue and VRed channels,
 * and presents them as one chip configuration. Shared settings such as scan type and refresh rate
 * are read from the red set and written to red, green and blue together by SetRegByValue. The
 * gamma mode bits live only in the VRed set, and the small-current gains are kept per channel. The
 * special group packs all 21 words of all four channels, and the fourth group carries the
 * bad-point gains. ToArray and FromArray move selected words and settings to and from fixed
 * offsets of a scan-board buffer. A 111-step gain table built in the constructor backs the
 * ICurrentGainChip members that convert between steps, gain and module current.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.HardwareFiles;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3265Series-RGB-V版的厂家扩展寄存器类，用于切换厂家扩展寄存器时拷贝数据用，本身放入芯片类的属性中不发生改变
    /// </summary>
    [NeedReflect]
    public class ChipDP3265SeriesRGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, IFourthGroupRegistor, ISpecialGroupRegistor
    {
        /// <summary>
        /// 红色通道厂家扩展寄存器
        /// </summary>
        public ChipDP3265SeriesExtendProperty RedProperty = new ChipDP3265SeriesExtendProperty();

        /// <summary>
        /// 绿色通道厂家扩展寄存器
        /// </summary>
        public ChipDP3265SeriesExtendProperty GreenProperty = new ChipDP3265SeriesExtendProperty();

        /// <summary>
        /// 蓝色通道厂家扩展寄存器
        /// </summary>
        public ChipDP3265SeriesExtendProperty BlueProperty = new ChipDP3265SeriesExtendProperty();

        /// <summary>
        /// VRed通道厂家扩展寄存器
        /// </summary>
        public ChipDP3265SeriesExtendProperty VRedProperty = new ChipDP3265SeriesExtendProperty();
        #region 需要传入屏参的属性
        /// <summary>
        /// 异步刷新频率
        /// </summary>
        public int AsynchronousRefresh { get; set; } = 64;
        /// <summary>
        /// 异步刷新最大频率
        /// </summary>
        public int AsynchronousMaxRefresh { get; set; } = 256;
        /// <summary>
        /// 低灰高频刷新频率
        /// </summary>
        public int LowGrayHighRefresh { get; set; } = 64;
        /// <summary>
        /// Gamma调节步进
        /// </summary>
        public byte GammaStepSize { get; set; } = 1;
        /// <summary>
        /// Gamma最大核准比例
        /// </summary>
        public double GammaMaxRatio { get; set; } = 1.0;
        #endregion
        /// <summary>
        /// 增益映射放大倍数
        /// </summary>
        private int _gainMappingScale = 0;
        /// <summary>
        /// 芯片的小电流增益的档位信息
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        public ChipDP3265SeriesRGBVExtendProperty()
        {
            ChipType = ChipType.DP3265Series;
            // The default step table is built here so that the gain lookups work before any caller
            // assigns CurrentGainStepInfo.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 特殊的读取、设置寄存器type值
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }
        /// <summary>
        /// 是否使用新的计算算法
        /// </summary>
        public override bool IsUseNewModule => true;
        /// <summary>
        /// 使用的芯片库的版本
        /// </summary>
        public override byte ChipLibVersion => 0;

        /// <summary>
        /// 同时设置红、绿、蓝通道寄存器的指定位
        /// </summary>
        /// <param name="regIndex">寄存器索引</param>
        /// <param name="lIndex">高位索引</param>
        /// <param name="rIndex">低位索引</param>
        /// <param name="value">要设置的值</param>
        private void SetRegByValue(int regIndex, byte lIndex, byte rIndex, int value)
        {
            // Only red, green and blue are written. The VRed set is left unchanged, so shared
            // settings never appear in its words.
            RedProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(RedProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);
            GreenProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(GreenProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);
            BlueProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(BlueProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);
        }

        /// <summary>
        /// 扫描方式
        /// </summary>
        public byte ScanType
        {
            // The stored value is one less than the scan type. For example, setting 32 writes 31
            // into bits 6..0 of register 0, and the getter adds 1 back to return 32.
            get => (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[0], 6, 0) + 1);
            set => SetRegByValue(0, 6, 0, value - 1);
        }

        /// <summary>
        /// 获取/设置显示刷新频率
        /// </summary>
        public ushort DisplayRefreshRate
        {
            // The value minus one is split into 8 bits. The low 7 bits go to register 1 (bits
            // 6..0) and the top bit goes to bit 7 of register 13. For example, 200 becomes 199
            // (0xC7), which stores 71 in register 1 and 1 in register 13. Reading gives 1*128 + 71
            // + 1 = 200, so the representable rates are 1 to 256.
            get => (ushort)(UShortOperation.GetBitsValue(RedProperty.RegValue[13], 7, 7) * 128
                  + UShortOperation.GetBitsValue(RedProperty.RegValue[1], 6, 0) + 1);
            set
            {
                //截取低位部分
                SetRegByValue(1, 6, 0, (value - 1) & 0x7F);
                //截取高位部分
                SetRegByValue(13, 7, 7, (value - 1) >> 7);
            }
        }
        /// <summary>
        /// 最大高灰频率
        /// </summary>
        public int LowGrayHighRefreshMax => 256;

        /// <summary>
        /// 行灰度深度
        /// </summary>
        public ushort LineGraydepth
        {
            // Uses bits 6..0 of register 2, giving a value from 0 to 127. The byte cast does not
            // narrow it any further.
            get => (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[2], 6, 0);
            set => SetRegByValue(2, 6, 0, value);
        }
        /// <summary>
        /// GCLK频率系数 
        /// </summary>
        public byte GclkFrequencyCoefficient
        {
            // Register 4 is shared with each channel's CouplingOptimizationCoefficient in bits
            // 7..3. This property uses only bits 2..0 and writes them to red, green and blue.
            get => (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[4], 2, 0);
            set => SetRegByValue(4, 2, 0, value);
        }

        /// <summary>
        /// 高灰独立刷新
        /// </summary>
        public byte HighGrayIndependentRefresh
        {
            // These are the same bits as each channel's own HighGrayIndependentRefresh. Reading
            // here reports red's value only. ToArray handles modes 1 and 3 differently.
            get => (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 7, 6);
            set => SetRegByValue(10, 7, 6, value);
        }

        /// <summary>
        /// 黑屏动态节能
        /// </summary>
        public byte BlackScreenDynamicConserveEnergy
        {
            get => (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 5, 4);
            set => SetRegByValue(10, 5, 4, value);
        }
        /// <summary>
        /// 坏点去除 
        /// </summary>
        public bool RemoveBadPoints
        {
            get => UShortOperation.GetBitsValue(RedProperty.RegValue[10], 1, 1) == (byte)BitState.Hight;
            set => SetRegByValue(10, 1, 1, value ? (int)BitState.Hight : (int)BitState.Low);
        }
        /// <summary>
        /// gamma调节模式
        /// </summary>
        public bool IsGammaDllMode
        {
            // Both gamma mode flags sit only in register 0 of the VRed set, bit 1 here and bit 0
            // for IsAdvancedMode. They never touch the shared RGB words.
            get => UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) == (byte)BitState.Hight;
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value ? BitState.Hight : BitState.Low));
            }
        }
        /// <summary>
        /// 高级模式启动
        /// </summary>
        public bool IsAdvancedMode
        {
            get => UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == (byte)BitState.Hight;
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? BitState.Hight : BitState.Low));
            }
        }
        /// <summary>
        /// 第4组寄存器发送的字节数
        /// </summary>
        public int FourthDataLen
        {
            get => 8;
        }
        /// <summary>
        /// 第4组寄存器分辨数据的起始索引，以后设置、读取均使用该起始下标
        /// </summary>
        public int FourthStartIndex
        {
            get => 2000000;
        }
        /// <summary>
        /// 第4组寄存器发送帧的寄存器地址
        /// </summary>
        public int FourthRegisterAddr
        {
            get => 0xF5;
        }
        /// <summary>
        /// 将属性数据转换成字节数组
        /// </summary>
        /// <returns>转换出的字节数组</returns>
        public byte[] GetFourthGroupBytes()
        {
            // Each gain is divided by 4, narrowed to a byte and followed by a 0x08 byte, giving
            // six bytes in red, green, blue order. The VRed bad-point gain is not included. For
            // example, a gain of 403 is sent as 100 (0x64).
            return new byte[] { (byte)(RomoveBadPointsRedGain / 4), 0x08,
                                (byte)(RomoveBadPointsGreenGain / 4), 0x08,
                                (byte)(RomoveBadPointsBlueGain / 4), 0x08};
        }
        /// <summary>
        /// 通过字节数组设置属性数据
        /// </summary>
        /// <param name="data">字节数据</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 6)
                return false;
            // Multiplies by 4 again, so the round trip drops any remainder: 403 comes back as 400.
            // Bytes 1, 3 and 5 are ignored, and a shorter or null array leaves all three gains
            // unchanged.
            RomoveBadPointsRedGain = data[0] * 4;
            RomoveBadPointsGreenGain = data[2] * 4;
            RomoveBadPointsBlueGain = data[4] * 4;

            return true;
        }
        public List<RegisterCmdInfo> GetFourthGroupCmdInfo() => null;

        /// <summary>
        /// 该数据的长度
        /// </summary>
        public int SpecialDataLen
        {
            get { return ChipDP3265SeriesExtendProperty.REGLENTH * 8; }
        }
        /// <summary>
        /// 发送寄存器的类型值，内部可根据需要进行改变
        /// </summary>
        public uint SepcialRegisterAddr
        {
            get { return 0x1B000000; }
        }
        /// <summary>
        /// 将数据对象转换为字节数组
        /// </summary>
        /// <returns>转换后的数组</returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Uses 8 bytes per register index, low byte first, in red, green, blue, VRed order,
            // for 168 bytes in all. For example, index 2 occupies bytes 16..23, and red's word is
            // in bytes 16 and 17.
            byte[] ret = new byte[ChipDP3265SeriesExtendProperty.REGLENTH * 8];
            for (int i = 0; i < ChipDP3265SeriesExtendProperty.REGLENTH; ++i)
            {
                ret[i * 8] = (byte)(RedProperty.RegValue[i]);
                ret[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                ret[i * 8 + 2] = (byte)(GreenProperty.RegValue[i]);
                ret[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                ret[i * 8 + 4] = (byte)(BlueProperty.RegValue[i]);
                ret[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                ret[i * 8 + 6] = (byte)(VRedProperty.RegValue[i]);
                ret[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            return ret;
        }
        /// <summary>
        /// 通过字节数组设置数据对象
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {

            // At least 168 bytes are required. Extra bytes are ignored, and a shorter array
            // changes nothing.
            if (data == null || data.Length < ChipDP3265SeriesExtendProperty.REGLENTH * 8)
            {
                return false;
            }
            for (int i = 0; i < ChipDP3265SeriesExtendProperty.REGLENTH; ++i)
            {
                // Each word is rebuilt low byte first. For example, the bytes 0x3F and 0x02 give
                // 0x023F.
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));

                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));

                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));

                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }
        /// <summary>
        /// 该数据类的复制函数
        /// </summary>
        /// <param name="obj">复制数据类的目标</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipDP3265SeriesRGBVExtendProperty))
            {
                return false;
            }
            ChipDP3265SeriesRGBVExtendProperty property = (ChipDP3265SeriesRGBVExtendProperty)obj;

            // Register-backed settings are copied first through the target's setters, which write
            // its red, green and blue words. The per-channel CopyTo calls below then replace all
            // four target arrays with copies of the source arrays. The target's final register
            // contents therefore equal the source's.
            property.ScanType = ScanType;
            property.DisplayRefreshRate = DisplayRefreshRate;
            property.AsynchronousRefresh = AsynchronousRefresh;
            property.AsynchronousMaxRefresh = AsynchronousMaxRefresh;
            property.LowGrayHighRefresh = LowGrayHighRefresh;
            property.LineGraydepth = LineGraydepth;
            property.GclkFrequencyCoefficient = GclkFrequencyCoefficient;
            property.BlackScreenDynamicConserveEnergy = BlackScreenDynamicConserveEnergy;
            property.HighGrayIndependentRefresh = HighGrayIndependentRefresh;
            property.RemoveBadPoints = RemoveBadPoints;
            property.IsGammaDllMode = IsGammaDllMode;
            property.IsAdvancedMode = IsAdvancedMode;
            property.GammaStepSize = GammaStepSize;
            property.GammaMaxRatio = GammaMaxRatio;
            property.RomoveBadPointsRedGain = RomoveBadPointsRedGain;
            property.RomoveBadPointsGreenGain = RomoveBadPointsGreenGain;
            property.RomoveBadPointsBlueGain = RomoveBadPointsBlueGain;
            property.RomoveBadPointsVRedGain = RomoveBadPointsVRedGain;
            property.GainMappingScale = GainMappingScale;
            // The gain step table is assigned by reference, so the source and the target share one
            // CurrentGainStepInfo object.
            property.CurrentGainStepInfo = _currentGainStepInfo;

            // The && chain stops at the first channel whose copy fails, leaves the later channels
            // uncopied, and returns false.
            if (RedProperty.CopyTo(property.RedProperty) && GreenProperty.CopyTo(property.GreenProperty)
                && BlueProperty.CopyTo(property.BlueProperty) && VRedProperty.CopyTo(property.VRedProperty))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 克隆该数据类
        /// </summary>
        /// <returns>成功返回克隆出新的数据类，失败返回null</returns>
        public override object Clone()
        {
            // The step table that the constructor builds is replaced in CopyTo by the source's
            // table.
            ChipDP3265SeriesRGBVExtendProperty property = new ChipDP3265SeriesRGBVExtendProperty();
            if (CopyTo(property))
            {
                return property;
            }
            return null;
        }
        /// <summary>
        /// 根据寄存器索引获取协议传输数据
        /// </summary>
        /// <param name="index">寄存器索引</param>
        /// <returns>返回协议数据</returns>
        public byte[] GetRegDataByIndex(int index)
        {
            // Returns six bytes, low byte first, for red, green and blue at one register index.
            // VRed is left out, and the index must lie between 0 and 20.
            return new byte[] { (byte)(RedProperty.RegValue[index]), (byte)(RedProperty.RegValue[index] >> 8), (byte)(GreenProperty.RegValue[index]), (byte)(GreenProperty.RegValue[index] >> 8), 
                                (byte)(BlueProperty.RegValue[index]), (byte)(BlueProperty.RegValue[index] >> 8) };
        }

        /// <summary>
        /// 将类中的数据拷贝到字节数组中去
        /// </summary>
        /// <param name="scanProperty">扫描板数据</param>
        /// <param name="data">字节数组</param>
        /// <returns>成功返回true,失败返回false</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 351)
            {
                return false;
            }
            // The protocol buffer offsets used here are fixed positions; the buffer must be at
            // least 351 bytes long.
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            // Byte 350 is 0x55 whenever high-gray independent refresh is on (any nonzero mode),
            // and 0 otherwise.
            data[350] = (byte)(HighGrayIndependentRefresh == 0? 0:0x55);
            // In mode 3 the asynchronous rate is written to bytes 39..40; mode 1 writes the
            // low-gray rate there instead. For any mode other than 1 or 3, byte 130 ends up as 2.
            if(HighGrayIndependentRefresh == 3)
            {
                data[39] = (byte)AsynchronousRefresh;
                data[40] = (byte)(AsynchronousRefresh >> 8);
                data[130] = 0;
            }
            else if(HighGrayIndependentRefresh == 1)
            {
                // In mode 1, byte 130 is not written and keeps whatever the caller's buffer
                // already held.
                data[39] = (byte)LowGrayHighRefresh;
                data[40] = (byte)(LowGrayHighRefresh >> 8);
            }
            else
            {
                data[130] = 2;
            }
           

            // Each six-byte RGB block lands at its own fixed offset: index 0 at 141..146, index 1
            // at 234..239, index 9 at 113..118, and index 10 at 344..349.
            byte[] tmp = GetRegDataByIndex(0);
            if (tmp != null && tmp.Length != 0)
            {
                Array.Copy(tmp, 0, data, 141, tmp.Length);
            }
            tmp = GetRegDataByIndex(1);
            if (tmp != null && tmp.Length != 0)
            {
                Array.Copy(tmp, 0, data, 234, tmp.Length);
            }
            tmp = GetRegDataByIndex(9);
            if (tmp != null && tmp.Length != 0)
            {
                Array.Copy(tmp, 0, data, 113, tmp.Length);
            }
            tmp = GetRegDataByIndex(10);
            if (tmp != null && tmp.Length != 0)
            {
                Array.Copy(tmp, 0, data, 344, tmp.Length);
            }

            tmp = GetFourthGroupBytes();
            if (tmp != null && tmp.Length != 0)
            {
                // The six fourth-group bytes fill offsets 245 to 250.
                Array.Copy(tmp, 0, data, 245, tmp.Length);
            }
            return true;
        }

        /// <summary>
        /// 将字节数组中的数据拷贝到类中
        /// </summary>
        /// <param name="data">协议内读取的数组</param>
        /// <returns>成功返回true,失败返回false</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only 256 bytes are required here, because the highest offset read is 250.
            if (data == null || data.Length < 256)
            {
                return false;
            }

            // The 8-byte scratch array receives bytes 245..250. Its last two bytes stay zero, and
            // FromFourthGroupBytes does not read them.
            byte[] tmp = new byte[8];
            Array.Copy(data, 245, tmp, 0, 6);
            FromFourthGroupBytes(tmp);

            // Both refresh fields take the same two bytes, 39..40, because ToArray writes only one
            // of them there depending on the mode. The registers, the mode and scanProperty are
            // not updated here.
            AsynchronousRefresh = data[39] + (data[40] << 8);
            LowGrayHighRefresh = data[39] + (data[40] << 8);
            return true;
        }

        /// <summary>
        /// 设置芯片寄存器的默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Only red, green and blue receive defaults, and the VRed words stay as they are.
            // Indices 3, 9 and 11 get a separate value for each channel. In every default the high
            // byte is the register index plus 2, for example 0x16 at index 20.
            SetRegDefaultValue(0, 0x023F);
            SetRegDefaultValue(1, 0x033F);
            SetRegDefaultValue(2, 0x041F);
            SetRegDefaultValue(3, 0x0505, 0x0504, 0x0504);
            SetRegDefaultValue(4, 0x0642);
            SetRegDefaultValue(5, 0x0700);
            SetRegDefaultValue(6, 0x08BF);
            SetRegDefaultValue(7, 0x0960);
            SetRegDefaultValue(8, 0x0ABF);
            SetRegDefaultValue(9, 0x0B88, 0x0B8B, 0x0B91);
            SetRegDefaultValue(10, 0x0C98);
            SetRegDefaultValue(11, 0x0D48, 0x0D52, 0x0D58);
            SetRegDefaultValue(12, 0x0E00);
            SetRegDefaultValue(13, 0x0F10);
            SetRegDefaultValue(14, 0x1000);
            SetRegDefaultValue(15, 0x1100);
            SetRegDefaultValue(16, 0x1200);
            SetRegDefaultValue(17, 0x1300);
            SetRegDefaultValue(18, 0x1400);
            SetRegDefaultValue(19, 0x1500);
            SetRegDefaultValue(20, 0x1600);
        }
        /// <summary>
        /// 设置单个寄存器的默认值
        /// </summary>
        /// <param name="index">寄存器索引</param>
        /// <param name="val">寄存器的值</param>
        private void SetRegDefaultValue(int index, ushort val)
        {
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }
        /// <summary>
        /// 设置单个寄存器的默认值
        /// </summary>
        /// <param name="index">寄存器索引</param>
        /// <param name="redRegValue">红色芯片寄存器值</param>
        /// <param name="greenRegValue">绿色芯片寄存器值</param>
        /// <param name="blueRegValue">蓝色芯片寄存器值</param>
        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RegValue[index] = redRegValue;
            GreenProperty.RegValue[index] = greenRegValue;
            BlueProperty.RegValue[index] = blueRegValue;
        }

        #region 接口ICurrentGainChip中定义的属性

        /// <summary>
        /// 芯片的小电流增益（BYTE型） 红
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            // Returns the red set's decoded gain index, from 0 to 110. The setter's byte cast
            // keeps only the low 8 bits, so 300 becomes 44. Values from 111 to 255 are then
            // encoded as 0x19, the same as index 0. The green, blue and VRed gains follow the same
            // rules.
            get => RedProperty.CurrentGain;
            set => RedProperty.CurrentGain = (byte)value;
        }

        /// <summary>
        /// 芯片的小电流增益（BYTE型）绿
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get => GreenProperty.CurrentGain;
            set => GreenProperty.CurrentGain = (byte)value;
        }

        /// <summary>
        /// 芯片的小电流增益（BYTE型）蓝
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get => BlueProperty.CurrentGain;
            set => BlueProperty.CurrentGain = (byte)value;
        }

        /// <summary>
        /// 芯片的小电流增益（BYTE型）灰
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get => VRedProperty.CurrentGain;
            set => VRedProperty.CurrentGain = (byte)value;
        }
        /// <summary>
        /// 去除坏点红的增益
        /// </summary>
        public int RomoveBadPointsRedGain { get; set; }
        /// <summary>
        /// 去除坏点绿的增益
        /// </summary>
        public int RomoveBadPointsGreenGain { get; set; }
        /// <summary>
        /// 去除坏点蓝的增益
        /// </summary>
        public int RomoveBadPointsBlueGain { get; set; }
        /// <summary>
        /// 去除坏点灰的增益
        /// </summary>
        public int RomoveBadPointsVRedGain { get; set; }
        /// <summary>
        /// 是否需要读取寄存器，防止建立连接后没有读取寄存器直接发送亮度造成闪亮
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get => true;
        }
        /// <summary>
        /// 增益映射放大倍数
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get => _gainMappingScale;
            set => _gainMappingScale = value;
        }
        /// <summary>
        /// 芯片的小电流增益的档位信息，开放给厂家进行初始化
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // The getter returns the table currently in use, including one assigned through
                // the setter.
                return _currentGainStepInfo;
            }
            set => _currentGainStepInfo = value;
        }

        /// <summary>
        /// 创建芯片档位的增益
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentStepInfo = new CurrentGainStepInfo();
            // 0x6F gives 111 steps with keys 0 to 110, the same range as the channel CurrentGain
            // index.
            currentStepInfo.TotalStep = 0x6F;
            RegistorGainMapping registorGainMapping;
            float gain = 0;
            for (int i = 0; i < currentStepInfo.TotalStep; i++)
            {
                if (i <= 38)
                {
                    // Each band rises linearly to its end value: steps 0..38 go from 0.2 to 0.5,
                    // 39..71 up to 1.0, 72..93 up to 1.5, and 94..110 up to 2.0. For example, step
                    // 50 gives 0.5 + 12 * 0.015151516, about 0.682.
                    gain = Convert.ToSingle(0.2F + i * 0.007894737F);
                }
                else if (i >= 39 && i <= 71)
                {
                    gain = Convert.ToSingle(0.5F + (i - 38) * 0.015151516F);
                }
                else if (i >= 72 && i <= 93)
                {
                    gain = Convert.ToSingle(1F + (i - 71) * 0.022727273F);
                }
                else if (i >= 94 && i <= 110)
                {
                    gain = Convert.ToSingle(1.5F + (i - 93) * 0.029411765F);
                }
                // RegistorValue holds the step index itself, not the raw register code. The
                // channel class converts the index to the code.
                registorGainMapping = new RegistorGainMapping() { RegistorValue = i, CurrentGain = gain };
                currentStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            return currentStepInfo;
        }
        /// <summary>
        /// 根据阻抗值及盘面的电流增益，计算出模组的电流值
        /// </summary>
        /// <param name="resitanceValue">阻抗值</param>
        /// <param name="currentGain">电流值</param>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // This equals 14400 * gain / resistance. For example, a gain of 0.5 at 7200 gives 1.0.
            // Because this is float division, a resistance of 0 yields infinity rather than an
            // exception.
            return 0.6F * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// 根据当前模组电流值计算出增益
        /// </summary>
        /// <param name="resitanceValue">阻抗值</param>
        /// <param name="current">电流值</param>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // This is the inverse of GetCurrentFromGain. For example, a current of 1.0 at 7200
            // gives about 0.5.
            return current * resitanceValue / 14400.001F;
        }

        /// <summary>
        /// 取得芯片的默认增益情况
        /// </summary>
        /// <param name="defalutStep">默认的档位</param>
        /// <param name="registorValue">当前档位寄存器的值</param>
        /// <param name="currentGain">当前档位的小电流增益</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 0 is always the default. With the built-in table it yields register value 0 and
            // gain 0.2.
            defalutStep = 0;
            RegistorGainMapping currentStepInfo = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = currentStepInfo.RegistorValue;
            currentGain = currentStepInfo.CurrentGain;
        }
        /// <summary>
        /// 取得指定的增益档位
        /// </summary>
        /// <param name="registorValue">芯片寄存器值</param>
        /// <param name="step">档位</param>
        /// <param name="currentGain">当前档位的小电流增益</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step key, so it must lie within the
            // table's keys, 0 to 110 for the default table.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }
        /// <summary>
        /// 获取芯片的增益的范围
        /// </summary>
        /// <param name="minGain">增益最小值</param>
        /// <param name="maxGain">增益最大值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both outputs stay 0 when no table is set. Otherwise they come from the first entry
            // and the entry at TotalStep - 1, which are 0.2 and 2.0 for the default table. Note
            // that maxGain is the first out parameter.
            maxGain = 0f;
            minGain = 0f;
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;

                //设置最小值且防止用户设置出的最小值有问题的情况
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;

                //设置最大值且防止用户设置出的最大值有问题的情况
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;

            }
        }
        /// <summary>
        /// 获取芯片小电流有关的寄存器发送数据
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Sends one command carrying the full 168-byte special group for all four channels.
            // Its 0x1B00:0 address matches the high half of SpecialRegisterAddr.
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>
            {
                new RegisterCmdInfo()
                { Address = new ChipCommonData.RegisterAddress(){ HightAddress = 0x1b00, LowAddress = 0 },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.SpecialRGBGroup }
            };
            return cmds;
        }
        #endregion
    }
}
