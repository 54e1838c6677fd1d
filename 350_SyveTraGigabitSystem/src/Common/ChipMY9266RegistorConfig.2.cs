/*
 * Packs and unpacks the MY9266 PWM chip's single configuration register for four colour channels.
 * ToBytes writes scan type, shift rate, ghost clear and a 6-bit gain per colour. GetMask writes
 * the same settings without gains, adds a per-colour drive-speed bit, and fails when the scan type
 * is unusable. FromBytes reads all of these back. PartNumPerRef and the private MutiRate property
 * keep _partNumPerRef and _mutiRate in step, so changes to either should go through the
 * properties.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 恒峰pwm芯片MY9266芯片寄存器配置类
    /// 只有1个寄存器
    /// </summary>
    public class ChipMY9266RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Unknown until set; GetMask refuses to build a mask while it stays Unknown, which is the
        /// state after the parameterless constructor.
        /// </summary>
        private ScanType _scanType = ScanType.Unknown;
        /// <summary>
        /// _partNumPerRef and _mutiRate are a linked pair: each property setter recomputes the
        /// other, while the register words carry only the rate.
        /// </summary>
        private Int32 _partNumPerRef = 0;
        private byte _mutiRate = 0;
        /// <summary>
        /// Drive speeds start as Slow; GetMask writes them and FromBytes reads them, but ToBytes
        /// does not.
        /// </summary>
        private DriverCurrentSpeedType _redType = DriverCurrentSpeedType.Slow;
        private DriverCurrentSpeedType _greenType = DriverCurrentSpeedType.Slow;
        private DriverCurrentSpeedType _blueType = DriverCurrentSpeedType.Slow;

        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        public Int32 PartNumPerRef
        {
            get
            {
                return _partNumPerRef;
            }
            set
            {
                _partNumPerRef = value;
                // Setting the count also fixes the shift rate; for example 4 gives a rate of 1.
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        private byte MutiRate
        {
            get
            {
                return _mutiRate;
            }
            set
            {
                _mutiRate = value;
                // Used by FromBytes through this property: rate 1 gives a count of 4, and any
                // other rate gives 1.
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        public DriverCurrentSpeedType RedType
        {
            get { return _redType; }
            set { _redType = value; }
        }

        public DriverCurrentSpeedType GreenType
        {
            get { return _greenType; }
            set { _greenType = value; }
        }

        public DriverCurrentSpeedType BlueType
        {
            get { return _blueType; }
            set { _blueType = value; }
        }

        /// <summary>
        /// 恒峰pwm芯片,MY9266芯片寄存器配置类
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <param name="partNumPerRef">灌入扫描数</param>
        /// <param name="isClearGhost">去鬼影开关</param>
        /// <param name="redType">红色驱动电流类型</param>
        /// <param name="greenType">绿色驱动电流类型</param>
        /// <param name="blueType">蓝色驱动电流类型</param>
        public ChipMY9266RegistorConfig(ScanType scanType, Int32 partNumPerRef, bool isClearGhost,
            DriverCurrentSpeedType redType, DriverCurrentSpeedType greenType, DriverCurrentSpeedType blueType)
        {
            _isUseThreshold = false;
            // Assigned through the property so that _mutiRate is derived from the count.
            this.PartNumPerRef = partNumPerRef;
            _isClearGhost = isClearGhost;
            _scanType = scanType;
            _isSupportGhostClear = true;
            _redType = redType;
            _greenType = greenType;
            _blueType = blueType;
        }

        /// <summary>
        /// 恒峰pwm芯片,MY9266芯片寄存器配置类
        /// </summary>
        public ChipMY9266RegistorConfig()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
        }

        /// <summary>
        /// 扫描方式*灌入扫描数*移位频率=1
        /// </summary>
        /// <param name="partNumPerRef">扫描方式*灌入扫描数*移位频率</param>
        /// <returns>移位频率</returns>
        private byte PartNumToMutiRate(Int32 partNumPerRef)
        {
            byte mutiRate = 0;
            // Counts up to 1 map to 0, counts 2–4 map to 1, and anything above 4 falls through to
            // 0. Because the reverse map returns 4 for rate 1, a count of 3 reads back as 4.
            if ((partNumPerRef <= 1))
            {
                mutiRate = 0;
            }
            else if ((partNumPerRef <= 4))
            {
                mutiRate = 1;
            }
            return mutiRate;
        }

        private Int32 MutiRateToPartNum(byte mutiRate)
        {
            Int32 partRefNum = 1;
            switch (mutiRate)
            {
                case 0:
                    partRefNum = 1;
                    break;
                case 1:
                    partRefNum = 4;
                    break;
                default:
                    break;
            }
            return partRefNum;
        }
        /// <summary>
        /// 寄存器转为byte数据
        /// </summary>
        /// <returns>byte数据</returns>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            data[1] = 0x3F;
            data[2] = 0x00;

            //第一次配置寄存器写入数据
            UInt16 ushortData = 0x0000;
            // Word layout: bits 10–13 hold scan type minus 1, bit 8 the shift rate, bit 9 ghost
            // clear and bits 0–5 the gain. Example: a scan type with enum value 8, rate 1, ghost
            // on and RedGain 128 give 0x1C00 | 0x100 | 0x200 | 0x20 = 0x1F20, written as 0x20 then
            // 0x1F.
            Int32 scanType = (byte)_scanType - 1;
            ushortData = (ushort)(scanType << 10);
            ushortData = (ushort)(ushortData | (_mutiRate << 8));

            //去鬼影开关
            if (_isClearGhost)
            {
                ushortData |= 0x0200;
            }
            else
            {
                ushortData &= 0xFDFF;
            }
            byte redGainByte = (byte)(RedGain >> 2);
            byte greenGainByte = (byte)(GreenGain >> 2);
            byte blueGainByte = (byte)(BlueGain >> 2);
            byte vredGainByte = (byte)(VRedGain >> 2);

            //configAndGainCtr高6位GAIN
            ushortData = (ushort)(redGainByte & 0x3F | ushortData);
            data[3] = (byte)(ushortData);
            data[4] = (byte)(ushortData >> 8);

            // Masking with 0xFFC0 keeps the scan, rate and ghost bits from the previous word and
            // replaces only the 6-bit gain; blue and VRed do the same.
            ushortData = (ushort)(greenGainByte & 0x3F | ushortData & 0xFFC0);
            data[5] = (byte)(ushortData);
            data[6] = (byte)(ushortData >> 8);

            ushortData = (ushort)(blueGainByte & 0x3F | ushortData & 0xFFC0);
            data[7] = (byte)(ushortData);
            data[8] = (byte)(ushortData >> 8);

            ushortData = (ushort)(vredGainByte & 0x3F | ushortData & 0xFFC0);
            data[9] = (byte)(ushortData);
            data[10] = (byte)(ushortData >> 8);
            return data;
        }
        /// <summary>
        ///  解析芯片数据
        /// </summary>
        /// <param name="data">芯片数据</param>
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
            int scanType = 0;
            // Scan type is the 4-bit field at bits 10–13 plus 1; a result outside the ScanType
            // enum returns false before any field is changed.
            scanType = (value >> 10) & 0x0F;
            scanType = scanType + 1;

            if (!Enum.IsDefined(typeof(ScanType), scanType))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), scanType.ToString());

            // Set through the property so that _partNumPerRef is recomputed from the rate bit.
            MutiRate = (byte)((value >> 8) & 1);

            byte isClearGhost = (byte)((value >> 9) & 1);
            if (isClearGhost == 1)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            // Bit 14 of the red, green and blue words gives the drive speed: set means Slow and
            // clear means Fast. Bit 14 of the VRed word is not read.
            if ((value & 0x4000) == 0x4000)
            {
                _redType = DriverCurrentSpeedType.Slow;
            }
            else
            {
                _redType = DriverCurrentSpeedType.Fast;
            }
            if ((value2 & 0x4000) == 0x4000)
            {
                _greenType = DriverCurrentSpeedType.Slow;
            }
            else
            {
                _greenType = DriverCurrentSpeedType.Fast;
            }
            if ((value3 & 0x4000) == 0x4000)
            {
                _blueType = DriverCurrentSpeedType.Slow;
            }
            else
            {
                _blueType = DriverCurrentSpeedType.Fast;
            }

            byte rGain = (byte)((value) & 0x3F);
            byte gGain = (byte)((value2) & 0x3F);
            byte bGain = (byte)((value3) & 0x3F);
            byte vGain = (byte)((value4) & 0x3F);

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
        /// <returns>成功或失败</returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // Returns false with data null when the scan type is Unknown, or when scan type minus
            // 1 exceeds 15 and so would not fit the 4-bit field at bits 10–13.
            if (_scanType == ScanType.Unknown)
            {
                return false;
            }
            Int32 scanType = (byte)_scanType;
            scanType = scanType - 1;
            if (scanType > 15)
            {
                return false;
            }

            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;

            data[1] = 0xC0;
            data[2] = 0xFF;

            UInt16 ushortData = 0x0000;
            // The 0x4080 base already sets bit 14, so each colour starts as Slow, and the Fast
            // branches below clear that bit with 0xBF on the high byte.
            ushortData = 0x4080;
            ushortData = (ushort)(ushortData | (scanType << 10));
            ushortData = (ushort)(ushortData | (_mutiRate << 8));

            //去鬼影开关
            if (_isClearGhost)
            {
                ushortData |= 0x0200;
            }
            else
            {
                ushortData &= 0xFDFF;
            }

            //configAndGainCtr高6位GAIN
            data[3] = (byte)(ushortData & 0xFF);
            data[4] = (byte)((ushortData >> 8) & 0xFF);

            data[5] = data[3];
            data[6] = data[4];

            data[7] = data[3];
            data[8] = data[4];

            if (_redType == DriverCurrentSpeedType.Slow)
            {
                data[4] = (byte)(data[4] | 0x40);
            }
            else
            {
                data[4] = (byte)(data[4] & 0xBF);
            }
            if (_greenType == DriverCurrentSpeedType.Slow)
            {
                data[6] = (byte)(data[6] | 0x40);
            }
            else
            {
                data[6] = (byte)(data[6] & 0xBF);
            }
            if (_blueType == DriverCurrentSpeedType.Slow)
            {
                data[8] = (byte)(data[8] | 0x40);
            }
            else
            {
                data[8] = (byte)(data[8] & 0xBF);
            }

            // VRed copies the red bytes after the red speed bit has been applied, so VRed carries
            // the red drive speed.
            data[9] = data[3];
            data[10] = data[4];
            return true;
        }

        /// <summary>
        /// 调阈值
        /// </summary>
        /// <param name="data">阈值数据</param>
        /// <returns>bool值</returns>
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
            _configChipType = ChipType.Chip_MY9266;
        }
    }
}
