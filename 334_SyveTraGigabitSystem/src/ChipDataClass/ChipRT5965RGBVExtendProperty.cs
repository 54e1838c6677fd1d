/*
 * Stores the register settings of an RT5965 LED driver chip with four colour channels (red, green,
 * blue and V). Each channel has its own ChipRT5965ExtendProperty holding FirstReg, SecondReg and
 * ThirdReg. Shared settings such as scan count, sub-field, bit mode and open-circuit detection
 * live in bit ranges of those registers and are written identically to red, green and blue.
 * ToArray and FromArray move each register group, low byte first, to and from fixed byte offsets
 * of a parameter table. A 64-step gain table, built in the constructor, maps register values to
 * gain, and two formulas convert between gain and current for a given resistor.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported under the base chip type so a MEF container can gather this class together with the
    /// other chip extensions that share that base.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipRT5965RGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip
    {
        #region 类变量

        /// <summary>
        /// 8个，两个整形
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// Reported as the start index of all three register groups by FirstStartIndex,
        /// SecondStartIndex and ThirdDataStartIndex.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x2000000;

        /// <summary>
        /// Always true for this chip.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 目前SMT5965只需要生成lib文件
        /// </summary>
        public override byte ChipLibVersion
        {
            // Always 0 for this chip.
            get { return 0; }
        }

        /// <summary>
        /// 扫描数
        /// </summary>
        public byte ScanCount
        {
            // The scan count is stored minus one in bits 15 to 10 of FirstReg, so 16 scans are
            // stored as 15. The getter reads only the red register and relies on the setter having
            // kept all three the same.
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.FirstReg, 15, 10) + 1); }
            set
            {
                // The same encoded value goes to red, green and blue so the channels never
                // disagree. A direct write to a single channel's FirstReg would break that, and
                // the getter would then report only red.
                RedProperty.FirstReg = UShortOperation.SetBitsValue(RedProperty.FirstReg, 15, 10, (ushort)(value - 1));
                GreenProperty.FirstReg = UShortOperation.SetBitsValue(GreenProperty.FirstReg, 15, 10, (ushort)(value - 1));
                BlueProperty.FirstReg = UShortOperation.SetBitsValue(BlueProperty.FirstReg, 15, 10, (ushort)(value - 1));
            }
        }
        /// <summary>
        /// 辉度
        /// </summary>
        public byte SubField
        {
            // Sub-field is stored minus one in bits 7 to 6 of FirstReg, so a value of 4 is stored
            // as 3. As with ScanCount, only red is read back.
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.FirstReg, 7, 6) + 1); }
            set
            {
                RedProperty.FirstReg = UShortOperation.SetBitsValue(RedProperty.FirstReg, 7, 6, (ushort)(value - 1));
                GreenProperty.FirstReg = UShortOperation.SetBitsValue(GreenProperty.FirstReg, 7, 6, (ushort)(value - 1));
                BlueProperty.FirstReg = UShortOperation.SetBitsValue(BlueProperty.FirstReg, 7, 6, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 位模式
        /// </summary>
        public bool BitMode
        {
            // A single flag at bit 9 of FirstReg. Any non-zero read counts as true, and the setter
            // writes 1 or 0 to all three colour channels.
            get { return UShortOperation.GetBitsValue(RedProperty.FirstReg, 9, 9) > 0; }
            set
            {
                RedProperty.FirstReg = UShortOperation.SetBitsValue(RedProperty.FirstReg, 9, 9, value ? (ushort)1 : (ushort)0);
                GreenProperty.FirstReg = UShortOperation.SetBitsValue(GreenProperty.FirstReg, 9, 9, value ? (ushort)1 : (ushort)0);
                BlueProperty.FirstReg = UShortOperation.SetBitsValue(BlueProperty.FirstReg, 9, 9, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// 开短路检测
        /// </summary>
        public bool OpenCircuitDetectionEn
        {
            // Uses bit 2 of ThirdReg rather than FirstReg, so it travels with the third register
            // group in ToArray and FromArray.
            get { return UShortOperation.GetBitsValue(RedProperty.ThirdReg, 2, 2) > 0; }
            set
            {
                RedProperty.ThirdReg = UShortOperation.SetBitsValue(RedProperty.ThirdReg, 2, 2, value ? (ushort)1 : (ushort)0);
                GreenProperty.ThirdReg = UShortOperation.SetBitsValue(GreenProperty.ThirdReg, 2, 2, value ? (ushort)1 : (ushort)0);
                BlueProperty.ThirdReg = UShortOperation.SetBitsValue(BlueProperty.ThirdReg, 2, 2, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // Kept only in the V channel (bit 0 of its FirstReg). That register goes out as bytes
            // 6 and 7 of the first group, and SetChipRegisterDefaultValue does not reset it.
            get { return UShortOperation.GetBitsValue(VRedProperty.FirstReg, 0, 0) > 0; }
            set
            {
                VRedProperty.FirstReg = UShortOperation.SetBitsValue(VRedProperty.FirstReg, 0, 0, value ? (ushort)1 : (ushort)0);
            }
        }

        #endregion

        #region 类变量
        /// <summary>
        /// 红色颜色相关属性
        /// </summary>
        public ChipRT5965ExtendProperty RedProperty = new ChipRT5965ExtendProperty();
        /// <summary>
        /// 绿色颜色相关属性
        /// </summary>
        public ChipRT5965ExtendProperty GreenProperty = new ChipRT5965ExtendProperty();
        /// <summary>
        /// 蓝色颜色相关属性
        /// </summary>
        public ChipRT5965ExtendProperty BlueProperty = new ChipRT5965ExtendProperty();
        /// <summary>
        /// V色颜色相关属性
        /// </summary>
        public ChipRT5965ExtendProperty VRedProperty = new ChipRT5965ExtendProperty();

        #endregion

        #region 构造

        /// <summary>
        /// Builds the gain table once into _currentGainStepInfo. GetDefaultGain, GetStepCurrentGain
        /// and GetGainRange all read that field.
        /// </summary>
        public ChipRT5965RGBVExtendProperty()
            : base()
        {
            this.ChipType = ChipType.RT5965;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override Object Clone()
        {
            // A new instance starts with a default gain table, and CopyTo then fills in the
            // registers. Null is returned instead of a partly copied object if any copy step
            // fails.
            ChipRT5965RGBVExtendProperty property = new ChipRT5965RGBVExtendProperty();
            if (!CopyTo(property))
            {
                return null;
            }

            return property;
        }
        #endregion

        #region 拷贝

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(Object obj)
        {
            // Rejects null and any other type. Otherwise it copies the bit-packed settings first
            // and then each channel's registers, stopping at the first channel copy that fails,
            // which can leave the target partly updated.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipRT5965RGBVExtendProperty))
            {
                return false;
            }

            var eProperty = obj as ChipRT5965RGBVExtendProperty;
            //基本属性
            eProperty.ScanCount = ScanCount;
            eProperty.SubField = SubField;
            // IsAdvancedMode is copied separately because it belongs to the V channel, not to the
            // red register that the other settings read.
            eProperty.IsAdvancedMode = IsAdvancedMode;
            eProperty.OpenCircuitDetectionEn = OpenCircuitDetectionEn;
            eProperty.BitMode = BitMode;

            //RGB 具体寄存器数据
            if (!RedProperty.CopyTo(eProperty.RedProperty))
            {
                return false;
            }
            if (!GreenProperty.CopyTo(eProperty.GreenProperty))
            {
                return false;
            }
            if (!BlueProperty.CopyTo(eProperty.BlueProperty))
            {
                return false;
            }
            if (!VRedProperty.CopyTo(eProperty.VRedProperty))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region 颜色对应的相关属性
        /// <summary>
        /// 红色增益值
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            // The setter casts to byte, so in the default unchecked context only the low 8 bits
            // are kept: 300 becomes 44.
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 绿色增益值
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 蓝色增益值
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 4个灯管时的V灯
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 发送任何增益之前是否需要读取寄存器值
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Always false, so callers need not read the chip's registers before sending a gain.
            get { return false; }
        }

        private int _gainMappingScale = 0;
        /// <summary>
        /// 寄存器值与实际电流归一化的倍数值
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }


        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 增益步骤
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter returns a newly built default table on every call. The setter instead
            // replaces the table that GetDefaultGain, GetStepCurrentGain and GetGainRange read, so
            // a table assigned here is not what this getter returns.
            get { return CreateDefineCurrentGainStepInfo(); }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// 定义增益设置的
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Each step i from 0 to 63 gets register value i and gain (12.5 + i/63 × 187.5) / 100.
            // This gives 0.125 at step 0, about 0.9286 at step 27 and 2.0 at step 63, rising
            // linearly in between.
            CurrentGainStepInfo info = new CurrentGainStepInfo();

            //默认64步
            info.TotalStep = 64;
            for (int i = 0; i < info.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                gainMapping.RegistorValue = (byte)i;

                //根据固定公式生成
                gainMapping.CurrentGain = (12.5f + i / 63.0f * 187.5f) / 100;
                // Keys are the step numbers 0 to 63, which GetGainRange and GetDefaultGain index
                // directly.
                info.GainStepMapping.Add(i, gainMapping);
            }
            return info;
        }

        /// <summary>
        /// 通过增益值计算得到实际电流
        /// </summary>
        /// <param name="resitanceValue">恒流电阻值（欧姆）</param>
        /// <param name="currentGain">增益值</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;

            // Current is 0.6 × gain × 24 × 1000 / resistance. For example, gain 1.0 with 1000 Ω
            // gives 14.4. A resistance of 0 gives an infinite result in float arithmetic rather
            // than an exception.
            current = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return current;
        }

        /// <summary>
        /// 通过实际电流计算恒流值
        /// </summary>
        /// <param name="resitanceValue">恒流电阻值（欧姆）</param>
        /// <param name="current">电流值</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0;

            // This is the exact inverse of GetCurrentFromGain: 14.4 with 1000 Ω gives 14.4 × 1000
            // / 14400 = 1.0.
            gain = current * resitanceValue / (0.6f * 24 * 1000);

            return gain;
        }

        /// <summary>
        /// 获取芯片的默认增益值
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0f;

            // The default is step 27, which in the built-in table means register value 27 and a
            // gain of about 0.9286. It is looked up in _currentGainStepInfo, so a table replaced
            // through the setter changes the result.
            defalutStep = 27;
            RegistorGainMapping mapInfo = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapInfo.RegistorValue;
            currentGain = mapInfo.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器值计算出对应的步骤及实际增益值
        /// </summary>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="step">当前步骤</param>
        /// <param name="currentGain">当前增益值</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Integer division maps register values onto steps. With 64 steps the scale is 1 and
            // the step equals the register value; with 32 steps the scale is 2, so register 41
            // gives step 20. A table with more than 64 steps makes the scale 0, and the next line
            // then throws DivideByZeroException.
            int scale = 64 / _currentGainStepInfo.TotalStep;
            step = registorValue / scale;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取增益设置的范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0f;
            minGain = 0f;

            // If no table is set, both outputs stay 0. With the default table the range is 0.125
            // to 2.0.
            if (_currentGainStepInfo != null)
            {
                //不为空
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// Returns null, so this chip supplies no dedicated gain send commands.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            return null;
        }

        /// <summary>
        /// Returns null, so this chip supplies no dedicated gain read commands.
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }

        #endregion

        #region 数据

        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// This value is used directly as a byte offset into the parameter table by ToArray and
        /// FromArray. The group's 8 bytes fill offsets 0x8d to 0x94.
        /// </summary>
        public int FirstRegisterAddr
        {
            get { return 0x8d; }
        }
        /// <summary>
        /// 获取第一组寄存器的数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Each 16-bit register is written low byte first: a FirstReg of 0xFCE0 becomes E0 FC.
            // The order is red, green, blue, then V.
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RedProperty.FirstReg;
            data[1] = (byte)(RedProperty.FirstReg >> 8);
            data[2] = (byte)GreenProperty.FirstReg;
            data[3] = (byte)(GreenProperty.FirstReg >> 8);
            data[4] = (byte)BlueProperty.FirstReg;
            data[5] = (byte)(BlueProperty.FirstReg >> 8);
            data[6] = (byte)VRedProperty.FirstReg;
            data[7] = (byte)(VRedProperty.FirstReg >> 8);
            return data;
        }

        /// <summary>
        /// 从数据中解析扫描控制字
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Six bytes are enough for red, green and blue. The V register is read only when at
            // least 8 bytes are given, so a 6-byte input leaves V unchanged.
            if (data == null || data.Length < 6)
            {
                return false;
            }

            RedProperty.FirstReg = (ushort)(data[0] | (data[1] << 8));
            GreenProperty.FirstReg = (ushort)(data[2] | (data[3] << 8));
            BlueProperty.FirstReg = (ushort)(data[4] | (data[5] << 8));
            if (data.Length > 7)
            {
                VRedProperty.FirstReg = (ushort)(data[6] | (data[7] << 8));
            }
            return true;
        }

        /// <summary>
        /// 获取写入第一组寄存器的命令
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            //无单独的寄存器，走默认通道方式
            return null;
        }

        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        public int SecondStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int SecondRegisterAddr
        {
            // Offset of the second group in the parameter table, covering bytes 0xea to 0xf1.
            get { return 0xea; }
        }

        /// <summary>
        /// 获取第二组寄存器的数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            // Only six bytes are filled, because the V channel's SecondReg is not written. Bytes 6
            // and 7 stay zero, and ToArray still copies all 8 bytes, so zeros land after the blue
            // pair.
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RedProperty.SecondReg;
            data[1] = (byte)(RedProperty.SecondReg >> 8);
            data[2] = (byte)GreenProperty.SecondReg;
            data[3] = (byte)(GreenProperty.SecondReg >> 8);
            data[4] = (byte)BlueProperty.SecondReg;
            data[5] = (byte)(BlueProperty.SecondReg >> 8);
            return data;
        }

        /// <summary>
        /// 从数据中解析扫描控制字
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            // Reads only the red, green and blue pairs, so a V value sent by ToArray as zeros is
            // never read back.
            if (data == null || data.Length < 6)
            {
                return false;
            }

            RedProperty.SecondReg = (ushort)(data[0] | (data[1] << 8));
            GreenProperty.SecondReg = (ushort)(data[2] | (data[3] << 8));
            BlueProperty.SecondReg = (ushort)(data[4] | (data[5] << 8));
            return true;
        }

        /// <summary>
        /// 获取写入第二组寄存器的命令
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            //无单独的寄存器，走默认通道方式
            return null;
        }

        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int ThirdRegisterAddr
        {
            // Offset of the third group, covering bytes 0x71 to 0x78, below the other two groups.
            get { return 0x71; }
        }

        /// <summary>
        /// 获取第三组寄存器的数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetThirdGroupBytes()
        {
            // Same layout as the second group: bytes 6 and 7 are left zero because V's ThirdReg is
            // not included.
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RedProperty.ThirdReg;
            data[1] = (byte)(RedProperty.ThirdReg >> 8);
            data[2] = (byte)GreenProperty.ThirdReg;
            data[3] = (byte)(GreenProperty.ThirdReg >> 8);
            data[4] = (byte)BlueProperty.ThirdReg;
            data[5] = (byte)(BlueProperty.ThirdReg >> 8);
            return data;
        }

        /// <summary>
        /// 从数据中解析扫描控制字
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 6)
            {
                return false;
            }

            RedProperty.ThirdReg = (ushort)(data[0] | (data[1] << 8));
            GreenProperty.ThirdReg = (ushort)(data[2] | (data[3] << 8));
            BlueProperty.ThirdReg = (ushort)(data[4] | (data[5] << 8));
            return true;
        }

        /// <summary>
        /// 获取写入第三组寄存器的命令
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            //无单独的寄存器，走默认通道方式
            return null;
        }

        #endregion

        #region 数据生成及解析

        /// <summary>
        /// 将扫描数据转为byte[]
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // At least 256 bytes are required. The highest byte written is at 0xea + 7 = 0xf1, so
            // every group fits. The scanProperty argument is not read.
            if (data == null || data.Length < 256)
            {
                return false;
            }


            //解析的信息
            //显示控制模式
            data[35] = 0x03;

            //第一组寄存器，放颜色
            byte[] dataTmp = GetFirstGroupBytes();
            if (dataTmp != null && dataTmp.Length > 0)
            {
                // The groups are copied in the order first, second, third. Their offset ranges do
                // not overlap, so the order does not change the result.
                Array.Copy(dataTmp, 0, data, FirstRegisterAddr, dataTmp.Length);
            }

            //第二组寄存器，都要放
            dataTmp = GetSecondGroupBytes();
            if (dataTmp != null && dataTmp.Length > 0)
            {
                Array.Copy(dataTmp, 0, data, SecondRegisterAddr, dataTmp.Length);
            }

            //第三组寄存器，都要放
            dataTmp = GetThirdGroupBytes();
            if (dataTmp != null && dataTmp.Length > 0)
            {
                Array.Copy(dataTmp, 0, data, ThirdRegisterAddr, dataTmp.Length);
            }
            return true;
        }

        /// <summary>
        /// 从数据中解析参数表
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            //解析的信息
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            byte[] dataTmp = null;

            //第一组寄存器
            dataTmp = new byte[RegistorDataLen];
            // A single 8-byte buffer is reused for all three groups. Each Array.Copy overwrites
            // all 8 bytes, so nothing carries over between groups. A null data would already have
            // thrown at the length check.
            Array.Copy(data, FirstRegisterAddr, dataTmp, 0, RegistorDataLen);
            // The return value is ignored because an 8-byte buffer always passes the length check.
            // Since the length is 8, the V channel's FirstReg is loaded too.
            FromFirstGroupBytes(dataTmp);

            //第二组寄存器
            Array.Copy(data, SecondRegisterAddr, dataTmp, 0, RegistorDataLen);
            FromSecondGroupBytes(dataTmp);

            //第三组寄存器
            Array.Copy(data, ThirdRegisterAddr, dataTmp, 0, RegistorDataLen);
            FromThirdGroupBytes(dataTmp);

            // The scan property is given this instance itself, not a clone, so later changes to
            // this object show through it.
            scanProperty.ChipPropey = this;
            return true;
        }
        #endregion

        #region 更新参数
        /// <summary>
        /// 根据扫描属性更新具体芯片的属性
        /// </summary>
        /// <returns></returns>
        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            if (scanBoardProperty == null)
            {
                return false;
            }

            // The scan type is cast to byte and stored minus one. A scan type of 0 therefore
            // becomes (ushort)(0 − 1) before SetBitsValue handles it.
            this.ScanCount = (byte)scanBoardProperty.StandardLedModuleProp.ScanType;
            this.SubField = (byte)scanBoardProperty.SubFields;
            return true;
        }

        /// <summary>
        /// 设置芯片的默认寄存器值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {

            // These defaults apply only to red, green and blue. Through the bit ranges above,
            // FirstReg 0xFCE0 reads as ScanCount 64, SubField 4 and BitMode false, and ThirdReg
            // 0x0044 reads as OpenCircuitDetectionEn true. The V channel keeps whatever values it
            // already had.
            this.RedProperty.FirstReg = 0xFCE0;
            this.RedProperty.SecondReg = 0x9189;
            this.RedProperty.ThirdReg = 0x0044;

            //绿色
            this.GreenProperty.FirstReg = 0xFCE0;
            this.GreenProperty.SecondReg = 0x9189;
            this.GreenProperty.ThirdReg = 0x0044;

            //蓝色
            this.BlueProperty.FirstReg = 0xFCE0;
            this.BlueProperty.SecondReg = 0x9189;
            this.BlueProperty.ThirdReg = 0x0044;

        }
        #endregion
    }
}
