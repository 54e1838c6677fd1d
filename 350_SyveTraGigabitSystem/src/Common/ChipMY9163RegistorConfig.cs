/*
 * Encodes and decodes an MY9163 chip's four 8-bit colour gains and its four-grade threshold.
 * ToBytes writes the chip type and two constant bytes, then four little-endian words, each with
 * the gain in bits 0–7 and the grade code in bits 8–9. FromBytes checks length and chip type,
 * reads the grade from the remote-red word and keeps full gains, so gains survive a round trip
 * exactly. GetMask sends a constant pattern, and GetThresholdByte reuses ToBytes with bytes 1 and
 * 2 replaced.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 每颗my9163芯片寄存器的设置单元
    /// </summary>
    public class ChipMY9163RegistorConfig : ChipRegistorConfigBase
    {
        public ChipMY9163RegistorConfig() : base()
        {
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade1;
            // The four grades map to the two-bit codes 0–3 used in ToBytes and FromBytes.
            _thresholdGradeCount = 4;
        }

        /// <summary>
        /// 芯片配置属性转换为32上位机通讯数据
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            int thresholdType = 0;
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    thresholdType = 0;// 00
                    break;
                case ThresholdType.Grade2:
                    thresholdType = 1;// 01
                    break;
                case ThresholdType.Grade3:
                    thresholdType = 2; //10
                    break;
                case ThresholdType.Grade4:
                    thresholdType = 3;// 11
                    break;
                // Any other grade is sent as code 0, so it reads back as Grade1.
                default:
                    thresholdType = 0;// 00
                    break;
            }

            UInt16 valueData = 0;
            byte[] result = new byte[DATA_LEN];
            result[0] = (byte)_configChipType;
            result[1] = 0xFF;
            result[2] = 0x03;

            // The grade code sits in bits 8–9. The 0xFF00 mask below keeps it in every colour word
            // while the low byte is replaced.
            valueData = (UInt16)(thresholdType << 8);

            //红色（0）、绿色（1）、蓝色（2）、红色远程（3）
            byte redGain = (byte)RedGain;
            // The byte cast keeps only the low 8 bits of each gain.
            byte greenGain = (byte)GreenGain;
            byte blueGain = (byte)BlueGain;
            byte vredGain = (byte)VRedGain;

            //低8位存放亮度值
            valueData = (UInt16)((valueData & 0xFF00) | (redGain & 0xFF));
            result[3] = (byte)valueData;
            result[4] = (byte)(valueData >> 8);

            valueData = (UInt16)((valueData & 0xFF00) | (greenGain & 0xFF));
            result[5] = (byte)valueData;
            result[6] = (byte)(valueData >> 8);

            valueData = (UInt16)((valueData & 0xFF00) | (blueGain & 0xFF));
            result[7] = (byte)valueData;
            result[8] = (byte)(valueData >> 8);

            valueData = (UInt16)((valueData & 0xFF00) | (vredGain & 0xFF));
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
            // Null or wrongly sized frames are refused before anything is read.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipTypeInt = data[0];

            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }

            // A frame whose byte 0 names a different chip type leaves every property unchanged.
            if (ChipTypeHelper.Parse(chipTypeInt.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 redValue = 0;
            UInt16 greenValue = 0;
            UInt16 blueValue = 0;
            UInt16 vredValue = 0;

            redValue = (UInt16)((data[4] << 8) + data[3]);
            greenValue = (UInt16)((data[6] << 8) + data[5]);
            blueValue = (UInt16)((data[8] << 8) + data[7]);
            vredValue = (UInt16)((data[10] << 8) + data[9]);

            // Only bits 8–9 of the remote-red word decide the grade. The value is always 0–3, so
            // the default branch is never taken.
            int thresholdType = (vredValue >> 8) & 3; ;
            switch (thresholdType)
            {
                case 0:
                    Threshold = ThresholdType.Grade1;// 00
                    break;
                case 1:
                    Threshold = ThresholdType.Grade2;// 01
                    break;
                case 2:
                    Threshold = ThresholdType.Grade3;// 10
                    break;
                case 3:
                    Threshold = ThresholdType.Grade4; // 11
                    break;
                default:
                    break;
            }

            // Bits 8–15 are dropped, and each gain is the word's low byte exactly as sent.
            byte red = (byte)(redValue & 0xFF);
            byte green = (byte)(greenValue & 0xFF);
            byte blue = (byte)(blueValue & 0xFF);
            byte vred = (byte)(vredValue & 0xFF);

            RedGain = red ;
            GreenGain = green ;
            BlueGain = blue ;
            VRedGain = vred ;
            return true;
        }

        /// <summary>
        /// 获取掩码数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            // Bytes 1 and 2 are constants and all colour words are zero, so this frame carries no
            // gain or grade data.
            data[1] = 0xFC;
            data[2] = 0x00;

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
            // Reuses the full ToBytes frame, so grade and gains are already encoded; only bytes 1
            // and 2 are overwritten.
            byte[] registorConfig = ToBytes();
            if (registorConfig == null)
            {
                return false;
            }

            registorConfig[1] = 0x00;
            registorConfig[2] = 0x03;
            data = registorConfig;
            return true;
        }
        /// <summary>
        /// 设置芯片类型
        /// </summary>
        override public void SetConfigChipType()
        {
            // FromBytes accepts only frames whose byte 0 matches this type.
            _configChipType = ChipType.Chip_MY9163;
        }
    }
}
