/*
 * Keeps the SM16388 register image as four per-channel register arrays (red, green, blue and a
 * second red copy, VRed) of seven 16-bit words each. It converts that image to and from byte
 * blocks, the scan-board parameter table and current-gain values. The bit-field properties such as
 * SubFields and ScanCount read only the red array but write the same field into red, green and
 * blue, so those three stay in step; none of these setters touches VRed. GetSpecialGroupBytes and
 * FromSpecialGroupBytes move all seven words of all four channels as one 56-byte block, and the
 * gain send and read commands aim at the 0x1B00/0x0000 address that SpecialRegisterAddr also
 * reports. The constructor builds a 64-step table from gain register values to current-gain
 * factors, which the default, lookup and range methods read.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

    /// <summary>
    /// The MEF Export attribute registers this class under its base type ChipBaseExtendPropey
    /// rather than under its own type.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipSM16388RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Bounds every register index check and loop here; group i of the special block starts at
        /// byte i*8, so 7 groups give the 56 bytes of SpecialDataLen.
        /// </summary>
        public static int REG_LENGTH = 7;
        /// <summary>
        /// Each channel holder exposes a RegisterArray indexed 0 to REG_LENGTH-1; VRed is filled
        /// from red by FromOneGroupBytes and has its own word pair in the special block.
        /// </summary>
        public ChipSM16388ExtendProperty RedExtendProperty = new ChipSM16388ExtendProperty();
        public ChipSM16388ExtendProperty GreenExtendProperty = new ChipSM16388ExtendProperty();
        public ChipSM16388ExtendProperty BlueExtendProperty = new ChipSM16388ExtendProperty();
        public ChipSM16388ExtendProperty VRedExtendProperty = new ChipSM16388ExtendProperty();

        /// <summary>
        /// Travels in parameter table byte 147 through ToArray and FromArray.
        /// </summary>
        public bool IsAdvancedMode { get; set; } = true;

        /// <summary>
        /// Travels in parameter table byte 148; the default 2 maps to 32 in
        /// GetGainFromCurrentGainGrade.
        /// </summary>
        public byte CurrentGainGrade { get; set; } = 2;

        public ChipSM16388RGBVExtendProperty()
        {
            ChipType = ChipType.Chip_SM16388;

            // The table has to exist before GetDefaultGain or GetStepCurrentGain runs, because
            // both index into it directly.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 子场显示等级
        /// </summary>
        public byte SubFields
        {
            // Decodes the (0xe, 13) field of red word 0 through RegValueToSubFields; the setter
            // encodes once per channel and writes the same code into red, green and blue. Setting
            // 3 stores code 2, which reads back as 4.
            get
            {
                return this.RegValueToSubFields((byte)UShortOperation.GetBitsValue(this.RedExtendProperty.RegisterArray[0], 0xe, 13));
            }
            set
            {
                this.RedExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedExtendProperty.RegisterArray[0], 0xe, 13, this.SubFieldsToRegValue(value)); ;
                this.GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.GreenExtendProperty.RegisterArray[0], 0xe, 13, this.SubFieldsToRegValue(value));
                this.BlueExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueExtendProperty.RegisterArray[0], 0xe, 13, this.SubFieldsToRegValue(value));
            }
        }

        /// <summary>
        /// 扫描数
        /// </summary>
        public byte ScanCount
        {
            // The field (12, 7) of word 0 holds the count minus one: setting 32 stores 31, and the
            // getter adds one back.
            get
            {
                return (byte)(UShortOperation.GetBitsValue(this.RedExtendProperty.RegisterArray[0], 12, 7) + 1);
            }
            set
            {
                this.RedExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedExtendProperty.RegisterArray[0], 12, 7, (ushort)(value - 1));
                this.GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.GreenExtendProperty.RegisterArray[0], 12, 7, (ushort)(value - 1));
                this.BlueExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueExtendProperty.RegisterArray[0], 12, 7, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 坏灯剔除使能
        /// </summary>
        public bool FailureEliminationEn
        {
            // A single-bit field (11, 11) of word 1; any nonzero read counts as enabled, and the
            // setter writes 1 or 0 into all three colour arrays.
            get
            {
                return (UShortOperation.GetBitsValue(this.RedExtendProperty.RegisterArray[1], 11, 11) > 0);
            }
            set
            {
                this.RedExtendProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.RedExtendProperty.RegisterArray[1], 11, 11, (ushort)(value ? 1 : 0));
                this.GreenExtendProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.GreenExtendProperty.RegisterArray[1], 11, 11, (ushort)(value ? 1 : 0));
                this.BlueExtendProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.BlueExtendProperty.RegisterArray[1], 11, 11, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Same pattern as FailureEliminationEn, using the (15, 15) field of word 5.
        /// </summary>
        public bool FrequencyDoublingEn
        {
            get
            {
                return (UShortOperation.GetBitsValue(this.RedExtendProperty.RegisterArray[5], 15, 15) > 0);
            }
            set
            {
                this.RedExtendProperty.RegisterArray[5] = UShortOperation.SetBitsValue(this.RedExtendProperty.RegisterArray[5], 15, 15, (ushort)(value ? 1 : 0));
                this.GreenExtendProperty.RegisterArray[5] = UShortOperation.SetBitsValue(this.GreenExtendProperty.RegisterArray[5], 15, 15, (ushort)(value ? 1 : 0));
                this.BlueExtendProperty.RegisterArray[5] = UShortOperation.SetBitsValue(this.BlueExtendProperty.RegisterArray[5], 15, 15, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Rounds a requested sub-field count up to the next supported level: 0 to 2 give code 1, 3
        /// to 4 give 2, 5 to 8 give 3, and anything above 8 gives 0, which RegValueToSubFields
        /// reads as 16. So 16 round-trips, and 12 also comes back as 16.
        /// </summary>
        private byte SubFieldsToRegValue(byte mutiRate)
        {
            if (mutiRate <= 2)
            {
                return 1;
            }
            else if (mutiRate <= 4)
            {
                return 2;
            }
            else if (mutiRate <= 8)
            {
                return 3;
            }

            return 0;
        }

        /// <summary>
        /// Inverse of SubFieldsToRegValue; any code other than 1, 2 or 3, including 0, reads as 16.
        /// </summary>
        private byte RegValueToSubFields(byte regValue)
        {
            if (regValue == 3)
            {
                return 8;
            }
            else if (regValue == 2)
            {
                return 4;
            }
            else if (regValue == 1)
            {
                return 2;
            }
            return 16;
        }

        /// <summary>
        /// Packs one word index across red, green and blue, low byte first, into six bytes; VRed is
        /// not included. An index of REG_LENGTH or more returns six zero bytes instead of failing.
        /// Red word 0xF9B5 becomes 0xB5, 0xF9.
        /// </summary>
        public byte[] GetOneGroupBytes(int regGroupIndex)
        {
            byte[] bRet = new byte[6];
            if (regGroupIndex < REG_LENGTH)
            {
                bRet[0] = (byte)this.RedExtendProperty.RegisterArray[regGroupIndex];
                bRet[1] = (byte)(this.RedExtendProperty.RegisterArray[regGroupIndex] >> 8);
                bRet[2] = (byte)this.GreenExtendProperty.RegisterArray[regGroupIndex];
                bRet[3] = (byte)(this.GreenExtendProperty.RegisterArray[regGroupIndex] >> 8);
                bRet[4] = (byte)this.BlueExtendProperty.RegisterArray[regGroupIndex];
                bRet[5] = (byte)(this.BlueExtendProperty.RegisterArray[regGroupIndex] >> 8);
            }
            return bRet;
        }

        /// <summary>
        /// Counterpart of GetOneGroupBytes. It rejects null, fewer than six bytes or an index of 7
        /// or more before writing anything, and ignores bytes past the sixth.
        /// </summary>
        public bool FromOneGroupBytes(byte[] data, byte regGroupIndex)
        {
            if ((data == null) || (data.Length < 6))
            {
                return false;
            }
            if (regGroupIndex >= REG_LENGTH)
            {
                return false;
            }
            this.RedExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[0] + (data[1] << 8));
            this.GreenExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[2] + (data[3] << 8));
            this.BlueExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[4] + (data[5] << 8));
            // The six-byte group carries no VRed word, so VRed takes red's value to keep the
            // second red copy matching.
            this.VRedExtendProperty.RegisterArray[regGroupIndex] = this.RedExtendProperty.RegisterArray[regGroupIndex];
            return true;
        }

        /// <summary>
        /// Grades 1, 2 and 3 map to 48, 32 and 16; any other grade, including 0, gives 0.
        /// </summary>
        public byte GetGainFromCurrentGainGrade(byte grade)
        {
            switch (grade)
            {
                case 1:
                    return 48;

                case 2:
                    return 32;

                case 3:
                    return 16;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Rejects null and other types, then copies mode, bit fields and grade through the
        /// target's setters and each channel's registers through that channel's CopyTo. It returns
        /// false at the first channel that fails, leaving the target partly updated.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16388RGBVExtendProperty))
            {
                return false;
            }
            ChipSM16388RGBVExtendProperty property = obj as ChipSM16388RGBVExtendProperty;
            property.IsAdvancedMode = this.IsAdvancedMode;
            property.SubFields = this.SubFields;
            property.ScanCount = this.ScanCount;
            property.FailureEliminationEn = this.FailureEliminationEn;
            property.CurrentGainGrade = this.CurrentGainGrade;

            if (!this.RedExtendProperty.CopyTo(property.RedExtendProperty))
            {
                return false;
            }
            if (!this.GreenExtendProperty.CopyTo(property.GreenExtendProperty))
            {
                return false;
            }
            if (!this.BlueExtendProperty.CopyTo(property.BlueExtendProperty))
            {
                return false;
            }
            if (!this.VRedExtendProperty.CopyTo(property.VRedExtendProperty))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null rather than throwing when CopyTo fails, so callers must check the result.
        /// </summary>
        public override object Clone()
        {
            ChipSM16388RGBVExtendProperty chipSM = new ChipSM16388RGBVExtendProperty();
            if (CopyTo(chipSM) == true)
            {
                return chipSM;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Writes into the caller's existing table only when it is longer than 130 bytes; otherwise
        /// it returns false and leaves data untouched. MaxGammaValue is cut to 16 bits, low byte at
        /// 93 and high byte at 94: 4095 (0x0FFF) gives 0xFF, 0x0F. Byte 35 (0x23) is fixed to 3.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            //判断是否为新版。
            if (data != null && data.Length > 130)
            {
                data[93] = (byte)scanProperty.MaxGammaValue;
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

                //针对16388的参数，0x23设为3
                data[35] = 3;
                //区分是否为自主模式
                data[147] = (byte)(this.IsAdvancedMode ? 1 : 0);

                data[148] = this.CurrentGainGrade;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts only a table of exactly MAX_PARAMETER_TABLE_LEN bytes. Only bit 0 of byte 147
        /// sets the mode, and byte 148 is taken raw, so a grade outside 1 to 3 is kept and maps to
        /// gain 0. Byte 35 is not read back.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            scanProperty.MaxGammaValue = data[93] + (data[94] << 8);

            //是否为自主模式
            if ((data[147] & 1) == 1)
            {
                this.IsAdvancedMode = true;
            }
            else
            {
                this.IsAdvancedMode = false;
            }
            this.CurrentGainGrade = data[148];
            return true;
        }

        public int SpecialDataLen
        {
            get
            {
                // 7 groups of 8 bytes gives 56, which is the length GetSpecialGroupBytes produces
                // and the length the gain read command asks for.
                return (REG_LENGTH * 8);
            }
        }

        public uint SpecialRegisterAddr
        {
            get
            {
                // Matches the high/low pair 0x1B00/0x0000 used in the gain send and read commands.
                return 0x1B000000;
            }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Group i fills bytes i*8 to i*8+7 as red, green, blue, VRed, each low byte first;
            // green word 2, for example, lands at bytes 18 and 19.
            byte[] bRegistor = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                bRegistor[i * 8] = (byte)(this.RedExtendProperty.RegisterArray[i]);
                bRegistor[i * 8 + 1] = (byte)(this.RedExtendProperty.RegisterArray[i] >> 8);
                bRegistor[i * 8 + 2] = (byte)(this.GreenExtendProperty.RegisterArray[i]);
                bRegistor[i * 8 + 3] = (byte)(this.GreenExtendProperty.RegisterArray[i] >> 8);
                bRegistor[i * 8 + 4] = (byte)(this.BlueExtendProperty.RegisterArray[i]);
                bRegistor[i * 8 + 5] = (byte)(this.BlueExtendProperty.RegisterArray[i] >> 8);
                bRegistor[i * 8 + 6] = (byte)(this.VRedExtendProperty.RegisterArray[i]);
                bRegistor[i * 8 + 7] = (byte)(this.VRedExtendProperty.RegisterArray[i] >> 8);
            }
            return bRegistor;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Both checks run before any write, so a rejected array changes nothing; bytes past 56
            // are ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                this.RedExtendProperty.RegisterArray[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                this.GreenExtendProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                this.BlueExtendProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                // Bytes 6 and 7 of each group hold the second red copy.
                this.VRedExtendProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }

            return true;
        }

        //设置为默认值，RGB通用
        public override void SetChipRegisterDefaultValue()
        {
            // Loads fixed defaults into words 0 to 6 of red, green and blue only, so VRed keeps
            // whatever it held. Word 0 is the same in all three, so the shared fields read from
            // red also match green and blue.
            this.RedExtendProperty.RegisterArray[0] = 0xF9B5;
            this.RedExtendProperty.RegisterArray[1] = 3;
            this.RedExtendProperty.RegisterArray[2] = 0x65E3;
            this.RedExtendProperty.RegisterArray[3] = 0x1100;
            this.RedExtendProperty.RegisterArray[4] = 0x8AE0;
            this.RedExtendProperty.RegisterArray[5] = 1;
            this.RedExtendProperty.RegisterArray[6] = 0;

            this.GreenExtendProperty.RegisterArray[0] = 0xF9B5;
            this.GreenExtendProperty.RegisterArray[1] = 0x1003;
            this.GreenExtendProperty.RegisterArray[2] = 0x61E3;
            this.GreenExtendProperty.RegisterArray[3] = 0x1113;
            this.GreenExtendProperty.RegisterArray[4] = 0x8A80;
            this.GreenExtendProperty.RegisterArray[5] = 0x14;
            this.GreenExtendProperty.RegisterArray[6] = 0;

            this.BlueExtendProperty.RegisterArray[0] = 0xF9B5;
            this.BlueExtendProperty.RegisterArray[1] = 0x1003;
            this.BlueExtendProperty.RegisterArray[2] = 0x5DE3;
            this.BlueExtendProperty.RegisterArray[3] = 0x1113;
            this.BlueExtendProperty.RegisterArray[4] = 0x8A80;
            this.BlueExtendProperty.RegisterArray[5] = 0x19;
            this.BlueExtendProperty.RegisterArray[6] = 0;

        }
        /// <summary>
        /// Each gain property reads and writes the (5, 0) field of its own channel's word 0 and
        /// touches no other channel; the step table's register values run 0 to 63. XmlIgnore keeps
        /// these derived views out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return this.RedExtendProperty.RegisterArray[0].GetBitsValue(5, 0);
            }
            set
            {
                this.RedExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedExtendProperty.RegisterArray[0], 5, 0, (ushort)value);
            }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return this.GreenExtendProperty.RegisterArray[0].GetBitsValue(5, 0);
            }
            set
            {
                this.GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.GreenExtendProperty.RegisterArray[0], 5, 0, (ushort)value);
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return this.BlueExtendProperty.RegisterArray[0].GetBitsValue(5, 0);
            }
            set
            {
                this.BlueExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueExtendProperty.RegisterArray[0], 5, 0, (ushort)value);
            }
        }
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return this.VRedExtendProperty.RegisterArray[0].GetBitsValue(5, 0);
            }
            set
            {
                this.VRedExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.VRedExtendProperty.RegisterArray[0], 5, 0, (ushort)value);
            }
        }
        /// <summary>
        /// 是否需要在发送增益前读取寄存器，防止在下发增益数据的时候
        /// ,替换掉除了增益之外的其他参数
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // The send command built by GetCurrentGainSendCmds carries every register word of all
            // four channels, not just the gain fields.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 电流对应灰度的比例
        /// </summary>
        private int _gainMappingScale = 0;
        /// <summary>
        /// Only stored and returned; nothing in this class reads it.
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
        /// Set by the constructor and replaceable through the setter; GetDefaultGain and
        /// GetStepCurrentGain need it non-null and holding key 57, while GetGainRange checks for
        /// null.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Step i maps to (12.5 + i/63 * 181.25) / 100, linear from 0.125 at step 0 to 1.9375
            // at step 63; step 57 gives about 1.765. Dictionary keys equal the register values.
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            info.TotalStep = 64;
            for (int i = 0; i < info.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = (byte)i;
                mapping.CurrentGain = (12.5f + (i / (float)63) * (193.75f - 12.5f)) / 100.0f;

                info.GainStepMapping.Add(i, mapping);
            }
            return info;
        }

        /// <summary>
        /// 获取当前增益对应的电流
        /// </summary>
        /// <param name="resitanceValue">阻值</param>
        /// <param name="currentGain">当前选中的增益</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0.0f;
            
            // Works out to 14400 * gain / resistance: gain 1.0 with resistance 10000 gives 1.44.
            // Float division by zero resistance gives infinity, or NaN when gain is also zero,
            // rather than an exception.
            current = (float)((0.6f * currentGain * 24 * 1000) / resitanceValue);
            
            return current;
        }

        /// <summary>
        /// 获取电流对应的增益值
        /// </summary>
        /// <param name="resitanceValue">阻值</param>
        /// <param name="current">当前选中的电流</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0.0f;
             // Inverse of GetCurrentFromGain: 1.44 with resistance 10000 gives about 1.0, slightly
             // under because the divisor is 14400.001.
             currentGain = (float)((current * resitanceValue) / 14400.001f);
            
            return currentGain;
        }

        /// <summary>
        /// 获取默认的增益对应的寄存器的值
        /// </summary>
        /// <param name="registorValue">输出：寄存器的值</param>
        /// <param name="currentGain">输出：寄存器值对应的增益值</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 57 is the fixed default, so this yields register value 57 and a gain of about
            // 1.765 from the built table.
            defalutStep = 57;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];

            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        /// <summary>
        /// 获取寄存器值对应的电流值
        /// </summary>
        /// <param name="registorValue">输入：寄存器的值</param>
        /// <param name="currentGain">输出：寄存器值对应的增益值</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Linear search for the first entry whose register value matches; when none does, step
            // and gain fall back to step 57. Register 20 gives step 20 and about 0.700, and
            // register 99 falls back to 57.
            step = 57;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            foreach (KeyValuePair<int, RegistorGainMapping> pair in _currentGainStepInfo.GainStepMapping)
            {
                if (pair.Value.RegistorValue == registorValue)
                {
                    step = pair.Key;
                    currentGain = pair.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// 获取最大值、最小值
        /// </summary>
        /// <param name="maxGain">输出：最大值</param>
        /// <param name="minGain">输出：最小值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both stay zero when no table is set; otherwise they are the gains at keys 0 and
            // TotalStep-1, 0.125 and 1.9375 for the built table.
            maxGain = 0.0f;
            minGain = 0.0f;
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep-1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取增益命令，每个芯片的增益都是不一样的
        /// </summary>
        /// <returns>命令集合</returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // A single command writes the whole 56-byte block from GetSpecialGroupBytes, so the
            // gain bits travel with all other register words.
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    Address = new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x1B00,
                        LowAddress = 0x0000
                    },
                    RegisterData = this.GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.CommonParameter
                }
            };
            return cmds;
        }

        /// <summary>
        /// 获取读取增益命令，每个芯片的增益都是不一样的
        /// </summary>
        /// <returns>命令集合</returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Reads SpecialDataLen bytes, 56, at the same address: the length
            // FromSpecialGroupBytes requires.
            List<ScanParamRegisterReadCmd> cmds = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = this.SpecialDataLen,
                    Address = new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x1B00,
                        LowAddress = 0x0000
                    }
                }
            };
            return cmds;
        }
    }
}
