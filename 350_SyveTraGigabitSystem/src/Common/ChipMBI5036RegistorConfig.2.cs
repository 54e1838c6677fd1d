/*
 * Packs a gain-and-threshold register block for the Chip_MBI5036 driver chip into a DATA_LEN-byte
 * array and reads it back. ToBytes writes the chip type in byte 0 and two fixed bytes, then four
 * little-endian 16-bit words. The words share the threshold in bits 14-15 and the same fixed bits,
 * and each carries one 6-bit gain in bits 0-5. FromBytes checks the chip type and reverses this.
 * GetMask returns a fixed pattern in the same layout, GetThresholdByte returns the ToBytes image
 * with bytes 1-2 changed, and SetConfigChipType sets the chip type that is written and checked.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5036RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Turns the threshold on with four grades and starts at Grade1, which ToBytes encodes as
        /// 0.
        /// </summary>
        public ChipMBI5036RegistorConfig()
        {
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
        }

        /// <summary>
        /// Worked example: Grade3 gives threshold 2, so the upper bits are 0x8000|0x3C00|0x0140 =
        /// 0xBD40. A RedGain of 0xFF becomes 0x3F, the first word is 0xBD7F, and bytes 3-4 are
        /// 0x7F, 0xBD, low byte first.
        /// </summary>
        public override byte[] ToBytes()
        {
            // 阈值表示0,1,2,3
            int threshold = 0;
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    threshold = 0;
                    break;
                case ThresholdType.Grade2:
                    threshold = 1;
                    break;
                case ThresholdType.Grade3:
                    threshold = 2;
                    break;
                case ThresholdType.Grade4:
                    threshold = 3;
                    break;
                // Any other grade value encodes as 0, the same as Grade1.
                default:
                    threshold = 0;
                    break;
            }

            byte[] dataRet = new byte[DATA_LEN];
            dataRet[0] = (byte)_configChipType;
            ushort u16Value = 0;

            /*
             * 
             * LodVTH[1:0]
             * 00 2V
             * 01 3V
             * 10 4V
             * 11 5V
             * Iref1111 13mA
             * HTVtype001
             * agc1, sft6
             */
            dataRet[1] = 0x3f;
            dataRet[2] = 0xc0;
            u16Value = (ushort)(threshold << 14);
            u16Value = (ushort)(u16Value | 0x3C00);
            u16Value = (ushort)(u16Value | 0x0140);

            // The 8-bit gains are reduced to 6 bits by dropping the two low bits; for example 0xFF
            // becomes 0x3F. The names cross colours; the words go out red, green, blue, VRed, the
            // order FromBytes reads them back in.
            byte blueCoef = (byte)(RedGain >> 2);
            byte redCoef = (byte)(BlueGain >> 2);
            byte greenCoef = (byte)(GreenGain >> 2);
            byte VredCoef = (byte)(VRedGain >> 2);

            u16Value = (ushort)((blueCoef & 0x3f) | u16Value);

            dataRet[3] = (byte)(u16Value);
            dataRet[4] = (byte)(u16Value >> 8);

            // Masking with 0xffc0 keeps the previous word's threshold and fixed bits and replaces
            // only the gain bits, so all four words carry the same upper 10 bits.
            u16Value = (ushort)(greenCoef & 0x3f | (u16Value & 0xffc0));

            dataRet[5] = (byte)(u16Value);
            dataRet[6] = (byte)(u16Value >> 8);

            u16Value = (ushort)(redCoef & 0x3f | (u16Value & 0xffc0));

            dataRet[7] = (byte)(u16Value);
            dataRet[8] = (byte)(u16Value >> 8);

            u16Value = (ushort)(VredCoef & 0x3f | (u16Value & 0xffc0));

            dataRet[9] = (byte)(u16Value);
            dataRet[10] = (byte)(u16Value >> 8);

            return dataRet;
        }

        /// <summary>
        /// Returns false with no property changed when data is null, when it is not DATA_LEN long,
        /// or when byte 0 is an undefined chip type or one other than _configChipType.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null ||
                data.Length != DATA_LEN)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            ChipType chip = ChipTypeHelper.Parse(chipType.ToString());
            if (chip != _configChipType)
            {
                return false;
            }
            ushort u16Blue = 0;
            ushort u16Green = 0;
            ushort u16Red = 0;
            ushort u16Vred = 0;

            u16Blue = (ushort)((data[4] << 8) + (data[3]));
            u16Green = (ushort)((data[6] << 8) + (data[5]));
            u16Red = (ushort)((data[8] << 8) + (data[7]));
            u16Vred = (ushort)((data[10] << 8) + (data[9]));

            // The threshold is taken only from the fourth word. Masked to 0-3, it always matches
            // one of the four cases.
            int temp = (u16Vred >> 14) & 0x03;
            switch (temp)
            {
                case 0:
                    Threshold = ThresholdType.Grade1;
                    break;
                case 1:
                    Threshold = ThresholdType.Grade2;
                    break;
                case 2:
                    Threshold = ThresholdType.Grade3;
                    break;
                case 3:
                    Threshold = ThresholdType.Grade4;
                    break;
                default:
                    break;
            }

            byte blueCoef = (byte)((u16Blue) & 0x3f);
            byte redCoef = (byte)((u16Green) & 0x3f);
            byte blueGain = (byte)((u16Red) & 0x3f);
            byte Vredblue = (byte)((u16Vred) & 0x3f);

            // Shifting back by 2 restores the 8-bit scale, but the two dropped bits stay zero: a
            // gain of 0xFF comes back as 0xFC. Each word returns to the property that ToBytes took
            // it from.
            RedGain = (byte)(blueCoef << 2);
            GreenGain = (byte)(redCoef << 2);
            BlueGain = (byte)(blueGain << 2);
            VRedGain = (byte)(Vredblue << 2);
            return true;
        }

        /// <summary>
        /// Writes a fixed pattern that ignores the gains and threshold. Bytes 1-2 are 0xc0, 0x3f,
        /// and each word is 0x3D40, which is 0x3C00|0x0140 with the threshold and gain bits at
        /// zero. Always returns true.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            data[1] = 0xc0;
            data[2] = 0x3f;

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

        /// <summary>
        /// 取得阈值的相关字节定义
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            // Starts from the full ToBytes image, so the threshold and gains are current, and
            // changes only bytes 1-2.
            byte[] bRet = this.ToBytes();
            if (bRet == null)
            {
                return false;
            }
            bRet[1] = 0x00;
            bRet[2] = 0xc0;

            data = bRet;
            return true;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5036;
        }
    }
}
