/*
 * Holds the register image of an MY9758RGBV chip as four channel objects (Red, Green, Blue, VRed),
 * each with six 16-bit registers, and converts it to and from byte groups. ToArray writes rows 0
 * and 1 as 8-byte little-endian groups at fixed offsets of the scan board parameter table, and
 * FromArray reads them back. Rows 2 to 5 form a 32-byte special group that is sent and read as the
 * current gain command. A 64-step table maps register values 0..63 to gain fractions. Scan-board
 * settings forward to the Red channel, and DCLK mode is stored on VRed.
 */
#region 命名空间

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

#endregion

#region 输出辅助类

namespace ChipMY9758.MY9758
{
    /// <summary>
    /// Exported through MEF as a ChipBaseExtendPropey. Every conversion below reads and writes the
    /// same four channel objects, so they act as one shared register image.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMY9758RGBVExtendProperty : ChipBaseExtendPropey, 
        ISpecialGroupRegistor, ICurrentGainChip, IFirstGroupRegistor,ISecondGroupRegistor        
    {
        #region 成员变量

        /// <summary>
        /// Number of 16-bit registers per channel, at indexes 0..5. GetOneGroupBytes and
        /// FromOneGroupBytes reject any index at or above this value, and the special group size of
        /// (6 - 2) * 8 = 32 bytes comes from it.
        /// </summary>
        public static int REG_LENGTH = 6;
        /// <summary>
        /// First register row of the special group, because rows 0 and 1 belong to the first and
        /// second merged groups. FromSpecialGroupBytes writes rows at i + 2, so the two stay in
        /// step only while this value is 2.
        /// </summary>
        public static int SpecialStart = 2;

        private const int RegistorDataLen = 8;
        /// <summary>
        /// Used as the start index of both merged groups.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x02000000;

        /// <summary>
        /// Besides its registers, Red also holds the scan-board settings exposed further down: scan
        /// count, refresh rate, grey scale, compensation and shadow time.
        /// </summary>
        public ChipMY9758ExtendProperty RedExtendProperty = new ChipMY9758ExtendProperty();
        public ChipMY9758ExtendProperty GreenExtendProperty = new ChipMY9758ExtendProperty();
        public ChipMY9758ExtendProperty BlueExtendProperty = new ChipMY9758ExtendProperty();
        /// <summary>
        /// Fourth channel. Its row 0 and row 1 words occupy bytes 6..7 of the merged groups, and it
        /// carries DCLKMode.
        /// </summary>
        public ChipMY9758ExtendProperty VRedExtendProperty = new ChipMY9758ExtendProperty();
              
        private bool _isAdvancedMode = false;
        /// <summary>
        /// Byte that FromArray reads from offset 113 of the parameter table and ToArray writes back
        /// there. It is separate from the DCLKMode property, which reads VRed instead.
        /// </summary>
        private byte _dclkMode = 0;

        #endregion

        #region 重载方法
        /// <summary>
        /// Always true for this chip.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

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

        /// <summary>
        /// 将当前对象实例复制到指定对象中
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or for another type, leaving the target untouched.
            // IsAdvancedMode is copied first, so if a channel copy then fails the target is
            // already partly changed; && stops at the first failing channel. _dclkMode,
            // GainMappingScale and CurrentGainStepInfo are not copied.
            if (obj == null) return false;
            if (!(obj is ChipMY9758RGBVExtendProperty)) return false;
            ChipMY9758RGBVExtendProperty to = (ChipMY9758RGBVExtendProperty)obj;
           
            to.IsAdvancedMode = this.IsAdvancedMode;
          
            if (RedExtendProperty.CopyTo(to.RedExtendProperty) && 
                GreenExtendProperty.CopyTo(to.GreenExtendProperty) &&
                BlueExtendProperty.CopyTo(to.BlueExtendProperty) &&
                VRedExtendProperty.CopyTo(to.VRedExtendProperty))
                return true;
            else return false;
        }


        public override object Clone()
        {
            // The constructor gives the new object its ChipType and its own step table, and CopyTo
            // then fills the channels. If the copy fails, the result is null rather than a
            // half-filled clone.
            ChipMY9758RGBVExtendProperty newProp = new ChipMY9758RGBVExtendProperty();
            if (this.CopyTo(newProp)) return newProp;
            return null;
        }

        #endregion

