/*
 * Converts the gain settings of an MBI5030 chip configuration to and from an 11-byte register
 * buffer. Byte 0 is the chip type, bytes 1–2 are fixed, and bytes 3–10 hold one little-endian
 * 16-bit word per colour (red, green, blue, VRed). ToBytes packs each gain and FromBytes unpacks
 * it, checking the chip type against _configChipType, which SetConfigChipType assigns. GetMask
 * returns a constant buffer of the same shape, and no threshold register is used.
 */
namespace SyveTra.GigabitSystem.Common
{

    public class ChipMBI5030RegistorConfig : ChipRegistorConfigBase
    {
        public ChipMBI5030RegistorConfig()
        {
            // 默认没有阈值
            _isUseThreshold = false;
        }

        /// <summary>
        /// Each 8-bit gain keeps only its top six bits, placed in bits 4–9 of its word. Example:
        /// RedGain 200 gives 200 &gt;&gt; 2 = 50 (0x32), shifted to 0x320, so data[3] = 0x20 and
        /// data[4] = 0x03.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;

            data[1] = 0xf0;
            data[2] = 0x03;

            ushort itemData = 0;

            byte redTemp = (byte)(this.RedGain >> 2);
            byte greenTemp = (byte)(this.GreenGain >> 2);
            byte blueTemp = (byte)(this.BlueGain >> 2);
            byte vRedTemp = (byte)(this.VRedGain >> 2);

            // 设置红色数据
            itemData = (ushort)((redTemp << 4 & 0x3f0));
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
        /// Returns false and leaves every gain untouched if the buffer is null, is not DATA_LEN
        /// long, or is tagged with another chip type.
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

            byte redGain = (byte)((itemDataRed >> 4) & 0x3F);
            byte greenGain = (byte)((itemDataGreen >> 4) & 0x3F);
            byte blueGain = (byte)((itemDataBlue >> 4) & 0x3F);
            byte vRedGain = (byte)((itemDataVRed >> 4) & 0x3F);

            // Shifting back left by two makes the two low bits zero, so a gain of 203 written by
            // ToBytes reads back as 200.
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

            data[3] = 0x01;
            data[4] = 0x04;

            data[5] = 0x01;
            data[6] = 0x04;

            data[7] = 0x01;
            data[8] = 0x04;

            data[9] = 0x01;
            data[10] = 0x04;

            return true;
        }

        /// <summary>
        /// 获取阈值寄存器
        /// </summary>
        /// <param name="data">16进制数组，需返回</param>
        /// <returns>返回是否获取成功</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // Always reports failure with a null buffer, in line with _isUseThreshold being false.
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5030;
        }

    }
}
