/*
 * Encodes and decodes an MBI5042 chip's four colour gains; this chip has no threshold grade.
 * ToBytes writes the chip type and two constant bytes, then four little-endian words in which bits
 * 4–9 carry each gain's top six bits and bit 10 is always set. FromBytes checks length and chip
 * type before it restores the gains. GetMask depends on the clear-blank-line flag chosen at
 * construction, and GetThresholdByte always reports failure.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5042RegistorConfig : ChipRegistorConfigBase
    {
        public ChipMBI5042RegistorConfig() : base()
        {
            _isOpenClearBlankLine = false;
            // Threshold is disabled, which matches GetThresholdByte returning false.
            _isUseThreshold = false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="isOpenClearBlankLine"></param>
        public ChipMBI5042RegistorConfig(bool isOpenClearBlankLine)
            : base()
        {
            // Only GetMask reads this flag; when it is on, GetMask adds bit 15 to each colour
            // word's mask.
            _isOpenClearBlankLine = isOpenClearBlankLine;
            _isUseThreshold = false;
        }

        /// <summary>
        /// 芯片配置属性转换为32上位机通讯数据
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            byte[] result = new byte[DATA_LEN];
            result[0] = (byte)_configChipType;
            UInt16 valueData = 0;
            result[1] = 0xF0;
            result[2] = 0x03;

            // Bit 10 (0x400) lies outside 0x3F0, so the 0xFC0F mask keeps it in all four words.
            // For example, RedGain 0xFF gives 0x3F0 | 0x400 = 0x7F0, written as 0xF0, 0x07.
            valueData = (UInt16)(1 << 10);
            //红色（0）、绿色（1）、蓝色（2）、红色远程（3）
            byte redGain = (byte)(RedGain >> 2);
            // Only the top six bits of each gain are sent: a gain of 0x83 goes out as 0x20 and
            // reads back as 0x80.
            byte greenGain = (byte)(GreenGain >> 2);
            byte blueGain = (byte)(BlueGain >> 2);
            byte vredGain = (byte)(VRedGain >> 2);

            //亮度值高6位存放在bit4到bit9
            valueData = (UInt16)(((redGain << 4) & 0x3F0) | (valueData & 0xFC0F));
            result[3] = (byte)valueData;
            result[4] = (byte)(valueData >> 8);

            valueData = (UInt16)(((greenGain << 4) & 0x3F0) | (valueData & 0xFC0F));
            result[5] = (byte)valueData;
            result[6] = (byte)(valueData >> 8);

            valueData = (UInt16)(((blueGain << 4) & 0x3F0) | (valueData & 0xFC0F));
            result[7] = (byte)valueData;
            result[8] = (byte)(valueData >> 8);

            valueData = (UInt16)(((vredGain << 4) & 0x3F0) | (valueData & 0xFC0F));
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
            // A null frame, or one whose length is not DATA_LEN, is refused before any property
            // changes.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipTypeInt = data[0];

            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }

            // Byte 0 must name this instance's chip type, so frames for other models are refused.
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

            // Bit 10 and every bit outside 4–9 are ignored, so gains come back as multiples of 4
            // from 0 to 252.
            byte red = (byte)((redValue >> 4)&0x3F);
            byte green = (byte)( (greenValue >> 4) & 0x3F);
            byte blue = (byte)((blueValue >> 4)&0x3F);
            byte vred = (byte)((vredValue >> 4) & 0x3F);

            RedGain = (byte)(red << 2);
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
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x0F;

            // Each word's mask has high byte 0x04 (bit 10), or 0x84 (bits 10 and 15) when
            // clear-blank-line is on. Byte 2 stays 0.
            if (_isOpenClearBlankLine)
            {
                data[3] = 0x00;
                data[4] = 0x84;

                data[5] = 0x00;
                data[6] = 0x84;

                data[7] = 0x00;
                data[8] = 0x84;

                data[9] = 0x00;
                data[10] = 0x84;
            }
            else
            {
                data[3] = 0x00;
                data[4] = 0x04;

                data[5] = 0x00;
                data[6] = 0x04;

                data[7] = 0x00;
                data[8] = 0x04;

                data[9] = 0x00;
                data[10] = 0x04;
            }
            return true;
        }


        /// <summary>
        /// 获取寄存器下发设置灰阶配置值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip has no threshold register, so callers always get null and false.
            data = null;
            return false;
        }
        /// <summary>
        /// 设置芯片类型
        /// </summary>
        override public void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5042;
        }
    }
}
