/*
 * Packs colour-gain, threshold and brightness settings for the Chip_ISA2020 type into a DATA_LEN
 * byte packet and reads them back. It builds on the settings inherited from
 * ChipMBI5040RegistorConfig. ToBytes builds one 16-bit word whose high byte carries fixed flag
 * bits and the threshold grade, and whose bits 1-6 carry one colour's gain at a time. FromBytes
 * undoes that layout after checking the packet length and chip type. Extend holds the brightness
 * gain, which travels on its own in byte 3.
 */
using SyveTra.GigabitSystem.DataClass;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class Chip2020RegistorConfig : ChipMBI5040RegistorConfig
    {
        /// <summary>
        /// The setter passes _extend to value.CopyTo and never reassigns the field, so a reference
        /// taken from the getter stays the instance this config uses.
        /// </summary>
        public Chip2020ExtendProperty Extend
        {
            get { return _extend; }
            set { value.CopyTo(_extend); }
        }
        private Chip2020ExtendProperty _extend = new Chip2020ExtendProperty();

        public Chip2020RegistorConfig()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
        }

        public Chip2020RegistorConfig(Chip2020ExtendProperty extend)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            this.Extend = extend;
        }

        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;
            data[1] = 0x7e;
            data[2] = 0x03; //00000011

            // Bits 15, 14 and 10 start set, and the grade from the switch below lands in bits 8-9,
            // so Grade2 gives 0xC600.
            ushort temp = 0xC400; //14位默认0x03,15位默认0x01,清除Ghost
            //阈值等级
            int j = 1;
            switch (_threshold)
            {
                case ThresholdType.Grade1:
                    j = 1;
                    break;
                case ThresholdType.Grade2:
                    j = 2;
                    break;
                case ThresholdType.Grade3:
                    j = 3;
                    break;
                default:
                    j = 1;
                    break;
            }
            temp = (ushort)(temp | (j << 8));

            byte rGain = (byte)(this.RedGain >> 2);
            byte gGain = (byte)(this.GreenGain >> 2);
            byte bGain = (byte)(this.BlueGain >> 2);
            byte vrGain = (byte)(this.VRedGain >> 2);

            // Each gain is cut to six bits and placed in bits 1-6. Example: RedGain 0x80 gives
            // 0x20, shifted to 0x40, so with Grade1 temp is 0xC540 and data[4] is 0xC5.
            temp = (ushort)((rGain << 1) & 0x7E | temp);

            //R亮度校正系数R0	8bitR
            data[3] = (byte)_extend.BrightnessGain;
            //R电流增益R1
            data[4] = (byte)(temp >> 8);

            // Masking with 0xFF81 clears the previous colour's bits 1-6 but keeps the high byte
            // and bits 0 and 7, so every colour carries the same flag and threshold byte.
            temp = (ushort)((gGain << 1) & 0x7E | (temp & 0xff81));
            //G亮度校正系数G0	8bitG
            data[5] = (byte)temp;
            //G电流增益G1
            data[6] = (byte)(temp >> 8);

            temp = (ushort)((bGain << 1) & 0x7E | (temp & 0xff81));
            //B亮度校正系数B0	8bitB
            data[7] = (byte)temp;
            //B电流增益B1
            data[8] = (byte)(temp >> 8);

            temp = (ushort)((vrGain << 1) & 0x7E | (temp & 0xff81));
            //VR亮度校正系数R0	8bitVR
            data[9] = (byte)temp;
            //VR电流增益R1
            data[10] = (byte)(temp >> 8);

            return data;
        }

        public override bool FromBytes(byte[] data)
        {

            // Rejects null, a wrong length, an undefined chip-type byte, or one naming a different
            // chip than _configChipType; nothing is changed on those paths.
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
            _extend.BrightnessGain = data[3];

            ushort temp_r, temp_g, temp_b, temp_vr;
            temp_r = 0;
            temp_g = 0;
            temp_b = 0;
            temp_vr = 0;

            // The low part comes from the current RedGain, not from data, so decoding leaves the
            // red gain at its own bits 2-7.
            temp_r = (ushort)((data[4] << 8) + ((this.RedGain >> 1) & 0x7E));
            temp_g = (ushort)((data[6] << 8) + data[5]);
            temp_b = (ushort)((data[8] << 8) + data[7]);
            temp_vr = (ushort)((data[10] << 8) + data[9]);

            // Each decode takes bits 1-6 and scales back by 4, the inverse of ToBytes: data[5] =
            // 0x40 gives 0x20 and a GreenGain of 0x80.
            byte t_r = (byte)((temp_r >> 1) & 0x3F);
            byte t_g = (byte)((temp_g >> 1) & 0x3F);
            byte t_b = (byte)((temp_b >> 1) & 0x3F);
            byte t_vr = (byte)((temp_vr >> 1) & 0x3F);

            this.RedGain = (byte)(t_r << 2);
            this.GreenGain = (byte)(t_g << 2);
            this.BlueGain = (byte)(t_b << 2);
            this.VRedGain = (byte)(t_vr << 2);

            //阈值等级
            switch ((byte)((temp_vr >> 8) & 0x03))
            {
                // The grade comes from bits 8-9 of the VR word, i.e. the low two bits of data[10];
                // 0 falls back to Grade1, and 0xC6 gives Grade2.
                case 1:
                    Threshold = ThresholdType.Grade1;
                    break;
                case 2:
                    Threshold = ThresholdType.Grade2;
                    break;
                case 3:
                    Threshold = ThresholdType.Grade3;
                    break;
                default:
                    Threshold = ThresholdType.Grade1;
                    break;
            }
            return true;
        }

        public override void SetConfigChipType()
        {
            // FromBytes accepts only packets whose first byte parses to this value.
            _configChipType = ChipType.Chip_ISA2020;
        }
    }
}
