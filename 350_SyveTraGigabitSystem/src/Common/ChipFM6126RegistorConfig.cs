/*
 * Converts an FM6126 driver chip's per-channel register settings between a
 * ChipFM6126ExtendProperty object and fixed-layout byte frames, for a first and a second register.
 * Each frame has three fixed header bytes, then the red, green and blue 16-bit words in
 * little-endian order at bytes 3–8, and a repeat of the red word at bytes 9–10. ToBytes and
 * GetMask build identical frames from the stored words. FromBytes and FromBytesSecondReg parse a
 * frame back, and return false when its length or leading type byte is rejected.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipFM6126RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// The setter never replaces this field; it calls CopyTo with the held instance as target,
        /// so references taken from the getter keep pointing at the same object.
        /// </summary>
        private ChipFM6126ExtendProperty _extend = new ChipFM6126ExtendProperty();

        public ChipFM6126ExtendProperty Extend
        {
            get { return _extend; }
            set { value.CopyTo(_extend); }
        }

        /// <summary>
        /// Enables the base class's second-register and threshold flags; the extended properties
        /// start as a fresh default object.
        /// </summary>
        public ChipFM6126RegistorConfig()
        {
            _isUseSecondRegistor = true;
            _isUseThreshold = true;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this also turns ghost-clear support off and
        /// records the ghost-clear choice; Extend is assigned last, through the copying setter.
        /// </summary>
        public ChipFM6126RegistorConfig(bool isClearGhost, ChipFM6126ExtendProperty extend)
        {
            _isUseSecondRegistor = true;
            _isUseThreshold = true;
            _isSupportGhostClear = false;
            _isClearGhost = isClearGhost;
            Extend = extend;
        }

        public override byte[] ToBytes()
        {
            // Indices up to 10 are written, so DATA_LEN must be at least 11; any bytes past index
            // 10 stay zero.
            var tmp = new byte[DATA_LEN];
            tmp[0] = 88;
            tmp[1] = 255;
            tmp[2] = 255;
            // Each word is split low byte first: a red word of 0xA835 becomes 0x35 at byte 3 and
            // 0xA8 at byte 4.
            var reg = Extend.RedRegValueConfigFirst;
            tmp[3] = (byte)reg;
            tmp[4] = (byte)(reg >> 8);

            reg = Extend.GreenRegValueConfigFirst;
            tmp[5] = (byte)reg;
            tmp[6] = (byte)(reg >> 8);

            reg = Extend.BlueRegValueConfigFirst;
            tmp[7] = (byte)reg;
            tmp[8] = (byte)(reg >> 8);
            // Bytes 9–10 repeat the red word; FromBytes does not read them.
            tmp[9] = tmp[3];
            tmp[10] = tmp[4];

            return tmp;
        }

        /// <summary>
        /// 获取用于对比是否相同的掩码值。
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            // Builds the same frame as ToBytes from the first-register words and always reports
            // success.
            data = new byte[DATA_LEN];
            data[0] = 88;
            data[1] = 255;
            data[2] = 255;

            data[3] = (byte)Extend.RedRegValueConfigFirst;
            data[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);

            data[5] = (byte)Extend.GreenRegValueConfigFirst;
            data[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);

            data[7] = (byte)Extend.BlueRegValueConfigFirst;
            data[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);
            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        public override bool FromBytes(byte[] data)
        {
            // Every check runs before any field is assigned, so a false result leaves the object
            // unchanged.
            if (data == null || data.Length != DATA_LEN)
                return false;

            var st = data[0];
            if (!ChipTypeHelper.IsDefined(st))
                return false;
            var type = ChipTypeHelper.Parse(st.ToString());
            // Frames tagged with either the ICN2038S or the FM6126 type are accepted; any other
            // defined type returns false.
            if (type != ChipType.Chip_ICN2038S && type != ChipType.Chip_FM6126)
                return false;

            var rValue = (ushort)(data[3] + (data[4] << 8));
            var gValue = (ushort)(data[5] + (data[6] << 8));
            var bValue = (ushort)(data[7] + (data[8] << 8));

            // Bits 11–15 give the white balance, bits 4–6 the gain point and bits 0–3 the constant
            // current, so 0xA835 yields 21, 3 and 5. Bits 7–10 are not unpacked, but they survive
            // in the raw word stored below.
            _extend.RWhiteBalance = (rValue >> 11) & 31;
            _extend.GWhiteBalance = (gValue >> 11) & 31;
            _extend.BWhiteBalance = (bValue >> 11) & 31;

            _extend.RGainPoint = (rValue >> 4) & 7;
            _extend.GGainPoint = (gValue >> 4) & 7;
            _extend.BGainPoint = (bValue >> 4) & 7;

            _extend.RConstantCurrent = rValue & 15;
            _extend.GConstantCurrent = gValue & 15;
            _extend.BConstantCurrent = bValue & 15;

            // The whole words are kept as well, and these are what ToBytes and GetMask write back.
            Extend.RedRegValueConfigFirst = rValue;
            Extend.GreenRegValueConfigFirst = gValue;
            Extend.BlueRegValueConfigFirst = bValue;

            return true;
        }

        public override byte[] ToBytesSecondReg()
        {
            // Same layout as ToBytes, filled from the second-register words.
            var tmp = new byte[DATA_LEN];
            tmp[0] = 88;
            tmp[1] = 255;
            tmp[2] = 255;
            var reg = Extend.RedRegValueConfigSecond;
            tmp[3] = (byte)reg;
            tmp[4] = (byte)(reg >> 8);

            reg = Extend.GreenRegValueConfigSecond;
            tmp[5] = (byte)reg;
            tmp[6] = (byte)(reg >> 8);

            reg = Extend.BlueRegValueConfigSecond;
            tmp[7] = (byte)reg;
            tmp[8] = (byte)(reg >> 8);
            tmp[9] = tmp[3];
            tmp[10] = tmp[4];

            return tmp;
        }

        /// <summary>
        /// 获取用于对比是否相同的掩码值。
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = 88;
            data[1] = 255;
            data[2] = 255;

            data[3] = (byte)Extend.RedRegValueConfigSecond;
            data[4] = (byte)(Extend.RedRegValueConfigSecond >> 8);

            data[5] = (byte)Extend.GreenRegValueConfigSecond;
            data[6] = (byte)(Extend.GreenRegValueConfigSecond >> 8);

            data[7] = (byte)Extend.BlueRegValueConfigSecond;
            data[8] = (byte)(Extend.BlueRegValueConfigSecond >> 8);
            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
                return false;

            var st = data[0];
            if (!ChipTypeHelper.IsDefined(st))
                return false;
            var type = ChipTypeHelper.Parse(st.ToString());
            if (type != ChipType.Chip_ICN2038S && type != ChipType.Chip_FM6126)
                return false;

            var rValue = (ushort)(data[3] + (data[4] << 8));
            var gValue = (ushort)(data[5] + (data[6] << 8));
            var bValue = (ushort)(data[7] + (data[8] << 8));

            // The second register stores only the raw words, with no field unpacking; the red word
            // is also copied into VRedRegValueConfigSecond.
            _extend.RedRegValueConfigSecond = rValue;
            _extend.GreenRegValueConfigSecond = gValue;
            _extend.BlueRegValueConfigSecond = bValue;
            _extend.VRedRegValueConfigSecond = rValue;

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
            // The frame methods in this class do not read this field; they use the fixed header
            // byte and the two-type check instead.
            _configChipType = ChipType.Chip_FM6126;
        }

    }
}
