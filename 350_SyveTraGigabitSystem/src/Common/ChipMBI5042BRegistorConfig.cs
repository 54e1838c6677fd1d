/*
 * Packs and unpacks the register image for one chip type. ToBytes writes a three-byte header and
 * four little-endian 16-bit words (red, green, blue, VRed). Each word is built on a fixed base of
 * 0x8400 plus a ghost-clear bit and a 6-bit brightness. FromBytes reads the ghost-clear and
 * low-ash flags from the red word and all four brightness values. GetMask builds each colour word
 * through GetMaskData, which is the only path by which the low-ash flag and the per-colour high
 * bits reach output. Data whose chip-type byte differs from the type set by SetConfigChipType is
 * refused.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5042B芯片的配置寄存器对象类
    /// </summary>
    public class ChipMBI5042BRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// This is the colour selector for GetMaskData. Only the mask path distinguishes colours
        /// beyond their brightness.
        /// </summary>
        private enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3,
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5042BRegistorConfig()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5042BRegistorConfig(bool isGhostClear)

        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5042BRegistorConfig(bool isGhostClear, bool isLowAshOptimization)

        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            _lowAshOptimization = isLowAshOptimization;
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

            ushort configReg = 0;
            // The base 0x8400 survives into every colour word because the later 0xFC0F masks keep
            // bits 10 and 15. The increment then sets bit 0 for ghost clearing.
            configReg = 0x8400;
            if (_isClearGhost)
            {
                configReg++;
            }
            // Each gain loses its two low bits and becomes a 6-bit value; for example, 203 becomes
            // 50.
            byte brightness_r = (byte)(RedGain >> 2);
            byte brightness_g = (byte)(GreenGain >> 2);
            byte brightness_b = (byte)(BlueGain >> 2);
            byte brightness_v = (byte)(VRedGain >> 2);

            // Red example with ghost clearing: 50 << 4 is 0x320, so the word is 0x8721, written as
            // 0x21 then 0x87. Each later colour replaces only bits 4–9.
            configReg = (ushort)(((brightness_r << 4) & 0x3F0) | configReg);
            data[3] = (byte)configReg;
            data[4] = (byte)(configReg >> 8);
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
            // A failed check returns false before any field is changed.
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
            // Ghost clearing comes from bit 0 and low-ash optimisation from bit 2, and both are
            // read only from the red word.
            if ((rProperty & 0x0001) == 0x0001)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            if ((rProperty & 0x0004) == 0x0004)
            {
                _lowAshOptimization = true;
            }
            else
            {
                _lowAshOptimization = false;
            }

            // Bits 4–9 hold the brightness. Shifting back by two restores a multiple of four, so a
            // gain of 203 written reads back as 200.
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
            // Header bytes 1 and 2 are the bitwise complements of those in ToBytes. Each word
            // comes from GetMaskData, so the four words can differ per colour.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x0F;
            data[2] = 0xFC;
            ushort cfgReg = 0;
            cfgReg = GetMaskData(ColorType.Red);
            data[3] = (byte)(cfgReg);  //LSB REG1
            data[4] = (byte)(cfgReg >> 8);  //MSB REG1 

            cfgReg = GetMaskData(ColorType.Green);
            data[5] = (byte)(cfgReg);  //LSB REG1
            data[6] = (byte)(cfgReg >> 8);  //MSB REG1 

            cfgReg = GetMaskData(ColorType.Blue);
            data[7] = (byte)(cfgReg);  //LSB REG1
            data[8] = (byte)(cfgReg >> 8);  //MSB REG1 

            cfgReg = GetMaskData(ColorType.VRed);
            data[9] = (byte)(cfgReg);  //LSB REG1
            data[10] = (byte)(cfgReg >> 8);  //MSB REG1 

            return true;
        }

        /// <summary>
        /// Starts from 0x0400. With low-ash optimisation, bit 2 is set, and red gets 0x4000, blue
        /// 0x8000, VRed 0xC000 and green nothing extra; ghost clearing then sets bit 0. Example
        /// with both flags: red 0x4405, green 0x0405, blue 0x8405, VRed 0xC405. The increment works
        /// as setting bit 0 only because nothing before it sets that bit.
        /// </summary>
        private ushort GetMaskData(ColorType colorType)
        {
            ushort mask = 0x0400;
            if (_lowAshOptimization)
            {
                if (colorType == ColorType.Red)
                {
                    mask |= 0x4000;
                }
                else if (colorType == ColorType.VRed)
                {
                    mask |= 0xC000;
                }
                else if (colorType == ColorType.Blue)
                {
                    mask |= 0x8000;
                }
                mask |= 0x0004;
            }
            if (_isClearGhost)
            {
                mask++;
            }
            return mask;
        }
        /// <summary>
        /// There is no threshold data for this chip, so data is null and the call returns false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5042B;
        }
    }

}
