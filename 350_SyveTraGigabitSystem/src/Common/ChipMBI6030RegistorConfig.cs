/*
 * Encodes and decodes the single register word of an MBI6030 configuration frame. Bit 10 carries
 * the GCLK cycle flag, the low 10 bits carry the cascade count divided by 3 minus one, and the top
 * five bits are set. GetMask writes that word, low byte first, into four byte pairs after the chip
 * type and a 0xFFFF mask. FromBytes reads the first pair back into the two properties.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI6030RegistorConfig : ChipRegistorConfigBase
    {
        private byte _gclkCycle;
        public byte GclkCycle
        {
            get { return _gclkCycle; }
            set { _gclkCycle = value; }
        }

        private int _cascadeNumber;
        public int CascadeNumber
        {
            get { return _cascadeNumber; }
            set { _cascadeNumber = value; }
        }

        public ChipMBI6030RegistorConfig()
        {
            _isUseThreshold = false;
        }
        /// <summary>
        /// Stores both values as given; the divide-by-three form is applied only when GetMask
        /// encodes them.
        /// </summary>
        public ChipMBI6030RegistorConfig(int cascadeNumber, byte gclk)
        {
            _isUseThreshold = false;

            _cascadeNumber = cascadeNumber;
            _gclkCycle = gclk;
        }

        public override byte[] ToBytes()
        {
            return null;
        }

        public override bool FromBytes(byte[] data)
        {
            ///数据为空或者大小不为11
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int configChip = data[0];
            ///不存在的芯片类型
            if (!ChipTypeHelper.IsDefined(configChip))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(configChip.ToString()) != _configChipType)
            {
                return false;
            }

            ushort register2 = 0;
            // Only bytes 3 and 4 are read, little-endian. Bit 10 becomes GclkCycle and the low 10
            // bits map back to a count, so 9 becomes (9 + 1) * 3 = 30.
            register2 = (ushort)((data[4] << 8) + data[3]);

            ///GclkCycle
            _gclkCycle = (byte)((register2 >> 10) & 1);

            ///cascade
            _cascadeNumber = ((register2 & 0x3FF) + 1) * 3;

            _isUseThreshold = false;

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];

            ///配置芯片
            data[0] = (byte)_configChipType;

            data[1] = 0xFF;
            data[2] = 0xFF;

            ushort register2 = 0xF800;
            register2 |= (ushort)(GclkCycle << 10);
            // Cascade 30 with GclkCycle 1 gives 0xF800 | 0x400 | 9 = 0xFC09, written as 0x09 then
            // 0xFC. Integer division drops any remainder, so 31 also encodes as 9 and reads back
            // as 30.
            register2 |= (ushort)((_cascadeNumber / 3) - 1);

            data[3] = (byte)(register2);
            data[4] = (byte)(register2 >> 8);

            data[5] = data[3];
            data[6] = data[4];

            data[7] = data[3];
            data[8] = data[4];

            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        /// <summary>
        /// Always reports that there is no threshold frame.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI6030;
        }
    }
}
