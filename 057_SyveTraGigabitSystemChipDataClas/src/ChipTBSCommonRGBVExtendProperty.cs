/*
 * Exposes a chip's register set as named settings, where each setting is a bit field in one of
 * four parallel per-channel register banks: red, green, blue and VRed. Settings shared by the
 * colour channels are written into the same bits of the red, green and blue banks at once and read
 * back from one bank, while several global fields live only in the VRed bank. The banks are packed
 * into a 1024-byte special-group block, unpacked from it, sliced into 8-byte groups for single
 * registers, or partly mirrored into a scan-board parameter array. A 256-step table built in the
 * constructor maps current-gain steps to register values and gain factors for the gain helpers.
 */
using System;

using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipTBSCommonRGBVExtendProperty
    /// </summary>
    [NeedReflect]
    public class ChipTBSCommonRGBVExtendProperty : ChipBaseExtendPropey,ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Each bank holds the 16-bit RegValue array, the RemoveBadPointsRegValue array and the
        /// CurrentGain byte for one channel; the serializers below read indices 0 to REGLENGTH-1 of
        /// every RegValue array.
        /// </summary>
        public ChipTBSCommonExtendProperty RedProperty { get; set; } = new ChipTBSCommonExtendProperty();
        public ChipTBSCommonExtendProperty GreenProperty { get; set; } = new ChipTBSCommonExtendProperty();
        public ChipTBSCommonExtendProperty BlueProperty { get; set; } = new ChipTBSCommonExtendProperty();
        public ChipTBSCommonExtendProperty VRedProperty { get; set; } = new ChipTBSCommonExtendProperty();

        /// <summary>
        /// Registers per bank; 128 registers times 4 banks times 2 bytes gives the 1024 bytes of
        /// SpecialDataLen.
        /// </summary>
        public const int REGLENGTH = 128;
        public const int REGREMOVEBADPOINTSLENGTH = 6;
        /// <summary>
        /// Number of entries produced by Get0x38003C00Bytes, one per divisor from 1 to 15.
        /// </summary>
        public const int PWM_LUT_LENGTH = 15; 
        
        /// <summary>
        /// Reset to 4 by FromArray; no other shown member reads it.
        /// </summary>
        public byte BitBase { get; set; } = 4;

        public ChipTBSCommonRGBVExtendProperty()
        {
            ChipType = ChipTBSCommonInfo.ConstChipType;

            // Fills the field that GetDefaultGain, GetStepCurrentGain and GetGainRange look up, so
            // those helpers work right after construction.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Same address that GetCurrentGainSendCmds splits into high word 0x1B00 and low word
        /// 0x0000.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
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

        /// <summary>
        /// Also written by the GrayDepth setter, so it follows the last GrayDepth assigned unless
        /// set directly afterwards.
        /// </summary>
        public int GrayPlus { get; set; } = 0;

        /// <summary>
        /// Bits 5..0 of register 4 hold the scan count minus one, so the 6-bit field covers 1 to
        /// 64; with the default 0x3f the getter returns 64, and setting 32 stores 31 in all three
        /// colour banks.
        /// </summary>
        public byte ScanType
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[4], 5, 0) + 1);
            }
            set
            {
                BlueProperty.RegValue[4] = UShortOperation.SetBitsValue(BlueProperty.RegValue[4], 5, 0, (ushort)(value - 1));
                GreenProperty.RegValue[4] = UShortOperation.SetBitsValue(GreenProperty.RegValue[4], 5, 0, (ushort)(value - 1));
                RedProperty.RegValue[4] = UShortOperation.SetBitsValue(RedProperty.RegValue[4], 5, 0, (ushort)(value - 1));
            }
        }

        public byte RefNumPerVs
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 3, 0);
            }
            set
            {
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 3, 0, value);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 3, 0, value);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 3, 0, value);
            }
        }

        /// <summary>
        /// Values 0 to 3 go into the 2-bit field and clear the flag; any value above 3 sets the
        /// flag and zeroes the field, so assigning 5 reads back as 4.
        /// </summary>
        public byte Subfield
        {
            get
            {
                return RegFourteenBitFourteen > 0 ? (byte)4 : RegZeroBitNineToEight;
            }
            set
            {
                RegFourteenBitFourteen = (byte)(value > 3 ? 1 : 0);
                RegZeroBitNineToEight = (byte)(value > 3 ? 0 : value & 3);
            }
        }

        /// <summary>
        /// Bit 0 of VRed register 1; Subfield uses it as the flag for four or more subfields.
        /// </summary>
        public byte RegFourteenBitFourteen
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[1], 0, 0);
            }
            set
            {
                VRedProperty.RegValue[1] = UShortOperation.SetBitsValue(VRedProperty.RegValue[1], 0, 0, value);
            }
        }

        /// <summary>
        /// Bits 2..1 of VRed register 1, the 2-bit subfield count that is used while the flag bit
        /// is clear.
        /// </summary>
        public byte RegZeroBitNineToEight
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[1], 2, 1);
            }
            set
            {
                VRedProperty.RegValue[1] = UShortOperation.SetBitsValue(VRedProperty.RegValue[1], 2, 1, value);
            }
        }

        /// <summary>
        /// Like the other shared timing fields, the setter writes the same bits into the red, green
        /// and blue banks and the getter reads only the blue bank, so a bank changed on its own can
        /// make the getter disagree with the others.
        /// </summary>
        public byte SepTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[8], 7, 0);
            }
            set
            {
                BlueProperty.RegValue[8] = UShortOperation.SetBitsValue(BlueProperty.RegValue[8], 7, 0, value);
                GreenProperty.RegValue[8] = UShortOperation.SetBitsValue(GreenProperty.RegValue[8], 7, 0, value);
                RedProperty.RegValue[8] = UShortOperation.SetBitsValue(RedProperty.RegValue[8], 7, 0, value);
            }
        }

        public byte ChnDegTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[9], 7, 0);
            }
            set
            {
                BlueProperty.RegValue[9] = UShortOperation.SetBitsValue(BlueProperty.RegValue[9], 7, 0, value);
                GreenProperty.RegValue[9] = UShortOperation.SetBitsValue(GreenProperty.RegValue[9], 7, 0, value);
                RedProperty.RegValue[9] = UShortOperation.SetBitsValue(RedProperty.RegValue[9], 7, 0, value);
            }
        }

        public byte ChnPreDrv
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[12], 7, 0);
            }
            set
            {
                BlueProperty.RegValue[12] = UShortOperation.SetBitsValue(BlueProperty.RegValue[12], 7, 0, value);
                GreenProperty.RegValue[12] = UShortOperation.SetBitsValue(GreenProperty.RegValue[12], 7, 0, value);
                RedProperty.RegValue[12] = UShortOperation.SetBitsValue(RedProperty.RegValue[12], 7, 0, value);
            }
        }

        public byte DisTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 15, 10);
            }
            set
            {
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 15, 10, value);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 15, 10, value);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 15, 10, value);
            }
        }

        /// <summary>
        /// Bits 6..4 of VRed register 2 store the value minus one, giving 1 to 8.
        /// </summary>
        public byte GclkFreqN
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(VRedProperty.RegValue[2], 6, 4) + 1);
            }
            set
            {
                VRedProperty.RegValue[2] = UShortOperation.SetBitsValue(VRedProperty.RegValue[2], 6, 4, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Bits 4..0 of VRed register 4 store the value minus one, giving 1 to 32.
        /// </summary>
        public byte GclkFreqM
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(VRedProperty.RegValue[4], 4, 0) + 1);
            }
            set
            {
                VRedProperty.RegValue[4] = UShortOperation.SetBitsValue(VRedProperty.RegValue[4], 4, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// A 3-bit code in bits 7..5 of VRed register 3: an even code means divide by 1, an odd
        /// code means (bits 7..6 + 1) * 2. The setter writes code 6 (binary 110, even) for 1 and
        /// value minus one otherwise, so 2 becomes 1, 4 becomes 3, 6 becomes 5 and 8 becomes 7,
        /// which read back as 2, 4, 6 and 8; an odd value such as 3 stores the even code 2 and
        /// reads back as 1.
        /// </summary>
        public byte GclkFreqDIV
        {
            get
            {
                if (UShortOperation.GetBitsValue(VRedProperty.RegValue[3], 7, 5) % 2 == 0)
                {
                    return 1;
                }
                else
                {
                    return (byte)((UShortOperation.GetBitsValue(VRedProperty.RegValue[3], 7, 6) + 1) * 2);
                }
            }
            set
            {
                if (value == 1)
                {
                    VRedProperty.RegValue[3] = UShortOperation.SetBitsValue(VRedProperty.RegValue[3], 7, 5, 6);
                }
                else
                {
                    VRedProperty.RegValue[3] = UShortOperation.SetBitsValue(VRedProperty.RegValue[3], 7, 5, (ushort)(value - 1));
                }
            }
        }

        public byte GrayDepth
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 7, 5);
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 7, 5, value);
                // Keeps GrayPlus equal to the new depth, so GrayPlus should be assigned after
                // GrayDepth when it needs to differ.
                GrayPlus = value;
            }
        }

        public byte DummyTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[11], 7, 0);
            }
            set
            {
                BlueProperty.RegValue[11] = UShortOperation.SetBitsValue(BlueProperty.RegValue[11], 7, 0, value);
                RedProperty.RegValue[11] = UShortOperation.SetBitsValue(RedProperty.RegValue[11], 7, 0, value);
                GreenProperty.RegValue[11] = UShortOperation.SetBitsValue(GreenProperty.RegValue[11], 7, 0, value);
            }
        }

        /// <summary>
        /// Reads the same bit 5 of red register 17 that NormalMode reads, so the two getters always
        /// return opposite values. The setter differs from NormalMode: it always clears bit 6 of
        /// register 23 and bit 1 of register 17 and writes the flag only into bits 5, 4 and 2 of
        /// register 17 and bit 8 of register 11. With the default register 17 value 0x37, bit 5 is
        /// set, so this returns true after SetChipRegisterDefaultValue.
        /// </summary>
        public bool LowPowerMode
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[17], 5, 5) == 1;
            }
            set
            {
                ushort valueTemp = (ushort)(value ? 1 : 0);
                SetRegValue(23, 0, 6, 6);
                SetRegValue(17, valueTemp, 5, 5);
                SetRegValue(17, valueTemp, 4, 4);
                SetRegValue(17, valueTemp, 2, 2);
                SetRegValue(17, 0, 1, 1);
                SetRegValue(11, valueTemp, 8, 8);
            }
        }

        /// <summary>
        /// Writes the inverse of its value into all six bits, including bit 6 of register 23 and
        /// bit 1 of register 17, so NormalMode = false sets two bits that LowPowerMode = true
        /// leaves cleared.
        /// </summary>
        public bool NormalMode
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[17], 5, 5) == 0;
            }
            set
            {
                ushort valueTemp = (ushort)(value ? 0 : 1);
                SetRegValue(23, valueTemp, 6, 6);
                SetRegValue(17, valueTemp, 5, 5);
                SetRegValue(17, valueTemp, 4, 4);
                SetRegValue(17, valueTemp, 2, 2);
                SetRegValue(17, valueTemp, 1, 1);
                SetRegValue(11, valueTemp, 8, 8);
            }
        }

        /// <summary>
        /// The PWM width is whatever remains of 16 bits after the PAM width in bits 6..4 of blue
        /// register 0; the default 0x340 gives PAM 4 and PWM 12.
        /// </summary>
        public byte PWMBitWidth
        {
            get
            {
                return (byte)(16 - UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 6, 4));
            }
        }

        public byte PAMBitWidth
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 6, 4));
            }
        }

        /// <summary>
        /// MinPAM, MaxPAM and BitShift are global fields in the VRed bank and are mirrored into the
        /// scan-board array by ToArray when MGEnable is set.
        /// </summary>
        public byte MinPAM
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(VRedProperty.RegValue[1], 6, 3));
            }
            set
            {
                VRedProperty.RegValue[1] = UShortOperation.SetBitsValue(VRedProperty.RegValue[1], 6, 3, value);
            }
        }

        public byte MaxPAM
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(VRedProperty.RegValue[2], 3, 0));
            }
            set
            {
                VRedProperty.RegValue[2] = UShortOperation.SetBitsValue(VRedProperty.RegValue[2], 3, 0, value);
            }
        }

        public byte BitShift
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(VRedProperty.RegValue[3], 4, 0));
            }
            set
            {
                VRedProperty.RegValue[3] = UShortOperation.SetBitsValue(VRedProperty.RegValue[3], 4, 0, value);
            }
        }

        public bool EnableOpenCircuitProtection
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[30], 9, 9) == 1;
            }
            set
            {
                SetRegValue(30, (ushort)(value ? 1 : 0), 9, 9);
            }
        }

        public bool EnableShortCircuitProtection
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[30], 11, 11) == 1;
            }
            set
            {
                SetRegValue(30, (ushort)(value ? 1 : 0), 11, 11);
            }
        }

        /// <summary>
        /// The getter returns true whatever bit 0 holds, so CopyTo always sets bit 0 of the
        /// target's VRed register 0 to 1.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return true;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        public bool IsOpenHighLightEffectiveMode
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) == 1;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        public bool MGEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[2], 9, 9) == 1;
            }
            set
            {
                SetRegValue(2, (ushort)(value ? 1 : 0), 9, 9);
            }
        }

        /// <summary>
        /// SetRegValue takes the low bit before the high bit, so (0, 3) addresses the same bits
        /// 3..0 that the getter reads; the default register 2 value 0x88 gives MG 8 with MGEnable
        /// off.
        /// </summary>
        public byte MG
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[2], 3, 0));
            }
            set
            {
                SetRegValue(2, value, 0, 3);
            }
        }

        /// <summary>
        /// Bits 4..2 of VRed register 0, range 0 to 7; Get0x0fRegValue only recognises 0 to 3.
        /// </summary>
        public ushort TestGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 4, 2);
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 4, 2, value);
            }
        }

        public int SpecialDataLen
        {
            get
            {
                return 1024;
            }
        }

        /// <summary>
        /// Registers are interleaved by index: for register i the eight bytes at offset i*8 are
        /// red, green, blue and VRed, each little-endian with the low byte first. For example, red
        /// register 1 holding 0x200c lands as 0x0c at byte 8 and 0x20 at byte 9.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] groupData = new byte[SpecialDataLen];
            for (int i = 0; i < REGLENGTH; i++)
            {
                groupData[i * 8]    = (byte)RedProperty.RegValue[i];
                groupData[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                groupData[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                groupData[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                groupData[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                groupData[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                groupData[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                groupData[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }

            return groupData;
        }

        /// <summary>
        /// Entry i is MaxPAM*16/(i+1) rounded with Math.Round's default midpoint-to-even rule; for
        /// MaxPAM 15 this gives 240, 120, 80 and so on down to 16 at i = 14. MaxPAM is a 4-bit
        /// field, so every entry fits in a byte.
        /// </summary>
        public byte[] Get0x38003C00Bytes()
        {
            byte[] data = new byte[PWM_LUT_LENGTH];

            for (int i = 0; i < PWM_LUT_LENGTH; i++)
            {
                data[i] = (byte)(Math.Round((this.MaxPAM * 16) / (double)(i + 1)));
            }
            return data;
        }

        /// <summary>
        /// Produces the same eight bytes that GetSpecialGroupBytes places at offset index*8,
        /// without building the whole block.
        /// </summary>
        public byte[] GetOneRegGroupByte(int index)
        {
            byte[] groupData = new byte[8];
                groupData[0] = (byte)RedProperty.RegValue[index];
                groupData[1] = (byte)(RedProperty.RegValue[index] >> 8);
                groupData[2] = (byte)GreenProperty.RegValue[index];
                groupData[3] = (byte)(GreenProperty.RegValue[index] >> 8);
                groupData[4] = (byte)BlueProperty.RegValue[index];
                groupData[5] = (byte)(BlueProperty.RegValue[index] >> 8);
                groupData[6] = (byte)VRedProperty.RegValue[index];
                groupData[7] = (byte)(VRedProperty.RegValue[index] >> 8);
            return groupData;
        }

        /// <summary>
        /// Reverses GetSpecialGroupBytes. A null or short buffer returns false and leaves every
        /// bank untouched, and bytes beyond the first 1024 are ignored.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < SpecialDataLen)
            {
                return false;
            }
            for (int i = 0; i < REGLENGTH; i++)
            {
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | data[i * 8 + 1] << 8);
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }
            return true;
        }

        /// <summary>
        /// Register 29 (0x1d) has bits 14 and 13 cleared in the red, green and blue banks before it
        /// is sliced from offset 232. These changes stay in the object, so later serialisations
        /// carry them too.
        /// </summary>
        public byte[] Get0x1dRegValueOpenCur()
        {
            byte[] data = new byte[8];
            SetRegValue(29, 0, 14, 14);
            SetRegValue(29, 0, 13, 13);
            Array.Copy(GetSpecialGroupBytes(), (29 * 8), data, 0, 8);
            return data;
        }
        /// <summary>
        /// Same as the open-circuit variant, except bit 13 is set to 1.
        /// </summary>
        public byte[] Get0x1dRegValueShortCur()
        {
            byte[] data = new byte[8];
            SetRegValue(29, 0, 14, 14);
            SetRegValue(29, 1, 13, 13);
            Array.Copy(GetSpecialGroupBytes(), (29 * 8), data, 0, 8);
            return data;
        }
        /// <summary>
        /// Maps TestGrade 0 to 3 onto a full 16-bit value for register 15 (0x0f). Any other grade
        /// leaves the register as it was, and the slice is still returned. Each step halves both
        /// bytes of the previous value, from 0xc008 down to 0x1801.
        /// </summary>
        public byte[] Get0x0fRegValue()
        {
            byte[] data = new byte[8];
            if (TestGrade == 0)
            {
                SetRegValue(15, 0xc008, 0, 15);
            }
            else if (TestGrade == 1)
            {
                SetRegValue(15, 0x6004, 0, 15);
            }
            else if (TestGrade == 2)
            {
                SetRegValue(15, 0x3002, 0, 15);
            }
            else if (TestGrade == 3)
            {
                SetRegValue(15, 0x1801, 0, 15);
            }
            Array.Copy(GetSpecialGroupBytes(), (15 * 8), data, 0, 8);
            return data;
        }

        /// <summary>
        /// Only bits 7..0 of register 30 are overwritten, so the protection flags in bits 9 and 11
        /// keep their current state.
        /// </summary>
        public byte[] Get0x1eRegValue()
        {
            byte[] data = new byte[8];
            SetRegValue(30, 0x20, 0, 7);
            Array.Copy(GetSpecialGroupBytes(), (30 * 8), data, 0, 8);
            return data;
        }

        /// <summary>
        /// Copies the VRed-level settings through their setters first, then each channel's own
        /// CopyTo; a non-matching type returns false without changing anything.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipTBSCommonRGBVExtendProperty))
            {
                return false;
            }
            ChipTBSCommonRGBVExtendProperty AimProperty = (ChipTBSCommonRGBVExtendProperty)obj;
            AimProperty.IsAdvancedMode = this.IsAdvancedMode;
            AimProperty.ScanType = this.ScanType;
            AimProperty.IsOpenHighLightEffectiveMode = this.IsOpenHighLightEffectiveMode;
            AimProperty.GrayPlus = this.GrayPlus;
            // GrayDepth's setter overwrites GrayPlus, so the target ends with GrayPlus equal to
            // the source's GrayDepth.
            AimProperty.GrayDepth = this.GrayDepth;
            AimProperty.Subfield = this.Subfield;
            AimProperty.GclkFreqM = this.GclkFreqM;
            AimProperty.GclkFreqN = this.GclkFreqN;
            AimProperty.GclkFreqDIV = this.GclkFreqDIV;

            // The || chain stops at the first channel whose copy fails, so later channels are not
            // copied in that case.
            if (this.RedProperty.CopyTo(AimProperty.RedProperty) == false
                || this.GreenProperty.CopyTo(AimProperty.GreenProperty) == false
                || this.BlueProperty.CopyTo(AimProperty.BlueProperty) == false
                || this.VRedProperty.CopyTo(AimProperty.VRedProperty) == false)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// The new instance starts with the constructor's chip type and gain table; if CopyTo
        /// fails, null is returned instead of a partial copy.
        /// </summary>
        public override object Clone()
        {
            ChipTBSCommonRGBVExtendProperty cone = new ChipTBSCommonRGBVExtendProperty();
            if (!this.CopyTo(cone))
            {
                return null;
            }
            return cone;
        }

        /// <summary>
        /// The check only rejects buffers of 256 bytes or fewer, but writes reach index 380, so
        /// callers need a buffer of at least 381 bytes.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length <= 256)
            {
                return false;
            }
            // Each block writes a two-byte little-endian value three times: 0x0001 from 141,
            // 0x01AA from 234, 0x0055 from 245 and 0x0155 from 344.
            int tempValue = 141;
            for (int i = 0; i < 3; i++)
            {
                data[tempValue++] = 1;
                data[tempValue++] = 0;
            }
            tempValue = 234;
            for (int i = 0; i < 3; i++)
            {
                data[tempValue++] = 0xaa;
                data[tempValue++] = 1;
            }
            tempValue = 245;
            for (int i = 0; i < 3; i++)
            {
                data[tempValue++] = 0x55;
                data[tempValue++] = 0;
            }
            tempValue = 344;
            for (int i = 0; i < 3; i++)
            {
                data[tempValue++] = 0x55;
                data[tempValue++] = 1;
            }


            // MaxGammaValue goes out little-endian in bytes 93 and 94.
            data[93] = (byte)(scanProperty.MaxGammaValue);
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            // REGLENGTH (128) doubles here as the enabled marker byte.
            data[380] = (byte)(MGEnable ? REGLENGTH : 0);
            if (MGEnable)
            {
                // PAM width fills bits 7..5 and PWM width bits 4..0; with the defaults PAM 4 and
                // PWM 12 the byte is (4 << 5) | 12 = 140.
                data[113] = (byte)((PAMBitWidth & 0X07) << 5 | PWMBitWidth & 0X1F);
                // MinPAM goes into bits 6..3, and bit 2 is always set.
                data[114] = (byte)((MinPAM & 0X0F) << 3 | 4);
                data[117] = (byte)(MaxPAM & 0X0F);
                data[115] = (byte)(BitShift & 0x1F);
            }
            // Only bit 0 of byte 254 is changed; the other bits written earlier by the caller are
            // kept.
            if (IsOpenHighLightEffectiveMode == true)
            {
                data[254] = (byte)(data[254] | 0x01);
            }
            else
            {
                data[254] = (byte)(data[254] & 0xFE);
            }

            return true;
        }
        /// <summary>
        /// Reads three PAM fields back from the scan-board bytes that ToArray writes and resets
        /// BitBase to 4. scanProperty is not changed, and the return value only reports whether the
        /// buffer is longer than 256 bytes.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            MinPAM = (byte)((data[114] >> 3) & 0x0F);
            BitBase = 4;
            // The high bits ORed into bytes 117 and 115 exceed the 4-bit MaxPAM and 5-bit BitShift
            // fields that the setters write into.
            MaxPAM = (byte)((data[117]) | 0xF0);
            BitShift = (byte)((data[115]) | 0xE0);
            return data.Length > 256;
        }
        /// <summary>
        /// The setter writes the value into bits 2..0 of register 1 and sets bit 3 whenever the
        /// value is at least 1. The default 0x200c reads as 4 with bit 3 set.
        /// </summary>
        public byte GradualTransitionOptimization1
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[1], 2, 0);
            }
            set
            {
                SetRegValue(1, value, 0, 2);
                SetRegValue(1, (ushort)((value < 1) ? 0 : 1), 3, 3);
            }
        }
        /// <summary>
        /// Only registers 0 to 46 of the red, green and blue banks are set; registers 47 to 127 and
        /// the whole VRed bank keep their current contents. With these values ScanType reads 64,
        /// DummyTime 120 and ChnPreDrv 32, while MGEnable and both protection flags start off.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            SetRegDefaultValue(0, 0x340);
            SetRegDefaultValue(1, 0x200c);
            SetRegDefaultValue(2, 0x88);
            SetRegDefaultValue(3, 0xff00);
            SetRegDefaultValue(4, 0x3f);
            SetRegDefaultValue(5, 0);
            SetRegDefaultValue(6, 0xff00);
            SetRegDefaultValue(7, 0x3f00);
            SetRegDefaultValue(8, 0);
            SetRegDefaultValue(9, 0);
            SetRegDefaultValue(10, 0x414);
            SetRegDefaultValue(11, 0x378);
            SetRegDefaultValue(12, 0x320);
            SetRegDefaultValue(13, 0x100);
            SetRegDefaultValue(14, 0x28);
            SetRegDefaultValue(15, 0xff00);
            SetRegDefaultValue(16, 0);
            SetRegDefaultValue(17, 0x37);
            SetRegDefaultValue(18, 0);
            SetRegDefaultValue(19, 0x32);
            SetRegDefaultValue(20, 0x80);
            SetRegDefaultValue(21, 0x24);
            SetRegDefaultValue(22, 0x144);
            SetRegDefaultValue(23, 0x100);
            SetRegDefaultValue(24, 0x605);
            SetRegDefaultValue(25, 0x7392);
            SetRegDefaultValue(26, 0x8);
            SetRegDefaultValue(27, 0);
            SetRegDefaultValue(28, 0);
            SetRegDefaultValue(29, 0x20);
            SetRegDefaultValue(30, 0x20);
            SetRegDefaultValue(31, 1);
            SetRegDefaultValue(32, 0);
            SetRegDefaultValue(33, 0);
            SetRegDefaultValue(34, 0);
            SetRegDefaultValue(35, 0);
            SetRegDefaultValue(36, 0);
            SetRegDefaultValue(37, 0x1010);
            SetRegDefaultValue(38, 0);
            SetRegDefaultValue(39, 0x1010);
            SetRegDefaultValue(40, 0);
            SetRegDefaultValue(41, 0);
            SetRegDefaultValue(42, 0);
            SetRegDefaultValue(43, 0);
            SetRegDefaultValue(44, 0);
            SetRegDefaultValue(45, 0);
            SetRegDefaultValue(46, 0);

            // Six entries, matching REGREMOVEBADPOINTSLENGTH; only entry 3 differs between
            // channels, with blue getting 0x1408.
            SetRemoveBadPointsRegDefaultValue(0, 0x00aa);
            SetRemoveBadPointsRegDefaultValue(1, 0x01aa);
            SetRemoveBadPointsRegDefaultValue(2, 0x1640);
            SetRemoveBadPointsDivRGBRegDefaultValue(3, 0x1400, 0x1400, 0x1408);
            SetRemoveBadPointsRegDefaultValue(4, 0x0055);
            SetRemoveBadPointsRegDefaultValue(5, 0x0155);
        }

        private void SetRegDefaultValue(int index, ushort val)
        {
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }

        private void SetRemoveBadPointsRegDefaultValue(int index, ushort val)
        {
            RedProperty.RemoveBadPointsRegValue[index] = val;
            GreenProperty.RemoveBadPointsRegValue[index] = val;
            BlueProperty.RemoveBadPointsRegValue[index] = val;
        }

        /// <summary>
        /// Takes the low bit before the high bit, the reverse of UShortOperation's argument order.
        /// It touches only the red, green and blue banks, never VRed.
        /// </summary>
        private void SetRegValue(int index, ushort value, byte low, byte high)
        {
            RedProperty.RegValue[index] = UShortOperation.SetBitsValue(RedProperty.RegValue[index], high, low, value);
            GreenProperty.RegValue[index] = UShortOperation.SetBitsValue(GreenProperty.RegValue[index], high, low, value);
            BlueProperty.RegValue[index] = UShortOperation.SetBitsValue(BlueProperty.RegValue[index], high, low, value);
        }


        private void SetRemoveBadPointsDivRGBRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RemoveBadPointsRegValue[index] = redRegValue;
            GreenProperty.RemoveBadPointsRegValue[index] = greenRegValue;
            BlueProperty.RemoveBadPointsRegValue[index] = blueRegValue;
        }

        #region ColorGain
        /// <summary>
        /// Set by the constructor and the CurrentGainStepInfo setter; the gain lookup helpers read
        /// this field.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// Current gain value.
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
                // The int is cast to byte, so in an unchecked context 300 is stored as 44.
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

        private int _gainMappingScale { get; set; }
        /// <summary>
        /// 电流增益步进和寄存器值之间计算的时候的缩放比例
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
        /// The getter builds a fresh default table on every call instead of returning the field, so
        /// a table assigned through the setter is used by the lookup helpers but not returned here.
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return this.CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }
        /// <summary>
        /// Step i maps to register value i and gain factor i/255, so step 0 gives 0.0 and step 255
        /// gives 1.0, with steps spaced about 0.0039 apart.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            info.TotalStep = 256;


            for (int i = 0; i < info.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.CurrentGain = i / 255.0f;
                mapping.RegistorValue = i;
                info.GainStepMapping.Add(i, mapping);
            }

            return info;
        }

        /// <summary>
        /// 增益系数计算电流。
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Works out to 14400 * gain / resistance; for gain 1.0 and resistance 1000 the result
            // is 14.4.
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }
        /// <summary>
        /// 电流换算增益系数。
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // The inverse of GetCurrentFromGain with a slightly larger divisor: 14.4 at resistance
            // 1000 gives 14400 / 14400.001, just under 1.0.
            return (current * resitanceValue) / 14400.001f;
        }
        /// <summary>
        /// 获取默认的增益
        /// </summary>
        /// <param name="defalutStep">默认的增益步值</param>
        /// <param name="registorValue">默认增益对应的寄存器值</param>
        /// <param name="currentGain">默认增益步</param>
        public void GetDefaultGain(out int defalutStep,out int registorValue,out float currentGain)
        {
            // With the constructor's table, step 56 gives register value 56 and gain factor
            // 56/255, about 0.2196.
            defalutStep = 56;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }
        /// <summary>
        /// 根据给定的寄存器值查找增益步以及增益因子
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The step starts as the register value capped at the last step, then is replaced by
            // the first entry whose register value matches exactly. With the default table the two
            // agree for 0 to 255, and 300 falls back to step 255 with gain 1.0.
            step = registorValue;

            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;

            foreach (var kv in _currentGainStepInfo.GainStepMapping)
            {
                if (kv.Value.RegistorValue == registorValue)
                {
                    step = kv.Key;
                    currentGain = kv.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns 0 for both bounds when no table is set; with the default table the range is 0.0
        /// to 1.0.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;

            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;

                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取发送当前增益的命令序列。
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Sends the whole 1024-byte special group as a single command to SpecialRegisterAddr
            // split into words, so any pending register edits in the red, green, blue and VRed
            // banks go out along with the gain.
            List<RegisterCmdInfo> valueList = new List<RegisterCmdInfo>();

            RegisterCmdInfo registorInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SpecialGroup,
                RegisterData = this.GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0x0000
                }
            };

            valueList.Add(registorInfo);
            return valueList;
        }
        #endregion
    }
}
