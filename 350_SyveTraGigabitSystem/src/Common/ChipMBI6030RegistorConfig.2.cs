/*
 * Encodes and decodes the MBI6030 first-register command word. Bit 10 holds the gclk bit, bits 0–9
 * hold the count as count/3 - 1, and in the mask the fixed bits 0xF800 sit on top. GetMask writes
 * the word four times after the chip-type byte and two 0xFF bytes. FromBytes checks length and
 * chip type, then reads the first copy back and recovers the count as (field + 1) * 3. ToBytes
 * returns null and the threshold getter returns false.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// chip MBI6030寄存器配置类
    /// </summary>
    public class ChipMBI6030RegistorConfig : ChipRegistorConfigBase
    {
        #region 成员变量

        /// <summary>
        /// gclk bit位数
        /// </summary>
        private byte _gclkCycle = 0;

        /// <summary>
        /// 级联数
        /// </summary>
        private int _cascadeNumber = 0;

        #endregion 成员变量

        #region 属性

        public byte GclkCycle
        {
            get
            {
                return _gclkCycle;
            }
            set
            {
                _gclkCycle = value;
            }
        }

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
        public ChipMBI6030RegistorConfig()
        {
            _isUseThreshold = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cascadeNumber"></param>
        /// <param name="gclk"></param>
        public ChipMBI6030RegistorConfig(int cascadeNumber, byte gclk)
        {
            _isUseThreshold = false;
            // The count is stored as given; GetMask divides it by 3, so counts that are not
            // multiples of 3 round down: 10 encodes as 10/3 - 1 = 2 and reads back as 9.
            _cascadeNumber = cascadeNumber;
            _gclkCycle = gclk;

        }

        #endregion 构造函数

        #region 继承方法

        /// <summary>
        /// 转为字节型数据(MBI6030不用)
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            return null;
        }

        /// <summary>
        /// 从字节型数据到结构
        /// </summary>
        /// <param name="data">字节数据</param>
        /// <returns>true,false</returns>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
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
            // Only the first word (bytes 3–4, low byte first) feeds the fields below; the other
            // three words are assembled but not read.
            ushort redCmd = 0;
            ushort greenCmd = 0;
            ushort blueCmd = 0;
            ushort vredCmd = 0;
            redCmd = (ushort)(data[4] << 8 | data[3]);
            greenCmd = (ushort)(data[6] << 8 | data[5]);
            blueCmd = (ushort)(data[8] << 8 | data[7]);
            vredCmd = (ushort)(data[10] << 8 | data[9]);

            // Only bit 10 is read back, so a GclkCycle above 1 returns as its lowest bit.
            _gclkCycle = (byte)((redCmd >> 10) & 1);

            // The low 10 bits hold count/3 - 1; for example a field of 15 gives (15 + 1) * 3 = 48.
            _cascadeNumber = ((redCmd & 0x3ff) + 1) * 3;
            _isUseThreshold = false;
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
            // 0xF800 sets bits 11–15. For a count of 48 and gclk 1, the word is 0xF800 | 0x400 |
            // 15 = 0xFC0F, so bytes 3/4 are 0x0F/0xFC.
            ushort redCmd = 0xF800;
            redCmd |= (ushort)(GclkCycle << 10);
            // A count below 3 gives -1 here, and the cast to ushort turns it into 0xFFFF, which
            // sets every bit of the word.
            redCmd |= (ushort)((_cascadeNumber / 3 - 1));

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
        /// 获取阈值设置值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// 设置ConfigChipType
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes compares byte 0 against this value and GetMask writes it into byte 0.
            _configChipType = ChipType.Chip_MBI6030;
        }

        #endregion 继承方法
    }
    
}
