/*
 * Combines four single-channel ICND2152 register sets into one chip configuration: red, green,
 * blue and a fourth set named VRed. Settings shared by all colours are written into the red, green
 * and blue registers together and read back from red alone. Advanced mode and the bad-point gains
 * live only in VRed. The four register arrays are packed into and unpacked from a 48-byte special
 * register group at 0x1B000000, and the current-gain command sends that whole group. A 16-step
 * table built in the constructor maps gain register values to current-gain factors for the
 * ICurrentGainChip lookups.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Linq;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface; 
using System.Xml.Serialization;

using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// REG_LENGTH must not exceed any colour's RegValue length, because the special-group packing
    /// reads and writes all six entries of every array.
    /// </summary>
    [NeedReflect]    
    public class ChipICND2152RGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, ISpecialGroupRegistor
    {
        /// <summary>
        /// 驱动芯片寄存器数量
        /// </summary>
        public const int REG_LENGTH = 6;

        /// <summary>
        /// Each colour owns its own register array, and CopyTo keeps those arrays separate between
        /// instances.
        /// </summary>
        public ChipICND2152ExtendProperty RedProperty = new ChipICND2152ExtendProperty();
        public ChipICND2152ExtendProperty GreenProperty = new ChipICND2152ExtendProperty();
        public ChipICND2152ExtendProperty BlueProperty = new ChipICND2152ExtendProperty();
        /// <summary>
        /// The shared setters never write VRed. Only IsAdvancedMode, the bad-point gains, VRedGain,
        /// the defaults, special-group unpacking and CopyTo touch it.
        /// </summary>
        public ChipICND2152ExtendProperty VRedProperty = new ChipICND2152ExtendProperty();
        /// <summary>
        /// Maps the raw two-bit SubField code to the shown count: 0 to 8, 1 to 4 and 3 to 1. Raw 2
        /// has no entry, so it reads as 0.
        /// </summary>
        private readonly List<Tuple<byte, byte>> SubFieldTuples = new List<Tuple<byte, byte>>
        {
            //实际值，界面显示值
            new Tuple<byte, byte>(0, 8),
            new Tuple<byte, byte>(1, 4),
            new Tuple<byte, byte>(3, 1)
        };
        private int _gainMappingScale;
        private CurrentGainStepInfo _currentGainStepInfo;

        public ChipICND2152RGBVExtendProperty()
        {
            this.ChipType = ChipType.ICND2152;
            // The table is built during construction, so the gain lookups work on a new object
            // before any caller supplies one.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        public uint SpecialRegisterAddr
        {
            // Returns the same address as SepcialRegisterAddr. Its upper half, 0x1B00, is the high
            // address used in GetCurrentGainSendCmds.
            get { return 0x1B000000; }
        }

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
        /// 扫描方式
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            get
            {
                // Reads red only, and the shown value is the field plus one. The default 0x1F40
                // has 0xF there, which reads as 16.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[0], 11, 8) + 1);
            }
            set
            {
                // A value of 0 wraps to 0xFFFF in the ushort cast. VRed register 0 is not written,
                // because that same field holds RemoveBadPointsGreenGain.
                ushort temp = (ushort)(value - 1);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 11, 8, temp);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 11, 8, temp);
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 11, 8, temp);
            }
        }

        /// <summary>
        /// 每个同步信号期间扫描线数
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                // A set bit means 64 lines and a clear bit means 128.
                if (UShortOperation.GetBitsValue(RedProperty.RegValue[0], 12, 12) == 1)
                {
                    return 64;
                }
                else
                {
                    return 128;
                }
            }
            set
            {
                // Only 64 sets the bit. Any other value, such as 100, stores 0 and reads back as
                // 128.
                ushort temp = (ushort)(value == 64 ? 1 : 0);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 12, 12, temp);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 12, 12, temp);
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 12, 12, temp);
            }
        }

        /// <summary>
        /// 附场数
        /// </summary>
        public byte SubField
        {
            get
            {
                // The raw code is read from red only and mapped through SubFieldTuples.
                return GetOrSetSubField((byte)UShortOperation.GetBitsValue(RedProperty.RegValue[0], 5, 4), true);
            }
            set
            {
                // Shown values other than 8, 4 and 1 map to raw 0. For example, setting 2 stores
                // raw 0, which reads back as 8.
                byte temp = GetOrSetSubField(value, false);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 5, 4, temp);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 5, 4, temp);
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 5, 4, temp);
            }
        }

        /// <summary>
        /// 获取或设置附场，实际值和界面展示值对应
        /// </summary>
        /// <param name="val"></param>
        /// <param name="flag">True获取界面值，False设置实际值</param>
        /// <returns></returns>
        private byte GetOrSetSubField(byte val, bool flag)
        {
            // Both lookups return 0 when nothing matches, and the setter then writes raw 0.
            if (flag)
            {
                var tuple = SubFieldTuples.FirstOrDefault(x => x.Item1 == val);
                if (tuple != null)
                {
                    return tuple.Item2;
                }
            }
            else
            {
                var tuple = SubFieldTuples.FirstOrDefault(x => x.Item2 == val);
                if (tuple != null)
                {
                    return tuple.Item1;
                }
            }

            return 0;
        }

        /// <summary>
        /// 是否低灰均匀性
        /// </summary>
        public bool LowGrayUniformity
        {
            get
            {
                // Reads red only. The setter keeps all three colours equal.
                return UShortOperation.GetBitsValue(RedProperty.RegValue[0], 6, 6) == 1;
            }
            set
            {
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 6, 6, value ? (ushort)1 : (ushort)0);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 6, 6, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 6, 6, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// 是否画面能耗优化
        /// </summary>
        public bool BlackScreenEnergyConservation
        {
            get
            {
                // Reads only register 1's field. The setter writes that bit and bit 2 of register
                // 3 in every colour, so a change to register 3 alone is not seen here.
                return UShortOperation.GetBitsValue(RedProperty.RegValue[1], 6, 6) == 1;
            }
            set
            {
                RedProperty.RegValue[1] = UShortOperation.SetBitsValue(RedProperty.RegValue[1], 6, 6, value ? (ushort)1 : (ushort)0);
                RedProperty.RegValue[3] = UShortOperation.SetBitsValue(RedProperty.RegValue[3], 2, 2, value ? (ushort)1 : (ushort)0);

                GreenProperty.RegValue[1] = UShortOperation.SetBitsValue(GreenProperty.RegValue[1], 6, 6, value ? (ushort)1 : (ushort)0);
                GreenProperty.RegValue[3] = UShortOperation.SetBitsValue(GreenProperty.RegValue[3], 2, 2, value ? (ushort)1 : (ushort)0);

                BlueProperty.RegValue[1] = UShortOperation.SetBitsValue(BlueProperty.RegValue[1], 6, 6, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue[3] = UShortOperation.SetBitsValue(BlueProperty.RegValue[3], 2, 2, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// 是否高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // This is bit 0 of VRed register 0. The default 0xfff0 leaves it 0, which reads as
                // off.
                return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, value ? (ushort) 1 : (ushort) 0);
            }
        }

        public byte RemoveBadPointsRedGain
        {
            get
            {
                // Each bad-point gain is a 4-bit field of VRed register 0 at 7..4, 11..8 or
                // 15..12. Values run from 0 to 15, and the default 0xfff0 gives 15 for each.
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 7, 4);
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 7, 4, value);
            }
        }
        public byte RemoveBadPointsGreenGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 11, 8);
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 11, 8, value);
            }
        }
        public byte RemoveBadPointsBlueGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 15, 12);
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 15, 12, value);
            }
        }

        /// <summary>
        /// 去除坏点开关
        /// </summary>
        public bool RemoveBadPointEnable
        {
            get
            {
                // Reads red register 3. The setter writes the same bit into all three colours.
                return UShortOperation.GetBitsValue(RedProperty.RegValue[3], 7, 7) == 1;
            }
            set
            {
                RedProperty.RegValue[3] = UShortOperation.SetBitsValue(RedProperty.RegValue[3], 7, 7, value ? (ushort)1 : (ushort)0);
                GreenProperty.RegValue[3] = UShortOperation.SetBitsValue(GreenProperty.RegValue[3], 7, 7, value ? (ushort)1 : (ushort)0);
                BlueProperty.RegValue[3] = UShortOperation.SetBitsValue(BlueProperty.RegValue[3], 7, 7, value ? (ushort)1 : (ushort)0);
            }
        }
        #region ISpecialGroupRegistor 成员

        /// <summary>
        /// 特殊寄存器组的大小（单位byte）
        /// </summary>
        public int SpecialDataLen
        {
            // Six registers times four colours times two bytes gives 48 bytes.
            get { return REG_LENGTH * 8; }
        }

        /// <summary>
        /// 特殊寄存器组起始地址
        /// </summary>
        public uint SepcialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
        }

        /// <summary>
        /// 获取特殊寄存器组的字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // For register i, bytes i*8 through i*8+7 hold red, green, blue and VRed in that
            // order, each with its low byte first. For example, red RegValue[0] = 0x1F40 gives
            // 0x40 at offset 0 and 0x1F at offset 1.
            byte[] result = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                result[i * 8] = (byte)RedProperty.RegValue[i];
                result[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                result[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                result[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                result[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                result[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);

                result[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                result[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            return result;
        }

        /// <summary>
        /// 根据特殊寄存器组的字节数组，更新寄存器值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null data, or data shorter than 48 bytes, is rejected with no register changed.
            // Bytes after the first 48 are ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Each little-endian pair is rebuilt, so bytes 0x40 then 0x1F give 0x1F40.
                RedProperty.RegValue[i] = (ushort)(data[i * 8 + 0] + (data[i * 8 + 1] << 8));
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] + (data[i * 8 + 3] << 8));
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] + (data[i * 8 + 5] << 8));
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] + (data[i * 8 + 7] << 8));
            }
            return true;
        }
        #endregion
        #region 接口方法

        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipICND2152RGBVExtendProperty))
            {
                return false;
            }
            ChipICND2152RGBVExtendProperty properties = (ChipICND2152RGBVExtendProperty)obj;
            // The && stops at the first colour that fails, so a false result may leave earlier
            // colours already copied.
            if (this.RedProperty.CopyTo(properties.RedProperty)
                && this.GreenProperty.CopyTo(properties.GreenProperty)
                && this.BlueProperty.CopyTo(properties.BlueProperty)
                && this.VRedProperty.CopyTo(properties.VRedProperty))
                return true;
            return false;
        }

        public override object Clone()
        {
            ChipICND2152RGBVExtendProperty icnd2152Properties = new ChipICND2152RGBVExtendProperty();
            // Returns null only if CopyTo reports failure.
            if (!this.CopyTo(icnd2152Properties))
            {
                return null;
            }
            return icnd2152Properties;
        }

        public override bool ToArray(ScanBoardProperty scanProperty,ref byte[] data)
        {
            // Returns true only for a non-null array longer than 256 bytes. Neither data nor
            // scanProperty is changed here.
            if (data != null && data.Length > 256)
            {
                return true;
            }
            return false;
        }

        public override bool FromArray(byte[] data,ref ScanBoardProperty scanProperty)
        {
            if (data != null && data.Length > 256)
            {
                return true;
            }
            return false;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Traced through the getters, 0x1F40 gives ScanType 16, RefNumPerVs 64, SubField 8 and
            // LowGrayUniformity on. 0xC01E puts 15 in the current-gain field, which matches the
            // default step in GetDefaultGain.
            SetRegDefaultValue(0, 0x1F40);
            SetRegDefaultValue(1, 0xC01E);
            // Blue differs from red and green only in registers 2 and 3. Here that gives blanking
            // level 8 for red and green and 2 for blue.
            SetRegDefaultValue(2, 0x201E, 0x201E, 0x2006);
            // Red and green read slow start 1 (raw 0) and first-line compensation 1. Blue reads
            // slow start 3 (raw 1) and compensation 3.
            SetRegDefaultValue(3, 0x178, 0x178, 0x368);
            SetRegDefaultValue(4, 0x200);
            SetRegDefaultValue(5, 0x0);

            // Only VRed register 0 gets a default. VRed's other registers keep whatever they
            // already held.
            VRedProperty.RegValue[0] = 0xfff0;
        }

        private void SetRegDefaultValue(int index, ushort val)
        {
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }

        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RegValue[index] = redRegValue;
            GreenProperty.RegValue[index] = greenRegValue;
            BlueProperty.RegValue[index] = blueRegValue;
        }
        #endregion 接口方法
        #region ICurrentGainChip 成员

        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }
            set
            {
                // The cast to byte keeps the low 8 bits, so 256 becomes 0, before CurrentGain
                // writes its field in register 1.
                RedProperty.CurrentGain = (byte)value;
            }
        }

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

        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.CurrentGain;
            }
            set
            {
                VRedProperty.CurrentGain = (byte)value;
            }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // GetCurrentGainSendCmds sends the whole special group, so every other register
                // bit goes out with the gain exactly as this object currently holds it.
                return true;
            }
        }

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

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // This returns the stored table, the same one used by GetDefaultGain,
                // GetStepCurrentGain and GetGainRange.
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// 创建电流倍率步进信息
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainInfo = new CurrentGainStepInfo();
            // Steps 0..11 rise by 0.04 from 0.24 to 0.68. Steps 12..15 rise by 0.08 to 0.76, 0.84,
            // 0.92 and 1.00, subject to float rounding. Each step's register value equals the
            // step.
            gainInfo.TotalStep = 16;
            for (int i = 0; i < gainInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = i;
                if (i <= 11)
                {
                    mapping.CurrentGain = Convert.ToSingle(0.24f + i * 0.04f);
                }
                else
                {
                    mapping.CurrentGain = Convert.ToSingle(0.68f + (i - 11) * 0.08f);
                }
                gainInfo.GainStepMapping.Add(i, mapping);
            }
            return gainInfo;
        }

        #region ICurrentGainChip 功能方法

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // This reduces to 14400 × gain / resistance. For example, gain 1.0 with resistance
            // 1000 gives 14.4.
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // This is the inverse of GetCurrentFromGain apart from the slightly larger divisor.
            // For example, 14.4 × 1000 / 14400.001 is just under 1.0.
            return current * resitanceValue / 14400.001f;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 15 is the top entry of the built-in table, with a gain of about 1.00. It
            // matches the 15 in the default current-gain field of register 1.
            defalutStep = 15;
            RegistorGainMapping mapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Step and register value are the same index, so registorValue must be a key in the
            // current table: 0..15 for the built-in one.
            step = registorValue;
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取电流倍率控制范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0f;
            minGain = 0f;
            // With no table, both outputs stay 0. Otherwise the minimum is step 0 and the maximum
            // is the last step, which are 0.24 and 1.00 for the built-in table.
            if (this._currentGainStepInfo != null)
            {
                int totalStep = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取电流增益设置指令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            var ret = new List<RegisterCmdInfo>();

            // High 0x1B00 and low 0 match the upper and lower halves of SpecialRegisterAddr,
            // 0x1B000000.
            var regCmdInfo = new RegisterCmdInfo()
            {
                Address = new RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0 },
                RegisterType = RegisterGroupType.SpecialGroup,
                RegisterData = this.GetSpecialGroupBytes()
            };
            ret.Add(regCmdInfo);

            return ret;
        }
        #endregion
        #endregion 成员

    }
}
