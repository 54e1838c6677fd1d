/*
 * Packs and unpacks the MBI5041B configuration register as a DATA_LEN-byte frame. The frame holds
 * a chip-type byte, two fixed bytes, then four 16-bit little-endian words for red, green, blue and
 * VRed. ToBytes writes the ghost-clear and four-frame flags plus a 6-bit gain per colour.
 * FromBytes turns such a frame back into the gain properties and flags, and GetMask emits the
 * flag-only word for all four colours. The chip type that FromBytes checks against is
 * _configChipType, which SetConfigChipType fills.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5041B恒流芯片
    /// </summary>
    public class ChipMBI5041BRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 芯片工作模式
        /// </summary>
        public ChipOperatingMode OperatingMode
        {
            set { _chipOperatingMode = value; }
            get { return _chipOperatingMode; }
        }

        /// <summary>
        /// Defaults to Normal, so bit 1 of every register word stays 0 until OperatingMode is set
        /// to FourFrame.
        /// </summary>
        private ChipOperatingMode _chipOperatingMode = ChipOperatingMode.Normal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5041BRegistorConfig()
        {
            // Ghost clearing starts on and threshold adjustment off; GetThresholdByte matches this
            // by returning false with no data.
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isGhostClear">是否清除鬼影</param>
        /// <param name="operatingMode">芯片工作模式</param>
        public ChipMBI5041BRegistorConfig(bool isGhostClear, ChipOperatingMode operatingMode)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            _chipOperatingMode = operatingMode;
        }

        /// <summary>
        ///  寄存器转为byte数据
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Frame layout: byte 0 is the chip type, bytes 1–2 are a fixed pair that differs from
            // the pair GetMask writes, then little-endian words for red, green, blue and VRed at
            // bytes 3–4, 5–6, 7–8 and 9–10.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            data[1] = 0xF0;
            data[2] = 0x03;

            //第一次配置寄存器写入数据
            UInt16 ushortData = 0x0000;

            // Bit 0 carries ghost clear and bit 1 the four-frame mode; both reach every colour
            // word because the later words only replace the gain bits.
            if (_isClearGhost)
            {
                ushortData = (ushort)(ushortData + 1);
            }
            if (_chipOperatingMode == ChipOperatingMode.FourFrame)
            {
                ushortData = (ushort)(ushortData + 2);
            }
            // The register holds a 6-bit gain, so each gain drops its two low bits; for example a
            // RedGain of 168 becomes 42.
            byte redGainByte = (byte)(RedGain >> 2);
            byte greenGainByte = (byte)(GreenGain >> 2);
            byte blueGainByte = (byte)(BlueGain >> 2);
            byte vredGainByte = (byte)(VRedGain >> 2);

            //configAndGainCtr高6位GAIN
            ushortData = (ushort)(((UInt32)((redGainByte << 4) & 0x3F0) | ushortData));
            // Example: ghost on, FourFrame and RedGain 168 give 42 << 4 = 0x2A0, OR 0x003 = 0x2A3,
            // stored low byte first as 0xA3, 0x02.
            data[3] = (byte)(ushortData);
            data[4] = (byte)(ushortData >> 8);

            // Masking with 0xFC0F keeps the flag bits and clears bits 4–9 left by the previous
            // colour's gain before the green gain is ORed in; blue and VRed repeat this step.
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
        /// 解析芯片数据
        /// </summary>
        /// <param name="data"></param>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null or wrong-length input, and a chip-type byte that is undefined or
            // differs from _configChipType; in those cases no field is changed.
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

            // Each word is rebuilt little-endian, with the byte at the even index shifted left by
            // 8.
            value = (ushort)((data[4] << 8) + data[3]);
            value2 = (ushort)((data[6] << 8) + data[5]);
            value3 = (ushort)((data[8] << 8) + data[7]);
            value4 = (ushort)((data[10] << 8) + data[9]);

            // Mode flags come only from the red word; the green, blue and VRed words supply just
            // their gains.
            if ((value & 0x0001) == 0x0001)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            //四分之一帧工作
            if ((value & 0x0002) == 0x0002)
            {
                _chipOperatingMode = ChipOperatingMode.FourFrame;
            }
            else
            {
                _chipOperatingMode = ChipOperatingMode.Normal;
            }

            byte rGain = (byte)((value >> 4) & 0x3F);
            byte gGain = (byte)((value2 >> 4) & 0x3F);
            byte bGain = (byte)((value3 >> 4) & 0x3F);
            byte vGain = (byte)((value4 >> 4) & 0x3F);

            // Shifting back by 2 restores the 8-bit scale but not the dropped low bits, so a round
            // trip turns 170 into 168.
            RedGain = (byte)(rGain << 2);
            GreenGain = (byte)(gGain << 2);
            BlueGain = (byte)(bGain << 2);
            VRedGain = (byte)(vGain << 2);
            return true;
        }

        /// <summary>
        /// 获取掩码byte数据
        /// </summary>
        /// <param name="data"></param>
        public override bool GetMask(out byte[] data)
        {
            // Same layout as ToBytes, but with a different fixed pair in bytes 1–2. The words hold
            // only the ghost-clear and four-frame bits, copied unchanged to all four colours, so
            // the gain bits are zero here.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            data[1] = 0x0F;
            data[2] = 0xFC;

            UInt16 ushortData = 0x0000;
            if (_isClearGhost)
            {
                ushortData = (ushort)(ushortData + 1);
            }
            if (_chipOperatingMode == ChipOperatingMode.FourFrame)
            {
                ushortData = (ushort)(ushortData + 2);
            }

            data[3] = (byte)(ushortData);
            data[4] = (byte)(ushortData >> 8);

            //绿色
            data[5] = data[3];
            data[6] = data[4];

            //蓝色
            data[7] = data[3];
            data[8] = data[4];

            //V红
            data[9] = data[3];
            data[10] = data[4];
            return true;
        }

        /// <summary>
        /// 调阈值
        /// </summary>
        /// <param name="data"></param>
        /// <returns>bool</returns>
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
            // ToBytes and GetMask write this value into byte 0, and FromBytes accepts only frames
            // whose byte 0 matches it.
            _configChipType = ChipType.Chip_MBI5041B;
        }
    }
}
