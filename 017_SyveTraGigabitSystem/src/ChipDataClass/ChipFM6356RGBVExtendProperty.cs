/*
 * Combines four ChipFM6356ExtendProperty instances, one per channel (red, green, blue and VRed),
 * into one FM6356 setting exported through MEF as a ChipBaseExtendPropey. Settings shared by the
 * colour channels are written to red, green and blue and read back from red, while advanced mode
 * and its grade live only in VRed's first register. Five Get/From method pairs pack each register
 * index of the channels into little-endian byte pairs, and ToArray and FromArray place those
 * groups at fixed offsets of a scan-board parameter table. A separate 384-step table maps register
 * steps to relative current gain for the ICurrentGainChip members.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6356芯片扩展属性-支持RGB+Vred
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipFM6356RGBVExtendProperty : ChipBaseExtendPropey, 
        IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, 
         IFourthGroupRegistor, IFifthGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Byte length of group one: four channels, each with one 16-bit register. It also bounds
        /// ToArray's size check and sets the minimum length accepted by FromFirstGroupBytes.
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// Common start index reported by all five groups through their StartIndex properties.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x02000000;

        #region 属性

        /// <summary>
        /// 是高级模式(true高级模式 false普通模式)
        /// </summary>
        public bool IsAdvancedModel
        {
            get
            {
                // Advanced mode (position 0) and its grade (positions 3 to 2) sit only in
                // VRedProperty.RegFirst. They reach the table through the last byte pair of
                // GetFirstGroupBytes, and ToArray also copies the grade into byte 95.
                return UShortOperation.GetBitsValue(VRedProperty.RegFirst, 0, 0) == 1 ? true : false;
            }
            set
            {
                VRedProperty.RegFirst = UShortOperation.SetBitsValue(VRedProperty.RegFirst, 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 增强模式等级
        /// </summary>
        public byte EnhancedModeGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegFirst, 3, 2);
            }
            set
            {
                VRedProperty.RegFirst = UShortOperation.SetBitsValue(VRedProperty.RegFirst, 3, 2, value);
            }
        }

        /// <summary>
        /// 拆扫屏数-+1
        /// </summary>
        public byte ScanCount
        {
            get
            {
                // Stored minus one in positions 12 to 8 of each colour channel's RegFirst, and
                // read back from red plus one. For example, setting 16 stores 15 in red, green and
                // blue, and VRed is not touched.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegFirst,
                    12, 8) + 1);
            }
            set
            {
                RedProperty.RegFirst = UShortOperation.SetBitsValue(RedProperty.RegFirst, 12,
                    8, (ushort)(value - 1));
                GreenProperty.RegFirst = UShortOperation.SetBitsValue(GreenProperty.RegFirst, 12,
                    8, (ushort)(value - 1));
                BlueProperty.RegFirst = UShortOperation.SetBitsValue(BlueProperty.RegFirst, 12,
                    8, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 分频 1=2^0，2=2^1，4=2^2，8=2^3...
        /// </summary>
        public byte SubFields
        {
            get
            {
                // Stored as a base-2 exponent in positions 5 to 4, so setting 8 stores 3 and
                // reading gives 2^3 = 8. The setter truncates the logarithm, so a value such as 6
                // (log 2.58) stores 2 and reads back as 4.
                return (byte)Math.Pow(2, UShortOperation.GetBitsValue(RedProperty.RegFirst,
                    5, 4));
            }
            set
            {
                byte SubFieldsValue = (byte)Math.Log(value, 2);
                RedProperty.RegFirst = UShortOperation.SetBitsValue(RedProperty.RegFirst,
                    5, 4, SubFieldsValue);
                GreenProperty.RegFirst = UShortOperation.SetBitsValue(GreenProperty.RegFirst,
                    5, 4, SubFieldsValue);
                BlueProperty.RegFirst = UShortOperation.SetBitsValue(BlueProperty.RegFirst,
                    5, 4, SubFieldsValue);
            }
        }

        /// <summary>
        /// 抗撕裂优化(True开启，False不开启)
        /// </summary>
        public bool IsAberrationOptimize
        {
            get
            {
                // Read from red alone but written to all three colour channels at position 3. If
                // red's register differs from green's or blue's, red decides the reported value.
                return UShortOperation.GetBitsValue(RedProperty.RegFirst, 3,
                    3) == 1 ? true : false;
            }
            set
            {
                RedProperty.RegFirst = UShortOperation.SetBitsValue(RedProperty.RegFirst,
                    3, 3,
                    (ushort)(value ? 1 : 0));
                GreenProperty.RegFirst = UShortOperation.SetBitsValue(GreenProperty.RegFirst,
                    3, 3,
                    (ushort)(value ? 1 : 0));
                BlueProperty.RegFirst = UShortOperation.SetBitsValue(BlueProperty.RegFirst,
                    3, 3,
                    (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 低灰改善
        /// </summary>
        public byte LowAshPitsImprove
        {
            get
            {
                // Positions 7 to 6 of RegFirst, shared across red, green and blue in the same way
                // as the other colour-wide settings.
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegFirst, 7,
                    6);
            }
            set
            {
                RedProperty.RegFirst = UShortOperation.SetBitsValue(RedProperty.RegFirst, 7,
                    6, value);
                GreenProperty.RegFirst = UShortOperation.SetBitsValue(GreenProperty.RegFirst, 7,
                    6, value);
                BlueProperty.RegFirst = UShortOperation.SetBitsValue(BlueProperty.RegFirst, 7,
                    6, value);
            }
        }

        /// <summary>
        /// 星扫打点
        /// </summary>
        public bool IsStarSwipPoint
        {
            get
            {
                // Position 14 of RegFirst, read from red and written to all three colour channels.
                return UShortOperation.GetBitsValue(RedProperty.RegFirst, 14,
                    14) == 1 ? true : false;
            }
            set
            {
                RedProperty.RegFirst = UShortOperation.SetBitsValue(RedProperty.RegFirst,
                    14, 14,
                    (ushort)(value ? 1 : 0));
                GreenProperty.RegFirst = UShortOperation.SetBitsValue(GreenProperty.RegFirst,
                    14, 14,
                    (ushort)(value ? 1 : 0));
                BlueProperty.RegFirst = UShortOperation.SetBitsValue(BlueProperty.RegFirst,
                    14, 14,
                    (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Red, green and blue register sets. Each holds five registers and the Gain conversion
        /// that RedGain, GreenGain and BlueGain delegate to.
        /// </summary>
        public ChipFM6356ExtendProperty RedProperty= new ChipFM6356ExtendProperty();

        public ChipFM6356ExtendProperty GreenProperty= new ChipFM6356ExtendProperty();

        public ChipFM6356ExtendProperty BlueProperty = new ChipFM6356ExtendProperty();

        /// <summary>
        /// VRed register set. Its RegFirst carries the advanced-mode bits, and when groups two to
        /// five are decoded, its registers are set equal to red's instead of being read from the
        /// bytes.
        /// </summary>
        public ChipFM6356ExtendProperty VRedProperty = new ChipFM6356ExtendProperty();
        #endregion//属性

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM6356RGBVExtendProperty()
        {
            ChipType = Common.ChipType.FM6356;
        }

        /// <summary>
        /// 是不是使用新模块
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片与库版本是否对应：0-适用所有芯片版本；1-适用芯片版本1及以上
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        #endregion
        #region IChipRGBGain 成员

        /// <summary>
        /// 红基色增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Goes through the red channel's Gain, so the value is on the 0 to 383 scale and
                // is converted into the register field. The int is cast to ushort on the way in.
                return RedProperty.Gain;
            }
            set
            {
                RedProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// 绿基色增益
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
        /// 蓝基色增益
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
        /// 红XL基色增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            // Unlike the three colour gains, this is a plain stored value not tied to any
            // register. It reaches another instance only through CopyTo.
            get;
            set;
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return false;
            }
            
        }

        private int _gainMappingScale = 0;

        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                _gainMappingScale = value;
            }
        }


        private CurrentGainStepInfo _currentGainStepInfo = null;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Each read builds a new default table and ignores the stored field. Only the
                // setter fills _currentGainStepInfo, which GetDefaultGain and GetStepCurrentGain
                // dereference directly, so a table must be assigned before calling them.
                // GetGainRange returns zeros while no table is assigned.
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainInfo = new CurrentGainStepInfo();
            // 384 steps, matching the 0 to 383 range of the channel Gain property, with the same
            // break after step 191.
            gainInfo.TotalStep = 384;


            for (int i = 0; i < gainInfo.TotalStep; i++)
            {
                RegistorGainMapping map = new RegistorGainMapping();
                map.RegistorValue = i;
                if (i <= 191)
                {
                    // First linear segment: 0.125 at step 0, rising to 0.5 at step 191 (12.5 +
                    // 0.19633508 × 191 ≈ 50, divided by 100).
                    map.CurrentGain = (12.5f + 0.19633508f * i) / 100.0f;
                }
                else
                {
                    // Steeper second segment: step 192 gives (50 + 0.78125) / 100 ≈ 0.508, and
                    // step 383 gives (50 + 0.78125 × 192) / 100 = 2.0.
                    map.CurrentGain = (50 + 0.78125f * (i - 191)) / 100.0f;
                }

                gainInfo.GainStepMapping.Add(i, map);
            }

            return gainInfo;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;

            // Equals 14400 × currentGain / resitanceValue; for example, a gain of 0.5 with
            // resistance 1000 gives 7.2. Because this is float division, a resistance of 0 yields
            // infinity rather than an exception.
            current = 0.6f * currentGain * 24f * 1000f / resitanceValue;

            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0;

            // Inverse of GetCurrentFromGain: a current of 7.2 with resistance 1000 gives 7.2 ×
            // 1000 / 14400 = 0.5.
            gain = current * resitanceValue / (0.6f * 24 * 1000);

            return gain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;

            // Step 383 is the last entry of a 384-step table. With the default table this gives
            // register value 383 and current gain 2.0.
            defalutStep = 383;
         
            RegistorGainMapping map = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = map.RegistorValue;
            currentGain = map.CurrentGain;
        }


        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Integer ratio of the full 384-step range to the stored table's step count. With 384
            // steps it is 1 and the step equals the register value; with 192 steps, register 100
            // maps to step 50. A table with more than 384 steps makes the ratio 0, and the next
            // division throws DivideByZeroException.
            int interval = 384 / _currentGainStepInfo.TotalStep;
            step = registorValue / interval;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }


        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                // Takes the range from the first and last entries of the stored table; the default
                // table yields 0.125 and 2.0.
                int maxStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[maxStep-1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            return null;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }
        #endregion//IChipRGBGain

        #region IChipRGBGainGroup

        [XmlIgnore]
        public int FirstDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }

        [XmlIgnore]
        public int FirstStartIndex
        {
            get 
            {
                return ScannerCMDRegistorStartIndex;
            }
           
        }

        [XmlIgnore]
        public int FirstRegisterAddr
        {
            get
            {
                // Byte offset of group one in the parameter table used by ToArray and FromArray.
                // The five groups occupy 113–120, 141–148, 234–241, 245–250 and 344–349, so none
                // overlap.
                return 141;
            }
        }

        public byte[] GetFirstGroupBytes()
        {
            // Two bytes per channel, low byte first, in red, green, blue, VRed order. For example,
            // a register of 0x1234 is written as 0x34 then 0x12.
            byte[] rgbData = new byte[]
            {
                (byte)RedProperty.RegFirst,                  (byte)(RedProperty.RegFirst >> 8),
                (byte)GreenProperty.RegFirst,                (byte)(GreenProperty.RegFirst>>8), 
                (byte)BlueProperty.RegFirst,                (byte)(BlueProperty.RegFirst>>8),
                (byte)VRedProperty.RegFirst,                  (byte)(VRedProperty.RegFirst>>8), 
            };
            return rgbData;
        }
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Rejects input shorter than the eight bytes GetFirstGroupBytes produces. This is the
            // only group that decodes VRed from its own bytes.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedProperty.RegFirst = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegFirst = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegFirst = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegFirst = (ushort)(data[6] + (data[7] << 8));

            return true;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }


        [XmlIgnore]
        public int SecondDataLen
        {
            get
            {
                return 8;
            }
        }

        [XmlIgnore]
        public int SecondStartIndex
        {
            get 
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        [XmlIgnore]
        public int SecondRegisterAddr
        {
            get 
            {
                return 234;
            }
        }

        public byte[] GetSecondGroupBytes()
        {
            byte[] data = new byte[]
            {
                (byte)RedProperty.RegSecond,                  (byte)(RedProperty.RegSecond>>8),
                (byte)GreenProperty.RegSecond,                (byte)(GreenProperty.RegSecond>>8), 
                (byte)BlueProperty.RegSecond,                (byte)(BlueProperty.RegSecond>>8),
                (byte)VRedProperty.RegSecond,                 (byte)(VRedProperty.RegSecond>>8), 
            };
            return data;
        }
        public bool FromSecondGroupBytes(byte[] data)
        {
            // Only null is rejected. Six bytes are read, which FromArray's eight-byte buffer
            // always supplies.
            if (data == null)
            {
                return false;
            }
            RedProperty.RegSecond = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegSecond = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegSecond = (ushort)(data[4] + (data[5] << 8));
            // VRed's second register is copied from red, so bytes 6 and 7, which
            // GetSecondGroupBytes fills from VRed, are not read back.
            VRedProperty.RegSecond = RedProperty.RegSecond;
            return true;
        }
        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// 灰度值转寄存器灰度值
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        private ushort ConvertGainToRegGain(ushort gain)
        {
            ushort regGain = 0;
            if (gain <= 191)
            {
                regGain = (ushort)(gain + 64);
            }
            else if (gain <= 383)
            {
                regGain = (ushort)(gain + 128);
            }
            else
            {
                regGain = 511;
            }
            return regGain;
        }

        /// <summary>
        /// 寄存器灰度值转灰度值
        /// </summary>
        /// <param name="regGain"></param>
        /// <returns></returns>
        private ushort ConvertRegGainToGain(ushort regGain)
        {
            ushort gain = 0;
            if (regGain < 64)
            {
                gain = 0;
            }
            else if (regGain <= 255)
            {
                gain = (ushort)(regGain - 64);
            }
            else if (regGain < 320)
            {
                gain = 192;
            }
            else if (regGain <= 511)
            {
                gain = (ushort)(regGain - 128);
            }
            else
            {
                gain = 383;
            }
            return gain;
        }

        public int ThirdDataLen
        {
            get { return 8; }
        }

        public int ThirdDataStartIndex
        {
            get 
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        public int ThirdRegisterAddr
        {
            get { return 113; }
        }

        public byte[] GetThirdGroupBytes()
        {
            byte[] rgbData = new byte[]
            {
                (byte)RedProperty.RegThird,                  (byte)(RedProperty.RegThird>>8),
                (byte)GreenProperty.RegThird,                (byte)(GreenProperty.RegThird>>8), 
                (byte)BlueProperty.RegThird,                (byte)(BlueProperty.RegThird>>8),
                (byte)VRedProperty.RegThird,                (byte)(VRedProperty.RegThird>>8), 
            };
            return rgbData;
        }
        public bool FromThirdGroupBytes(byte[] data)
        {
            // Needs six bytes for the three colour channels. VRed again takes red's value, so a
            // VRed third register that differed from red's does not survive a round trip through
            // these bytes.
            if (data == null || data.Length < 6)
            {
                return false;
            }
            RedProperty.RegThird = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegThird = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegThird = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegThird = RedProperty.RegThird;
            return true;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        public int FourthDataLen
        {
            // Groups four and five carry only red, green and blue, six bytes each.
            get { return 6; }
        }

        public int FourthStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        public int FourthRegisterAddr
        {
            get { return 245; }
        }

        public byte[] GetFourthGroupBytes()
        {
            byte[] rgbData = new byte[]
            {
                (byte)RedProperty.RegFourth,                  (byte)(RedProperty.RegFourth>>8),
                (byte)GreenProperty.RegFourth,                (byte)(GreenProperty.RegFourth>>8),
                (byte)BlueProperty.RegFourth,                (byte)(BlueProperty.RegFourth>>8),
            };
            return rgbData;
        }
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 6)
            {
                return false;
            }
            RedProperty.RegFourth = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegFourth = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegFourth = (ushort)(data[4] + (data[5] << 8));
            // VRed's fourth register follows red in memory, even though the group bytes never
            // include VRed.
            VRedProperty.RegFourth = RedProperty.RegFourth;
            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }

        public int FifthDataLen
        {
            get { return 6; }
        }

        public int FifthStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        public int FifthRegisterAddr
        {
            get { return 344; }
        }

        public byte[] GetFifthGroupBytes()
        {
            byte[] rgbData = new byte[]
            {
                (byte)RedProperty.RegFifth,                  (byte)(RedProperty.RegFifth>>8),
                (byte)GreenProperty.RegFifth,                (byte)(GreenProperty.RegFifth>>8),
                (byte)BlueProperty.RegFifth,                (byte)(BlueProperty.RegFifth>>8),
            };
            return rgbData;
        }
        public bool FromFifthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 6)
            {
                return false;
            }
            RedProperty.RegFifth = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.RegFifth = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.RegFifth = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.RegFifth = RedProperty.RegFifth;
            return true;
        }

        public RegisterCmdInfo GetFifthGroupCmdInfo()
        {
            return null;
        }
        #endregion

        #region 克隆及复制

        /// <summary>
        /// 拷贝到对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipFM6356RGBVExtendProperty))
            {
                return false;
            }
            ChipFM6356RGBVExtendProperty tg = (ChipFM6356RGBVExtendProperty)obj;
            // These property writes change the target's channel registers, which the channel
            // copies below then replace. VRedGain is the one value copied here that no register
            // holds.
            tg.IsAdvancedModel = IsAdvancedModel;
            tg.IsAberrationOptimize = IsAberrationOptimize;
            tg.IsStarSwipPoint = IsStarSwipPoint;
            tg.SubFields = SubFields;
            tg.ScanCount = ScanCount;
            tg.RedGain = RedGain;
            tg.BlueGain = BlueGain;
            tg.GreenGain = GreenGain;
            tg.VRedGain = VRedGain;
            
            // Runs after the property assignments and overwrites every register of the target
            // channels, so the final bits come from these copies. The first failing copy stops the
            // rest and returns false.
            if (!RedProperty.CopyTo(tg.RedProperty) || !GreenProperty.CopyTo(tg.GreenProperty) ||
                !BlueProperty.CopyTo(tg.BlueProperty) || !VRedProperty.CopyTo(tg.VRedProperty))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Fills a fresh instance through CopyTo and returns null only if CopyTo reports
            // failure.
            ChipFM6356RGBVExtendProperty tg = new ChipFM6356RGBVExtendProperty();
            if (this.CopyTo(tg))
            {
                return tg;
            }
            return null;
        }
        #endregion

        public override void SetChipRegisterDefaultValue()
        {
            // Fixed starting values for all five registers of red, green and blue. VRed's
            // registers are left as they are.
            RedProperty.RegFirst = 8120;
            RedProperty.RegSecond = 29596;
            RedProperty.RegThird = 26806;
            RedProperty.RegFourth = 2560;
            RedProperty.RegFifth = 10248;
            GreenProperty.RegFirst = 8120;
            GreenProperty.RegSecond = 26524;
            GreenProperty.RegThird = 26806;
            GreenProperty.RegFourth = 2672;
            GreenProperty.RegFifth = 10248;
            BlueProperty.RegFirst = 8120;
            BlueProperty.RegSecond = 24476;
            BlueProperty.RegThird = 26758;
            BlueProperty.RegFourth = 2672;
            BlueProperty.RegFifth = 10248;
        }


        #region 更新参数到ScanBoardProperty

        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            // Only checks for null; scanBoardProperty is not changed.
            if (scanBoardProperty == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 转成数组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Requires more than 352 bytes (344 + 8), which covers group five at 344–349 and every
            // earlier offset.
            if (data == null || data.Length <= (FifthRegisterAddr + RegistorDataLen))
            {
                return false;
            }

            data[35] = 3;

            // MaxGammaValue is stored low byte first at 93 and 94; for example, 1023 (0x3FF) gives
            // 0xFF then 0x03.
            data[93] = (byte)(scanProperty.MaxGammaValue & 0xFF);
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8 & 0xFF);

            // The grade comes from the chip property attached to scanProperty, which must be of
            // this type, not from this instance. The high bit 0x80 is then set, so grade 2 writes
            // 0x82.
            ChipFM6356RGBVExtendProperty prop = scanProperty.ChipPropey as ChipFM6356RGBVExtendProperty;
            data[95] = prop.EnhancedModeGrade;
            data[95] |= 0x80;
            // Groups one to five are written at their RegisterAddr offsets using this instance's
            // registers. Each Get method returns a new non-empty array, so every copy runs.
            byte[] bTemp = GetFirstGroupBytes();

            if (bTemp != null && bTemp.Length > 0)
            {
                Array.Copy(bTemp, 0, data, FirstRegisterAddr, bTemp.Length);
            }

            bTemp = GetSecondGroupBytes();
            if (bTemp != null && bTemp.Length > 0)
            {
                Array.Copy(bTemp, 0, data, SecondRegisterAddr, bTemp.Length);
            }

            bTemp = GetThirdGroupBytes();
            if (bTemp != null && bTemp.Length > 0)
            {
                Array.Copy(bTemp, 0, data, ThirdRegisterAddr, bTemp.Length);
            }

            bTemp = GetFourthGroupBytes();
            if (bTemp != null && bTemp.Length > 0)
            {
                Array.Copy(bTemp, 0, data, FourthRegisterAddr, bTemp.Length);
            }

            bTemp = GetFifthGroupBytes();
            if (bTemp != null && bTemp.Length > 0)
            {
                Array.Copy(bTemp, 0, data, FifthRegisterAddr, bTemp.Length);
            }

            return true;
        }
        #endregion

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Accepts only a table of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes.
            if (data.Length !=MaxValueInfo.MAX_PARAMETER_TABLE_LEN )
            {
                return false;
            }

            byte[] tempData = null;
            // One eight-byte buffer is reused for all groups. Groups four and five overwrite only
            // its first six bytes, and their decoders read no further, so the leftover bytes from
            // group three are not read.
            tempData = new byte[8];

            Array.Copy(data, FirstRegisterAddr, tempData, 0, 8);
            FromFirstGroupBytes(tempData);

            Array.Copy(data, SecondRegisterAddr, tempData, 0, 8);
            FromSecondGroupBytes(tempData);

            Array.Copy(data, ThirdRegisterAddr, tempData, 0, 8);
            FromThirdGroupBytes(tempData);

            Array.Copy(data, FourthRegisterAddr, tempData, 0, 6);
            FromFourthGroupBytes(tempData);

            Array.Copy(data, FifthRegisterAddr, tempData, 0, 6);
            FromFifthGroupBytes(tempData);

            // Decoded registers go into this instance, which then replaces
            // scanProperty.ChipPropey. Bytes 35 and 93–95 written by ToArray are not read back.
            scanProperty.ChipPropey = this;
            return true;
        }
    }

}
