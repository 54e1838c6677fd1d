/*
 * Encodes an MBI5037 threshold grade into a DATA_LEN packet and decodes it again. The grade
 * becomes an index from 0 to 3, held in the top two bits of a 16-bit word that also carries
 * 0x0C00. ToBytes writes that word, low byte first, into the four slots at bytes 3 to 10.
 * FromBytes checks length and chip type, then reads the grade from the first slot only.
 * GetThresholdByte reuses ToBytes, and GetMask returns a fixed pattern that does not depend on the
 * grade.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5037配置数据类
    /// </summary>
    public class ChipMBI5037RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// MBI5037配置对象构造方法
        /// </summary>
        public ChipMBI5037RegistorConfig()
        {
            // Threshold use is on from the start, with four grades and Grade1 as the default.
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
        }

        /// <summary>
        /// 获取发送的数据包
        /// </summary>
        public override byte[] ToBytes()
        {
            int thresholdIndex = 0;
            // Any ThresholdType other than the four grades falls back to index 0, the same as
            // Grade1.
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    thresholdIndex = 0;
                    break;
                case ThresholdType.Grade2:
                    thresholdIndex = 1;
                    break;
                case ThresholdType.Grade3:
                    thresholdIndex = 2;
                    break;
                case ThresholdType.Grade4:
                    thresholdIndex = 3;
                    break;
                default:
                    thresholdIndex = 0;
                    break;
            }

            byte[] sendContent = new byte[DATA_LEN];

            sendContent[0] = (byte)_configChipType;
            sendContent[1] = 0x00;
            sendContent[2] = 0xC0;

            // Example: Grade3 gives index 2, so 2 << 14 = 0x8000, and ORed with 0x0C00 this gives
            // 0x8C00, sent as byte 3 = 0x00 and byte 4 = 0x8C.
            ushort dataTemp = ((ushort)(thresholdIndex << 14));
            dataTemp |= 0x0c00;

            sendContent[3] = (byte)(dataTemp & 0xFF);
            sendContent[4] = (byte)((dataTemp >> 8) & 0xFF);

            // Repeats the same word in bytes 5 to 10, so all four slots are equal.
            for (int index = 0; index < 3; ++index) //Levels
            {
                sendContent[5 + (index * 2)] = (byte)(dataTemp & 0xFF);
                sendContent[6 + (index * 2)] = (byte)((dataTemp >> 8) & 0xFF);
            }

            return sendContent;
        }

        /// <summary>
        /// 解析后台发送的数据
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data != null && data.Length == DATA_LEN)
            {
                int chipConfig = data[0];
                if (!ChipTypeHelper.IsDefined(chipConfig))
                {
                    return false;
                }

                ChipType chipType = ChipTypeHelper.Parse(Convert.ToString(chipConfig));
                if (chipType != _configChipType)
                {
                    return false;
                }

                ushort tempFirst;
                // Reassembles the first slot with byte 4 as the high byte. The top two bits give
                // the grade, so 0x8C00 yields 2 and Grade3, and every value from 0 to 3 has a
                // case.
                tempFirst = ((ushort)((data[4] << 8) + data[3]));

                int dataTemp = ((tempFirst >> 14) & 0x03);
                switch (dataTemp)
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
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取发送的mask数据包
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            // Each slot's mask word is 0x0C00, stored low byte first like the data.
            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0x3F;

            data[3] = 0x00;
            data[4] = 0x0C;
            data[5] = 0x00;
            data[6] = 0x0C;
            data[7] = 0x00;
            data[8] = 0x0C;
            data[9] = 0x00;
            data[10] = 0x0C;
            return true;
        }  
      
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            // Starts from the ToBytes packet and sets bytes 1 and 2 to the same values ToBytes
            // writes there.
            byte[] dataTemp=ToBytes();
            if (dataTemp == null)
            {
                return false;
            }
            dataTemp[1] = 0x00;
            dataTemp[2] = 0xC0;
            data = dataTemp;
            return true;

        }

        /// <summary>
        /// 设置配置芯片类型（在使用GetThresholdByte()之前执行）
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5037;
        }
    }
}
