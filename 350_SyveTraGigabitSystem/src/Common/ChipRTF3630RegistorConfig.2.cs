/*
 * Encodes RFT3630-type gains into the chip-type, mask and four-word record shared by the other
 * chip configs, with each colour's 6-bit value at bits 4–9. ToBytes uses mask 0x03F0 for the
 * gains, and GetMask fills the other bits with a fixed word under 0xFC0F. FromBytes reverses
 * ToBytes after the length and type checks.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    ///RFT3630/RFT3218/MBI5353A芯片寄存器配置
    /// </summary>        
    public class ChipRTF3630RegistorConfig : ChipRegistorConfigBase
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipRTF3630RegistorConfig() {
            _isUseThreshold = false;
        }
        #endregion

        #region 公开方法
        /// <summary>
        /// 将<see cref="ChipRegistorConfigBase"/>转换为字节数组结构
        /// </summary>
        /// <returns>字节数组结构，字节数组固定长度为12</returns>
        public override byte[] ToBytes()
        {
            byte[] config = new byte[DATA_LEN];

            //芯片类型
            config[0] = (byte)_configChipType;

            //mask
            config[1] = 0xF0;
            config[2] = 0x03;

            UInt16 data = 0;

            // Gains lose two low bits: 255 becomes 63 (0x3F), which at bits 4–9 is 0x3F0, sent as
            // bytes 0xF0, 0x03.
            byte rRed = (byte)(RedGain >> 2);
            byte rGreen = (byte)(GreenGain >> 2);
            byte rBlue = (byte)(BlueGain >> 2);
            byte rVRed = (byte)(VRedGain >> 2);

            //<1> MBIT检修 含有特殊的灰度编码处理，不需要额外操作
            //<2> FPGA网格屏 网格屏直接下发灰度编码，不需要额外操作
            data = (UInt16)((rRed << 4) & 0x3f0);
            config[3] = (byte)data;
            config[4] = (byte)(data >> 8);
            // 0xfc0f keeps only bits outside the gain field, still zero here, so each word holds
            // only its own gain.
            data = (UInt16)(((rGreen << 4) & 0x3f0) | (data & 0xfc0f));
            config[5] = (byte)data;
            config[6] = (byte)(data >> 8);
            data = (UInt16)(((rBlue << 4) & 0x3f0) | (data & 0xfc0f));
            config[7] = (byte)data;
            config[8] = (byte)(data >> 8);
            data = (UInt16)(((rVRed << 4) & 0x3f0) | (data & 0xfc0f));
            config[9] = (byte)data;
            config[10] = (byte)(data >> 8);
            return config;
        }

        /// <summary>
        /// 将字节数组结构转换为<see cref="ChipRegistorConfigBase"/>
        /// </summary>
        /// <param name="data">字节数组结构，字节数组长度必须为12，
        /// 不符合此条件将无法使用此方法转换为<see cref="ChipRegistorConfigBase"/></param>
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

            // Bits 4–9 are taken back out and multiplied by four: 0x03F0 gives 0x3F and then 252,
            // so the two low gain bits always come back as zero.
            byte rRaw = (byte)(((UInt16)(data0 >> 4)) & 0x3F);
            byte gRaw = (byte)(((UInt16)(data1 >> 4)) & 0x3F);
            byte bRaw = (byte)(((UInt16)(data2 >> 4)) & 0x3F);
            byte vrRaw = (byte)(((UInt16)(data3 >> 4)) & 0x3F);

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
            data[1] = 0x0f;
            data[2] = 0xfc;
                       
            // Each colour word gets 0x0401 under mask 0xFC0F, leaving bits 4–9 to ToBytes.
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
        /// 获取阀值配置数据，默认不可用
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold data for this chip: data is null and the result is false.
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            // Supplies the type byte that the encoders write and FromBytes compares.
            _configChipType = ChipType.Chip_RFT3630;
        }
        #endregion
    }
}
