/*
 * Builds and parses the register image for one chip type. ToBytes writes a three-byte header and
 * then four 16-bit little-endian words, in the order red, green, blue and VRed. Each word packs a
 * ghost-clear flag, an operating-mode flag and a 6-bit brightness. FromBytes reverses that packing
 * into the same fields, and GetMask yields words that carry only the two flag bits. FromBytes
 * compares byte 0 with the type that SetConfigChipType stores, so data for another chip is
 * rejected before any field changes.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5041B芯片的配置寄存器对象类
    /// </summary>
    public class ChipMBI5041BRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 芯片的操作模式
        /// </summary>
        public ChipOperatingMode OperatingMode
        {
            get
            {
                return _chipOperatingMode;
            }
            set
            {
                _chipOperatingMode = value;
            }
        }

        /// <summary>
        /// Any mode other than Normal leaves bit 1 clear. FromBytes stores this same 0xFF whenever
        /// bit 1 reads as clear, so a non-Normal mode always reads back as 0xFF.
        /// </summary>
        private ChipOperatingMode _chipOperatingMode = (ChipOperatingMode)0xFF;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5041BRegistorConfig()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5041BRegistorConfig(bool isGhostClear, ChipOperatingMode operatingMode)

        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            _chipOperatingMode = operatingMode;
        }

        /// <summary>
        /// 用于下发的字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;
            data[1] = 0xF0;
            data[2] = 0x03;

            // Bit 0 is ghost clearing and bit 1 is Normal mode. Because the word starts at zero,
            // the increment and the add act as setting those bits.
            ushort configReg = 0;
            configReg = 0x0000;
            if (_isClearGhost)
            {
                configReg++;
            }
            if (_chipOperatingMode == ChipOperatingMode.Normal)
            {
                configReg += 0x02;
            }

            // Dropping the two low bits turns each gain into a 6-bit step. For example, a gain of
            // 203 becomes 50, and FromBytes later restores 200.
            byte brightness_r = (byte)(RedGain >> 2);
            byte brightness_g = (byte)(GreenGain >> 2);
            byte brightness_b = (byte)(BlueGain >> 2);
            byte brightness_v = (byte)(VRedGain >> 2);

            // Brightness sits in bits 4–9. Example: a gain of 200 gives 50, which shifts to 0x320;
            // with both flags set, the red word is 0x323, stored as 0x23 then 0x03.
            configReg = (ushort)(((brightness_r << 4) & 0x3F0) | configReg);
            data[3] = (byte)configReg;
            data[4] = (byte)(configReg >> 8);
            // Masking with 0xFC0F clears the previous colour's brightness but keeps the flag bits,
            // so every colour word carries the red word's flags.
            configReg = (ushort)(((brightness_g << 4) & 0x3F0) | (configReg & 0xFC0F));
            data[5] = (byte)configReg;
            data[6] = (byte)(configReg >> 8);
            configReg = (ushort)(((brightness_b << 4) & 0x3F0) | (configReg & 0xFC0F));
            data[7] = (byte)configReg;
            data[8] = (byte)(configReg >> 8);
            configReg = (ushort)(((brightness_v << 4) & 0x3F0) | (configReg & 0xFC0F));
            data[9] = (byte)configReg;
            data[10] = (byte)(configReg >> 8);

            return data;
        }

        /// <summary>
        /// 用于读回后解析字节数组
        /// <param name="data">读回的字节数组</param>
        /// <returns>true:成功，false:失败</returns>
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            // Each failed check returns false with the object's fields untouched.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipType.ToString()) != _configChipType)
            {
                return false;
            }
            ushort rProperty = 0;
            ushort gProperty = 0;
            ushort bProperty = 0;
            ushort vProperty = 0;
            rProperty = (ushort)((data[4] << 8) + data[3]);
            gProperty = (ushort)((data[6] << 8) + data[5]);
            bProperty = (ushort)((data[8] << 8) + data[7]);
            vProperty = (ushort)((data[10] << 8) + data[9]);
            // Both flags come only from the red word; the other three words supply just their
            // brightness.
            if ((rProperty & 0x0001) == 0x0001)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            if ((rProperty & 0x0002) == 0x0002)
            {
                _chipOperatingMode = ChipOperatingMode.Normal;
            }
            else
            {
                _chipOperatingMode = (ChipOperatingMode)0xFF;
            }

            // Bits 4–9 are shifted back up by two, so restored gains are always multiples of four.
            byte rValue = (byte)((rProperty >> 4) & 0x3F);
            byte gValue = (byte)((gProperty >> 4) & 0x3F);
            byte bValue = (byte)((bProperty >> 4) & 0x3F);
            byte vValue = (byte)((vProperty >> 4) & 0x3F);

            RedGain = (byte)(rValue << 2);
            GreenGain = (byte)(gValue << 2);
            BlueGain = (byte)(bValue << 2);
            VRedGain = (byte)(vValue << 2);

            return true;
        }

        /// <summary>
        /// 获取掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // The mask word holds only the currently set flag bits, with brightness left at zero,
            // and the same word is copied into all four colour slots. Header bytes 1 and 2 are the
            // bitwise complements of those in ToBytes.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x0F;
            data[2] = 0xFC;
            ushort cfgReg = 0;
            if (_isClearGhost)
            {
                cfgReg++;
            }
            if (_chipOperatingMode == ChipOperatingMode.Normal)
            {
                cfgReg += 0x02;
            }

            data[3] = (byte)cfgReg;  //LSB REG1
            data[4] = (byte)(cfgReg >> 8);  //MSB REG1 
            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];

            return true;
        }
        /// <summary>
        /// There is no threshold data for this chip, so data is null and the result is false. This
        /// matches _isUseThreshold being false in both constructors.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5041B;
        }
    }

}
