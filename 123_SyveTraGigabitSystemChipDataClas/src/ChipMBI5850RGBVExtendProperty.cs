/*
 * Models one MBI5850 register set: a block of chip registers plus an array of ICVLED words, with a
 * 128-step table that maps a 7-bit gain register to a current gain. GetSpecialGroupBytes joins the
 * two parts in the byte order sent to the chip. FromSpecialGroupBytes splits such bytes back,
 * treating the first 48 as the register block, and GetScanParamSendPackageList sends only those 48
 * bytes. ToArray and FromArray move the advanced-mode flag and a line-latch count in and out of a
 * scan-board byte array. ChipMBI5850CustomExtendProperty keeps the ICVLED words and converts them
 * to bytes in two different orders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片5850扩展属性
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI5850RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor
    {
        #region private

        /// <summary>
        /// Built by the constructor through CreateDefineCurrentGainStepInfo. GetDefaultGain and
        /// GetStepCurrentGain read it without a null check; GetGainRange checks it.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// 是否高级模式
        /// </summary>
        private bool _isAdvancedMode = true;

        #endregion

        #region implement


        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get { return _currentGainStepInfo; }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// 该芯片使用新模组还是旧模组
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// Holds the chip register words and supplies the first part of the special group through
        /// GetSendMBI5850ExtendValue.
        /// </summary>
        public ChipMBI5850ExtendProperty ChipMBI5850ExtendProperty;
        /// <summary>
        /// Holds the ICVLED words, the variable-length second part of the special group.
        /// </summary>
        public ChipMBI5850CustomExtendProperty ChipMBI5850CustomExtendProperty;

        public ChipMBI5850RGBVExtendProperty()
            : base()
        {
            this.ChipType = ChipType.Chip_MBI5850;
            this.ChipMBI5850ExtendProperty = new ChipMBI5850ExtendProperty();
            this.ChipMBI5850CustomExtendProperty = new ChipMBI5850CustomExtendProperty();
            // Each instance builds its own gain table. CopyTo does not copy it, so a clone keeps
            // the default table.
            this.CurrentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        { 
            return true;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The buffer needs at least 350 bytes. The method writes byte 35, the line-latch count
            // little-endian at bytes 47 and 48, and the advanced flag at byte 119, and leaves
            // every other byte as it was.
            if (null != data && data.Length > 349)
            {
                //数据计数备注
                data[35] = 0x0F;
                // Example: 16 points per driver and a scan type whose value is 8 give 16 × 3 × 8 =
                // 384, so byte 47 gets 0x80 and byte 48 gets 0x01. The scan type is cut to its low
                // byte first, and only the low 16 bits of the result are kept.
                int lineLatch = scanProperty.PointNumberPerDriver
                    * 3 * (byte)scanProperty.StandardLedModuleProp.ScanType;
                data[47] = (byte)(lineLatch);
                data[48] = (byte)(lineLatch >> 8);
                data[119] = (byte)(IsAdvancedMode ? 1 : 0);
                return true;
            }
            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Needs a full 512-byte block although only byte 119 is read. Any nonzero value means
            // advanced mode, and scanProperty is left unchanged.
            if (null != data && data.Length >= 512)
            {
                IsAdvancedMode = data[119] > 0 ? true : false;
                return true;
            }
            return false;
        }

        public override void SetChipRegisterDefaultValue()
        {

            // Sets all 24 register words; entries 12 to 17 and 18 to 23 repeat entries 6 to 11.
            // The ICVLED words are not touched.
            this.ChipMBI5850ExtendProperty.MBI5850REG[0] = 0xDF2F;
            this.ChipMBI5850ExtendProperty.MBI5850REG[1] = 0x1F7F;
            this.ChipMBI5850ExtendProperty.MBI5850REG[2] = 0xC040;
            this.ChipMBI5850ExtendProperty.MBI5850REG[3] = 0x0F4D;
            this.ChipMBI5850ExtendProperty.MBI5850REG[4] = 0xA057;
            this.ChipMBI5850ExtendProperty.MBI5850REG[5] = 0x1000;
            this.ChipMBI5850ExtendProperty.MBI5850REG[6] = 0xFC00;
            this.ChipMBI5850ExtendProperty.MBI5850REG[7] = 0xA01F;
            this.ChipMBI5850ExtendProperty.MBI5850REG[8] = 0xFFFF;
            this.ChipMBI5850ExtendProperty.MBI5850REG[9] = 0x008B;
            this.ChipMBI5850ExtendProperty.MBI5850REG[10] = 0x0000;
            this.ChipMBI5850ExtendProperty.MBI5850REG[11] = 0x0000;
            this.ChipMBI5850ExtendProperty.MBI5850REG[12] = 0xFC00;
            this.ChipMBI5850ExtendProperty.MBI5850REG[13] = 0xA01F;
            this.ChipMBI5850ExtendProperty.MBI5850REG[14] = 0xFFFF;
            this.ChipMBI5850ExtendProperty.MBI5850REG[15] = 0x008B;
            this.ChipMBI5850ExtendProperty.MBI5850REG[16] = 0x0000;
            this.ChipMBI5850ExtendProperty.MBI5850REG[17] = 0x0000;
            this.ChipMBI5850ExtendProperty.MBI5850REG[18] = 0xFC00;
            this.ChipMBI5850ExtendProperty.MBI5850REG[19] = 0xA01F;
            this.ChipMBI5850ExtendProperty.MBI5850REG[20] = 0xFFFF;
            this.ChipMBI5850ExtendProperty.MBI5850REG[21] = 0x008B;
            this.ChipMBI5850ExtendProperty.MBI5850REG[22] = 0x0000;
            this.ChipMBI5850ExtendProperty.MBI5850REG[23] = 0x0000;
        }

        public override List<ScanParamRegisterSendCmd> GetScanParamSendPackageList()
        {
            // Returns a single command carrying the first 48 bytes of GetSpecialGroupBytes, so the
            // ICVLED words are not sent by this path.
            List<ScanParamRegisterSendCmd> cmdList = new List<ScanParamRegisterSendCmd>();
            byte[] sendData = new byte[48];
            byte[] data = GetSpecialGroupBytes();
            Array.Copy(data, sendData, sendData.Length);
            //注意VSync/HSync Polarity必须外部设置
            sendData[13] = (byte)(sendData[13] & 0x7F);
            sendData[25] = (byte)(sendData[25] & 0x7F);
            sendData[37] = (byte)(sendData[37] & 0x7F);
            sendData[17] = (byte)(sendData[17] & 0x7F);
            sendData[29] = (byte)(sendData[29] & 0x7F);
            sendData[41] = (byte)(sendData[41] & 0x7F);
            //消影行，几个用几个，必须注意如果几个芯片共用一个OE，由于每个芯片OE导通速度不同，数据交换为R->G->B,
            //OE从R芯片的B色下降沿便开始导致G芯片不能正常输出最暗灰度产生的闪烁；因此每个芯片都启动消影点（0-15）
            //获取寄存器组包括大数据或者指令数据寄存器
            ScanParamRegisterSendCmd temp = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress()
                {
                    //0x1B00
                    HightAddress = 0x1B00,
                    LowAddress = 0x03D0,
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = sendData,
            };
            cmdList.Add(temp);
            return cmdList;
        }

        /// <summary>
        /// 创建默认的厂家提供的灰度寄存器值到电流的映射
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            stepInfo.TotalStep = 128;  // 寄存器是7bit,共128步
            for (int i = 0; i < stepInfo.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                // The register value equals the step index, and the gain grows by 0.008 per step.
                // For example, step 100 gives 0.8 and step 127 gives 1.016.
                gainMapping.RegistorValue = (byte)i;
                //0.8%的步进 
                gainMapping.CurrentGain = i * 0.8f/ 100.0f;
                stepInfo.GainStepMapping.Add(i, gainMapping);
            }
            return stepInfo;
        }

        /// <summary>
        /// 通过恒流电阻值和输出驱动灰阶电流值计算增益
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0.0f;
            // Example: a resistance of 1000 and a current of 19 give 19 × 1000 / 9.5 / 1000 = 2.0.
            // The result is not clamped to the table's range of 0 to 1.016.
            gain = current * resitanceValue / 9.5f / 1000.0f;
            return gain;
        }

        /// <summary>
        /// 用于获取缺省的增益步进
        /// </summary>
        /// <param name="defalutStep">缺省增益步进</param>
        /// <param name="registorValue">缺省增益步进对应的寄存器值</param>
        /// <param name="currentGain">缺省增益步进对应的灰度的输出电流大小</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0f;
            defalutStep = 0; //缺省配最小
            // The default is step 0, so with the default table registorValue is 0 and currentGain
            // is 0.
            RegistorGainMapping defaultGainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = defaultGainMapping.RegistorValue;
            currentGain = defaultGainMapping.CurrentGain;
        }

        /// <summary>
        /// 根据下寄存器值算符合有效范围内的电流步进值和电流反推的增益
        /// </summary>
        /// <param name="registorValue">芯片上寄存器值</param>
        /// <param name="step">步进</param>
        /// <param name="currentGain">该步进对应的输出电流增益</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            //根据组态对应寄存器走相应步进X
            int t = 128 / _currentGainStepInfo.TotalStep;
            // t is 1 for the 128-step table, so the step equals the register value and must lie
            // between 0 and 127 to be found in the mapping. A 64-step table would give t = 2 and
            // map register 100 to step 50. A TotalStep above 128 makes t zero, and the division
            // throws.
            step = registorValue / t;
            //带比例系数的RGB的增益
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 根据带比例系数的RGB芯片输出电流增益获取可调整的最大值和最小值
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // Without a table both limits stay 0. With the default table, minGain is 0 and maxGain
            // is 1.016.
            if (null != _currentGainStepInfo)
            {
                int stepCount = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[stepCount - 1].CurrentGain;
            }
        }
        /// <summary>
        /// 方便复制属性使用
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }
            if (!(obj is ChipMBI5850RGBVExtendProperty))
            {
                return false;
            }
            ChipMBI5850RGBVExtendProperty destination = (ChipMBI5850RGBVExtendProperty)obj;
            bool result = true;
            // Both sub-copies run even if the first fails, and the result is false if either
            // failed. The gain table and ChipType are not copied, so the destination keeps its
            // own.
            if (!ChipMBI5850ExtendProperty.CopyTo(destination.ChipMBI5850ExtendProperty))
            {
                result = false;
            }
            if (!ChipMBI5850CustomExtendProperty.CopyTo(destination.ChipMBI5850CustomExtendProperty))
            {
                result = false;
            }
            destination.IsAdvancedMode = this.IsAdvancedMode;

            return result;
        }

        /// <summary>
        /// 对象自身的深拷贝方法；Session控制创建的无状态对象，需要无状态拷贝方式；该类含List类型变量，
        /// clone方法无法做到深拷贝，需要自身提供深拷贝的方法，防止配置界面和实际使用界面出现拷贝不全面
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The new object starts with default register parts, which CopyTo then overwrites.
            ChipMBI5850RGBVExtendProperty property = new ChipMBI5850RGBVExtendProperty();
            if (CopyTo(property))
            {
                return property;
            }
            return null;
        }
        #endregion

        #region ISpecialGroupRegistor Members

        public int SpecialDataLen
        {
            get
            {
                // Example: the default 32 ICVLED words give 48 + 32 × 4 = 176 bytes.
                return 48 + this.ChipMBI5850CustomExtendProperty.ICVLEDNumber * 4;
            }
        }

        public uint SpecialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
        }

        /// <summary>
        /// 注意该组数据是向芯片发的数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] chipMBI5850 = ChipMBI5850ExtendProperty.GetSendMBI5850ExtendValue();
            byte[] chipMBI5759 = ChipMBI5850CustomExtendProperty.GetSendICVLEDValue();
            // Returns null when either part is null or empty, for example when ICVLEDNumber is 0.
            if (null == chipMBI5850 || chipMBI5850.Length == 0
                || null == chipMBI5759 || chipMBI5759.Length == 0)
            {
                return null;
            }
            byte[] sendData = new byte[chipMBI5850.Length + chipMBI5759.Length];
            Array.Copy(chipMBI5850, sendData, chipMBI5850.Length);
            Array.Copy(chipMBI5759, 0, sendData, chipMBI5850.Length, chipMBI5759.Length);
            return sendData;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // At least 49 bytes are needed. The first 48 go to the register block and the rest
            // become ICVLED words, so the rest must be a multiple of 4; for example, 176 bytes
            // give 32 words.
            if (null == data || data.Length <= 48)
            {
                return false;
            }
            byte[] chipMBI5850 = new byte[48];
            Array.Copy(data, chipMBI5850, chipMBI5850.Length);
            byte[] chipMBI5759 = new byte[data.Length - chipMBI5850.Length];
            Array.Copy(data, chipMBI5850.Length, chipMBI5759, 0, chipMBI5759.Length);

            if (!ChipMBI5850ExtendProperty.SetMBI5850ExtendFromRead(chipMBI5850))
            {
                return false;
            }

            if (!ChipMBI5850CustomExtendProperty.SetICVLEDValueFromRead(chipMBI5759))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 定义是否是高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return _isAdvancedMode;
            }
            set
            {
                _isAdvancedMode = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Keeps the ICVLED words as a resizable uint array whose length is the word count that follows
    /// the register block.
    /// </summary>
    [Serializable]
    public class ChipMBI5850CustomExtendProperty : ICopy, ICloneable
    {
        public const int CVLED_CHANNEL_NUMBER = 4;

        /// <summary>
        /// 每一组CVLED的通道数
        /// </summary>
        public int ICVLEDNumber
        {
            // Reads the array length, so it changes whenever a Set method or CopyTo replaces the
            // array.
            get
            {
                return MBI5759ICVLED.Length;
            }
            set
            {
                // Resizing keeps the leading words. Growing from 32 to 40 adds 8 zero words,
                // shrinking to 16 drops the last 16, and an equal value leaves the array as it is.
                uint[] tempOlds = MBI5759ICVLED;
                if (value > MBI5759ICVLED.Length)
                {
                    MBI5759ICVLED = new uint[value];
                    Array.Copy(tempOlds, MBI5759ICVLED, tempOlds.Length);
                }
                else if (value < MBI5759ICVLED.Length)
                {
                    MBI5759ICVLED = new uint[value];
                    Array.Copy(tempOlds, MBI5759ICVLED, MBI5759ICVLED.Length);
                }

            }
        }

        /// <summary>
        /// 默认值为01 23 45 67  ... ...
        /// </summary>
        public uint[] MBI5759ICVLED = new uint[32];

        public ChipMBI5850CustomExtendProperty()
        {
            MBI5759ICVLED = new uint[32];
            for (int i = 0; i < 32; i++)
            {
                // Word i holds bytes 4i+1 to 4i+4 from low to high, so word 0 is 0x04030201 and
                // word 31 is 0x807F7E7D.
                MBI5759ICVLED[i] = (uint)(((i * 4 + 4) << 24) | ((i * 4 + 3) << 16) | ((i * 4 + 2) << 8) | ((i * 4 + 1)));
            }
        }

        /// <summary>
        /// 用于获取可以发送的值
        /// </summary>
        /// <returns></returns>
        public byte[] GetSendICVLEDValue()
        {
            // Chip byte order: each word is sent as its low 16 bits and then its high 16 bits,
            // each half high byte first, so 0x04030201 becomes 02 01 04 03.
            byte[] data = new byte[ICVLEDNumber * 4];
            for (int i = 0; i < ICVLEDNumber; i++)
            {
                data[i * 4 + 0] = (byte)(MBI5759ICVLED[i] >> 8);
                data[i * 4 + 1] = (byte)(MBI5759ICVLED[i] >> 0);
                data[i * 4 + 2] = (byte)(MBI5759ICVLED[i] >> 24);
                data[i * 4 + 3] = (byte)(MBI5759ICVLED[i] >> 16);
            }

            return data;
        }

        /// <summary>
        /// 用于恢复读到的ICVLED的值
        /// </summary>
        /// <param name="iCVLEDValueFromRead"></param>
        /// <returns></returns>
        public bool SetICVLEDValueFromRead(byte[] iCVLEDValueFromRead)
        {
            if (null == iCVLEDValueFromRead
                || iCVLEDValueFromRead.Length == 0
                || iCVLEDValueFromRead.Length % 4 != 0)
            {
                return false;
            }
            MBI5759ICVLED = new uint[iCVLEDValueFromRead.Length / 4];
            for (int i = 0; i < iCVLEDValueFromRead.Length / 4; i++)
            {
                // Reverses GetSendICVLEDValue, so bytes 02 01 04 03 become 0x04030201 again. The
                // array size follows the input: 128 bytes give 32 words, and rejected input leaves
                // the array unchanged.
                MBI5759ICVLED[i] = (uint)(iCVLEDValueFromRead[i * 4 + 2] << 24) |
                                        (uint)(iCVLEDValueFromRead[i * 4 + 3] << 16) |
                                        (uint)(iCVLEDValueFromRead[i * 4 + 0] << 8) |
                                        iCVLEDValueFromRead[i * 4 + 1];
            }
            return true;
        }


        /// <summary>
        /// 用于设置设定值
        /// </summary>
        /// <param name="customByte"></param>
        /// <returns></returns>
        public bool SetICVLEDValue(byte[] customByte)
        {
            if (null == customByte
                || customByte.Length == 0
                || customByte.Length % 4 != 0)
            {
                return false;
            }
            MBI5759ICVLED = new uint[customByte.Length / 4];
            for (int i = 0; i < customByte.Length / 4; i++)
            {
                // Unlike SetICVLEDValueFromRead, this reads plain little-endian words, the order
                // GetICVLEDValue writes: bytes 01 02 03 04 give 0x04030201.
                MBI5759ICVLED[i] = (uint)(customByte[i * 4 + 3] << 24) |
                                        (uint)(customByte[i * 4 + 2] << 16) |
                                        (uint)(customByte[i * 4 + 1] << 8) |
                                        customByte[i * 4 + 0];
            }
            return true;
        }

        public byte[] GetICVLEDValue()
        {
            // Little-endian like SetICVLEDValue. These bytes are not in the GetSendICVLEDValue
            // order, so the two byte forms must not be mixed.
            byte[] data = new byte[ICVLEDNumber * 4];
            for (int i = 0; i < ICVLEDNumber; i++)
            {
                data[i * 4 + 0] = (byte)(MBI5759ICVLED[i] >> 0);
                data[i * 4 + 1] = (byte)(MBI5759ICVLED[i] >> 8);
                data[i * 4 + 2] = (byte)(MBI5759ICVLED[i] >> 16);
                data[i * 4 + 3] = (byte)(MBI5759ICVLED[i] >> 24);
            }
            return data;
        }
        /// <summary>
        /// 方便复制属性使用
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }
            if (!(obj is ChipMBI5850CustomExtendProperty))
            {
                return false;
            }
            ChipMBI5850CustomExtendProperty destination = (ChipMBI5850CustomExtendProperty)obj;
            // A null or empty source gives the destination an empty array, after which its
            // ICVLEDNumber is 0.
            if (this.MBI5759ICVLED == null || this.MBI5759ICVLED.Length == 0)
            {
                destination.MBI5759ICVLED = new uint[0];
            }
            else if (this.MBI5759ICVLED != null
                && destination.MBI5759ICVLED != null
                && this.MBI5759ICVLED.Length == destination.MBI5759ICVLED.Length)
            {
                // When the destination array has the same length, its entries are overwritten in
                // place.
                Array.Copy(this.MBI5759ICVLED, destination.MBI5759ICVLED, this.MBI5759ICVLED.Length);
            }
            else
            {
                // When the destination array has a different length or is null, it is replaced by
                // an array the same size as the source.
                destination.MBI5759ICVLED = new uint[this.ICVLEDNumber];
                Array.Copy(this.MBI5759ICVLED, destination.MBI5759ICVLED, destination.MBI5759ICVLED.Length);
            }

            return true;
        }

        public object Clone()
        {
            // The new object starts with 32 default words. CopyTo overwrites them in place when
            // the source also has 32 words, and replaces the array otherwise.
            ChipMBI5850CustomExtendProperty paramter = new ChipMBI5850CustomExtendProperty();
            if (CopyTo(paramter))
            {
                return paramter;
            }
            return null;
        }
    }
}
