/*
 * Builds and parses the GW6808 register packet of DATA_LEN bytes. Byte 0 is the chip type set by
 * SetConfigChipType. ToBytes and GetMask produce the same layout: bytes 1 and 2 are fixed, then
 * the red, green, blue and red gains follow, each shifted right by 3 and each followed by a zero
 * byte. FromBytes reverses this. It accepts only a packet of that length whose byte 0 names the
 * same chip type, and it shifts bytes 3, 5 and 7 left by 3.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// GW6808配置数据类
    /// </summary>
    public class ChipGW6808RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 扩展属性数据
        /// </summary>
        public ChipGW6808ExtendProperty ChipGW6808Extend
        {
            set { _chipGW6808Extend = value; }
            get { return _chipGW6808Extend; }
        }

        private ChipGW6808ExtendProperty _chipGW6808Extend = new ChipGW6808ExtendProperty();

        /// <summary>
        /// GW6808配置对象构造方法
        /// </summary>
        /// <param name="extend">GW6808扩展数据对象</param>
        public ChipGW6808RegistorConfig(ChipGW6808ExtendProperty extend)
        {
            // Copies the caller's values into the field's own instance, whereas the
            // ChipGW6808Extend setter replaces the reference itself.
            extend.CopyTo(_chipGW6808Extend);
        }

        /// <summary>
        /// GW6808配置对象构造方法
        /// </summary>
        public ChipGW6808RegistorConfig()
        {
        }

        /// <summary>
        /// 获取发送的数据包
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] sendContent = new byte[DATA_LEN];

            sendContent[0] = (byte)_configChipType;
            sendContent[1] = 0x1F;
            sendContent[2] = 0x00;

            // Only the top five bits of a gain survive the round trip: RedGain 205 is sent as 25,
            // and FromBytes turns 25 back into 200.
            sendContent[3] = (byte)(RedGain >> 3);
            sendContent[4] = 0x00;

            sendContent[5] = (byte)(GreenGain >> 3);
            sendContent[6] = 0x00;

            sendContent[7] = (byte)(BlueGain >> 3);
            sendContent[8] = 0x00;

            sendContent[9] = (byte)(RedGain >> 3);
            sendContent[10] = 0x00;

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

                // The byte cast keeps only the low eight bits, so a received byte above 31 wraps:
                // 40 << 3 = 320 becomes 64. Byte 9 is not read back.
                RedGain = (byte)(data[3] << 3);
                GreenGain = (byte)(data[5] << 3);
                BlueGain = (byte)(data[7] << 3);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取发送的mask数据包
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x1F;
            data[2] = 0x00;

            data[3] = (byte)(RedGain >> 3);
            data[4] = 0x00;

            data[5] = (byte)(GreenGain >> 3);
            data[6] = 0x00;

            data[7] = (byte)(BlueGain >> 3);
            data[8] = 0x00;

            data[9] = (byte)(RedGain >> 3);
            data[10] = 0x00;

            return true;
        }   
    

        public override bool GetThresholdByte(out byte[] data)
        {
            // GW6808 has no threshold packet, so callers get null and false.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置配置芯片类型（在使用GetThresholdByte()之前执行）
        /// </summary>
        public override void SetConfigChipType()
        {
            // The value set here is byte 0 of every packet and the only chip type FromBytes
            // accepts.
            _configChipType = ChipType.Chip_GW6808;
        }
    }
}
