/*
 * Builds the SUM2035 third configuration register and inherits all other register handling from
 * the SUM2033 class. The frame carries the chip type in byte 0 and 0xff in bytes 1-2. Bytes 3-10
 * hold one little-endian 16-bit word each for red, green, blue and VRed. In normal mode
 * GetThirdCofgRgData packs each word from the colour's extend properties; in advanced mode the
 * stored raw third-register words are copied. In both modes, fixed bits are then overwritten by
 * the double-rate and advanced-mode flags.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipSUM2035RegistorConfig : ChipSUM2033RegistorConfig
    {
        /// <summary>
        /// Passes every argument to the SUM2033 constructor; this class adds no fields.
        /// </summary>
        public ChipSUM2035RegistorConfig(ScanType scanType, int partNumPerRef, ChipSUM2033ExtendProperty extendProperty)
            : base(scanType, partNumPerRef, extendProperty) { }

        public override byte[] ToBytesThirdReg()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!_extendProperty.IsAdvancedMode)
            {
                data[1] = 0xff;
                data[2] = 0xff;

                // VRed reuses the red properties and red raw word, so bytes 3-4 and 9-10 start out
                // identical.
                ushort tmp = GetThirdCofgRgData(LEDColorType.Red, _extendProperty);
                data[3] = (byte)tmp;
                data[4] = (byte)(tmp >> 8);

                tmp = GetThirdCofgRgData(LEDColorType.Green, _extendProperty);
                data[5] = (byte)tmp;
                data[6] = (byte)(tmp >> 8);

                tmp = GetThirdCofgRgData(LEDColorType.Blue, _extendProperty);
                data[7] = (byte)tmp;
                data[8] = (byte)(tmp >> 8);

                tmp = GetThirdCofgRgData(LEDColorType.VRed, _extendProperty);
                data[9] = (byte)tmp;
                data[10] = (byte)(tmp >> 8);

                // IsDoubleRate owns bit 2 of the red, green and blue low bytes and replaces
                // whatever GCLKFrequency's lowest bit put there; the VRed byte is left as packed.
                if (_extendProperty.IsDoubleRate)
                {
                    data[3] = (byte)(data[3] | 4);
                    data[5] = (byte)(data[5] | 4);
                    data[7] = (byte)(data[7] | 4);
                }
                else
                {
                    data[3] = (byte)(data[3] & 0xfb);
                    data[5] = (byte)(data[5] & 0xfb);
                    data[7] = (byte)(data[7] & 0xfb);
                }
            }
            else
            {
                // In advanced mode the stored raw register words are sent as they are; bytes 3-4
                // take the red word.
                data[1] = 0xff;
                data[2] = 0xff;
                data[3] = (byte)_extendProperty.RedRegValueConfigThird;
                data[4] = (byte)(_extendProperty.RedRegValueConfigThird >> 8);
                data[5] = (byte)_extendProperty.GreenRegValueConfigThird;
                data[6] = (byte)(_extendProperty.GreenRegValueConfigThird >> 8);
                data[7] = (byte)_extendProperty.BlueRegValueConfigThird;
                data[8] = (byte)(_extendProperty.BlueRegValueConfigThird >> 8);
                data[9] = (byte)_extendProperty.VRedRegValueConfigThird;
                data[10] = (byte)(_extendProperty.VRedRegValueConfigThird >> 8);
            }
            // Bit 0 of the VRed low byte marks advanced mode in both branches. So even a raw VRed
            // word changes: 0x1234 is sent with low byte 0x35.
            if (_extendProperty.IsAdvancedMode)
            {
                data[9] = (byte)(data[9] | 1);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return data;
        }

        /// <summary>
        /// Fields are ORed in without masking. SystemRetainsThird goes in unshifted and
        /// VanishingMode's low two bits fill bits 0-1. GCLKFrequency starts at bit 2,
        /// OpenCircuitCheck at bit 7, CurrentSynchronou at bit 12 and ConstantSettings at bit 14.
        /// </summary>
        private ushort GetThirdCofgRgData(LEDColorType colorType, ChipSUM2033ExtendProperty extend)
        {
            ushort result = 0;
            if (colorType == LEDColorType.Red || colorType == LEDColorType.VRed)
            {
                result = (ushort)(extend.RedProperty.SystemRetainsThird);
                result = (ushort)(result | extend.RedProperty.ConstantSettings << 14);
                result = (ushort)(result | extend.RedProperty.CurrentSynchronou << 12);
                result = (ushort)(result | extend.RedProperty.OpenCircuitCheck << 7);
                // VanishingMode's bit 2 moves to bit 6: a VanishingMode of 5 contributes 0x40 here
                // and 1 below, giving 0x41.
                result = (ushort)(result | ((extend.RedProperty.VanishingMode & 0x4) << 4));
                result = (ushort)(result | extend.RedProperty.GCLKFrequency << 2);
                result = (ushort)(result | (extend.RedProperty.VanishingMode & 0x3));
                // Bits 3-5 and 8-11, selected by 0xF38, come from the stored raw word rather than
                // from any property.
                result = (ushort)(result | (extend.RedRegValueConfigThird & 0xF38));

            }
            else if (colorType == LEDColorType.Green)
            {
                result = (ushort)(result | extend.GreenProperty.SystemRetainsThird);
                result = (ushort)(result | extend.GreenProperty.ConstantSettings << 14);
                result = (ushort)(result | extend.GreenProperty.CurrentSynchronou << 12);
                result = (ushort)(result | extend.GreenProperty.OpenCircuitCheck << 7);
                result = (ushort)(result | ((extend.GreenProperty.VanishingMode & 0x4) << 4));
                result = (ushort)(result | extend.GreenProperty.GCLKFrequency << 2);
                result = (ushort)(result | (extend.GreenProperty.VanishingMode & 0x3));
                result = (ushort)(result | (extend.GreenRegValueConfigThird & 0xF38));

            }
            else
            {
                result = (ushort)(result | extend.BlueProperty.SystemRetainsThird);
                result = (ushort)(result | extend.BlueProperty.ConstantSettings << 14);
                result = (ushort)(result | extend.BlueProperty.CurrentSynchronou << 12);
                result = (ushort)(result | extend.BlueProperty.OpenCircuitCheck << 7);
                result = (ushort)(result | ((extend.BlueProperty.VanishingMode & 0x4) << 4));
                result = (ushort)(result | extend.BlueProperty.GCLKFrequency << 2);
                result = (ushort)(result | (extend.BlueProperty.VanishingMode & 0x3));
                result = (ushort)(result | (extend.BlueRegValueConfigThird & 0xF38));
            }
            return result;
        }

        /// <summary>
        /// This is the chip type written into byte 0 of the third-register frame.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SUM2035;
        }

    }
}
