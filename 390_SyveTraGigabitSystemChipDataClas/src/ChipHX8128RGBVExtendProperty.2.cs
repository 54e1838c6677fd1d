/*
 * Combines four ChipHX8128ExtendProperty channel images (red, green, blue and a fourth named VRed)
 * into the configuration of one HX8128 chip. Settings common to the colours, namely scan type,
 * gray depth, subfield, M, N and P, are written into the same bits of the red, green and blue
 * registers by SetRegDefaultValue and read back from red. Mode flags and bad-point options sit
 * only in VRed. Gain properties forward to each channel's CurrentGain or ErrorCurrentGain, and a
 * 214-entry step table relates gain steps, register values and current factors. Registers travel
 * as a 104-byte group that interleaves the four channels register by register, plus an 8-byte
 * first group made of FirstRegValue words.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Xml.Serialization;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
   public class ChipHX8128RGBVExtendProperty : ChipBaseExtendPropey,ISpecialGroupRegistor,SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICurrentGainChip
    {

        #region 字段
        private const int RegistorDataLen = 8;

        /// <summary>
        /// This is only the backing value: the initializer writes no register, so register 0
        /// reflects a scan type only after the ScanType setter runs.
        /// </summary>
        private byte _scanType = 64;

        /// <summary>
        /// Registers per channel, matching the 13-element RegisterArray; the group layout uses 8
        /// bytes per register, 2 for each of the four channels.
        /// </summary>
        public readonly int REG_LENGTH = 13;

        private int _gainMappingScale;//电流增益映射比例

        private CurrentGainStepInfo _currentGainStepInfo = null; //电流增益步进信息

        /// <summary>
        /// Each channel owns its own register image. The shared-setting setters write red, green
        /// and blue, while VRed carries the flags that only it holds.
        /// </summary>
        public ChipHX8128ExtendProperty RedProperty = new ChipHX8128ExtendProperty();
        public ChipHX8128ExtendProperty GreenProperty = new ChipHX8128ExtendProperty();
        public ChipHX8128ExtendProperty BlueProperty = new ChipHX8128ExtendProperty();
        public ChipHX8128ExtendProperty VRedProperty = new ChipHX8128ExtendProperty();
        #endregion

        public ChipHX8128RGBVExtendProperty()
        {
            ChipType = new ChipType(305);
            // Builds the default step table into the field that GetDefaultGain, GetStepCurrentGain
            // and GetGainRange read.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region 显示属性
         /// <summary>
         /// The full byte is kept in _scanType, but only its low seven bits reach bits 6..0 of
         /// register 0: setting 0xC0 stores 0xC0 and writes 0x40. XmlIgnore keeps the property out
         /// of XmlSerializer output.
         /// </summary>
         [XmlIgnore]
            public byte ScanType
            {
                get
                {
                    return _scanType;
                }
                set
                {
                    _scanType = value;
                    var scanType = (byte)(_scanType & 0x7f);
                    SetRegDefaultValue(0, scanType, 6, 0);
                }
            }

            /// <summary>
            /// Uses bit 0 of VRed's register 0; the red, green and blue copies of register 0 hold
            /// the scan type, so this flag and ScanType stay apart.
            /// </summary>
            public bool IsAdvancedMode
        {
            get
            {
                if (VRedProperty.RegisterArray[0].GetBitsValue(0, 0) > 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(0,0,(ushort)(value ? 1:0));
            }
        }
        /// <summary>
        /// 变频
        /// </summary>
        public bool IsAdvancedFre
        {
            get
            {
                if (VRedProperty.RegisterArray[0].GetBitsValue(1, 1) > 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Bit0:子场交错模式使能 1：动态;0：静态
        /// </summary>
        public byte SubField
        {
            // Read from red alone, because the setter writes the same value into bit 0 of register
            // 1 for red, green and blue.
            get
            {
                return (byte)RedProperty.RegisterArray[1].GetBitsValue(0, 0);
            }
            set
            {
                SetRegDefaultValue(1, value, 0, 0);
            }
        }

        /// <summary>
        /// 0为16位，1为14位，2为12位
        /// 左边pwm，3-data_depth
        /// 电流驱动-1
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // Stored inverted in bits 7..6 of register 1: GrayDepth 0 is written as 3 and read
                // back as 3 - 3 = 0, and GrayDepth 2 is written as 1.
                return (byte)(3 - RedProperty.RegisterArray[1].GetBitsValue(7, 6));
            }
            set
            {
                SetRegDefaultValue(1, (ushort)(3-value),7,6);
            }
        }
        #endregion

        #region 公共方法
        public override bool IsUseNewModule
        {
            get { return true; }
        }
        public int SpecialDataLen
        {
            get
            {
                // 13 registers x 8 bytes = 104, the length GetSpecialGroupBytes produces and
                // FromSpecialGroupBytes requires.
                return REG_LENGTH * 8;
            }
        }

        public uint SpecialRegisterAddr
        {
            // Places the high address 6912 in the upper 16 bits with a zero low half;
            // GetCurrentGainSendCmds uses the same high/low pair.
            get { return (6912 << 16); }
        }

        /// <summary>
        /// Bit 2 of VRed's FirstRegValue; only the VRed channel carries this flag.
        /// </summary>
        public bool OpenDetection
        {
            get
            {
                if (VRedProperty.FirstRegValue.GetBitsValue(2, 2) != 1)
                {
                    return false;
                }
                return true;
            }
            set
            {
                VRedProperty.FirstRegValue = VRedProperty.FirstRegValue.SetBitsValue(2, 2, (ushort)(value?1:0));
            }
        }

        public bool RemoveBadPoint
        {
            get
            {
                // Delegates to VRed's copy of the flag and leaves the red, green and blue
                // FirstRegValue words untouched.
                return VRedProperty.RemoveBadPoint;
            }
            set
            {
                VRedProperty.RemoveBadPoint = value;
            }
        }

        public byte M
        {
            get
            {

                // Bits 7..6 of red's register 12 hold an exponent, so field values 0, 1, 2 and 3
                // read as 1, 2, 4 and 8.
                return (byte)Math.Pow(2,(byte)RedProperty.RegisterArray[12].GetBitsValue(7, 6));
            }
            set
            {
                // Only 1 and 2 have their own codes. Every other value, including 4, is stored as
                // code 2 and reads back as 4, so setting 8 also reads back 4.
                byte temp;
                if (value == 1)
                {
                    temp = 0x00;
                }
                else if (value == 2)
                {
                    temp = 0x01;
                }
                else
                {
                    temp = 0x02;
                }
                SetRegDefaultValue(12, temp, 7, 6);
            }
        }

        public byte N
        {
            get
            {

                // Same encoding as M, using bits 5..4 of register 12.
                return (byte)Math.Pow(2, (byte)RedProperty.RegisterArray[12].GetBitsValue(5, 4));
            }
            set
            {
                byte temp;
                if (value == 1)
                {
                    temp = 0x00;
                }
                else if (value == 2)
                {
                    temp = 0x01;
                }
                else
                {
                    temp = 0x02;
                }
                SetRegDefaultValue(12, temp, 5, 4);
            }
        }

        public byte P
        {
            get
            {

                // Bits 3..1 hold P minus 9, so the three-bit field reads back as 9 to 16; setting
                // 12 stores 3.
                return (byte)(9 + (byte)RedProperty.RegisterArray[12].GetBitsValue(3, 1));
            }
            set
            {
                SetRegDefaultValue(12, (ushort)(value - 9), 3, 1);
            }
        }
        #endregion

        #region 重载方法
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipHX8128RGBVExtendProperty))
            {
                return false;
            }
            ChipHX8128RGBVExtendProperty hX8128Property = (ChipHX8128RGBVExtendProperty)obj;
            // These setters write the target's red, green and blue registers and set its
            // _scanType. The channel copies below then overwrite those registers with this
            // object's arrays, so the final registers come from the channel copies, while
            // _scanType, which no register copy carries, comes from the ScanType assignment.
            hX8128Property.GrayDepth = GrayDepth;
            hX8128Property.ScanType = ScanType;
            hX8128Property.P = P;
            hX8128Property.M = M;
            hX8128Property.N = N;
            // The && chain stops at the first channel whose CopyTo fails, leaving later channels
            // uncopied and returning false.
            if (RedProperty.CopyTo(hX8128Property.RedProperty) && GreenProperty.CopyTo(hX8128Property.GreenProperty) && BlueProperty.CopyTo(hX8128Property.BlueProperty) && VRedProperty.CopyTo(hX8128Property.VRedProperty))
            {
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            var property = new ChipHX8128RGBVExtendProperty();
            return CopyTo(property) ? property : null;
        }


        /// <summary>
        /// Writes fixed byte values at set positions of the parameter table and sets data[493] to
        /// 1; none of the written bytes depend on the channel registers.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {

            if (data == null || data.Length < 120)
            {
                return false;
            }

            #region 186
            data[141] = 0xf0;
            data[142] = 0xf2;
            data[143] = 0xf0;
            data[144] = 0xf2;
            data[145] = 0xf0;
            data[146] = 0xf2;
            #endregion

            #region 202
            data[234] = 8;
            data[235] = 0xf3;
            data[236] = 8;
            data[237] = 0xf3;
            data[238] = 8;
            data[239] = 0xf3;
            #endregion
            #region 249
            data[245] = 0;
            data[246] = 0xf3;
            data[247] = 0;
            data[248] = 0xf3;
            data[249] = 0;
            data[250] = 0xf3;
            #endregion

            #region 344
            data[344] = 0;
            data[345] = 242;
            data[346] = 0;
            data[347] = 242;
            data[348] = 0;
            data[349] = 242;
            #endregion
            data[493] = 1;
            return true;
        }



        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // A null array throws on data.Length instead of returning false. A table of the
            // expected length is accepted without reading any of it into scanProperty or this
            // object.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }



            return true;
        }

        /// <summary>
        /// Loads fixed defaults into all 13 registers and into FirstRegValue for red, green and
        /// blue, while VRed keeps its contents. Registers 0, 1 and 12 also hold ScanType, SubField,
        /// GrayDepth, M, N and P, so calling this afterwards replaces those settings; they must be
        /// set after the defaults.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {

            RedProperty.RegisterArray[0] = 63;
            GreenProperty.RegisterArray[0] = 63;
            BlueProperty.RegisterArray[0] = 63;
            RedProperty.RegisterArray[1] = 497;
            GreenProperty.RegisterArray[1] = 497;
            BlueProperty.RegisterArray[1] = 497;

            RedProperty.RegisterArray[2] = 703;
            GreenProperty.RegisterArray[2] = 703;
            BlueProperty.RegisterArray[2] = 703;
            RedProperty.RegisterArray[3] = 866;
            GreenProperty.RegisterArray[3] = 866;
            BlueProperty.RegisterArray[3] = 866;

            RedProperty.RegisterArray[4] = 1076;
            GreenProperty.RegisterArray[4] = 1076;
            BlueProperty.RegisterArray[4] = 1076;
            RedProperty.RegisterArray[5] = 1312;
            GreenProperty.RegisterArray[5] = 1312;
            BlueProperty.RegisterArray[5] = 1312;

            RedProperty.RegisterArray[6] = 1537;
            GreenProperty.RegisterArray[6] = 1537;
            BlueProperty.RegisterArray[6] = 1537;
            RedProperty.RegisterArray[7] = 1792;
            GreenProperty.RegisterArray[7] = 1792;
            BlueProperty.RegisterArray[7] = 1792;

            RedProperty.RegisterArray[8] = 2109;
            GreenProperty.RegisterArray[8] = 2109;
            BlueProperty.RegisterArray[8] = 2109;
            RedProperty.RegisterArray[9] = 2304;
            GreenProperty.RegisterArray[9] = 2304;
            BlueProperty.RegisterArray[9] = 2304;

            RedProperty.RegisterArray[10] = 2653;
            GreenProperty.RegisterArray[10] = 2653;
            BlueProperty.RegisterArray[10] = 2653;
            RedProperty.RegisterArray[11] = 2828;
            GreenProperty.RegisterArray[11] = 2828;
            BlueProperty.RegisterArray[11] = 2828;
            RedProperty.RegisterArray[12] = 3410;
            GreenProperty.RegisterArray[12] = 3410;
            BlueProperty.RegisterArray[12] = 3410;

            RedProperty.FirstRegValue =570;
            GreenProperty.FirstRegValue =570;
            BlueProperty.FirstRegValue = 570;

        }

        /// <summary>
        /// Register i fills bytes i*8 to i*8+7 as little-endian pairs in the order red, green,
        /// blue, VRed. For example, blue register 2 holding 0x1234 lands at offset 20 (0x34) and
        /// offset 21 (0x12).
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            var temp = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                temp[i * 8] = (byte)RedProperty.RegisterArray[i];
                temp[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);

                temp[i * 8 + 2] = (byte)GreenProperty.RegisterArray[i];
                temp[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);

                temp[i * 8 + 4] = (byte)BlueProperty.RegisterArray[i];
                temp[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);

                temp[i * 8 + 6] = (byte)VRedProperty.RegisterArray[i];
                temp[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }
            return temp;

        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // A null or shorter array returns false before any register changes; bytes past the
            // 104th are ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }


            // Reverses GetSpecialGroupBytes, low byte first and high byte shifted left by 8, so
            // the two methods round-trip all four channels.
            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8] | (data[i*8+1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[i*8+2]|(data[i*8+3]<<8));
                BlueProperty.RegisterArray[i] = (ushort)(data[i*8+4]|(data[i*8+5]<<8));
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] |( data[i*8+7]<<8));
            }
            return true;
        }
        #endregion

        #region 电流增益参数 刷新部分

        /// <summary>
        /// 红电流增益值
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            // The int is cast to byte before CurrentGain maps it, so 300 becomes 44. A step of 149
            // is stored as raw 191 and reads back as 149.
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = (byte)value; }
        }
        /// <summary>
        /// 绿电流增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 蓝电流增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 保留的红电流增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 发送增益之前是否要进行新发送。默认发送 主要应对老的发送模式。如果发送模式是新的模式 这里必须为否
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return true; }
        }

        /// <summary>
        /// 增益映射比例系数
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        /// <summary>
        /// 电流增益步进信息
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get { return CreateDefineCurrentGainStepInfo(); }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Builds a new table on every call; the constructor uses it, and so does the
        /// CurrentGainStepInfo getter.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            stepInfo.TotalStep = 256;

            // Loops over all 256 raw codes and keys each entry it keeps by its step.
            for (int i = 0; i < stepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                // Steps 0 to 127 map to register values 0 to 127 at 0.0052 per step, so step 100
                // gives 0.52.
                if (i <= 127) //MAIN_BIT<127 时
                {
                    registorGainMapping.RegistorValue = i; //寄存器值就是 i
                    registorGainMapping.CurrentGain = 0.0052f * i;//MAIN_BIT×0.0052
                    stepInfo.GainStepMapping.Add(i, registorGainMapping);
                }
                else
                {
                    // Raw codes 128 to 169 are skipped. Codes 170 to 255 become steps 128 to 213
                    // with gain (i - 127) x 0.0156, so raw 170 is step 128 at 0.6708 and raw 255
                    // is step 213 at 1.9968. RegistorValue equals the step, which is the value
                    // before CurrentGain adds 42.
                    if (i - 128 >= 42)
                    {
                        registorGainMapping.RegistorValue = i - 42;
                        registorGainMapping.CurrentGain = (i - 128 + 1) * 0.0156f;
                        stepInfo.GainStepMapping.Add(i - 42, registorGainMapping);
                    }
                }
            }
            // 128 low steps plus 86 high steps give keys 0 to 213, so the count drops from 256 to
            // 214.
            stepInfo.TotalStep = 214;
            return stepInfo;
        }

        /// <summary>
        /// 通过增益得到电流
        /// Vr:额定电阻压降，0.6V 
        /// R：外部限流电阻值，单位为Ω
        /// 通用算法：颜色最大电流=Vr*Mcurr*24/R
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Example: gain 0.9984 with a 1200 Ω resistor gives 0.6 x 0.9984 x 24 x 1000 / 1200 ≈
            // 11.98. A zero resistance is a float division and yields infinity or NaN rather than
            // an exception.
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// 通过颜色电流得到增益比值(0~B.AIN)
        /// Vr:额定电阻压降，0.6V 
        /// R：外部限流电阻值，单位为Ω
        /// 通用算法：增益值=（电流*R）/（Vr*24*1000）
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: 11.98 with 1200 Ω gives 11.98 x 1200 / 14400 ≈ 0.998.
            return (current * resitanceValue) / (0.6f * 24 * 1000);
        }


        /// <summary>
        /// 得到默认的电流增益
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // In the default table, step 149 comes from raw code 191, so it yields register value
            // 149 and gain 64 x 0.0156 = 0.9984. The lookup reads _currentGainStepInfo, which the
            // CurrentGainStepInfo setter can replace.
            defalutStep = 149;
            RegistorGainMapping tmp = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = tmp.RegistorValue;
            currentGain = tmp.CurrentGain;
        }
        /// <summary>
        /// 通过增益寄存器得到步进阶数和得到对应阶数下的电流增益
        /// </summary>
        /// <param name="registorValue">输入的增益寄存器值</param>
        /// <param name="step">当前增益寄存器的增益步进</param>
        /// <param name="currentGain">当前增益寄存器对应的电流增益</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // First takes the entry keyed by the register value, then scans for an entry whose
            // RegistorValue matches and uses that entry's key and gain instead. In the default
            // table keys equal register values, so input 149 gives step 149 and gain 0.9984.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            foreach (KeyValuePair<int, RegistorGainMapping> s in _currentGainStepInfo.GainStepMapping)
            {
                if (s.Value.RegistorValue == registorValue)
                {
                    step = s.Key;
                    currentGain = s.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// 获得增益值范围
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both outputs stay 0 when no step table is set.
            maxGain = minGain = 0.0f;
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                // Uses keys 0 and TotalStep - 1, which in the default table give 0 and 1.9968.
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;//值0.6倍的用一个增益*24*1000/外部限流电阻
            }
        }

        /// <summary>
        /// 得到电流增益的发送指令的数组 如果没有该指令就返回null或者一个空列表都可以
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> result = new List<RegisterCmdInfo>();
            // A single command carries the 104-byte register group to high address 6912, low
            // address 0, matching SpecialRegisterAddr.
            var rci = new RegisterCmdInfo
            {
                RegisterType = RegisterGroupType.RegisterGroup5,
                RegisterData = this.GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress { HightAddress = 6912, LowAddress = 0 }
            };
            result.Add(rci);
            return result;
        }
        /// <summary>
        /// 得到电流增益的读数指令数组 如果该指令没有的话 就返回null或者空数组都可以
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // There is no read command for the gain, so callers get null.
            return null;
        }
        #endregion

        #region 寄存器6的定义以及发送 接收函数 第一组寄存器
        public int FirstDataLen
        {
            get { return 8; }
        }

        public int FirstStartIndex
        {
            get
            {
                // Same value as SpecialRegisterAddr, typed as int; 6912 << 16 fits within the int
                // range.
                return 6912 << 16; 
            }
        }

        public int FirstRegisterAddr
        {
            get { return 768; }
        }

        /// <summary>
        /// 设置读回的 6号寄存器数值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length <8)
            {
                return false;
            }
            // Bytes are taken in pairs, low byte first, in the order red, green, blue, VRed. Bytes
            // after the eighth are ignored, and a null or shorter array changes nothing.
            RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// 得到该组寄存器的数据数据数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Only the low byte of each FirstRegValue is emitted, and the high-byte slots carry
            // the constants 2, 2, 2 and 0. Passing this array to FromFirstGroupBytes therefore
            // sets those high bytes to the constants.
            return new byte[] { (byte)RedProperty.FirstRegValue, 2, (byte)GreenProperty.FirstRegValue, 2, (byte)BlueProperty.FirstRegValue, 2, (byte)VRedProperty.FirstRegValue, 0 };
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // No command object is built for the first group, so the method returns null.
            return null;
        }
        #endregion

        #region 坏点检测参数 6 寄存器 当前增益值，二进制第 7位起为低，8b

        public int ErrRedGain
        {
            get
            {
                // Forwards to red's ErrorCurrentGain in FirstRegValue bits 7..0, which uses the
                // same 42-code shift as the main gain; the incoming int is cast to ushort.
                return RedProperty.ErrorCurrentGain;
            }
            set
            {
                RedProperty.ErrorCurrentGain = (ushort)value;
            }
        }


        public int ErrGreenGain
        {
            get
            {
                return GreenProperty.ErrorCurrentGain;
            }
            set
            {
                GreenProperty.ErrorCurrentGain = (ushort)value;
            }
        }

        public int ErrBlueGain
        {
            get
            {
                return BlueProperty.ErrorCurrentGain;
            }
            set
            {
                BlueProperty.ErrorCurrentGain = (ushort)value;
            }
        }
        #endregion

        /// <summary>
        /// Writes the same bit range of one register in red, green and blue and leaves VRed
        /// unchanged; the shared-setting getters then read red alone. Parameters are the high bit,
        /// then the low bit.
        /// </summary>
        private void  SetRegDefaultValue(int index, ushort val, byte max, byte min)
        {
            RedProperty.RegisterArray[index] = RedProperty.RegisterArray[index].SetBitsValue(max, min, val);
            GreenProperty.RegisterArray[index] = GreenProperty.RegisterArray[index].SetBitsValue(max, min, val);
            BlueProperty.RegisterArray[index] = BlueProperty.RegisterArray[index].SetBitsValue(max, min, val);
        }
    }
}
