/*
 * Keeps DP3365S register settings as four banks of 16-bit registers (Red, Green, Blue, VRed) and
 * maps named settings onto bit fields inside them. Common settings are written to Red, Green and
 * Blue together and read back from Red only, while mode flags, no-resistor gains and bad-point
 * gains are held in VRed alone. The banks are serialized as an interleaved special-group block.
 * Selected registers, refresh settings and bad-point gains are packed into and read from a
 * scan-board array of at least 357 bytes. The default tables depend on the chip that the group
 * strategy for type 376 reports first, and a 108-step table maps gain register values to gain
 * ratios.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3365S扩展类
    /// </summary>
    [NeedReflectAttribute]
    public class ChipDP3365SRGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, IFourthGroupRegistor, ISpecialGroupRegistor, IChipGroupMember
    {
        #region 公共成员变量，可以序列化XML
        /// <summary>
        /// 同步非消隐/固定消隐的异步刷新率
        /// </summary>
        public int AsynchronousRefresh { get; set; } = 64;

        /// <summary>
        /// 固定消隐最大异步刷新率
        /// </summary>
        public int AsynchronousMaxRefresh { get; set; } = 128;

        /// <summary>
        /// DP3365R伽马步进
        /// </summary>
        public byte GammaStepSize { get; set; } = 1;

        /// <summary>
        /// DP3365R伽马最大比
        /// </summary>
        public double GammaMaxRatio { get; set; } = 1.0;
        /// <summary>
        /// Red, Green and Blue hold the per-colour copies of the shared registers. VRed holds the
        /// mode bits in register 0, the bad-point gains in registers 1 to 3, and the no-resistor
        /// gains in registers 7 to 9.
        /// </summary>
        public ChipDP3365SExtendProperty RedProperty = new ChipDP3365SExtendProperty();
        public ChipDP3365SExtendProperty GreenProperty = new ChipDP3365SExtendProperty();
        public ChipDP3365SExtendProperty BlueProperty = new ChipDP3365SExtendProperty();
        public ChipDP3365SExtendProperty VRedProperty = new ChipDP3365SExtendProperty();
        #endregion

        /// <summary>
        /// The only shown use is in CopyTo, which hands the target a cloned array so the two
        /// objects do not share it.
        /// </summary>
        public ushort[] RegValue300 = new ushort[7];


        private int _gainMappingScale = 0;

        /// <summary>
        /// This is the table read by GetDefaultGain, GetStepCurrentGain and GetGainRange. It is
        /// built in the constructor and can be replaced only through the CurrentGainStepInfo
        /// setter.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        public ChipDP3365SRGBVExtendProperty()
            : base()
        {
            // Sets the same chip type number that ChipDP3365SInfo reports and that the
            // group-strategy lookups below pass in.
            ChipType = new ChipType(376, false);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 特殊寄存器地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // Has the same value as SepcialRegisterAddr and as the 0x1B00/0x0000 address pair used
            // in GetCurrentGainSendCmds.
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
            get
            {
                return 0;
            }
        }

        #region RGBV四个GROUP 共用的属性

        /// <summary>
        /// 通过输入寄存器值、彩色组下标、黑灰组下标，更新寄存器数组对应的位置的值
        /// </summary>
        /// <param name="regIndex"></param>
        /// <param name="lIndex"></param>
        /// <param name="rIndex"></param>
        /// <param name="value"></param>
        private void SetRegByValue(int regIndex, byte lIndex, byte rIndex, int value)
        {
            // VRed is not written here. Because getters read only from Red, writing all three
            // colour banks keeps them identical for these shared fields. The value is cast to
            // ushort before being placed in the field.
            RedProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(RedProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);
            GreenProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(GreenProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);
            BlueProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(BlueProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);
        }

        /// <summary>
        /// 消隐方式
        /// </summary>
        public byte ScanType
        {
            get
            {
                // The register holds the scan type minus one, so writing 32 stores 31 in bits 6..0
                // of register 0, and reading adds the 1 back.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[0], 6, 0) + 1);
            }
            set
            {
                SetRegByValue(0, 6, 0, value - 1);
            }
        }

        /// <summary>
        /// 显示刷新率
        /// </summary>
        public ushort DisplayRefreshRate
        {
            get
            {
                // The value minus one is split into a 7-bit low part in register 1 and a high bit
                // in register 13. Example: 200 becomes 199 = 0xC7, so 71 goes to register 1 and 1
                // goes to register 13, and reading gives 1*128 + 71 + 1 = 200.
                return (ushort)(UShortOperation.GetBitsValue(RedProperty.RegValue[13], 7, 7) * 128 + UShortOperation.GetBitsValue(RedProperty.RegValue[1], 6, 0) + 1);
            }
            set
            {
                SetRegByValue(1, 6, 0, (value - 1) & 0x7F);
                SetRegByValue(13, 7, 7, (value - 1) >> 7);
            }
        }

        /// <summary>
        /// 刷新率开关
        /// </summary>
        public ushort RefunmperEn
        {
            get
            {
                // This is a one-bit flag in bit 6 of register 16.
                return UShortOperation.GetBitsValue(RedProperty.RegValue[16], 6, 6);
            }
            set
            {
                SetRegByValue(16, 6, 6, value);
            }
        }

        /// <summary>
        /// 行消隐
        /// </summary>
        public ushort LineGraydepth
        {
            get
            {
                // The low 7 bits are in register 2 and bit 7 is in bit 3 of register 17, so only
                // 0..255 round-trip. Example: 200 stores 72 and 1, and reads back as 72 + 128 =
                // 200. 300 stores 44 and 0, and reads back as 44.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[2], 6, 0) + UShortOperation.GetBitsValue(RedProperty.RegValue[17], 3, 3) * 128);
            }
            set
            {
                SetRegByValue(2, 6, 0, value & 0x7F);
                SetRegByValue(17, 3, 3, (value >> 7) & 0x1);
            }
        }

        /// <summary>
        /// Gclk频率系数（乘数）
        /// </summary>
        public byte GclkFrequencyCoefficient
        {
            get
            {
                // Occupies the three low bits of register 4, giving 0..7.
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[4], 2, 0);
            }
            set
            {
                SetRegByValue(4, 2, 0, value);
            }
        }

        /// <summary>
        /// 高灰独立刷新内消隐
        /// </summary>
        public byte HighGrayIndependentRefresh
        {
            get
            {
                // This two-bit field (0..3) in register 10 selects how ToArray fills the refresh
                // marker at byte 350: 0, 2, and any other value each take a separate branch.
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 7, 6);
            }
            set
            {
                SetRegByValue(10, 7, 6, value);
            }
        }

        /// <summary>
        /// 消黑节能
        /// </summary>
        public byte BlackScreenDynamicConserveEnergy
        {
            get
            {
                // This is the two-bit field just below HighGrayIndependentRefresh in register 10.
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 5, 4);
            }
            set
            {
                SetRegByValue(10, 5, 4, value);
            }
        }

        /// <summary>
        /// 是否外置电阻
        /// </summary>
        public byte IsExternalResistor
        {
            get
            {
                // Occupies bit 7 of register 7 in the colour banks. VRed register 7 is used
                // separately for the no-resistor red gain.
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[7], 7, 7);
            }
            set
            {
                SetRegByValue(7, 7, 7, value);
            }
        }

        /// <summary>
        /// 剔除坏点
        /// </summary>
        public bool RemoveBadPoints
        {
            get
            {
                // Occupies bit 1 of register 10. The getter treats only 1 as true.
                return UShortOperation.GetBitsValue(RedProperty.RegValue[10], 1, 1) == 1;
            }
            set
            {
                SetRegByValue(10, 1, 1, value ? 1 : 0);
            }
        }

        /// <summary>
        /// 是否是DLL模式
        /// </summary>
        public bool IsGammaDllMode
        {
            get
            {
                // VRed register 0 holds three mode flags: bit 0 advanced mode, bit 1 DLL mode and
                // bit 2 open-circuit output. These properties write VRed directly instead of going
                // through SetRegByValue.
                return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) > 0;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 是否为高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Reads bit 0 of VRed register 0. The default tables store 0x0002 there, so this
                // reads false after defaults are set.
                return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 开路是否输出(先设置)
        /// </summary>
        public bool IsOpenNoRes
        {
            get
            {
                // Reads bit 2 of VRed register 0, which the default value 0x0002 leaves clear.
                return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 2, 2) == 1;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 2, 2, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 红色无电阻模式亮度
        /// </summary>
        public byte WithourResistantRedGainOne
        {
            get
            {
                // Uses the whole low byte of VRed register 7. The green and blue gains below use
                // registers 8 and 9 in the same way.
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[7], 7, 0);
            }
            set
            {
                VRedProperty.RegValue[7] = UShortOperation.SetBitsValue(VRedProperty.RegValue[7], 7, 0, value);
            }
        }

        /// <summary>
        /// 绿色无电阻模式亮度
        /// </summary>
        public byte WithourResistantGreenGainOne
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[8], 7, 0);
            }
            set
            {
                VRedProperty.RegValue[8] = UShortOperation.SetBitsValue(VRedProperty.RegValue[8], 7, 0, value);
            }
        }
        /// <summary>
        /// 蓝色无电阻模式亮度
        /// </summary>
        public byte WithourResistantBlueGainOne
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[9], 7, 0);
            }
            set
            {
                VRedProperty.RegValue[9] = UShortOperation.SetBitsValue(VRedProperty.RegValue[9], 7, 0, value);
            }
        }
        #endregion

        #region IFourth接口实现
        public int FourthDataLen
        {
            get
            {
                // The bytes produced below number six, while FromArray copies six of them into an
                // eight-byte buffer.
                return 8;
            }
        }
        public int FourthStartIndex
        {
            get
            {
                return 2000000;
            }
        }
        public int FourthRegisterAddr
        {
            get
            {
                // Matches the offset 245 where ToArray places the fourth-group bytes.
                return 245;
            }
        }
        public byte[] GetFourthGroupBytes()
        {
            // Each bad-point gain is divided by 4 and followed by an 8. Example: red gain 200
            // gives bytes 50, 8, so the whole group is six bytes.
            return new byte[] { (byte)(RomoveBadPointsRedGain / 4), 8, (byte)(RomoveBadPointsGreenGain / 4), 8, (byte)(RomoveBadPointsBlueGain / 4), 8 };
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            // Inputs of fewer than six bytes are rejected without changing anything. Only bytes 0,
            // 2 and 4 are read.
            if (data == null || data.Length < 6)
            {
                return false;
            }
            // Multiplying by 4 reverses the packing, so only multiples of 4 survive a round trip
            // (201 is sent as 50 and comes back as 200). The byte cast wraps values of 64 and
            // above, for example 64*4 = 256 becomes 0.
            RomoveBadPointsRedGain = (byte)(data[0] * 4);
            RomoveBadPointsGreenGain = (byte)(data[2] * 4);
            RomoveBadPointsBlueGain = (byte)(data[4] * 4);
            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            // Returns null rather than an empty list, so any caller has to check for null.
            return null;
        }
        #endregion

        public int SpecialDataLen
        {
            get
            {
                // Eight bytes per register index: two for each of the four banks.
                return ChipDP3365SExtendProperty.REGLENTH * 8;
            }
        }

        public uint SepcialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Register i occupies bytes i*8 to i*8+7, written low byte first for Red, Green, Blue
            // and then VRed. Example: register 2 fills bytes 16..23.
            byte[] result = new byte[ChipDP3365SExtendProperty.REGLENTH * 8];
            for (int i = 0; i < ChipDP3365SExtendProperty.REGLENTH; i++)
            {
                result[i * 8 + 0] = (byte)RedProperty.RegValue[i];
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

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // A short or null array is rejected before any bank changes. Bytes past REGLENTH*8 are
            // ignored.
            if (data == null || data.Length < ChipDP3365SExtendProperty.REGLENTH * 8)
            {
                return false;
            }
            for (int i = 0; i < ChipDP3365SExtendProperty.REGLENTH; i++)
            {
                // This reverses GetSpecialGroupBytes: each register is rebuilt from its low byte
                // and its high byte shifted left by 8.
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }

        public override bool CopyTo(object obj)
        {
            // Any target that is not of this type gives false, and the target is left unchanged.
            if (!(obj is ChipDP3365SRGBVExtendProperty))
            {
                return false;
            }
            ChipDP3365SRGBVExtendProperty target = (ChipDP3365SRGBVExtendProperty)obj;
            // These assignments go through the target's setters, so bit-field values are written
            // into the target's Red, Green and Blue registers before the bank copies below run.
            target.ScanType = ScanType;
            target.DisplayRefreshRate = DisplayRefreshRate;
            target.AsynchronousRefresh = AsynchronousRefresh;
            target.AsynchronousMaxRefresh = AsynchronousMaxRefresh;
            target.LineGraydepth = LineGraydepth;
            target.GclkFrequencyCoefficient = GclkFrequencyCoefficient;
            target.BlackScreenDynamicConserveEnergy = BlackScreenDynamicConserveEnergy;
            target.HighGrayIndependentRefresh = HighGrayIndependentRefresh;
            target.RemoveBadPoints = RemoveBadPoints;
            target.IsAdvancedMode = IsAdvancedMode;
            target.IsOpenNoRes = IsOpenNoRes;
            target.GammaStepSize = GammaStepSize;
            target.GammaMaxRatio = GammaMaxRatio;
            target.RegValue300 = RegValue300 == null ? null : (ushort[])RegValue300.Clone();
            // The && chain stops at the first failing bank copy, so later banks are not copied and
            // the method returns false.
            if (RedProperty.CopyTo(target.RedProperty) &&
                GreenProperty.CopyTo(target.GreenProperty) &&
                BlueProperty.CopyTo(target.BlueProperty) &&
                VRedProperty.CopyTo(target.VRedProperty))
            {
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            ChipDP3365SRGBVExtendProperty target = new ChipDP3365SRGBVExtendProperty();
            // Clone gives null when CopyTo fails, not a partial copy.
            return CopyTo(target) ? target : null;
        }

        public byte[] GetRegDataByIndex(int index)
        {
            // Returns six bytes, low byte first, for Red, Green and Blue at one index. VRed is
            // left out, and the result is a new array, so changing it leaves the registers
            // untouched.
            return new byte[] { (byte)RedProperty.RegValue[index], (byte)(RedProperty.RegValue[index] >> 8), (byte)GreenProperty.RegValue[index], (byte)(GreenProperty.RegValue[index] >> 8),
                (byte)BlueProperty.RegValue[index], (byte)(BlueProperty.RegValue[index] >> 8)};
        }

        /// <summary>
        /// 将扩展类的内容写入到数组的指定位置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Index 356 is the highest byte written, which is why at least 357 bytes are required.
            if (data == null || data.Length < 357)
            {
                return false;
            }
            data[35] = 35;
            //伽马最大值
            data[93] = (byte)scanProperty.MaxGammaValue;
            // Together with the line before, stores MaxGammaValue low byte first at bytes 93 and
            // 94.
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            // Byte 350 is cleared first, and then each branch sets the marker that FromArray later
            // checks.
            bool isHighGrayIdepend = (HighGrayIndependentRefresh) != 0;
            data[350] = 0;
            if (isHighGrayIdepend)
            {
                if (HighGrayIndependentRefresh == 2)
                {
                    // For mode 2 the marker is 84 and byte 356 gets RefNumPerVs capped at 128.
                    // Example: 200 is written as 128.
                    data[350] = 84;
                    data[356] = (byte)(scanProperty.RefNumPerVs > 128 ? 128 : scanProperty.RefNumPerVs);
                }
                else
                {
                    // For modes 1 and 3 the marker is 85 and byte 356 gets the low byte of
                    // DisplayRefreshRate, which FromArray reads back only for this marker.
                    data[350] = 85;
                    data[356] = (byte)DisplayRefreshRate;
                }
            }
            else
            {
                data[350] = 0;
                // With the mode at 0, the capped refresh count is also written to bytes 39 and 40.
                // Because of the cap at 128, byte 40 is always 0, and FromArray reads this pair
                // into AsynchronousRefresh.
                data[356] = (byte)(scanProperty.RefNumPerVs > 128 ? 128 : scanProperty.RefNumPerVs);
                data[39] = (byte)(scanProperty.RefNumPerVs > 128 ? 128 : scanProperty.RefNumPerVs);
                data[40] = (byte)((scanProperty.RefNumPerVs > 128 ? 128 : scanProperty.RefNumPerVs) >> 8);
            }

            //寄存器0
            byte[] regData0 = GetRegDataByIndex(0);
            if (regData0 != null && regData0.Length > 0)
            {
                // Register 0 goes to bytes 141..146, register 1 to 234..239 and register 9 to
                // 113..118.
                System.Array.Copy(regData0, 0, data, 141, regData0.Length);
            }
            //寄存器1
            byte[] regData1 = GetRegDataByIndex(1);
            if (regData1 != null && regData1.Length > 0)
            {
                System.Array.Copy(regData1, 0, data, 234, regData1.Length);
            }
            //寄存器9
            byte[] regData9 = GetRegDataByIndex(9);
            if (regData9 != null && regData9.Length > 0)
            {
                System.Array.Copy(regData9, 0, data, 113, regData9.Length);
            }

            ChipGroupStrategy chipGroupStrategy = ChipCoreDP3365S.GetChipGroupStrategy(376);
            // Asks the group strategy for type 376 which chip is ordered first for calculation,
            // and uses that member's Value string.
            string directDriveChipType = chipGroupStrategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.CalcImplement).FirstOrDefault().Value;
            //regData10
            byte[] regData10 = GetRegDataByIndex(10);
            // The DP3367S adjustment applies only when the high-gray mode is 0.
            if (directDriveChipType == "DP3367S" && HighGrayIndependentRefresh == 0 && regData10 != null && 5 < regData10.Length)
            {
                // Only the outgoing copy is changed: in each colour's low byte, bits 0..5 are
                // kept, bit 6 is cleared and bit 7 is set. The stored registers are not modified.
                regData10[0] = (byte)((regData10[0] & 0x3F) | (1 << 7));
                regData10[2] = (byte)((regData10[2] & 0x3F) | (1 << 7));
                regData10[4] = (byte)((regData10[4] & 0x3F) | (1 << 7));
            }
            if (regData10 != null && regData10.Length > 0)
            {
                // Register 10 fills bytes 344..349, which end just before the refresh marker at
                // byte 350.
                System.Array.Copy(regData10, 0, data, 344, regData10.Length);
            }
            //第四组
            byte[] regFouth = GetFourthGroupBytes();
            if (regFouth != null && regFouth.Length > 0)
            {
                // The six fourth-group bytes land at 245..250, matching FourthRegisterAddr.
                System.Array.Copy(regFouth, 0, data, 245, regFouth.Length);
            }
            return true;
        }

        /// <summary>
        /// 从数组到本类对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Needs the same minimum length as ToArray. Only a few fields are restored, and
            // scanProperty is never modified.
            if (data == null || data.Length < 357)
            {
                return false;
            }

            // Six bytes are copied into an eight-byte buffer, so FromFourthGroupBytes always gets
            // enough data.
            byte[] fourthByte = new byte[8];
            System.Array.Copy(data, 245, fourthByte, 0, 6);
            FromFourthGroupBytes(fourthByte);

            // Reads the little-endian pair that ToArray writes only when the high-gray mode is 0.
            AsynchronousRefresh = data[39] + (data[40] << 8);
            // The display refresh rate is restored only for marker 85, the marker ToArray writes
            // for high-gray modes 1 and 3.
            if (data[350] == 85)
            {
                DisplayRefreshRate = data[356];
            }

            return true;
        }

        //设置寄存器的默认值
        public override void SetChipRegisterDefaultValue()
        {
            ChipGroupStrategy chipGroupStrategy = ChipCoreDP3365S.GetChipGroupStrategy(376);
            // The same strategy lookup as in ToArray, but using the BroadcastCmd behaviour. Any
            // first chip other than DP3367S gets the DP3365S table.
            string directDriverChip = chipGroupStrategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.BroadcastCmd).FirstOrDefault().Value;
            if (directDriverChip == "DP3367S")
            {
                SetDP3367SDefaultRegValue();
            }
            else
            {
                SetDP3365SDefaultRegValue();
            }
        }

        /// <summary>
        /// Registers 6, 7, 8, 9, 11 and 12 get per-colour values and a zero VRed value. The rest
        /// are common to Red, Green and Blue and leave VRed unchanged.
        /// </summary>
        private void SetDP3365SDefaultRegValue()
        {
            SetRegDefaultValue(0, 0x023F);
            SetRegDefaultValue(1, 0x033F);
            SetRegDefaultValue(2, 0x041F);
            SetRegDefaultValue(3, 0x0504);
            SetRegDefaultValue(4, 0x0642);
            SetRegDefaultValue(5, 0x0700);
            SetRegDefaultValue(6, 0x08BF, 0x08BF, 0x08BF, 0);
            SetRegDefaultValue(7, 0x0968, 0x096B, 0x0971, 0);
            SetRegDefaultValue(8, 0x0ABE, 0x0ABF, 0x0ABE, 0);
            SetRegDefaultValue(9, 0x0B28, 0x0B2B, 0x0B31, 0);
            SetRegDefaultValue(10, 0x0C54);
            SetRegDefaultValue(11, 0x0D08, 0x0D12, 0x0D18, 0);
            SetRegDefaultValue(12, 0x0E28, 0x0E2B, 0x0E31, 0);
            SetRegDefaultValue(13, 0x0F20);
            SetRegDefaultValue(14, 0x1180);
            SetRegDefaultValue(15, 0x1200);
            SetRegDefaultValue(16, 0x1300);
            SetRegDefaultValue(17, 0x1400);
            SetRegDefaultValue(18, 0x1500);
            SetRegDefaultValue(19, 0x1600);
            SetRegDefaultValue(20, 0x1700);
            // 0x0002 sets only bit 1, so IsGammaDllMode reads true while IsAdvancedMode and
            // IsOpenNoRes read false.
            VRedProperty.RegValue[0] = 0x0002;
        }

        /// <summary>
        /// Compared with the DP3365S table, per-colour values are used at registers 3, 8, 9 and 11
        /// instead, and registers 6, 7, 10, 12 and 15 hold different common values.
        /// </summary>
        private void SetDP3367SDefaultRegValue()
        {
            SetRegDefaultValue(0, 0x023F);
            SetRegDefaultValue(1, 0x033F);
            SetRegDefaultValue(2, 0x041F);
            SetRegDefaultValue(3, 0x0505, 0x0504, 0x0504, 0);
            SetRegDefaultValue(4, 0x0642);
            SetRegDefaultValue(5, 0x0700);
            SetRegDefaultValue(6, 0x08BF);
            SetRegDefaultValue(7, 0x0960);
            SetRegDefaultValue(8, 0x0ABE, 0x0ABF, 0x0ABF, 0);
            SetRegDefaultValue(9, 0x0B88, 0x0B8B, 0x0B91, 0);
            SetRegDefaultValue(10, 0x0C2C);
            SetRegDefaultValue(11, 0x0D68, 0x0D4E, 0x0D52, 0);
            SetRegDefaultValue(12, 0x0E40);
            SetRegDefaultValue(13, 0x0F20);
            SetRegDefaultValue(14, 0x1180);
            SetRegDefaultValue(15, 0x1280);
            SetRegDefaultValue(16, 0x1300);
            SetRegDefaultValue(17, 0x1400);
            SetRegDefaultValue(18, 0x1500);
            SetRegDefaultValue(19, 0x1600);
            SetRegDefaultValue(20, 0x1700);
            VRedProperty.RegValue[0] = 0x0002;
        }

        //设置公共部分的寄存器
        private void SetRegDefaultValue(int index, ushort val)
        {
            // This overload never writes VRed, so VRed values at that index, such as the bad-point
            // gains, keep whatever they held before.
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }

        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue, ushort vredRegValue)
        {
            // This overload sets all four banks, including VRed. The default tables pass 0 for
            // VRed.
            RedProperty.RegValue[index] = redRegValue;
            GreenProperty.RegValue[index] = greenRegValue;
            BlueProperty.RegValue[index] = blueRegValue;
            VRedProperty.RegValue[index] = vredRegValue;
        }

        [XmlIgnore]
        public int RedGain
        {
            // Setters cast to byte, so values outside 0..255 wrap, for example 300 is stored as
            // 44. The same applies to the other seven gain properties below.
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int RedGainNo
        {
            get { return RedProperty.CurrentGainNo; }
            set { RedProperty.CurrentGainNo = (byte)value; }
        }

        [XmlIgnore]
        public int GreenGainNo
        {
            get { return GreenProperty.CurrentGainNo; }
            set { GreenProperty.CurrentGainNo = (byte)value; }
        }

        [XmlIgnore]
        public int BlueGainNo
        {
            get { return BlueProperty.CurrentGainNo; }
            set { BlueProperty.CurrentGainNo = (byte)value; }
        }

        [XmlIgnore]
        public int VRedGainNo
        {
            get { return VRedProperty.CurrentGainNo; }
            set { VRedProperty.CurrentGainNo = (byte)value; }
        }

        /// <summary>
        /// 剔除坏点红色亮度
        /// </summary>
        public byte RomoveBadPointsRedGain
        {
            get
            {
                // The bad-point gains occupy the low bytes of VRed registers 1, 2 and 3. The
                // fourth group sends them divided by 4.
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[1], 7, 0);
            }
            set
            {
                VRedProperty.RegValue[1] = UShortOperation.SetBitsValue(VRedProperty.RegValue[1], 7, 0, value);
            }
        }

        /// <summary>
        /// 剔除坏点绿色亮度
        /// </summary>
        public byte RomoveBadPointsGreenGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[2], 7, 0);
            }
            set
            {
                VRedProperty.RegValue[2] = UShortOperation.SetBitsValue(VRedProperty.RegValue[2], 7, 0, value);
            }
        }
        /// <summary>
        /// 剔除坏点蓝色亮度
        /// </summary>
        public byte RomoveBadPointsBlueGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[3], 7, 0);
            }
            set
            {
                VRedProperty.RegValue[3] = UShortOperation.SetBitsValue(VRedProperty.RegValue[3], 7, 0, value);
            }
        }

        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return this._gainMappingScale;
            }
            set
            {
                this._gainMappingScale = value;
            }
        }

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Each read builds a new default table instead of returning the stored field, so a
                // value assigned through the setter is not returned here. It is, however, used by
                // the gain lookups below.
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                this._currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            //亮度曲线
            CurrentGainStepInfo result = new CurrentGainStepInfo();
            // 108 steps, matching the entries added below: 39 + 32 + 21 + 16.
            result.TotalStep = 54 + 54;

            for (int i = 0; i < 256; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                gainMapping.RegistorValue = i;
                if (i >= 25 && i <= 63)
                {
                    // Gain = (low 6 bits + 1) * (bits 7..6 + 1) / 128. Example: register 25 gives
                    // 26 * 1 / 128 = 0.203125 at step 0, and register 63 gives 64/128 = 0.5 at
                    // step 38.
                    gainMapping.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1)) / 128.0f;
                    result.GainStepMapping.Add(i - 25, gainMapping);
                    continue;
                }
                if (i >= 96 && i <= 127)
                {
                    gainMapping.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1)) / 128.0f;
                    // Registers 96..127 become steps 39..70. Example: 96 gives 33 * 2 / 128 =
                    // 0.515625.
                    result.GainStepMapping.Add(i - 57, gainMapping);
                    continue;
                }
                if (i >= 171 && i <= 191)
                {
                    gainMapping.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1)) / 128.0f;
                    // Registers 171..191 become steps 71..91. Example: 191 gives 64 * 3 / 128 =
                    // 1.5 at step 91.
                    result.GainStepMapping.Add(i - 100, gainMapping);
                    continue;
                }
                if (i >= 240 && i <= 255)
                {
                    gainMapping.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x03) + 1)) / 128.0f;
                    // Registers 240..255 become steps 92..107. Example: 255 gives 64 * 4 / 128 =
                    // 2.0, the largest gain.
                    result.GainStepMapping.Add(i - 148, gainMapping);
                    continue;
                }
            }
            return result;
        }

        /// <summary>
        /// 通过亮度增益取电流值
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="currentGain">当前的亮度增益</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // This reduces to 14400 * gain / resistance. Example: gain 1.0 with resistance 1000
            // gives 14.4. A resistance of 0 gives an infinite or NaN float rather than an
            // exception.
            float current = 0.6f * currentGain * 24 * 1000.0f / resitanceValue;
            return current;
        }

        /// <summary>
        /// 从电流获取增益
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="current">电流</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // This is approximately the inverse of GetCurrentFromGain. Example: current 14.4 with
            // resistance 1000 gives about 1.0.
            float gain = current * resitanceValue / 14400.001f;
            return gain;
        }

        /// <summary>
        /// 获取默认的电流增益信息
        /// </summary>
        /// <param name="defalutStep">默认增益的步进</param>
        /// <param name="registorValue">增益对应的寄存器的值</param>
        /// <param name="currentGain">增益的值</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            // Step 0 of the default table is register 25 with gain 0.203125.
            RegistorGainMapping gainMapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        /// <summary>
        /// 从寄存器值获取对应的增益的值和步进
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Values below 25 are raised to 25, so they resolve to step 0.
            if (registorValue < 0x19)
            {
                registorValue = 0x19;
            }
            // Step 91 (register 191, gain 1.5) is the result for any register value missing from
            // the table, such as 64..95.
            step = 91;
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
            IEnumerable<KeyValuePair<int, RegistorGainMapping>> gainStepMappingList = this._currentGainStepInfo.GainStepMapping;
            // A linear search over the table. The first entry whose register value matches sets
            // the step and gain.
            foreach (KeyValuePair<int, RegistorGainMapping> gainStepMapping in gainStepMappingList)
            {
                if (gainStepMapping.Value.RegistorValue == registorValue)
                {
                    step = gainStepMapping.Key;
                    currentGain = gainStepMapping.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// 获取增益的范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (this._currentGainStepInfo != null)
            {
                int stepCount = this._currentGainStepInfo.TotalStep;
                // The first and last steps give the bounds: 0.203125 and 2.0 in the default table.
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[stepCount - 1].CurrentGain;
            }

        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Sends one special-group command at address 0x1B00/0x0000 with the full interleaved
            // register block of all four banks.
            List<RegisterCmdInfo> registerCmdInfos = new List<RegisterCmdInfo>() { 
            new RegisterCmdInfo(){ Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x0000}, 
                                    RegisterData = GetSpecialGroupBytes(), RegisterType = RegisterGroupType.Special }};
            return registerCmdInfos;
        }

        /// <summary>
        ///  接口实现
        /// </summary>
        public int ChipMemberIndex
        {
            // Read from a static member of ChipCoreDP3365S, so every instance reports the same
            // index.
            get { return ChipCoreDP3365S.CurrentChipIdPro; }
        }

        ChipType IChipGroupMember.ChipType
        {
            // Returns the chip type set in the constructor, type 376.
            get { return ChipType; }
        }

        /// <summary>
        /// 解码方式 (written for the build, as the DP3365S extend page gives it)
        /// </summary>
        public DecodeType CurrentDecode
        {
            // Always reports active decoding, whatever the register contents.
            get { return DecodeType.Active; }
        }

        /// <summary>
        /// 芯片组管理注入芯片类型：nothing to keep, as the DP3365S extend page
        /// </summary>
        public void InjectChipType(ChipType chipType)
        {
        }
    }
}
