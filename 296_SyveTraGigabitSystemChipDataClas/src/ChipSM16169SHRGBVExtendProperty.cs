/*
 * Combines four per-channel SM16169SH register sets (R, G, B, V) into one chip property. Most
 * settings are written to the R, G and B copies together and read back from R. Some settings live
 * only in V. GetSpecialGroupBytes and FromSpecialGroupBytes interleave registers 2..33 of all four
 * channels into one 272-byte block. GetCurrentGainSendCmds sends that block to address
 * 0x1B00:0000. Current gain uses the six-bit CurrentGain field of each channel, with a 64-step
 * table mapping register values to gains and formulas converting gain to current. ToArray derives
 * a maximum gamma value and patches fixed defaults into a scan-board byte buffer.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Linq;
using SyveTra.GigabitSystem.HardwareFiles;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// V register set holds settings such as current check level, advanced mode and gamma minimum
    /// that exist only there; the R, G and B sets are kept in step by SetRegValue.
    /// </summary>
    [NeedReflect]
    public class ChipSM16169SHRGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, ISpecialGroupRegistor
    {
        public ChipSM16169SHExtendProperty RProp = new ChipSM16169SHExtendProperty();
        public ChipSM16169SHExtendProperty GProp = new ChipSM16169SHExtendProperty();
        public ChipSM16169SHExtendProperty BProp = new ChipSM16169SHExtendProperty();
        public ChipSM16169SHExtendProperty VProp = new ChipSM16169SHExtendProperty();
        public override bool IsUseNewModule { get { return true; } }
        public ChipSM16169SHRGBVExtendProperty()
        {
            this.ChipType = new ChipType(DriverChip.SM16169_SH);
            // Fills the stored gain table that GetDefaultGain, GetStepCurrentGain and GetGainRange
            // read.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Same address as the HightAddress/LowAddress pair used in GetCurrentGainSendCmds.
        /// </summary>
        public uint SpecialRegisterAddr => (0x1B000000);

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// 设置寄存器值，用于RGBV有些寄存器值是一样的,so为了方便四个寄存器的设置使用 register properte object 进行传值
        /// </summary>
        /// <param name="index">寄存器索引</param>
        /// <param name="lIndex">left index</param>
        /// <param name="rIndex">right</param>
        /// <param name="value">set value</param>
        private void SetRegValue(int index, byte lIndex, byte rIndex, int value)
        {
            // Only R, G and B are written; VProp keeps its own value for the register.
            RProp.RegValue[index] = UShortOperation.SetBitsValue(RProp.RegValue[index], lIndex, rIndex, (ushort)value);
            GProp.RegValue[index] = UShortOperation.SetBitsValue(GProp.RegValue[index], lIndex, rIndex, (ushort)value);
            BProp.RegValue[index] = UShortOperation.SetBitsValue(BProp.RegValue[index], lIndex, rIndex, (ushort)value);
        }
        /// <summary>
        /// 扫描方式
        /// </summary>
        public byte ScanType
        {
            // Field holds the value minus one: ScanType 16 is stored as 15, which is the field in
            // the default 0x020F of register 2.
            get { return (byte)(UShortOperation.GetBitsValue(RProp.RegValue[2], 5, 0) + 1); }
            set { SetRegValue(2, 5, 0, value - 1); }
        }
        /// <summary>
        /// 片选数
        /// </summary>
        public byte RefNumPerVs
        {
            get
            {
                // Bits 7..6 of register 3 are looked up in _refNumPerVsList, so field 0 gives 64
                // and field 2 gives 32.
                return GetRefNumByRegValue(UShortOperation.GetBitsValue(RProp.RegValue[3], 7, 6));
            }
            set
            {
                SetRegValue(3, 7, 6, GetRegValueByRefNum(value));
            }
        }

        /// <summary>
        /// An unlisted field value (1 or 3) reads as 32.
        /// </summary>
        private byte GetRefNumByRegValue(ushort regVal)
        {
            var result = _refNumPerVsList.FirstOrDefault(x => x.Item1 == regVal);
            if(result!=null)
            {
                return result.Item2;
            }
            return 32;
        }

        /// <summary>
        /// An unlisted count is written as field value 2, so any count other than 64 is stored as
        /// 32.
        /// </summary>
        private byte GetRegValueByRefNum(byte refNum)
        {
            var result = _refNumPerVsList.FirstOrDefault(x => x.Item2 == refNum);
            if (result != null)
            {
                return result.Item1;
            }
            return 2;
        }

        /// <summary>
        /// Pairs of (register field value, count per Vs) used in both lookup directions.
        /// </summary>
        private List<Tuple<byte,byte>> _refNumPerVsList= new List<Tuple<byte, byte>>()
        {
            new Tuple<byte, byte>(0,64),
            new Tuple<byte, byte>(2,32),
        };
        /// <summary>
        /// 行扫分频系数
        /// </summary>
        public byte FrequencyDivisionFactor
        {
            // Stored minus one in three bits, so the factor ranges 1..8; the default 0x072C gives
            // field 1, so the factor is 2.
            get { return (byte)(UShortOperation.GetBitsValue(RProp.RegValue[7], 7, 5) + 1); }
            set { SetRegValue(7, 7, 5, value - 1); }
        }
        /// <summary>
        /// 灰度值映射 ：0 - 128，1 - 256，2 - 512，3 - 1024
        /// </summary>
        public ushort RowScanGrayScale
        {
            // Value is 2^(field+7); the default 0x072C has field 1, so it reads 256.
            get { return (ushort)Math.Pow(2, UShortOperation.GetBitsValue(RProp.RegValue[7], 4, 3) + 7); }
            // Inverse of the getter; the cast truncates, so 600 gives log2 ≈ 9.23 minus 7,
            // truncated to 2, and reads back as 512.
            set { SetRegValue(7, 4, 3, (int)(Math.Log(value, 2) - 7)); }
        }

        public byte RowScanGrayScaleReg
        {
            get { return (byte)UShortOperation.GetBitsValue(RProp.RegValue[7], 4, 3); }
        }
        /// <summary>
        /// 动态省电
        /// </summary>
        public bool DynamicEnergyConservation
        {
            get { return UShortOperation.GetBitsValue(RProp.RegValue[11], 5, 5) == 1; }
            set { SetRegValue(11, 5, 5, value ? 1 : 0); }
        }
        /// <summary>
        /// 拍照优化
        /// </summary>
        public bool TakePhotosOptimization
        {
            get { return UShortOperation.GetBitsValue(RProp.RegValue[19], 3, 3) == 1; }
            set { SetRegValue(19, 3, 3, value ? 1 : 0); }
        }
        /// <summary>
        /// 点坏修正
        /// </summary>
        public bool RemoveBadPoints
        {
            get { return UShortOperation.GetBitsValue(RProp.RegValue[20], 3, 3) == 1; }
            set { SetRegValue(20, 3, 3, value ? 1 : 0); }
        }
        /// <summary>
        /// 低功耗模式
        /// </summary>
        public bool StandbyMode
        {
            // Inverted bit: standby is on when bit 7 is 0.
            get { return UShortOperation.GetBitsValue(RProp.RegValue[10], 7, 7) == 0; }
            set { SetRegValue(10, 7, 7, (ushort)(value ? 0 : 1)); }
        }
        /// <summary>
        /// 电流检测等级
        /// </summary>
        public byte CurrentCheckLevel
        {
            // Stored only in V, minus one, so levels 1..4; the default sets VProp register 3 to 1,
            // giving level 2.
            get { return (byte)(UShortOperation.GetBitsValue(VProp.RegValue[3], 1, 0) + 1); }
            set { VProp.RegValue[3] = UShortOperation.SetBitsValue(VProp.RegValue[3], 1, 0, (ushort)(value - 1)); }
        }
        /// <summary>
        /// 是否启用高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return UShortOperation.GetBitsValue(VProp.RegValue[2], 0, 0) == 1; }
            set { VProp.RegValue[2] = UShortOperation.SetBitsValue(VProp.RegValue[2], 0, 0, (ushort)(value ? 1 : 0)); }
        }


        #region ISpecialGroupRegistor实现

        /// <summary>
        /// 272 bytes. The loop below fills 32 registers × 8 bytes = 256 of them and leaves the last
        /// 16 zero.
        /// </summary>
        public int SpecialDataLen { get { return 2 * 136; } }

        public byte[] GetSpecialGroupBytes()
        {
            var bytes = new byte[SpecialDataLen];
            // For each register i from 2 to 33, 8 bytes starting at (i-2)*8 hold R, G, B, V in
            // that order, low byte first. Register 2 occupies bytes 0..7 and register 33 occupies
            // bytes 248..255.
            for (int i = 2; i < ChipSM16169SHExtendProperty.REG_LENGTH; i++)
            {
                int index = i - 2;
                bytes[index * 8] = (byte)RProp.RegValue[i];
                bytes[index * 8 + 1] = (byte)(RProp.RegValue[i] >> 8);
                bytes[index * 8 + 2] = (byte)GProp.RegValue[i];
                bytes[index * 8 + 3] = (byte)(GProp.RegValue[i] >> 8);
                bytes[index * 8 + 4] = (byte)BProp.RegValue[i];
                bytes[index * 8 + 5] = (byte)(BProp.RegValue[i] >> 8);
                bytes[index * 8 + 6] = (byte)VProp.RegValue[i];
                bytes[index * 8 + 7] = (byte)(VProp.RegValue[i] >> 8);
            }
            return bytes;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Needs at least 256 bytes, the part GetSpecialGroupBytes fills; registers 0 and 1 of
            // every channel are left unchanged.
            if (data == null || data.Length < (ChipSM16169SHExtendProperty.REG_LENGTH - 2) * 8)
                return false;

            for (int i = 2; i < ChipSM16169SHExtendProperty.REG_LENGTH; i++)
            {
                int index = i - 2;
                RProp.RegValue[i] = (ushort)(data[index * 8] | (data[index * 8 + 1] << 8));
                GProp.RegValue[i] = (ushort)(data[index * 8 + 2] | (data[index * 8 + 3] << 8));
                BProp.RegValue[i] = (ushort)(data[index * 8 + 4] | (data[index * 8 + 5] << 8));
                VProp.RegValue[i] = (ushort)(data[index * 8 + 6] | (data[index * 8 + 7] << 8));
            }
            return true;
        }
        #endregion
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipSM16169SHRGBVExtendProperty))
                return false;
            var target = (ChipSM16169SHRGBVExtendProperty)obj;
            // Short-circuits, so if one channel fails the later channels are not copied.
            return RProp.CopyTo(target.RProp) &&
            GProp.CopyTo(target.GProp) &&
            BProp.CopyTo(target.BProp) &&
            VProp.CopyTo(target.VProp);
        }
		
        public override object Clone()
        {
            var target = new ChipSM16169SHRGBVExtendProperty();
            if (!CopyTo(target))
                return null;
            else
                return target;
        }

        public override bool ToArray(ScanBoardProperty scanProperty,ref byte[] data)
        {
            var currentChip = new ChipSM16169SHRGBVExtendProperty();
            // A default instance with zeroed registers is used when the scan property carries no
            // chip of this type, which gives a register field of 0 (128 gray levels).
            if (scanProperty.ChipPropey != null && scanProperty.ChipPropey is ChipSM16169SHRGBVExtendProperty)
                currentChip = (ChipSM16169SHRGBVExtendProperty)scanProperty.ChipPropey;
            // Gray levels times scanProperty.RefNumPerVs, not the chip's own field. For example,
            // field 1 and 64 give 256 × 64 = 16384. Results above 65535 are clamped.
            var MaxValue = (int)(128 * Math.Pow(2, currentChip.RowScanGrayScaleReg) * scanProperty.RefNumPerVs);
            MaxValue = MaxValue > 65535 ? 65535 : MaxValue;
            if (currentChip.VProp.GammaMinen)
            {
                // Integer percentage: 16384 with GammaMinValue 50 becomes 8192.
                MaxValue = MaxValue * currentChip.VProp.GammaMinValue/100;
            }
            scanProperty.MaxGammaValue = MaxValue;
            // Defaults are patched only when the buffer is longer than 256 bytes; otherwise
            // MaxGammaValue is still set and false is returned.
            if (data != null && data.Length > 256)
            {
                SetDefaultData(141, data, 0xAA, 0x0);
                SetDefaultData(234, data, 0xAA, 0x1);
                SetDefaultData(245, data, 0x0, 0xF0);
                SetDefaultData(344, data, 0x55, 0x0);
                SetDefaultData(350, data, 0x55, 0x1);
                // Written little-endian at offsets 93 and 94.
                data[93] = (byte)scanProperty.MaxGammaValue;
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
                return true;
            }
            return false;
        }

        public static void SetDefaultData(int addr, byte[] data, byte lowVal, byte highVal)
        {
            // Writes the (low, high) pair three times, covering six bytes from addr; 141 covers
            // 141..146.
            for (int i = 0; i < 3; i++)
            {
                data[addr++] = lowVal;
                data[addr++] = highVal;
            }
        }

        public override bool FromArray(byte[] data,ref ScanBoardProperty scanProperty)
        {
            // Only the length is checked and the scan property is left as passed in.
            if (data == null || data.Length <= 256)
                return false;
            return true;
        }

        //设置默认参数，作为读取驱动芯片寄存器失败时的备选方案
        public override void SetChipRegisterDefaultValue()
        {
            SetRegDefaultValue(0, 0x0000);
            SetRegDefaultValue(1, 0x0000);
            SetRegDefaultValue(2, 0x020F);
            SetRegDefaultValue(3, 0x0300);
            SetRegDefaultValue(4, 0x0400);
            SetRegDefaultValue(5, 0x0500);
            SetRegDefaultValue(6, 0x0600);
            SetRegDefaultValue(7, 0x072C);
            SetRegDefaultValue(8, 0x0800);
            SetRegDefaultValue(9, 0x0900);
            SetRegDefaultValue(10, 0x0A00);
            SetRegDefaultValue(11, 0x0B2c);
            SetRegDefaultValue(12, 0x0C00, 0x0C01, 0x0C00);
            SetRegDefaultValue(13, 0x0D00);
            SetRegDefaultValue(14, 0x0E05);
            SetRegDefaultValue(15, 0x0F00);
            SetRegDefaultValue(16, 0x1000);
            SetRegDefaultValue(17, 0x1104, 0x111E, 0x1150);
            SetRegDefaultValue(18, 0x1200);
            SetRegDefaultValue(19, 0x1308);
            SetRegDefaultValue(20, 0x1414, 0x1422, 0x1432);
            SetRegDefaultValue(21, 0x1500);
            SetRegDefaultValue(22, 0x1630);
            SetRegDefaultValue(23, 0x1700);
            SetRegDefaultValue(24, 0x1801);
            SetRegDefaultValue(25, 0x1902);
            SetRegDefaultValue(26, 0x1A00);
            SetRegDefaultValue(27, 0x1B00);
            SetRegDefaultValue(28, 0x1C00);
            SetRegDefaultValue(29, 0x1D00);
            SetRegDefaultValue(30, 0x1E00);
            SetRegDefaultValue(31, 0x1F00);
            SetRegDefaultValue(32, 0x2000);
            SetRegDefaultValue(33, 0x2200);
            // VProp is set only here; the R, G and B writes above leave it untouched, and 1 gives
            // CurrentCheckLevel 2.
            VProp.RegValue[3] = 1;
        }

        /// <summary>
        /// 温度传感器 会把这两个寄存器改回去在还原两个默认值
        /// </summary>
        public void RestorDefaultValueTwo()
        {
            // Writes registers 7, 12, 20 and 24 on R, G and B only.
            SetRegDefaultValue(7, 0x0700);
            SetRegDefaultValue(12, 0x0C03, 0x0C02, 0x0C00);
            SetRegDefaultValue(20, 0x1434, 0x1412, 0x1412);
            SetRegDefaultValue(24, 0x1802);
        }

        private void SetRegDefaultValue(int index, ushort val)
        {
            RProp.RegValue[index] = val;
            GProp.RegValue[index] = val;
            BProp.RegValue[index] = val;
        }

        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RProp.RegValue[index] = redRegValue;
            GProp.RegValue[index] = greenRegValue;
            BProp.RegValue[index] = blueRegValue;
        }

        #region ICurrentGainChip成员

        //取值范围0-63
        [XmlIgnore]
        public int RedGain { get { return RProp.CurrentGain; } set { RProp.CurrentGain = (Byte)value; } }

        [XmlIgnore]
        public int GreenGain { get { return GProp.CurrentGain; } set { GProp.CurrentGain = (Byte)value; } }

        [XmlIgnore]
        public int BlueGain { get { return BProp.CurrentGain; } set { BProp.CurrentGain = (Byte)value; } }

        [XmlIgnore]
        public int VRedGain { get { return VProp.CurrentGain; } set { VProp.CurrentGain = (Byte)value; } }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain { get { return true; } }

        private int _gainMappingScale = 0;

        [XmlIgnore]
        public int GainMappingScale {
            get { 
                return _gainMappingScale; } 
            set { 
                _gainMappingScale = value; } 
        }

        private CurrentGainStepInfo _currentGainStepInfo = null;

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo { 
            get {
                // Each read builds a new table; a value given to the setter is used only by
                // GetDefaultGain, GetStepCurrentGain and GetGainRange.
                return CreateDefineCurrentGainStepInfo(); 
            } 
            set { _currentGainStepInfo = value; } 
        }


        /// <summary>
        /// Builds 64 steps in four bands of 16. Each band starts at double the previous start
        /// (0.125, 0.25, 0.5, 1) and steps by start/16. Step 15 is 0.2421875, step 16 is 0.25, step
        /// 48 is 1.0 and step 63 is 1.9375. Register value equals step.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            var result = new CurrentGainStepInfo();
            result.TotalStep = 64;
            for (int i = 0; i < result.TotalStep; i++)
            {
                var mapping = new RegistorGainMapping() { RegistorValue = i};
                if (i < 16)
                {
                    mapping.CurrentGain = 0.125f + i * 0.0078125f;
                }
                else if (i >= 16 && i < 32)
                {
                    mapping.CurrentGain = 0.25f + (i-16) * 0.015625f;
                }
                else if (i >= 32 && i < 48)
                {
                    mapping.CurrentGain = 0.5f + (i-32) * 0.03125f;
                }
                else if (i >= 48 && i < 64)
                {
                    mapping.CurrentGain = 1 + (i-48) * 0.0625f;
                }
                result.GainStepMapping.Add(i,mapping);
            }
            return result;
        }
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Current = 0.6 × gain × 24000 / resistance: gain 1 with resistance 1000 gives 14.4.
            return (0.6f * currentGain * 24 * 1000 / resitanceValue);
        }
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: 14.4 × 1000 / 14400 gives gain 1.
            return current * resitanceValue / (0.6f * 24 * 1000);
        }
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 48 is the first step of the top band, giving register value 48 and gain 1.0.
            defalutStep = 48;
            var mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Step and register value are the same number in this table.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0f; minGain = 0f;
            // Both outputs stay 0 when no table is stored; otherwise they are 0.125 and 1.9375
            // from the table built in the constructor.
            if (_currentGainStepInfo != null)
            {
                var total = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[total - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Sends all four channels' registers 2..33 in one block, not only the gain fields, so
            // any pending register changes go out with the gain.
            var registerCmdInfo = new RegisterCmdInfo()
            {
                Address = new RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x0000 },
                RegisterData = GetSpecialGroupBytes(),
                RegisterType = RegisterGroupType.SpecialGroupRegistor

            };
            return new List<RegisterCmdInfo>()
            {
                registerCmdInfo
            };

        }
        private readonly List<float> currentGainList = new List<float>() { 0.125F, 0.25f, 0.5f, 1 };

        #endregion
    }
}
