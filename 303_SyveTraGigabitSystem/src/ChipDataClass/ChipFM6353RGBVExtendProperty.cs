/*
 * Models one LED driver chip's extended register settings as three colour channels (red, green,
 * blue), each holding four 16-bit register words, plus an advanced-mode flag and a 0–3 enhancement
 * grade. The first-word bit-field properties read the red channel and write the same value into
 * all three channels. Each register group packs to and from a little-endian byte block laid out as
 * red, green, blue, low byte first. ToArray and FromArray place these blocks at fixed offsets in a
 * parameter table, and the Get...CmdInfo methods wrap them as commands addressed under 0x0200. The
 * class is exported through MEF as a ChipBaseExtendPropey, and CopyTo and Clone carry its state to
 * another instance of the same type.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS--6353 “拓展性”数据模型
    /// 输出源码的文档中只把可以进行设置的进行说明：
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipFM6353RGBVExtendProperty : ChipBaseExtendPropey,
                                                 IFirstGroupRegistor,
                                                 ISecondGroupRegistor,
                                                 IThirdGroupRegistor,
                                                 IFourthGroupRegistor
    {
        #region 成员变量

        #region 一组寄存器

        /// <summary>
        /// 一组寄存器的长度
        /// </summary>
        const int RegistDataLength = 8;

        /// <summary>
        /// 扫描控制数据寄存器起始地址： 0x0200 0000 
        /// </summary>
        private readonly int ScannerCMDRegistorStartIndex = 0x0200 << 16;

        #endregion

        #region 二组寄存器

        #endregion

        #region 三组寄存器

        #endregion

        #region 四组寄存器
        #endregion

        #region 第五组寄存器
        #endregion

        #region 内部使用，会保存到GlobalPara.XML
        /// <summary>
        /// 高级模式--默认进入改模式
        /// </summary>
        private bool _isAdvancedModel = true;



        /// <summary>
        /// (75)2s补码 用于产生换线相关的部分poe 详见6052芯片manual_CN_20170317
        /// </summary>
        byte _partNumRef = 0;

        /// <summary>
        /// (76)低灰灰斑改善
        /// </summary>
        byte _lowAshPitsImprove = 0;


        /// <summary>
        /// (87)扫描数设置  
        /// </summary>
        byte _scanNumber = 0x20;

        /// <summary>
        /// (80)增强模式等级
        /// 增强级别：         默认级别
        ///  (0)：              0
        ///  (1)：              1
        ///  (2)：              2
        ///  (3)：              3
        /// </summary>
        byte _enhancedModeGrade = 0;

        private bool _isStarSwipPoint = false;

        /// <summary>
        /// 换点paringpix 5-3 ；5-2 特殊字的换点 (见6053送的markfile.exe ）
        /// </summary>
        private bool _isAberrationOptimize = false;

        #endregion

        #region 内部数据逻辑组织
        /// <summary>
        /// R 属性保存-(HUB通道0) 使用结构体组织，防止忘记
        /// </summary>

        ChipFM6353ExtendProperty _redProperty = new ChipFM6353ExtendProperty();

        /// <summary>
        /// R 属性保存-(HUB通道0)
        /// </summary>
        public ChipFM6353ExtendProperty RedProperty
        {
            // Replacing the whole red channel raises only RedProperty's notification, yet
            // ScanNumber, PartNumRef and the other first-word properties read this channel, so
            // their reported values change silently.
            set
            {
                _redProperty = value;
                NotifyPropertyChanged("RedProperty");
            }
            get
            {
                return _redProperty;
            }
        }

        /// <summary>
        /// G 属性保存-(HUB通道0) 使用结构体组织，防止忘记
        /// </summary>

        ChipFM6353ExtendProperty _greenProperty = new ChipFM6353ExtendProperty();



        /// <summary>
        /// G 属性保存-(HUB通道0)
        /// </summary>
        public ChipFM6353ExtendProperty GreenProperty
        {
            // Replacing the green channel raises only this notification; the shared first-word
            // properties keep reading the red channel, so their values do not change.
            set
            {
                _greenProperty = value;
                NotifyPropertyChanged("GreenProperty");
            }
            get
            {
                return _greenProperty;
            }
        }

        /// <summary>
        /// B 属性保存-(HUB通道0)
        /// </summary>

        ChipFM6353ExtendProperty _blueProperty = new ChipFM6353ExtendProperty();

        /// <summary>
        /// B 属性保存-(HUB通道0)
        /// </summary>
        public ChipFM6353ExtendProperty BlueProperty
        {
            set
            {
                _blueProperty = value;

                NotifyPropertyChanged("BlueProperty");
            }
            get
            {
                return _blueProperty;
            }
        }

        private CurrentGainStepInfo _currentGainStepInfo = null;

        #endregion



        #region 旧的

        #endregion

        #endregion

        #region 构造函数

        /// <summary>
        /// Only the chip type is set here; register words keep whatever the channel objects start
        /// with until SetChipRegisterDefaultValue or a From... method fills them.
        /// </summary>
        public ChipFM6353RGBVExtendProperty()
        {
            ChipType = ChipType.ChipFM6353RGBV;
        }

        #endregion

        #region cs声明的方法
        /// <summary>
        /// Always true for this chip type, overriding the base class value.
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region 公开属性

        #region 内部特有属性，不在界面显示

        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedModel
        {
            get
            {
                return _isAdvancedModel;
            }
            // The stored flag leaves the object as byte 6 of the first group block and as table
            // byte 147, and the private Get...RegValue builders check it to decide whether to
            // rebuild feature bits.
            set
            {
                _isAdvancedModel = value;
                NotifyPropertyChanged("IsAdvancedModel");
            }
        }

        /// <summary>
        /// 0~3 增强级别：
        /// 
        /// 默认级别
        ///  (0)：              0
        ///  (1)：              1
        ///  (2)：              2
        ///  (3)：              3
        ///  
        /// </summary>
        public byte EnhancedModeGrade
        {
            get
            {
                return _enhancedModeGrade;
            }
            set
            {
                _enhancedModeGrade = value;

                // Values above 3 are clamped, so assigning 7 stores 3.
                if (_enhancedModeGrade > 3)
                {
                    _enhancedModeGrade = 3;
                }

                NotifyPropertyChanged("EnhancedModeGrade");
            }
        }

        #region 在属性模型中，拆解了

        /// <summary>
        /// 扫描数设置：   10000000 :1扫 00100000:32
        /// </summary>
        public byte ScanNumber
        {
            get
            {
                // Read from the red channel only: bits 8 to 12 of its first word, the same
                // five-bit field GetFirstRegValue clears with 0xE0FF.
                return (byte)(RedProperty.RegFirst.GetBitsValue(12, 8));
            }

            set
            {
                //74-64
                RedProperty.RegFirst = RedProperty.RegFirst.SetBitsValue(12, 8, value);

                GreenProperty.RegFirst = GreenProperty.RegFirst.SetBitsValue(12, 8, value);

                BlueProperty.RegFirst = BlueProperty.RegFirst.SetBitsValue(12, 8, value);

                // The notification is raised once, after all three channels hold the new value, so
                // a listener sees the channels in agreement.
                NotifyPropertyChanged("ScanNumber");
            }
        }

        /// <summary>
        /// 2s补码 用于产生换线相关的部分poe 详见6052芯片manual_CN_20170317
        /// </summary>
        public byte PartNumRef
        {
            get
            {
                // Bits 4 and 5 of the red first word, so the value ranges from 0 to 3.
                return (byte)(RedProperty.RegFirst.GetBitsValue(5, 4));
            }

            set
            {
                RedProperty.RegFirst = RedProperty.RegFirst.SetBitsValue(5, 4, value);

                GreenProperty.RegFirst = GreenProperty.RegFirst.SetBitsValue(5, 4, value);

                BlueProperty.RegFirst = BlueProperty.RegFirst.SetBitsValue(5, 4, value);
                NotifyPropertyChanged("PartNumRef");
            }
        }

        /// <summary>
        /// ISAberrationOptimize  换点paringpix 5-3 ；5-2 特殊字的换点 (见6053送的markfile.exe ）
        /// </summary>
        public bool IsAberrationOptimize
        {
            get
            {
                // Bit 3 of the red first word; any nonzero extraction counts as set.
                return RedProperty.RegFirst.GetBitsValue(3, 3) > 0 ? true : false;
            }

            set
            {
                RedProperty.RegFirst = RedProperty.RegFirst.SetBitsValue(3, 3, (ushort)(value ? 1 : 0));

                GreenProperty.RegFirst = GreenProperty.RegFirst.SetBitsValue(3, 3, (ushort)(value ? 1 : 0));

                BlueProperty.RegFirst = BlueProperty.RegFirst.SetBitsValue(3, 3, (ushort)(value ? 1 : 0));


                NotifyPropertyChanged("IsAberrationOptimize");
            }
        }

        /// <summary>
        /// (75)低灰灰斑改善  ushort, 前两位, 0:无优化 20180329，6053时设置过，6353延续保留
        /// </summary>
        public byte LowAshPitsImprove
        {
            get
            {
                // Bits 6 and 7 of the red first word (0 to 3); FromFirstGroupBytes extracts the
                // same pair with GetUshortValue(regFirst, 6, 2).
                return (byte)(RedProperty.RegFirst.GetBitsValue(7, 6));
            }

            set
            {
                RedProperty.RegFirst = RedProperty.RegFirst.SetBitsValue(7, 6, value);

                GreenProperty.RegFirst = GreenProperty.RegFirst.SetBitsValue(7, 6, value);

                BlueProperty.RegFirst = BlueProperty.RegFirst.SetBitsValue(7, 6, value);

                NotifyPropertyChanged("LowAshPitsImprove");
            }
        }


        #region 2s补码 用于产生换线相关的部分poe 详见6052芯片manual_CN_20170317
        /// <summary>
        /// 换星星点  16see （见6052用于解决3910边缘暗带补偿错误问题）
        /// </summary>
        public bool IsStarSwipPoint
        {
            get
            {
                // Bit 14 of the red first word.
                return RedProperty.RegFirst.GetBitsValue(14, 14) > 0 ? true : false;
            }

            set
            {
                RedProperty.RegFirst = RedProperty.RegFirst.SetBitsValue(14, 14, (ushort)(value ? 1 : 0));

                GreenProperty.RegFirst = GreenProperty.RegFirst.SetBitsValue(14, 14, (ushort)(value ? 1 : 0));

                BlueProperty.RegFirst = BlueProperty.RegFirst.SetBitsValue(14, 14, (ushort)(value ? 1 : 0));

                NotifyPropertyChanged("IsStarSwipPoint");
            }
        }
        #endregion

        #endregion

        #endregion

        #endregion


        #region 公开属性

        #region IVb end

        /// <summary>
        /// file ID 128-154数据,内存中以当前模型为准
        /// ABCDEabcde是浮点数,在bin文件中将float转换成u32
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Every read builds a new table, so changes made to a returned table are not seen
                // by the next read.
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// 定义恒流Gain
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Maps each gain step index from 0 to 383, the same range ConvertGainToRegGain
            // accepts, to a current ratio along two linear segments.
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();


            //将uv值转换为恒流源档位数值  
            currentGainStepInfo.TotalStep = 384;

            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping regGain = new RegistorGainMapping();
                regGain.RegistorValue = i;

                if (i <= 191)
                {
                    // First segment: i = 0 gives 12.5/100 = 0.125, and i = 191 gives (12.5 +
                    // 37.5)/100 = 0.5.
                    regGain.CurrentGain = (float)(12.50f + 0.19633508f * i) / 100;
                }
                else
                {
                    // The second segment has a steeper slope and continues from the 0.5 reached at
                    // 191: i = 192 gives about 0.5078, and i = 383 gives (50 + 150)/100 = 2.0.
                    regGain.CurrentGain = (float)(50.00f + 0.78125f * (i - 191)) / 100;
                }

                // Entries are keyed by the step index, which is also stored as RegistorValue.
                currentGainStepInfo.GainStepMapping.Add(i, regGain);
            }

            return currentGainStepInfo;
        }

        #endregion

        #endregion

        #region 私有成员
        #endregion

        #region 接口函数的实现

        #region 第一组寄存器

        [XmlIgnore]
        public int FirstDataLen
        {
            get
            {
                return RegistDataLength;
            }
        }

        [XmlIgnore]
        public int FirstStartIndex
        {
            get
            {
                // Every group returns the same 0x02000000 base; only the register address differs
                // between groups.
                return this.ScannerCMDRegistorStartIndex;
            }
        }


        [XmlIgnore]
        public int FirstRegisterAddr
        {
            // This is both the first group's low address and its byte offset in the parameter
            // table. 0x8D is 141, so the eight bytes fill 141 to 148, and bytes 6 and 7 land on
            // table bytes 147 and 148.
            get { return 0x8D; }
        }

        /// <summary>
        /// Packs the three channel words little-endian in red, green, blue order, followed by the
        /// advanced flag as 0 or 1 and the enhancement grade, eight bytes in all. For example, a
        /// red word of 0x1FB8 becomes the bytes 0xB8, 0x1F.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] bytes = new byte[8] { (byte)this.RedProperty.RegFirst,
                                         (byte)(this.RedProperty.RegFirst >> 8),
                                         (byte)this.GreenProperty.RegFirst,
                                         (byte)(this.GreenProperty.RegFirst >> 8),
                                         (byte)this.BlueProperty.RegFirst,
                                         (byte)(this.BlueProperty.RegFirst >> 8),
                                         //用于8058适配器
                                         (byte)(this.IsAdvancedModel ? 0x01 : 0x00),
                                         this.EnhancedModeGrade
                                         };

            return bytes;
        }

        /// <summary>
        /// Needs at least six bytes to restore the words. The mode flag and grade are read only
        /// when eight bytes are present; otherwise they keep their current values. Returns false
        /// only on null or short input.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (null == data || data.Length < 6)
            {
                return false;
            }

            // data[0] is the low byte, so the bytes 0xB8, 0x1F rebuild 0x1FB8.
            RedProperty.RegFirst = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegFirst = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegFirst = (ushort)(data[4] + (data[5] << 8));

            // A separate copy of the received red word, taken before the setters below rewrite
            // channel bits, so each field is decoded from the received value.
            ushort regFirst = (ushort)(data[0] + (data[1] << 8));


            // These setters write into all three channels, so green's and blue's bits 3, 6–7 and
            // 14 are overwritten with red's values; their other bits keep what was received.
            IsAberrationOptimize = GetBoolValue(regFirst, 3);
            LowAshPitsImprove = (byte)GetUshortValue(regFirst, 6, 0x02);
            IsStarSwipPoint = GetBoolValue(regFirst, 14);



            // A length above 7 means bytes 6 and 7 exist.
            if (data.Length > 7)
            {
             
                IsAdvancedModel = data[6] > 0 ? true : false;
                // Masked to two bits rather than clamped, so 0x07 gives 3 but 0x05 gives 1.
                EnhancedModeGrade = (byte)(data[7] & 0x03);
            }

            return true;
        }

        /// <summary>
        /// Builds a first word from a channel's stored word. In advanced mode only bits 0–2, 13 and
        /// 15 survive the 0xA007 mask, and bits 3, 6–7 and 14 are rebuilt from the settings. In
        /// both modes bits 4–5 and 8–12 are replaced from the private _partNumRef and _scanNumber
        /// fields. A null channel yields 0.
        /// </summary>
        private ushort GetFirstRegValue(ChipFM6353ExtendProperty extendProperty)
        {
            ushort regValue = 0;

            if (null == extendProperty)
            {
                return regValue;
            }

            regValue = extendProperty.RegFirst;

            if (IsAdvancedModel)
            {
                regValue &= 40967;

                // Bit 3 is OR-ed in only when set; the mask above has already cleared it, so off
                // leaves 0.
                if (IsAberrationOptimize)
                {
                    regValue = (ushort)(regValue | (SetBoolValue(this.IsAberrationOptimize) << 3));
                }

                // uu_zip_num
                regValue = (ushort)(regValue | (this._lowAshPitsImprove << 6));

                regValue = (ushort)(regValue | (SetBoolValue(this.IsStarSwipPoint) << 14));
            }
            // 0xFFCF clears bits 4 and 5 before PartNumRef is OR-ed in.
            regValue &= 65487;
                              // PartNumRef
            regValue = (ushort)(regValue | (this._partNumRef << 4));

            // scan number
            regValue &= 57599; //(~(0x1F << 8));
            regValue = (ushort)(regValue | (this._scanNumber << 8));

            return regValue;
        }
        #endregion

        #region 第二组寄存器

        [XmlIgnore]
        public int SecondDataLen
        {
            get
            {
                return RegistDataLength;
            }
        }

        [XmlIgnore]
        public int SecondStartIndex
        {
            get
            {
                return this.ScannerCMDRegistorStartIndex;
            }
        }

        [XmlIgnore]
        public int SecondRegisterAddr
        {
            // 0xEA is 234, so the second group fills table bytes 234 to 241, and its last two
            // bytes are always zero.
            get { return 0xEA; }
        }

        public byte[] GetSecondGroupBytes()
        {
            // Same little-endian channel layout as the first group, with the two trailing bytes
            // fixed at zero.
            return new byte[8] {    (byte)RedProperty.RegSecond,
                                    (byte)(RedProperty.RegSecond >> 8),
                                    (byte)GreenProperty.RegSecond,
                                    (byte)(GreenProperty.RegSecond >> 8),
                                    (byte)BlueProperty.RegSecond,
                                    (byte)(BlueProperty.RegSecond >> 8),
                                    0,
                                    0};
        }

        /// <summary>
        /// Stores the words first, then SetSecondRegValue decodes each one into the channel's
        /// shadow flag, gain and low-gray grade; only the first six bytes are read.
        /// </summary>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (null == data || data.Length < 6)
            {
                return false;
            }

            RedProperty.RegSecond = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegSecond = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegSecond = (ushort)(data[4] + (data[5] << 8));

            SetSecondRegValue(RedProperty.RegSecond, RedProperty);
            SetSecondRegValue(GreenProperty.RegSecond, GreenProperty);
            SetSecondRegValue(BlueProperty.RegSecond, BlueProperty);
            return true;
        }

        /// <summary>
        /// Rebuilds a second word from a channel's decoded settings: bit 0 for shadow, bits 1–9 for
        /// the register gain and bits 10–14 for the grade. Outside advanced mode the stored word is
        /// returned unchanged.
        /// </summary>
        private ushort GetSecondRegValue(ChipFM6353ExtendProperty extendProperty)
        {
            if (null == extendProperty)
            {
                return 0;
            }

            ushort regValue = extendProperty.RegSecond;

            if (IsAdvancedModel)
            {
                regValue &= 32768; //(~(0x01 << 0 | 0x1FF << 1 | 0x1F << 0x0A));

                //消Shadow
                if (extendProperty.IsElimateShadow)
                {
                    regValue |= 1;
                }

                //gain
                regValue = (ushort)(regValue | ConvertGainToRegGain(extendProperty.Gain) << 1);

                // 再生时间
                regValue = (ushort)(regValue | extendProperty.LowGrayAdjustGrade << 10);
            }

            return regValue;
        }

        /// <summary>
        /// Splits a second word into bit 0 (shadow elimination), bits 1–9 (the 9-bit register gain,
        /// turned back into a 0–383 index) and bits 10–14 (a five-bit grade). For example, 0x739C
        /// gives register gain 462, which maps to index 334, and grade 28.
        /// </summary>
        private bool SetSecondRegValue(ushort regValue, ChipFM6353ExtendProperty extendProperty)
        {
            if (null == extendProperty)
            {
                return false;
            }

            extendProperty.RegSecond = regValue;
            extendProperty.IsElimateShadow = GetBoolValue(regValue, 0);


            extendProperty.Gain = ConvertRegGainToGain(GetUshortValue(regValue, 1, 9));

            extendProperty.LowGrayAdjustGrade = (byte)GetUshortValue(regValue, 0x0A, 5);
            return true;
        }

        /// <summary>
        /// 将控件显示的值转换为Gain寄存器的值:详见表3
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        private ushort ConvertGainToRegGain(ushort gain)
        {
            ushort regGain = 0;

            // # 第一段：
            if (gain <= 191)
            {
                // Indices 0 to 191 map to register values 64 to 255; for example, 100 becomes 164.
                regGain = (ushort)(gain + 64);
            }
            // # 第二段
            else if (gain <= 383)
            {
                // Indices 192 to 383 map to 320 to 511, skipping 256 to 319; for example, 200
                // becomes 328.
                regGain = (ushort)(gain + 128);
            }
            else
            {
                // 超出最高值，设置为511
                regGain = 511;
            }

            return regGain;
        }

        /// <summary>
        /// Inverse of ConvertGainToRegGain: values below 64 read as 0, the skipped band 256 to 319
        /// reads as 192, and results always lie in 0 to 383. So encoding and then decoding returns
        /// the same index for any input up to 383, e.g. 192 → 320 → 192.
        /// </summary>
        private ushort ConvertRegGainToGain(ushort regGain)
        {
            ushort gain = 0;
            if (regGain < 64)
            {
                gain = 0;
            }
            // # 第一段：
            else if (regGain <= 255)
            {
                gain = (ushort)(regGain - 64);
            }
            else if (regGain < 320)
            {
                // Register values in the gap between the two segments snap to the first index of
                // the second segment.
                gain = 192;
            }
            // # 第二段
            else if (regGain <= 511)
            {
                gain = (ushort)(regGain - 128);
            }
            else
            {
                // 设置为383
                gain = 383;
            }

            return gain;
        }
        #endregion

        #region 第三组寄存器

        public int ThirdDataLen
        {
            get { return 8; }
        }

        public int ThirdDataStartIndex
        {
            get { return this.ScannerCMDRegistorStartIndex; }
        }

        public int ThirdRegisterAddr
        {
            // 0x71 is 113, so the third group fills table bytes 113 to 120.
            get { return 0x71; }
        }

        public byte[] GetThirdGroupBytes()
        {
            return new byte[8] {  (byte)RedProperty.RegThird,
                                    (byte)(RedProperty.RegThird >> 8),
                                    (byte)GreenProperty.RegThird,
                                    (byte)(GreenProperty.RegThird >> 8),
                                    (byte)BlueProperty.RegThird,
                                    (byte)(BlueProperty.RegThird >> 8),

                                    0,
                                    0
              };
        }

        /// <summary>
        /// Needs six bytes; stores each channel's third word, then decodes bit 2 and bits 4–7 into
        /// the channel's settings.
        /// </summary>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (null == data || data.Length < 6)
            {
                return false;
            }

            this.RedProperty.RegThird = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.RegThird = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.RegThird = (ushort)(data[4] + (data[5] << 8));

            SetThirdRegValue(this.RedProperty, this.RedProperty.RegThird);
            SetThirdRegValue(this.GreenProperty, this.GreenProperty.RegThird);
            SetThirdRegValue(this.BlueProperty, this.BlueProperty.RegThird);
          
            return true;
        }



        /// <summary>
        /// In advanced mode, bit 2 and bits 4–7 are rebuilt from the low-gray flag and compensation
        /// grade; every other bit keeps the stored value. A null channel yields 0.
        /// </summary>
        private ushort GetThirdRegValue(ChipFM6353ExtendProperty extendProperty)
        {
            if (null == extendProperty)
            {
                return 0;
            }

            ushort regValue = extendProperty.RegThird;

            if (IsAdvancedModel)
            {
                regValue &= 65291;// (~(0x01 << 2 | 0x0F << 4));

                //低灰补偿
                if (extendProperty.IsLowGrayAdjust)
                {
                    regValue |= 4;
                }

                regValue &= 65295;// (~(0x0F << 4));
                // The grade fills bits 4–7, so a grade of 5 contributes 0x50.
                regValue = (ushort)(regValue | extendProperty.LowGrayCompensateGrade << 4);
            }

            return regValue;
        }

        /// <summary>
        /// The channel comes first in the parameters here, unlike SetSecondRegValue. For example,
        /// 0x68B6 decodes to bit 2 set and grade 0xB, and blue's 0x6886 to bit 2 set and grade 8.
        /// </summary>
        private bool SetThirdRegValue(ChipFM6353ExtendProperty extendProperty, ushort regValue)
        {
            if (null == extendProperty)
            {
                return false;
            }

            extendProperty.RegThird = regValue;
            //高级调节
            extendProperty.IsLowGrayAdjust = GetBoolValue(regValue, 0x02);
            extendProperty.LowGrayCompensateGrade = (byte)GetUshortValue(regValue, 0x04, 4);
            return true;
        }
        #endregion

        #region 第四组寄存器

        public int FourthDataLen
        {
            get
            {
                return 8;
            }
        }

        public int FourthStartIndex
        {
            get
            {
                return this.ScannerCMDRegistorStartIndex;
            }
        }

        public int FourthRegisterAddr
        {
            // 0xF5 is 245; the fourth group's six bytes fill table bytes 245 to 250.
            get { return 0xF5; }
        }

        /// <summary>
        /// Returns six bytes while FourthDataLen reports 8; ToArray copies the array's own length,
        /// and FromArray copies six.
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            return new byte[6] {   (byte)RedProperty.RegFourth,
                                    (byte)(RedProperty.RegFourth >> 8),
                                    (byte)GreenProperty.RegFourth,
                                    (byte)(GreenProperty.RegFourth >> 8),
                                    (byte)BlueProperty.RegFourth,
                                    (byte)(BlueProperty.RegFourth >> 8)};
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            if (null == data || data.Length < 6)
            {
                return false;
            }

            RedProperty.RegFourth = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegFourth = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegFourth = (ushort)(data[4] + (data[5] << 8));

            SetFourthRegValue(this.RedProperty, this.RedProperty.RegFourth);
            SetFourthRegValue(this.GreenProperty, this.GreenProperty.RegFourth);
            SetFourthRegValue(this.BlueProperty, this.BlueProperty.RegFourth);

            return true;
        }

        /// <summary>
        /// In advanced mode, rebuilds bit 6 (first-line darkening), bits 4–5 (its level) and bit 14
        /// (black-field compensation); the 0xBF8F mask keeps every other bit.
        /// </summary>
        private ushort GetFourthRegValue(ChipFM6353ExtendProperty extendProperty)
        {
            if (null == extendProperty)
            {
                return 0;
            }

            ushort regValue = extendProperty.RegFourth;

            if (IsAdvancedModel)
            {
                regValue &= 49039; //(~(0x01 << 6 | 0x03 << 4 | 0x01 << 14));
                                   // 首行扫描补暗
                if (extendProperty.IsFirstLineSlantsDark)
                {
                    regValue |= (1 << 6);
                }

                //补暗等级
                regValue = (ushort)(regValue | extendProperty.FirstLineSlantsDarkOptimization << 4);


                //使能黑场去影
                regValue = (ushort)(regValue | (SetBoolValue(extendProperty.IsLowGrayCompensate) << 14));
            }

            return regValue;
        }

        /// <summary>
        /// For example, 0x0A70 decodes to bit 6 set, level 3 and bit 14 clear, while red's 0x0A00
        /// decodes to all three off.
        /// </summary>
        private bool SetFourthRegValue(ChipFM6353ExtendProperty extendProperty, ushort regValue)
        {
            if (null == extendProperty)
            {
                return false;
            }

            extendProperty.RegFourth = regValue;

            extendProperty.IsFirstLineSlantsDark = GetBoolValue(regValue, 0x06);
            extendProperty.FirstLineSlantsDarkOptimization = (byte)GetUshortValue(regValue, 0x04, 2);
            extendProperty.IsLowGrayCompensate = GetBoolValue(regValue, 0x0E);

            return true;
        }

        #endregion

        #region 第五组寄存器
        #endregion

        #region 拷贝 

        /// <summary>
        /// Fails for null or any other type. Otherwise it copies the mode flag and grade, then the
        /// channel words; the first-word bit-field properties need no copying because they live in
        /// those words.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipFM6353RGBVExtendProperty))
            {
                return false;
            }

            ChipFM6353RGBVExtendProperty chipExtendPro = (ChipFM6353RGBVExtendProperty)obj;

            chipExtendPro.IsAdvancedModel = IsAdvancedModel;

            chipExtendPro.EnhancedModeGrade = EnhancedModeGrade;


            // Each channel's register words are copied into the target's own channel object, so
            // the two never share channels and bindings to the target's channels stay attached.
            RedProperty.CopyTo(chipExtendPro.RedProperty);

            GreenProperty.CopyTo(chipExtendPro.GreenProperty);

            BlueProperty.CopyTo(chipExtendPro.BlueProperty);

            return true;
        }

        /// <summary>
        /// The target is a non-null instance of this type, so CopyTo returns true and the copy is
        /// returned.
        /// </summary>
        public override object Clone()
        {
            ChipFM6353RGBVExtendProperty chipExtendPro = new ChipFM6353RGBVExtendProperty();

            if (CopyTo(chipExtendPro))
            {
                return chipExtendPro;
            }
            else
            {
                return null;
            }

        }
        #endregion

        /// <summary>
        /// 设置这个芯片寄存器默认的值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Assigns the words directly, so no property notifications are raised and the mode
            // flag and grade are left alone. Decoded with the first-word layout, 0x1FB8 sets bit
            // 3, PartNumRef 3, LowAshPitsImprove 2 and the scan field to 31, with bit 14 clear.
            this.RedProperty.RegFirst = 0x1FB8;
            // The three second words share register gain 462 and differ only in the bits 10–14
            // grade: 28 for red, 25 for green and 23 for blue.
            this.RedProperty.RegSecond = 0x739C;
            this.RedProperty.RegThird = 0x68B6;
            this.RedProperty.RegFourth = 0x0A00;

            this.GreenProperty.RegFirst = 0x1FB8;
            this.GreenProperty.RegSecond = 0x679C;
            this.GreenProperty.RegThird = 0x68B6;
            this.GreenProperty.RegFourth = 0x0A70;

            this.BlueProperty.RegFirst = 0x1FB8;
            this.BlueProperty.RegSecond = 0x5F9C;
            this.BlueProperty.RegThird = 0x6886;
            this.BlueProperty.RegFourth = 0x0A70;
        }

        /// <summary>
        /// 通过 扫描型号、单双通道属性、驱动芯片的恒流芯片三路最大值，是否按照快速模式，设置能量调节对应的寄存器值
        /// </summary>
        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            // A null board leaves everything unchanged and returns false.
            if (null == scanBoardProperty)
            {
                return false;
            }

            // The scan field holds the scan count minus one; a scan type whose numeric value is 32
            // stores 31, the largest value the five-bit field holds.
            ScanNumber = (byte)((byte)scanBoardProperty.StandardLedModuleProp.ScanType - 1);

            return true;
        }

        #region BIN文件

        /// <summary>
        /// Returns 1 or 0 so the flag can be shifted into a bit position.
        /// </summary>
        private byte SetBoolValue(bool isTrue)
        {
            byte tempValue = (byte)(isTrue ? 1 : 0);

            return tempValue;
        }

        /// <summary>
        /// Indices above 15 return false instead of reading past the 16-bit word.
        /// </summary>
        private bool GetBoolValue(ushort tempValue, byte bitIndex)
        {
            if (bitIndex > 15)
            {
                return false;
            }

            tempValue = (ushort)((tempValue >> bitIndex) & 1);

            if (tempValue == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns 0 when the field would pass bit 15. Otherwise it shifts down and masks with
        /// 2^bitLength − 1, so bitIndex 1 with length 9 gives (value &gt;&gt; 1) &amp; 511.
        /// </summary>
        private ushort GetUshortValue(ushort tempValue, byte bitIndex, byte bitLength)
        {
            if (bitIndex + bitLength > 16)
            {
                return 0;
            }

            return (ushort)((tempValue >> bitIndex) & ((int)Math.Pow(2, bitLength) - 1));
        }

        /// <summary>
        /// 将当前对象转换为数组
        /// </summary>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Any exception makes the method return false, such as a table shorter than 251 bytes
            // or a ChipPropey of another type (the as-cast then yields null). Bytes already
            // written stay written.
            try
            {
                //data长度为AA55...55
                data[47] = (byte)scanProperty.GclkNumPerScan;
                // With byte 47 above, GclkNumPerScan is stored low byte first; MaxGammaValue
                // follows the same order in bytes 93 and 94.
                data[48] = (byte)(scanProperty.GclkNumPerScan >> 8);
                data[93] = (byte)((scanProperty.MaxGammaValue) & 0xFF);
                data[94] = (byte)(((scanProperty.MaxGammaValue) >> 8) & 0xFF);

                //IC型号
                data[95] = (scanProperty.ChipPropey as ChipFM6353RGBVExtendProperty).EnhancedModeGrade;
                // Byte 95 takes the grade from the board's chip object, not this instance, with
                // bit 7 forced on: grade 2 becomes 0x82.
                data[95] = (byte)(data[95] | 0x80);

                //70静态数据无扫描数等信息，放到这里单独复制
                data[147] = (byte)(_isAdvancedModel ? 1 : 0);
                // Bytes 147 and 148 are also bytes 6 and 7 of the first group, so the first
                // group's copy below rewrites them with the same flag and grade.
                data[148] = EnhancedModeGrade;

                #region 将第一组数据
                byte[] bytes = GetFirstGroupBytes();
                if (null != bytes && 0 != bytes.Length)
                {
                    // Each group is copied using its register address as the table offset and its
                    // block's own length, so the fourth group fills only six bytes.
                    Array.Copy(bytes, 0, data, FirstRegisterAddr, bytes.Length);
                }

                bytes = GetSecondGroupBytes();
                if (null != bytes && 0 != bytes.Length)
                {
                    Array.Copy(bytes, 0, data, SecondRegisterAddr, bytes.Length);
                }

                bytes = GetThirdGroupBytes();
                if (null != bytes && 0 != bytes.Length)
                {
                    Array.Copy(bytes, 0, data, ThirdRegisterAddr, bytes.Length);
                }

                bytes = GetFourthGroupBytes();
                if (null != bytes && 0 != bytes.Length)
                {
                    Array.Copy(bytes, 0, data, FourthRegisterAddr, bytes.Length);
                }
                #endregion
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Requires the exact table length; groups are read back at the same offsets and in the
        /// same order that ToArray writes them.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            try
            {
                byte[] bytes = null;
                // One eight-byte buffer is reused for all four groups.
                bytes = new byte[FirstDataLen];
                Array.Copy(data, FirstRegisterAddr, bytes, 0, FirstDataLen);
               
                // With eight bytes, this also sets IsAdvancedModel and EnhancedModeGrade from
                // table bytes 147 and 148, which are read again below.
                FromFirstGroupBytes(bytes);

                Array.Copy(data, SecondRegisterAddr, bytes, 0, SecondDataLen);
                FromSecondGroupBytes(bytes);

                Array.Copy(data, ThirdRegisterAddr, bytes, 0, ThirdDataLen);
                FromThirdGroupBytes(bytes);


                // Only six bytes are copied, so the buffer's last two bytes still hold third-group
                // data, which FromFourthGroupBytes does not read.
                Array.Copy(data, FourthRegisterAddr, bytes, 0, 6);
                FromFourthGroupBytes(bytes);

                // Assigns the field directly, so unlike the property setter no IsAdvancedModel
                // notification is raised here.
                if (data[147] > 0)
                {
                    _isAdvancedModel = true;
                }
                else
                {
                    _isAdvancedModel = false;
                }

                EnhancedModeGrade = (byte)(data[148] & 0x03);

                // Attaches this instance as the board's chip object, which is where ToArray later
                // takes byte 95's grade from.
                scanProperty.ChipPropey = this;

                return true;
            }
            catch
            {
                // Any copy or decode exception yields false, leaving the groups already decoded in
                // place.
                return false;
            }
        }
        #endregion
        #endregion

        #region 寄存器组命令
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // Each Get...CmdInfo call pairs a group's freshly packed bytes with that group's
            // register address.
            return GroupCmdInfo(RegisterGroupType.FirstGroup, GetFirstGroupBytes(), FirstRegisterAddr);
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.SecondGroup, GetSecondGroupBytes(), SecondRegisterAddr);
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return GroupCmdInfo(RegisterGroupType.ThirdGroup, GetThirdGroupBytes(), ThirdRegisterAddr);
        }

        public System.Collections.Generic.List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            // The fourth group is wrapped in a one-item list.
            return new System.Collections.Generic.List<RegisterCmdInfo> { GroupCmdInfo(RegisterGroupType.FourthGroup, GetFourthGroupBytes(), FourthRegisterAddr) };
        }

        /// <summary>
        /// 一组寄存器的下发命令：扫描控制区 0x0200 下的该组地址
        /// </summary>
        private RegisterCmdInfo GroupCmdInfo(RegisterGroupType type, byte[] data, int lowAddr)
        {
            // The high address is 0x0200, recovered by shifting the base back down; the low
            // address is the group's register address, e.g. 0x8D for the first group.
            return new RegisterCmdInfo
            {
                RegisterType = type,
                RegisterData = data,
                Address = new ChipCommonData.RegisterAddress { HightAddress = (ushort)(ScannerCMDRegistorStartIndex >> 16), LowAddress = (ushort)lowAddr }
            };
        }
        #endregion
    }
}
