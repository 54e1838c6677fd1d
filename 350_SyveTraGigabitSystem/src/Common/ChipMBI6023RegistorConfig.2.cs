/*
 * Builds register mask frames for the MBI6023 chip. Byte 0 holds the configured chip type, bytes
 * 1–2 hold 0xFF, and bytes 3–10 hold one 16-bit command repeated four times, low byte first. The
 * counting constructor turns its argument into a group count, and the second- and third-register
 * masks put that value into their command words. The FromBytes variants check only the length and
 * that byte 0 names the configured chip type, and they read no fields back. The ToBytes variants
 * return null and the threshold getter returns false, so in this class only the mask methods
 * produce frame data.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// chip MBI6023寄存器配置类
    /// </summary>
    public class ChipMBI6023RegistorConfig : ChipRegistorConfigBase
    {
        #region 成员变量

        /// <summary>
        /// 级联数
        /// </summary>
        private int _cascadeNumber = 0;

        #endregion 成员变量

        #region 属性

        /// <summary>
        /// Holds the value that goes into the low bits of the second- and third-register commands;
        /// the setter stores it as given, without the divide-by-twelve conversion the counting
        /// constructor applies.
        /// </summary>
        public int CascadeNumber
        {
            get
            {
                return _cascadeNumber;
            }
            set
            {
                _cascadeNumber = value;
            }
        }

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ChipMBI6023RegistorConfig()
        {
            // These flags live in the base class; the default constructor turns on the second and
            // third register frames but leaves _cascadeNumber at 0.
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseThreshold = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cascadeNumber"></param>
        public ChipMBI6023RegistorConfig(int cascadeNumber)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseThreshold = false;
            // Converts the count into the number of 12-wide groups, rounded up, minus one: 25
            // gives 25/12 = 2, the remainder 1 raises it to 3, and the final step stores 2; 24
            // gives 2 with no remainder and stores 1.
            _cascadeNumber = cascadeNumber / 12;
            if ((cascadeNumber % 12) != 0)
            {
                _cascadeNumber += 1;
            }
            // Counts 1 to 12 store 0 here, and a count of 0 stores -1, which the second-register
            // mask casts to 0xFFFF.
            _cascadeNumber -= 1;
        }

        #endregion 构造函数

        #region 继承方法

        /// <summary>
        /// 转为字节型数据(MBI6023不用)
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // The first register has no value frame for this chip; callers get null.
            return null;
        }

        /// <summary>
        /// 从字节型数据到结构
        /// </summary>
        /// <param name="data">字节数据</param>
        /// <returns>true,false</returns>
        public override bool FromBytes(byte[] data)
        {
            // Null or any length other than DATA_LEN returns false before byte 0 is read.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            // Byte 0 must be a defined ChipType code equal to _configChipType; the rest of the
            // frame is not parsed, so success changes no state.
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 取掩码
        /// </summary>
        /// <param name="data">掩码数据</param>
        /// <returns>true,false</returns>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            // 0xFC00 sets the top six bits, so bytes 3 and 4 become 0x00 and 0xFC.
            ushort redCmd = (ushort)0xFC00;
            data[3] = (byte)(redCmd);
            data[4] = (byte)(redCmd>>8);
            // The same word is copied into the three remaining slots, giving four identical
            // low-byte-first pairs.
            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        /// <summary>
        /// 转为字节型数据
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] data = null;
            return data;
        }

        /// <summary>
        /// 取掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            // The second-register frame is sized by DATA_LEN_THIRD_REG, the same length
            // FromBytesSecondReg checks.
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            ushort redCmd = (ushort)0xFC00;
            // The group count fills the low bits under the fixed 0xFC00; for example 2 gives
            // 0xFC02, so bytes 3/4 are 0x02/0xFC, and values up to 0x3FF stay below the fixed
            // bits.
            redCmd |= (ushort)_cascadeNumber;
            data[3] = (byte)(redCmd);
            data[4] = (byte)(redCmd >> 8);
            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];
            return true;
        }

        /// <summary>
        /// FromBytesSecondReg
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Applies the same length and chip-type checks as FromBytes, against
            // DATA_LEN_THIRD_REG, and reads nothing else.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            return true;
        }
         /// <summary>
        /// 转为字节型数据
        /// </summary>
        
         public override byte[] ToBytesThirdReg()
         {
            byte[] data = null;
            return data;
         }
        /// <summary>
        /// 取掩码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;

            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            // The third-register command starts from the parity word: 0x9000 when the group count
            // has an odd number of set bits in its low 16 bits, otherwise 0.
            ushort cmd = IsParity(_cascadeNumber);
            // The cast keeps only the low 8 bits of the group count; 2 (one set bit) gives 0x9000
            // | 0x02 = 0x9002, and 3 (two set bits) gives 0x0003.
            cmd |= (byte)_cascadeNumber;
            data[3] = (byte)(cmd);
            data[4] = (byte)(cmd >> 8);
            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];
            return true;
        }

        /// <summary>
        /// FromBytesThirdReg
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>

        public override bool FromBytesThirdReg(byte[] data)
         {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            return true;
         }

         /// <summary>
         /// C输出为1的DRIVER 数量校验，当为偶数时，输出为0；当为奇数时，输出为1
         /// </summary>
         /// <param name="index"></param>
         /// <returns>不为0就为1</returns>
        public ushort IsParity(int index)
        {
            // Counts set bits in the low 16 bits of index; 7 (three set bits) returns 0x9000 and 6
            // (two set bits) returns 0x0000.
            int c=0;
            for (int i = 0; i < 16;i++)
            {
                if((index>>i &1)==1)
                {
                    c++;
                }
            }
            if (c % 2 == 0)
            {
                return (ushort)0x0000;
            }
            else
            {
                return (ushort)0x9000;
            }
        }
        /// <summary>
        /// 获取阈值设置值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip has no threshold frame, matching the _isUseThreshold = false set in both
            // constructors.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置ConfigChipType
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes* compare byte 0 against this value and GetMask* write it into byte 0, so
            // it decides both directions.
            _configChipType = ChipType.Chip_MBI6023;
        }
        #endregion 继承方法
    }
}
