/*
 * Encodes red, green, blue and VRed gains plus a threshold grade into a register frame for the
 * MBI5040 chip, and decodes it again. Each of the four little-endian words at bytes 3–10 holds a
 * gain divided by four in bits 1–6. All four words share one high byte, which carries the
 * threshold grade in bits 8–9. GetThresholdByte reuses the ToBytes payload under a different pair
 * in bytes 1–2, and GetMask returns a constant frame.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5040RegistorConfig : ChipRegistorConfigBase
    {
        public ChipMBI5040RegistorConfig()
        {
            // There are three grades, matching the three cases that ToBytes and FromBytes map to
            // the values 1–3.
            _isUseThreshold = true;
            _thresholdGradeCount = 3;
            _threshold = ThresholdType.Grade1;
        }

        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x7E;
            data[2] = 0x03;

            // These are fixed high-byte bits, and the grade is ORed in below. For example, Grade2
            // gives 0xC400 | 0x0200 = 0xC600.
            ushort temp = 0xC400;
            int thresholdData = 1;
            switch (_threshold)
            {
                case ThresholdType.Grade1:
                    thresholdData = 1;
                    break;
                case ThresholdType.Grade2:
                    thresholdData = 2;
                    break;
                case ThresholdType.Grade3:
                    thresholdData = 3;
                    break;
                // Any other enum value is written as grade 1.
                default:
                    thresholdData = 1;
                    break;
            }
            temp = (ushort)((thresholdData << 8) | temp);

            //red,green,blue
            byte bEntity = (byte)(RedGain >> 2);
            byte bEntity1 = (byte)(GreenGain >> 2);
            byte bEntity2 = (byte)(BlueGain >> 2);
            byte bEntity3 = (byte)(VRedGain >> 2);
            // The gain is shifted into bits 1–6. RedGain 200 gives 50, then 100 (0x64), so with
            // Grade2 the word is 0xC664 and bytes 3–4 become 0x64, 0xC6.
            temp = (ushort)(((bEntity << 1) & 0x7E) | temp);
            data[3] = (byte)temp;
            data[4] = (byte)(temp >> 8);

            // Mask 0xFF81 keeps the high byte with the threshold, plus bits 0 and 7 from the
            // previous word, while clearing the old gain bits. As a result all four words share
            // the same high byte.
            temp = (ushort)(((bEntity1 << 1) & 0x7E) | (temp & 0xFF81));
            data[5] = (byte)temp;
            data[6] = (byte)(temp >> 8);

            temp = (ushort)(((bEntity2 << 1) & 0x7E) | (temp & 0xFF81));
            data[7] = (byte)temp;
            data[8] = (byte)(temp >> 8);

            temp = (ushort)(((bEntity3 << 1) & 0x7E) | (temp & 0xFF81));
            data[9] = (byte)temp;
            data[10] = (byte)(temp >> 8);

            return data;
        }

        public override bool FromBytes(byte[] data)
        {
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

            // Bits 1–6 hold the gain, and multiplying by four restores the ToBytes scale. So 0x64
            // yields 50 and then 200, having lost the two low bits of the original gain.
            byte redBGR = (byte)((redConfig >> 1) & 0x3F);
            byte greenBGR = (byte)((greenConfig >> 1) & 0x3F);
            byte blueBGR = (byte)((blueConfig >> 1) & 0x3F);
            byte vredBGR = (byte)((vredConfig >> 1) & 0x3F);
            RedGain = (byte)(redBGR << 2);
            GreenGain = (byte)(greenBGR << 2);
            BlueGain = (byte)(blueBGR << 2);
            VRedGain = (byte)(vredBGR << 2);

            // The grade is read only from bits 8–9 of the VRed word. For a high byte of 0xC6 those
            // bits are 2, giving Grade2, and a value of 0 falls back to Grade1.
            int tempData = ((vredConfig >> 8) & 0x03);
            switch (tempData)
            {
                case 0x01:
                    Threshold = ThresholdType.Grade1;
                    break;
                case 0x02:
                    Threshold = ThresholdType.Grade2;
                    break;
                case 0x03:
                    Threshold = ThresholdType.Grade3;
                    break;
                default:
                    Threshold = ThresholdType.Grade1;
                    break;
            }
            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x81;
            data[2] = 0xFC;
            data[3] = 0x00;
            data[4] = 0xC4;
            data[5] = 0x00;
            data[6] = 0xC4;
            data[7] = 0x00;
            data[8] = 0xC4;
            data[9] = 0x00;
            data[10] = 0xC4;
            return true;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            // The result has the same gain and threshold words as ToBytes, with only bytes 1–2
            // replaced by 0x00, 0x03. ToBytes here always returns an array, so this method returns
            // true.
            byte[] tempData = ToBytes();
            if (tempData != null)
            {
                tempData[1] = 0x00;
                tempData[2] = 0x03;
                data = tempData;
                return true;
            }
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5040;
        }
    }
}
