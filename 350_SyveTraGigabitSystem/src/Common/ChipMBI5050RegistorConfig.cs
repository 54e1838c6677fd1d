/*
 * Converts an MBI5050 configuration, made of a scan type and four colour gains, to and from an
 * 11-byte register buffer. Byte 0 is the chip type and bytes 3–10 are four little-endian 16-bit
 * words for red, green, blue and VRed. Each word carries the gain in bits 0–5 and the scan type
 * minus one in bits 8–10. GetMask is also built from the scan type, so it fails until a valid scan
 * type has been set through the constructor, the ScanType property or FromBytes.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5050的寄存器
    /// </summary>
    public class ChipMBI5050RegistorConfig : ChipRegistorConfigBase
    {
        #region SCAN 扫描类型
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 0xff marks the scan type as not yet set; GetMask tests for this value.
        /// </summary>
        private ScanType _scanType = (ScanType)0xff;
        #endregion SCAN扫描类型

        public ChipMBI5050RegistorConfig(ScanType scanType)
        {
            // 默认没有阈值
            _isUseThreshold = false;

            _scanType = scanType;
        }

        public ChipMBI5050RegistorConfig()
        {
            // 默认没有阈值
            _isUseThreshold = false;
        }

        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;

            data[1] = 0x3f;
            data[2] = 0x00;

            ushort itemData = 0;

            // 扫描类型
            itemData = (ushort)((((int)_scanType - 1) & 0x07) << 8);

            byte redTemp = (byte)(this.RedGain >> 2);
            byte greenTemp = (byte)(this.GreenGain >> 2);
            byte blueTemp = (byte)(this.BlueGain >> 2);
            byte vRedTemp = (byte)(this.VRedGain >> 2);

            // 设置红色数据
            itemData = (ushort)((redTemp & 0x3f) | itemData);
            data[3] = (byte)(itemData);
            data[4] = (byte)(itemData >> 8);

            // 设置绿色数据
            itemData = (ushort)((greenTemp & 0x3f) | (itemData & 0xffc0));
            data[5] = (byte)(itemData);
            data[6] = (byte)(itemData >> 8);

            // 设置蓝色数据
            itemData = (ushort)((blueTemp & 0x3f) | (itemData & 0xffc0));
            data[7] = (byte)(itemData);
            data[8] = (byte)(itemData >> 8);

            // 设置视着灯颜色数据
            itemData = (ushort)((vRedTemp & 0x3f) | (itemData & 0xffc0));
            data[9] = (byte)(itemData);
            data[10] = (byte)(itemData >> 8);

            return data;
        }

        public override bool FromBytes(byte[] data)
        {
            if (null == data || data.Length != DATA_LEN)
            {
                return false;
            }

            int value = data[0];

            if (!ChipTypeHelper.IsDefined(value))
            {
                return false;
            }

            //判断类型是否匹配
            if (ChipTypeHelper.Parse(value.ToString()) != _configChipType)
            {
                return false;
            }

            ushort itemDataRed = 0;
            ushort itemDataGreen = 0;
            ushort itemDataBlue = 0;
            ushort itemDataVRed = 0;

            itemDataRed = (ushort)((data[4] << 8) + data[3]);
            itemDataGreen = (ushort)((data[6] << 8) + data[5]);
            itemDataBlue = (ushort)((data[8] << 8) + data[7]);
            itemDataVRed = (ushort)((data[10] << 8) + data[9]);

            #region 扫描
            int itemScan = 0;

            // Only the red word is read for the scan type; the scan bits in the other three words
            // are ignored.
            itemScan = (itemDataRed >> 8) & 0x7;

            // An undefined value returns false before the scan type or any gain is changed.
            if (!Enum.IsDefined(typeof(ScanType), itemScan + 1))
            {
                return false;
            }

            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (itemScan + 1).ToString());
            #endregion

            // Gains sit in the low six bits here, not in bits 4–9 as for the other chips. Shifting
            // back left by two zeroes the two low bits of each gain.
            byte redGain   = (byte)(itemDataRed & 0x3F);
            byte greenGain = (byte)(itemDataGreen & 0x3F);
            byte blueGain  = (byte)(itemDataBlue & 0x3F);
            byte vRedGain  = (byte)(itemDataVRed & 0x3F);

            RedGain = (byte)(redGain << 2);
            GreenGain = (byte)(greenGain << 2);
            BlueGain = (byte)(blueGain << 2);
            VRedGain = (byte)(vRedGain << 2);

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = null;

            if ((int)_scanType == 0xff)
            {
                return false;
            }

            // Only values up to Scan_16 are accepted; the unset marker has already been rejected
            // above.
            if ((int)_scanType > (int)ScanType.Scan_16)
            {
                return false;
            }

            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;

            data[1] = 0xc0;
            data[2] = 0xff;

            ushort dataTemp = 0;

            // The low byte is always zero and the high byte is the scan type minus one, and the
            // same pair is repeated for all four colours. Example: a scan value of 4 gives data[3]
            // = 0x00 and data[4] = 0x03.
            dataTemp = (ushort)(((int)_scanType - 1) << 8);

            data[3] = (byte)(dataTemp);
            data[4] = (byte)(dataTemp >> 8);

            data[5] = data[3];
            data[6] = data[4];

            data[7] = data[3];
            data[8] = data[4];

            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5050;
        }
    }
}
