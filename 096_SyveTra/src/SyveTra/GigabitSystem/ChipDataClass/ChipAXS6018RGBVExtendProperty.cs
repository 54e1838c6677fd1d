/*
 * Keeps the chip's register settings in six byte arrays, three of 8 bytes and three of 6. Each
 * setting is a property that reads or writes a bit range inside one array byte through
 * ByteOperation, so the arrays are the only state the properties, serialization to a table and
 * copying share. ToArray lays each array into a parameter table at the offset equal to its group's
 * register address, and FromArray reads them back from the same offsets. The current-gain members
 * build a 16-step gain table on first use, convert between gain and current, and build the command
 * that sends the first group.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public partial class ChipAXS6018RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor,IThirdGroupRegistor, IFourthGroupRegistor, IFifthGroupRegistor,ISixthGroupRegistor, ICurrentGainChip
    {
        #region 寄存器参数 

        /// <summary>
        /// Length of the first three groups; the fourth to sixth groups use the 6-byte length
        /// below.
        /// </summary>
        private const int RegistorDataLen = 8;

        private const int FourRegistorDataLen = 6;

        /// <summary>
        /// Reported only as the first group's start index; the second and third groups report 8,
        /// and the other three report 0.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x2000000;

        #region 第一组
        /// <summary>
        /// Each register address doubles as the byte offset used by ToArray and FromArray. 0x8d is
        /// offset 141, so this group fills bytes 141 to 148.
        /// </summary>
        public int FirstRegisterAddr { get => 0x8d; }
        /// <summary>
        /// These arrays are public and CopyTo assigns new arrays to them on its target, so a
        /// reference to an old array held elsewhere stops tracking the object after a copy.
        /// </summary>
        public byte[] FirstRegData = new byte[RegistorDataLen];
        public int FirstDataLen { get { return RegistorDataLen; } }
        public int FirstStartIndex { get { return ScannerCMDRegistorStartIndex; } }
        #endregion

        #region 基本点屏第二组

        /// <summary>
        /// Offset 234, bytes 234 to 241. Bytes 0 to 5 hold the low bytes of weights 8 to 13, and
        /// bytes 6 and 7 hold LineCP and CtrlEndPoint.
        /// </summary>
        public int SecondRegisterAddr { get => 0xea; }
        public byte[] SecondRegData = new byte[RegistorDataLen];
        public int SecondDataLen { get { return RegistorDataLen; } }
        public int SecondStartIndex { get { return RegistorDataLen; } }
        #endregion

        #region 第三组
        /// <summary>
        /// Offset 113, bytes 113 to 120; all eight bytes are the low bytes of weights 0 to 7.
        /// </summary>
        public int ThirdRegisterAddr { get => 0x71; }
        public byte[] ThirdRegData = new byte[RegistorDataLen];
        public int ThirdDataLen { get { return RegistorDataLen; } }
        public int ThirdDataStartIndex { get { return RegistorDataLen; } }
        #endregion

        #region 第四组
        /// <summary>
        /// Offset 245, six bytes ending at 250.
        /// </summary>
        public int FourthRegisterAddr { get => 0xF5; }
        public byte[] FourthRegData = new byte[FourRegistorDataLen];
        public int FourthDataLen { get { return FourRegistorDataLen; } }
        public int FourthStartIndex { get { return 0x00; } }
        #endregion

        #region 第五组
        /// <summary>
        /// Offset 344, bytes 344 to 349, directly before the sixth group at 350 to 355.
        /// </summary>
        public int FifthRegisterAddr { get => 0x158; }
        public byte[] FifthRegData = new byte[FourRegistorDataLen];
        public int FifthDataLen { get => FourRegistorDataLen; }
        public int FifthStartIndex { get => 0x00; }
        #endregion
        #region 第六组
        public int SixthRegisterAddr { get => 0x15E; }
        public byte[] SixthRegData = new byte[FourRegistorDataLen];
        public int SixthDataLen { get { return FourRegistorDataLen; } }
        public int SixthStartIndex { get { return 0x00; } }
        #endregion
        #endregion


        #region 参数与寄存器对应属性

        #region 第一组
        public override bool IsUseNewModule { get { return true; } }
        #endregion

        #region 第3组
        /// <summary>
        /// Uses bits 5..0 of FifthRegData[5]. Like every property below, the setter passes the
        /// current byte to SetBitsValue and stores back the result, a read-modify-write of that one
        /// byte.
        /// </summary>
        public byte FirstLineDark
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FifthRegData[5], 5, 0);
            }
            set
            {
                FifthRegData[5] = ByteOperation.SetBitsValue(FifthRegData[5], 5, 0, value);
            }
        }

        /// <summary>
        /// Uses the whole of FifthRegData[1], so values run 0 to 255.
        /// </summary>
        public byte ChargingOften
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FifthRegData[1], 7, 0);
            }
            set
            {
                FifthRegData[1] = ByteOperation.SetBitsValue(FifthRegData[1], 7, 0, value);
            }
        }
        #endregion

        #region 第4组
        /// <summary>
        /// Uses the whole of FourthRegData[1].
        /// </summary>
        public byte LineShadowTime
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FourthRegData[1], 7, 0);
            }
            set
            {
                FourthRegData[1] = ByteOperation.SetBitsValue(FourthRegData[1], 7, 0, value);
            }
        }

        /// <summary>
        /// Shares FourthRegData[2] with MultilevelCurrent. This property uses bits 1..0 (values 0
        /// to 3), while MultilevelCurrent uses bit 4.
        /// </summary>
        public byte ShadowChargingMode
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FourthRegData[2], 1, 0);
            }
            set
            {
                FourthRegData[2] = ByteOperation.SetBitsValue(FourthRegData[2], 1, 0, value);
            }
        }

        /// <summary>
        /// Bits 3..0 of FourthRegData[5], values 0 to 15.
        /// </summary>
        public byte AdditionalField
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FourthRegData[5], 3, 0);
            }
            set
            {
                FourthRegData[5] = ByteOperation.SetBitsValue(FourthRegData[5], 3, 0, value);
            }
        }
        #endregion

        #region 第5组

        #region 1
        /// <summary>
        /// Sits in the first group at byte 6, bits 3..0, beside the colour gains in bytes 0, 2 and
        /// 4. It is therefore also carried by the current-gain send command, which sends the whole
        /// first group.
        /// </summary>
        public byte HighGrayGain
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FirstRegData[6], 3, 0);
            }
            set
            {
                FirstRegData[6] = ByteOperation.SetBitsValue(FirstRegData[6], 3, 0, value);
            }
        }

        /// <summary>
        /// 多级电流使能
        /// </summary>
        public bool MultilevelCurrent
        {
            // True only when bit 4 of FourthRegData[2] reads back as 1; setting writes 1 or 0 into
            // that bit.
            get
            {
                return ByteOperation.GetBitsValue(this.FourthRegData[2], 4, 4) == 1;
            }
            set
            {
                FourthRegData[2] = ByteOperation.SetBitsValue(FourthRegData[2], 4, 4, (byte)(value ? 1 : 0));
            }
        }
        #endregion

        #region 2
        /// <summary>
        /// Uses the whole of SixthRegData[0].
        /// </summary>
        public byte BlackLine
        {
            get
            {
                return ByteOperation.GetBitsValue(SixthRegData[0], 7, 0);
            }
            set
            {
                SixthRegData[0] = ByteOperation.SetBitsValue(SixthRegData[0], 7, 0, value);
            }
        }
        #endregion

        #region 3
        /// <summary>
        /// Shares FourthRegData[0] with the three discharge flags. This property takes bits 3..0,
        /// DischargeR takes bit 7, DischargeG bit 6 and DischargeB bit 5. No property here uses bit
        /// 4.
        /// </summary>
        public byte DischargeTime
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FourthRegData[0], 3, 0);
            }
            set
            {
                FourthRegData[0] = ByteOperation.SetBitsValue(FourthRegData[0], 3, 0, value);
            }
        }
        public bool DischargeR
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FourthRegData[0], 7, 7) == 1;
            }
            set
            {
                FourthRegData[0] = ByteOperation.SetBitsValue(FourthRegData[0], 7, 7, (byte)(value ? 1 : 0));
            }
        }
        public bool DischargeG
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FourthRegData[0], 6, 6) == 1;
            }
            set
            {
                FourthRegData[0] = ByteOperation.SetBitsValue(FourthRegData[0], 6, 6, (byte)(value ? 1 : 0));
            }
        }
        public bool DischargeB
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FourthRegData[0], 5, 5) == 1;
            }
            set
            {
                FourthRegData[0] = ByteOperation.SetBitsValue(FourthRegData[0], 5, 5, (byte)(value ? 1 : 0));
            }
        }
        #endregion

        #region 4
        /// <summary>
        /// Red, green and blue Rext use the low four bits of FifthRegData bytes 0, 2 and 4. Byte 1
        /// is ChargingOften, byte 5 is FirstLineDark, and no property here uses byte 3.
        /// </summary>
        public byte RextR
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FifthRegData[0], 3, 0);
            }
            set
            {
                FifthRegData[0] = ByteOperation.SetBitsValue(FifthRegData[0], 3, 0, value);
            }
        }

        public byte RextG
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FifthRegData[2], 3, 0);
            }
            set
            {
                FifthRegData[2] = ByteOperation.SetBitsValue(FifthRegData[2], 3, 0, value);
            }
        }

        public byte RextB
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FifthRegData[4], 3, 0);
            }
            set
            {
                FifthRegData[4] = ByteOperation.SetBitsValue(FifthRegData[4], 3, 0, value);
            }
        }
        #endregion

        #region 5
        /// <summary>
        /// Bit 0 of FourthRegData[3]; LineTubeDischargeEnable is bit 0 of the next byte.
        /// </summary>
        public bool TubeDischargeEnable
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FourthRegData[3], 0, 0) == 1;
            }
            set
            {
                FourthRegData[3] = ByteOperation.SetBitsValue(FourthRegData[3], 0, 0, (byte)(value ? 1 : 0));
            }
        }

        public bool LineTubeDischargeEnable
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FourthRegData[4], 0, 0) == 1;
            }
            set
            {
                FourthRegData[4] = ByteOperation.SetBitsValue(FourthRegData[4], 0, 0, (byte)(value ? 1 : 0));
            }
        }
        #endregion

        #region 6
        /// <summary>
        /// Seven bits, 6..0 of SixthRegData[2], so values run 0 to 127; the default of 50 fits.
        /// </summary>
        public byte Contrast
        {
            get
            {
                return ByteOperation.GetBitsValue(this.SixthRegData[2], 6, 0);
            }
            set
            {
                SixthRegData[2] = ByteOperation.SetBitsValue(SixthRegData[2], 6, 0, value);
            }
        }
        #endregion

        #region 7
        /// <summary>
        /// The global gamma brightness uses whole byte 1 of the sixth group; the red, green and
        /// blue ones below use bytes 3, 4 and 5.
        /// </summary>
        public byte GammaGloablBright
        {
            get
            {
                return ByteOperation.GetBitsValue(this.SixthRegData[1], 7, 0);
            }
            set
            {
                SixthRegData[1] = ByteOperation.SetBitsValue(SixthRegData[1], 7, 0, value);
            }
        }
        #endregion

        #region 8
        public byte GammaRBright
        {
            get
            {
                return ByteOperation.GetBitsValue(this.SixthRegData[3], 7, 0);
            }
            set
            {
                SixthRegData[3] = ByteOperation.SetBitsValue(SixthRegData[3], 7, 0, value);
            }
        }
        #endregion

        #region 9
        public byte GammaGBright
        {
            get
            {
                return ByteOperation.GetBitsValue(this.SixthRegData[4], 7, 0);
            }
            set
            {
                SixthRegData[4] = ByteOperation.SetBitsValue(SixthRegData[4], 7, 0, value);
            }
        }
        #endregion

        #region 10
        public byte GammaBBright
        {
            get
            {
                return ByteOperation.GetBitsValue(this.SixthRegData[5], 7, 0);
            }
            set
            {
                SixthRegData[5] = ByteOperation.SetBitsValue(SixthRegData[5], 7, 0, value);
            }
        }
        #endregion

        #region 11
        /// <summary>
        /// Whole byte SecondRegData[6], outside the six bytes WeightValueConfig uses.
        /// </summary>
        public byte LineCP
        {
            get
            {
                return ByteOperation.GetBitsValue(this.SecondRegData[6], 7, 0);
            }
            set
            {
                SecondRegData[6] = ByteOperation.SetBitsValue(SecondRegData[6], 7, 0, value);
            }
        }
        #endregion

        #region 12
        /// <summary>
        /// Whole byte SecondRegData[7].
        /// </summary>
        public byte CtrlEndPoint
        {
            get
            {
                return ByteOperation.GetBitsValue(this.SecondRegData[7], 7, 0);
            }
            set
            {
                SecondRegData[7] = ByteOperation.SetBitsValue(SecondRegData[7], 7, 0, value);
            }
        }
        #endregion

        #endregion

        #region 第6组

        #region 1~14

        /// <summary>
        /// 显示屏的权重参数(共14级)
        /// </summary>
        public ushort[] WeightValueConfig
        {
            // Builds a new array on every read, so changing an element of the returned array
            // changes no register; assign a whole array to write.
            get
            {
                ushort[] result = new ushort[14];
                //最高位再次组合分配
                for (int i = 0; i < result.Length; i++)
                {
                    byte j = (byte)(i % 8);
                    if (i < 8)
                    {
                        // A weight below index 8 takes its high bit from bit i of FirstRegData[1]
                        // and its low byte from ThirdRegData[i]. With bit 2 set and
                        // ThirdRegData[2] = 0x34, weight 2 is 0x134 = 308.
                        result[i] =(ushort)(ByteOperation.GetBitsValue(this.FirstRegData[1], j, j) << 8 | this.ThirdRegData[j]);
                    }
                    else 
                    {
                        // Weights 8 to 13 use j = i − 8, so bits 0 to 5 of FirstRegData[3] and
                        // SecondRegData[0] to [5]. Weight 10, for example, reads bit 2 and
                        // SecondRegData[2].
                        result[i] = (ushort)(ByteOperation.GetBitsValue(this.FirstRegData[3], j, j) << 8 | this.SecondRegData[j]);
                    }
                }
                return result;
            }
            set
            {
                // Arrays shorter than 14 are ignored with no change and no error; elements after
                // index 13 are never read.
                if (!(value.Length < 14))
                {
                    for (int i = 0; i < 14; i++)
                    {
                        byte j = (byte)(i % 8);
                        if (i < 8)
                        {
                            // The weight shifted right by 8 goes into bit j and its low byte into
                            // the matching data byte. Writing 308 therefore puts 1 into the bit
                            // and 0x34 into the byte.
                            FirstRegData[1] = ByteOperation.SetBitsValue(FirstRegData[1], j, j, (byte)(value[i] >> 8));
                            this.ThirdRegData[j] = (byte)value[i];
                        }
                        else
                        {
                            FirstRegData[3] = ByteOperation.SetBitsValue(FirstRegData[3], j, j, (byte)(value[i] >> 8));
                            this.SecondRegData[j] = (byte)value[i];
                        }
                    }
                }
            }
        }
        #endregion

        #region 15,16,17

        /// <summary>
        /// 红色1级电流增益大小
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            // Bits 3..0 of FirstRegData[0], values 0 to 15. The setter casts the int to byte
            // before writing, and XmlSerializer skips this property.
            get
            {
                return ByteOperation.GetBitsValue(this.FirstRegData[0], 3, 0);
            }
            set
            {
                FirstRegData[0] = ByteOperation.SetBitsValue(FirstRegData[0], 3, 0, (byte)value);
            }
        }

        /// <summary>
        /// 绿色1级电流增益大小
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            // Same layout as RedGain, in bits 3..0 of FirstRegData[2]; BlueGain uses
            // FirstRegData[4].
            get
            {
                return ByteOperation.GetBitsValue(this.FirstRegData[2], 3, 0);
            }
            set
            {
                FirstRegData[2] = ByteOperation.SetBitsValue(FirstRegData[2], 3, 0, (byte)value);
            }
        }

        /// <summary>
        /// 蓝色1级电流增益大小
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return ByteOperation.GetBitsValue(this.FirstRegData[4], 3, 0);
            }
            set
            {
                FirstRegData[4] = ByteOperation.SetBitsValue(FirstRegData[4], 3, 0, (byte)value);
            }
        }

        /// <summary>
        /// 紫色1级电流增益大小
        /// </summary>
        [XmlIgnore]
        public int VRedGain { get; set; }
        #endregion
        #endregion

        #endregion
        #region ICurrentGainChip

        /// <summary>
        /// Reported false. GetCurrentGainSendCmds takes its data from the in-memory first group.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 电流档位与寄存器值的扩大倍数
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set
            {
                _gainMappingScale = value;
            }
        }
        /// <summary>
        /// Starts at 0 and changes only through the GainMappingScale setter.
        /// </summary>
        private int _gainMappingScale = 0;


        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Built on first read. Assigning null makes the next read rebuild the default
                // table, so this getter never hands back null.
                if (_currentGainStepInfo == null)
                {
                    _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
                }

                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }
        private CurrentGainStepInfo _currentGainStepInfo;

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            var currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 16;//固定最大16步，这样做的目的是为了与其他芯片兼容（如AX5345S，9步）
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)//增益映射表
            {
                // Step i maps to register value i and gain i, so the default table runs 0 to 15
                // with the register value equal to the gain.
                var currentInfo = new RegistorGainMapping()
                {RegistorValue = (byte)(i), CurrentGain = (byte)i };
                currentGainStepInfo.GainStepMapping.Add(i, currentInfo);
            }

            return currentGainStepInfo;
        }

        /// <summary>
        /// 根据电流增益 获得红色电流增益大小
        /// </summary>
        /// <param name="resitanceValue">定流电阻</param>
        /// <param name="currentGain">电流增益</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float redCurrent = 0;
            // Current = 0.6 × gain × 24000 / resistance, so gain 5 with 2000 gives 36. Float
            // division means a zero resistance yields infinity, or NaN at zero gain, rather than
            // throwing.
            redCurrent = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return redCurrent;
        }

        /// <summary>
        /// 根据红色电流增益 获得电流增益大小
        /// </summary>
        /// <param name="resitanceValue">定流电阻</param>
        /// <param name="current">红色电流增益</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float redCurrentGain = 0;
            // Inverse of GetCurrentFromGain: 36 × 2000 / 14400 = 5.
            redCurrentGain = (current * resitanceValue) / (0.6f * 24 * 1000);
            return redCurrentGain;
        }

        /// <summary>
        /// 得到默认电流设置
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // The default step is fixed at 3, which with the built-in table is register value 3
            // and gain 3. A replacement CurrentGainStepInfo needs an entry for step 3.
            defalutStep = 3;
            RegistorGainMapping currentInfo = this.CurrentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = currentInfo.RegistorValue;
            currentGain = currentInfo.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器值取得电流步数和电流档位大小
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Register values per step, truncated to an integer. 16 steps give 1, so the step
            // equals the register value; 8 steps give 2, so register 7 becomes step 3. More than
            // 16 steps make this 0, and the next division then throws DivideByZeroException.
            int regScale = (int)((double)16 / CurrentGainStepInfo.TotalStep);
            step = registorValue / regScale;
            // The computed step must be a key in the mapping; the result is that step's gain, not
            // the register value.
            currentGain = CurrentGainStepInfo.GainStepMapping[step].CurrentGain;
            //根据档位0~16设置增益，取得实际显示的步数和这些步数下的红色电流增益，另外也设定了修正也是这张表格进行修正的
           
        }

        /// <summary>
        /// 得到增益范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (this.CurrentGainStepInfo != null)
            {
                //从增益映射表取得
                int maxStep = CurrentGainStepInfo.TotalStep;//由xml文件中的<TotalStep>16</TotalStep>决定
                // Minimum is the gain at step 0 and maximum the gain at step TotalStep − 1: 0 and
                // 15 in the default table.
                minGain = CurrentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = CurrentGainStepInfo.GainStepMapping[maxStep - 1].CurrentGain;
            }
        }
        #endregion

        #region 电流增益发送命令列表
        /// <summary>
        /// 电流增益设置：ILN电流命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo>  GetCurrentGainSendCmds()
        {
            // 周期包头 + 内容(地址高位+地址低位+数据)+ 校验
            var list = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    // Targets high address 0x200 with the first group's register address as the
                    // low part, the group that holds the colour gains. RegisterData is the live
                    // FirstRegData array, not a copy, so later property writes change the bytes
                    // this command carries.
                    Address=new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x200,
                        LowAddress=0x8d//Register1的低地址
                    },
                    RegisterData=GetFirstGroupBytes(),//Register1
                    RegisterType = RegisterGroupType.RG_ALL
                }
            };
            return list;
        }

        /// <summary>
        /// No read commands are provided; callers get null, not an empty list.
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }
        #endregion


        #region 构造函数
        public ChipAXS6018RGBVExtendProperty()
        {
            // The register arrays start all zero until SetChipRegisterDefaultValue fills in
            // working values.
            ChipType = ChipType.RT_Chip5058;
        }
        #endregion

        #region 通用方法接口
        /// <summary>
        /// 设置默认寄存器参数
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Several of these settings share bytes: FourthRegData[0] holds the discharge time and
            // flags, and FourthRegData[2] holds ShadowChargingMode and MultilevelCurrent. Each
            // setter reads the current byte and stores the result for its own bit range.
            this.FirstLineDark = 1;                               //  首行防暗
            this.ChargingOften = 6;                              // 充电斩波
            this.LineShadowTime = 8;                            //   行消隐时间
            this.ShadowChargingMode = 1;                      //     消隐充电方式
            this.AdditionalField = 0;                        //       附加场设置
            this.HighGrayGain = 0;                          //        亮度
            this.MultilevelCurrent = true;                   //       多级电流使能
            this.BlackLine = 0;                             //       控制黑条
            this.DischargeTime = 0;                        //        tube消隐时间
            this.DischargeR = false;                      //         RGB三使能
            this.DischargeG = false;
            this.DischargeB = false;
            this.RextR = 4;                              //          红色Rext
            this.RextG = 4;
            this.RextB = 4;
            this.RedGain = 5;                           //            红色电流增益
            this.GreenGain = 3;                        //             绿色电流增益
            this.BlueGain = 3;                         //              蓝色电流增益
            // VRedGain is a plain auto-property with no register byte behind it, so this value
            // never reaches ToArray, the send command or CopyTo.
            this.VRedGain = 3;                        //               紫色电流增益
            this.Contrast = 50;                      //                对比度
            this.GammaGloablBright = 255;           //                 亮度配置
            this.GammaRBright = 255;
            this.GammaGBright = 255;
            this.GammaBBright = 255;
            this.LineCP = 4;                       //                    行CP
            this.CtrlEndPoint = 8;                //                      启动结束
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        /// <param name="data">字节数组</param>
        /// <returns>true 成功，false 失败</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Needs a table longer than 368 bytes; a null or shorter array returns false with
            // nothing written. The highest group, the sixth, ends at offset 355.
            if (data != null && data.Length > 368)
            {
                byte[] groupRegData = null;
                groupRegData = GetFirstGroupBytes();
                if (groupRegData != null && groupRegData.Length > 0)
                {
                    // Each group is copied to the offset equal to its register address; the first
                    // group, for instance, lands in bytes 141 to 148.
                    Array.Copy(groupRegData, 0, data, this.FirstRegisterAddr, groupRegData.Length);
                }

                groupRegData = GetSecondGroupBytes();
                if (groupRegData != null && groupRegData.Length > 0)
                {
                    Array.Copy(groupRegData, 0, data, this.SecondRegisterAddr, groupRegData.Length);
                }

                groupRegData = GetThirdGroupBytes();
                if (groupRegData != null && groupRegData.Length > 0)
                {
                    Array.Copy(groupRegData, 0, data, this.ThirdRegisterAddr, groupRegData.Length);
                }

                groupRegData = GetFourthGroupBytes();
                if (groupRegData != null && groupRegData.Length > 0)
                {
                    Array.Copy(groupRegData, 0, data, this.FourthRegisterAddr, groupRegData.Length);
                }

                groupRegData = GetFifthGroupBytes();
                if (groupRegData != null && groupRegData.Length > 0)
                {
                    Array.Copy(groupRegData, 0, data, this.FifthRegisterAddr, groupRegData.Length);
                }

                groupRegData = GetSixthGroupBytes();
                if (groupRegData != null && groupRegData.Length > 0)
                {
                    Array.Copy(groupRegData, 0, data, this.SixthRegisterAddr, groupRegData.Length);
                }

                //取消不必要的控制
                data[14] = 0x00;
                // These three bytes are cleared after all group copies. None of the group ranges
                // covers 14, 35 or 130, so clearing them leaves register data untouched.
                data[35] = 0x00;
                data[130] = 0x00;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 从Byte数组转化为当前属性值
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="scanProperty">扫描板属性</param>
        /// <returns>true 成功，false 失败</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly MAX_PARAMETER_TABLE_LEN is accepted; a null array throws
            // when Length is read.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            byte[] groupRegData = null;
            // One 8-byte buffer serves all six groups. For the 6-byte groups only its first six
            // bytes are refreshed, and the From methods copy just their own array length, so the
            // two stale bytes are ignored.
            groupRegData = new byte[RegistorDataLen];
            Array.Copy(data, this.FirstRegisterAddr, groupRegData, 0, RegistorDataLen);
            FromFirstGroupBytes(groupRegData);

            Array.Copy(data, this.SecondRegisterAddr, groupRegData, 0, RegistorDataLen);
            FromSecondGroupBytes(groupRegData);

            Array.Copy(data, this.ThirdRegisterAddr, groupRegData, 0, RegistorDataLen);
            FromThirdGroupBytes(groupRegData);

            Array.Copy(data, this.FourthRegisterAddr, groupRegData, 0, FourRegistorDataLen);
            FromFourthGroupBytes(groupRegData);

            Array.Copy(data, this.FifthRegisterAddr, groupRegData, 0, FourRegistorDataLen);
            FromFifthGroupBytes(groupRegData);

            Array.Copy(data, this.SixthRegisterAddr, groupRegData, 0, FourRegistorDataLen);
            FromSixthGroupBytes(groupRegData);
            // Stores this instance itself, not a copy, so later edits to this object show through
            // scanProperty.
            scanProperty.ChipPropey = this;
            return true;
        }

        /// <summary>
        /// 扩展点屏属性拷贝到某个对象里面
        /// </summary>
        /// <param name="obj">待拷贝对象</param>
        /// <returns>true 成功，false 失败</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipAXS6018RGBVExtendProperty))
            {
                return false;
            }
            // Only the six register arrays are copied; VRedGain, GainMappingScale and
            // CurrentGainStepInfo on the target keep their own values.
            ChipAXS6018RGBVExtendProperty temp = (ChipAXS6018RGBVExtendProperty)obj;
            // Each register array is copied, so the target and any clone keep their own bytes.
            temp.FirstRegData = (byte[])this.FirstRegData.Clone();
            temp.SecondRegData = (byte[])this.SecondRegData.Clone();
            temp.ThirdRegData = (byte[])this.ThirdRegData.Clone();
            temp.FourthRegData = (byte[])this.FourthRegData.Clone();
            temp.FifthRegData = (byte[])this.FifthRegData.Clone();
            temp.SixthRegData = (byte[])this.SixthRegData.Clone();
            return true;
        }

        /// <summary>
        /// 克隆属性
        /// </summary>
        /// <returns>克隆对象</returns>
        public override object Clone()
        {
            // The constructor sets ChipType, and CopyTo succeeds for a fresh instance of this
            // type, so this returns a new object with the same register bytes.
            ChipAXS6018RGBVExtendProperty extribpty = new ChipAXS6018RGBVExtendProperty();
            if (this.CopyTo(extribpty))
            {
                return extribpty;
            }
            return null;
        }
        #endregion


        #region 字节操作
        public byte[] GetFirstGroupBytes()
        {
            // Returns the live array, not a copy, so writes into it change this object's
            // registers; the other Get methods below behave the same way.
            return FirstRegData;
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            // Rejects null or short input by returning false with no change. Longer input is
            // accepted, and only the first group-length bytes are used; the other From methods
            // below follow the same rule.
            if (data == null || data.Length < FirstDataLen)
                return false;
            Array.Copy(data, FirstRegData, FirstRegData.Length);
            return true;
        }

        public byte[] GetSecondGroupBytes()
        {
            return SecondRegData;
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < SecondDataLen)
                return false;
            Array.Copy(data, SecondRegData, SecondRegData.Length);
            return true;
        }

        public byte[] GetThirdGroupBytes()
        {
            return this.ThirdRegData;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null || data.Length < ThirdDataLen)
                return false;
            Array.Copy(data, ThirdRegData, ThirdRegData.Length);
            return true;
        }

        public byte[] GetFourthGroupBytes()
        {
            return FourthRegData;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < FourthDataLen)
                return false;
            Array.Copy(data, FourthRegData, FourthRegData.Length);
            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            // No per-group command list is given for the fourth group; callers receive null.
            return null;
        }

        public byte[] GetFifthGroupBytes()
        {
            return FifthRegData;
        }

        public bool FromFifthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < FifthDataLen)
                return false;
            Array.Copy(data, FifthRegData, FifthRegData.Length);
            return true;
        }

        public byte[] GetSixthGroupBytes()
        {
            return SixthRegData;
        }

        public bool FromSixthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < SixthDataLen)
                return false;
            Array.Copy(data, SixthRegData, SixthRegData.Length);
            return true;
        }
        #endregion
    }
}
