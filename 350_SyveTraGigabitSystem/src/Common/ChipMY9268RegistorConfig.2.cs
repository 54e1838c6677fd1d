/*
 * Encodes and decodes an MY9268 configuration as four little-endian words at bytes 3-10. Each word
 * packs a 2-bit scan code in bits 10-11, a one-bit multiplexing rate in bit 8, the ghost flag in
 * bit 9 and a 6-bit gain in bits 2-7. PartNumPerRef and the private MutiRate property update each
 * other through two private converters. ToBytes and GetMask build the same upper bits, and
 * FromBytes reads them back from the red word. Only four scan types have codes, and the 0xff
 * starting value marks the scan type as unset for GetMask.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// PWM 芯片配置寄存器
    /// </summary>
    public class ChipMY9268RegistorConfig : ChipRegistorConfigBase
    {
        #region 公共变量
        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 每组芯片数
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set
            {
                _partNumPerRef = value;
                // The rate is recalculated on every assignment. For example, 3 chips gives rate 1,
                // which MutiRate would turn back into 4 chips.
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        private byte MutiRate
        {
            get { return _mutiRate; }
            set
            {
                // FromBytes sets the rate through here so PartNumPerRef follows the decoded bit.
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }
        #endregion

        #region 私有变量
        /// <summary>
        /// 扫描类型
        /// </summary>
        private ScanType _scanType = (ScanType)0xff;

        /// <summary>
        /// 每组芯片数
        /// </summary>
        private int _partNumPerRef = 0;

        /// <summary>
        /// 芯片复用比
        /// </summary>
        private byte _mutiRate = 0;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <param name="partNumPerRef">每组芯片个数</param>
        /// <param name="isClearGhost">是否鬼影消除</param>
        public ChipMY9268RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost)
            : base()
        {
            _isUseThreshold = false;                        // 不使用阈值电压
            // Goes through the property so _mutiRate is computed at the same time.
            PartNumPerRef = partNumPerRef;                  // 每组芯片个数
            _isClearGhost = isClearGhost;                   // 鬼影消隐
            _scanType = scanType;                           // 扫描类型
            _isSupportGhostClear = true;                    // 支持鬼影
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMY9268RegistorConfig()
            : base()
        {
            // The scan type stays at the 0xff sentinel and the chip count at 0 until they are set
            // or decoded.
            _isUseThreshold = false;                        // 不使用阈值电压
            _isSupportGhostClear = true;                    // 支持鬼影
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 每组芯片数转换成复用比
        /// </summary>
        /// <param name="partNumPerRef">每组芯片个数</param>
        /// <returns>转换后的复用比</returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 0;
            // Counts up to 1 give rate 0 and counts 2-4 give rate 1. Counts above 4 match neither
            // branch and also give 0, so 8 chips yields rate 0 and reads back as 1 chip.
            if (partNumPerRef <= 1)
            {
                //复用比1
                mutiRate = 0;
            }
            else if(partNumPerRef <= 4)
            {
                //复用比2
                mutiRate = 1;
            }
            return mutiRate;
        }

        /// <summary>
        /// 复用比转换成每组芯片数
        /// </summary>
        /// <param name="mutiRate">复用比</param>
        /// <returns>转换后的每组芯片数</returns>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNum = 1;
            // Rate 0 means 1 chip and rate 1 means 4 chips. Other values keep 1.
            switch (mutiRate)
            {
                case 0:
                    //复用比1
                    partNum = 1;
                    break;
                case 1:
                    //复用比2
                    partNum = 4;
                    break;
            }
            return partNum;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 获取字节格式芯片配置寄存器
        /// </summary>
        /// <returns>字节格式芯片配置寄存器</returns>
        public override byte[] ToBytes()
        {
            byte[] configRegisVal = new byte[DATA_LEN];          // 芯片配置寄存器值
            configRegisVal[0] = (byte)_configChipType;
            // Header bytes 1-2 are fixed at 0xfc and 0x00.
            configRegisVal[1] = 0xfc;
            configRegisVal[2] = 0x00;

            // 一次配置
            ushort getValue = 0;
            int tmp = 0;
            // Only static, 2, 4 and 8 scan have codes 0-3. Every other scan type, the 0xff
            // sentinel included, is encoded as 0, the same as static scan.
            switch (_scanType)
            {
                case ScanType.Scan_static:
                    tmp = 0;
                    break;
                case ScanType.Scan_2:
                    tmp = 1;
                    break;
                case ScanType.Scan_4:
                    tmp = 2;
                    break;
                case ScanType.Scan_8:
                    tmp = 3;
                    break;
                default:
                    tmp = 0;
                    break;
            }
            // The scan code goes to bits 10-11, the rate to bit 8 and the ghost flag to bit 9.
            getValue = (ushort)(tmp << 10);               //扫描方式
            getValue = (ushort)(getValue | ((ushort)(_mutiRate << 8)));//复用方式
            if (_isClearGhost)
            {
                getValue |= 0x0200;                       //bit9置高：鬼影消除使能
            }
            else
            {
                getValue &= 0xfdff;                       //bit9置低：鬼影消除不使能
            }

            // 二次配置
            byte redTmp = (byte)(RedGain >> 2);      // 二次消隐
            byte greenTmp = (byte)(GreenGain >> 2);
            byte blueTmp = (byte)(BlueGain >> 2);
            byte vredTmp = (byte)(VRedGain >> 2);

            // The gain keeps its top 6 bits and sits in bits 2-7, which amounts to gain & 0xfc.
            // Example: Scan_4, rate 1 and ghost on give 0x0800 | 0x0100 | 0x0200 = 0x0B00. RedGain
            // 155 becomes 38 = 0x26, shifted to 0x98, so the word is 0x0B98 and bytes 3-4 are 0x98
            // and 0x0B.
            getValue = (ushort)(((redTmp & 0x3f) << 2) | getValue);     //红色像素输出脉宽调制
            configRegisVal[3] = (byte)getValue;
            configRegisVal[4] = (byte)(getValue >> 8);
            // The 0xff03 mask keeps the shared upper byte and bits 0-1 while replacing the
            // previous channel's gain bits.
            getValue = (ushort)(((greenTmp & 0x3f) << 2) | getValue & 0xff03);     //绿色像素输出脉宽调制
            configRegisVal[5] = (byte)getValue;
            configRegisVal[6] = (byte)(getValue >> 8);
            getValue = (ushort)(((blueTmp & 0x3f) << 2) | getValue & 0xff03);     //蓝色像素输出脉宽调制
            configRegisVal[7] = (byte)getValue;
            configRegisVal[8] = (byte)(getValue >> 8);
            getValue = (ushort)(((vredTmp & 0x3f) << 2) | getValue & 0xff03);     //红色像素输出脉宽调制
            configRegisVal[9] = (byte)getValue;
            configRegisVal[10] = (byte)(getValue >> 8);

            return configRegisVal;
        }

        /// <summary>
        /// 提取字节格式芯片配置寄存器
        /// </summary>
        /// <param name="data">字节格式芯片配置寄存器</param>
        /// <returns>是否提取成功</returns>
        public override bool FromBytes(byte[] data)
        {
            // Input is refused for null, wrong length, or a type byte that is undefined or not
            // this chip. Nothing is changed before these checks pass.
            if ((null == data) || !(data.Length.Equals(DATA_LEN)))
            {
                return false;
            }

            // 转换芯片类型
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }

            ChipType configType = ChipTypeHelper.Parse(chipType.ToString());
            if (configType != _configChipType)
            {
                return false;
            }

            // 一次配置寄存器
            ushort redOnceRegValue = 0;
            ushort greenOnceRegValue = 0;
            ushort blueOnceRegValue = 0;
            ushort vredOnceRegValue = 0;

            redOnceRegValue = (ushort)((data[4] << 8) + data[3]);
            greenOnceRegValue = (ushort)((data[6] << 8) + data[5]);
            blueOnceRegValue = (ushort)((data[8] << 8) + data[7]);
            vredOnceRegValue = (ushort)((data[10] << 8) + data[9]);

            // 扫描方式
            int scanTypeTmp = 0;
            // The 2-bit code always matches one of the four cases, so any red word decodes to a
            // scan type and decoding never fails here.
            scanTypeTmp = ((redOnceRegValue >> 10) & 0x3);
            switch (scanTypeTmp)
            {
                case 0:
                    _scanType = ScanType.Scan_static;
                    break;
                case 1:
                    _scanType = ScanType.Scan_2;
                    break;
                case 2:
                    _scanType = ScanType.Scan_4;
                    break;
                case 3:
                    _scanType = ScanType.Scan_8;
                    break;
                default:
                    _scanType = (ScanType)0xff;
                    break;
            }

            // 复用方式
            MutiRate = (byte)((redOnceRegValue >> 8) & 0x1);

            // 鬼影消除
            byte bValidCtrl = (byte)((redOnceRegValue >> 9) & 0x1);
            if (1 == bValidCtrl)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            // 消隐、消影
            byte redSecond = (byte)((redOnceRegValue >> 2) & 0x3f);
            byte greenSecond = (byte)((greenOnceRegValue >> 2) & 0x3f);
            byte blueSecond = (byte)((blueOnceRegValue >> 2) & 0x3f);
            byte vredSecond = (byte)((vredOnceRegValue >> 2) & 0x3f);

            // Gains come back from bits 2-7 of each word, which is the written gain with its two
            // low bits cleared; 155 returns as 152.
            RedGain = (byte)(redSecond << 2);
            GreenGain = (byte)(greenSecond << 2);
            BlueGain = (byte)(blueSecond << 2);
            VRedGain = (byte)(vredSecond << 2);

            return true;
        }

        /// <summary>
        /// 获取掩码格式的芯片配置寄存器
        /// </summary>
        /// <param name="data">掩码格式的芯片配置寄存器</param>
        /// <returns>是否成功获取</returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // Fails with null data for the 0xff sentinel or any scan type without a code, instead
            // of falling back to static scan as ToBytes does.
            if ((ScanType)0xff == _scanType)
            {
                return false;
            }
            if((_scanType != ScanType.Scan_static)
                && (_scanType != ScanType.Scan_2)
                && (_scanType != ScanType.Scan_4)
                && (_scanType != ScanType.Scan_8))
            {
                return false;
            }

            data = new byte[DATA_LEN];   // 芯片配置寄存器掩码值

            data[0] = (byte)_configChipType;

            // 一次配置寄存器相同部分
            data[1] = 0x03;
            // The mask header bytes 0x03 and 0xff are the bitwise complements of ToBytes' 0xfc and
            // 0x00.
            data[2] = 0xff;

            ushort getValue = 0;
            int tmp = 0;
            switch (_scanType)
            {
                case ScanType.Scan_static:
                    tmp = 0;
                    break;
                case ScanType.Scan_2:
                    tmp = 1;
                    break;
                case ScanType.Scan_4:
                    tmp = 2;
                    break;
                case ScanType.Scan_8:
                    tmp = 3;
                    break;
                default:
                    tmp = 0;
                    break;
            }
            getValue = (ushort)(tmp << 10);               //扫描方式
            getValue = (ushort)(getValue | ((ushort)(_mutiRate << 8)));//复用方式
            if (_isClearGhost)
            {
                getValue |= 0x0200;                       //bit9置高：鬼影消除使能
            }
            else
            {
                getValue &= 0xfdff;                       //bit9置低：鬼影消除不使能
            }

            // The gain bits stay zero, and the same word is repeated for all four channels.
            data[3] = (byte)((getValue) & 0xff);
            data[4] = (byte)((getValue >> 8) & 0xff);
            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        /// <summary>
        /// 根据IC类型和消影档位获取发送扫描板的阈值电压字节
        /// </summary>
        /// <param name="data">阈值电压字节</param>
        /// <returns>是否成功转换</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold voltage is used, so the call always fails with null data.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes accepts only data whose type byte matches this value.
            _configChipType = ChipType.Chip_MY9268;
        }
        #endregion
    }
}
