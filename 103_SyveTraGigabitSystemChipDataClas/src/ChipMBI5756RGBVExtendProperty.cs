/*
 * Holds the register words of a four-channel chip configuration (Red, Green, Blue and VRed), each
 * channel keeping sixteen 16-bit words in its RegValue array. Named properties decode bit fields
 * from these words. Most getters read Red's words, and the matching setters write the same field
 * into Red, Green and Blue so those channels stay in step. A few properties use only VRed. The
 * words are packed into a 128-byte interleaved block for sending and unpacked from the same
 * layout. The class also fills default words, writes scan-board buffer fields and supplies a
 * 64-step current-gain table with current and gain conversions.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System.Xml.Serialization;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The typed properties below have no storage of their own: each one is a view onto bit fields
    /// of the channel words. Changing a word directly through a channel therefore also changes what
    /// the properties report.
    /// </summary>
    [NeedReflect]
    public class ChipMBI5756RGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, ISpecialGroupRegistor
    {
        /// <summary>
        /// Hides the base constant. The value 16 is both the number of register words per channel,
        /// walked by the pack and unpack loops, and the base from which GrayDepthReg is encoded.
        /// </summary>
        public new const int REG_LENGTH = 16;

        /// <summary>
        /// Gain step table read by the Get* gain methods. The constructor fills it, and every read
        /// of CurrentGainStepInfo fills it again.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// Red's words are the source for every shared getter. Green and Blue receive the same
        /// field values from each shared setter but are never read back by those getters.
        /// </summary>
        public ChipMBI5756ExtendProperty RedProperty { get; set; } = new ChipMBI5756ExtendProperty();

        public ChipMBI5756ExtendProperty GreenProperty { get; set; } = new ChipMBI5756ExtendProperty();

        public ChipMBI5756ExtendProperty BlueProperty { get; set; } = new ChipMBI5756ExtendProperty();

        /// <summary>
        /// The shared setters never write VRed. Among the named fields only IsAdvancedMode,
        /// NWaitSwitchSyncTime and NaddScr use its words, and the default routine clears all of its
        /// words to zero.
        /// </summary>
        public ChipMBI5756ExtendProperty VRedProperty { get; set; } = new ChipMBI5756ExtendProperty();

        /// <summary>
        /// Builds the gain table here, so the Get* gain methods have a table to read before
        /// CurrentGainStepInfo is ever accessed.
        /// </summary>
        public ChipMBI5756RGBVExtendProperty()
        {
            ChipType = new ChipType(392, false);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        public override bool IsUseNewModule => true;

        public override byte ChipLibVersion => 0;

        /// <summary>
        /// Scan count stored minus one as a 6-bit number: the low five bits sit in bits 12..8 of
        /// word 0 and bit 5 sits in bit 2 of word 6, so the range is 1 to 64. Example: 40 is stored
        /// as 39 = 0b100111, giving low bits 7 and high bit 1, and the getter returns 7 + 1 * 32 +
        /// 1 = 40.
        /// </summary>
        public int Scantype
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[0], 12, 8) + UShortOperation.GetBitsValue(RedProperty.RegValue[6], 2, 2) * 32 + 1;
            }
            set
            {
                // Removes the +1 offset before splitting, so the fields hold 0 for a scan count of
                // 1.
                value -= 1;
                byte lowBits = (byte)(value & 0x1F);
                ushort highBit = (ushort)(value >> 5 & 1);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 12, 8, lowBits);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 12, 8, lowBits);
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 12, 8, lowBits);
                RedProperty.RegValue[6] = UShortOperation.SetBitsValue(RedProperty.RegValue[6], 2, 2, highBit);
                GreenProperty.RegValue[6] = UShortOperation.SetBitsValue(GreenProperty.RegValue[6], 2, 2, highBit);
                BlueProperty.RegValue[6] = UShortOperation.SetBitsValue(BlueProperty.RegValue[6], 2, 2, highBit);
            }
        }

        /// <summary>
        /// Single flag in bit 0 of VRed word 0. Unlike most flags here, it is not mirrored into
        /// Red, Green or Blue.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Stored minus one in the 3-bit field 10..8 of word 7, so the range is 1 to 8 and a zeroed
        /// field reads as 1. GetVsDelay multiplies by this value.
        /// </summary>
        public int G
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[7], 10, 8) + 1;
            }
            set
            {
                RedProperty.RegValue[7] = UShortOperation.SetBitsValue(RedProperty.RegValue[7], 10, 8, (ushort)(value - 1));
                GreenProperty.RegValue[7] = UShortOperation.SetBitsValue(GreenProperty.RegValue[7], 10, 8, (ushort)(value - 1));
                BlueProperty.RegValue[7] = UShortOperation.SetBitsValue(BlueProperty.RegValue[7], 10, 8, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Even values from 12 to 26 map onto the 3-bit field 3..1 of word 13 as M = (field + 1) *
        /// 2 + 10. Example: M = 16 gives (16 - 10) / 2 - 1 = 2, and reading back gives (2 + 1) * 2
        /// + 10 = 16.
        /// </summary>
        public int CoefficientM
        {
            get
            {
                return (UShortOperation.GetBitsValue(RedProperty.RegValue[13], 3, 1) + 1) * 2 + 10;
            }
            set
            {
                // Integer division drops the low bit, so an odd value reads back as the even value
                // below it: 17 becomes field 2 and reads as 16.
                int fieldValue = (value - 10) / 2 - 1;
                RedProperty.RegValue[13] = UShortOperation.SetBitsValue(RedProperty.RegValue[13], 3, 1, (ushort)fieldValue);
                GreenProperty.RegValue[13] = UShortOperation.SetBitsValue(GreenProperty.RegValue[13], 3, 1, (ushort)fieldValue);
                BlueProperty.RegValue[13] = UShortOperation.SetBitsValue(BlueProperty.RegValue[13], 3, 1, (ushort)fieldValue);
            }
        }

        /// <summary>
        /// Stored without offset in the 5-bit field 4..0 of word 7, giving 0 to 31. Word 7 also
        /// carries G, the low RefFrameDataMode bit and GrayScaleEnhanceMode.
        /// </summary>
        public int ExtraGclkCount
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[7], 4, 0);
            }
            set
            {
                RedProperty.RegValue[7] = UShortOperation.SetBitsValue(RedProperty.RegValue[7], 4, 0, (ushort)value);
                GreenProperty.RegValue[7] = UShortOperation.SetBitsValue(GreenProperty.RegValue[7], 4, 0, (ushort)value);
                BlueProperty.RegValue[7] = UShortOperation.SetBitsValue(BlueProperty.RegValue[7], 4, 0, (ushort)value);
            }
        }

        /// <summary>
        /// Stored minus one in the 10-bit field 9..0 of word 10, giving 1 to 1024. GetVsDelay
        /// subtracts the one again before using it.
        /// </summary>
        public int ShadowEliminationTime
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[10], 9, 0) + 1;
            }
            set
            {
                RedProperty.RegValue[10] = UShortOperation.SetBitsValue(RedProperty.RegValue[10], 9, 0, (ushort)(value - 1));
                GreenProperty.RegValue[10] = UShortOperation.SetBitsValue(GreenProperty.RegValue[10], 9, 0, (ushort)(value - 1));
                BlueProperty.RegValue[10] = UShortOperation.SetBitsValue(BlueProperty.RegValue[10], 9, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Same minus-one encoding as ShadowEliminationTime, but held in word 11.
        /// </summary>
        public int GradientTransTime
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[11], 9, 0) + 1;
            }
            set
            {
                RedProperty.RegValue[11] = UShortOperation.SetBitsValue(RedProperty.RegValue[11], 9, 0, (ushort)(value - 1));
                GreenProperty.RegValue[11] = UShortOperation.SetBitsValue(GreenProperty.RegValue[11], 9, 0, (ushort)(value - 1));
                BlueProperty.RegValue[11] = UShortOperation.SetBitsValue(BlueProperty.RegValue[11], 9, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Kept only in VRed word 3, bits 9..0, stored without offset.
        /// </summary>
        public int NWaitSwitchSyncTime
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedProperty.RegValue[3], 9, 0);
            }
            set
            {
                VRedProperty.RegValue[3] = UShortOperation.SetBitsValue(VRedProperty.RegValue[3], 9, 0, (ushort)value);
            }
        }

        /// <summary>
        /// Kept only in VRed word 2, bits 9..0, stored without offset.
        /// </summary>
        public int NaddScr
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedProperty.RegValue[2], 9, 0);
            }
            set
            {
                VRedProperty.RegValue[2] = UShortOperation.SetBitsValue(VRedProperty.RegValue[2], 9, 0, (ushort)value);
            }
        }

        /// <summary>
        /// A 7-bit value spread over three words: bits 0-1 in word 1 bits 12..11, bit 2 in word 5
        /// bit 11, bit 3 in word 5 bit 0, bits 4-5 in word 8 bits 1..0, and bit 6 in word 8 bit 5.
        /// The setter's masks drop any higher bits of the value.
        /// </summary>
        public int RefreshAdaptive
        {
            get
            {
                int bits0To1 = UShortOperation.GetBitsValue(RedProperty.RegValue[1], 12, 11);
                int bit2 = UShortOperation.GetBitsValue(RedProperty.RegValue[5], 11, 11);
                int bit3 = UShortOperation.GetBitsValue(RedProperty.RegValue[5], 0, 0);
                int bits4To5 = UShortOperation.GetBitsValue(RedProperty.RegValue[8], 1, 0);
                int bit6 = UShortOperation.GetBitsValue(RedProperty.RegValue[8], 5, 5);
                // Example: fields 1, 1, 0, 1 and 1 reassemble as 1 + 4 + 0 + 16 + 64 = 85.
                return bits0To1 + (bit2 << 2) + (bit3 << 3) + (bits4To5 << 4) + (bit6 << 6);
            }
            set
            {
                // Masks split the value the same way the getter joins it, so 85 = 0b1010101 yields
                // 1, 1, 0, 1 and 1.
                int bits0To1 = value & 3;
                int bit2 = (value & 4) >> 2;
                int bit3 = (value & 8) >> 3;
                int bits4To5 = (value & 0x30) >> 4;
                int bit6 = (value & 0x40) >> 6;
                RedProperty.RegValue[1] = UShortOperation.SetBitsValue(RedProperty.RegValue[1], 12, 11, (ushort)bits0To1);
                // Nests two SetBitsValue calls so both fields of word 5 are written from the same
                // starting word in one assignment. Word 8 is handled the same way on the next
                // line.
                RedProperty.RegValue[5] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RedProperty.RegValue[5], 11, 11, (ushort)bit2), 0, 0, (ushort)bit3);
                RedProperty.RegValue[8] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RedProperty.RegValue[8], 1, 0, (ushort)bits4To5), 5, 5, (ushort)bit6);
                GreenProperty.RegValue[1] = UShortOperation.SetBitsValue(GreenProperty.RegValue[1], 12, 11, (ushort)bits0To1);
                GreenProperty.RegValue[5] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(GreenProperty.RegValue[5], 11, 11, (ushort)bit2), 0, 0, (ushort)bit3);
                GreenProperty.RegValue[8] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(GreenProperty.RegValue[8], 1, 0, (ushort)bits4To5), 5, 5, (ushort)bit6);
                BlueProperty.RegValue[1] = UShortOperation.SetBitsValue(BlueProperty.RegValue[1], 12, 11, (ushort)bits0To1);
                BlueProperty.RegValue[5] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(BlueProperty.RegValue[5], 11, 11, (ushort)bit2), 0, 0, (ushort)bit3);
                BlueProperty.RegValue[8] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(BlueProperty.RegValue[8], 1, 0, (ushort)bits4To5), 5, 5, (ushort)bit6);
            }
        }

        /// <summary>
        /// Stored minus one in the 2-bit field 10..9 of word 8, so the range is 1 to 4.
        /// </summary>
        public int NTimesRefreshFun
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[8], 10, 9) + 1;
            }
            set
            {
                RedProperty.RegValue[8] = UShortOperation.SetBitsValue(RedProperty.RegValue[8], 10, 9, (ushort)(value - 1));
                GreenProperty.RegValue[8] = UShortOperation.SetBitsValue(GreenProperty.RegValue[8], 10, 9, (ushort)(value - 1));
                BlueProperty.RegValue[8] = UShortOperation.SetBitsValue(BlueProperty.RegValue[8], 10, 9, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Two-bit value split across words: bit 1 sits in word 8 bit 11 and bit 0 in word 7 bit 7.
        /// The getter shifts the first left and ORs in the second.
        /// </summary>
        public byte RefFrameDataMode
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[8], 11, 11) << 1 | UShortOperation.GetBitsValue(RedProperty.RegValue[7], 7, 7));
            }
            set
            {
                RedProperty.RegValue[8] = UShortOperation.SetBitsValue(RedProperty.RegValue[8], 11, 11, (ushort)(value >> 1));
                RedProperty.RegValue[7] = UShortOperation.SetBitsValue(RedProperty.RegValue[7], 7, 7, value);
                GreenProperty.RegValue[8] = UShortOperation.SetBitsValue(GreenProperty.RegValue[8], 11, 11, (ushort)(value >> 1));
                GreenProperty.RegValue[7] = UShortOperation.SetBitsValue(GreenProperty.RegValue[7], 7, 7, value);
                BlueProperty.RegValue[8] = UShortOperation.SetBitsValue(BlueProperty.RegValue[8], 11, 11, (ushort)(value >> 1));
                BlueProperty.RegValue[7] = UShortOperation.SetBitsValue(BlueProperty.RegValue[7], 7, 7, value);
            }
        }

        /// <summary>
        /// Raw content of the one-bit field 10 of word 1, exposed as an int rather than a bool.
        /// </summary>
        public int DoubleRefresh
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[1], 10, 10);
            }
            set
            {
                RedProperty.RegValue[1] = UShortOperation.SetBitsValue(RedProperty.RegValue[1], 10, 10, (ushort)value);
                GreenProperty.RegValue[1] = UShortOperation.SetBitsValue(GreenProperty.RegValue[1], 10, 10, (ushort)value);
                BlueProperty.RegValue[1] = UShortOperation.SetBitsValue(BlueProperty.RegValue[1], 10, 10, (ushort)value);
            }
        }

        /// <summary>
        /// Flag in bit 15 of word 7, the top of the word that also holds G and ExtraGclkCount.
        /// </summary>
        public bool GrayScaleEnhanceMode
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[7], 15, 15) == 1;
            }
            set
            {
                RedProperty.RegValue[7] = UShortOperation.SetBitsValue(RedProperty.RegValue[7], 15, 15, (ushort)(value ? 1 : 0));
                GreenProperty.RegValue[7] = UShortOperation.SetBitsValue(GreenProperty.RegValue[7], 15, 15, (ushort)(value ? 1 : 0));
                BlueProperty.RegValue[7] = UShortOperation.SetBitsValue(BlueProperty.RegValue[7], 15, 15, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Gray depth is stored as 16 minus the depth in two bits, with the high bit in word 1 bit
        /// 14 and the low bit in word 0 bit 7. Readable depths therefore run from 13 to 16, and
        /// all-zero bits read as 16.
        /// </summary>
        public byte GrayDepthReg
        {
            get
            {
                return (byte)(REG_LENGTH - (UShortOperation.GetBitsValue(RedProperty.RegValue[1], 14, 14) << 1 | UShortOperation.GetBitsValue(RedProperty.RegValue[0], 7, 7)));
            }
            set
            {
                // Example: depth 15 becomes 1, so word 1 bit 14 gets 0 and word 0 bit 7 gets 1;
                // the getter returns 16 - (0 << 1 | 1) = 15.
                value = (byte)(REG_LENGTH - value);
                RedProperty.RegValue[1] = UShortOperation.SetBitsValue(RedProperty.RegValue[1], 14, 14, (ushort)(value >> 1));
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 7, 7, value);
                GreenProperty.RegValue[1] = UShortOperation.SetBitsValue(GreenProperty.RegValue[1], 14, 14, (ushort)(value >> 1));
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 7, 7, value);
                BlueProperty.RegValue[1] = UShortOperation.SetBitsValue(BlueProperty.RegValue[1], 14, 14, (ushort)(value >> 1));
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 7, 7, value);
            }
        }

        /// <summary>
        /// One bit, bit 13 of word 1, mirrored into Red, Green and Blue like the flags that follow.
        /// </summary>
        public bool AdvanceFunction
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[1], 13, 13) == 1;
            }
            set
            {
                RedProperty.RegValue[1] = UShortOperation.SetBitsValue(RedProperty.RegValue[1], 13, 13, (byte)(value ? 1 : 0));
                GreenProperty.RegValue[1] = UShortOperation.SetBitsValue(GreenProperty.RegValue[1], 13, 13, (byte)(value ? 1 : 0));
                BlueProperty.RegValue[1] = UShortOperation.SetBitsValue(BlueProperty.RegValue[1], 13, 13, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Bit 0 of word 13, just below the CoefficientM field at 3..1.
        /// </summary>
        public bool DLLRange
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[13], 0, 0) == 1;
            }
            set
            {
                RedProperty.RegValue[13] = UShortOperation.SetBitsValue(RedProperty.RegValue[13], 0, 0, (byte)(value ? 1 : 0));
                GreenProperty.RegValue[13] = UShortOperation.SetBitsValue(GreenProperty.RegValue[13], 0, 0, (byte)(value ? 1 : 0));
                BlueProperty.RegValue[13] = UShortOperation.SetBitsValue(BlueProperty.RegValue[13], 0, 0, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Bit 11 of word 13, in the same word as DLLRange and CoefficientM.
        /// </summary>
        public bool DclkRange
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[13], 11, 11) == 1;
            }
            set
            {
                RedProperty.RegValue[13] = UShortOperation.SetBitsValue(RedProperty.RegValue[13], 11, 11, (byte)(value ? 1 : 0));
                GreenProperty.RegValue[13] = UShortOperation.SetBitsValue(GreenProperty.RegValue[13], 11, 11, (byte)(value ? 1 : 0));
                BlueProperty.RegValue[13] = UShortOperation.SetBitsValue(BlueProperty.RegValue[13], 11, 11, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Bit 13 of word 0, just above the Scantype low bits at 12..8.
        /// </summary>
        public bool EnableCrosshatchElimination
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[0], 13, 13) == 1;
            }
            set
            {
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 13, 13, (byte)(value ? 1 : 0));
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 13, 13, (byte)(value ? 1 : 0));
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 13, 13, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Bit 13 of word 5.
        /// </summary>
        public bool AdvancedDynamicPowerSaving
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[5], 13, 13) == 1;
            }
            set
            {
                RedProperty.RegValue[5] = UShortOperation.SetBitsValue(RedProperty.RegValue[5], 13, 13, (byte)(value ? 1 : 0));
                GreenProperty.RegValue[5] = UShortOperation.SetBitsValue(GreenProperty.RegValue[5], 13, 13, (byte)(value ? 1 : 0));
                BlueProperty.RegValue[5] = UShortOperation.SetBitsValue(BlueProperty.RegValue[5], 13, 13, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Bit 12 of word 5, beside AdvancedDynamicPowerSaving at 13 and the RefreshAdaptive bit at
        /// 11.
        /// </summary>
        public bool DynamicPowerSaving
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegValue[5], 12, 12) == 1;
            }
            set
            {
                RedProperty.RegValue[5] = UShortOperation.SetBitsValue(RedProperty.RegValue[5], 12, 12, (byte)(value ? 1 : 0));
                GreenProperty.RegValue[5] = UShortOperation.SetBitsValue(GreenProperty.RegValue[5], 12, 12, (byte)(value ? 1 : 0));
                BlueProperty.RegValue[5] = UShortOperation.SetBitsValue(BlueProperty.RegValue[5], 12, 12, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 128 bytes = 16 register words x 4 channels x 2 bytes. GetSpecialGroupBytes builds
        /// exactly this size, and FromSpecialGroupBytes requires at least this much.
        /// </summary>
        public int SpecialDataLen => 128;

        public uint SpecialRegisterAddr => 452984832u;

        /// <summary>
        /// Packs all words interleaved by register: register i fills bytes i*8 to i*8+7 as Red,
        /// Green, Blue and VRed, each little-endian. Example: a Green word 0x1234 in register 2
        /// lands as 0x34 at byte 18 and 0x12 at byte 19.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] array = new byte[SpecialDataLen];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                array[i * 8] = (byte)RedProperty.RegValue[i];
                array[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                array[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                array[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                array[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                array[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                array[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                array[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            return array;
        }

        /// <summary>
        /// Returns the same 8-byte slice that GetSpecialGroupBytes places at index * 8. The index
        /// is not range-checked here, so it must be a valid position in each channel's word array.
        /// </summary>
        public byte[] GetSpecialOneGroupBytes(int index)
        {
            return new byte[8]
            {
                (byte)RedProperty.RegValue[index],
                (byte)(RedProperty.RegValue[index] >> 8),
                (byte)GreenProperty.RegValue[index],
                (byte)(GreenProperty.RegValue[index] >> 8),
                (byte)BlueProperty.RegValue[index],
                (byte)(BlueProperty.RegValue[index] >> 8),
                (byte)VRedProperty.RegValue[index],
                (byte)(VRedProperty.RegValue[index] >> 8)
            };
        }

        /// <summary>
        /// Reverse of GetSpecialGroupBytes, using the same layout; bytes past the first 128 are
        /// ignored.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Returns false before touching any word, so a null or short buffer leaves all four
            // channels unchanged.
            if (data == null || data.Length < SpecialDataLen)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }

        /// <summary>
        /// First copies the named fields through their setters, which read this object's words and
        /// write the target's words. It then asks each channel object to copy itself into the
        /// target's matching channel.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipMBI5756RGBVExtendProperty))
            {
                return false;
            }
            ChipMBI5756RGBVExtendProperty chipMBI5756RGBVExtendProperty = (ChipMBI5756RGBVExtendProperty)obj;
            chipMBI5756RGBVExtendProperty.Scantype = Scantype;
            chipMBI5756RGBVExtendProperty.G = G;
            chipMBI5756RGBVExtendProperty.CoefficientM = CoefficientM;
            chipMBI5756RGBVExtendProperty.ExtraGclkCount = ExtraGclkCount;
            chipMBI5756RGBVExtendProperty.ShadowEliminationTime = ShadowEliminationTime;
            chipMBI5756RGBVExtendProperty.GradientTransTime = GradientTransTime;
            chipMBI5756RGBVExtendProperty.NWaitSwitchSyncTime = NWaitSwitchSyncTime;
            chipMBI5756RGBVExtendProperty.NaddScr = NaddScr;
            chipMBI5756RGBVExtendProperty.RefreshAdaptive = RefreshAdaptive;
            chipMBI5756RGBVExtendProperty.NTimesRefreshFun = NTimesRefreshFun;
            chipMBI5756RGBVExtendProperty.RefFrameDataMode = RefFrameDataMode;
            chipMBI5756RGBVExtendProperty.DoubleRefresh = DoubleRefresh;
            chipMBI5756RGBVExtendProperty.GrayScaleEnhanceMode = GrayScaleEnhanceMode;
            chipMBI5756RGBVExtendProperty.GrayDepthReg = GrayDepthReg;
            chipMBI5756RGBVExtendProperty.AdvanceFunction = AdvanceFunction;
            chipMBI5756RGBVExtendProperty.DLLRange = DLLRange;
            chipMBI5756RGBVExtendProperty.DclkRange = DclkRange;
            chipMBI5756RGBVExtendProperty.EnableCrosshatchElimination = EnableCrosshatchElimination;
            chipMBI5756RGBVExtendProperty.AdvancedDynamicPowerSaving = AdvancedDynamicPowerSaving;
            chipMBI5756RGBVExtendProperty.DynamicPowerSaving = DynamicPowerSaving;
            chipMBI5756RGBVExtendProperty.IsAdvancedMode = IsAdvancedMode;
            // The && chain short-circuits: after a failed channel copy, the later channels are not
            // copied and false is returned, although the named fields above are already written.
            if (RedProperty.CopyTo(chipMBI5756RGBVExtendProperty.RedProperty) && GreenProperty.CopyTo(chipMBI5756RGBVExtendProperty.GreenProperty) && BlueProperty.CopyTo(chipMBI5756RGBVExtendProperty.BlueProperty) && VRedProperty.CopyTo(chipMBI5756RGBVExtendProperty.VRedProperty))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts from a fresh instance, so the constructor's chip type and gain table exist before
        /// CopyTo runs. Returns null rather than a partly copied object when CopyTo fails.
        /// </summary>
        public override object Clone()
        {
            ChipMBI5756RGBVExtendProperty chipMBI5756RGBVExtendProperty = new ChipMBI5756RGBVExtendProperty();
            if (!CopyTo(chipMBI5756RGBVExtendProperty))
            {
                return null;
            }
            return chipMBI5756RGBVExtendProperty;
        }

        /// <summary>
        /// Writes MaxGammaValue little-endian at bytes 93 and 94 for any buffer, so the buffer
        /// needs at least 95 bytes. The remaining fields are written, and true returned, only when
        /// the buffer is longer than 256 bytes.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            if (data.Length > 256)
            {
                data[35] = 3;
                data[62] = (byte)scanProperty.SubFields;
                // scanProperty is changed too: BadPointNum, RegCgfMode and RegGroupCnt are
                // assigned here, so the caller's object differs after the call.
                scanProperty.BadPointNum = 8;
                data[402] = 8;
                scanProperty.RegCgfMode = 1;
                data[490] = 5;
                // The group count equals the 16 register words per channel.
                scanProperty.RegGroupCnt = REG_LENGTH;
                data[491] = REG_LENGTH;
                data[493] = 5;
                // The delay is stored little-endian in bytes 350 and 351, so only its low 16 bits
                // are kept.
                int vsDelay = GetVsDelay(scanProperty);
                data[350] = (byte)vsDelay;
                data[351] = (byte)(vsDelay >> 8);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Computes (BlankUnitNumPerScan + (ShadowEliminationTime - 1) * G / CoefficientM) * 4
        /// using integer division. Example: 10 blank units, shadow time 43, G 2 and M 20 give 42 *
        /// 2 / 20 = 4, then (10 + 4) * 4 = 56.
        /// </summary>
        private int GetVsDelay(ScanBoardProperty scanProperty)
        {
            // Guards the division; in this case the result is 0, not the blank-unit part alone.
            if (CoefficientM == 0)
            {
                return 0;
            }
            int blankUnitNumPerScan = scanProperty.BlankUnitNumPerScan;
            int num = (ShadowEliminationTime - 1) * G / CoefficientM;
            return (blankUnitNumPerScan + num) * 4;
        }

        /// <summary>
        /// Accepts a non-null buffer longer than 256 bytes, the same threshold ToArray uses, and
        /// leaves scanProperty as it is.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data != null && data.Length > 256)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes default words for all 16 registers. Red, Green and Blue get equal values except
        /// in word 8, where Red's value is 16 lower than the others, and every VRed word becomes 0.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            SetRegDefaultValue(0, 8127, 8127, 8127);
            SetRegDefaultValue(1, 49793, 49793, 49793);
            SetRegDefaultValue(2, 33825, 33825, 33825);
            SetRegDefaultValue(3, 65535, 65535, 65535);
            SetRegDefaultValue(4, 31457, 31457, 31457);
            SetRegDefaultValue(5, 16384, 16384, 16384);
            SetRegDefaultValue(6, 32772, 32772, 32772);
            SetRegDefaultValue(7, 256, 256, 256);
            SetRegDefaultValue(8, 16640, 16656, 16656);
            SetRegDefaultValue(9, 49152, 49152, 49152);
            SetRegDefaultValue(10, 42, 42, 42);
            SetRegDefaultValue(11, 50, 50, 50);
            SetRegDefaultValue(12, 0, 0, 0);
            SetRegDefaultValue(13, 1640, 1640, 1640);
            SetRegDefaultValue(14, 0, 0, 0);
            SetRegDefaultValue(15, 0, 0, 0);
        }

        /// <summary>
        /// Writes one register index across the colour channels and zeroes VRed's word at that
        /// index. After the defaults, IsAdvancedMode is therefore false and NaddScr and
        /// NWaitSwitchSyncTime are 0.
        /// </summary>
        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RegValue[index] = redRegValue;
            GreenProperty.RegValue[index] = greenRegValue;
            BlueProperty.RegValue[index] = blueRegValue;
            VRedProperty.RegValue[index] = 0;
        }

        /// <summary>
        /// The four gain properties pass through to each channel's CurrentGain. Their setters cast
        /// to byte, keeping only the low 8 bits, and XmlIgnore keeps them out of XML serialization.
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
        public bool IsNeedReadRegistorBeforeSendGain => true;

        /// <summary>
        /// Private backing property for GainMappingScale; nothing else in this class reads it.
        /// </summary>
        private int _gainMappingScale { get; set; }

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
        /// The getter rebuilds the default table on every read and stores it in the field, so a
        /// table assigned through the setter is replaced at the next read. The Get* methods read
        /// the field directly and see whichever table it currently holds.
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Builds 64 steps keyed 0 to 63, where the register value equals the step. The gain rises
        /// linearly from 0.33 at step 0 to about 1.0 at step 63.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = i;
                // Example: step 32 gives 0.33 + 32 * 0.67 / 63, about 0.670.
                registorGainMapping.CurrentGain = 0.33f + i * 0.66999996f / 63f;
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);
            }
            return currentGainStepInfo;
        }

        /// <summary>
        /// Reduces to 14400 * gain / resistance, so gain 1.0 at resistance 1000 gives 14.4. Float
        /// division means a zero resistance yields a non-finite value rather than an exception.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        /// <summary>
        /// Inverse of GetCurrentFromGain with a marginally larger divisor: 14.4 at resistance 1000
        /// returns about 1.0.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return current * resitanceValue / 14400.001f;
        }

        /// <summary>
        /// The default is fixed at step 0, so it returns register value 0 and gain 0.33 from the
        /// table held in the field.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            RegistorGainMapping registorGainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = registorGainMapping.RegistorValue;
            currentGain = registorGainMapping.CurrentGain;
        }

        /// <summary>
        /// Uses the register value itself as the step key, so it only finds entries for values that
        /// are keys in the stored table (0 to 63 for the built-in one).
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// Takes the minimum from the first step and the maximum from the last step of the stored
        /// table. Both stay 0 if the field is null.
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
        /// Builds one special-group command whose payload is the full 128-byte block for all four
        /// channels. The block is captured when this method runs, so later register changes need a
        /// new call.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> list = new List<RegisterCmdInfo>();
            RegisterCmdInfo registerCmdInfo = new RegisterCmdInfo();
            registerCmdInfo.Address = new RegisterAddress
            {
                HightAddress = 6912,
                LowAddress = 0
            };
            registerCmdInfo.RegisterData = GetSpecialGroupBytes();
            registerCmdInfo.RegisterType = RegisterGroupType.SpecialGroup;
            list.Add(registerCmdInfo);
            return list;
        }
    }
}
