/*
 * Converts an MY9262 configuration to and from an 11-byte register buffer made of the chip type,
 * two fixed bytes and four little-endian 16-bit colour words (red, green, blue, VRed). ToBytes
 * puts each gain into bits 4–9 of a word that always has 0x0400 set. FromBytes reads back only the
 * gains, after checking the chip type. GetMask returns constant words whose top bit depends on
 * _isOpenClearBlankLine, which the constructors fix, and no threshold register is used.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMY9262RegistorConfig : ChipRegistorConfigBase
    {
        public ChipMY9262RegistorConfig()
        {
            // 默认没有阈值
            _isUseThreshold = false;

            _isOpenClearBlankLine = false;
        }

        public ChipMY9262RegistorConfig(bool isOpenClearBlankLine)
        {
            // 默认没有阈值
            _isUseThreshold = false;

            _isOpenClearBlankLine = isOpenClearBlankLine;
        }

        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;

            data[1] = 0xf0;
            data[2] = 0x03;

            ushort itemData = 0;

            // 后OE宽度
            itemData = 0x0400;

            byte redTemp = (byte)(this.RedGain >> 2);
            byte greenTemp = (byte)(this.GreenGain >> 2);
            byte blueTemp = (byte)(this.BlueGain >> 2);
            byte vRedTemp = (byte)(this.VRedGain >> 2);

            // 设置红色数据
            itemData = (ushort)((redTemp << 4 & 0x3f0) | itemData);
            data[3] = (byte)(itemData);
            data[4] = (byte)(itemData >> 8);

            // 设置绿色数据
            itemData = (ushort)((greenTemp << 4 & 0x3f0) | (itemData & 0xfc0f));
            data[5] = (byte)(itemData);
            data[6] = (byte)(itemData >> 8);

            // 设置蓝色数据
            itemData = (ushort)((blueTemp << 4 & 0x3f0) | (itemData & 0xfc0f));
            data[7] = (byte)(itemData);
            data[8] = (byte)(itemData >> 8);

            // 设置视着灯颜色数据
            itemData = (ushort)((vRedTemp << 4 & 0x3f0) | (itemData & 0xfc0f));
            data[9] = (byte)(itemData);
            data[10] = (byte)(itemData >> 8);

            return data;
        }

        /// <summary>
        /// Returns false and changes nothing for a null buffer, a wrong length or another chip
        /// type. Bit 0x0400 and any other bits outside the gain field are ignored.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (null == data || data.Length != DATA_LEN)
            {
                return false;
            }

            int value = data[0];

            if (!ChipTypeHelper.IsDefined(value))
            {
                return false;
            }

            //判断类型是否匹配
            if (ChipTypeHelper.Parse(value.ToString()) != _configChipType)
            {
                return false;
            }

            ushort itemDataRed = 0;
            ushort itemDataGreen = 0;
            ushort itemDataBlue = 0;
            ushort itemDataVRed = 0;

            itemDataRed = (ushort)((data[4] << 8) + data[3]);
            itemDataGreen = (ushort)((data[6] << 8) + data[5]);
            itemDataBlue = (ushort)((data[8] << 8) + data[7]);
            itemDataVRed = (ushort)((data[10] << 8) + data[9]);

            // Gains come from bits 4–9 and are shifted back left by two, so the two low bits of
            // each gain are lost.
            byte redGain = (byte)((itemDataRed >> 4) & 0x3F);
            byte greenGain = (byte)((itemDataGreen >> 4) & 0x3F);
            byte blueGain = (byte)((itemDataBlue >> 4) & 0x3F);
            byte vRedGain = (byte)((itemDataVRed >> 4) & 0x3F);

            RedGain = (byte)(redGain << 2);
            GreenGain = (byte)(greenGain << 2);
            BlueGain = (byte)(blueGain << 2);
            VRedGain = (byte)(vRedGain << 2);

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;

            data[1] = 0x0f;
            data[2] = 0xfc;

            data[3] = 0x00;
            data[4] = 0x0c;

            data[5] = 0x00;
            data[6] = 0x0c;

            data[7] = 0x00;
            data[8] = 0x0c;

            data[9] = 0x00;
            data[10] = 0x0c;

            // 开启消隐行优化
            if (_isOpenClearBlankLine)
            {
                data[3] = 0x00;
                data[4] = 0x8c;

                data[5] = 0x00;
                data[6] = 0x8c;

                data[7] = 0x00;
                data[8] = 0x8c;

                data[9] = 0x00;
                data[10] = 0x8c;
            }

            return true;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            // Always fails with a null buffer, matching _isUseThreshold being false.
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MY9262;
        }

    }
}