        public ChipMY9758RGBVExtendProperty()
        {
            // The step table is built per instance, so replacing CurrentGainStepInfo on one object
            // does not affect any other.
            this.ChipType = ChipType.MY9758RGBV;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 红色通道恒流源
        /// </summary>
        /// 
        [XmlIgnore]
        public int RedGain
        {
            get { return RedExtendProperty.CurrentGain; }
            set
            {
                // In the default unchecked context the cast keeps only the low 8 bits, so 300 is
                // stored as 44. The same applies to the other three gain setters.
                RedExtendProperty.CurrentGain = (byte)value;
            }
        }

        /// <summary>
        /// 绿色通道恒流源
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenExtendProperty.CurrentGain; }
            set
            {
                GreenExtendProperty.CurrentGain = (byte)value;
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueExtendProperty.CurrentGain; }
            set
            {
                BlueExtendProperty.CurrentGain = (byte)value;
            }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedExtendProperty.CurrentGain; }
            set
            {
                VRedExtendProperty.CurrentGain = (byte)value;
            }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Always true. The gain send command carries the whole of rows 2..5 for every channel,
            // not only the gain field.
            get { return true; }
        }

        #region ICurrentGainChip接口实现

        //------------基础属性-------------//
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set{ _gainMappingScale = value; }
        }
        /// <summary>
        /// The default of 63 equals the highest register value in the step table.
        /// </summary>
        private int _gainMappingScale = 63;


        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get { return _currentGainStepInfo; }
            set { _currentGainStepInfo = value; }
        }
        private CurrentGainStepInfo _currentGainStepInfo = null;


        /// <summary>
        /// Step i maps to register i and to gain (i+1)/64. Step 0 gives 0.015625, step 15 gives
        /// 0.25 and step 63 gives 1.0.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo cgsInfo = new CurrentGainStepInfo();
            cgsInfo.TotalStep = 64;
            for (int i = 0; i < cgsInfo.TotalStep; ++i)
            {
                RegistorGainMapping rgMapping = new RegistorGainMapping();
                rgMapping.RegistorValue = (byte)i;
                rgMapping.CurrentGain = (float)(i + 1) / 64;
                cgsInfo.GainStepMapping.Add(i, rgMapping);
            }
            return cgsInfo;
        }

        /// <summary>
        /// A zero resistance gives float infinity or NaN rather than an exception. Example: gain
        /// 0.5 with resistance 2 gives 13 * 0.5 / 2 = 3.25.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
{
            float result = 0;
            // The gain is the 0..1 fraction of the step table, so gain 1.0 with resistance 1 gives
            // 13; this is the inverse of GetGainFromCurrent.
            result = (13 * currentGain) / resitanceValue; ;


            return result;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float result = 0;
            // Inverse of GetCurrentFromGain: current 3.25 with resistance 2 gives 3.25 * 2 / 13 =
            // 0.5.
            result = (current * resitanceValue)/ 13;

            return result;
        }

        //获取默认恒流步长
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 15 maps to register 15 and gain 16/64 = 0.25. Unlike GetGainRange, this method
            // does not check for a null step table.
            defalutStep = 15;
            registorValue = 0;
            currentGain = 0;
            RegistorGainMapping defaultRGMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = defaultRGMapping.RegistorValue;
            currentGain = defaultRGMapping.CurrentGain;
        }


        //根据寄存器值获取步长
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step number. Values above 63 clamp to 63,
            // so 70 gives step 63 and gain 1.0; negative values are not clamped.
            step = registorValue;

            //防越界
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        //获取恒流取值范围
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;            
            if (_currentGainStepInfo != null)
            {
                // The range comes from the first and last table entries, which is 0.015625 to 1.0
                // for the default table. A null table leaves both outputs at 0.
                int maxStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[maxStep - 1].CurrentGain;
            }
        }

        //获取发送恒流报文
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Builds one command at high address 0x1B00, low address 0x0000 that carries the
            // 32-byte special group, meaning rows 2..5 of all four channels.
            List<RegisterCmdInfo> result = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo(){                    
                    // Fully qualified because both imported namespaces define RegisterAddress. The
                    // read command below uses the Common one.
                    Address = new SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress() { HightAddress=0x1B00, LowAddress=0x0000},
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.CurrentGain
                }
            };
            return result;
        }
        //获取读取恒流报文
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> result = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    // Reads SpecialDataLen = 32 bytes, which is the length FromSpecialGroupBytes
                    // needs to decode the reply.
                    ReadParamDataLength = SpecialDataLen,
                    Address = new SyveTra.GigabitSystem.Common.RegisterAddress() { HightAddress=0x1B00, LowAddress=0x0000}
                }
            };
            return result;
        }

        //根据恒流寄存器值获取对应百分比值
        public double GetGainPercentFromGain(byte gain)
        {
            // Values above 63 fall outside the step table and are reported as 0 %.
            if (gain > 63)
            {
                return 0;
            }

            // Uses the same (g+1)/64 rule as the step table: gain 15 gives 16/64 * 100 = 25, and
            // gain 63 gives 100.
            return (gain + 1) / 64f * 100;
        }

        #endregion

        #region 特殊组数据(未包含20140421恒流修改协议)
        /// <summary>
        /// 特殊组数据长度
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                // (6 - 2) rows times 8 bytes gives 32.
                return (REG_LENGTH - 2) * 8; 
            }
        }

        /// <summary>
        /// 特殊组数据寄存器地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }

        /// <summary>
        /// 转换成字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            int loopStart = SpecialStart;
            // Each row is laid out as Red, Green, Blue, VRed, low byte first. Row i starts at byte
            // (i - 2) * 8, so row 3 starts at byte 8 and the Green word of row 5 sits at bytes
            // 26..27.
            byte[] regDatas = new byte[(REG_LENGTH - SpecialStart) * 8];
            for (int i = loopStart; i < REG_LENGTH; ++i)
            {
                regDatas[(i - loopStart) * 8] = (byte)RedExtendProperty.RegisterArray[i];
                regDatas[(i - loopStart) * 8 + 1] = (byte)(RedExtendProperty.RegisterArray[i] >> 8);

                regDatas[(i - loopStart) * 8 + 2] = (byte)GreenExtendProperty.RegisterArray[i];
                regDatas[(i - loopStart) * 8 + 3] = (byte)(GreenExtendProperty.RegisterArray[i] >> 8);

                regDatas[(i - loopStart) * 8 + 4] = (byte)BlueExtendProperty.RegisterArray[i];
                regDatas[(i - loopStart) * 8 + 5] = (byte)(BlueExtendProperty.RegisterArray[i] >> 8);

                regDatas[(i - loopStart) * 8 + 6] = (byte)VRedExtendProperty.RegisterArray[i];
                regDatas[(i - loopStart) * 8 + 7] = (byte)(VRedExtendProperty.RegisterArray[i] >> 8);
            }
            return regDatas;
        }

        /// <summary>
        /// 从字节数组转换成对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Needs at least 32 bytes, and anything past that is ignored. Rows are written back at
            // i + 2, which is rows 2..5, the same layout GetSpecialGroupBytes produces.
            if (data == null || data.Length < (REG_LENGTH - SpecialStart) * 8) return false;
            for (int i = 0; i < REG_LENGTH - SpecialStart; ++i)
            {
                RedExtendProperty.RegisterArray[i + 2] = (ushort)(data[i * 8] + (data[i * 8 + 1] << 8));
                GreenExtendProperty.RegisterArray[i + 2] = (ushort)(data[i * 8 + 2] + (data[i * 8 + 3] << 8));
                BlueExtendProperty.RegisterArray[i + 2] = (ushort)(data[i * 8 + 4] + (data[i * 8 + 5] << 8));
                // The extra red word is read back from bytes 6..7.
                VRedExtendProperty.RegisterArray[i + 2] = (ushort)(data[i * 8 + 6] + (data[i * 8 + 7] << 8));
            }
            return true;
        }

        #endregion

        /// <summary>
        /// 获取指定寄存器组的字节数组
        /// </summary>
        /// <param name="regGroupIndex"></param>
        /// <returns></returns>
        public byte[] GetOneGroupBytes(int regGroupIndex)
        {
            // Only Red, Green and Blue are included, giving 6 bytes. An index at or above
            // REG_LENGTH returns six zero bytes instead of failing.
            byte[] regDatas = new byte[6];
            if (regGroupIndex < REG_LENGTH)
            {
                regDatas[0] = (byte)RedExtendProperty.RegisterArray[regGroupIndex];
                regDatas[1] = (byte)(RedExtendProperty.RegisterArray[regGroupIndex] >> 8);
                regDatas[2] = (byte)GreenExtendProperty.RegisterArray[regGroupIndex];
                regDatas[3] = (byte)(GreenExtendProperty.RegisterArray[regGroupIndex] >> 8);
                regDatas[4] = (byte)BlueExtendProperty.RegisterArray[regGroupIndex];
                regDatas[5] = (byte)(BlueExtendProperty.RegisterArray[regGroupIndex] >> 8);
            }
            return regDatas;
        }

        /// <summary>
        /// 从字节数组转换指定寄存器组
        /// </summary>
        /// <param name="data"></param>
        /// <param name="regGroupIndex"></param>
        /// <returns></returns>
        public bool FromOneGroupBytes(byte[] data, byte regGroupIndex)
        {
            // Rejects short data and indexes at or above REG_LENGTH before writing anything.
            if (data == null || data.Length < 6 || regGroupIndex >= REG_LENGTH) return false;

            RedExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[0] + (data[1] << 8));
            GreenExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[2] + (data[3] << 8));
            BlueExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[4] + (data[5] << 8));
            // The 6-byte group has no fourth word, so VRed takes Red's value for this row.
            VRedExtendProperty.RegisterArray[regGroupIndex] = RedExtendProperty.RegisterArray[regGroupIndex];
            return true;
        }

        /// <summary>
        /// Sets rows 0..5 of Red, Green and Blue. The VRed registers are left as they were.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedExtendProperty.RegisterArray[0] = 0x7E40;
            RedExtendProperty.RegisterArray[1] = 0x4440;
            RedExtendProperty.RegisterArray[2] = 0x000F;
            RedExtendProperty.RegisterArray[3] = 0x4006;
            RedExtendProperty.RegisterArray[4] = 0x8AC1;
            RedExtendProperty.RegisterArray[5] = 0xD000;

            GreenExtendProperty.RegisterArray[0] = 0x0040;
            GreenExtendProperty.RegisterArray[1] = 0x4440;
            GreenExtendProperty.RegisterArray[2] = 0x000F;
            GreenExtendProperty.RegisterArray[3] = 0x5003;
            GreenExtendProperty.RegisterArray[4] = 0xA602;
            GreenExtendProperty.RegisterArray[5] = 0xD000;

            BlueExtendProperty.RegisterArray[0] = 0x0040;
            BlueExtendProperty.RegisterArray[1] = 0x4440;
            BlueExtendProperty.RegisterArray[2] = 0x000F;
            BlueExtendProperty.RegisterArray[3] = 0x6000;
            BlueExtendProperty.RegisterArray[4] = 0xAD03;
            BlueExtendProperty.RegisterArray[5] = 0xD000;
        }

        /// <summary>
        /// 转换成字节数组
        /// </summary>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            //如果为空，或者长度不大于368，返回出错
            if (data == null || data.Length <= 368) return false;

            //转换第一组数据
            byte[] buff = GetFirstGroupBytes();
            // Row 0 of each channel, 8 bytes in total, lands at offset FirstRegisterAddr (0x8D =
            // 141), so it fills bytes 141..148.
            if (buff != null && buff.Length != 0)
            {
                System.Array.Copy(buff, 0, data, FirstRegisterAddr, buff.Length);
            }

            //转换第二组数据
            buff = GetSecondGroupBytes();
            if (buff != null && buff.Length != 0)
            {
                // Row 1 goes to offset 0xEA = 234, filling bytes 234..241. Both groups end well
                // below the 368-byte minimum.
                System.Array.Copy(buff, 0, data, SecondRegisterAddr, buff.Length);
            }

            //放大1,2,4,8倍功能    
            data[35] = 0x0f;

            // Writes the byte last loaded by FromArray (0 on a new object), not the value of the
            // DCLKMode property.
            data[113] = _dclkMode;//DCLK模式
            return true;
        }

        /// <summary>
        /// 从字节数组转换成对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // The length must match exactly. A null array throws here instead of returning false.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN) return false;//总参数表长度

            byte[] buff = null;

            //转换第一组数据              
            buff = new byte[8];
            // One 8-byte buffer serves both groups. Reusing it works because FromFirstGroupBytes
            // has already decoded it before the second copy overwrites it. With 8 bytes, the VRed
            // word is read as well.
            Array.Copy(data, FirstRegisterAddr, buff, 0, buff.Length);
            FromFirstGroupBytes(buff);

            //转换第二组数据
            Array.Copy(data, SecondRegisterAddr, buff, 0, buff.Length);
            FromSecondGroupBytes(buff);

            // The scan property now refers to this instance itself, so later changes to this
            // object show through it.
            scanProperty.ChipPropey = this;

            _dclkMode = data[113];

            return true;
        }

        #region 扫描板参数数据获取（　特殊功能）

        public byte DCLKMode
        {
            get
            {

                // Only 0x55 passes through, and any other stored value reads as 0, so the getter
                // returns either 0 or 0x55. The setter stores any byte unchanged.
                if (VRedExtendProperty.DCLKMode != 0x55)
                {
                    return 0;
                }
                else
                    return VRedExtendProperty.DCLKMode;

            }
            set
            {
                VRedExtendProperty.DCLKMode = value;
            }
        }

        // ------- 12工具包额外添加 -------
        public byte ScanCount
        {
            get
            {
                // These scan-board settings are stored on the Red channel only.
                return RedExtendProperty.ScanNumber;
            }
            set
            {
                RedExtendProperty.ScanNumber = value;
            }
        }
        public byte MutiRate
        {
            get
            {
                return RedExtendProperty.RefreshRate;
            }
            set
            {
                RedExtendProperty.RefreshRate = value;

            }
        }

        public byte GrayScaleElevate
        {
            get
            {
                return RedExtendProperty.GrayScaleUpgrade;
            }
            set
            {
                RedExtendProperty.GrayScaleUpgrade = value;

            }
        }

        public byte CompensationTime
        {
            get
            {
                return RedExtendProperty.CompensateTime;
            }
            set
            {
                RedExtendProperty.CompensateTime = value;

            }
        }
        public byte VanishingShadowTime
        {
            get
            {
                return RedExtendProperty.VanishingShadowTime;
            }
            set
            {
                RedExtendProperty.VanishingShadowTime = value;
            }
        }




        /// <summary>
        /// 得到刷新率
        /// </summary>
        /// <param name="_scanBdProperty"></param>
        /// <param name="_senderProperty"></param>
        /// <param name="time">读一帧所需要的时钟数</param>
        /// <returns></returns>
        public int GetRefreshRate(ScanBoardProperty _scanBdProperty, SenderProperty _senderProperty, int time)
        {
            // Multiplies segments per frame by the field rate; for example, 15 segments at field
            // rate 60 gives 900.
            return Convert.ToInt32(GetSeg_num(_scanBdProperty, _senderProperty.FieldRate,time) * _senderProperty.FieldRate);
        }

        public int GetSeg_num(ScanBoardProperty _scanBdProperty, float fieldRate, int time)
        {   
            // seg_time is (1e9 / fieldRate - time) divided by 1000 / (125 / GCLKRate), rounded to
            // nearest with ties to even. Example: fieldRate 60, time 0 and GCLKRate 125 give
            // 16666666.67 / 1000, which rounds to 16667.
            int seg_time = Convert.ToInt32(((1000000000 / fieldRate) - time) / (1000 / ((float)125 / _scanBdProperty.GCLKRate)));
            // With RefreshRate 0, VanishingShadowTime 0 and CompensateTime 0, the bracket is 1024
            // + 16 + 8 + 6 = 1054. That is multiplied by ScanType and divided by
            // 2^GCKDoubFrequency. Each RefreshRate step halves the 1024 term.
            int line_time = Convert.ToInt32((1024 / Math.Pow(2, RedExtendProperty.RefreshRate) + 16 + 8 + 4 * RedExtendProperty.VanishingShadowTime + 6 + 2 * (RedExtendProperty.CompensateTime)) * (int)_scanBdProperty.StandardLedModuleProp.ScanType / Math.Pow(2,RedExtendProperty.GCKDoubFrequency));
              // Integer division truncates, so 16667 / 1054 gives 15. A line_time of 0 throws
              // DivideByZeroException.
              return Convert.ToInt32(seg_time / line_time);

        }

        public  byte GetMutiRate(int partNumPerRef)
        {
            byte sa = 0;

            // Maps field counts 1, 2, 4 and 8 to their log2, 0..3. Any other count falls back to
            // 1, the code for 2 fields.
            switch (partNumPerRef)
            {
                case 1://1场
                    sa = 0;
                    break;
                case 2://2场
                    sa = 1;
                    break;
                case 4://4场
                    sa = 2;
                    break;
                case 8://8场
                    sa = 3;
                    break;
                default:
                    sa = 1;
                    break;
            }
            return sa;


        }

        public byte GetSubFields(int partNumPerRef)
        {
            byte sub = 0;

            // Inverse of GetMutiRate: codes 0..3 give 1, 2, 4 and 8 fields, and anything else
            // gives 2. So GetSubFields(GetMutiRate(4)) returns 4, and an unknown count round-trips
            // to 2.
            switch (partNumPerRef)
            {
                case 0://1场
                    sub = 1;
                    break;
                case 1://2场
                    sub = 2;
                    break;
                case 2://4场
                    sub = 4;
                    break;
                case 3://8场
                    sub = 8;
                    break;
                default:
                    sub = 2;
                    break;
            }

            return sub;
            
        }


        #endregion

        #region 合并的第一组数据处理

        public int FirstDataLen
        {
            get { return 8; }
        }
        public int FirstStartIndex
        {
            // Both merged groups report this same start index.
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FirstRegisterAddr
        {
            get { return 0x8D; }
        }

        /// <summary>
        /// 转换成字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Row 0 of each channel, low byte first, in Red, Green, Blue, VRed order.
            // FromFirstGroupBytes reads the same layout.
            byte[] regDatas = new byte[]{(byte)RedExtendProperty.RegisterArray[0],(byte)(RedExtendProperty.RegisterArray[0]>>8),
                                         (byte)GreenExtendProperty.RegisterArray[0],(byte)(GreenExtendProperty.RegisterArray[0]>>8),
                                         (byte)BlueExtendProperty.RegisterArray[0],(byte)(BlueExtendProperty.RegisterArray[0]>>8),
                                         (byte)VRedExtendProperty.RegisterArray[0],(byte)(VRedExtendProperty.RegisterArray[0]>>8)};
            return regDatas;
        }

        /// <summary>
        /// 从字节数组转换成对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Needs at least 6 bytes or the indexing throws. VRed is updated only when exactly 8
            // bytes arrive, so a 6-byte group keeps the old VRed word.
            if (data == null) return false;            

            RedExtendProperty.RegisterArray[0] = (ushort)(data[0] + (data[1] << 8));
            GreenExtendProperty.RegisterArray[0] = (ushort)(data[2] + (data[3] << 8));
            BlueExtendProperty.RegisterArray[0] = (ushort)(data[4] + (data[5] << 8));
            if(data.Length ==8) VRedExtendProperty.RegisterArray[0] = (ushort)(data[6] + (data[7] << 8));

            return true;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // Always returns null, as does GetSecondGroupCmdInfo.
            return null;
        }


        #endregion


        #region 合并的第二组数据处理

        public int SecondDataLen
        {
            get { return 8; }
        }
        public int SecondStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int SecondRegisterAddr
        {
            get { return 0xEA; }
        }

        /// <summary>
        /// 转换成字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {      

            // Same layout as the first group, but for row 1.
            byte[] regDatas = new byte[]{(byte)RedExtendProperty.RegisterArray[1],(byte)(RedExtendProperty.RegisterArray[1]>>8),
                                         (byte)GreenExtendProperty.RegisterArray[1],(byte)(GreenExtendProperty.RegisterArray[1]>>8),
                                         (byte)BlueExtendProperty.RegisterArray[1],(byte)(BlueExtendProperty.RegisterArray[1]>>8),
                                         (byte)VRedExtendProperty.RegisterArray[1],(byte)(VRedExtendProperty.RegisterArray[1]>>8)};
            return regDatas;
        }

        /// <summary>
        /// 从字节数组转换成对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            // Follows the same length rules as FromFirstGroupBytes: at least 6 bytes, with VRed
            // updated only at exactly 8.
            if (data == null) return false;

            RedExtendProperty.RegisterArray[1] = (ushort)(data[0] + (data[1] << 8));
            GreenExtendProperty.RegisterArray[1] = (ushort)(data[2] + (data[3] << 8));
            BlueExtendProperty.RegisterArray[1] = (ushort)(data[4] + (data[5] << 8));
            if (data.Length == 8) VRedExtendProperty.RegisterArray[1] = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }


        #endregion
    }
}
#endregion
