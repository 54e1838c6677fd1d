/*
 * Encodes and decodes P2510 gains. The top 6 bits of each 8-bit gain go into the low 6 bits of
 * four little-endian words for red, green, blue and VRed, after the chip type and a 0x003F word.
 * GetMask supplies a fixed complementary buffer, and the chip has no threshold bytes.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipP2510RegistorConfig : ChipRegistorConfigBase
    {
        public ChipP2510RegistorConfig()
        {
            _isUseThreshold = false;
        }

        #region 覆写
        /// <summary>
        /// 获取配置字节
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            byte[] nRegConfig = new byte[DATA_LEN];
            nRegConfig[0] = (byte)_configChipType;
            nRegConfig[1] = 0x3F;
            nRegConfig[2] = 0x00;
            ushort byInfoA = 0;

            //由于2510和3130独立多，发送时高位左移两位，获取时高位右移两位，保证一致性
            var nRedGain = (byte)(this.RedGain >> 2);
            var nGreenGain = (byte)(this.GreenGain >> 2);
            var nBlueGain = (byte)(this.BlueGain >> 2);
            var nVRedGain = (byte)(VRedGain >> 2);

            // Example: a RedGain of 0xB7 (183) shifts to 0x2D and is sent as the word 0x002D.
            // FromBytes turns it back into 0x2D << 2 = 0xB4 (180), so the lowest two bits are lost
            // on a round trip. The first word has no bits above bit 5, so nothing is carried into
            // the later words.
            byInfoA = (ushort)(nRedGain & 0x3F);
            nRegConfig[3] = (byte)byInfoA;
            nRegConfig[4] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)((nGreenGain & 0x3F) | (byInfoA & 0xFFC0));
            nRegConfig[5] = (byte)byInfoA;
            nRegConfig[6] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)((nBlueGain & 0x3F) | (byInfoA & 0xFFC0));
            nRegConfig[7] = (byte)byInfoA;
            nRegConfig[8] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)((nVRedGain & 0x3F) | (byInfoA & 0xFFC0));
            nRegConfig[9] = (byte)byInfoA;
            nRegConfig[10] = (byte)(byInfoA >> 8);
            return nRegConfig;
        }

        /// <summary>
        /// 解析配置字节
        /// </summary>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null, wrong length, or a byte 0 that is undefined or differs from this chip
            // type, and leaves the gains unchanged.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            int byChipType = data[0];
            if (!ChipTypeHelper.IsDefined(byChipType))
            {
                return false;
            }
            if (this._configChipType != ChipTypeHelper.Parse(byChipType.ToString()))
            {
                return false;
            }
            ushort regConfigValue = 0, regConfigValue1 = 0, regConfigValue2 = 0;
            regConfigValue = (ushort)((data[4] << 8) + data[3]);
            regConfigValue1 = (ushort)((data[6] << 8) + data[5]);
            regConfigValue2 = (ushort)((data[8] << 8) + data[7]);
            var regConfigValue3 = (ushort)((data[10] << 8) + data[9]);

            var regConfigValRed = (byte)(regConfigValue & 0x3F);
            var regConfigVal1Green = (byte)(regConfigValue1 & 0x3F);
            var regConfigVal2Blue = (byte)(regConfigValue2 & 0x3F);
            var regConfigVal3VRed = (byte)(regConfigValue3 & 0x3F);

            // Shifting a 6-bit value left by 2 gives 0–252 in steps of 4, which always fits a
            // byte.
            this.RedGain = (byte)(regConfigValRed << 2);
            this.GreenGain = (byte)(regConfigVal1Green << 2);
            this.BlueGain = (byte)(regConfigVal2Blue << 2);
            this.VRedGain = (byte)(regConfigVal3VRed << 2);
            return true;
        }

        /// <summary>
        /// 获取Mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Bytes 1–2 give 0xFFC0, the complement of the 0x003F in ToBytes. Each of the four
            // words is the constant 0x0080 (only bit 7 set), whatever the object's state.
            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;
            //7-0
            data[3] = 0x80;
            data[4] = 0x00;
            data[5] = 0x80;
            data[6] = 0x00;
            data[7] = 0x80;
            data[8] = 0x00;
            data[9] = 0x80;
            data[10] = 0x00;
            return true;
        }

        /// <summary>
        /// 获取阈值字节
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip produces no threshold bytes; callers get null and false.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // ToBytes and GetMask write this value into byte 0, and FromBytes requires it there.
            this._configChipType = ChipType.Chip_P2510;
        }

        #endregion
    }
}
