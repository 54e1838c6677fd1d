/*
 * Serializes MY9262 gain settings into a DATA_LEN packet and parses them back. The packet has a
 * type byte and two header bytes, then four little-endian words (red, green, blue, VRed). Each
 * word holds a 6-bit gain in bits 4-9 on top of a fixed 0x0400. GetMask builds the matching mask
 * packet, whose words depend only on the blank-line clearing flag chosen at construction.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9262芯片寄存器配置文件
    /// </summary>
    public class ChipMY9262RegistorConfig : ChipRegistorConfigBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMY9262RegistorConfig()
        {
            _isUseThreshold = false;
            // Blank-line clearing is off by default; the other constructor lets the caller choose
            // it.
            _isOpenClearBlankLine = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMY9262RegistorConfig(Boolean isOpenClearBlankLine)
        {
            _isUseThreshold = false;
            _isOpenClearBlankLine = isOpenClearBlankLine;
        }

        #endregion
        #region 功能函数

        /// <summary>
        /// 该函数按字节返回一个寄存器数据包
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            // Byte 0 is whatever SetConfigChipType last stored; FromBytes later refuses packets
            // whose byte 0 differs.
            data[0] = (byte)_configChipType;
            data[1] = 0xF0;
            data[2] = 0x03;
            //从byte序列4开始存入寄存器数据
            UInt16 chipRegistor = 0;
            //初始化模式 清除黑线
            chipRegistor = 0x0400;
            // Shifting right by two keeps the top six bits of each gain. For a GreenGain of 0x80
            // the field is 0x20 and the word 0x0600, written as data[5]=0x00, data[6]=0x06.
            byte red = (byte)(RedGain >> 2);
            byte green = (byte)(GreenGain >> 2);
            byte blue = (byte)(BlueGain >> 2);
            byte vRed = (byte)(VRedGain >> 2);
            chipRegistor = (UInt16)(((red << 4) & 0x03f0) | (chipRegistor));
            data[3] = (byte)chipRegistor;
            data[4] = (byte)(chipRegistor >> 8);
            // Clearing with 0xFC0F drops the red gain from the reused variable before green is
            // merged in.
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
            // Any failed check returns false and leaves the gains unchanged.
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

            // Reverses the packing: the word 0x0600 gives field 0x20 and gain 0x80. A gain whose
            // low two bits were non-zero comes back rounded down to a multiple of four.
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
            data[1] = 0x0F;
            data[2] = 0xFC;
            // The default mask word is 0x0C00 for every colour; blank-line clearing overwrites it
            // with 0x8C00, which adds bit 15.
            data[3] = 0x00;
            data[4] = 0x0C;
            data[5] = 0x00;
            data[6] = 0x0C;
            data[7] = 0x00;
            data[8] = 0x0C;
            data[9] = 0x00;
            data[10] = 0x0C;
            if (_isOpenClearBlankLine)
            {
                data[3] = 0x00;
                data[4] = 0x8C;
                data[5] = 0x00;
                data[6] = 0x8C;
                data[7] = 0x00;
                data[8] = 0x8C;
                data[9] = 0x00;
                data[10] = 0x8C;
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
            // Returns null and false because this chip has no threshold bytes.
            data = null;
            return false;
        }

        /// <summary>
        /// 获取指定芯片的配置参数
        /// </summary>
        public override void SetConfigChipType()
        {
            // ToBytes, FromBytes and GetMask all use this type value.
            _configChipType = ChipType.Chip_MY9262;
        }
        #endregion
    }
}
