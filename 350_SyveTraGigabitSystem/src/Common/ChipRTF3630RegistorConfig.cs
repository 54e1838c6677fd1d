/*
 * Encodes and decodes RTF3630 gains by putting the top 6 bits of each 8-bit gain into bits 9–4 of
 * four little-endian words for red, green, blue and VRed. ToBytes writes 0x03F0 into bytes 1–2.
 * GetMask writes its complement, 0xFC0F, with fixed words. FromBytes reverses both the position
 * shift and the scaling.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipRTF3630RegistorConfig : ChipRegistorConfigBase
    {
        public ChipRTF3630RegistorConfig()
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
            // Bytes 1–2 give 0x03F0, the bit range the gain occupies in each word below.
            nRegConfig[1] = 0xF0;
            nRegConfig[2] = 0x03;
            ushort byInfoA = 0;

            //由于2510和3130独立多，发送时高位左移两位，获取时高位右移两位，保证一致性
            var nRedGain = (byte)(this.RedGain >> 2);
            var nGreenGain = (byte)(this.GreenGain >> 2);
            var nBlueGain = (byte)(this.BlueGain >> 2);
            var nVRedGain = (byte)(VRedGain >> 2);

            // Example: a RedGain of 0xB7 becomes 0x2D, is shifted to 0x02D0 and is sent as the
            // bytes 0xD0, 0x02; decoding gives 0x2D << 2 = 0xB4. Keeping byInfoA & 0xFC0F carries
            // nothing forward, because the first word holds only field bits.
            byInfoA = (ushort)((nRedGain << 4) & 0x3F0);
            nRegConfig[3] = (byte)byInfoA;
            nRegConfig[4] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)(((nGreenGain << 4) & 0x3F0) | (byInfoA & 0xFC0F));
            nRegConfig[5] = (byte)byInfoA;
            nRegConfig[6] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)(((nBlueGain << 4) & 0x3F0) | (byInfoA & 0xFC0F));
            nRegConfig[7] = (byte)byInfoA;
            nRegConfig[8] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)(((nVRedGain << 4) & 0x3F0) | (byInfoA & 0xFC0F));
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
            // Rejects null, wrong length, and undefined or foreign chip types before any gain
            // changes.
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

            // Bits 9–4 are extracted and scaled back by 4, so decoded gains are multiples of 4
            // from 0 to 252.
            var regConfigValRed = (byte)((regConfigValue >> 4) & 0x3F);
            var regConfigVal1Green = (byte)((regConfigValue1 >> 4) & 0x3F);
            var regConfigVal2Blue = (byte)((regConfigValue2 >> 4) & 0x3F);
            var regConfigVal3VRed = (byte)((regConfigValue3 >> 4) & 0x3F);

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
            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            // 0xFC0F is the complement of the 0x03F0 in ToBytes. Every word is the fixed value
            // 0x0401, with bits 0 and 10 set, independent of the gains.
            data[1] = 0x0F;
            data[2] = 0xFC;
            //7-0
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
            // Every buffer here carries this value in byte 0, and FromBytes accepts only this
            // value.
            this._configChipType = ChipType.Chip_RFT3630;
        }

        #endregion
    }
}
