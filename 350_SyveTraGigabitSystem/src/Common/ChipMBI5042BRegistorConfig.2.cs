/*
 * Packs and unpacks the MBI5042B configuration register in a DATA_LEN-byte frame: a chip-type
 * byte, two fixed bytes, then red, green, blue and VRed 16-bit little-endian words. ToBytes writes
 * a fixed 0x8400 base, the ghost-clear bit and a 6-bit gain per colour. FromBytes reads back ghost
 * clear, the low-ash optimization bit and the gains. GetMask builds a word for each colour through
 * GetMaskData, where low-ash optimization adds colour-specific high bits.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 恒流芯片mbi5042b芯片寄存器配置类.
    /// </summary>
    public class ChipMBI5042BRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 构造函数.
        /// </summary>
        public ChipMBI5042BRegistorConfig()
        {
            // Ghost clearing starts on and threshold adjustment off; this constructor does not
            // touch _lowAshOptimization.
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }

        /// <summary>
        /// 构造函数.
        /// </summary>
        public ChipMBI5042BRegistorConfig(bool isGhostClear)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
        }

        /// <summary>
        /// 构造函数.
        /// </summary>
        public ChipMBI5042BRegistorConfig(bool isGhostClear, bool isLowAshOptimization)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            // This is the only constructor that sets _lowAshOptimization; the flag changes the
            // words GetMask produces, not the ToBytes output.
            _lowAshOptimization = isLowAshOptimization;
        }

        /// <summary>
        /// 寄存器转为byte数据
        /// </summary>
        /// <returns>byte数据</returns>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            data[1] = 0xF0;
            data[2] = 0x03;

            //第一次配置寄存器写入数据
            UInt16 ushortData = 0x0000;

            // Every colour word starts from 0x8400 (bits 15 and 10 set), and ghost clear sets bit
            // 0; there is no operating-mode bit on this chip.
            ushortData = 0x8400;
            if (_isClearGhost)
            {
                ushortData = (ushort)(ushortData + 1);
            }            

            // Gains are cut to 6 bits and placed in bits 4–9; the masked copies below keep bits
            // 0–3 and 10–15, so the base and the ghost bit carry into all four words.
            byte redGainByte = (byte)(RedGain >> 2);
            byte greenGainByte = (byte)(GreenGain >> 2);
            byte blueGainByte = (byte)(BlueGain >> 2);
            byte vredGainByte = (byte)(VRedGain >> 2);

            //configAndGainCtr高6位GAIN
            ushortData = (ushort)(((UInt32)((redGainByte << 4) & 0x3F0) | ushortData));
            // Example: ghost on and RedGain 64 give 16 << 4 = 0x100, OR 0x8401 = 0x8501, written
            // as 0x01 then 0x85.
            data[3] = (byte)(ushortData);
            data[4] = (byte)(ushortData >> 8);

            ushortData = (ushort)(((UInt32)((greenGainByte << 4) & 0x3F0) | ushortData & 0xFC0F));
            data[5] = (byte)(ushortData);
            data[6] = (byte)(ushortData >> 8);

            ushortData = (ushort)(((UInt32)((blueGainByte << 4) & 0x3F0) | ushortData & 0xFC0F));
            data[7] = (byte)(ushortData);
            data[8] = (byte)(ushortData >> 8);

            ushortData = (ushort)(((UInt32)((vredGainByte << 4) & 0x3F0) | ushortData & 0xFC0F));

            data[9] = (byte)(ushortData);
             data[10] = (byte)(ushortData >> 8);
             return data;
        }

        /// <summary>
        ///  解析芯片数据
        /// </summary>
        /// <param name="data"></param>
        public override bool FromBytes(byte[] data)
        {
            // Fails without changing anything on null, on a length other than DATA_LEN, or on a
            // chip-type byte that is undefined or not this instance's type.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            int chipType = (int)data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType cty = ChipTypeHelper.Parse(chipType.ToString());
            if (cty != this._configChipType)
            {
                return false;
            }
            ushort value = 0;
            ushort value2 = 0;
            ushort value3 = 0;
            ushort value4 = 0;

            value = (ushort)((data[4] << 8) + data[3]);
            value2 = (ushort)((data[6] << 8) + data[5]);
            value3 = (ushort)((data[8] << 8) + data[7]);
            value4 = (ushort)((data[10] << 8) + data[9]);


            // Ghost clear (bit 0) and low-ash optimization (bit 2) are read from the red word
            // only.
            if ((value & 0x0001) == 0x0001)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            //低灰优化设置
            if ((value & 0x0004) == 0x0004)
            {
                _lowAshOptimization = true;
            }
            else
            {
                _lowAshOptimization = false;
            }

            byte rGain = (byte)((value >> 4) & 0x3F);
            byte gGain = (byte)((value2 >> 4) & 0x3F);
            byte bGain = (byte)((value3 >> 4) & 0x3F);
            byte vGain = (byte)((value4 >> 4) & 0x3F);

            // Gains return to the 8-bit scale with their two low bits zero; for example a field of
            // 16 becomes 64.
            RedGain = (byte)(rGain << 2);
            GreenGain = (byte)(gGain << 2);
            BlueGain = (byte)(bGain << 2);
            VRedGain = (byte)(vGain << 2);
            return true;
        }

        /// <summary>
        /// 获取mask数据
        /// </summary>
        /// <param name="data">mask数据</param>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            data[1] = 0x0F;
            data[2] = 0xFC;

            // Each colour gets its own word from GetMaskData, because low-ash optimization sets
            // different high bits per colour.
            UInt16 ushortData = GetMaskData(ColorType.Red);
            data[3] = (byte)(ushortData);
            data[4] = (byte)(ushortData >> 8);

            //绿色
           ushortData = GetMaskData(ColorType.Green);
           data[5] = (byte)(ushortData);
           data[6] = (byte)(ushortData >> 8);

           //蓝色
          ushortData = GetMaskData(ColorType.Blue);
           data[7] = (byte)(ushortData);
           data[8] = (byte)(ushortData >> 8);

           //V红
           ushortData = GetMaskData(ColorType.VRed);
           data[9] = (byte)(ushortData);
           data[10] = (byte)(ushortData >> 8);
          return true;
        }

        /// <summary>
        /// Starts from 0x0400. With low-ash optimization it ORs 0x4000 for red, 0xC000 for VRed and
        /// 0x8000 for blue (nothing extra for green), then sets bit 2 for every colour. Ghost clear
        /// adds 1, which sets bit 0 because nothing above has set it. Example: with both options
        /// on, VRed gets 0xC405 and green gets 0x0405.
        /// </summary>
        private UInt16 GetMaskData(ColorType colorType)
        {
            UInt16 ushortData = 0x0400;
            if (_lowAshOptimization)
            {
                if (colorType == ColorType.Red)
                {
                    ushortData = (ushort)(ushortData | 0x4000);
                }
                else if (colorType == ColorType.VRed)
                {
                    ushortData = (ushort)(ushortData | 0xC000);
                }
                else if (colorType == ColorType.Blue)
                {
                    ushortData = (ushort)(ushortData | 0x8000);
                }
                ushortData = (ushort)(ushortData | 0x04);
            }
            if (_isClearGhost)
            {
                ushortData = (ushort)(ushortData + 1);
            }
            return ushortData;
        }

        /// <summary>
        /// 调阈值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes accepts only frames whose byte 0 equals this value.
            _configChipType = ChipType.Chip_MBI5042B;
        }

        #region 枚举

        /// <summary>
        /// 颜色类型
        /// </summary>
        private enum ColorType
        {
            /// <summary>
            /// The values follow the word order in the frame, but the code only compares members
            /// and never uses the numbers.
            /// </summary>
            Red = 0x00,
            Green = 0x01,
            Blue = 0x02,
            VRed = 0x03
        }

        #endregion
    }
}
