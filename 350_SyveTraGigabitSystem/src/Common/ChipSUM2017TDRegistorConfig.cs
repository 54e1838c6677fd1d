/*
 * Serialises register settings for the Chip_SUM2017TD type to and from a DATA_LEN byte packet. The
 * four colour registers travel as raw 16-bit words, low byte first, in bytes 3-10, with byte 9
 * replaced by the advanced-mode flag. FromBytes reads them back into Extend and also derives each
 * base-class colour gain from a word's low six bits. GetMask produces the same register bytes with
 * both header bytes set to 0xFF. This chip supplies no threshold bytes.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSUM2017TDRegistorConfig : ChipRegistorConfigBase
    {
        public ChipSUM2017TDExtendProperty Extend
        {
            get { return _extend; }
            // The setter passes _extend to value.CopyTo and never reassigns the field.
            set { value.CopyTo(_extend); }
        }
        private ChipSUM2017TDExtendProperty _extend = new ChipSUM2017TDExtendProperty();

        public ChipSUM2017TDRegistorConfig()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = false;
        }
        public ChipSUM2017TDRegistorConfig(bool isClearGhost, ChipSUM2017TDExtendProperty extend)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = false;
            _isClearGhost = isClearGhost;
            this.Extend = extend;
        }

        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            // 0xFF >> 2 is 0x3F; GetMask sends 0xFF in this byte instead.
            data[1] = (byte)(0xff >> 2);
            data[2] = 0x00;

            // Each register word goes low byte first, so 0x1234 becomes 0x34 then 0x12.
            data[3] = (byte)(Extend.RedRegValueConfigFirst);
            data[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);
            data[5] = (byte)(Extend.GreenRegValueConfigFirst);
            data[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);
            data[7] = (byte)(Extend.BlueRegValueConfigFirst);
            data[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);
            data[9] = (byte)(Extend.VRedRegValueConfigFirst);
            data[10] = (byte)(Extend.VRedRegValueConfigFirst >> 8);

            // This overwrites the VRed low byte written above with the mode flag, leaving only the
            // VRed high byte in data[10].
            if (this.Extend.IsAdvancedMode)
            {
                data[9] = 0x01;
            }
            else
            {
                data[9] = 0x00;
            }
            return data;
        }

        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            int chipTypeValue = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeValue))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(chipTypeValue.ToString()) != _configChipType)
            {
                return false;
            }
            ushort temp_r, temp_g, temp_b, temp_vr;
            temp_r = 0;
            temp_g = 0;
            temp_b = 0;
            temp_vr = 0;
            temp_r = (ushort)((data[4] << 8) + data[3]);
            temp_g = (ushort)((data[6] << 8) + data[5]);
            temp_b = (ushort)((data[8] << 8) + data[7]);
            temp_vr = (ushort)((data[10] << 8) + data[9]);
            // Bit 0 of the VRed word is the mode flag that ToBytes and GetMask place in data[9].
            _extend.IsAdvancedMode = (((byte)(temp_vr & 0x01) == 0x01) ? true : false);
            _extend.RedRegValueConfigFirst = temp_r;
            _extend.GreenRegValueConfigFirst = temp_g;
            _extend.BlueRegValueConfigFirst = temp_b;
            _extend.VRedRegValueConfigFirst = temp_vr;

            // Only the low six bits become a gain, scaled by 8, and the byte cast keeps eight
            // bits. So 0x1A gives 208, while 0x25 (296) wraps to 40.
            byte t_r = (byte)(temp_r & 0x3F);
            byte t_g = (byte)(temp_g & 0x3F);
            byte t_b = (byte)(temp_b & 0x3F);
            byte t_vr = (byte)(temp_vr & 0x3F);

            this.RedGain = (byte)(t_r << 3);
            this.GreenGain = (byte)(t_g << 3);
            this.BlueGain = (byte)(t_b << 3);
            this.VRedGain = (byte)(t_vr << 3);

            return true;
        }

        /// <summary>
        /// Uses the same register layout as ToBytes, with bytes 1 and 2 both 0xFF, and always
        /// returns true.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            data[3] = (byte)(Extend.RedRegValueConfigFirst);
            data[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);

            data[5] = (byte)(Extend.GreenRegValueConfigFirst);
            data[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);

            data[7] = (byte)(Extend.BlueRegValueConfigFirst);
            data[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);

            data[9] = (byte)(Extend.VRedRegValueConfigFirst);
            data[10] = (byte)(Extend.VRedRegValueConfigFirst >> 8);
            if (this.Extend.IsAdvancedMode)
            {
                data[9] = 0x01;
            }
            else
            {
                data[9] = 0x00;
            }
            return true;
        }

        /// <summary>
        /// This chip has no threshold bytes: data is null and the result is false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            // FromBytes rejects any packet whose first byte does not parse to this value.
            _configChipType = ChipType.Chip_SUM2017TD;
        }

        private enum ColorType
        {
            Red = 0,
            Green,
            Blue,
            VRed
        }
    }
}
