/*
 * Handles SM16237 settings, which span two registers. ToBytes, FromBytes and GetMask work on the
 * first register's color words and its 3-bit fields. ToBytesSecondReg, GetMaskSecondReg and
 * FromBytesSecondReg work on the second register, whose words carry the 5-bit gains and the scan
 * type from ds. In the first register, byte 10 is replaced by a mode marker, 8 for advanced and 0
 * otherwise, which FromBytes reads back into IsAdvancedMode.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16237RegistorConfig : ChipMBI5052RegistorConfig
    {
        public ChipSM16237ExtendProperty ExtendProperty
        {
            get
            {
                return this._extendProperty;
            }
            set
            {
                value.CopyTo(this._extendProperty);

            }
        }
        private ChipSM16237ExtendProperty _extendProperty = new ChipSM16237ExtendProperty();
        #region ChipRegistorConfig 成员
        private ChipType chipType = ChipType.Chip_SM16237;
        /// <summary>
        /// Turns on the base flags for the second register and the extended command, and assigns
        /// extendProperty directly instead of going through CopyTo. ds keeps the scan type that
        /// GetMask checks and that the second-register methods encode.
        /// </summary>
        public ChipSM16237RegistorConfig(ChipType chip, ScanType scanType, bool _isStarSwipPoint, bool isClearGhost, ChipSM16237ExtendProperty extendProperty)
            : base()
        {
            this.chipType = chip;
            this._configChipType = chip;
            this._isUseSecondRegistor = true;
            this._isClearGhost = isClearGhost;
            this.ds = scanType;
            this._isExtendCfgCmd = true;
            this._isSupportGhostClear = false;
            this._extendProperty = extendProperty;
        }
        /// <summary>
        /// Builds a DATA_LEN array; in both modes, byte 10 ends as the mode marker rather than the
        /// high byte of a word.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] registordata = new byte[DATA_LEN];
            registordata[0] = (byte)_configChipType;
            if (ExtendProperty.IsAdvancedMode == false)
            {
                // In non-advanced mode, bytes 1 and 2 are 0xff and every word is built from locals
                // that are all 0, so bytes 3 to 10 all come out 0. Each step keeps bits 15-5 of
                // the previous word, which are also 0.
                registordata[1] = 0xff;
                registordata[2] = 0x0ff;
                ushort rvalue = 0;
                byte _BBB = (byte)(0);
                byte _BGG = (byte)(0);
                byte _BRR = (byte)(0);
                byte _OEB = (byte)(0);
                rvalue = (ushort)((_BBB) & 0x1f);
                registordata[3] = (byte)rvalue;
                registordata[4] = (byte)(rvalue >> 8);
                rvalue = (ushort)(((_BGG) & 0x1f) | (rvalue & 0xffe0));
                registordata[5] = (byte)rvalue;
                registordata[6] = (byte)(rvalue >> 8);
                rvalue = (ushort)(((_BRR) & 0x1f) | (rvalue & 0xffe0));
                registordata[7] = (byte)rvalue;
                registordata[8] = (byte)(rvalue >> 8);
                rvalue = (ushort)(((_OEB) & 0x1f) | (rvalue & 0xffe0));
                registordata[9] = (byte)rvalue;
                registordata[10] = (byte)(rvalue >> 8);
            }
            else
            {
                // Advanced mode sets bytes 1 and 2 to 0x3f and 0 and sends the stored words as
                // they are, low byte first.
                registordata[1] = 0x3f;
                registordata[2] = 0x0;
                registordata[3] = (byte)ExtendProperty.RedRegValueConfigFirst;
                registordata[4] = (byte)(ExtendProperty.RedRegValueConfigFirst >> 8);
                registordata[5] = (byte)ExtendProperty.GreenRegValueConfigFirst;
                registordata[6] = (byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);
                registordata[7] = (byte)ExtendProperty.BlueRegValueConfigFirst;
                registordata[8] = (byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);
                registordata[9] = (byte)ExtendProperty.VRedRegValueConfigFirst;
                registordata[10] = (byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
                // The VRed word is overwritten by the red word, so the VRedRegValueConfigFirst
                // just written to bytes 9 and 10 has no effect.
                registordata[9] = registordata[3];
                registordata[10] = registordata[4];
            }

            // Byte 10 becomes the marker that FromBytes tests: 8 in advanced mode, 0 otherwise.
            if (ExtendProperty.IsAdvancedMode == true)
            {
                registordata[10] = (8);
            }
            else
            {
                registordata[10] = (0);
            }
            return registordata;
        }
        /// <summary>
        /// Requires DATA_LEN_THIRD_REG bytes and a defined chip code in byte 0, but does not
        /// compare byte 0 with _configChipType. The fields are decoded whatever the marker says.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null) return false;
            if (data.Length != DATA_LEN_THIRD_REG) return false;
            int regchip = data[0];
            if (!ChipTypeHelper.IsDefined(regchip)) return false;

            ushort rvalue = 0;
            ushort gvalue = 0;
            ushort bvalue = 0;
            ushort vrvalue = 0;
            rvalue = (ushort)(data[3] + (data[4] << 8));
            gvalue = (ushort)(data[5] + (data[6] << 8));
            bvalue = (ushort)(data[7] + (data[8] << 8));
            // The VRed word's high byte is byte 10, which ToBytes and GetMask fill with the mode
            // marker. In arrays built by those methods, VRedRegValueConfigFirst therefore gets the
            // marker in its top half.
            vrvalue = (ushort)(data[9] + (data[10] << 8));
            ExtendProperty.RedRegValueConfigFirst = rvalue;
            ExtendProperty.GreenRegValueConfigFirst = gvalue;
            ExtendProperty.BlueRegValueConfigFirst = bvalue;
            ExtendProperty.VRedRegValueConfigFirst = vrvalue;


            // Each word holds four 3-bit fields: bits 15-13 first ghost field, 12-10 first
            // compensation, 9-7 offset and 6-4 second ghost field. Bits 3-0 stay in the raw word.
            // For example, 0x6B5A gives 3, 2, 6 and 5.
            _extendProperty.RUnderEliminateGhostOne = (rvalue >> 13) & 0x7;
            _extendProperty.GUnderEliminateGhostOne = (gvalue >> 13) & 0x7;
            _extendProperty.BUnderEliminateGhostOne = (bvalue >> 13) & 0x7;
            _extendProperty.RUnderEliminateGhostTwo = (rvalue >> 4) & 0x07;
            _extendProperty.GUnderEliminateGhostTwo = (gvalue >> 4) & 0x07;
            _extendProperty.BUnderEliminateGhostTwo = (bvalue >> 4) & 0x07;
            _extendProperty.ROffsetCompsation = (rvalue >> 7) & 0x07;
            _extendProperty.GOffsetCompsation = (gvalue >> 7) & 0x07;
            _extendProperty.BOffsetCompsation = (bvalue >> 7) & 0x07;
            _extendProperty.RFirstCompsation = (rvalue >> 10) & 0x7;
            _extendProperty.GFirstCompsation = (gvalue >> 10) & 0x7;
            _extendProperty.BFirstCompsation = (bvalue >> 10) & 0x7;

            // Only the exact value 8 turns advanced mode on; any other byte 10 turns it off.
            if (data[10] == 0x8)
            {
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
            }
            return true;
        }
        /// <summary>
        /// Returns false with null data if ds is Scan_NoLine or numerically above 64. Otherwise it
        /// returns true with a DATA_LEN_THIRD_REG array whose bytes 1 and 2 are 0xff.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            if (ds == ScanType.Scan_NoLine)
            {
                return false;
            }
            if ((int)ds > 64)
            {
                return false;
            }
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0x0ff;

            if (ExtendProperty.IsAdvancedMode == false)
            {
                // Rebuilds each word from bits 3-0 of the stored word plus the four fields, at the
                // positions FromBytes reads. The fields are not masked, so a second ghost field of
                // 8 sets bit 7, inside the offset field. Bytes 9 and 10 stay 0 in this branch.
                ushort tempValue = (ushort)(ExtendProperty.RedRegValueConfigFirst & 0xf);
                tempValue = (ushort)(tempValue | (ExtendProperty.RUnderEliminateGhostOne << 13)
                    | (ExtendProperty.RUnderEliminateGhostTwo << 4) | (ExtendProperty.ROffsetCompsation << 7) | (ExtendProperty.RFirstCompsation << 10));
                data[3] = (byte)tempValue;
                data[4] = (byte)(tempValue >> 8);
                tempValue = (ushort)(ExtendProperty.GreenRegValueConfigFirst & 0xf);
                tempValue = (ushort)(tempValue | (ExtendProperty.GUnderEliminateGhostOne << 13)
                    | (ExtendProperty.GUnderEliminateGhostTwo << 4) | (ExtendProperty.GOffsetCompsation << 7) | (ExtendProperty.GFirstCompsation << 10));
                data[5] = (byte)tempValue;
                data[6] = (byte)(tempValue >> 8);
                tempValue = (ushort)(ExtendProperty.BlueRegValueConfigFirst & 0xf);
                tempValue = (ushort)(tempValue | (ExtendProperty.BUnderEliminateGhostOne << 13)
                    | (ExtendProperty.BUnderEliminateGhostTwo << 4) | (ExtendProperty.BOffsetCompsation << 7) | (ExtendProperty.BFirstCompsation << 10));
                data[7] = (byte)tempValue;
                data[8] = (byte)(tempValue >> 8);
            }
            else
            {
                // Advanced mode copies the stored words, VRed included, before byte 10 is
                // replaced.
                data[3] = (byte)ExtendProperty.RedRegValueConfigFirst;
                data[4] = (byte)(ExtendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)ExtendProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)ExtendProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)ExtendProperty.VRedRegValueConfigFirst;
                data[10] = (byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
            }
            // Uses the same marker as ToBytes, so the mask and the register data agree on byte 10.
            if (ExtendProperty.IsAdvancedMode == true)
            {
                data[10] = (0x8);
            }
            else
            {
                data[10] = (0);
            }
                return true;
        }
        /// <summary>
        /// Builds the second register as a DATA_LEN_THIRD_REG array with bytes 1 and 2 set to 0x1f
        /// and 0. It starts from the stored second words, then merges in the gains and the scan
        /// type, and it does not check ds first.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] regData = new byte[DATA_LEN_THIRD_REG];
            regData[0] = (byte)_configChipType;
            regData[1] = (0x1f);
            regData[2] = (0);
            regData[3] = (byte)ExtendProperty.RedRegValueConfigSecond;
            regData[4] = (byte)(ExtendProperty.RedRegValueConfigSecond >> 8);
            regData[5] = (byte)ExtendProperty.GreenRegValueConfigSecond;
            regData[6] = (byte)(ExtendProperty.GreenRegValueConfigSecond >> 8);
            regData[7] = (byte)ExtendProperty.BlueRegValueConfigSecond;
            regData[8] = (byte)(ExtendProperty.BlueRegValueConfigSecond >> 8);

            {
                // Bits 4-0 of each low byte are replaced by the gain's low 5 bits, and bits 7-5 of
                // the stored byte survive. For example, low byte 0xE7 with RedGain 12 gives 0xE0 |
                // 0x0C = 0xEC.
                byte redgain = (byte)RedGain;
                byte greengain = (byte)GreenGain;
                byte bluegain = (byte)BlueGain;
                byte vredgain = (byte)VRedGain;
                regData[3] = (byte)((regData[3] & 0xe0) | (redgain & 0x1f));

                regData[5] = (byte)((regData[5] & 0xe0) | (greengain & 0x1f));

                regData[7] = (byte)((regData[7] & 0xe0) | (bluegain & 0x1f));

                regData[9] = (byte)((regData[9] & 0xe0) | (vredgain & 0x1f));
            }
            // Bits 6-1 of each high byte take the numeric scan type shifted left by one, and bits
            // 7 and 0 are kept. For example, ds 32 on high byte 0xFF gives 0x81 | 0x40 = 0xC1; a
            // value of 64 or more also sets bit 7.
            regData[4] = (byte)((regData[4] & 0x81) | (byte)((int)ds << 1));
            regData[6] = (byte)((regData[6] & 0x81) | (byte)((int)ds << 1));
            regData[8] = (byte)((regData[8] & 0x81) | (byte)((int)ds << 1));


            // Bytes 9 and 10 are then set to a copy of the red word, gain and scan bits included,
            // so the VRed gain merged into byte 9 does not reach the output.
            regData[9] = (byte)(regData[3]);
            regData[10] = (byte)(regData[4]);
            return regData;
        }
        /// <summary>
        /// Returns false with null data for Scan_NoLine, and also for a numeric scan type above 32
        /// when _isSecondReg is true. Otherwise it builds the words as ToBytesSecondReg does, but
        /// with bytes 1 and 2 set to 0xff.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            if (ds == ScanType.Scan_NoLine)
            {
                return false;
            }
            if (_isSecondReg == true)
            {
                if ((int)ds > 32)
                {
                    return false;
                }
            }
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0x0ff;

            data[3] = (byte)ExtendProperty.RedRegValueConfigSecond;
            data[4] = (byte)(ExtendProperty.RedRegValueConfigSecond >> 8);
            data[5] = (byte)ExtendProperty.GreenRegValueConfigSecond;
            data[6] = (byte)(ExtendProperty.GreenRegValueConfigSecond >> 8);
            data[7] = (byte)ExtendProperty.BlueRegValueConfigSecond;
            data[8] = (byte)(ExtendProperty.BlueRegValueConfigSecond >> 8);
            data[9] = (byte)ExtendProperty.VRedRegValueConfigSecond;
            data[10] = (byte)(ExtendProperty.VRedRegValueConfigSecond >> 8);

            {
                data[4] = (byte)((data[4] & 0x81) | (byte)((int)ds << 1));
                data[6] = (byte)((data[6] & 0x81) | (byte)((int)ds << 1));
                data[8] = (byte)((data[8] & 0x81) | (byte)((int)ds << 1));
            }
            {
                data[3] = (byte)((data[3] & 0xe0) | (RedGain & 0x1f));

                data[5] = (byte)((data[5] & 0xe0) | (GreenGain & 0x1f));

                data[7] = (byte)((data[7] & 0xe0) | (BlueGain & 0x1f));

                data[9] = (byte)((data[9] & 0xe0) | (VRedGain & 0x1f));
            }



            // The stored VRed second word is replaced here by a copy of the red word.
            data[9] = (data[3]);
            data[10] = (data[4]);

            return true;
        }

        /// <summary>
        /// Runs the same null, length and chip-code checks as FromBytes; the words are
        /// little-endian and stored whole.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null) return false;
            if (data.Length != DATA_LEN_THIRD_REG) return false;

            int regchip = data[0];
            if (!ChipTypeHelper.IsDefined(regchip)) return false;

            ushort rvalue = 0;
            ushort gvalue = 0;
            ushort bvalue = 0;
            ushort vrvalue = 0;
            rvalue = (ushort)((data[4] << 8) + data[3]);
            gvalue = (ushort)((data[6] << 8) + data[5]);
            bvalue = (ushort)((data[8] << 8) + data[7]);
            vrvalue = (ushort)((data[10] << 8) + data[9]);
            ExtendProperty.RedRegValueConfigSecond = rvalue;
            ExtendProperty.GreenRegValueConfigSecond = gvalue;
            ExtendProperty.BlueRegValueConfigSecond = bvalue;
            ExtendProperty.VRedRegValueConfigSecond = vrvalue;

            // Each gain, VRed included, comes from bits 4-0 of its word; the scan bits in the high
            // bytes are not read back into ds.
            byte red = ( byte)( rvalue & 0x1f );
            byte green = ( byte) (gvalue & 0x1f);
            byte blue = (byte)( bvalue & 0x1f);
            byte vred = (byte)(vrvalue & 0x1f);
            RedGain = red;
            GreenGain = green;
            BlueGain = blue;
            VRedGain = vred;

            return true;
        }
        /// <summary>
        /// Returns false with null data, so this chip has no threshold bytes.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }
        public override void SetConfigChipType()
        {
            _configChipType = chipType;
        }
        #endregion

    }
}
