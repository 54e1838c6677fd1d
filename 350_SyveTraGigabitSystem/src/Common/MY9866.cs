/*
 * Converts MY9866 driver chip settings between a ChipMY9866ExtendProperty object, the base-class
 * gain values and register frames, in two variants: a full configuration and a common one with
 * fewer fields. Each frame holds the chip type byte and two fixed header bytes, then the red,
 * green and blue 16-bit words in little-endian order at bytes 3–8, with the red word repeated at
 * bytes 9–10. The gain sits from bit 8 up in each word. GetMask adds the low byte kept from the
 * stored raw word, plus speed or function bits, and FromBytes splits a frame back into those
 * fields and the raw words.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMY9866RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// The setter copies into this held instance rather than replacing it, so references taken
        /// from the getter stay current.
        /// </summary>
        private ChipMY9866ExtendProperty _extend = new ChipMY9866ExtendProperty();

        public ChipMY9866ExtendProperty Extend
        {
            get { return _extend; }
            set { value.CopyTo(_extend); }
        }

        /// <summary>
        /// In GetMask, 0 puts action speed in bits 14–15, and any other value puts quick-open in
        /// bit 13 and blanking in bit 15. FromBytes narrows the gain mask only when the value is
        /// exactly 1.
        /// </summary>
        public int BeforeDefaultGainProId = 0;//默认为第二个配置结构体，6032D类型为1

        /// <summary>
        /// Parameterless construction enables the second-register and threshold flags; the
        /// two-argument constructor turns both off.
        /// </summary>
        public ChipMY9866RegistorConfig()
        {
            _isUseSecondRegistor = true;
            _isUseThreshold = true;
        }

        /// <summary>
        /// Clears both flags and ghost-clear support, records the ghost-clear choice, then copies
        /// extend into the held properties.
        /// </summary>
        public ChipMY9866RegistorConfig(bool isClearGhost, ChipMY9866ExtendProperty extend)
        {
            _isUseSecondRegistor = false;
            _isUseThreshold = false;
            _isSupportGhostClear = false;
            _isClearGhost = isClearGhost;
            Extend = extend;
        }

        public override byte[] ToBytes()
        {
            var tmp = new byte[DATA_LEN];
            // Header bytes 1–2 are 0 and 255, the little-endian word 0xFF00, which covers the high
            // byte where the gain is placed.
            tmp[0] = (byte)_configChipType;
            tmp[1] = 0;
            tmp[2] = 255;
            int reg;
            if (!_extend.IsAdvancedMode)
            {
                // The gain goes into the high byte and the low byte stays zero: a RedGain of 0x15
                // gives 0x1500, stored as 0x00 then 0x15. The gain is not masked, so any bits
                // above 0x3F land in bits 14–15.
                reg = RedGain << 8;
                tmp[3] = (byte)reg;
                tmp[4] = (byte)(reg >> 8);
                reg = GreenGain << 8;
                tmp[5] = (byte)reg;
                tmp[6] = (byte)(reg >> 8);
                reg = BlueGain << 8;
                tmp[7] = (byte)reg;
                tmp[8] = (byte)(reg >> 8);
                tmp[9] = tmp[3];
                tmp[10] = tmp[4];
            }
            else
            {
                // Advanced mode keeps only bits 8–13 of the stored raw word, the six-bit gain
                // field.
                reg = Extend.RedRegValueConfigFirst & 0x3F00;
                tmp[3] = (byte)reg;
                tmp[4] = (byte)(reg >> 8);

                reg = Extend.GreenRegValueConfigFirst & 0x3F00;
                tmp[5] = (byte)reg;
                tmp[6] = (byte)(reg >> 8);

                reg = Extend.BlueRegValueConfigFirst & 0x3F00;
                tmp[7] = (byte)reg;
                tmp[8] = (byte)(reg >> 8);
                tmp[9] = tmp[3];
                tmp[10] = tmp[4];
            }

            return tmp;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0;
            data[2] = 255;
            int reg = 0x00;
            if (!_extend.IsAdvancedMode)
            {
                // Normal mode starts from the low byte of the stored first-register word, as last
                // set by FromBytes or by the caller, then ORs in the gain at bit 8.
                reg = Extend.RedRegValueConfigFirst & 0xFF;
                // With a low byte of 0x12 and RedGain 0x15, id 0 with action speed 2 gives 0x12 |
                // 0x1500 | 0x8000 = 0x9512. Any other id, with quick-open 1 and blanking 1, gives
                // 0x12 | 0x1500 | 0x2000 | 0x8000 = 0xB512.
                reg = reg | RedGain << 8 |
                    (BeforeDefaultGainProId == 0 ? Extend.RActionSpeed << 14 :
                    Extend.RQuicklyOpenFunction << 13 | Extend.RBlankingFunction << 15);
                data[3] = (byte)reg;
                data[4] = (byte)(reg >> 8);

                reg = Extend.GreenRegValueConfigFirst & 0xFF;
                reg = reg | GreenGain << 8 |
                    (BeforeDefaultGainProId == 0 ? Extend.GActionSpeed << 14 :
                    Extend.GQuicklyOpenFunction << 13 | Extend.GBlankingFunction << 15);
                data[5] = (byte)reg;
                data[6] = (byte)(reg >> 8);

                reg = Extend.BlueRegValueConfigFirst & 0xFF;
                reg = reg | BlueGain << 8 |
                    (BeforeDefaultGainProId == 0 ? Extend.BActionSpeed << 14 :
                    Extend.BQuicklyOpenFunction << 13 | Extend.BBlankingFunction << 15);
                data[7] = (byte)reg;
                data[8] = (byte)(reg >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                // Advanced mode writes the stored raw words unchanged.
                data[3] = (byte)Extend.RedRegValueConfigFirst;
                data[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);

                data[5] = (byte)Extend.GreenRegValueConfigFirst;
                data[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);

                data[7] = (byte)Extend.BlueRegValueConfigFirst;
                data[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }

            return true;
        }

        public override bool FromBytes(byte[] data)
        {
            // The length and type checks run before any assignment, so false leaves the object
            // unchanged; the type byte must equal this object's chip type.
            if (data == null || data.Length != DATA_LEN)
                return false;

            var st = data[0];
            if (!ChipTypeHelper.IsDefined(st))
                return false;
            var type = ChipTypeHelper.Parse(st.ToString());
            if (type != _configChipType)
                return false;

            var rValue = (ushort)(data[3] + (data[4] << 8));
            var gValue = (ushort)(data[5] + (data[6] << 8));
            var bValue = (ushort)(data[7] + (data[8] << 8));

            // Bits 14–15 give the action speed and bit 15 alone gives blanking, so the two
            // readings overlap: 0xB512 yields action speed 2 and blanking 1.
            _extend.RActionSpeed = (rValue >> 14) & 3;
            _extend.GActionSpeed = (gValue >> 14) & 3;
            _extend.BActionSpeed = (bValue >> 14) & 3;

            _extend.RBlankingFunction = (rValue >> 15) & 1;
            _extend.GBlankingFunction = (gValue >> 15) & 1;
            _extend.BBlankingFunction = (bValue >> 15) & 1;

            // This reads 1 bit at bit 13, which overlaps the top gain bit; both
            // readings are kept, and BeforeDefaultGainProId decides which one GetMask uses.
            _extend.RQuicklyOpenFunction = (rValue >> 13) & 1;
            _extend.GQuicklyOpenFunction = (gValue >> 13) & 1;
            _extend.BQuicklyOpenFunction = (bValue >> 13) & 1;

            //Default gain mask is 0x3F, 0x1F for the 6032D type
            var maskBit = (byte)(BeforeDefaultGainProId == 1 ? 0x1F : 0x3F);

            // For 0xB512, the high byte 0xB5 gives a gain of 0x15 under the 0x1F mask and 0x35
            // under the 0x3F mask.
            RedGain = (ushort)((rValue >> 8) & maskBit);
            GreenGain = (ushort)((gValue >> 8) & maskBit);
            BlueGain = (ushort)((bValue >> 8) & maskBit);

            // The raw words are kept for advanced mode and supply the low byte that GetMask
            // reuses; the red word also goes to VRedRegValueConfigFirst.
            Extend.RedRegValueConfigFirst = rValue;
            Extend.GreenRegValueConfigFirst = gValue;
            Extend.BlueRegValueConfigFirst = bValue;
            Extend.VRedRegValueConfigFirst = rValue;

            return true;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold bytes are produced: data is null and the result is false.
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MY9866;
        }
    }

    /// <summary>
    /// <para>MY9866也提供了一种只有两个参数的公共配置。</para>
    /// </summary>
    public class ChipMY9866CommonRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Held for the object's lifetime; the setter copies into it, so references taken from the
        /// getter stay current.
        /// </summary>
        private ChipMY9866ExtendProperty _extend = new ChipMY9866ExtendProperty();

        public ChipMY9866ExtendProperty Extend
        {
            get { return _extend; }
            set { value.CopyTo(_extend); }
        }

        /// <summary>
        /// Uses the same flag pattern as the full variant: this constructor enables the
        /// second-register and threshold flags, and the two-argument one disables both.
        /// </summary>
        public ChipMY9866CommonRegistorConfig()
        {
            _isUseSecondRegistor = true;
            _isUseThreshold = true;
        }

        public ChipMY9866CommonRegistorConfig(bool isClearGhost, ChipMY9866ExtendProperty extend)
        {
            _isUseSecondRegistor = false;
            _isUseThreshold = false;
            _isSupportGhostClear = false;
            _isClearGhost = isClearGhost;
            Extend = extend;
        }

        public override byte[] ToBytes()
        {
            var tmp = new byte[DATA_LEN];
            // Header bytes 1–2 are 63 and 0 here, while this class's GetMask writes 0 and 255.
            tmp[0] = (byte)_configChipType;
            tmp[1] = 63;
            tmp[2] = 0;
            int reg;
            if (!_extend.IsAdvancedMode)
            {
                // Gain placement and advanced-mode masking match the full variant: the gain goes
                // in the high byte, or bits 8–13 of the stored word are kept.
                reg = RedGain << 8;
                tmp[3] = (byte)reg;
                tmp[4] = (byte)(reg >> 8);

                reg = GreenGain << 8;
                tmp[5] = (byte)reg;
                tmp[6] = (byte)(reg >> 8);

                reg = BlueGain << 8;
                tmp[7] = (byte)reg;
                tmp[8] = (byte)(reg >> 8);
                tmp[9] = tmp[3];
                tmp[10] = tmp[4];
            }
            else
            {
                reg = Extend.RedRegValueConfigFirst & 0x3F00;
                tmp[3] = (byte)reg;
                tmp[4] = (byte)(reg >> 8);

                reg = Extend.GreenRegValueConfigFirst & 0x3F00;
                tmp[5] = (byte)reg;
                tmp[6] = (byte)(reg >> 8);

                reg = Extend.BlueRegValueConfigFirst & 0x3F00;
                tmp[7] = (byte)reg;
                tmp[8] = (byte)(reg >> 8);
                tmp[9] = tmp[3];
                tmp[10] = tmp[4];
            }

            return tmp;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0;
            data[2] = 255;
            int reg = 0x00;
            if (!_extend.IsAdvancedMode)
            {
                // Action speed always goes in bits 14–15, with no BeforeDefaultGainProId choice:
                // low byte 0x12, action speed 1 and gain 0x15 give 0x4000 | 0x1500 | 0x12 =
                // 0x5512.
                reg = Extend.RedRegValueConfigFirst & 0xFF;
                reg = reg | Extend.RActionSpeed << 14 |
                    RedGain << 8;
                data[3] = (byte)reg;
                data[4] = (byte)(reg >> 8);

                reg = Extend.GreenRegValueConfigFirst & 0xFF;
                reg = reg | Extend.GActionSpeed << 14 |
                    GreenGain << 8;
                data[5] = (byte)reg;
                data[6] = (byte)(reg >> 8);

                reg = Extend.BlueRegValueConfigFirst & 0xFF;
                reg = reg | Extend.BActionSpeed << 14 |
                    BlueGain << 8;
                data[7] = (byte)reg;
                data[8] = (byte)(reg >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                data[3] = (byte)Extend.RedRegValueConfigFirst;
                data[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);

                data[5] = (byte)Extend.GreenRegValueConfigFirst;
                data[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);

                data[7] = (byte)Extend.BlueRegValueConfigFirst;
                data[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }

            return true;
        }

        public override bool FromBytes(byte[] data)
        {
            // Runs the same checks as the full variant, before any assignment, so false leaves the
            // object unchanged.
            if (data == null || data.Length != DATA_LEN)
                return false;

            var st = data[0];
            if (!ChipTypeHelper.IsDefined(st))
                return false;
            var type = ChipTypeHelper.Parse(st.ToString());
            if (type != _configChipType)
                return false;

            var rValue = (ushort)(data[3] + (data[4] << 8));
            var gValue = (ushort)(data[5] + (data[6] << 8));
            var bValue = (ushort)(data[7] + (data[8] << 8));

            _extend.RActionSpeed = (rValue >> 14) & 3;
            _extend.GActionSpeed = (gValue >> 14) & 3;
            _extend.BActionSpeed = (bValue >> 14) & 3;

            // The gain always uses the six-bit mask here: 0x5512 yields gain 0x15 and action speed
            // 1.
            RedGain = (ushort)((rValue >> 8) & 0x3F);
            GreenGain = (ushort)((gValue >> 8) & 0x3F);
            BlueGain = (ushort)((bValue >> 8) & 0x3F);

            // The raw words are stored for advanced mode and for the low byte GetMask reuses; the
            // red word also goes to VRedRegValueConfigFirst.
            Extend.RedRegValueConfigFirst = rValue;
            Extend.GreenRegValueConfigFirst = gValue;
            Extend.BlueRegValueConfigFirst = bValue;
            Extend.VRedRegValueConfigFirst = rValue;

            return true;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold bytes are produced: data is null and the result is false.
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MY9866_Common;
        }

    }
}
