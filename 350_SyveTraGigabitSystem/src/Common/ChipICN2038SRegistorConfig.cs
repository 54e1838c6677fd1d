/*
 * Converts ICN2038S driver chip settings between a ChipICN2038SExtendProperty object, the
 * base-class gain values, and register frames whose first byte is _configChipType, which lets
 * subclasses reuse every method under another chip type. Frames place each channel's 16-bit word
 * in little-endian order at bytes 3–8. In normal mode, the first-register frame carries only the
 * gain field taken from RedGain, GreenGain and BlueGain, while the mask frame carries the other
 * fields built from individual properties. In advanced mode, the stored raw words are used
 * instead. Byte 10 of both first-register frames holds three mode flags packed by
 * GetLCTSpecal2038sByte.
 */
using System;
using System.Collections;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipICN2038SRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// The setter copies into this held instance rather than replacing it, so references taken
        /// from the getter stay current.
        /// </summary>
        private ChipICN2038SExtendProperty _extend = new ChipICN2038SExtendProperty();

        public ChipICN2038SExtendProperty Extend
        {
            get { return _extend; }
            set { value.CopyTo(_extend); }
        }

        /// <summary>
        /// Enables only the second-register and threshold flags; the type byte in every frame comes
        /// from _configChipType, which this class assigns in SetConfigChipType.
        /// </summary>
        public ChipICN2038SRegistorConfig()
        {
            _isUseSecondRegistor = true;
            _isUseThreshold = true;
        }

        /// <summary>
        /// Also turns ghost-clear support off and records the caller's ghost-clear choice before
        /// copying extend into the held properties; ChipICN2047RegistorConfig reuses this
        /// constructor.
        /// </summary>
        public ChipICN2038SRegistorConfig(bool isClearGhost, ChipICN2038SExtendProperty extend)
        {
            _isUseSecondRegistor = true;
            _isUseThreshold = true;
            _isSupportGhostClear = false;
            _isClearGhost = isClearGhost;
            Extend = extend;
        }

        public override byte[] ToBytes()
        {
            var tmp = new byte[DATA_LEN];
            // Header bytes 1–2 are 0x80 and 0x07, which read as the little-endian word 0x0780: the
            // same bits 7–10 that the channel words below occupy.
            tmp[0] = (byte)_configChipType;
            tmp[1] = 128;
            tmp[2] = 7;
            if (!_extend.IsAdvancedMode)
            {
                // Only the top four bits of each gain reach the frame. A RedGain of 0xB0 gives
                // 0xB0 >> 4 = 11, then 11 << 7 = 0x580, stored as 0x80 then 0x05. FromBytes
                // reverses this, so a gain of 0xB7 comes back as 0xB0.
                int gain = RedGain >> 4 << 7;
                tmp[3] = (byte)gain;
                tmp[4] = (byte)(gain >> 8);

                gain = GreenGain >> 4 << 7;
                tmp[5] = (byte)gain;
                tmp[6] = (byte)(gain >> 8);

                gain = BlueGain >> 4 << 7;
                tmp[7] = (byte)gain;
                tmp[8] = (byte)(gain >> 8);
                // Byte 9 repeats the red low byte; byte 10 is reserved for the flag byte.
                tmp[9] = tmp[3];
            }
            else
            {
                // Advanced mode masks the stored raw word down to bits 7–10, so the frame again
                // carries only the gain field.
                var reg = Extend.RedRegValueConfigFirst & 0x780;
                tmp[3] = (byte)reg;
                tmp[4] = (byte)(reg >> 8);

                reg = Extend.GreenRegValueConfigFirst & 0x780;
                tmp[5] = (byte)reg;
                tmp[6] = (byte)(reg >> 8);

                reg = Extend.BlueRegValueConfigFirst & 0x780;
                tmp[7] = (byte)reg;
                tmp[8] = (byte)(reg >> 8);
                tmp[9] = tmp[3];
            }

            // Written in both modes, so the three flags always travel with the first register.
            tmp[10] = GetLCTSpecal2038sByte();

            return tmp;
        }

        /// <summary>
        /// Packs the flags with BitArray, whose index 0 is the lowest bit of the byte.
        /// IsAdvancedMode is bit 0, HandUpdata is bit 1 and BlankingMode == 1 is bit 2, so advanced
        /// on, HandUpdata off and BlankingMode 1 give 5. Any BlankingMode other than 1 packs as 0,
        /// and FromBytes then restores it as 0.
        /// </summary>
        private byte GetLCTSpecal2038sByte()
        {
            var data = new byte[1];
            var barr = new BitArray(data);
            barr[0] = _extend.IsAdvancedMode;
            barr[1] = _extend.HandUpdata;
            barr[2] = _extend.BlankingMode == 1;
            barr.CopyTo(data, 0);

            return data[0];
        }

        /// <summary>
        /// 获取用于对比是否相同的掩码值。
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            // Header bytes 1–2 are 127 and 248, the little-endian word 0xF87F, which is the
            // bitwise complement of the 0x0780 header written by ToBytes.
            data[0] = (byte)_configChipType;
            data[1] = 127;
            data[2] = 248;

            int reg = 0x00;
            if (!_extend.IsAdvancedMode)
            {
                // Normal mode builds each word from properties and leaves bits 7–10 clear. White
                // balance 21, gain point 3 and constant current 5 give 21 << 11 | 3 << 4 | 5 =
                // 0xA835. The properties are not masked, so a value wider than its field spills
                // into the neighbouring bits.
                reg = (Extend.RWhiteBalance << 11 |
                    Extend.RGainPoint << 4 |
                    Extend.RConstantCurrent);
                data[3] = (byte)reg;
                data[4] = (byte)(reg >> 8);

                reg = (Extend.GWhiteBalance << 11 |
                    Extend.GGainPoint << 4 |
                    Extend.GConstantCurrent);
                data[5] = (byte)reg;
                data[6] = (byte)(reg >> 8);

                reg = (Extend.BWhiteBalance << 11 |
                    Extend.BGainPoint << 4 |
                    Extend.BConstantCurrent);
                data[7] = (byte)reg;
                data[8] = (byte)(reg >> 8);
                data[9] = data[3];
            }
            else
            {
                // Advanced mode copies the stored first-register words whole, gain bits included.
                data[3] = (byte)Extend.RedRegValueConfigFirst;
                data[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);

                data[5] = (byte)Extend.GreenRegValueConfigFirst;
                data[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);

                data[7] = (byte)Extend.BlueRegValueConfigFirst;
                data[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);
                data[9] = data[3];
            }

            // Byte 10 matches the flag byte ToBytes writes, so both frames agree on it.
            data[10] = GetLCTSpecal2038sByte();

            return true;
        }

        public override bool FromBytes(byte[] data)
        {
            // All checks run before any assignment, so a false result leaves the object as it was.
            if (data == null || data.Length != DATA_LEN)
                return false;

            var st = data[0];
            if (!ChipTypeHelper.IsDefined(st))
                return false;

            var type = ChipTypeHelper.Parse(st.ToString());
            // The frame's type byte must equal this object's own chip type, so each subclass
            // accepts only frames tagged with its type; _configChipType must already be set.
            if (type != _configChipType)
                return false;

            var rValue = (ushort)(data[3] + (data[4] << 8));
            var gValue = (ushort)(data[5] + (data[6] << 8));
            var bValue = (ushort)(data[7] + (data[8] << 8));

            // Bits 11–15, 4–6 and 0–3 are read back as white balance, gain point and constant
            // current, matching the layout GetMask builds.
            _extend.RWhiteBalance = (rValue >> 11) & 31;
            _extend.GWhiteBalance = (gValue >> 11) & 31;
            _extend.BWhiteBalance = (bValue >> 11) & 31;

            // Bits 7–10 become the gain scaled by 16: a word of 0x0580 gives (0x580 >> 7) & 15 =
            // 11, and 11 << 4 = 0xB0.
            RedGain = (byte)(((rValue >> 7) & 15) << 4);
            GreenGain = (byte)(((gValue >> 7) & 15) << 4);
            BlueGain = (byte)(((bValue >> 7) & 15) << 4);

            _extend.RGainPoint = (rValue >> 4) & 7;
            _extend.GGainPoint = (gValue >> 4) & 7;
            _extend.BGainPoint = (bValue >> 4) & 7;

            _extend.RConstantCurrent = rValue & 15;
            _extend.GConstantCurrent = gValue & 15;
            _extend.BConstantCurrent = bValue & 15;

            // The raw words are kept as well, and advanced mode writes these back.
            _extend.RedRegValueConfigFirst = rValue;
            _extend.GreenRegValueConfigFirst = gValue;
            _extend.BlueRegValueConfigFirst = bValue;

            // Byte 10 is unpacked with the same bit order GetLCTSpecal2038sByte uses; byte 9 is
            // never read.
            var barr = new BitArray(new byte[] { data[10] });
            _extend.IsAdvancedMode = barr[0];
            _extend.HandUpdata = barr[1];
            _extend.BlankingMode = barr[2] ? 1 : 0;

            return true;
        }

        public override bool GetMaskThirdReg(out byte[] data)
        {
            // The third, fourth and fifth register masks are fixed frames of DATA_LEN_THIRD_REG
            // bytes, which must be at least 11 since index 10 is written; only the type byte
            // depends on the object.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 255;
            data[2] = 255;

            data[3] = 0x0;
            data[4] = 0x0;
            data[5] = 0x0;
            data[6] = 0x0;
            data[7] = 0x0;
            data[8] = 0x0;
            data[9] = 0x0;
            data[10] = 0x0;

            return true;
        }

        public override bool GetMaskFourReg(out byte[] data)
        {
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 255;
            data[2] = 255;

            data[3] = 0x0;
            data[4] = 0x0;
            data[5] = 0x0;
            data[6] = 0x0;
            data[7] = 0x0;
            data[8] = 0x0;
            data[9] = 0x0;
            data[10] = 0x0;

            return true;
        }

        public override bool GetMaskFiveReg(out byte[] data)
        {
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 255;
            data[2] = 255;

            data[3] = 0x0;
            // Each channel word here reads as 0x0800 in little-endian order, so only bit 11 is
            // set; the third and fourth masks have all channel bytes zero.
            data[4] = 0x8;
            data[5] = 0x0;
            data[6] = 0x8;
            data[7] = 0x0;
            data[8] = 0x8;
            data[9] = 0x0;
            data[10] = 0x0;

            return true;
        }

        public override byte[] ToBytesSecondReg()
        {
            byte[] tmp = null;
            return tmp;
        }

        /// <summary>
        /// 获取用于对比是否相同的掩码值。
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 255;
            data[2] = 255;

            int reg = 0x00;
            // In normal mode, each word is packed from single-bit selections: bit 10 OE signal,
            // bit 9 enable signal, bit 8 blanking, bit 7 falling time, bit 6 latch, bit 5 AM
            // select, bit 4 AM signal, bit 3 current range, bit 2 CLK to SDO, and bits 0–1 OE
            // width.
            if (!_extend.IsAdvancedMode)
            {
                // Bits 9 and 4 come from REnableSignalSelect and RAMSignalSelect alone, and the
                // same values are written into all three channel words.
                int oe = 0;
                int am = 0;
                if (Extend.REnableSignalSelect)
                {
                    oe = 1;
                }
                if (Extend.RAMSignalSelect)
                {
                    am = 1;
                }
                // For example, OE signal 1, enable on, falling time 1, AM select 1, current range
                // 1 and OE width 2, with everything else zero, give 0x400 | 0x200 | 0x80 | 0x20 |
                // 0x8 | 2 = 0x6AA, stored as 0xAA then 0x06.
                reg = (Extend.ROESignalSelect << 10 |
                    oe << 9 |
                    Extend.RBlankingSignalSelect << 8 |
                    Extend.RFallingTimeSelect << 7 |
                    Extend.RLATCHSelect << 6 |
                    Extend.RAMSelect << 5 |
                    am << 4 |
                    Extend.RCurrentRangSelect << 3 |
                    Extend.RCLKtoSDOSelect << 2 |
                    Extend.ROEWidthSelect);
                data[3] = (byte)reg;
                data[4] = (byte)(reg >> 8);

                reg = (Extend.GOESignalSelect << 10 |
                    oe << 9 |
                    Extend.GBlankingSignalSelect << 8 |
                    Extend.GFallingTimeSelect << 7 |
                    Extend.GLATCHSelect << 6 |
                    Extend.GAMSelect << 5 |
                    am << 4 |
                    Extend.GCurrentRangSelect << 3 |
                    Extend.GCLKtoSDOSelect << 2 |
                    Extend.GOEWidthSelect);
                data[5] = (byte)reg;
                data[6] = (byte)(reg >> 8);

                // The blue word takes its bit 10 and bits 0–1 from the SYVOTIXSignalSelect and
                // SYVOTIXWidthSelect properties.
                reg = (Extend.SYVOTIXSignalSelect << 10 |
                    oe << 9 |
                    Extend.BBlankingSignalSelect << 8 |
                    Extend.BFallingTimeSelect << 7 |
                    Extend.BLATCHSelect << 6 |
                    Extend.BAMSelect << 5 |
                    am << 4 |
                    Extend.BCurrentRangSelect << 3 |
                    Extend.BCLKtoSDOSelect << 2 |
                    Extend.SYVOTIXWidthSelect);
                data[7] = (byte)reg;
                data[8] = (byte)(reg >> 8);
                // Bytes 9–10 repeat the red word in both branches.
                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                // Advanced mode copies the stored second-register words whole.
                data[3] = (byte)Extend.RedRegValueConfigSecond;
                data[4] = (byte)(Extend.RedRegValueConfigSecond >> 8);

                data[5] = (byte)Extend.GreenRegValueConfigSecond;
                data[6] = (byte)(Extend.GreenRegValueConfigSecond >> 8);

                data[7] = (byte)Extend.BlueRegValueConfigSecond;
                data[8] = (byte)(Extend.BlueRegValueConfigSecond >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }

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
            if (type != _configChipType)
                return false;

            var rValue = (ushort)(data[3] + (data[4] << 8));
            var gValue = (ushort)(data[5] + (data[6] << 8));
            var bValue = (ushort)(data[7] + (data[8] << 8));

            // Each field is read back from the same bit position that GetMaskSecondReg writes it
            // to.
            _extend.ROESignalSelect = (rValue >> 10) & 1;
            _extend.GOESignalSelect = (gValue >> 10) & 1;
            _extend.SYVOTIXSignalSelect = (bValue >> 10) & 1;

            // The shared enable flag is taken from bit 9 of the red word only; bit 9 of the green
            // and blue words is not read.
            if (((rValue >> 9) & 1) == 1)
            {
                _extend.REnableSignalSelect = true;
            }
            else
            {
                _extend.REnableSignalSelect = false;
            }
            _extend.RBlankingSignalSelect = (rValue >> 8) & 1;
            _extend.GBlankingSignalSelect = (gValue >> 8) & 1;
            _extend.BBlankingSignalSelect = (bValue >> 8) & 1;

            _extend.RFallingTimeSelect = (rValue >> 7) & 1;
            _extend.GFallingTimeSelect = (gValue >> 7) & 1;
            _extend.BFallingTimeSelect = (bValue >> 7) & 1;

            _extend.RLATCHSelect = (rValue >> 6) & 1;
            _extend.GLATCHSelect = (gValue >> 6) & 1;
            _extend.BLATCHSelect = (bValue >> 6) & 1;

            _extend.RAMSelect = (rValue >> 5) & 1;
            _extend.GAMSelect = (gValue >> 5) & 1;
            _extend.BAMSelect = (bValue >> 5) & 1;

            // The shared AM signal flag likewise comes from bit 4 of the red word only.
            if (((rValue >> 4) & 1) == 1)
            {
                _extend.RAMSignalSelect = true;
            }
            else
            {
                _extend.RAMSignalSelect = false;
            }

            _extend.RCurrentRangSelect = (rValue >> 3) & 1;
            _extend.GCurrentRangSelect = (gValue >> 3) & 1;
            _extend.BCurrentRangSelect = (bValue >> 3) & 1;

            _extend.RCLKtoSDOSelect = (rValue >> 2) & 1;
            _extend.GCLKtoSDOSelect = (gValue >> 2) & 1;
            _extend.BCLKtoSDOSelect = (bValue >> 2) & 1;

            _extend.ROEWidthSelect = rValue & 3;
            _extend.GOEWidthSelect = gValue & 3;
            _extend.SYVOTIXWidthSelect = bValue & 3;

            // The raw words are kept for advanced mode, and the red word is also copied into
            // VRedRegValueConfigSecond.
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
            // Subclasses override this with their own type, which changes both the header byte
            // written and the type FromBytes accepts.
            _configChipType = ChipType.Chip_ICN2038S;
        }
    }
}
