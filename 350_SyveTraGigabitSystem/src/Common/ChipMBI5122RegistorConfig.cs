/*
 * Supplies the MBI5122 register frame only through GetMask, which returns constant bytes after the
 * chip code. ToBytes returns null and there is no threshold frame. FromBytes checks the header
 * without reading any register value.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5122RegistorConfig : ChipRegistorConfigBase
    {
        public ChipMBI5122RegistorConfig()
        {
            _isUseThreshold = false;
        }

        public override byte[] ToBytes()
        {         
            return null;
        }

        /// <summary>
        /// Succeeds for any frame of the right length whose byte 0 names this chip type. Bytes 1–10
        /// are ignored and no property changes.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN))
            {
                return false;
            }
            if (!ChipTypeHelper.IsDefined(data[0]))
            {
                return false;
            }
            ChipType type = ChipTypeHelper.Parse(data[0].ToString());
            if (type != _configChipType)
            {
                return false;
            }

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            // Byte 0 comes from SetConfigChipType, and every other byte is fixed.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            data[3] = 0x6B;
            data[4] = 0x7D;
            data[5] = 0x6B;
            data[6] = 0xF1;
            data[7] = 0x6B;
            data[8] = 0xED;
            data[9] = 0x6B;
            data[10] = 0x7D;
            return true;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5122;
        }
    }
}
