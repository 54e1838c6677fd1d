/*
 * Packs MBI5042 colour gains into a register packet of DATA_LEN bytes and reads them back. Byte 0
 * holds the chip type, bytes 1-2 a fixed header, and bytes 3-10 four little-endian 16-bit words
 * for red, green, blue and VRed. ToBytes puts each 8-bit gain into bits 4-9 of its word as a 6-bit
 * field. FromBytes reads those fields back. GetMask supplies a matching packet whose header bytes
 * are the bitwise complement of ToBytes' header. FromBytes accepts a packet only when its type
 * byte equals _configChipType, which SetConfigChipType sets.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5042芯片寄存器配置文件
    /// </summary>
    public class ChipMBI5042RegistorConfig : ChipRegistorConfigBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5042RegistorConfig()
        {
            // With the flag off, GetMask fills each word with 0x0400 rather than 0x8400.
            _isOpenClearBlankLine = false;
            _isUseThreshold = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isOpenClearBlankLine">是否开启彩色屏消隐</param>
        public ChipMBI5042RegistorConfig(bool isOpenClearBlankLine)
        {
            _isOpenClearBlankLine = isOpenClearBlankLine;
            _isUseThreshold = false;
        }

        #endregion
        #region 功能函数

        /// <summary>
        /// 该函数按字节返回一个寄存器数据包
        /// </summary>
        public override byte[] ToBytes()
        {
            // DATA_LEN must reach index 10. Each gain loses its two low bits: a gain of 0xFF
            // becomes 0x3F, which shifts to 0x03F0 and merges with the fixed 0x0400 to give the
            // word 0x07F0, stored as data[3]=0xF0, data[4]=0x07.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xF0;
            data[2] = 0x03;
            //从byte序列4开始存入寄存器数据
            UInt16 chipRegistor = 0;
            chipRegistor = 0x0400;
            byte red = (byte)(RedGain >> 2);
            byte green = (byte)(GreenGain >> 2);
            byte blue = (byte)(BlueGain >> 2);
            byte vRed = (byte)(VRedGain >> 2);
            chipRegistor = (UInt16)(((red << 4) & 0x03f0) | (chipRegistor));
            data[3] = (byte)chipRegistor;
            data[4] = (byte)(chipRegistor >> 8);
            // Masking with 0xFC0F clears the previous colour's gain bits but keeps 0x0400, so each
            // word carries only its own gain.
            chipRegistor = (UInt16)(((green << 4) & 0x03f0) | (chipRegistor & 0xFC0F));
            data[5] = (byte)chipRegistor;
            data[6] = (byte)(chipRegistor >> 8);
            chipRegistor = (UInt16)(((blue << 4) & 0x03f0) | (chipRegistor & 0xFC0F));
            data[7] = (byte)chipRegistor;
            data[8] = (byte)(chipRegistor >> 8);
            chipRegistor = (UInt16)(((vRed << 4) & 0x03f0) | (chipRegistor & 0xFC0F));
            data[9] = (byte)chipRegistor;
            data[10] = (byte)(chipRegistor >> 8);
            return data;
        }

        /// <summary>
        /// 从字节数据解析寄存器数据包
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null, a wrong length, an undefined type byte, or another chip's type, and
            // does so before any gain changes.
            if (null == data || !(data.Length == DATA_LEN))
                return false;
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
                return false;
            ChipType chip = ChipTypeHelper.Parse(chipType.ToString());
            if (chip != _configChipType)
                return false;
            UInt16 red = 0;
            UInt16 green = 0;
            UInt16 blue = 0;
            UInt16 vRed = 0;
            red = (UInt16)((data[4] << 8) + (data[3]));
            green = (UInt16)((data[6] << 8) + (data[5]));
            blue = (UInt16)((data[8] << 8) + (data[7]));
            vRed = (UInt16)((data[10] << 8) + (data[9]));

            // Bits 4-9 are taken and shifted back left by two, so the dropped low bits come back
            // as zero: the word 0x07F0 restores a gain of 0xFC, not 0xFF.
            byte redV = (byte)((0x03F0 & red) >> 4);
            byte greenV = (byte)((0x03F0 & green) >> 4);
            byte blueV = (byte)((0x03F0 & blue) >> 4);
            byte vRedV = (byte)((0x03F0 & vRed) >> 4);
            RedGain = (byte)(redV << 2);
            GreenGain = (byte)(greenV << 2);
            BlueGain = (byte)(blueV << 2);
            VRedGain = (byte)(vRedV << 2);
            return true;
        }

        /// <summary>
        /// 获取掩码序列
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override Boolean GetMask(out Byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            // 0x0F and 0xFC are the bitwise complement of the ToBytes header bytes 0xF0 and 0x03.
            data[1] = 0x0F;
            data[2] = 0xFC;
            // Each mask word is 0x8400 with blank-line clearing on and 0x0400 otherwise; neither
            // value covers the gain bits 0x03F0.
            if (_isOpenClearBlankLine)
            {
                data[3] = 0x00;
                data[4] = 0x84;
                data[5] = 0x00;
                data[6] = 0x84;
                data[7] = 0x00;
                data[8] = 0x84;
                data[9] = 0x00;
                data[10] = 0x84;
            }
            else
            {
                data[3] = 0x00;
                data[4] = 0x04;
                data[5] = 0x00;
                data[6] = 0x04;
                data[7] = 0x00;
                data[8] = 0x04;
                data[9] = 0x00;
                data[10] = 0x04;
            }
            return true;

        }

        /// <summary>
        /// 获取硬件配置文件中的阈值配置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override Boolean GetThresholdByte(out Byte[] data)
        {
            // This chip has no threshold bytes, so the output is null and the result is false.
            data = null;
            return false;
        }

        /// <summary>
        /// 获取指定芯片的配置参数
        /// </summary>
        public override void SetConfigChipType()
        {
            // ToBytes and GetMask write this value into byte 0, and FromBytes requires it there.
            _configChipType = ChipType.Chip_MBI5042;
        }

        #endregion
    }
}
