/*
 * Converts SM16227 register settings to and from fixed-length byte arrays. The settings are the
 * ChipSM16227ExtendProperty fields plus the gains inherited from the base class. ToBytes writes
 * either the 5-bit gains or the stored raw words, depending on IsAdvancedMode. FromBytes unpacks
 * an array into the raw words, the 2-bit fields and the gains, and GetMask recombines them into
 * words. The numeric scan type in ds decides whether GetMask builds anything at all.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16227RegistorConfig : ChipMBI5052RegistorConfig
    {
        public ChipSM16227ExtendProperty ExtendProperty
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
        private ChipSM16227ExtendProperty _extendProperty = new ChipSM16227ExtendProperty();
        #region ChipRegistorConfig 成员
        /// <summary>
        /// Starts as SM16227, but the constructor overwrites it with its chip argument;
        /// SetConfigChipType copies it back into _configChipType.
        /// </summary>
        private ChipType chipType = ChipType.Chip_SM16227;
        /// <summary>
        /// Assigns extendProperty directly to the field, whereas the ExtendProperty setter goes
        /// through CopyTo. Ghost-clear support is switched off here, and ds keeps the scan type
        /// that GetMask checks.
        /// </summary>
        public ChipSM16227RegistorConfig(ChipType chip, ScanType scanType, bool _isStarSwipPoint, bool isClearGhost, ChipSM16227ExtendProperty extendProperty)
            : base()
        {
            this.chipType = chip;
            this._configChipType = chip;
            this._isClearGhost = isClearGhost;
            this.ds = scanType;
            this._extendProperty = extendProperty;
            this._isSupportGhostClear = false;
        }
        /// <summary>
        /// The output has DATA_LEN bytes: byte 0 is the configured chip code, and bytes 1 and 2 are
        /// 0xf8 and 0 in both modes.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] registordata = new byte[DATA_LEN];
            registordata[0] = (byte)_configChipType;
            if (ExtendProperty.IsAdvancedMode == false)
            {
                registordata[1] = 0xf8;
                registordata[2] = 0;
                ushort temp = 0;
                byte redgain = (byte)RedGain;
                byte greengain = (byte)GreenGain;
                byte bluegain = (byte)BlueGain;
                byte vredgain = (byte)VRedGain;
                // Each gain fills bits 7-3 of its word's low byte, and the high byte stays 0.
                // RedGain 31 gives 0xF8, while 37 gives 0x128 & 0xf8 = 0x28, so only the low 5
                // bits survive.
                temp = (ushort)((redgain << 3) & 0xf8);
                registordata[3] = (byte)temp;
                registordata[4] = (byte)(temp >> 8);
                temp = (ushort)((greengain << 3) & 0xf8);
                registordata[5] = (byte)temp;
                registordata[6] = (byte)(temp >> 8);
                temp = (ushort)((bluegain << 3) & 0xf8);
                registordata[7] = (byte)temp;
                registordata[8] = (byte)(temp >> 8);
                temp = (ushort)((vredgain << 3) & 0xf8);
                registordata[9] = (byte)temp;
                registordata[10] = (byte)(temp >> 8);
            }
            else
            {
                registordata[1] = 0xf8;
                registordata[2] = 0;
                // Advanced mode writes all four stored words unchanged, low byte first, VRed
                // included.
                registordata[3] = (byte)ExtendProperty.RedRegValueConfigFirst;
                registordata[4] = (byte)(ExtendProperty.RedRegValueConfigFirst >> 8);
                registordata[5] = (byte)ExtendProperty.GreenRegValueConfigFirst;
                registordata[6] = (byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);
                registordata[7] = (byte)ExtendProperty.BlueRegValueConfigFirst;
                registordata[8] = (byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);
                registordata[9] = (byte)ExtendProperty.VRedRegValueConfigFirst;
                registordata[10] = (byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
            }
            return registordata;
        }
        /// <summary>
        /// Rejects null data, any length other than DATA_LEN_THIRD_REG and an undefined chip code
        /// in byte 0. Byte 0 is not compared with _configChipType.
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
            // Words are little-endian, with the low byte at the lower index, and are stored whole
            // before being split.
            rvalue = (ushort)(data[3] + (data[4] << 8));
            gvalue = (ushort)(data[5] + (data[6] << 8));
            bvalue = (ushort)(data[7] + (data[8] << 8));
            vrvalue = (ushort)(data[9] + (data[10] << 8));
            ExtendProperty.RedRegValueConfigFirst = rvalue;
            ExtendProperty.GreenRegValueConfigFirst = gvalue;
            ExtendProperty.BlueRegValueConfigFirst = bvalue;
            ExtendProperty.VRedRegValueConfigFirst = vrvalue;

            // Each word's layout is: bits 15-14 first ghost field, 13-12 offset, 11-10 first
            // compensation, 9-8 second ghost field, 7-3 gain. Bits 2-0 stay only in the raw word.
            // For example, 0xD6E8 gives 3, 1, 1, 2 and gain 29.
            _extendProperty.RUnderEliminateGhostOne = (rvalue >> 14) & 0x3;
            _extendProperty.GUnderEliminateGhostOne = (gvalue >> 14) & 0x3;
            _extendProperty.BUnderEliminateGhostOne = (bvalue >> 14) & 0x3;
            _extendProperty.RUnderEliminateGhostTwo = (rvalue >> 8) & 0x03;
            _extendProperty.GUnderEliminateGhostTwo = (gvalue >> 8) & 0x03;
            _extendProperty.BUnderEliminateGhostTwo = (bvalue >> 8) & 0x03;
            _extendProperty.ROffsetCompsation = (rvalue >> 12) & 0x03;
            _extendProperty.GOffsetCompsation = (gvalue >> 12) & 0x03;
            _extendProperty.BOffsetCompsation = (bvalue >> 12) & 0x03;
            _extendProperty.RFirstCompsation = (rvalue >> 10) & 0x3;
            _extendProperty.GFirstCompsation = (gvalue >> 10) & 0x3;
            _extendProperty.BFirstCompsation = (bvalue >> 10) & 0x3;
            RedGain = (byte)((rvalue >> 3) & 0x1f);
            GreenGain = (byte)((gvalue >> 3) & 0x1f);
            BlueGain = (byte)((bvalue >> 3) & 0x1f);
            // VRedGain is copied from the red gain; the VRed word at bytes 9-10 is not decoded
            // into a gain.
            VRedGain = RedGain;
            return true;
        }
        /// <summary>
        /// Returns false with null data if ds is Scan_NoLine or its numeric value is above 64.
        /// Otherwise it returns true with a DATA_LEN_THIRD_REG array whose bytes 1 and 2 are 0x07
        /// and 0xff.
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
            data[1] = 0x07;
            data[2] = 0xff;

            if (ExtendProperty.IsAdvancedMode == true)
            {
                data[3] = (byte)ExtendProperty.RedRegValueConfigFirst;
                data[4] = (byte)(ExtendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)ExtendProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)ExtendProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)ExtendProperty.VRedRegValueConfigFirst;
                data[10] = (byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
            }
            else
            {
                // Keeps bits 2-0 of each stored word and ORs in the fields and the gain at the
                // positions FromBytes reads them from. Nothing is masked, so a gain above 31
                // carries into bit 8 and up. Bytes 9 and 10 stay 0 in this branch.
                ushort tempValue = (ushort)(ExtendProperty.RedRegValueConfigFirst & 0x7);
                tempValue = (ushort)(tempValue | (ExtendProperty.RUnderEliminateGhostOne << 14) | (ExtendProperty.RUnderEliminateGhostTwo << 8) | (ExtendProperty.ROffsetCompsation << 12) | (ExtendProperty.RFirstCompsation << 10) | (RedGain << 3));
                data[3] = (byte)tempValue;
                data[4] = (byte)(tempValue >> 8);
                tempValue = (ushort)(ExtendProperty.GreenRegValueConfigFirst & 0x7);
                tempValue = (ushort)(tempValue | (ExtendProperty.GUnderEliminateGhostOne << 14) | (ExtendProperty.GUnderEliminateGhostTwo << 8) | (ExtendProperty.GOffsetCompsation << 12) | (ExtendProperty.GFirstCompsation << 10) | (GreenGain << 3));
                data[5] = (byte)tempValue;
                data[6] = (byte)(tempValue >> 8);
                tempValue = (ushort)(ExtendProperty.BlueRegValueConfigFirst & 0x7);
                tempValue = (ushort)(tempValue | (ExtendProperty.BUnderEliminateGhostOne << 14) | (ExtendProperty.BUnderEliminateGhostTwo << 8) | (ExtendProperty.BOffsetCompsation << 12) | (ExtendProperty.BFirstCompsation << 10) | (BlueGain << 3));
                data[7] = (byte)tempValue;
                data[8] = (byte)(tempValue >> 8);
            }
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
