/*
 * Converts the MBI5036 register settings to a DATA_LEN buffer and back. Byte 0 holds the chip
 * type, bytes 1-2 are fixed, and bytes 3-10 are four 16-bit words, low byte first, for red, green,
 * blue and VRed. ToBytes puts a two-bit threshold grade and fixed bits into the upper bits of
 * every word, and a 6-bit gain into the low six bits of each word. FromBytes reverses this but
 * reads the grade from the VRed word only. _configChipType, set by SetConfigChipType, must be in
 * place before either method runs, because ToBytes writes it and FromBytes rejects any other type.
 */
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5036RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Four grades match the two-bit field that ToBytes writes at bits 14-15.
        /// </summary>
        public ChipMBI5036RegistorConfig()
        {
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
        }

        public override byte[] ToBytes()
        {
            int threshold = 0;
            ushort temp = 0;
            // Grades 1-4 become field values 0-3; any other value falls back to 0, the same as
            // Grade1.
            switch (Threshold)
            {
                case GigabitSystem.Common.ThresholdType.Grade1:
                    threshold = 0;
                    break;
                case GigabitSystem.Common.ThresholdType.Grade2:
                    threshold = 1;
                    break;
                case GigabitSystem.Common.ThresholdType.Grade3:
                    threshold = 2;
                    break;
                case GigabitSystem.Common.ThresholdType.Grade4:
                    threshold = 3;
                    break;
                default:
                    threshold = 0;
                    break;
            }

            byte[] buffer = new byte[DATA_LEN];
            buffer[0] = (byte)_configChipType;
            buffer[1] = 0x3f;//换位灰度 高2位
            buffer[2] = 0xc0;//换位灰度 低8位
            // Every word shares these upper bits: the grade in bits 14-15 plus the fixed bits
            // 0x3c00 and 0x0140. Example: Grade3 gives 2 << 14 = 0x8000, which becomes 0xBD40 with
            // the fixed bits added.
            temp = (ushort)(threshold << 14);
            temp |= 0x3c00;
            temp |= 0x0140;

            // Each 8-bit gain loses its low two bits to fit six; RedGain 200 becomes 50 (0x32).
            byte r_gain = (byte)(RedGain >> 2);
            byte g_gain = (byte)(GreenGain >> 2);
            byte b_gain = (byte)(BlueGain >> 2);
            byte v_gain = (byte)(VRedGain >> 2);

            // Masking with 0xffc0 keeps the shared upper bits and swaps in only the next color's
            // six gain bits. Continuing the example, red gives 0xBD72, stored as 0x72 then 0xBD.
            temp = (ushort)((byte)(r_gain & 0x3f) | temp);
            buffer[3] = (byte)temp;
            buffer[4] = (byte)(temp >> 8);

            temp = (ushort)((byte)(g_gain & 0x3f) | ((temp & 0xffc0)));
            buffer[5] = (byte)temp;
            buffer[6] = (byte)(temp >> 8);

            temp = (ushort)((byte)(b_gain & 0x3f) | ((temp & 0xffc0)));
            buffer[7] = (byte)temp;
            buffer[8] = (byte)(temp >> 8);

            temp = (ushort)((byte)(v_gain & 0x3f) | ((temp & 0xffc0)));
            buffer[9] = (byte)temp;
            buffer[10] = (byte)(temp >> 8);

            return buffer;
        }

        public override bool FromBytes(byte[] data)
        {
            // Returns false before any property changes if the buffer is null, the wrong length,
            // or built for another chip type.
            if ((null == data) || (data.Length != DATA_LEN))
            {
                return false;
            }
            int obj = data[0];
            if (!ChipTypeHelper.IsDefined(obj))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(obj.ToString()) != _configChipType)
            {
                return false;
            }

            ushort tempR = 0;
            ushort tempG = 0;
            ushort tempB = 0;
            ushort tempVR = 0;

            tempR = (ushort)((data[4] << 8) + data[3]);
            tempG = (ushort)((data[6] << 8) + data[5]);
            tempB = (ushort)((data[8] << 8) + data[7]);
            tempVR = (ushort)((data[10] << 8) + data[9]);


            // The grade is taken from the VRed word only; the same bits in the other three words
            // are ignored.
            int threshold = (tempVR >> 14) & 0x03;
            switch (threshold)
            {
                case 0:
                    Threshold = GigabitSystem.Common.ThresholdType.Grade1;
                    break;
                case 1:
                    Threshold = GigabitSystem.Common.ThresholdType.Grade2;
                    break;
                case 2:
                    Threshold = GigabitSystem.Common.ThresholdType.Grade3;
                    break;
                case 3:
                    Threshold = GigabitSystem.Common.ThresholdType.Grade4;
                    break;
                default:
                    break;
            }
            byte r_gain = (byte)(tempR & 0x3f);
            byte g_gain = (byte)(tempG & 0x3f);
            byte b_gain = (byte)(tempB & 0x3f);
            byte v_gain = (byte)(tempVR & 0x3f);

            // Multiplying by four cannot restore the bits dropped in ToBytes: a RedGain of 203 is
            // written as 50 and reads back as 200.
            RedGain = (byte)(r_gain << 2);
            GreenGain = (byte)(g_gain << 2);
            BlueGain = (byte)(b_gain << 2);
            VRedGain = (byte)(v_gain << 2);

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            // Each mask word, 0x3d40 (low byte 0x40, high byte 0x3d), equals the fixed bits 0x3c00
            // | 0x0140 that ToBytes places in every word; gain and grade bits are not set.
            data= new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xc0;//换位灰度 高2位
            data[2] = 0x3f;//换位灰度 低8位
            data[3] = 0x40;
            data[4] = 0x3d;
            data[5] = 0x40;
            data[6] = 0x3d;
            data[7] = 0x40;
            data[8] = 0x3d;
            data[9] = 0x40;
            data[10] = 0x3d;

            return true;
        }


        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            // Starts from the full ToBytes buffer so that the grade and gain words are present,
            // then replaces only bytes 1 and 2.
            byte[] buf = ToBytes();
            if (null == buf)
            {
                return false;
            }

            buf[1] = 0x00;//换位灰度 高2位
            buf[2] = 0xc0;//换位灰度 低8位
            data = buf;
            return true;
        }

        public override void SetConfigChipType()
        {
            // ToBytes writes this value into byte 0, and FromBytes accepts only buffers whose byte
            // 0 parses back to it.
            _configChipType = ChipType.Chip_MBI5036;
        }       

    }
}
