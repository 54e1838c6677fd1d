
/*
 * Handles the second configuration register of the SUM2130 chip and inherits the rest of the
 * SUM2030 handling. Its frames carry the chip type in byte 0 and low/high byte pairs for red,
 * green, blue and VRed in bytes 3-10. Fixed default pairs are written unless the extend property
 * marks the register as custom; otherwise the stored raw bytes are written. FromBytesSecondReg
 * goes the other way: it stores the raw pairs and derives the custom and open-circuit flags from
 * them. Each constructor clears the inherited ghost-clear support flag after the base constructor
 * runs.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2130驱动芯片配置寄存器操作类
    /// </summary>
    public class ChipSUM2130RegistorConfig : ChipSUM2030RegistorConfig
    {
        public ChipSUM2130RegistorConfig()
        {
            _isSupportGhostClear = false;
        }

        public ChipSUM2130RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _isSupportGhostClear = false;
        }

        public ChipSUM2130RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost, ChipSUM2030ExtendProperty extendProperty)
            : base(scanType, partNumPerRef, isClearGhost, extendProperty)
        {
            _isSupportGhostClear = false;
        }

        public override byte[] ToBytesSecondReg()
        {
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            if (!ExtendProperty.IsCustomSecondChipReg)
            {
                data[1] = 0xff;
                data[2] = 0xff;

                // The defaults give words 0xF103 for red and VRed, 0xB103 for green and 0x3103 for
                // blue; every low byte is 0x03.
                byte tmp = 0x03;
                data[3] = tmp;
                data[4] = 0xf1;

                data[5] = tmp;
                data[6] = 0xb1;

                data[7] = tmp;
                data[8] = 0x31;

                data[9] = tmp;
                data[10] = 0xf1;
            }
            else
            {
                data[1] = 0xff;
                data[2] = 0xff;
                data[3] = ExtendProperty.RedRegLowValue;
                data[4] = ExtendProperty.RedRegHighValue;
                data[5] = ExtendProperty.GreenRegLowValue;
                data[6] = ExtendProperty.GreenRegHighValue;
                data[7] = ExtendProperty.BlueRegLowValue;
                data[8] = ExtendProperty.BlueRegHighValue;
                data[9] = ExtendProperty.VRedRegLowValue;
                data[10] = ExtendProperty.VRedRegHighValue;
            }

            return data;
        }

        /// <summary>
        /// Returns false for null data, a length other than DATA_LEN_SECOND_REG, or a first byte
        /// that is not a defined chip type equal to _configChipType. Otherwise it always returns
        /// true.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }

            int intvalue = data[0];
            if (!ChipTypeHelper.IsDefined(intvalue))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(intvalue.ToString());

            if (chiptype != _configChipType)
            {
                return false;
            }
            {
                // Any difference from ToBytesSecondReg's default pattern marks the register
                // custom, so custom bytes that equal the defaults read back as not custom.
                if (data[3] ==3 && data[4] == 0xf1 && data[5] == 3 && data[6] == 0xb1 
                                && data[7] == 3 && data[8] == 0x31 && data[9] == 3 && data[10] == 0xf1)
                {
                    _extendProperty.IsCustomSecondChipReg = false;
                }
                else
                {
                    _extendProperty.IsCustomSecondChipReg = true;
                }

                // Bit 6 of the red low byte gives the flag; the default low byte 0x03 has it
                // clear, so defaults decode as off.
                if ((data[3] & 0x40) == 0x40)
                {
                    _extendProperty.IsOpenCircuitProtection = true;
                }
                else
                {
                    _extendProperty.IsOpenCircuitProtection = false;
                }

                // The raw pairs are stored in every case, not only when the register is custom.
                _extendProperty.RedRegLowValue = data[3];
                _extendProperty.RedRegHighValue = data[4];
                _extendProperty.GreenRegLowValue = data[5];
                _extendProperty.GreenRegHighValue = data[6];
                _extendProperty.BlueRegLowValue = data[7];
                _extendProperty.BlueRegHighValue = data[8];
                _extendProperty.VRedRegLowValue = data[9];
                _extendProperty.VRedRegHighValue = data[10];

                return true;
            }
        }

        /// <summary>
        /// The default pairs match ToBytesSecondReg, but byte 2 is 0x00 here instead of 0xff.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            if (!ExtendProperty.IsCustomSecondChipReg)
            {
                data[1] = 0xff;
                data[2] = 0x00;
                data[3] = 0x03;
                data[4] = 0xf1;

                // Every colour reuses red's 0x03 low byte, and VRed also reuses red's 0xf1 high
                // byte.
                data[5] = data[3];
                data[6] = 0xb1;

                data[7] = data[3];
                data[8] = 0x31;

                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                data[3] = ExtendProperty.RedRegLowValue;
                data[4] = ExtendProperty.RedRegHighValue;
                data[5] = ExtendProperty.GreenRegLowValue;
                data[6] = ExtendProperty.GreenRegHighValue;
                data[7] = ExtendProperty.BlueRegLowValue;
                data[8] = ExtendProperty.BlueRegHighValue;
                data[9] = ExtendProperty.VRedRegLowValue;
                data[10] = ExtendProperty.VRedRegHighValue;
            }

            return true;
        }

        /// <summary>
        /// This is the chip type written into byte 0 and required by FromBytesSecondReg.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SUM2130;
        }
    }
}
