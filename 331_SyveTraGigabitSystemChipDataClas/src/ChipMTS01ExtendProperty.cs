/*
 * Models the MTS01 chip's register settings as seven 16-bit words per colour channel (red, green,
 * blue and VRed), and gives named properties that read and write bit fields inside those words.
 * ChipMTS01ExtendProperty holds one channel's words. ChipMTS01RGBVExtendProperty owns four of them
 * and places its chip-wide fields in words 0 to 2 of particular channels. It packs all four
 * channels into one 56-byte block with the channels interleaved per word, which is used both to
 * send the block and to read it back. It also maps a 7-bit current-gain register to a 128-step
 * gain table and converts between gain, resistance and current.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Holds the seven register words of one colour channel; each property below is a view onto a
    /// bit range of RegisterArray, so setting a property changes only that range of one word and
    /// leaves the other bits intact.
    /// </summary>
    [Serializable]
    public class ChipMTS01ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Fixes the size of RegisterArray: indices 0 to 6. Words 0 to 2 are not mapped by this
        /// class; the RGBV owner uses them for chip-wide fields.
        /// </summary>
        public const int REG_LENGTH = 7;

        /// <summary>
        /// Returns false for null or for any other type, and true otherwise. The property
        /// assignments go through the setters first; the array copy at the end then overwrites all
        /// seven words, so the target ends up word-for-word equal to the source.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMTS01ExtendProperty))
            {
                return false;
            }

            ChipMTS01ExtendProperty copyObj = (ChipMTS01ExtendProperty)obj;
            copyObj.OpenTestLevel = this.OpenTestLevel;
            copyObj.ShortTestLevel = this.ShortTestLevel;
            copyObj.ImprovementPlanEn = this.ImprovementPlanEn;
            copyObj.CurrentGain = this.CurrentGain;
            copyObj.FrontToBackEn = this.FrontToBackEn;
            copyObj.DischargeLevel = this.DischargeLevel;
            copyObj.PrechargeLevel = this.PrechargeLevel;
            copyObj.FirstSweepEliminationEn = this.FirstSweepEliminationEn;
            copyObj.FirstSweepEliminationPclk = this.FirstSweepEliminationPclk;
            copyObj.LowGrayTimePclk = this.LowGrayTimePclk;
            copyObj.LowGrayTimePclkList = this.LowGrayTimePclkList;
            copyObj.GainElimination = this.GainElimination;

            // Copies all seven words, including bits that no property maps and raw values that
            // getters clamp (for example a raw 7 in FirstSweepEliminationEn). The target array
            // must hold at least RegisterArray.Length words.
            Array.Copy(RegisterArray, copyObj.RegisterArray, RegisterArray.Length);

            return true;
        }

        /// <summary>
        /// Builds a fresh instance and fills it through CopyTo. Because CopyTo copies values into
        /// the new object's own array, the clone does not share a register array with this
        /// instance.
        /// </summary>
        public override object Clone()
        {
            ChipMTS01ExtendProperty clone = new ChipMTS01ExtendProperty();
            if (this.CopyTo(clone))
            {
                return clone;
            }
            return null;
        }

        /// <summary>
        /// The register array
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[REG_LENGTH];

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMTS01ExtendProperty()
        {
            // Tags the instance as an MTS01 chip for code that dispatches on ChipType.
            ChipType = ChipType.Chip_MTS01;
        }

        /// <summary>
        /// Field spanning bits 15 to 13 of word 3. The next four properties share word 3:
        /// ShortTestLevel 12..10, CurrentGain 8..2, ImprovementPlanEn bit 1 and FrontToBackEn bit
        /// 0. Bit 9 is not mapped by any of them.
        /// </summary>
        public byte OpenTestLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 15, 13);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 15, 13, value);
            }
        }
        public byte ShortTestLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 12, 10);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 12, 10, value);
            }
        }
        /// <summary>
        /// Seven bits (8 down to 2), so the raw register value is 0 to 127. This matches the
        /// 128-step gain table in the RGBV class, where the step index equals this register value.
        /// </summary>
        public byte CurrentGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 8, 2);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 8, 2, value);
            }
        }
        /// <summary>
        /// Single-bit flag: a bit value of 1 reads as true and anything else as false. The setter
        /// writes 1 for true and 0 for false.
        /// </summary>
        public bool ImprovementPlanEn
        {
            get
            {
                if (1 == UShortOperation.GetBitsValue(RegisterArray[3], 1, 1))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 1, 1, (ushort)(value == true ? 1 : 0));

            }
        }
        public bool FrontToBackEn
        {
            get
            {
                if (1 == UShortOperation.GetBitsValue(RegisterArray[3], 0, 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 0, 0, (ushort)(value == true ? 1 : 0));
            }
        }

        /// <summary>
        /// Word 4 layout: DischargeLevel 15..12, PrechargeLevel 11..8 and FirstSweepEliminationEn
        /// 3..1.
        /// </summary>
        public byte DischargeLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 15, 12);
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 15, 12, value);
            }
        }
        public byte PrechargeLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[4], 11, 8);
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 11, 8, value);
            }
        }
        /// <summary>
        /// Only reads are clamped. Writing 7 stores 7 in bits 3..1, but the getter reports 5, and
        /// CopyTo's array copy still carries the raw 7.
        /// </summary>
        public byte FirstSweepEliminationEn
        {
            get
            {
                byte value = (byte)UShortOperation.GetBitsValue(RegisterArray[4], 3, 1);
                if (value > 5)
                {
                    value = 5;
                }
                return value;
            }
            set
            {
                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 3, 1, value);

            }
        }
        /// <summary>
        /// Word 5 layout: FirstSweepEliminationPclk 15..14, LowGrayTimePclk 13..9,
        /// LowGrayTimePclkList 8..6 and GainElimination 5..2.
        /// </summary>
        public byte FirstSweepEliminationPclk
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 15, 14);
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 15, 14, value);
            }
        }
        public byte LowGrayTimePclk
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 13, 9);
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 13, 9, value);
            }
        }
        /// <summary>
        /// Same read-only clamp as FirstSweepEliminationEn: raw 6 or 7 reads as 5, and the setter
        /// stores whatever it is given.
        /// </summary>
        public byte LowGrayTimePclkList
        {
            get
            {
                byte value = (byte)UShortOperation.GetBitsValue(RegisterArray[5], 8, 6);

                if (value > 5)
                {
                    value = 5;
                }
                return value;
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 8, 6, value);
            }
        }
        public byte GainElimination
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[5], 5, 2);
            }
            set
            {
                RegisterArray[5] = UShortOperation.SetBitsValue(RegisterArray[5], 5, 2, value);
            }
        }
    }

    /// <summary>
    /// Exported through MEF as a ChipBaseExtendPropey, so a composition container can find it among
    /// the chip extension types. Its chip-wide properties are stored inside the per-channel
    /// objects' register arrays rather than in fields of their own.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMTS01RGBVExtendProperty : ChipBaseExtendPropey,
        ISpecialGroupRegistor,
        ICurrentGainChip
    {
        /// <summary>
        /// Per-instance copy of the word count. SpecialDataLen, the byte packing loops and the
        /// buffer check in FromSpecialGroupBytes all depend on it.
        /// </summary>
        public readonly int REG_LENGTH = 7;

        /// <summary>
        /// Only stored and returned through GainMappingScale; no code in this class reads it.
        /// </summary>
        private int _gainMappingScale;
        /// <summary>
        /// Step-to-gain table built in the constructor. GetDefaultGain, GetStepCurrentGain and
        /// GetGainRange all read it, and only GetGainRange checks it for null.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;
        /// <summary>
        /// Red, green, blue and VRed channels. Each channel's word N is packed next to the other
        /// channels' word N in GetSpecialGroupBytes.
        /// </summary>
        public ChipMTS01ExtendProperty RedProperty = new ChipMTS01ExtendProperty();
        public ChipMTS01ExtendProperty GreenProperty = new ChipMTS01ExtendProperty();
        public ChipMTS01ExtendProperty BlueProperty = new ChipMTS01ExtendProperty();
        public ChipMTS01ExtendProperty VRedProperty = new ChipMTS01ExtendProperty();



        /// <summary>
        /// Builds the default 128-step gain table so the gain methods can index into it right after
        /// construction.
        /// </summary>
        public ChipMTS01RGBVExtendProperty() : base()
        {
            this.ChipType = ChipType.Chip_MTS01;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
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
        #region  单颗芯片相关属性
        /// <summary>
        /// Stored in bit 0 of VRed's word 0; SetConfig uses bit 1 of the same word.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                if ((byte)UShortOperation.GetBitsValue(this.VRedProperty.RegisterArray[0], 0, 0) == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.VRedProperty.RegisterArray[0], 0, 0, (ushort)(value == true ? 1 : 0));

            }
        }
        public bool SetConfig
        {
            get
            {
                if ((byte)UShortOperation.GetBitsValue(this.VRedProperty.RegisterArray[0], 1, 1) == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.VRedProperty.RegisterArray[0], 1, 1, (ushort)(value == true ? 1 : 0));

            }
        }

        /// <summary>
        /// Stores the value minus one in bits 15..11 of red word 0, so setting 8 writes 7 and a raw
        /// 0 reads as 1. Red word 0 also holds BitLevel 10..9, SlotsSplitNum 8..6, GainTest 5..3,
        /// OpenMismatch 2..1 and SaveEnergy bit 0.
        /// </summary>
        public byte ScanType
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[0], 15, 11) + 1);
            }
            set
            {
                this.RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[0], 15, 11, (ushort)(value - 1));
            }
        }
        /// <summary>
        /// The two-bit field holds 16 minus the level: raw 0 reads 16 and raw 3 reads 13. For
        /// example, setting 14 writes 2, which reads back as 14.
        /// </summary>
        public byte BitLevel
        {
            get
            {
                byte value = (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[0], 10, 9);
                if (value > 3)
                {
                    value = 3;
                }
                value = (byte)(16 - value);
                return value;
            }
            set
            {
                // Raises levels below 13 to 13, so any of them is stored as raw 3.
                if (value < 13)
                {
                    value = 13;
                }
                this.RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[0], 10, 9, (ushort)(16 - value));
            }
        }

        /// <summary>
        /// Clamped to at most 6 on both read and write, so setting 7 stores 6.
        /// </summary>
        public byte SlotsSplitNum
        {
            get
            {
                byte value = (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[0], 8, 6);
                if (value > 6)
                {
                    value = 6;
                }
                return value;
            }
            set
            {
                if (value > 6)
                {
                    value = 6;
                }
                this.RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[0], 8, 6, value);
            }
        }
        public byte GainTest
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[0], 5, 3);
            }
            set
            {
                this.RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[0], 5, 3, value);
            }
        }
        public byte OpenMismatch
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[0], 2, 1);
            }
            set
            {
                this.RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[0], 2, 1, value);
            }
        }
        public bool SaveEnergy
        {
            get
            {
                if ((byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[0], 0, 0) == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            set
            {
                this.RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[0], 0, 0, (ushort)(value == true ? 1 : 0));
            }
        }

        /// <summary>
        /// Bits 15..8 of green word 0. Values below 2 are raised to 2 on both write and read, so a
        /// raw 0 or 1 reads as 2.
        /// </summary>
        public byte M
        {
            get
            {
                byte value = (byte)UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[0], 15, 8);

                if (value < 2)
                {
                    value = 2;
                }

                return value;
            }
            set
            {
                if (value < 2)
                {
                    value = 2;
                }

                this.GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[0], 15, 8, value);
            }
        }
        /// <summary>
        /// Bits 7..1 of green word 0, with the same minimum of 2 as M; K takes the remaining bit 0.
        /// </summary>
        public byte N
        {
            get
            {
                byte value = (byte)UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[0], 7, 1);

                if (value < 2)
                {
                    value = 2;
                }

                return value;
            }
            set
            {
                if (value < 2)
                {
                    value = 2;
                }

                this.GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[0], 7, 1, value);
            }
        }
        public byte K
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[0], 0, 0);
            }
            set
            {
                this.GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[0], 0, 0, value);
            }
        }
        /// <summary>
        /// Stores a power-of-two exponent in bits 15..14 of blue word 0, and the getter returns 2
        /// raised to it, so raw 0 to 3 reads as 1, 2, 4 or 8. For example, setting 4 writes 2 and
        /// reads back 4.
        /// </summary>
        public byte FrequencyPclk
        {
            get
            {
                return (byte)Math.Pow(2, UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[0], 15, 14));
            }
            set
            {
                byte nValue = 0;
                if (value == 1)
                {
                    nValue = 0;
                }
                else if (value == 2)
                {
                    nValue = 1;
                }
                else if (value == 4)
                {
                    nValue = 2;
                }
                else if (value == 8)
                {
                    nValue = 3;
                }
                else
                {
                    nValue = 0;
                }
                this.BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[0], 15, 14, nValue);
            }
        }
        /// <summary>
        /// Bit 12 of blue word 0; FrameBlanking takes the low twelve bits, 11..0.
        /// </summary>
        public bool LowGrayBalanceMode
        {
            get
            {
                if ((byte)UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[0], 12, 12) == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[0], 12, 12, (ushort)(value == true ? 1 : 0));
            }
        }
        public ushort FrameBlanking
        {
            get
            {
                return UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[0], 11, 0);
            }
            set
            {
                this.BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[0], 11, 0, value);
            }
        }
        /// <summary>
        /// Bits 15..6 of red word 1, followed by TestMode bit 5, TemperatureTestLevel 4..2,
        /// BadPointEn bit 1 and Dummy bit 0.
        /// </summary>
        public ushort LineBlanking
        {
            get
            {
                return UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[1], 15, 6);
            }
            set
            {
                this.RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[1], 15, 6, value);
            }
        }
        public bool TestMode
        {
            get
            {
                if ((byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[1], 5, 5) == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[1], 5, 5, (ushort)(value == true ? 1 : 0));
            }
        }
        public byte TemperatureTestLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[1], 4, 2);
            }
            set
            {
                this.RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[1], 4, 2, value);
            }
        }
        public bool BadPointEn
        {
            get
            {
                if ((byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[1], 1, 1) == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[1], 1, 1, (ushort)(value == true ? 1 : 0));
            }
        }
        public bool Dummy
        {
            get
            {
                if ((byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[1], 0, 0) == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[1], 0, 0, (ushort)(value == true ? 1 : 0));
            }
        }
        /// <summary>
        /// Red word 2 is split into three 4-bit fields: CloseMos 11..8, OpenMos 7..4 and clmp 3..0.
        /// </summary>
        public byte CloseMos
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[2], 11, 8);
            }
            set
            {
                this.RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[2], 11, 8, value);
            }
        }
        public byte OpenMos
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[2], 7, 4);
            }
            set
            {
                this.RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[2], 7, 4, value);
            }
        }
        public byte clmp
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[2], 3, 0);
            }
            set
            {
                this.RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[2], 3, 0, value);
            }
        }
        #endregion

        /// <summary>
        /// Needs a buffer of at least 350 bytes, otherwise it returns false and writes nothing. It
        /// writes 3 into byte 35, and 2 raised to BitLevel into bytes 93 (low byte) and 94 (high
        /// byte). scanProperty is not read.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data != null && data.Length > 349)
            {
                // For example, BitLevel 14 gives 16384 (0x4000), so byte 93 gets 0x00 and byte 94
                // gets 0x40.
                int bitLv = (int)Math.Pow(2, BitLevel);
                data[35] = 3;
                data[93] = (byte)bitLv;
                data[94] = (byte)(bitLv >> 8);

                return true;
            }
            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only checks that the buffer length equals MaxValueInfo.MAX_PARAMETER_TABLE_LEN and
            // that scanProperty is not null. It reads no bytes and changes no state.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN || scanProperty == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Chip-wide properties are copied through setters first. The four per-channel copies that
        /// follow overwrite the whole register arrays, so the target's registers end up equal to
        /// the source's. The gain table and GainMappingScale are not copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMTS01RGBVExtendProperty))
            {
                return false;
            }

            ChipMTS01RGBVExtendProperty copyObj = (ChipMTS01RGBVExtendProperty)obj;
            copyObj.IsAdvancedMode = this.IsAdvancedMode;
            copyObj.SetConfig = this.SetConfig;
            copyObj.ScanType = this.ScanType;
            copyObj.BitLevel = this.BitLevel;
            copyObj.SlotsSplitNum = this.SlotsSplitNum;
            copyObj.GainTest = this.GainTest;
            copyObj.OpenMismatch = this.OpenMismatch;
            copyObj.SaveEnergy = this.SaveEnergy;
            copyObj.M = this.M;
            copyObj.N = this.N;
            copyObj.K = this.K;
            copyObj.FrequencyPclk = this.FrequencyPclk;
            copyObj.LowGrayBalanceMode = this.LowGrayBalanceMode;
            copyObj.FrameBlanking = this.FrameBlanking;
            copyObj.LineBlanking = this.LineBlanking;
            copyObj.TestMode = this.TestMode;
            copyObj.TemperatureTestLevel = this.TemperatureTestLevel;
            copyObj.BadPointEn = this.BadPointEn;
            copyObj.Dummy = this.Dummy;
            copyObj.OpenMos = this.OpenMos;
            copyObj.CloseMos = this.CloseMos;
            copyObj.clmp = this.clmp;

            // The chain stops at the first channel whose CopyTo fails, and the method returns
            // false in that case.
            if (this.RedProperty.CopyTo(copyObj.RedProperty) && this.GreenProperty.CopyTo(copyObj.GreenProperty) &&
                this.BlueProperty.CopyTo(copyObj.BlueProperty) && this.VRedProperty.CopyTo(copyObj.VRedProperty))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The clone comes from the constructor, so it gets its own default step table, not this
        /// instance's CurrentGainStepInfo, and GainMappingScale is 0.
        /// </summary>
        public override object Clone()
        {
            ChipMTS01RGBVExtendProperty clone = new ChipMTS01RGBVExtendProperty();
            if (this.CopyTo(clone))
            {
                return clone;
            }
            return null;
        }

        #region ISpecialGroupRegistor
        /// <summary>
        /// 7 words × 4 channels × 2 bytes = 56 bytes.
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                return REG_LENGTH * 8;
            }
        }


        /// <summary>
        /// Same value as the HightAddress 6912 (0x1B00) with LowAddress 0 used in the gain send and
        /// read commands.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                //0x1B000000
                return 0x1B000000;
            }
        }


        /// <summary>
        /// Produces 8 bytes per word index, ordered red, green, blue, VRed, each little-endian. For
        /// example, word 1 fills bytes 8 to 15, and red word 1 = 0x12C8 gives byte 8 = 0xC8 and
        /// byte 9 = 0x12.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] data = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                //Red
                data[i * 8] = (byte)(RedProperty.RegisterArray[i]);
                data[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);

                //Green
                data[i * 8 + 2] = (byte)(GreenProperty.RegisterArray[i]);
                data[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);

                //Blue
                data[i * 8 + 4] = (byte)(BlueProperty.RegisterArray[i]);
                data[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);

                //VRed
                data[i * 8 + 6] = (byte)(VRedProperty.RegisterArray[i]);
                data[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }

            return data;
        }


        /// <summary>
        /// Exact inverse of GetSpecialGroupBytes: each little-endian byte pair is rebuilt into the
        /// word of the same index and channel.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Rejects null or buffers shorter than 56 bytes. A longer buffer is accepted, and only
            // its first 56 bytes are read.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                //Red
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8] | data[i * 8 + 1] << 8);

                //Green
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);

                //Blue
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);

                //VRed
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }

            return true;
        }



        /// <summary>
        /// Returns the same 8 bytes that GetSpecialGroupBytes places at offset index × 8. The index
        /// must be 0 to 6, or the array access throws.
        /// </summary>
        public byte[] GetGroupBytes(int index)
        {
            return new byte[]
            {
                (byte)(RedProperty.RegisterArray[index]),
                (byte)(RedProperty.RegisterArray[index] >> 8),

                (byte)(GreenProperty.RegisterArray[index]),
                (byte)(GreenProperty.RegisterArray[index] >> 8),

                (byte)(BlueProperty.RegisterArray[index]),
                (byte)(BlueProperty.RegisterArray[index] >> 8),

                (byte)(VRedProperty.RegisterArray[index]),
                (byte)(VRedProperty.RegisterArray[index] >> 8)
            };
        }
        #endregion

        /// <summary>
        /// 设置芯片寄存器缺省值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Sets words 0 to 6 of red, green and blue only; VRed's register array is left as it
            // was.
            RedProperty.RegisterArray[0] = 32408;
            GreenProperty.RegisterArray[0] = 8225;
            BlueProperty.RegisterArray[0] = 250;
            RedProperty.RegisterArray[1] = 4808;
            GreenProperty.RegisterArray[1] = 1337;
            BlueProperty.RegisterArray[1] = 48010;
            RedProperty.RegisterArray[2] = 23220;
            GreenProperty.RegisterArray[2] = 0;
            BlueProperty.RegisterArray[2] = 0;
            RedProperty.RegisterArray[3] = 18816;
            GreenProperty.RegisterArray[3] = 18892;
            BlueProperty.RegisterArray[3] = 18600;
            RedProperty.RegisterArray[4] = 13568;
            GreenProperty.RegisterArray[4] = 26368;
            BlueProperty.RegisterArray[4] = 26368;
            RedProperty.RegisterArray[5] = 0;
            GreenProperty.RegisterArray[5] = 0;
            BlueProperty.RegisterArray[5] = 0;
            RedProperty.RegisterArray[6] = 0;
            GreenProperty.RegisterArray[6] = 0;
            BlueProperty.RegisterArray[6] = 0;
        }

        #region ICurrentGainChip成员

        /// <summary>
        /// Exposes red's 7-bit CurrentGain field as an int for ICurrentGainChip. The setter casts
        /// to byte before storing, and XmlSerializer skips these properties because the value lives
        /// in the register words.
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
        /// <summary>
        /// Gain commands are built from the values held in memory, with no read of the registers
        /// beforehand.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return false;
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
                // Returns the stored table. The value passed to the setter is
                // stored in _currentGainStepInfo, which the other gain methods use.
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Builds 128 steps in which step i has register value i and gain i / 127. For example,
        /// step 0 gives 0, step 64 gives about 0.504 and step 127 gives 1.0.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGain = new CurrentGainStepInfo();

            currentGain.TotalStep = 128;
            for (int i = 0; i < currentGain.TotalStep; i++)
            {
                RegistorGainMapping map = new RegistorGainMapping();
                map.RegistorValue = (byte)i;
                map.CurrentGain = i / (float)127;
                currentGain.GainStepMapping.Add(i, map);
            }

            return currentGain;
        }

        /// <summary>
        /// Evaluates 0.6 × 24 × 1000 = 14400 × gain / resistance. For example, gain 1.0 with
        /// resistance 1000 gives 14.4.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        /// <summary>
        /// Approximate inverse of GetCurrentFromGain, dividing by 14400.001: current 14.4 with
        /// resistance 1000 gives about 0.99999993.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return current * (resitanceValue) / 14400.001f;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;

            // Step 0x60 is 96, so the output register value is 96 and the gain is 96 / 127, about
            // 0.756. The zero assignments above ensure the out parameters are set before this
            // point.
            defalutStep = 0x60;

            RegistorGainMapping map = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = map.RegistorValue;
            currentGain = map.CurrentGain;
        }

        /// <summary>
        /// The step equals the register value, capped at TotalStep − 1. For example, 200 becomes
        /// step 127 with gain 1.0.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;

            if (step >= _currentGainStepInfo.TotalStep)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// Returns the gains of the first and last steps (0 and 1.0 for the default table), or 0
        /// for both when no table is set.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = minGain = 0;

            if(_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// Returns one command that writes the whole 56-byte interleaved RGBV block. Gains are
        /// therefore sent along with every other chip register held in the four arrays.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>()
            {
                #region 带色温配置
                //色温-RGBV
                new RegisterCmdInfo()
                {
                    // 6912 is 0x1B00, the upper half of SpecialRegisterAddr 0x1B000000.
                    Address = new RegisterAddress()
                    {
                        HightAddress =  6912,
                        LowAddress = 0
                    },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.SpecialGroup,
                },
                #endregion
            };


            return cmds;
        }

        /// <summary>
        /// Reads back SpecialDataLen (56) bytes from the same address, matching the layout that
        /// FromSpecialGroupBytes expects.
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> cmds = new List<ScanParamRegisterReadCmd>();

            cmds.Add(new ScanParamRegisterReadCmd()
            {
                ReadParamDataLength = this.SpecialDataLen,
                Address = new RegisterAddress()
                {
                    HightAddress = 6912,
                    LowAddress = 0
                },
            });


            return cmds;
        }

        #endregion
    }
}
