/*
 * Encodes red, green, blue and VRed gains for the SUM2018 chip in the same layout as the MBI5034
 * config. Byte 0 holds the chip code from SetConfigChipType and bytes 1–2 a fixed pair. Bytes 3–10
 * hold four little-endian words with a quarter gain in their low six bits. FromBytes reverses
 * this, GetMask returns constant bytes, and no threshold frame is produced.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipSUM2018RegistorConfig : ChipRegistorConfigBase
    {
        public ChipSUM2018RegistorConfig()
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
            // Dividing by four drops the two low bits. GreenGain 130 becomes 32 (0x20), and
            // FromBytes restores it as 128.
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
            // The 0xFFC0 mask kept the previous word's upper bits, which are zero here, so only
            // the gain occupies each word.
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
            // A null or wrong-length frame, an unknown chip code or another chip's code returns
            // false before any gain changes.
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

            // Only the low six bits count, and whatever fills bits 6–15 of a word is ignored.
            byte redGain = (byte)(redConfig & 0x3F);
            byte greenGain = (byte)(greenConfig & 0x3F);
            byte blueGain = (byte)(blueConfig & 0x3F);
            byte vredGain = (byte)(vredConfig & 0x3F);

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
            // The mask frame is the chip code followed by constant bytes, independent of the
            // current gains.
            data[3] = 0;
            data[4] = 0x83;
            data[5] = 0;
            data[6] = 0x88;
            data[7] = 0;
            data[8] = 0x88;
            data[9] = 0;
            data[10] = 0x83;
            return true;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SUM2018;
        }
    }
}
