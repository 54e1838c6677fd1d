/*
 * Packs red, green, blue and VRed gains into a register frame for the MBI5034 chip and reads them
 * back. ToBytes and FromBytes share one layout: byte 0 holds the chip code set by
 * SetConfigChipType, bytes 1–2 are a fixed pair, and bytes 3–10 hold four little-endian 16-bit
 * words. The low six bits of each word carry a gain divided by four. GetMask supplies a constant
 * companion frame, and this chip has no threshold frame.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5034RegistorConfig : ChipRegistorConfigBase
    {
        public ChipMBI5034RegistorConfig()
        {
            _isUseThreshold = false;
        }

        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x3F;
            data[2] = 0x00;

            ushort temp = 0;
            // Only the top six bits of an 8-bit gain fit in the field, so the two low bits are
            // dropped. RedGain 203 becomes 50 (0x32), and FromBytes turns that back into 200.
            byte bRed = (byte)(RedGain >> 2);
            byte bGreen = (byte)(GreenGain >> 2);
            byte bBlue = (byte)(BlueGain >> 2);
            byte bVRed = (byte)(VRedGain >> 2);

            //红
            temp = (ushort)(bRed & 0x3F);
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);

            //绿
            temp = (ushort)((bGreen & 0x3F) | (temp & 0xFFC0));
            // The word just built kept the previous word's upper bits through the 0xFFC0 mask.
            // Those bits are always zero here, so each word holds only its own gain.
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);

            //蓝
            temp = (ushort)((bBlue & 0x3F) | (temp & 0xFFC0));
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);

            //vred
            temp = (ushort)((bVRed & 0x3F) | (temp & 0xFFC0));
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);

            return data;
        }

        public override bool FromBytes(byte[] data)
        {
            // The length, chip-code and chip-type checks all run before any property changes, so a
            // rejected frame leaves the gains as they were.
            if ((data == null) || (data.Length != DATA_LEN))
            {
                return false;
            }
            if (!ChipTypeHelper.IsDefined(data[0]))
            {
                return false;
            }
            ChipType type = ChipTypeHelper.Parse(data[0].ToString());
            if (type != _configChipType)
            {
                return false;
            }

            ushort redConfig = 0;
            ushort greenConfig = 0;
            ushort blueConfig = 0;
            ushort vredConfig = 0;
            redConfig = (ushort)((data[4] << 8) + data[3]);
            greenConfig = (ushort)((data[6] << 8) + data[5]);
            blueConfig = (ushort)((data[8] << 8) + data[7]);
            vredConfig = (ushort)((data[10] << 8) + data[9]);

            byte redGain = (byte)(redConfig & 0x3F);
            byte greenGain = (byte)(greenConfig & 0x3F);
            byte blueGain = (byte)(blueConfig & 0x3F);
            byte vredGain = (byte)(vredConfig & 0x3F);

            // Multiplying by four restores the scale that ToBytes divided out, so a field of 63
            // gives 252.
            RedGain = (byte)(redGain << 2);
            GreenGain = (byte)(greenGain << 2);
            BlueGain = (byte)(blueGain << 2);
            VRedGain = (byte)(vredGain << 2);
            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;
            data[3] = 0x40;
            data[4] = 0x61;
            data[5] = 0x40;
            data[6] = 0x61;
            data[7] = 0x40;
            data[8] = 0x61;
            data[9] = 0x40;
            data[10] = 0x61;
            return true;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5034;
        }
    }
}
