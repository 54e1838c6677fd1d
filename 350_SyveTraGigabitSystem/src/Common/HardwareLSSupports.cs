/*
 * Checks whether a driver chip and a row-decode type are allowed together for the chip family
 * listed here. Chips are matched by ChipCode only, and decode types by equality. Decode types
 * outside the four listed always pass. A listed chip passes only with DECODE_ON_1_8 or
 * DECODE_ON_2_8, and an unlisted chip passes only with DECODE_OFF_1_8 or DECODE_OFF_1_8_LOW.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    public static class HardwareLSSupports
    {
        /// <summary>
        /// These four decode types are the only ones that IsVaildLSChipMatch restricts.
        /// </summary>
        private static readonly List<DecodeType> _vaildDecodeTypes = new List<DecodeType>
            {
                DecodeType.DECODE_ON_1_8,
                DecodeType.DECODE_ON_2_8,
                DecodeType.DECODE_OFF_1_8,
                DecodeType.DECODE_OFF_1_8_LOW,
            };

        //ls芯片列表
        private static readonly List<ChipType> _vaildLSChipTypes = new List<ChipType>
            {
                ChipType.Chip_LS9929,
                ChipType.Chip_LS9918,
                ChipType.Chip_LS9930,
                ChipType.Chip_LS9935,
                ChipType.Chip_LS9926,
                ChipType.Chip_LS9935B,
                ChipType.Chip_LS9936,
                ChipType.Chip_LS9931,
                ChipType.Chip_LS9928,
                ChipType.Chip_LS9903,
                ChipType.Chip_LS9917,
                ChipType.Chip_LS9919,
                ChipType.Chip_LS9920,
                ChipType.Chip_LS9961,
                ChipType.Chip_LS9960,
                new ChipType(270, false),
                new ChipType(271, false),
                new ChipType(277, false),
                new ChipType(306, false),
                new ChipType(334, false),
                new ChipType(347, false),
                new ChipType(348, false),
                new ChipType(396, false),
                new ChipType(410, false),
                new ChipType(423, false),
                new ChipType(434, false),
                new ChipType(508, false),
                new ChipType(536, false),
                new ChipType(572, false),
            };
        /// <summary>
        /// Only ChipCode is compared, so the entries built from numeric codes match any ChipType
        /// carrying the same code.
        /// </summary>
        public static bool IsVaildLSChipType(ChipType chipType)
        {
            return _vaildLSChipTypes.Any(x => x.ChipCode.Equals(chipType.ChipCode));
        }

        public static bool IsVaildLSDecodeType(DecodeType decodeType)
        {
            return _vaildDecodeTypes.Any(x => x.Equals(decodeType));
        }

        public static bool IsVaildLSChipMatch(ChipType chipType, DecodeType decodeType)
        {
            // The ON pair and the OFF pair are each folded onto one value. For example,
            // DECODE_ON_2_8 with Chip_LS9929 becomes DECODE_ON_1_8 and passes. The same decode
            // type with an unlisted chip stays DECODE_ON_2_8 and fails.
            DecodeType decodeType_1 = (decodeType == DecodeType.DECODE_ON_2_8) ? DecodeType.DECODE_ON_1_8 : decodeType;
            DecodeType decodeType_2 = (decodeType == DecodeType.DECODE_OFF_1_8) ? DecodeType.DECODE_OFF_1_8_LOW : decodeType;
            // Decode types the rule does not cover are accepted for any chip.
            if (!IsVaildLSDecodeType(decodeType))
            {
                return true;
            }
            if (IsVaildLSChipType(chipType) && decodeType_1 == DecodeType.DECODE_ON_1_8)
            {
                return true;
            }
            if (!IsVaildLSChipType(chipType) && decodeType_2 == DecodeType.DECODE_OFF_1_8_LOW)
            {
                return true;
            }
            return false;
        }
    }
}
