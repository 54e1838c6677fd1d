/*
 * Holds the chip's register image for four channel groups, Red, Green, Blue and VRed. Each group
 * is a ChipHX8128ExtendProperty with 13 indexed registers, one extra register in
 * RegisterAddOneArray[0] and a FirstRegValue. Typed properties such as GrayDepth, SubField, M, N
 * and P read bit fields from Red and write them to Red, Green and Blue through SetRegDefaultValue,
 * while a few flags touch VRed directly. The image is packed into 112-byte special-group and
 * 8-byte first-group blocks for sending and unpacked from read-back data. A 214-entry current-gain
 * table maps register values to gain for the ICurrentGainChip members.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipHX8128RGBVExtendProperty
        : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// The full byte is kept in _scanType, which is what the getter returns; only its low seven
        /// bits reach bits 6..0 of register 0 in Red, Green and Blue, so setting 0xC5 stores 0xC5
        /// here but writes 0x45. Being XmlIgnore, it is skipped by XmlSerializer, and a
        /// deserialized object reports the 0x40 field default.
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

                byte scanType = (byte)(_scanType & 0x7F);

                SetRegDefaultValue(0, scanType, 6, 0);
            }
        }
        /// <summary>
        /// Bit 0 of VRed register 0. Unlike the fields set through SetRegDefaultValue, this flag
        /// lives only in the VRed group.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 0, 0) > 0;
            }
            set
            {
                VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Bit 1 of the same VRed register 0.
        /// </summary>
        public bool IsAdvancedFre
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 1, 1) > 0;
            }
            set
            {
                VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 1, 1, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// A single bit, bit 0 of register 1, so only 0 and 1 read back; it is read from Red and
        /// written to Red, Green and Blue. GetGclkNumPerScan divides by SubField + 1.
        /// </summary>
        public byte SubField
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 0, 0);
            }
            set
            {
                SetRegDefaultValue(1, (ushort)(value), 0, 0);
            }
        }

        /// <summary>
        /// Bytes per register slot in the packed blocks: one little-endian ushort for each of the
        /// four channel groups.
        /// </summary>
        private const int RegistorDataLen = 8;
        private int _gainMappingScale;
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// Stored inverted in bits 7..6 of register 1: the field holds 3 minus the depth. Setting 1
        /// writes 2, and a field of 2 reads back as 1; field 0 reads as 3.
        /// </summary>
        public byte GrayDepth
        {
            //分机需要
            get
            {
                byte bFieldValue = (byte)(3 - UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 7, 6));
                return bFieldValue;
            }
            set
            {
                SetRegDefaultValue(1, (ushort)(3 - value), 7, 6);

            }
        }
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Number of indexed registers per group; the extra RegisterAddOneArray[0] register makes
        /// the packed special group REG_LENGTH + 1 = 14 slots of 8 bytes.
        /// </summary>
        public readonly int REG_LENGTH = 13;//根据IC确认，寄存器只有14个
        /// <summary>
        /// Four independent groups. The bit-field properties keep Red, Green and Blue in step and
        /// read their value back from Red alone.
        /// </summary>
        public ChipHX8128ExtendProperty RedProperty = new ChipHX8128ExtendProperty();
        public ChipHX8128ExtendProperty GreenProperty = new ChipHX8128ExtendProperty();
        public ChipHX8128ExtendProperty BlueProperty = new ChipHX8128ExtendProperty();
        public ChipHX8128ExtendProperty VRedProperty = new ChipHX8128ExtendProperty();

        /// <summary>
        /// Chip type 305 matches ChipHX8128Info.ChipType. The gain table is built here because
        /// GetDefaultGain, GetStepCurrentGain and GetGainRange read _currentGainStepInfo directly.
        /// </summary>
        public ChipHX8128RGBVExtendProperty()
        {
            base.ChipType = new ChipType(305, false);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Copies the bit-field properties through their setters first, which also sets the
        /// target's _scanType that no channel group carries, then copies each group. The &amp;&amp;
        /// chain stops at the first group whose CopyTo fails, leaving later groups uncopied and
        /// returning false. A null or differently typed target returns false with nothing changed.
        /// </summary>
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

            ChipHX8128RGBVExtendProperty toProperty = (ChipHX8128RGBVExtendProperty)obj;
            toProperty.GrayDepth = GrayDepth;
            toProperty.ScanType = ScanType;
            toProperty.P = P;
            toProperty.M = M;
            toProperty.N = N;

            if (RedProperty.CopyTo(toProperty.RedProperty)
                && GreenProperty.CopyTo(toProperty.GreenProperty)
                && BlueProperty.CopyTo(toProperty.BlueProperty)
                && VRedProperty.CopyTo(toProperty.VRedProperty))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null, not a partial copy, when CopyTo fails.
        /// </summary>
        public override object Clone()
        {
            ChipHX8128RGBVExtendProperty property = new ChipHX8128RGBVExtendProperty();

            if (!CopyTo(property))
            {
                return null;
            }
            return property;
        }

        /// <summary>
        /// Fills a parameter table with fixed bytes at fixed offsets; scanProperty and the register
        /// image are not used. The buffer must hold at least 494 bytes because offset 493 is the
        /// last one written; a null or shorter buffer returns false untouched. Each of the four
        /// blocks writes the same byte pair three times at consecutive offsets.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 494)
            {
                return false;
            }

            data[141] = 0xF0;
            data[142] = 0xF2;
            data[143] = 0xF0;
            data[144] = 0xF2;
            data[145] = 0xF0;
            data[146] = 0xF2;

            data[234] = 0x08;
            data[235] = 0xF3;
            data[236] = 0x08;
            data[237] = 0xF3;
            data[238] = 0x08;
            data[239] = 0xF3;

            data[245] = 0x00;
            data[246] = 0xF3;
            data[247] = 0x00;
            data[248] = 0xF3;
            data[249] = 0x00;
            data[250] = 0xF3;

            data[344] = 0x00;
            data[345] = 0xF2;
            data[346] = 0x00;
            data[347] = 0xF2;
            data[348] = 0x00;
            data[349] = 0xF2;

            data[493] = 0x01;
            return true;
        }

        /// <summary>
        /// Only checks that data has exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes; nothing is
        /// read from it and scanProperty is left as passed.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes identical defaults to Red, Green and Blue for all 13 indexed registers, the extra
        /// register and FirstRegValue; VRed is left as it was. Traced through the getters: register
        /// 1 = 0x1F1 gives SubField 1 and GrayDepth 0. Register 12 = 0xD52 gives M 2, N 2 and P 10,
        /// so GetGclkNumPerScan would use P/M/N = 2.5.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedProperty.RegisterArray[0] = 0x03F;
            GreenProperty.RegisterArray[0] = 0x03F;
            BlueProperty.RegisterArray[0] = 0x03F;

            RedProperty.RegisterArray[1] = 0x1F1;
            GreenProperty.RegisterArray[1] = 0x1F1;
            BlueProperty.RegisterArray[1] = 0x1F1;

            RedProperty.RegisterArray[2] = 0x2BF;
            GreenProperty.RegisterArray[2] = 0x2BF;
            BlueProperty.RegisterArray[2] = 0x2BF;

            RedProperty.RegisterArray[3] = 0x362;
            GreenProperty.RegisterArray[3] = 0x362;
            BlueProperty.RegisterArray[3] = 0x362;

            RedProperty.RegisterArray[4] = 0x434;
            GreenProperty.RegisterArray[4] = 0x434;
            BlueProperty.RegisterArray[4] = 0x434;

            RedProperty.RegisterArray[5] = 0x520;
            GreenProperty.RegisterArray[5] = 0x520;
            BlueProperty.RegisterArray[5] = 0x520;

            RedProperty.RegisterArray[6] = 0x601;
            GreenProperty.RegisterArray[6] = 0x601;
            BlueProperty.RegisterArray[6] = 0x601;

            RedProperty.RegisterArray[7] = 0x700;
            GreenProperty.RegisterArray[7] = 0x700;
            BlueProperty.RegisterArray[7] = 0x700;

            RedProperty.RegisterArray[8] = 0x83D;
            GreenProperty.RegisterArray[8] = 0x83D;
            BlueProperty.RegisterArray[8] = 0x83D;

            RedProperty.RegisterArray[9] = 0x900;
            GreenProperty.RegisterArray[9] = 0x900;
            BlueProperty.RegisterArray[9] = 0x900;

            RedProperty.RegisterArray[10] = 0xA5D;
            GreenProperty.RegisterArray[10] = 0xA5D;
            BlueProperty.RegisterArray[10] = 0xA5D;

            RedProperty.RegisterArray[11] = 0xB0C;
            GreenProperty.RegisterArray[11] = 0xB0C;
            BlueProperty.RegisterArray[11] = 0xB0C;

            RedProperty.RegisterArray[12] = 0xD52;
            GreenProperty.RegisterArray[12] = 0xD52;
            BlueProperty.RegisterArray[12] = 0xD52;

            RedProperty.RegisterAddOneArray[0] = 0xC00;
            GreenProperty.RegisterAddOneArray[0] = 0xC00;
            BlueProperty.RegisterAddOneArray[0] = 0xC00;

            RedProperty.FirstRegValue = 0x23A;
            GreenProperty.FirstRegValue = 0x23A;
            BlueProperty.FirstRegValue = 0x23A;
        }

        #region ISpecialGroupRegistor 成员
        /// <summary>
        /// Starts at 0x40, but this value reaches no register until the ScanType setter runs.
        /// </summary>
        private byte _scanType = 0x40;
        /// <summary>
        /// 14 slots of 8 bytes = 112, the length GetSpecialGroupBytes produces and
        /// FromSpecialGroupBytes requires.
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                return (REG_LENGTH + 1) * 8;//根据IC确认，寄存器只有14个
            }
        }

        /// <summary>
        /// The same base address is returned by FirstStartIndex, and its high 16 bits, 0x1B00, are
        /// used in GetCurrentGainSendCmds.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                return 0x1b000000;
            }
        }

        /// <summary>
        /// true 开检测线 flase关检测线
        /// </summary>
        public bool OpenDetection
        {
            // Read from Red's extra register only. The setter writes bit 2 into the Red, Green and
            // Blue extra registers, but into VRed's FirstRegValue rather than its extra register,
            // so the VRed bit travels in the first-group bytes.
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegisterAddOneArray[0], 2, 2) == 1;
            }
            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 2, 2, (ushort)(value ? 1 : 0));
                RedProperty.RegisterAddOneArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterAddOneArray[0], 2, 2, (ushort)(value ? 1 : 0));
                GreenProperty.RegisterAddOneArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterAddOneArray[0], 2, 2, (ushort)(value ? 1 : 0));
                BlueProperty.RegisterAddOneArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterAddOneArray[0], 2, 2, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// true 开去坏点 flase关去坏点
        /// </summary>
        public bool RemoveBadPoint
        {
            // Bit 1 of Red's extra register. The setter sets bit 1 in Red, Green and Blue and
            // hands VRed the flag through its own RemoveBadPoint property.
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegisterAddOneArray[0], 1, 1) == 1;
            }
            set
            {
                
                RedProperty.RegisterAddOneArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterAddOneArray[0], 1, 1, (ushort)(value ? 1 : 0));
                GreenProperty.RegisterAddOneArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterAddOneArray[0], 1, 1, (ushort)(value ? 1 : 0));
                BlueProperty.RegisterAddOneArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterAddOneArray[0], 1, 1, (ushort)(value ? 1 : 0));
                VRedProperty.RemoveBadPoint = value;
            }
        }

        /// <summary>
        /// A two-bit field in bits 7..6 of register 12 holding a power of two: field 0..3 reads as
        /// 1, 2, 4 or 8. The setter maps 1 to 0, 2 to 1 and every other value to 2, so setting 8
        /// reads back as 4.
        /// </summary>
        public byte M
        {
            get
            {
                return (byte)Math.Pow(2, (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[12], 7, 6));
            }
            set
            {
                byte dif;
                if (value == 1)
                {
                    dif = 0;
                }
                else if (value == 2)
                {
                    dif = 1;
                }
                else
                {
                    dif = 2;
                }
                SetRegDefaultValue(12, dif, 7, 6);
            }
        }

        /// <summary>
        /// Same encoding as M, in bits 5..4 of register 12.
        /// </summary>
        public byte N
        {
            get
            {
                return (byte)(Math.Pow(2, (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[12], 5, 4)));
            }
            set
            {
                byte dif;
                if (value == 1)
                {
                    dif = 0;
                }
                else if (value == 2)
                {
                    dif = 1;
                }
                else
                {
                    dif = 2;
                }
                SetRegDefaultValue(12, dif, 5, 4);
            }
        }

        /// <summary>
        /// A three-bit field in bits 3..1 of register 12, offset by 9, so reads range from 9 (field
        /// 0) to 16 (field 7). The setter subtracts 9 before writing, so P = 12 stores 3.
        /// </summary>
        public byte P
        {
            get
            {
                return (byte)(9 + ((byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[12], 3, 1)));
            }
            set
            {
                SetRegDefaultValue(12, (ushort)(value - 9), 3, 1);
            }
        }

        /// <summary>
        /// Packs the 13 registers into 8-byte slots ordered Red, Green, Blue, VRed, each ushort low
        /// byte first; register i starts at i * 8, so Blue register 2 lands at bytes 20 and 21. The
        /// extra registers fill the fourteenth slot at offset 104, giving the 112-byte layout
        /// FromSpecialGroupBytes reads.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] allRegisterByte = new byte[(REG_LENGTH + 1)*RegistorDataLen];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                allRegisterByte[i * 8] = (byte)RedProperty.RegisterArray[i];
                allRegisterByte[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);


                allRegisterByte[i * 8 + 2] = (byte)GreenProperty.RegisterArray[i];
                allRegisterByte[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);

                allRegisterByte[i * 8 + 4] = (byte)BlueProperty.RegisterArray[i];
                allRegisterByte[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);

                allRegisterByte[i * 8 + 6] = (byte)VRedProperty.RegisterArray[i];
                allRegisterByte[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }
            allRegisterByte[8 * REG_LENGTH] = (byte)RedProperty.RegisterAddOneArray[0];
            allRegisterByte[8 * REG_LENGTH + 1] = (byte)(RedProperty.RegisterAddOneArray[0] >> 8);

            allRegisterByte[8 * REG_LENGTH + 2] = (byte)GreenProperty.RegisterAddOneArray[0];
            allRegisterByte[8 * REG_LENGTH + 3] = (byte)(GreenProperty.RegisterAddOneArray[0] >> 8);

            allRegisterByte[8 * REG_LENGTH + 4] = (byte)BlueProperty.RegisterAddOneArray[0];
            allRegisterByte[8 * REG_LENGTH + 5] = (byte)(BlueProperty.RegisterAddOneArray[0] >> 8);

            allRegisterByte[8 * REG_LENGTH + 6] = (byte)VRedProperty.RegisterAddOneArray[0];
            allRegisterByte[8 * REG_LENGTH + 7] = (byte)(VRedProperty.RegisterAddOneArray[0] >> 8);

            return allRegisterByte;
        }

        /// <summary>
        /// Same 8-byte layout as the last slot of GetSpecialGroupBytes, holding only the extra
        /// registers.
        /// </summary>
        public byte[] GetAddNewGroupBytes()
        {
            byte[] bytes = new byte[8];

            bytes[0] = (byte)RedProperty.RegisterAddOneArray[0];
            bytes[1] = (byte)(RedProperty.RegisterAddOneArray[0] >> 8);

            bytes[2] = (byte)GreenProperty.RegisterAddOneArray[0];
            bytes[3] = (byte)(GreenProperty.RegisterAddOneArray[0] >> 8);

            bytes[4] = (byte)BlueProperty.RegisterAddOneArray[0];
            bytes[5] = (byte)(BlueProperty.RegisterAddOneArray[0] >> 8);

            bytes[6] = (byte)VRedProperty.RegisterAddOneArray[0];
            bytes[7] = (byte)(VRedProperty.RegisterAddOneArray[0] >> 8);
            return bytes;
        }

        /// <summary>
        /// Reverse of GetSpecialGroupBytes: needs at least 112 bytes, ignores any beyond, and
        /// overwrites all four groups including VRed. Null or short input returns false with
        /// nothing changed.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < (REG_LENGTH + 1)*RegistorDataLen)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }

            RedProperty.RegisterAddOneArray[0] = (ushort)(data[8 * REG_LENGTH] | (data[8 * REG_LENGTH + 1] << 8));
            GreenProperty.RegisterAddOneArray[0] = (ushort)(data[8 * REG_LENGTH + 2] | (data[8 * REG_LENGTH + 3] << 8));
            BlueProperty.RegisterAddOneArray[0] = (ushort)(data[8 * REG_LENGTH + 4] | (data[8 * REG_LENGTH + 5] << 8));
            VRedProperty.RegisterAddOneArray[0] = (ushort)(data[8 * REG_LENGTH + 6] | (data[8 * REG_LENGTH + 7] << 8));
            return true;
        }

        #endregion

        #region ICurrentGainChip 成员

        /// <summary>
        /// The setter casts to byte, so values above 255 wrap (300 becomes 44), as do negatives;
        /// the green, blue and VRed gains below behave the same.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }
            set
            {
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

        /// <summary>
        /// The getter builds a fresh default table on every call. The setter's value goes into
        /// _currentGainStepInfo, which the lookup methods below use, and the getter does not read
        /// that field.
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Builds 256 candidate steps but keeps 214. Steps 0..127 map directly with gain step *
        /// 0.0052 (127 gives 0.6604), and steps 128..169 are dropped. Steps 170..255 are stored
        /// under key step - 42 with gain (step - 127) * 0.0156, so step 170 becomes key 128 at
        /// 0.6708 and step 255 becomes key 213 at 1.9968. Keys equal RegistorValue and run 0..213
        /// without gaps, which is why TotalStep is reset to 214.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            stepInfo.TotalStep = 256;
            for (int step = 0; step < stepInfo.TotalStep; step++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                if (step <= 127)
                {
                    mapping.RegistorValue = step;
                    mapping.CurrentGain = step * 0.0052f;
                    stepInfo.GainStepMapping.Add(step, mapping);
                }
                else if (step - 128 >= 42)
                {
                    int mappedStep = step - 42;
                    mapping.RegistorValue = mappedStep;
                    mapping.CurrentGain = (step - 128 + 1) * 0.0156f;
                    stepInfo.GainStepMapping.Add(mappedStep, mapping);
                }
            }
            stepInfo.TotalStep = 214;
            return stepInfo;
        }

        /// <summary>
        /// Equals 14400 * gain / resistance; gain 1 with resistance 1000 gives 14.4.
        /// GetGainFromCurrent divides by 14400.001, close to the inverse.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return current * resitanceValue / 14400.001f;
        }

        /// <summary>
        /// Key 149 is the entry built from step 191: RegistorValue 149 and gain 64 * 0.0156 =
        /// 0.9984 in the default table.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 149;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        /// <summary>
        /// Starts from the entry whose key equals registorValue, then scans for an entry whose
        /// RegistorValue matches. In the default table keys equal register values, so both lookups
        /// give the same step and gain.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            foreach (KeyValuePair<int, RegistorGainMapping> pair in _currentGainStepInfo.GainStepMapping)
            {
                if (pair.Value.RegistorValue == registorValue)
                {
                    step = pair.Key;
                    currentGain = pair.Value.CurrentGain;
                    return;
                }
            }
        }

        /// <summary>
        /// With the default table, min is key 0 (gain 0) and max is key 213 (1.9968); a null table
        /// leaves both at 0.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0f;
            minGain = 0f;
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// One write command carrying the full 112-byte special group to high address 0x1B00, low
        /// 0, so a gain change resends every register, not only the gain bits.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdList = new List<RegisterCmdInfo>();
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo();
            cmdInfo.RegisterType = RegisterGroupType.SpecialGroup;
            cmdInfo.RegisterData = GetSpecialGroupBytes();
            cmdInfo.Address = new RegisterAddress();
            cmdInfo.Address.HightAddress = 0x1B00;
            cmdInfo.Address.LowAddress = 0;
            cmdList.Add(cmdInfo);
            return cmdList;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }

        public int FirstDataLen
        {
            get
            {
                return 8;
            }
        }

        public int FirstStartIndex
        {
            get
            {
                return 0x1b000000;
            }
        }

        public int FirstRegisterAddr
        {
            get
            {
                return 0x300;
            }
        }

        /// <summary>
        /// Reads four little-endian ushorts in Red, Green, Blue, VRed order; extra bytes are
        /// ignored.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 8)
            {
                return false;
            }
            RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// Only the low byte of each FirstRegValue is sent; high bytes are fixed at 2 for Red,
        /// Green and Blue and at 0 for VRed. The default 0x23A goes out as 0x3A, 0x02, and a stored
        /// high byte other than these is not sent.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] bytes = new byte[8];
            bytes[0] = (byte)RedProperty.FirstRegValue;
            bytes[1] = 2;
            bytes[2] = (byte)GreenProperty.FirstRegValue;
            bytes[3] = 2;
            bytes[4] = (byte)BlueProperty.FirstRegValue;
            bytes[5] = 2;
            bytes[6] = (byte)VRedProperty.FirstRegValue;
            bytes[7] = 0;
            return bytes;
        }

        /// <summary>
        /// Cast to ushort, so values wrap modulo 65536; the green and blue error gains below do the
        /// same.
        /// </summary>
        public int ErrRedGain
        {
            get
            {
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
        /// Writes the same bit field into register index of Red, Green and Blue, leaving VRed
        /// alone. This is why the typed bit-field properties can read their value back from Red.
        /// </summary>
        private void SetRegDefaultValue(int index, ushort val, byte max, byte min)
        {
            RedProperty.RegisterArray[index] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[index], max, min, val);
            GreenProperty.RegisterArray[index] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[index], max, min, val);
            BlueProperty.RegisterArray[index] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[index], max, min, val);
        }
    }
}
