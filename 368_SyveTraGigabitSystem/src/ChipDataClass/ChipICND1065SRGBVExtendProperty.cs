/*
 * Holds the ICND1065S register image for four sets (red, green, blue and a fourth VRed set) and
 * converts it to and from the byte layouts the scan board exchanges. Most shared properties read
 * from the red set and write one value to red, green and blue, leaving VRed alone.
 * GetSpecialGroupBytes and FromSpecialGroupBytes pack and unpack 34 registers as 8-byte groups,
 * and the gain send command uses the same image. A 128-step gain table built in the constructor
 * backs the gain lookups, and ToArray and FromArray handle fixed bytes of a 256-byte board block.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflectAttribute]
    public class ChipICND1065SRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        private int _gainMappingScale;
        /// <summary>
        /// GetDefaultGain and GetStepCurrentGain index this table directly, so any replacement must
        /// hold steps 0 to TotalStep-1 and must contain step 124.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// This is the number of 16-bit registers per colour set. Each register takes 8 bytes in
        /// the packed layout (two per set), so 34 registers make 272 bytes, and
        /// SetChipRegisterDefaultValue fills indices 0x00 to 0x21.
        /// </summary>
        public readonly int REG_LENGTH = 34;

        /// <summary>
        /// Each set keeps its own RegValue array, and the packed groups place the four sets' words
        /// side by side.
        /// </summary>
        public ChipICND1065SExtendProperty RedProperty = new ChipICND1065SExtendProperty();
        public ChipICND1065SExtendProperty GreenProperty = new ChipICND1065SExtendProperty();
        public ChipICND1065SExtendProperty BlueProperty = new ChipICND1065SExtendProperty();
        /// <summary>
        /// VRed is packed into every group and holds the advanced-mode bit, but the shared setters
        /// and SetChipRegisterDefaultValue do not write it.
        /// </summary>
        public ChipICND1065SExtendProperty VRedProperty = new ChipICND1065SExtendProperty();


        /// <summary>
        /// This is the pattern for the shared properties below: the getter reads only the red set,
        /// and the setter copies one value into red, green and blue. The getter therefore reflects
        /// green and blue only while they match red. Here the ushort is narrowed to byte, so 300 is
        /// stored as 44.
        /// </summary>
        public ushort TheFirstSweepDarkCompensation
        {
            get { return RedProperty.TheFirstLineSlantsDarkCompensationTime; }
            set
            {
                RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)value;
                GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)value;
                BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)value;
            }
        }
        public ushort RefNumPerVs
        {
            get { return RedProperty.RefreshTheNumberOfClusters; }
            set
            {
                RedProperty.RefreshTheNumberOfClusters = value;
                GreenProperty.RefreshTheNumberOfClusters = value;
                BlueProperty.RefreshTheNumberOfClusters = value;
            }
        }
        public byte BeginTime
        {
            get { return RedProperty.BeginTime; }
            set
            {
                RedProperty.BeginTime = value;
                GreenProperty.BeginTime = value;
                BlueProperty.BeginTime = value;
            }
        }
        /// <summary>
        /// This property writes the same field as ScanType, after narrowing the value to byte, so a
        /// value of 256 is stored as scan type 0.
        /// </summary>
        public ushort NumToSubFiled
        {
            get { return (ushort)RedProperty.ScanType; }
            set
            {
                RedProperty.ScanType = (ScanType)(byte)value;
                GreenProperty.ScanType = (ScanType)(byte)value;
                BlueProperty.ScanType = (ScanType)(byte)value;
            }
        }
        /// <summary>
        /// This sets GclkNum on each colour, the field the calculator's per-scan formula multiplies
        /// by four. The getter narrows it to byte, so a GclkNum above 255 set directly on a colour
        /// reads back truncated.
        /// </summary>
        public byte SubField
        {
            get { return (byte)RedProperty.GclkNum; }
            set
            {
                RedProperty.GclkNum = value;
                GreenProperty.GclkNum = value;
                BlueProperty.GclkNum = value;
            }
        }
        public byte ShadowEliminationTime
        {
            get { return RedProperty.ShadowEliminationTime; }
            set
            {
                RedProperty.ShadowEliminationTime = value;
                GreenProperty.ShadowEliminationTime = value;
                BlueProperty.ShadowEliminationTime = value;
            }
        }
        public ScanType ScanType
        {
            get { return RedProperty.ScanType; }
            set
            {
                RedProperty.ScanType = value;
                GreenProperty.ScanType = value;
                BlueProperty.ScanType = value;
            }
        }
        /// <summary>
        /// G-lock P
        /// </summary>
        public byte GclkFreqP
        {
            // P, M and N feed the calculator's ratio R = P / M / N, so the three colours share one
            // ratio only while these setters are used.
            get { return RedProperty.GclkFreqP; }
            set
            {
                RedProperty.GclkFreqP = value;
                GreenProperty.GclkFreqP = value;
                BlueProperty.GclkFreqP = value;
            }
        }
        /// <summary>
        /// G-lock M
        /// </summary>
        public byte GclkFreqM
        {
            get { return RedProperty.GclkFreqM; }
            set 
            {
                RedProperty.GclkFreqM = value;
                GreenProperty.GclkFreqM = value;
                BlueProperty.GclkFreqM = value;
            }
        }

        /// <summary>
        /// G-lock N
        /// </summary>
        public byte GclkFreqN
        {
            get { return RedProperty.GclkFreqN; }
            set
            {
                RedProperty.GclkFreqN = value;
                GreenProperty.GclkFreqN = value;
                BlueProperty.GclkFreqN = value;
            }
        }
        /// <summary>
        /// 是否多扫校正
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Advanced mode is bit 0 of VRed register 0; the getter returns true only when
                // that bit is 1.
                int val = UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0);
                if (val != 0x1)
                {
                    return false;
                }
                return true;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 0x1 : 0x0));
            }
        }

        #region 构造函数

        public ChipICND1065SRGBVExtendProperty()
        {
            // The chip type is fixed and the gain table is built once here; this constructor does
            // not call SetChipRegisterDefaultValue.
            this.ChipType = new ChipType(ICND1065SConfigData.ChipType);
            this._currentGainStepInfo = this.CreateDefineCurrentGainStepInfo();
        }
        #endregion 构造函数

        #region ICopy

        /// <summary>
        /// Returns false for null or for another type without touching anything. Otherwise it
        /// assigns the shared fields first, then each set copies itself. The &amp;&amp; stops at
        /// the first failed copy, so later sets are left uncopied and the result is false.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICND1065SRGBVExtendProperty))
            {
                return false;
            }
            ChipICND1065SRGBVExtendProperty dest = (ChipICND1065SRGBVExtendProperty)obj;
            dest.IsAdvancedMode = this.IsAdvancedMode;
            dest.ScanType = this.ScanType;
            dest.SubField = this.SubField;
            if ( this.RedProperty.CopyTo(dest.RedProperty)
                && this.GreenProperty.CopyTo(dest.GreenProperty)
                && this.BlueProperty.CopyTo(dest.BlueProperty)
                && this.VRedProperty.CopyTo(dest.VRedProperty))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override object Clone()
        {
            // Clone fills a fresh default object through CopyTo and returns null rather than a
            // partial copy when any part fails.
            ChipICND1065SRGBVExtendProperty dest = new ChipICND1065SRGBVExtendProperty();
            if (this.CopyTo(dest))
            {
                return dest;
            }
            else
            {
                return null;
            }
        }
        #endregion ICopy

        #region ISpecialGroupCreator 成员

        public int SpecialDataLen
        {
            // Each register takes two bytes for each of the four sets: 34 * 8 = 272.
            get { return REG_LENGTH * 8; }
        }
        public UInt32 SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }
        public byte[] GetMySpecialGroupBytes(int index)
        {
            // This builds one register index as an 8-byte group in red, green, blue, VRed order,
            // with the low byte first in each word.
            byte[] retBytes = new byte[]{(byte)RedProperty.RegValue[index], (byte)(RedProperty.RegValue[index] >> 8),
                                         (byte)GreenProperty.RegValue[index], (byte)(GreenProperty.RegValue[index] >> 8),
                                         (byte)BlueProperty.RegValue[index], (byte)(BlueProperty.RegValue[index] >> 8),
                                         (byte)VRedProperty.RegValue[index], (byte)(VRedProperty.RegValue[index] >> 8)
                                        };
            return retBytes;
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Register i occupies bytes i*8 to i*8+7. For example, if red register 2 holds 0x0402,
            // bytes 16 and 17 are 0x02 and 0x04, and green, blue and VRed follow in bytes 18 to
            // 23.
            byte[] retBytes = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                retBytes[i * 8] = (byte)RedProperty.RegValue[i];
                retBytes[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);

                retBytes[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                retBytes[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);

                retBytes[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                retBytes[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);

                retBytes[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                retBytes[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            return retBytes;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null input or input shorter than 272 bytes is rejected before any write, so a failed
            // call leaves every register unchanged; trailing bytes beyond 272 are ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // This reverses GetSpecialGroupBytes: each even byte is the low half and the odd
                // byte after it the high half.
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }

        public byte[] GetRemoveBadPointsRegValue()
        {
            // The result has five 8-byte groups. GetRegValue fills only the red, green and blue
            // words, so bytes 6 and 7 of each group (the VRed slot) stay zero.
            byte[] ret = new byte[40];

            // Groups 0 to 4 take registers 5, 6, 9, 6 and 9 in that order. These copies must run
            // first, because the SetRegValue calls below edit bytes inside these groups.
            GetRegValue(0, 5, ref ret); 

            GetRegValue(1, 6, ref ret);

            GetRegValue(2, 9, ref ret);

            GetRegValue(3, 6, ref ret);

            GetRegValue(4, 9, ref ret);

            // Offsets 0, 8, 16, 24 and 32 are the first bytes of groups 0 to 4, so each call edits
            // the low bytes of one group's red, green and blue words.
            SetRegValue(0, 7, 0, 0x40, ref ret);

            // Bit [8] of t4cnt是(Bit [8] of t4_out_toggle and bit [8] of t4 cnt hold)加 1
            SetRegValue(8, 1, 0, 1, ref ret);
            //Bit [1] in reg_87(0x001b0008) -> 0 -> 1
            SetRegValue(16, 3, 3, 1, ref ret);
            //Bit[3]in reg_87(0x001b0008) -> 1 -> 0
            SetRegValue(24, 1, 0, 2, ref ret);
            //这个是为512设计的，没用，赋值为0全灭。赋值为0，不然计算有问题。
            SetRegValue(32, 3, 3, 0, ref ret);
            return ret;
        }

        private void GetRegValue(int nVal, int regIndex, ref byte[] regValue)
        {
            // nVal selects the 8-byte group to write, and regIndex selects the register copied
            // into it.
            regValue[nVal * 8] = (byte)RedProperty.RegValue[regIndex];
            regValue[nVal * 8 + 1] = (byte)(RedProperty.RegValue[regIndex] >> 8);

            regValue[nVal * 8 + 2] = (byte)GreenProperty.RegValue[regIndex];
            regValue[nVal * 8 + 3] = (byte)(GreenProperty.RegValue[regIndex] >> 8);

            regValue[nVal * 8 + 4] = (byte)BlueProperty.RegValue[regIndex];
            regValue[nVal * 8 + 5] = (byte)(BlueProperty.RegValue[regIndex] >> 8);
            
        }

        private void SetRegValue(int index, byte left, byte right, byte nVal, ref byte[] regValue)
        {
            // The same bit change is applied at index, index+2 and index+4, the three colour low
            // bytes of one group; high bytes and the VRed slot are not touched.
            regValue[index] = ByteOperation.SetBitsValue(regValue[index], left, right, nVal);
            regValue[index + 2] = ByteOperation.SetBitsValue(regValue[index + 2], left, right, nVal);
            regValue[index + 4] = ByteOperation.SetBitsValue(regValue[index + 4], left, right, nVal);
        }
        #endregion

        #region ICurrentGainChip Members
        [XmlIgnore]
        public int RedGain
        {
            // Each gain property goes straight to one set's Gain field, and the int is narrowed to
            // ushort on write.
            get { return RedProperty.Gain; }
            set { RedProperty.Gain = (ushort)value; }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.Gain; }
            set { GreenProperty.Gain = (ushort)value; }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.Gain; }
            set {BlueProperty.Gain = (ushort)value; }
        }
        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.Gain; }
            set { VRedProperty.Gain = (ushort)value; }
        }
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return true; }
        }
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter returns the stored table, which the lookups below also use.
            get 
            {
                return this._currentGainStepInfo;
            }
            set 
            {
                this._currentGainStepInfo = value;
            }
        }
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            // This builds 128 steps keyed by register value. Steps 0 to 63 give 0.5 + i/128 (0.5
            // up to 0.9921875), and steps 64 to 127 give 2i/128 (1.0 up to 1.984375), so the step
            // size doubles at 64.
            info.TotalStep = 128;
            for(int i=0;i<info.TotalStep;i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = i;
                if(i <= 0x3F)
                {
                    mapping.CurrentGain = (0.5f + (float)i / 128);
                }
                else
                {
                    mapping.CurrentGain = (2.0f * i) / 128;
                }
                info.GainStepMapping.Add(i, mapping);
            }
            return info;
        }
        /// <summary>
        /// 顶级公式 i=0.6*Gain*24*1000/resitance
        /// </summary>
        /// <param name="resitanceValue">采样电阻</param>
        /// <param name="currentGain">增益值</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // This works out as current = 14400 * gain / resistance; for example, gain 1.0 with
            // resistance 1000 gives 14.4. Because this is float arithmetic, a zero resistance
            // gives infinity or NaN rather than an exception.
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }
        /// <summary>
        /// 顶级公式反推  gain=i*resistor/14400.001
        /// </summary>
        /// <param name="resitanceValue">采样电阻</param>
        /// <param name="current">电流值</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // This is the inverse of GetCurrentFromGain: current 14.4 with resistance 1000 gives
            // gain 1.0.
            return current * resitanceValue / (0.6f * 24 * 1000);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // In the built-in table, step 124 maps to register value 124 and gain 248/128 =
            // 1.9375; the lookup reads whatever table is stored at the time.
            defalutStep = 0x7C;//124
            RegistorGainMapping mapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step, and values above the last step are
            // clamped. For example, 200 becomes 127 with gain 1.984375, while negative values go
            // to the lookup unchanged.
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table, both outputs stay 0; otherwise the first and last steps give the
            // range, 0.5 to 1.984375 for the built-in table.
            if (this._currentGainStepInfo != null)
            {
                int step = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[step - 1].CurrentGain;
            }
            
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // This is the same address as SpecialRegisterAddr, split into high word 0x1B00 and low
            // word 0x0000, and the payload is the full 272-byte group image.
            UInt32 addr = 0x1B000000;
            List<RegisterCmdInfo> specialCmds = new List<RegisterCmdInfo>();
            RegisterCmdInfo specialCmd = new RegisterCmdInfo();
            specialCmd.Address = new ChipCommonData.RegisterAddress() { HightAddress = (ushort)(addr >> 16), LowAddress = (ushort)addr };
            specialCmd.RegisterData = this.GetSpecialGroupBytes();
            specialCmd.RegisterType = RegisterGroupType.SerialSpecialData;
            specialCmds.Add(specialCmd);
            return specialCmds;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> readCmds = new List<ScanParamRegisterReadCmd>();
            UInt32 addr = 0x1B000000;
            ScanParamRegisterReadCmd readCmd = new ScanParamRegisterReadCmd();
            readCmd.ReadParamDataLength = this.SpecialDataLen;
            readCmd.Address = new ChipCommonData.RegisterAddress() { HightAddress = (ushort)(addr >> 16), LowAddress = (ushort)addr };
            readCmds.Add(readCmd);

            return null;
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
            get { return 0; }
        }

        /// <summary>
        /// 设置芯片的寄存器值为默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Fills all 34 register indices of red, green and blue, while VRed keeps its current
            // values. Five indices (0x06, 0x0F, 0x10, 0x13 and 0x15) take separate per-colour
            // values through the private overload.
            SetRegDefaultValue(0x00, 0x0200);
            SetRegDefaultValue(0x01, 0x033F);
            SetRegDefaultValue(0x02, 0x0402);
            SetRegDefaultValue(0x03, 0x050C);
            SetRegDefaultValue(0x04, 0x0602);
            SetRegDefaultValue(0x05, 0x0720);
            SetRegDefaultValue(0x06, 0x0C10, 0x0C1E, 0x0C1E);
            SetRegDefaultValue(0x07, 0x0D01);
            SetRegDefaultValue(0x08, 0x0E06);
            SetRegDefaultValue(0x09, 0x0F01);
            SetRegDefaultValue(0x0A, 0x10FF);
            SetRegDefaultValue(0x0B, 0x1121);
            SetRegDefaultValue(0x0C, 0x1201);
            SetRegDefaultValue(0x0D, 0x1300);
            SetRegDefaultValue(0x0E, 0x1604);
            SetRegDefaultValue(0x0F, 0x1815, 0x1815, 0x1825);
            SetRegDefaultValue(0x10, 0x1940, 0x1980, 0x1900);
            SetRegDefaultValue(0x11, 0x1C7F);
            SetRegDefaultValue(0x12, 0x1DFA);
            SetRegDefaultValue(0x13, 0x1E43, 0x1E46, 0x1E46);
            SetRegDefaultValue(0x14, 0x1F20);
            SetRegDefaultValue(0x15, 0x2009, 0x2009, 0x200D);
            SetRegDefaultValue(0x16, 0x2121);
            SetRegDefaultValue(0x17, 0x221C);
            SetRegDefaultValue(0x18, 0x2300);
            SetRegDefaultValue(0x19, 0x2408);
            SetRegDefaultValue(0x1A, 0x7000);
            SetRegDefaultValue(0x1B, 0x7100);
            SetRegDefaultValue(0x1C, 0x7200);
            SetRegDefaultValue(0x1D, 0x7300);
            SetRegDefaultValue(0x1E, 0x7400);
            SetRegDefaultValue(0x1F, 0xF000);
            SetRegDefaultValue(0x20, 0xF300);
            SetRegDefaultValue(0x21, 0xF600);
        }

        /// <summary>
        /// 当寄存器组中，所有成员的值都相同时，调用该函数，为所有的成员设置相同的值
        /// </summary>
        /// <param name="index">寄存器索引</param>
        /// <param name="val">寄存器中使用的参数值</param>
        public void SetRegDefaultValue(int index, ushort val)
        {
            // One value is written into the same index of the three colour sets, and VRed is not
            // changed.
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }

        /// <summary>
        /// 当寄存器组中，所有成员中的寄存器值不尽相同时，调用该函数，为所有成员设置各自的寄存器值
        /// </summary>
        /// <param name="index">寄存器索引</param>
        /// <param name="redRegValue">红色成员的寄存器值</param>
        /// <param name="greenRegValue">绿色成员的寄存器值</param>
        /// <param name="blueRegValue">蓝色成员的寄存器值</param>
        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RegValue[index] = redRegValue;
            GreenProperty.RegValue[index] = greenRegValue;
            BlueProperty.RegValue[index] = blueRegValue;
        }

        /// <summary>
        /// [ICND1065S]刷新前数据转换，该函数转换的结果为刷新前的低电平刷新下的数据
        /// [ICND1065S]索引                             值
        ///      14     0
        ///      35     驱动类型
        ///      93     g_DCLK_RESET初始值
        ///      94     g_DCLK_RESET初始值
        ///     141     PWM通道值
        ///    142     0
        ///    143     PWM通道值
        ///    144     0
        ///    145     PWM通道值
        ///    146     0
        ///    234     驱动芯片配置，选择驱动配置0 
        ///    235     0x01
        ///    236     驱动芯片配置，选择驱动配置0
        ///    237     0x01
        ///    238     驱动芯片配置，选择驱动配置0
        ///    239     0x01
        ///    245     输出延时参数滑块输出配置
        ///    246     0x00
        ///    247     输出延时参数滑块输出配置
        ///    248     0x00
        ///    249     输出延时参数滑块输出配置
        ///    250     0x00
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        /// <param name="data">放电前数据转换存储的地方</param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The buffer must hold at least 256 bytes. Only the listed bytes are written, and the
            // rest keep whatever the caller placed there.
            if (data == null || data.Length < 256)
            {
                return false;
            }
            data[35] = 35;

            // MaxGammaValue is stored little-endian, so 4095 puts 0xFF at 93 and 0x0F at 94; bits
            // above 16 are dropped.
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            data[14] = 0;
            // Each loop steps by 2 over three pairs: bytes 141, 143 and 145 get 0xAA, and 142, 144
            // and 146 get 0. The next two loops do the same at 234 to 239 and at 245 to 250.
            for (int i = 0; i < 3 * 2; i += 2)
            {
                data[141 + i] = 0xAA;
                data[142 + i] = 0x00;
            }
            for (int i = 0; i < 3 * 2; i += 2)
            {
                data[234 + i] = 0xAA;
                data[235 + i] = 0x01;
            }
            for (int i = 0; i < 3 * 2; i += 2)
            {
                data[245 + i] = 0x55;
                data[246 + i] = 0x00;
            }
            return true;
        }

        /// <summary>
        /// 将刷新前的低电平数据转换为属性ScanBoardProperty
        /// </summary>
        /// <param name="data">刷新前的低电平数据</param>
        /// <param name="scanProperty">需要转换成的属性类</param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 256)
            {
                return false;
            }

            // Only MaxGammaValue is read back, as a value from 0 to 65535; the constant bytes
            // ToArray writes are neither read nor checked.
            scanProperty.MaxGammaValue = data[93] | (data[94] << 8);

            return true;
        }
    }
}
