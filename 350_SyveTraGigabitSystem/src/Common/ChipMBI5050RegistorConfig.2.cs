/*
 * Encodes MBI5050 settings into a chip-type, mask and four-word record, with each word carrying a
 * 6-bit gain at bits 0–5 and the scan type at bits 8–10. ToBytes writes the gain bits under mask
 * 0x003F and GetMask writes the scan bits under 0xFFC0. FromBytes decodes both, and ScanType must
 * hold a valid value before GetMask can succeed.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Mbi5050芯片寄存器配置
    /// </summary>
    public class ChipMBI5050RegistorConfig : ChipRegistorConfigBase
    {
        #region Fields

        /// <summary>静态扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }
        /// <summary>
        /// 0xff marks an unset scan type. GetMask refuses it, while ToBytes still encodes it as
        /// (0xff - 1) &amp; 7 = 6.
        /// </summary>
        private ScanType _scanType = (ScanType)0xff;

        #endregion

        #region Constructors

        public ChipMBI5050RegistorConfig(ScanType scanType)
        {
            _isUseThreshold = false;

            _scanType = scanType;
        }

        /// <summary>
        /// ScanType stays at the unset 0xff marker until it is assigned or decoded.
        /// </summary>
        public ChipMBI5050RegistorConfig()
        {
            _isUseThreshold = false;
        }

        #endregion

        public override byte[] ToBytes()
        {
            byte[] config = new byte[DATA_LEN];

            //芯片类型
            config[0] = (byte)_configChipType;

            //mask
            config[1] = 0x3F;
            config[2] = 0x00;

            UInt16 data = 0;

            //低八位=9~2位
            int iScanType = ((int)_scanType - 1) & 0x07;
            // The scan type is stored minus one in bits 8–10, so 4 gives 3 << 8 = 0x0300. It stays
            // in every later word because the 0xFFC0 mask keeps it.
            data = (UInt16)(iScanType << 8);

            // Gains lose two low bits: 128 becomes 32 (0x20), so with scan 4 the red word is
            // 0x0320, bytes 0x20, 0x03.
            byte rRed = (byte)(RedGain >> 2);
            byte rGreen = (byte)(GreenGain >> 2);
            byte rBlue = (byte)(BlueGain >> 2);

            byte rVRed = (byte)(VRedGain >> 2);

            //<1> MBIT检修 含有特殊的灰度编码处理，不需要额外操作
            //<2> FPGA网格屏 网格屏直接下发灰度编码，不需要额外操作
            data = (UInt16)(((rRed) & 0x3f) | data);
            config[3] = (byte)data;
            config[4] = (byte)(data >> 8);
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

        public override bool FromBytes(byte[] data)
        {
            // Null, wrong-length or other-chip records return false before anything changes.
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
            if (chipType != _configChipType)
            {
                return false;
            }

            UInt16 data0 = 0;
            UInt16 data1 = 0;
            UInt16 data2 = 0;
            UInt16 data3 = 0;

            data0 = (UInt16)(((UInt16)data[4] << 8) + (UInt16)data[3]);
            data1 = (UInt16)(((UInt16)data[6] << 8) + (UInt16)data[5]);
            data2 = (UInt16)(((UInt16)data[8] << 8) + (UInt16)data[7]);
            data3 = (UInt16)(((UInt16)data[10] << 8) + (UInt16)data[9]);

            int scanTypeRaw = 0;
            // Reads bits 8–10 and adds one back, so 0x0320 gives scan type 4.
            scanTypeRaw = (data0 >> 8) & 0x07;

            // A value not in ScanType fails here, before any gain is written, so the object keeps
            // its old state.
            if (!Enum.IsDefined(typeof(ScanType), (scanTypeRaw + 1)))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (scanTypeRaw + 1).ToString());

            // The low 6 bits times four give the gain, so 0x20 becomes 128.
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
        public override bool GetMask(out byte[] data)
        {
            data = null;

            // Fails with null data for the unset marker or any value past eScan_32.
            if (_scanType == (ScanType)0xff || _scanType > ScanType.eScan_32)
            {
                return false;
            }
            data = new byte[DATA_LEN];
            //芯片类型
            data[0] = (byte)_configChipType;
            //mask
            data[1] = 0xC0;
            data[2] = 0xFF;

            UInt16 tmp = 0;
            // Same scan encoding as ToBytes: 4 gives 0x0300, written as 0x00, 0x03 and repeated
            // for all four colours. Bits 0–5 stay zero for ToBytes.
            UInt16 tmpSecan = (UInt16)(_scanType - 1);
            tmp = (UInt16)(tmpSecan << 8);

            data[3] = (byte)((tmp) & 0xFF);
            data[4] = (byte)((tmp >> 8) & 0xFF);

            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];

            return true;
        }
        /// <summary>
        /// No threshold data for this chip: data is null and the result is false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            // Supplies the type byte that the encoders write and FromBytes compares.
            _configChipType = ChipType.Chip_MBI5050;
        }
    }
}
