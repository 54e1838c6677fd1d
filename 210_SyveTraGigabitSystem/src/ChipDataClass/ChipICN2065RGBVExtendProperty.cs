/*
 * Keeps the register image of an ICN2065 RGBV driver chip as four channel objects (red, green,
 * blue and VR), each holding 48 16-bit registers, and exposes it through the chip-property base
 * class and the special-group, current-gain and point-detect interfaces. Shared timing settings
 * are written to red, green and blue, and are read back from red. The register block moves to and
 * from the hardware as one 384-byte buffer that interleaves the four channels register by
 * register. Gain steps map register values 0 to 171 onto a non-linear gain table built in code.
 * ToArray and FromArray move a few timing fields in and out of a 256-byte scan-board parameter
 * buffer.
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
	#region 历史版本
	// 说明：用于存储ICN2065芯片属性
	// 作用：创建、管理属性实例，处理同组属性
	// 影响范围：属性配置界面拓扑图、属性配置界面注册器、注册器设置、属性读取、属性设置
	#endregion

	[Export(typeof(SyveTra.GigabitSystem.Common.ChipBaseExtendPropey))]
	public class ChipICN2065RGBVExtendProperty : SyveTra.GigabitSystem.Common.ChipBaseExtendPropey,
        ISpecialGroupRegistor, ICurrentGainChip, ISupportPointDetect
	{
        /// <summary>
        /// Number of 16-bit registers in each channel object. The buffer sizes and loops below
        /// derive from it: 48 registers × 4 channels × 2 bytes = 384 bytes for the special group.
        /// </summary>
        public readonly int REG_LENGTH = 48;    // 物理单元寄存器长度，48个寄存器

        /// <summary>
        /// One register image per channel. The fields are public and can be replaced. CopyTo, the
        /// byte packing and the default-value setup all reach into their RegValue arrays, indexing
        /// them here from 0 to 47.
        /// </summary>
        public ChipICN2065ExtendProperty RedProperty = new ChipICN2065ExtendProperty();
        public ChipICN2065ExtendProperty GreenProperty = new ChipICN2065ExtendProperty();
        public ChipICN2065ExtendProperty BlueProperty = new ChipICN2065ExtendProperty();
        public ChipICN2065ExtendProperty VRedProperty = new ChipICN2065ExtendProperty();

		/// <summary>
		/// Field initializers run first, so each new instance starts with four fresh channel
		/// objects. The body then tags the chip type and builds the default 172-step gain table
		/// that GetDefaultGain, GetStepCurrentGain and GetGainRange read. It also sets point
		/// detection to DC detection with no thresholds and no register configuration.
		/// </summary>
		public ChipICN2065RGBVExtendProperty()
		{
			ChipType = Common.ChipType.ICN2065RGBV;

			// 初始化增益参数
			_currentGainStepInfo = CreateDefineCurrentGainStepInfo();

            // 初始化注册器检测
            _pointDetectParameter = new ChipDataClass.ChipInterface.PointDetectParameter();
            _pointDetectParameter.DetectType = Common.DetectPointType.DCDetect;
            _pointDetectParameter.IsUseThreshold = false;
            _pointDetectParameter.ThresholdGradeCount = 0;
            _pointDetectParameter.IsNeedConfigRegister = false;
            _pointDetectParameter.ConfigGroupType = ChipCommonData.RegisterGroupType.CurrentGainGroup;
		}

		/// <summary>
		/// Returns false for null or for any other type. Otherwise it copies channel by channel
		/// into the other instance, attempting all four copies even after one fails, and returns
		/// false if any of them failed. Only the channel objects are copied; the target's gain
		/// table, gain mapping scale and point-detect parameter keep their own values.
		/// </summary>
		public override bool CopyTo(object obj)
		{
			if (null == obj)
			{
				return false;
			}
			if (!(obj is ChipICN2065RGBVExtendProperty))
			{
				return false;
			}
			ChipICN2065RGBVExtendProperty rcObj = (ChipICN2065RGBVExtendProperty)obj;

            bool isSuccess = true;
            if (!RedProperty.CopyTo(rcObj.RedProperty))
            {
                isSuccess = false;
            }
            if (!GreenProperty.CopyTo(rcObj.GreenProperty))
            {
                isSuccess = false;
            }
            if (!BlueProperty.CopyTo(rcObj.BlueProperty))
            {
                isSuccess = false;
            }
            if (!VRedProperty.CopyTo(rcObj.VRedProperty))
            {
                isSuccess = false;
            }

            return isSuccess;
		}

		/// <summary>
		/// Starts from a freshly constructed instance, so all non-channel state is the constructor
		/// default, then copies the channels in. If any channel copy reports failure, the partly
		/// filled clone is dropped and null is returned.
		/// </summary>
		public override object Clone()
		{
			ChipICN2065RGBVExtendProperty newChipProperty = new ChipICN2065RGBVExtendProperty();
			if (CopyTo(newChipProperty))
			{
				return newChipProperty;
			}
			
			return null;
		}

		/// <summary>
		/// This property and the six shared timing properties after it follow one pattern. The
		/// getter reads the red channel only; the setter writes red, green and blue but leaves
		/// VRedProperty alone. The VR channel can therefore hold a different value from the one
		/// reported here.
		/// </summary>
		public ushort GclkNum
		{
			get
			{
				return RedProperty.GclkNum;
			}
			set
			{
                RedProperty.GclkNum = value;
                GreenProperty.GclkNum = value;
                BlueProperty.GclkNum = value;
			}
		}

		public ushort RefNumPerVs
		{
			get
			{
                return RedProperty.RefreshTheNumberOfClusters;
			}
			set
			{
                RedProperty.RefreshTheNumberOfClusters = value;
                GreenProperty.RefreshTheNumberOfClusters = value;
                BlueProperty.RefreshTheNumberOfClusters = value;
			}
		}

		public byte SubField
		{
			get
			{
                return RedProperty.SubFields;
			}
			set
			{
                RedProperty.SubFields = value;
                GreenProperty.SubFields = value;
                BlueProperty.SubFields = value;
			}
		}

		public ScanType ScanType
		{
			get
			{
                return RedProperty.ScanType;
			}
			set
			{
                RedProperty.ScanType = value;
                GreenProperty.ScanType = value;
                BlueProperty.ScanType = value;
			}
		}

		public byte GclkFreqP
		{
			get
			{
                return RedProperty.GclkFreqP;
			}
			set
			{
                RedProperty.GclkFreqP = value;
                GreenProperty.GclkFreqP = value;
                BlueProperty.GclkFreqP = value;
			}
		}

		public byte GclkFreqM
		{
			get
			{
                return RedProperty.GclkFreqM;
			}
			set
			{
                RedProperty.GclkFreqM = value;
                GreenProperty.GclkFreqM = value;
                BlueProperty.GclkFreqM= value;
			}
        }

        public byte GclkFreqN
        {
            get
            {
                return RedProperty.GclkFreqN;
            }
            set
            {
                RedProperty.GclkFreqN = value;
                GreenProperty.GclkFreqN = value;
                BlueProperty.GclkFreqN = value;
            }
        }
        /// <summary>
        /// GclkFreqN赋值为4，不好理解，额外加个转换的方法
        /// </summary>
        /// <param name="gclkFreqN"></param>
        /// <returns></returns>
        private byte GclkFreqNToRegValue(byte gclkFreqN)
        {
            //G_FREQ_N 时钟2N分频系数 
            //01 N=1
            //10 N=2
            //11 N=4
            if (gclkFreqN == 1)
            {
                return 1;
            }
            else if (gclkFreqN == 2)
            {
                return 2;
            }
            else
            {
                // Every input other than 1 and 2 lands here, so 4 maps to register value 3, and so
                // do 0 and 3.
                return 3;
            }
        }
        /// <summary>
        /// 转换为UI界面的N=4，所以转换一下
        /// </summary>
        /// <param name="regVal"></param>
        /// <returns></returns>
        private byte RegValueToGclkFreqN(byte regVal)
        {
            if (regVal == 3)
            {
                return 4;
            }
            else if (regVal == 2)
            {
                return 2;
            }
            else
            {
                // Register values 0, 1 and anything above 3 all come back as N = 1; only 3 maps to
                // 4. The two conversions therefore round-trip for N of 1, 2 and 4.
                return 1;
            }
        }
        /// <summary>
        /// 高级设置标志位
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // ADVANCE_MODE高级设置标志位，VR通道寄存器0的bit0
                int isAdvMode = UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0);
                // Only bit 0 of VR register 0 is examined, so the other bits of that register do
                // not affect the result.
                return (isAdvMode == 1);
            }
            set
            {
                // The word returned by SetBitsValue is stored back into VR register 0, with true
                // giving 1 and false giving 0 in bit 0.
                VRedProperty.RegValue[0] = 
                    UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        #region 增益特殊功能组操作
        #region 特殊功能组属性实现
        /// <summary>
        /// 特殊功能组寄存器数据长度
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                // 48 registers × 8 bytes per register (2 bytes for each of four channels) = 384.
                // This is the size GetSpecialGroupBytes produces and FromSpecialGroupBytes
                // requires.
                return REG_LENGTH * 8;
            }
        }

        /// <summary>
        /// 特殊功能组寄存器地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                // Full 32-bit form of the address whose upper half, 0x1B00, and lower half, 0, are
                // used by the send command in GetCurrentGainSendCmds.
                return 0x1B000000;
            }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // 48 × 6 + 96 is 384, the same as REG_LENGTH × 8, so every byte written below is in
            // range.
            byte[] data = new byte[REG_LENGTH * 6 + 96];

            // Each register index owns an 8-byte slot laid out low byte first as red, green, blue,
            // VR. For example, red register 1 holding 341 (0x0155) puts 0x55 at byte 8 and 0x01 at
            // byte 9.
            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[i * 8] = (byte)(RedProperty.RegValue[i]);
                data[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                data[i * 8 + 2] = (byte)(GreenProperty.RegValue[i]);
                data[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                data[i * 8 + 4] = (byte)(BlueProperty.RegValue[i]);
                data[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                data[i * 8 + 6] = (byte)(VRedProperty.RegValue[i]);
                data[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }

            return data;
        }

        public bool FromSpecialGroupBytes(byte[] data)
		{
            // Rejects null or anything shorter than 384 bytes without touching the registers. A
            // longer buffer is accepted, and bytes past 384 are ignored.
            if (null == data || data.Length < REG_LENGTH * 8)
            {
                return false;
            }

            // Reverses GetSpecialGroupBytes by splitting each 8-byte slot into four little-endian
            // words; bytes 0x55 and 0x01 at offsets 8 and 9 become red register 1 = 341. All four
            // channels, VR included, are overwritten.
            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }

			return true;
		}
        #endregion
        #endregion

        #region 微电流增益实现
        /// <summary>
        /// 红通道微电流增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.Gain;
            }
            set
            {
                // The int is cast to ushort without a range check, so only the low 16 bits are
                // kept: 70000 is stored as 4464 and -1 as 65535. The same holds for the other
                // three channel gains.
                RedProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// 绿通道微电流增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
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
        /// 蓝通道微电流增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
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
        /// VR通道微电流增益
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.Gain;
            }
            set
            {
                VRedProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// 发送增益值之前是否需要读取寄存器覆盖
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // Always true. The command from GetCurrentGainSendCmds carries the full 384-byte
                // block, meaning every register of every channel and not only the gain fields, so
                // whatever this object holds is written back in full.
                return true;
            }
        }

        /// <summary>
        /// 增益映射关系标度
        /// </summary>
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

        /// <summary>
        /// 芯片当前增益台阶信息
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Builds a new default table on every read, so it never returns what the setter
            // stored. A table assigned through the setter is seen only by GetDefaultGain,
            // GetStepCurrentGain and GetGainRange, which read _currentGainStepInfo.
            get
            {
                // 尽量保证每次获取到的都是相同的结果
                return  CreateDefineCurrentGainStepInfo();
            }

            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Nothing else in this class reads it; it only holds what GainMappingScale is given.
        /// </summary>
        private int _gainMappingScale = 0;      // 属性切换后，默认为0
        /// <summary>
        /// Starts as null until the constructor replaces it with the default table. If null is
        /// later assigned through CurrentGainStepInfo, GetDefaultGain and GetStepCurrentGain throw
        /// NullReferenceException, while GetGainRange checks for null and returns zeros.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 创建自定义的增益台阶信息
        /// </summary>
        /// <returns>共172级增益台阶，寄存器值即为台阶值</returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainStepInfo = new CurrentGainStepInfo();

            // 一共有172级增益
            // 该芯片增益不是均匀变化的，需要对每个台阶进行计算来得到实际增益
            // 计算公式为：（N+84-127）*0.0156（当N大于85时）
            // 0.2205+N*0.00525（当N不大于85时）
            gainStepInfo.TotalStep = 172;
            // Register value and step are the same number, 0 to 171, so a lookup by step also
            // yields the register value.
            for (int i = 0; i < gainStepInfo.TotalStep; i++)
            {
                // 增益映射关系
                RegistorGainMapping gainMap = new RegistorGainMapping();
                gainMap.RegistorValue = i;
                // Two linear pieces meet between steps 85 and 86. Step 0 gives 0.2205; step 85
                // gives 0.2205 + 85 × 0.00525 = 0.66675; step 86 gives (86 - 43) × 0.0156 =
                // 0.6708; step 171 gives 128 × 0.0156 = 1.9968.
                if(i > 85)
                {
                    gainMap.CurrentGain = ((i + 84 - 127) * 0.0156f);
                }
                else
                {
                    gainMap.CurrentGain = (0.2205f + i * 0.00525f);
                }

                // Keyed by step, so GetStepCurrentGain and GetDefaultGain index the mapping
                // directly with a step number.
                gainStepInfo.GainStepMapping.Add(i, gainMap);
            }

            return gainStepInfo;
        }

        /// <summary>
        /// 根据微电流增益计算相应电流的芯片增益值（mA）
        /// </summary>
        /// <param name="resitanceValue">电阻值（千欧）</param>
        /// <param name="currentGain">微电流增益值</param>
        /// <returns>相应电流增益（mA）</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
		{
			float current = 0.0f;

            // 0.6 × 24 × 1000 collapses to 14400, so current = 14400 × gain / resistance. For
            // example, gain 1.2636 with 20 kΩ gives about 909.8. A resistance of 0 gives infinity
            // in float arithmetic, not an exception.
            current = 0.6f * currentGain * 24.0f * 1000.0f / resitanceValue;
            return current;
		}

		/// <summary>
		/// 根据传入的外部电阻值，及相应电流，得到芯片增益
		/// </summary>
		/// <param name="resitanceValue"></param>
		/// <param name="current">目标电流 单位mA</param>
		/// <returns>微电流增益</returns>
		public float GetGainFromCurrent(float resitanceValue, float current)
		{
			float gain = 0.0f;

            // Inverse of GetCurrentFromGain, using 14400.001 in place of 14400. For example,
            // 909.792 at 20 kΩ gives back about 1.2636.
            gain = current * resitanceValue / 14400.001f;
            return gain;
		}

        /// <summary>
        /// 得到默认的增益值
        /// </summary>
        /// <param name="defalutStep">默认增益台阶</param>
        /// <param name="registorValue">默认寄存器值</param>
        /// <param name="currentGain">默认电流增益</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0.0f;

            // Step 124 is fixed. With the default table it resolves to register value 124 and gain
            // (124 - 43) × 0.0156 = 1.2636. A table set through CurrentGainStepInfo that lacks
            // step 124 makes this lookup throw.
            defalutStep = 124;
            RegistorGainMapping map1 = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = map1.RegistorValue;
            currentGain = map1.CurrentGain;
        }

        /// <summary>
        /// 寄存器值转换为相应的微电流增益
        /// </summary>
        /// <param name="registorValue">芯片寄存器值</param>
        /// <param name="step">增益台阶</param>
        /// <param name="currentGain">微电流增益值</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step, and only the upper end is clamped.
            // For example, 200 becomes 171 and reads 1.9968, while a negative value is looked up
            // as it stands.
            step = registorValue;
            if (step > (_currentGainStepInfo.TotalStep - 1))
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 得到微电流增益值范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;

            // With no table, both outputs stay 0. Otherwise the range comes from the first and
            // last steps, 0.2205 and 1.9968 for the default table, which rises at every step, so
            // these are its extremes.
            if (null != _currentGainStepInfo)
            {
                int totalSteps = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalSteps - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 得到增益数据的发送指令集合
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // One write command covers the whole special group: the 384-byte interleaved buffer at
            // high address 0x1B00, low address 0, tagged as the current-gain group.
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    Address = new ChipCommonData.RegisterAddress() {HightAddress = 0x1B00, LowAddress = 0},
                    RegisterData = this.GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.CurrentGainGroup
                }
            };

            return cmds;
        }

        /// <summary>
        /// 得到微电流增益读取指令集合
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // 读取曲线调节参数的时候，不修复，以模块获取的实际值为准
            List<ScanParamRegisterReadCmd> cmds = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = this.SpecialDataLen,
                    Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0}
                }
            };

            return null;
        }
        #endregion

        #region 检测线实现
        /// <summary>
        /// Set by the constructor and replaceable through the property. The two detect-command
        /// methods below do not read it.
        /// </summary>
        ChipDataClass.ChipInterface.PointDetectParameter _pointDetectParameter;
        public ChipInterface.PointDetectParameter PointDetectParameter
        {
            get
            {
                return _pointDetectParameter;
            }
            set
            {
                _pointDetectParameter = value;
            }
        }

        /// <summary>
        /// 得到设置注册器操作信息
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // Returns null. The constructor sets IsNeedConfigRegister to false for this chip, and
            // no register commands are produced for point detection.
            return null;
        }

        /// <summary>
        /// 得到检测线寄存器读回指令：没有检测线寄存器，同上
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// 是否需要通过ChipLibVersion字段来区分两套计算逻辑例目
        /// </summary>
        public override bool IsUseNewModule { get { return true; } }
        /// <summary>
        /// 芯片库版本标识,默认设置 0
        /// </summary>
        public override byte ChipLibVersion { get { return 0; } }

		/// <summary>
		/// Loads fixed default words into registers 0 to 47 of red, green and blue. VR registers,
		/// including the advanced-mode bit, are left as they were. The three tables are written out
		/// separately because they differ at a few indices, for example 12, 24, 25, 30, 31 and 32.
		/// </summary>
		public override void SetChipRegisterDefaultValue()
		{
            RedProperty.RegValue[0] = 85;
            RedProperty.RegValue[1] = 341;
            RedProperty.RegValue[2] = 543;
            RedProperty.RegValue[3] = 799;
            RedProperty.RegValue[4] = 1027;
            RedProperty.RegValue[5] = 1292;
            RedProperty.RegValue[6] = 1538;
            RedProperty.RegValue[7] = 1824;
            RedProperty.RegValue[8] = 2080;
            RedProperty.RegValue[9] = 2312;
            RedProperty.RegValue[10] = 2568;
            RedProperty.RegValue[11] = 2816;
            RedProperty.RegValue[12] = 3073;
            RedProperty.RegValue[13] = 3329;
            RedProperty.RegValue[14] = 3588;
            RedProperty.RegValue[15] = 3841;
            RedProperty.RegValue[16] = 4226;
            RedProperty.RegValue[17] = 4385;
            RedProperty.RegValue[18] = 4609;
            RedProperty.RegValue[19] = 4864;
            RedProperty.RegValue[20] = 5120;
            RedProperty.RegValue[21] = 5376;
            RedProperty.RegValue[22] = 5632;
            RedProperty.RegValue[23] = 6128;
            RedProperty.RegValue[24] = 6175;
            RedProperty.RegValue[25] = 6400;
            RedProperty.RegValue[26] = 6687;
            RedProperty.RegValue[27] = 6928;
            RedProperty.RegValue[28] = 7376;
            RedProperty.RegValue[29] = 7434;
            RedProperty.RegValue[30] = 7746;
            RedProperty.RegValue[31] = 7940;
            RedProperty.RegValue[32] = 8200;
            RedProperty.RegValue[33] = 8449;
            RedProperty.RegValue[34] = 8732;
            RedProperty.RegValue[35] = 28672;
            RedProperty.RegValue[36] = 28928;
            RedProperty.RegValue[37] = 29184;
            RedProperty.RegValue[38] = 29440;
            RedProperty.RegValue[39] = 29696;
            RedProperty.RegValue[40] = 61440;
            RedProperty.RegValue[41] = 61696;
            RedProperty.RegValue[42] = 61952;
            RedProperty.RegValue[43] = 62208;
            RedProperty.RegValue[44] = 62464;
            RedProperty.RegValue[45] = 62720;
            RedProperty.RegValue[46] = 8960;
            RedProperty.RegValue[47] = 0;


            GreenProperty.RegValue[0] = 85;
            GreenProperty.RegValue[1] = 341;
            GreenProperty.RegValue[2] = 543;
            GreenProperty.RegValue[3] = 799;
            GreenProperty.RegValue[4] = 1027;
            GreenProperty.RegValue[5] = 1292;
            GreenProperty.RegValue[6] = 1538;
            GreenProperty.RegValue[7] = 1824;
            GreenProperty.RegValue[8] = 2080;
            GreenProperty.RegValue[9] = 2312;
            GreenProperty.RegValue[10] = 2568;
            GreenProperty.RegValue[11] = 2816;
            GreenProperty.RegValue[12] = 3080;
            GreenProperty.RegValue[13] = 3329;
            GreenProperty.RegValue[14] = 3588;
            GreenProperty.RegValue[15] = 3841;
            GreenProperty.RegValue[16] = 4226;
            GreenProperty.RegValue[17] = 4385;
            GreenProperty.RegValue[18] = 4609;
            GreenProperty.RegValue[19] = 4864;
            GreenProperty.RegValue[20] = 5120;
            GreenProperty.RegValue[21] = 5376;
            GreenProperty.RegValue[22] = 5632;
            GreenProperty.RegValue[23] = 6128;
            GreenProperty.RegValue[24] = 6175;
            GreenProperty.RegValue[25] = 6480;
            GreenProperty.RegValue[26] = 6687;
            GreenProperty.RegValue[27] = 6928;
            GreenProperty.RegValue[28] = 7376;
            GreenProperty.RegValue[29] = 7434;
            GreenProperty.RegValue[30] = 7750;
            GreenProperty.RegValue[31] = 7968;
            GreenProperty.RegValue[32] = 8200;
            GreenProperty.RegValue[33] = 8449;
            GreenProperty.RegValue[34] = 8732;
            GreenProperty.RegValue[35] = 28672;
            GreenProperty.RegValue[36] = 28928;
            GreenProperty.RegValue[37] = 29184;
            GreenProperty.RegValue[38] = 29440;
            GreenProperty.RegValue[39] = 29696;
            GreenProperty.RegValue[40] = 61440;
            GreenProperty.RegValue[41] = 61696;
            GreenProperty.RegValue[42] = 61952;
            GreenProperty.RegValue[43] = 62208;
            GreenProperty.RegValue[44] = 62464;
            GreenProperty.RegValue[45] = 62720;
            GreenProperty.RegValue[46] = 8960;
            GreenProperty.RegValue[47] = 0;

            BlueProperty.RegValue[0] = 85;
            BlueProperty.RegValue[1] = 341;
            BlueProperty.RegValue[2] = 543;
            BlueProperty.RegValue[3] = 799;
            BlueProperty.RegValue[4] = 1027;
            BlueProperty.RegValue[5] = 1292;
            BlueProperty.RegValue[6] = 1538;
            BlueProperty.RegValue[7] = 1824;
            BlueProperty.RegValue[8] = 2080;
            BlueProperty.RegValue[9] = 2312;
            BlueProperty.RegValue[10] = 2568;
            BlueProperty.RegValue[11] = 2816;
            BlueProperty.RegValue[12] = 3080;
            BlueProperty.RegValue[13] = 3329;
            BlueProperty.RegValue[14] = 3588;
            BlueProperty.RegValue[15] = 3841;
            BlueProperty.RegValue[16] = 4226;
            BlueProperty.RegValue[17] = 4385;
            BlueProperty.RegValue[18] = 4609;
            BlueProperty.RegValue[19] = 4864;
            BlueProperty.RegValue[20] = 5120;
            BlueProperty.RegValue[21] = 5376;
            BlueProperty.RegValue[22] = 5632;
            BlueProperty.RegValue[23] = 6128;
            BlueProperty.RegValue[24] = 6191;
            BlueProperty.RegValue[25] = 6400;
            BlueProperty.RegValue[26] = 6687;
            BlueProperty.RegValue[27] = 6928;
            BlueProperty.RegValue[28] = 7376;
            BlueProperty.RegValue[29] = 7434;
            BlueProperty.RegValue[30] = 7752;
            BlueProperty.RegValue[31] = 7968;
            BlueProperty.RegValue[32] = 8208;
            BlueProperty.RegValue[33] = 8449;
            BlueProperty.RegValue[34] = 8732;
            BlueProperty.RegValue[35] = 28672;
            BlueProperty.RegValue[36] = 28928;
            BlueProperty.RegValue[37] = 29184;
            BlueProperty.RegValue[38] = 29440;
            BlueProperty.RegValue[39] = 29696;
            BlueProperty.RegValue[40] = 61440;
            BlueProperty.RegValue[41] = 61696;
            BlueProperty.RegValue[42] = 61952;
            BlueProperty.RegValue[43] = 62208;
            BlueProperty.RegValue[44] = 62464;
            BlueProperty.RegValue[45] = 62720;
            BlueProperty.RegValue[46] = 8960;
            BlueProperty.RegValue[47] = 0;

        }

        /// <summary>
        /// Fills selected bytes of the scan-board buffer and leaves the rest as the caller supplied
        /// it. Any buffer of at least 256 bytes is accepted, and the highest index written is 250.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Scan模组长度为256的整数倍。
            if (null == data || data.Length < 256)
            {
                return false;
            }

            // Written on every call, independent of both scanProperty and the channel registers.
            data[35] = 0x23;
            data[59] = (byte)scanProperty.SubFields;       // SubOrGclkMultiNumCfg Scan模组子场数配置
            // Bytes 60 to 62 take the red channel's clock divider values rather than
            // scanProperty's. Setting the shared GclkFreq properties on this object is what
            // changes them.
            data[60] = RedProperty.GclkFreqP;//GCLK_FREQ_P2 时钟2M+k/p分频系数低8 bit
            data[61] = RedProperty.GclkFreqM;//GCLK_FREQ_M2 时钟2M+k/p分频系数高4 bit
            data[62] = RedProperty.GclkFreqN;//GCLK_FREQ_N2 时钟2N分频系数
            // MaxGammaValue goes out little-endian across bytes 93 and 94; for example, 4095
            // (0x0FFF) is written as 0xFF then 0x0F.
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            int index = 141;
            // i takes 0, 2 and 4, so each of these loops writes three 2-byte pairs. Bytes 141 to
            // 146 get 0xAA, 0x00 repeated; bytes 234 to 239 get 0xAA, 0x01; bytes 245 to 250 get
            // 0x55, 0x00.
            for (int i = 0; i < 6; i += 2)
            {
                data[index + i] = 0xaa;
                data[index + i + 1] = 0x00;
            }

            index = 234;
            for (int i = 0; i < 6; i += 2)
            {
                data[index + i] = 0xaa;
                data[index + i + 1] = 0x01;
            }

            index = 245;
            for (int i = 0; i < 6; i += 2)
            {
                data[index + i] = 0x55;
                data[index + i + 1] = 0x00;
            }

            return true;
        }

        /// <summary>
        /// Reads back only bytes 59 to 62 into scanProperty. The fixed bytes and MaxGammaValue
        /// written by ToArray are not read, and this object's channel registers are not changed.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Scan模组长度为256，或512
            if (null == data || data.Length < 256)
            {
                return false;
            }

            scanProperty.SubFields = data[59];
            scanProperty.GclkFreqP = data[60];
            scanProperty.GclkFreqM = data[61];
            scanProperty.GclkFreqN = data[62];

            return true;
        }

    }
}
