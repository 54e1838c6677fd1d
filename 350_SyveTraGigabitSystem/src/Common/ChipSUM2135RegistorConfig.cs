/*
 * Produces the SUM2135 third-register frame and inherits everything else from the SUM2033
 * configuration. Byte 0 carries the chip type and bytes 1-2 are 0xff. Bytes 3-10 hold
 * little-endian words for red, green, blue and VRed. Normal mode builds these words with
 * GetThirdCofgRgData from each colour's extend properties, while advanced mode takes the stored
 * raw words. After either branch, the double-rate flag and the advanced-mode flag overwrite
 * specific bits.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipSUM2135RegistorConfig : ChipSUM2033RegistorConfig
    {
        /// <summary>
        /// Forwards all arguments to the SUM2033 constructor without adding state.
        /// </summary>
        public ChipSUM2135RegistorConfig(ScanType scanType, int partNumPerRef, ChipSUM2033ExtendProperty extendProperty)
            : base(scanType, partNumPerRef, extendProperty) { }

        public override byte[] ToBytesThirdReg()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!_extendProperty.IsAdvancedMode)
            {
                data[1] = 0xff;
                data[2] = 0xff;

                // The red and VRed words are built from the same red properties and raw word, so
                // they begin equal.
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

                // Bit 2 of the red, green and blue low bytes follows IsDoubleRate and replaces the
                // lowest GCLKFrequency bit packed there; VRed keeps its packed bit.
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
                // Advanced mode copies the raw words; bytes 3-4 carry the red word.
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
            // Bit 0 of byte 9 is set in advanced mode and cleared otherwise. A raw VRed word of
            // 0x5678 therefore goes out with low byte 0x79.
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
        /// Each field is shifted into place and ORed without masking: SystemRetainsThird at bit 0,
        /// VanishingMode's low bits at 0-1, GCLKFrequency from bit 2, OpenCircuitCheck from bit 7,
        /// CurrentSynchronou from bit 12 and ConstantSettings from bit 14.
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
                // Bit 2 of VanishingMode lands at bit 6: VanishingMode 6 contributes 0x40 here and
                // 2 below, giving 0x42.
                result = (ushort)(result | ((extend.RedProperty.VanishingMode & 0x4) << 4));
                result = (ushort)(result | extend.RedProperty.GCLKFrequency << 2);
                result = (ushort)(result | (extend.RedProperty.VanishingMode & 0x3));
                // Mask 0xF38 takes bits 3-5 and 8-11 from the stored raw word, since no property
                // sets them.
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
        /// This chip type is written into byte 0 of the third-register frame.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SUM2135;
        }

    }
}
