/*
 * Packs a DM13H chip's four colour gains and its two-grade threshold into a byte frame, and
 * unpacks them again. ToBytes writes the chip type in byte 0 and two constant bytes after it. It
 * then writes four little-endian 16-bit words for red, green, blue and remote red, where bits 4–9
 * hold each gain's top six bits and bit 2 holds the threshold. FromBytes reverses this after
 * checking the frame's length and chip type. GetMask returns a constant pattern, and
 * GetThresholdByte reuses ToBytes with bytes 1 and 2 replaced.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipDM13HRegistorConfig : ChipRegistorConfigBase
    {
        public ChipDM13HRegistorConfig() :base()
        {
            // ToBytes and FromBytes carry the grade as a single bit, so any grade other than
            // Grade2 is sent as 0.
            _isUseThreshold = true;
            _thresholdGradeCount = 2; //只有两档
            _threshold = ThresholdType.Grade1;
        }

        /// <summary>
        /// 芯片配置属性转换为32上位机通讯数据
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            UInt16 thresholdgray = 0;
            UInt16 valueData = 0;
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    thresholdgray = 0;
                    break;
                case ThresholdType.Grade2:
                    thresholdgray = 1;
                    break;
                // Unknown grades fall back to code 0, so they read back as Grade1.
                default:
                    thresholdgray = 0;
                    break;
            }


            // This method and the others write indexes up to 10, so DATA_LEN must be at least 11.
            byte[] result = new byte[DATA_LEN];
            result[0] = (byte)_configChipType;
            result[1] = 0xF4;

            result[2] = 0x03;


            // The threshold sits in bit 2. valueData carries it into all four colour words because
            // each later step keeps every bit outside 0x3F0.
            valueData = (UInt16)((thresholdgray&0x01) << 2);

            //红色（0）、绿色（1）、蓝色（2）、红色远程（3）
            byte redGain = (byte)(RedGain >> 2);
            // Only each gain's top six bits are sent. A gain of 0xFF becomes 0x3F here and comes
            // back from FromBytes as 0xFC, so the low two bits are lost in a round trip.
            byte greenGain = (byte)(GreenGain >> 2);
            byte blueGain = (byte)(BlueGain >> 2);
            byte vredGain = (byte)(VRedGain >> 2);
            
            //亮度值高6位存放在bit4到bit9
            valueData = (UInt16)(((redGain << 4)& 0x3F0) | (valueData & 0xFC0F));
            // Mask 0xFC0F clears the previous word's gain bits 4–9 but keeps the threshold bit.
            // For example, Grade2 with RedGain 0xFF gives 0x3F0 | 0x004 = 0x3F4, written low byte
            // first as 0xF4, 0x03.
            result[3] = (byte)valueData;
            result[4] = (byte)(valueData >> 8);

            valueData = (UInt16)(((greenGain << 4) & 0x3F0) | (valueData & 0xFC0F));
            result[5] = (byte)valueData;
            result[6] = (byte)(valueData >> 8);

            valueData = (UInt16)(((blueGain << 4) & 0x3F0) | (valueData & 0xFC0F));
            result[7] = (byte)valueData;
            result[8] = (byte)(valueData >> 8);

            valueData = (UInt16)(((vredGain << 4)&0x3F0) | (valueData & 0xFC0F));
            result[9] = (byte)valueData;
            result[10] = (byte)(valueData >> 8);

            return result;
        }

        /// <summary>
        /// 32上位机通讯数据转换为芯片配置属性
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Refuses a null frame, or one of any length other than DATA_LEN, before indexes 3–10
            // are read.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipTypeInt = data[0];

            // Byte 0 must be a defined chip type and must also match this instance's
            // _configChipType, so a frame for another model is refused without changing any
            // property.
            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipTypeInt.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 redValue = 0;
            UInt16 greenValue = 0;
            UInt16 blueValue = 0;
            UInt16 vredValue = 0;

            // Each word is rebuilt low byte first, mirroring ToBytes.
            redValue = (UInt16)((data[4] << 8) + data[3]);
            greenValue = (UInt16)((data[6] << 8) + data[5]);
            blueValue = (UInt16)((data[8] << 8) + data[7]);
            vredValue = (UInt16)((data[10] << 8) + data[9]);

            // Only bit 2 of the remote-red word decides the grade; the copies of that bit in the
            // other three words are ignored.
            int thresholdType = (vredValue >> 2) & 1;
            switch (thresholdType)
            {
                case 0:
                    Threshold = ThresholdType.Grade1;
                    break;
                case 1:
                    Threshold = ThresholdType.Grade2;
                    break;
                default:
                    break;
            }

            // Bits 4–9 give the six-bit gain, which is shifted back up by two. Decoded gains are
            // therefore always multiples of 4 from 0 to 252.
            byte red = (byte)((redValue >> 4) & 0x3F);
            byte green = (byte)((greenValue >> 4) & 0x3F);
            byte blue =  (byte)((blueValue >> 4) & 0x3F);
            byte vred =  (byte)((vredValue >> 4) & 0x3F);

            RedGain = (byte)(red <<2); 
            GreenGain = (byte)(green << 2);
            BlueGain = (byte)(blue << 2);
            VRedGain = (byte)(vred << 2);
            return true;
        }

        /// <summary>
        /// 获取掩码数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // The mask frame holds only the chip type and two constant bytes; all four colour
            // words are zero.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x0B;
            data[2] = 0xFC; 
            data[3] = 0x00;
            data[4] = 0x00;
            data[5] = 0x00;
            data[6] = 0x00;
            data[7] = 0x00;
            data[8] = 0x00;
            data[9] = 0x00;
            data[10] = 0x00;

            return true;
        }

        /// <summary>
        /// 获取寄存器下发设置灰阶配置值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            // Starts from the full ToBytes frame, so the threshold bit and the gains are already
            // encoded; only bytes 1 and 2 change.
            byte[] registorConfig = ToBytes();
            if (registorConfig == null)
            {
                return false;
            }

            registorConfig[1] = 0x04;
            registorConfig[2] = 0x00;
            data = registorConfig;
            return true;
        }
        /// <summary>
        /// 设置芯片类型
        /// </summary>
        override public void SetConfigChipType()
        {
            // FromBytes compares byte 0 of each incoming frame against this value.
            _configChipType = ChipType.Chip_DM13H;
        }
    }
}
