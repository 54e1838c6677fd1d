/*
 * Builds the byte frames that configure an MBI6023 chip. Each mask frame puts the chip type in
 * byte 0 and 0xFF in bytes 1 and 2, then repeats one 16-bit register word, low byte first, in four
 * byte pairs. The first register frame carries a fixed 0xFC00, the second ORs the stored cascade
 * value into it, and the third joins that value with a parity flag from IsParity. The ToBytes
 * variants return null, and the FromBytes variants only check the frame length and chip type.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI6023RegistorConfig : ChipRegistorConfigBase
    {
        private int _cascadeNumber;
        /// <summary>
        /// Unlike the cascadeNumber constructor, the setter stores the value as given, with no
        /// conversion.
        /// </summary>
        public int CascadeNumber
        {
            get { return _cascadeNumber; }
            set
            {
                _cascadeNumber = value;
            }
        }

        /// <summary>
        /// Leaves the cascade value at 0.
        /// </summary>
        public ChipMBI6023RegistorConfig()
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseThreshold = false;
        }
        public ChipMBI6023RegistorConfig(int cascadeNumber)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseThreshold = false;

            // Divides the count by 12, rounds up and subtracts one: 30 gives 2, rounded up to 3,
            // then 2; 24 gives 2, then 1; any count from 1 to 12 gives 0.
            _cascadeNumber = cascadeNumber / 12;
            if (cascadeNumber % 12 != 0)
            {
                _cascadeNumber++;
            }
            _cascadeNumber--;
        }

        /// <summary>
        /// Returns null instead of a frame; only the GetMask methods build bytes for this chip.
        /// </summary>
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

            // Only the chip type in byte 0 is checked; the register bytes are not read back into
            // any field.
            int configChip = data[0];
            ///不存在的芯片类型
            if (!ChipTypeHelper.IsDefined(configChip))
            {
                return false;
            }

            // Turns the number into a string for ChipTypeHelper.Parse and rejects a frame meant
            // for another chip type.
            if (ChipTypeHelper.Parse(configChip.ToString()) != _configChipType)
            {
                return false;
            }

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];

            ///配置芯片
            data[0] = (byte)_configChipType;

            data[1] = 0xFF;
            data[2] = 0xFF;

            // Written low byte first, so bytes 3, 5, 7 and 9 get 0x00 and bytes 4, 6, 8 and 10 get
            // 0xFC.
            ushort register2 = 0xFc00;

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

        public override byte[] ToBytesSecondReg()
        {
            return null;
        }

        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            // Sized with DATA_LEN_THIRD_REG, the same length FromBytesSecondReg checks for.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;

            data[1] = 0xFF;
            data[2] = 0xFF;
            ushort register2BitsBytes = 0xFc00;
            // The cascade value fills the low bits; a value of 0x400 or more would overlap the
            // fixed 0xFC00 bits.
            register2BitsBytes |= (ushort)_cascadeNumber;

            data[3] = (byte)(register2BitsBytes);
            data[4] = (byte)(register2BitsBytes >> 8);

            data[5] = data[3];
            data[6] = data[4];

            data[7] = data[3];
            data[8] = data[4];

            data[9] = data[3];
            data[10] = data[4];


            return true;
        }

        public override bool FromBytesSecondReg(byte[] data)
        {
            ///数据为空或者大小不为11
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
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

            return true;
        }

        public override byte[] ToBytesThirdReg()
        {
            return null;
        }

        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];

            ///配置芯片
            data[0] = (byte)_configChipType;

            data[1] = 0xFF;
            data[2] = 0xFF;

             // Cascade 2 has one set bit (odd), so the word is 0x9000 | 2 = 0x9002 and bytes 3 and
             // 4 get 0x02 and 0x90; cascade 3 has two set bits (even), so the word is 0x0003.
             ushort register3  = IsParity(_cascadeNumber);
            register3 |= (ushort)(_cascadeNumber);

            data[3] = (byte)(register3);
            data[4] = (byte)(register3 >> 8);

            data[5] = data[3];
            data[6] = data[4];

            data[7] = data[3];
            data[8] = data[4];

            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        /// <summary>
        /// Same checks as FromBytes, but against DATA_LEN_THIRD_REG.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            ///数据为空或者大小不为11
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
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

            return true;
        } 
        
        //数据奇偶查校验
        public ushort IsParity(int index)
        {
            int bits = 0;
            for (int i = 0; i < 16; i++)
            {
                int M = (index >> i) & 0x01;
                if (M == 1)
                {
                    bits = bits + 1;
                }
            }
            if (bits % 2 == 0)
            {
                return 0;
            }
            else { return 0x9000; }


        }

        /// <summary>
        /// Always reports that there is no threshold frame, in line with both constructors turning
        /// threshold use off.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI6023;
        }
    }
}
