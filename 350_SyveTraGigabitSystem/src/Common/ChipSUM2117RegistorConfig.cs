/*
 * Serialises register settings for the Chip_SUM2117 type to and from a DATA_LEN byte packet, using
 * two layouts chosen by Extend.IsAdvancedMode. In normal mode, ToBytes packs each colour's gain
 * into the low five bits of a 16-bit word. GetMask packs the vanishing, compensation and current
 * fields through GetExtendPropertyData. In advanced mode, both copy the raw register words held in
 * Extend. FromBytes splits the four little-endian words back into gains, ghost-clear state, the
 * per-colour fields and the raw words, and byte 9 of every outgoing packet carries the mode flag.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSUM2117RegistorConfig : ChipRegistorConfigBase
    {
        public ChipSUM2117ExtendProperty Extend
        {
            get { return _extend; }
            // The setter passes _extend to value.CopyTo and never reassigns the field, so the
            // getter's reference stays current.
            set { value.CopyTo(_extend); }
        }
        private ChipSUM2117ExtendProperty _extend = new ChipSUM2117ExtendProperty();

        public ChipSUM2117RegistorConfig()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
        }
        public ChipSUM2117RegistorConfig(bool isClearGhost, ChipSUM2117ExtendProperty extend)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isClearGhost;
            this.Extend = extend;
        }

        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            // 0xFF >> 3 is 0x1F in normal mode; the advanced branch replaces this byte and byte 2
            // with 0xFF.
            data[1] = (byte)(0xff >> 3);
            data[2] = 0x00;

            if (!_extend.IsAdvancedMode)
            {
                ushort temp = 0;

                //R Gain
                byte RGain = (byte)(this.RedGain >> 3);
                byte GGain = (byte)(this.GreenGain >> 3);
                byte BGain = (byte)(this.BlueGain >> 3);
                byte VRGain = (byte)(this.VRedGain >> 3);

                temp = (ushort)(RGain & 0x1F);
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                // On this path temp never has bits above 4 set, so the 0xFFE0 mask keeps nothing
                // and every high byte comes out zero.
                temp = (ushort)((GGain & 0x1F) | (temp & 0XFFE0));
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                temp = (ushort)((BGain & 0x1F) | (temp & 0XFFE0));
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                temp = (ushort)((VRGain & 0x1F) | (temp & 0XFFE0));
                data[9] = (byte)temp;
                data[10] = (byte)(temp >> 8);
            }
            else
            {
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
            }

            // This runs after both branches and replaces data[9]. In normal mode it drops the VRed
            // gain byte written above; in advanced mode it drops the VRed low byte.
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
            // Bit 15 of the red word gives the ghost-clear state; the same bit also becomes bit 2
            // of RSetVanishing below.
            if ((temp_r & 0x8000) != 0)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }
            // Vanishing is rebuilt from bits 15, 7 and 6 into bits 2, 1 and 0, the reverse of
            // GetExtendPropertyData. Example: red word 0x80C5 gives 1, 1, 1, so RSetVanishing is
            // 7, compensation (bits 8-10) is 0 and the red gain is 0x05 << 3 = 40.
            byte temp_r_0 = (byte)((temp_r >> 15) & 0x01);
            byte temp_r_1 = (byte)((temp_r >> 7) & 0x01);
            byte temp_r_2 = (byte)((temp_r >> 6) & 0x01);

            byte temp_g_0 = (byte)((temp_g >> 15) & 0x01);
            byte temp_g_1 = (byte)((temp_g >> 7) & 0x01);
            byte temp_g_2 = (byte)((temp_g >> 6) & 0x01);

            byte temp_b_0 = (byte)((temp_b >> 15) & 0x01);
            byte temp_b_1 = (byte)((temp_b >> 7) & 0x01);
            byte temp_b_2 = (byte)((temp_b >> 6) & 0x01);

            _extend.RSetVanishing = (byte)((temp_r_0 << 2) | (temp_r_1 << 1) | (temp_r_2));
            _extend.GSetVanishing = (byte)((temp_g_0 << 2) | (temp_g_1 << 1) | (temp_g_2));
            _extend.BSetVanishing = (byte)((temp_b_0 << 2) | (temp_b_1 << 1) | (temp_b_2));
            _extend.RSetVanishingCompensation = (byte)((temp_r >> 8) & 0x07);
            _extend.GSetVanishingCompensation = (byte)((temp_g >> 8) & 0x07);
            _extend.BSetVanishingCompensation = (byte)((temp_b >> 8) & 0x07);
            // Current position, data input and inflection current are bits 5, 11 and 12, read from
            // the red word only; GetMask writes them back into every colour word.
            _extend.SetCurrentPosition = (byte)((temp_r >> 5) & 0x01);
            _extend.SetDataInput = (byte)((temp_r >> 11) & 0x01);
            _extend.InflectionCurrent = (byte)((temp_r >> 12) & 0x01);
            _extend.IsAdvancedMode = (((byte)(temp_vr & 0x01) == 0x01) ? true : false);
            // The raw words are kept so that GetMask can resend them in advanced mode and reuse
            // their bits 13-14 in normal mode.
            _extend.RedRegValueConfigFirst = temp_r;
            _extend.GreenRegValueConfigFirst = temp_g;
            _extend.BlueRegValueConfigFirst = temp_b;
            _extend.VRedRegValueConfigFirst = temp_vr;

            // Five-bit gains scaled by 8 stay within 0-248, so the byte cast loses nothing.
            byte t_r = (byte)(temp_r & 0x1F);
            byte t_g = (byte)(temp_g & 0x1F);
            byte t_b = (byte)(temp_b & 0x1F);
            byte t_vr = (byte)(temp_vr & 0x1F);

            this.RedGain = (byte)(t_r << 3);
            this.GreenGain = (byte)(t_g << 3);
            this.BlueGain = (byte)(t_b << 3);
            this.VRedGain = (byte)(t_vr << 3);

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            // Normal mode keeps bits 13-14 of each stored raw word and fills the rest from the
            // Extend fields, leaving gain bits 0-4 at zero.
            if (!_extend.IsAdvancedMode)
            {
                // R0
                ushort temp = (ushort)((_extend.RedRegValueConfigFirst & 0x6000) | GetExtendPropertyData(_extend, ColorType.Red));
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);

                // G0
                temp = (ushort)((_extend.GreenRegValueConfigFirst & 0x6000) | GetExtendPropertyData(_extend, ColorType.Green));
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);

                // B0
                temp = (ushort)((_extend.BlueRegValueConfigFirst & 0x6000) | GetExtendPropertyData(_extend, ColorType.Blue));
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);

                // VR
                temp = GetExtendPropertyData(_extend, ColorType.VRed);
                data[9] = (byte)temp;
                data[10] = (byte)(temp >> 8);
            }
            else
            {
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
            }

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
        /// Builds one colour word: vanishing bits 0-1 go to bits 6-7 and bit 2 to bit 15,
        /// compensation to bits 8-10, current position to bit 5, data input to bit 11 and
        /// inflection current to bit 12. Each input is masked first, so larger values cannot spill
        /// into other fields. Example: vanishing 5 and compensation 3 give 0x40 | 0x8000 | 0x300 =
        /// 0x8340. Red and VRed both read the R fields, and any type other than Red, VRed or Green
        /// takes the B fields.
        /// </summary>
        private ushort GetExtendPropertyData(ChipSUM2117ExtendProperty extend, ColorType type)
        {
            ushort data = 0;
            if (type == ColorType.Red || type == ColorType.VRed)
            {
                data = (ushort)(((extend.RSetVanishing) & 0x03) << 6);
                data = (ushort)(data | (((extend.RSetVanishing) & 0x04) << 13));
                data = (ushort)(data | ((extend.RSetVanishingCompensation & 0x07) << 8));
                data = (ushort)(data | ((extend.InflectionCurrent & 0x01) << 12));
                data = (ushort)(data | ((extend.SetCurrentPosition & 0x01) << 5));
                data = (ushort)(data | ((extend.SetDataInput & 0x01) << 11));
            }
            else if (type == ColorType.Green)
            {
                data = (ushort)(data | (((extend.GSetVanishing) & 0x03) << 6));
                data = (ushort)(data | (((extend.GSetVanishing) & 0x04) << 13));
                data = (ushort)(data | ((extend.GSetVanishingCompensation & 0x07) << 8));
                data = (ushort)(data | ((extend.InflectionCurrent & 0x01) << 12));
                data = (ushort)(data | ((extend.SetCurrentPosition & 0x01) << 5));
                data = (ushort)(data | ((extend.SetDataInput & 0x01) << 11));
            }
            else
            {
                data = (ushort)(data | (((extend.BSetVanishing) & 0x03) << 6));
                data = (ushort)(data | (((extend.BSetVanishing) & 0x04) << 13));
                data = (ushort)(data | ((extend.BSetVanishingCompensation & 0x07) << 8));
                data = (ushort)(data | ((extend.InflectionCurrent & 0x01) << 12));
                data = (ushort)(data | ((extend.SetCurrentPosition & 0x01) << 5));
                data = (ushort)(data | ((extend.SetDataInput & 0x01) << 11));
            }
            return data;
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
            _configChipType = ChipType.Chip_SUM2117;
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
