/*
 * Groups four DP3153 channel register images (red, green, blue and a virtual red) into one chip
 * setting and converts it to the byte forms the rest of the system sends. Settings common to the
 * chip are written into the same bits of the red, green and blue images through SetRegByValue and
 * read back from red, while the two mode flags live only in the virtual red image.
 * GetSpecialGroupBytes and FromSpecialGroupBytes move all four images as one 168-byte block,
 * GetFourthGroupBytes derives the bad-point gain bytes from the channel gains, and ToArray places
 * chosen registers at fixed offsets of a scan-board array. A 108-step table built in the
 * constructor maps current-gain steps to register bytes and gain ratios.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipDP3153 RGBV通道拓展属性
    /// </summary>
    [NeedReflect]
    public class ChipDP3153RGBVExtendProperty : ChipBaseExtendPropey
        , ICurrentGainChip, IFourthGroupRegistor, ISpecialGroupRegistor
    {
        /// <summary>
        /// 红通道ChipDP3153属性
        /// </summary>
        public ChipDP3153ExtendProperty RedProperty = new ChipDP3153ExtendProperty();

        /// <summary>
        /// 绿通道ChipDP3153属性
        /// </summary>
        public ChipDP3153ExtendProperty GreenProperty = new ChipDP3153ExtendProperty();

        /// <summary>
        /// 蓝通道ChipDP3153属性
        /// </summary>
        public ChipDP3153ExtendProperty BlueProperty = new ChipDP3153ExtendProperty();

        /// <summary>
        /// 虚拟红通道ChipDP3153属性 - 共用0x4比特的数据
        /// </summary>
        public ChipDP3153ExtendProperty VRedProperty = new ChipDP3153ExtendProperty();

        /// <summary>
        /// 异步刷新率
        /// </summary>
        public int AsynchronousMaxRefresh { get; set; } = 64;

        /// <summary>
        /// gamma步进值
        /// </summary>
        public byte GammaStepSize { get; set; } = 1;

        /// <summary>
        /// gamma最大值系数
        /// </summary>
        public double GammaMaxRatio { get; set; } = 1;

        /// <summary>
        /// 补偿系数映射的比例 
        /// Key:补偿系数内部含义值 小于256
        /// value:映射到补偿系数外部含义值
        /// </summary>
        int _gainMappingScale = 0;

        /// <summary>
        /// 补偿系数步进状态
        /// </summary>
        CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipDP3153RGBVExtendProperty()
        {
            ChipType = new ChipType((int)ChipType.Dp3153);
            // The table is built once here, and GetDefaultGain, GetStepCurrentGain and
            // GetGainRange read this field. The CurrentGainStepInfo property getter reads this
            // field, while its setter replaces it.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 特殊组寄存器地址
        /// </summary>
        public uint SpecialRegisterAddr => 0x1B000000;

        /// <summary>
        /// 增加UI切换2024芯片
        /// </summary>
        public override bool IsUseNewModule => true;

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion => 0;

        /// <summary>
        /// 设值各寄存器有效的bit 中间以 0 - 7：【0=有效】[1=无效] 高12比特不设 开发不确定
        /// </summary>
        /// <param name="regIndex">寄存器索引 目前一个寄存器两个无效的bit 0,1</param>
        /// <param name="lIndex">设置bit左边index</param>
        /// <param name="rIndex">设置bit右边index</param>
        /// <param name="value">值 0 - 255 范围  根据bit位置控制大小</param>
        private void SetRegByValue(int regIndex ,byte lIndex ,byte rIndex ,int value)
        {
            // Writes the same field into red, green and blue only. The virtual red image is left
            // as it was, and the getters of these shared settings read red alone.
            RedProperty.RegValue[regIndex] = RedProperty.RegValue[regIndex].SetBitsValue(lIndex, rIndex,(ushort) value);
            GreenProperty.RegValue[regIndex] = GreenProperty.RegValue[regIndex].SetBitsValue(lIndex, rIndex, (ushort) value);
            BlueProperty.RegValue[regIndex] = BlueProperty.RegValue[regIndex].SetBitsValue(lIndex, rIndex, (ushort) value);
        }

        /// <summary>
        /// 扫描板扫描模式
        /// </summary>
        public byte ScanType
        {
            // Stored as the scan count minus one in bits 6 to 0 of register 0, so values from 1 to
            // 128 fit; the default 0x023F reads 63 + 1 = 64.
            get
            {
                //低6BIT 加上默认一的扫描数
                return (byte)(RedProperty.RegValue[0].GetBitsValue(6, 0) + 1);
            }
            // Setting 32 stores 31, and the getter adds the one back.
            set
            {
                //高2位没有（ 那右移6位就行了好像用不到这个比特）
                SetRegByValue(0, 6, 0, value  - 1);
            }
        }

        /// <summary>
        /// 刷新率
        /// </summary>
        public ushort DisplayRefreshRate
        {
            get //刷新率
            {
                // The rate minus one is split across two registers: bits 6 to 0 of register 1 hold
                // its low seven bits and bit 7 of register 13 holds its eighth, which gives 1 to
                // 256. With defaults the getter returns 0 × 128 + 63 + 1 = 64.
                return (ushort)((RedProperty.RegValue[13].GetBitsValue(7, 7) * 128) + RedProperty.RegValue[1].GetBitsValue(6, 0) + 1);
            }
            set
            {
                // For 200, the value 199 is 1100 0111, so 71 goes into register 1 and 1 into bit 7
                // of register 13; the getter then returns 1 × 128 + 71 + 1 = 200.
                SetRegByValue(1, 6, 0, (value-1) & 0x7F);
                SetRegByValue(13, 7, 7, (value -1) >> 7);
            }
        }

        /// <summary>
        /// 最低灰度级（切灰度图增强）
        /// </summary>
        public ushort LineGraydepth
        {
            get //切灰阶
            {
                // Bits 6 to 0 of register 2, stored without the minus-one offset that ScanType
                // uses.
                return (byte)RedProperty.RegValue[2].GetBitsValue(6, 0);
            }
            set
            {
                SetRegByValue(2, 6, 0, value);
            }
        }

        /// <summary>
        /// 内部PWM - 驱动芯片节能(GCLK频率系数)
        /// </summary>
        public byte GclkFrequencyCoefficient
        {
            get
            {
                // Bits 2 to 0 of register 4; each channel's coupling coefficient holds bits 7 to 3
                // of the same word.
                return (byte)RedProperty.RegValue[4].GetBitsValue(2, 0); //内部PWM - 驱动芯片节能
            }
            set
            {
                SetRegByValue(4, 2, 0, value);
            }
        }

        /// <summary>
        /// 高灰同扫
        /// </summary>
        public byte HighGrayIndependentRefresh
        {
            get
            {
                // Bits 7 to 6 of register 10, a value from 0 to 3, and ToArray picks its refresh
                // bytes from this value.
                return (byte)RedProperty.RegValue[10].GetBitsValue(7, 6);//高灰多等级刷新
            }
            set
            {
                SetRegByValue(10, 7, 6, value);
            }
        }

        /// <summary>
        /// 黑屏动态节能
        /// </summary>
        public byte BlackScreenDynamicConserveEnergy
        {
            get
            {
                // Bits 5 to 4 of register 10, between the refresh bits above and the bad-point bit
                // 1.
                return (byte)RedProperty.RegValue[10].GetBitsValue(5, 4);
            }
            set
            {
                SetRegByValue(10, 5, 4, value);
            }
        }

        /// <summary>
        /// 外部电阻或电流源 0b1:电流源 0b0:电阻
        /// </summary>
        public byte IsExternalResistor
        {
            get
            {
                return (byte)RedProperty.RegValue[7].GetBitsValue(7, 7);
            }
            set
            {
                SetRegByValue(7, 7, 7, value);
            }
        }

        /// <summary>
        /// 去坏点
        /// </summary>
        public bool RemoveBadPoints
        {
            get
            {
                return RedProperty.RegValue[10].GetBitsValue(1, 1) == 1;
            }
            set
            {
                // Sets the same bit as each channel's RemoveBadPoints, in all three colours at
                // once.
                SetRegByValue(10, 1, 1,(value? 1 :0));
            }
        }

        public bool IsGammaDllMode
        {
            get
            {
                // Bit 1 of register 0 in the virtual red image, a word the red, green and blue
                // setters never touch.
                return VRedProperty.RegValue[0].GetBitsValue(1, 1) > 0;
            }
            set
            {
                VRedProperty.RegValue[0] = VRedProperty.RegValue[0].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }

        public bool IsAdvancedMode
        {
            get
            {
                return VRedProperty.RegValue[0].GetBitsValue(0, 0)==1;
            }
            set
            {
                VRedProperty.RegValue[0] = VRedProperty.RegValue[0].SetBitsValue(0, 0, (ushort)(value ? 1 : 0));
            }
        }

        #region 0xF5 去坏点补偿系数

        /// <summary>
        /// GetFourthGroupBytes builds six of these bytes, and FromFourthGroupBytes accepts any
        /// array of at least six.
        /// </summary>
        public int FourthDataLen => 8;

        public int FourthStartIndex => 2000000;

        /// <summary>
        /// 245 is 0xF5, the same value ToArray uses as the byte offset for this group.
        /// </summary>
        public int FourthRegisterAddr => 245;

        public byte[] GetFourthGroupBytes()
        {
            // Each bad-point gain is recomputed as the channel gain divided by four with integer
            // division, which replaces any stored value: a red gain of 191 gives 47. The virtual
            // red bad-point gain is not touched.
            RomoveBadPointsRedGain = RedGain / 4;
            RomoveBadPointsGreenGain = GreenGain / 4;
            RomoveBadPointsBlueGain = BlueGain / 4;
            // The layout is gain, 8, gain, 8, gain, 8 for red, green and blue. The fixed 8 bytes
            // are not read back.
            return new byte[]
                { (byte)RomoveBadPointsRedGain, 8, (byte)RomoveBadPointsGreenGain, 8, (byte)RomoveBadPointsBlueGain, 8 };
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            // Needs at least six bytes, and only bytes 0, 2 and 4 are used.
            if (data == null || data.Length < FourthDataLen - 2)
                return false;
            // The raw bytes become the bad-point gains, and the channel gains are then rebuilt
            // from them below.
            RomoveBadPointsRedGain = data[0];
            RomoveBadPointsGreenGain = data[2];
            RomoveBadPointsBlueGain = data[4];
            // Reverses GetFourthGroupBytes; a gain whose value / 4 already equals the byte is kept,
            // so its two low bits survive: 191 is sent as 47 and stays 191. A byte above 63 overflows
            // the byte cast in the gain setter; for example, 100 × 4 = 400 is stored as 144.
            if (RedGain / 4 != data[0]) RedGain = data[0] * 4;
            if (GreenGain / 4 != data[2]) GreenGain = data[2] * 4;
            if (BlueGain / 4 != data[4]) BlueGain = data[4] * 4;
            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }
        #endregion
        #region 数据拼接特殊组
        /// <summary>
        /// 特殊赋值
        /// </summary>
        public int SpecialDataLen => ChipDP3153ExtendProperty.REGLENTH * 8;

        /// <summary>
        /// 特殊组寄存器地址
        /// </summary>
        public uint SepcialRegisterAddr => 0x1B000000;

        /// <summary>
        /// 特殊赋值
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Eight bytes per register for i from 0 to 20: red, green, blue and virtual red, each
            // with its low byte first. Register 6, for instance, fills bytes 48 to 55, with red's
            // gain byte at 48.
            byte[] data = new byte[ChipDP3153ExtendProperty.REGLENTH * 8];
            for (int i = 0; i < ChipDP3153ExtendProperty.REGLENTH; i++)
            {
                data[i * 8] = (byte)RedProperty.RegValue[i];
                data[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                data[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                data[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                data[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                data[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                data[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                data[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }

            return data;
        }

        /// <summary>
        /// 特殊读取
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Rejects arrays under 168 bytes; longer arrays are read only up to byte 167.
            if (data == null || data.Length < ChipDP3153ExtendProperty.REGLENTH * 8)
            {
                return false;
            }

            for (int i = 0; i < ChipDP3153ExtendProperty.REGLENTH; i++)
            {
                // Exact inverse of GetSpecialGroupBytes, overwriting every word of all four
                // images. The channels' stored coupling coefficients are left as they were, so
                // their getters fall back to the register value wherever it now differs.
                this.RedProperty.RegValue[i] = (ushort)(data[i * 8] | data[i * 8 + 1] << 8);
                this.GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                this.BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                this.VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }

            return true;
        }
        #endregion

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipDP3153RGBVExtendProperty))
            {
                return false;
            }

            //要拷贝到的目标对象
            ChipDP3153RGBVExtendProperty chipProperty = (ChipDP3153RGBVExtendProperty)obj;

            // These property writes go into the target's register arrays, and the per-channel
            // copies below then replace those arrays, so the registers end up equal to this
            // object's either way. AsynchronousMaxRefresh and the gamma, mapping and bad-point
            // values are not held in a register.
            chipProperty.ScanType = ScanType;

            chipProperty.DisplayRefreshRate = DisplayRefreshRate;

            chipProperty.AsynchronousMaxRefresh = AsynchronousMaxRefresh;

            chipProperty.LineGraydepth = LineGraydepth;

            chipProperty.GclkFrequencyCoefficient = GclkFrequencyCoefficient;

            chipProperty.BlackScreenDynamicConserveEnergy = BlackScreenDynamicConserveEnergy;

            chipProperty.HighGrayIndependentRefresh = HighGrayIndependentRefresh;

            chipProperty.RemoveBadPoints = RemoveBadPoints;

            chipProperty.IsAdvancedMode = IsAdvancedMode;

            chipProperty.GammaStepSize = GammaStepSize;
            chipProperty.GammaMaxRatio = GammaMaxRatio;
            chipProperty.GainMappingScale = GainMappingScale;
            chipProperty.RomoveBadPointsRedGain = RomoveBadPointsRedGain;
            chipProperty.RomoveBadPointsGreenGain = RomoveBadPointsGreenGain;
            chipProperty.RomoveBadPointsBlueGain = RomoveBadPointsBlueGain;
            chipProperty.RomoveBadPointsVRedGain = RomoveBadPointsVRedGain;

            // The && chain stops at the first channel copy that fails and leaves later channels
            // uncopied. The gain step table is not copied, so the target keeps the table its
            // constructor built.
            if (this.RedProperty.CopyTo(chipProperty.RedProperty) && this.GreenProperty.CopyTo(chipProperty.GreenProperty) &&
                this.BlueProperty.CopyTo(chipProperty.BlueProperty) && this.VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The new instance builds its own default gain table, so a table assigned through
            // CurrentGainStepInfo on this object does not carry over to the clone.
            ChipDP3153RGBVExtendProperty dp3153Property = new ChipDP3153RGBVExtendProperty();

            return (CopyTo(dp3153Property) ? dp3153Property : null);
        }


        /// <summary>
        /// 获取RGB数组
        /// </summary>
        /// <param name="index">ChipDP3153的索引（0-9）</param>
        /// <returns></returns>
        public byte[] GetRegDataByIndex(int index)
        {
            // Six bytes: the red, green and blue words of one register, each low byte first. The
            // virtual red image is left out, and the index must be below the 21-word array length.
            return new byte[] { (byte)RedProperty.RegValue[index], (byte)(RedProperty.RegValue[index] >> 8),
                (byte)GreenProperty.RegValue[index], (byte)(GreenProperty.RegValue[index] >> 8),
                (byte)BlueProperty.RegValue[index], (byte)(BlueProperty.RegValue[index] >> 8)};
        }


        /// <summary>
        /// 转换为数组
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Offset 356 is the highest byte written, hence the 357-byte minimum.
            if (data == null || data.Length < 357)
            {
                return false;
            }
            // Byte 35 gets 0x23 on every successful call, and bytes 93 and 94 take MaxGammaValue
            // with its low byte first.
            data[35] = 0x23;
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            // There are three cases by the two-bit setting. 0 writes 0x00 to byte 350 and the
            // clamped refresh count to bytes 356, 39 and 40. 2 writes 0x54 and the clamped count
            // to 356. 1 and 3 write 0x55 and the low byte of DisplayRefreshRate, and bytes 39 and
            // 40 are written only in the first case.
            bool highGrayIndependentRefresh = HighGrayIndependentRefresh!=0;
            if (highGrayIndependentRefresh)
            {
                if (HighGrayIndependentRefresh == 2)
                {
                    data[350] = 0x54;
                    // RefNumPerVs is clamped to 64, so 100 becomes 64 while 30 passes through
                    // unchanged.
                    data[356] = (byte)((scanProperty.RefNumPerVs > 64) ? 64 : scanProperty.RefNumPerVs);
                }
                else
                {
                    data[350] = 0x55;
                    data[356] = (byte)DisplayRefreshRate;
                }
            }
            else
            {
                data[350] = 0x00;
                data[356] = (byte)((scanProperty.RefNumPerVs > 64) ? 64 : scanProperty.RefNumPerVs);
                data[39] = (byte)((scanProperty.RefNumPerVs > 64) ? 64 : scanProperty.RefNumPerVs);
                data[40] = (byte)(((scanProperty.RefNumPerVs > 64) ? 64 : scanProperty.RefNumPerVs) >> 8);
            }

            // Registers 0, 1, 9 and 10 go to bytes 141, 234, 113 and 344, six bytes each; register
            // 10's block ends at 349, just before byte 350 written above.
            var bytes = GetRegDataByIndex(0);
            if (bytes != null && bytes.Length != 0)
            {
                Array.Copy(bytes, 0, data, 141, bytes.Length);
            }
            bytes = GetRegDataByIndex(1);
            if (bytes != null && bytes.Length != 0)
            {
                Array.Copy(bytes, 0, data, 234, bytes.Length);
            }

            bytes = GetRegDataByIndex(9);
            if (bytes != null && bytes.Length != 0)
            {
                Array.Copy(bytes, 0, data, 113, bytes.Length);
            }
            bytes = GetRegDataByIndex(10);
            if (bytes != null && bytes.Length != 0)
            {
                Array.Copy(bytes, 0, data, 344, bytes.Length);
            }

            //0xF5 寄存器存去坏点补偿系数
            bytes = GetFourthGroupBytes();
            if (bytes != null && bytes.Length != 0)
            {
                // The GetFourthGroupBytes call above also refreshes the stored bad-point gains,
                // and its six bytes land at 245 to 250.
                Array.Copy(bytes, 0, data, 245, bytes.Length);
            }

            return true;
        }


        /// <summary>
        /// 从数组转换
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only the 0xF5 bytes are read back, so scanProperty and the other offsets that
            // ToArray writes are left unread; the 256-byte minimum covers byte 250.
            if (data == null || data.Length < 256)
            {
                return false;
            }

            var bytes = new byte[8];


            // Bytes 245 to 250 go into an eight-byte buffer whose last two bytes stay zero.
            Array.Copy(data, 245, bytes, 0, 6);
            // Rebuilds the bad-point gains and the red, green and blue channel gains. Its result
            // is not checked, and with an eight-byte buffer it returns true.
            FromFourthGroupBytes(bytes);

            return true;
        }
        /// <summary>
        /// 芯片默认初始化值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            SetDP3153DefaultRegValue();
        }
        /// <summary>
        /// 芯片默认初始化值
        /// </summary>
        private void SetDP3153DefaultRegValue()
        {
            // Sets registers 0 to 14 of red, green and blue; registers 15 to 20, and the virtual
            // red words other than register 0, keep their current values. The high byte of each
            // default rises by one per index from 0x02 at index 0 to 0x0F at index 13, then 0x11
            // at index 14. With these values ScanType and DisplayRefreshRate read 64, and each
            // channel's CurrentGain reads 191.
            SetRegDefaultValue(0, 0x023F); SetRegDefaultValue(1, 0x033F); SetRegDefaultValue(2, 0x041F); SetRegDefaultValue(3, 0x0504); SetRegDefaultValue(4, 0x0642);
            // Register 5 differs per colour: red has 0x08 in the low byte, and green and blue have
            // 0x09.
            SetRegDefaultValue(5, 0x0708, 0x0709, 0x0709);
            // Register 9 differs per colour, and its low five bits give EliminateShadowLevel
            // values of 8 for red, 11 for green and 17 for blue.
            SetRegDefaultValue(6, 0x08BF); SetRegDefaultValue(7, 0x0960); SetRegDefaultValue(8, 0x0ABE); SetRegDefaultValue(9, 0x0B28, 0x0B2B, 0x0B31);
            // Register 11 differs per colour, and its low five bits give CouplingOptimizationLevel
            // values of 8 for red, 18 for green and 24 for blue.
            SetRegDefaultValue(10, 0x0C08); SetRegDefaultValue(11, 0x0D08, 0x0D12, 0x0D18); SetRegDefaultValue(12, 0x0E40);
            SetRegDefaultValue(13, 0x0F00);SetRegDefaultValue(14, 0x1180);
            // Sets only bit 1 of the virtual red register 0, so IsGammaDllMode reads true and
            // IsAdvancedMode reads false after defaults.
            VRedProperty.RegValue[0] = 0x0002;
        }
        /// <summary>
        /// 芯片默认初始化值
        /// </summary>
        /// <param name="index">寄存器序号</param>
        /// <param name="val">设定值</param>

        private void SetRegDefaultValue(int index,ushort val)
        {
            // Both overloads leave the virtual red image unchanged.
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }
        /// <summary>
        /// 芯片默认初始化值
        /// </summary>
        /// <param name="index">寄存器序号</param>
        /// <param name="redRegValue">红色初始值</param>
        /// <param name="greenRegValue">绿色初始值</param>
        /// <param name="blueRegValue">蓝色初始值</param>
        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue,ushort blueRegValue)
        {
            RedProperty.RegValue[index] = redRegValue;
            GreenProperty.RegValue[index] = greenRegValue;
            BlueProperty.RegValue[index] = blueRegValue;
        }



        #region 补偿系数
        /// <summary>
        /// 补偿系数
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Reads the channel's register 6 low byte, a value from 0 to 255.
                return RedProperty.CurrentGain;
            }
            set
            {
                // The byte cast wraps larger values, so 300 is stored as 44.
                RedProperty.CurrentGain = (byte)value;
            }
        }

        /// <summary>
        /// 补偿系数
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
        /// 补偿系数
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
        /// 补偿系数
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                // The virtual red gain has no bad-point byte in the 0xF5 group.
                return VRedProperty.CurrentGain;
            }
            set
            {
                VRedProperty.CurrentGain = (byte)value;
            }
        }

        /// <summary>
        /// 去坏点补偿系数
        /// </summary>
        public int RomoveBadPointsRedGain { get; set; }

        /// <summary>
        /// 去坏点补偿系数
        /// </summary>
        public int RomoveBadPointsGreenGain { get; set; }

        /// <summary>
        /// 去坏点补偿系数
        /// </summary>
        public int RomoveBadPointsBlueGain { get; set; }

        /// <summary>
        /// 去坏点补偿系数
        /// </summary>
        public int RomoveBadPointsVRedGain { get; set; }

        /// <summary>
        /// 设置补偿系数时，是否需要先读取芯片寄存器
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain => true;

        /// <summary>
        /// 补偿系数映射的比例 
        /// Key:补偿系数内部含义值 小于256
        /// value:映射到补偿系数外部含义值
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale { get => _gainMappingScale; set => _gainMappingScale = value; }

        /// <summary>
        /// 补偿系数步进状态
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo { get => _currentGainStepInfo; set => _currentGainStepInfo = value; }

        /// <summary>
        /// x3153 —— 0.6 * Current_Gain * 24 * 1000 / 外移电阻阻值
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // The table has 108 steps with keys 0 to 107, and GetGainRange uses TotalStep to find
            // the last key.
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 108;

            //大范围 倍数[1-4] , DATA[7:6]   小范围倍数：[1,64],DATA[5:0]
            for (int i = 0; i < 256; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = i;
                // Only four register ranges get a step, keyed so that the steps run on without
                // gaps: 25–63 become 0–38, 96–127 become 39–70, 171–191 become 71–91 and 240–255
                // become 92–107. Each range starts just above the previous range's top gain, so
                // the gain rises with every step, and other register values have no step.
                if (i >= 25 && i <= 63)
                {
                    // The gain is bits 5 to 0 plus one, times bits 7 to 6 plus one, over 128.
                    // Register 25 gives 26 × 1 / 128 = 0.203125, 96 gives 33 × 2 / 128 = 0.515625,
                    // 191 gives 64 × 3 / 128 = 1.5 and 255 gives 64 × 4 / 128 = 2.0. Within a
                    // range, each step therefore adds 1, 2, 3 or 4 over 128. GetCurrentFromGain
                    // turns a ratio into 14400 × ratio / resistance, so 1.5 over 20000 gives 1.08.
                    registorGainMapping.CurrentGain = ((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1) / 128f;
                    currentGainStepInfo.GainStepMapping.Add(i - 25, registorGainMapping);
                }
                else if (i >= 96 && i <= 127)
                {
                    registorGainMapping.CurrentGain = ((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1) / 128f;
                    currentGainStepInfo.GainStepMapping.Add(i - 57, registorGainMapping);
                }
                else if (i >= 171 && i <= 191)
                {
                    registorGainMapping.CurrentGain = ((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1) / 128f;
                    currentGainStepInfo.GainStepMapping.Add(i - 100, registorGainMapping);
                }
                else if (i >= 240 && i <= 255)
                {
                    registorGainMapping.CurrentGain = ((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1) / 128f;
                    currentGainStepInfo.GainStepMapping.Add(i - 148, registorGainMapping);
                }
            }
            return currentGainStepInfo;
        }

        /// <summary>
        /// 根据补偿系数计算电流
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            /********************************************************************
            * a.k.a —— netCurrentData = 0.6 * Current_Gain * 24 * 1000 / 外移电阻阻值
            ********************************************************************/
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// x3153 —— netCurrentData = 0.6 * Current_Gain * 24 * 1000 / 外移电阻阻值
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            /********************************************************************
            * a.k.a —— netCurrentData = 0.6 * Current_Gain * 24 * 1000 / 外移电阻阻值
            ********************************************************************/
            return current * resitanceValue / 14400.001f;
        }

        /// <summary>
        /// 获取默认恒流步进点
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 0 is register 25 with gain 0.203125, the lowest entry in the table.
            defalutStep = 0;
            var regLevelInfo = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = regLevelInfo.RegistorValue;
            currentGain = regLevelInfo.CurrentGain;
        }

        /// <summary>
        /// 获取步进恒流级别，以及该级别对应的恒流值
        /// </summary>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="step">恒流步进索引</param>
        /// <param name="currentGain">恒流步进索引对应的恒流比虾</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The fallback is step 91, which is register 191 with gain 1.5 and also the default
            // register 6 byte. A register value with no step, such as 80, returns this fallback.
            step = 91;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            // Searches the table linearly and stops at the first entry whose register value
            // matches.
            foreach (var keyValue in _currentGainStepInfo.GainStepMapping)
            {
                if (keyValue.Value.RegistorValue == registorValue)
                {
                    step = keyValue.Key;
                    currentGain = keyValue.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// 获取补偿系优化的值的范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table both outputs stay zero; for the built table, the first and last steps
            // give 0.203125 and 2.0.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 补偿系数发送，做法为：将当前rgb组的3153的寄存器信息，加入到GroupSending中。
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // A single command carries the full 168-byte block of all four images. High address
            // 0x1B00 and low address 0 match the two halves of the 0x1B000000 in
            // SpecialRegisterAddr. The bytes are taken at call time, so the gains must be set
            // before calling.
            List<RegisterCmdInfo> registorInfos = new List<RegisterCmdInfo>
            {
                new RegisterCmdInfo()
                {Address =new ChipCommonData.RegisterAddress()
                {HightAddress = 0x1B00 ,LowAddress =0 },RegisterData =GetSpecialGroupBytes(), RegisterType = RegisterGroupType.SPEICALGROUP },
            };
            return registorInfos;
        }
        #endregion
    }
}
