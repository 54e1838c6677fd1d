/*
 * Encodes P2510/P2513 gains into the chip-type, mask and four-word record shared with the other
 * chip configs, with each colour's 6-bit value at bits 0–5. ToBytes and FromBytes convert between
 * gains and these bits under mask 0x003F. GetMask fills bits 6–15 with a fixed word under the
 * complementary mask 0xFFC0.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    ///<summary>
    /// P2513/P2510芯片寄存器配置
    /// 注意，P2510和P2513用的一个配置
    ///</summary>
    public class ChipP2510RegistorConfig : ChipRegistorConfigBase
    {

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipP2510RegistorConfig() {
            _isUseThreshold = false;
        }

        #endregion

        #region 公开方法
        /// <summary>
        /// 将<see cref="ChipP2510RegistorConfig"/>转换为字节数组结构
        /// </summary>
        /// <returns>字节数组结构，字节数组固定长度为12</returns>
        public override byte[] ToBytes()
        {
            byte[] config = new byte[DATA_LEN];

            //芯片类型
            config[0] = (byte)_configChipType;

            //mask
            config[1] = 0x3F;
            config[2] = 0x00;

            UInt16 data = 0;

            // Gains are divided by four and truncated: 100 gives 25 (0x19), sent as 0x19, 0x00,
            // and 255 gives 63, the top of the 6-bit range.
            byte rRed = (byte)(RedGain >> 2);
            byte rGreen = (byte)(GreenGain >> 2);
            byte rBlue = (byte)(BlueGain >> 2);
            byte rVRed = (byte)(VRedGain >> 2);

            //<1> MBIT检修 含有特殊的灰度编码处理，不需要额外操作
            //<2> FPGA网格屏 网格屏直接下发灰度编码，不需要额外操作
            data = (UInt16)(((rRed) & 0x3f) | data);
            config[3] = (byte)data;
            config[4] = (byte)(data >> 8);
            // 0xFFC0 keeps only bits above the gain field, all still zero, so each word holds only
            // its own gain.
            data = (UInt16)(((rGreen) & 0x3f) | (data & 0xFFC0));
            config[5] = (byte)data;
            config[6] = (byte)(data >> 8);
            data = (UInt16)(((rBlue) & 0x3f) | (data & 0xFFC0));
            config[7] = (byte)data;
            config[8] = (byte)(data >> 8);
            data = (UInt16)(((rVRed) & 0x3f) | (data & 0xFFC0));
            config[9] = (byte)data;
            config[10] = (byte)(data >> 8);
            return config;
        }

        /// <summary>
        /// 将字节数组结构转换为<see cref="ChipP2510RegistorConfig"/>
        /// </summary>
        /// <param name="data">字节数组结构，字节数组长度必须为12，
        /// 不符合此条件将无法使用此方法转换为<see cref="ChipP2510RegistorConfig"/></param>
        /// <returns>成功，返回true，失败返回false</returns>
        public override bool FromBytes(byte[] data)
        {
            // Null, wrong-length or other-chip records return false before any gain changes.
            if (data == null || (data.Length != DATA_LEN))
            {
                return false;
            }
            int iChipType = data[0];
            if (!ChipTypeHelper.IsDefined(iChipType))
            {
                return false;
            }
            ChipType chipType = ChipTypeHelper.Parse(iChipType.ToString());
            if (chipType != this._configChipType)
            {
                return false;
            }

            UInt16 data0 = 0;
            UInt16 data1 = 0;
            UInt16 data2 = 0;
            UInt16 data3 = 0;

            data0 = (UInt16)((data[4] << 8) + data[3]);
            data1 = (UInt16)((data[6] << 8) + data[5]);
            data2 = (UInt16)((data[8] << 8) + data[7]);
            data3 = (UInt16)((data[10] << 8) + data[9]);

            // The low 6 bits times four give the gain: 0x19 returns 100, while 63 returns 252, so
            // gains not divisible by four come back rounded down.
            byte rRaw = (byte)(data0 & 0x3F);
            byte gRaw = (byte)(data1 & 0x3F);
            byte bRaw = (byte)(data2 & 0x3F);
            byte vrRaw = (byte)(data3 & 0x3F);

            //<1> MBIT检修 含有特殊的灰度编码处理，不需要额外操作
            //<2> FPGA网格屏 网格屏直接下发灰度编码，不需要额外操作
            RedGain = (byte)(rRaw << 2);
            GreenGain = (byte)(gRaw << 2);
            BlueGain = (byte)(bRaw << 2);
            VRedGain = (byte)(vrRaw << 2);

            return true;
        }

        /// <summary>
        /// 获取此<see cref="ChipRegistorConfigBase"/>扩展的mask
        /// </summary>
        /// <param name="data">返回mask字节数组</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            //芯片类型
            data[0] = (byte)_configChipType;
                        
            //mask
            data[1] = 0xC0;
            data[2] = 0xFF;
                       
            // Mask 0xFFC0 leaves bits 0–5 to ToBytes; every colour word gets 0x0080, with only bit
            // 7 set.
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
        /// 获取阀值配置数据，默认不可用
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold data for this chip: data is null and the result is false.
            data = null;
            return false;
        }

        /// <summary>
        /// 获取芯片类型，用于区分不同芯片配置数据
        /// </summary>
        public override void SetConfigChipType()
        {
            // Supplies the type byte that the encoders write and FromBytes compares, so it must be
            // set before those calls.
            this._configChipType = ChipType.Chip_P2510;
        }
        #endregion
    }
}
