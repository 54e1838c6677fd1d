/*
 * Encodes and decodes an MBI5051 configuration as four little-endian words at bytes 3-10: scan
 * type, a one-bit multiplexing rate, ghost clearing and a 6-bit gain per channel. PartNumPerRef
 * and the private MutiRate property keep each other in step. Whichever one is assigned recomputes
 * the other through the two protected virtual converters, which subclasses may replace. ToBytes
 * and GetMask build the same upper bits, with GetMask leaving out the gains. FromBytes reads scan,
 * rate and ghost flag from the red word only. The scan type starts at 0xff, which GetMask treats
 * as unset.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5051 芯片配置寄存器
    /// </summary>
    public class ChipMBI5051RegistorConfig : ChipRegistorConfigBase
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
                // Assigning the chip count also recomputes the rate. For example, 3 chips gives
                // rate 1, and reading that rate back through MutiRate would report 2 chips, not 3.
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        private byte MutiRate
        {
            get { return _mutiRate; }
            set
            {
                // FromBytes assigns the decoded rate bit through here, so PartNumPerRef follows
                // it.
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
        public ChipMBI5051RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost)
            : base()
        {
            // Assigns through PartNumPerRef rather than the field so _mutiRate is derived at the
            // same time.
            _isUseThreshold = false;                        // 不使用阈值电压
            PartNumPerRef = partNumPerRef;                  // 每组芯片个数
            _isClearGhost = isClearGhost;                   // 鬼影消隐
            _scanType = scanType;                           // 扫描类型
            _isSupportGhostClear = true;                    // 支持鬼影
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5051RegistorConfig()
            : base()
        {
            // Leaves the scan type at the 0xff sentinel and the chip count at 0. GetMask fails
            // until ScanType is set or FromBytes succeeds.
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
        protected virtual byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 0;
            // Any count of 1 or less, including zero and negatives, maps to rate 0; every larger
            // count maps to rate 1.
            if (partNumPerRef <= 1)
            {
                //复用比1
                mutiRate = 0;
            }
            else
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
        protected virtual int MutiRateToPartNum(byte mutiRate)
        {
            int partNum = 1;
            // Rate 0 gives 1 chip and rate 1 gives 2. Any other value keeps the default of 1.
            switch (mutiRate)
            {
                case 0:
                    //复用比1
                    partNum = 1;
                    break;
                case 1:
                    //复用比2
                    partNum = 2;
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
            // Header bytes 1-2 are fixed at 0x3f and 0x00 before the four channel words.
            byte[] configRegisVal = new byte[DATA_LEN];          // 芯片配置寄存器值
            configRegisVal[0] = (byte)_configChipType;
            configRegisVal[1] = 0x3f;
            configRegisVal[2] = 0x00;

            // 一次配置
            ushort getValue = 0;
            // Subtraction binds before the mask, so this is (scanType - 1) & 7. For example, a
            // scan value of 4 gives 3, and the 0xff sentinel would give 6.
            int tmp = (int)_scanType - 1 & 0x7; // 除去此处的负1，在生成25536扫描的231数据包时会出错
            getValue = (ushort)(tmp << 8);                //扫描方式
            // Word layout: scan code in bits 8-10, rate in bit 6, ghost flag in bit 15 and gain in
            // bits 0-5; bit 7 stays zero.
            getValue = (ushort)(getValue | ((ushort)(_mutiRate << 6)));//复用方式
            if (_isClearGhost)
            {
                getValue |= 0x8000;                       //bit15置高：鬼影消除使能
            }
            else
            {
                getValue &= 0x7fff;                       //bit15置低：鬼影消除不使能
            }

            // 二次配置
            byte redTmp = (byte)(RedGain >> 2);      // 二次消隐
            byte greenTmp = (byte)(GreenGain >> 2);
            byte blueTmp = (byte)(BlueGain >> 2);
            byte vredTmp = (byte)(VRedGain >> 2);

            // Example: scan value 4, rate 1 and ghost on give 0x0300 | 0x0040 | 0x8000 = 0x8340.
            // RedGain 200 becomes 50 = 0x32, so the word is 0x8372 and bytes 3-4 are 0x72 and
            // 0x83.
            getValue = (ushort)(((redTmp & 0x3f)) | getValue);     //红色像素输出脉宽调制
            configRegisVal[3] = (byte)getValue;
            configRegisVal[4] = (byte)(getValue >> 8);
            // The 0xffc0 mask keeps the shared upper bits and swaps in this channel's gain, so all
            // four words carry the same scan, rate and ghost bits.
            getValue = (ushort)(((greenTmp & 0x3f)) | getValue & 0xffc0);     //绿色像素输出脉宽调制
            configRegisVal[5] = (byte)getValue;
            configRegisVal[6] = (byte)(getValue >> 8);
            getValue = (ushort)(((blueTmp & 0x3f)) | getValue & 0xffc0);     //蓝色像素输出脉宽调制
            configRegisVal[7] = (byte)getValue;
            configRegisVal[8] = (byte)(getValue >> 8);
            getValue = (ushort)(((vredTmp & 0x3f)) | getValue & 0xffc0);     //红色像素输出脉宽调制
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
            // Null, wrong-length, undefined-type and other-chip data are refused before anything
            // is changed.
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
            // The scan code comes from the red word only and is shifted back up by one. If the
            // result is not a defined ScanType, the method returns false and every field keeps its
            // old value.
            scanTypeTmp = ((redOnceRegValue >> 8) & 0x7);
            if (!Enum.IsDefined(typeof(ScanType), scanTypeTmp + 1))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (scanTypeTmp + 1).ToString());

            // 复用方式
            MutiRate = (byte)((redOnceRegValue >> 6) & 0x1);

            // 鬼影消除
            byte bValidCtrl = (byte)((redOnceRegValue >> 15) & 0x1);
            // Bit 15 of the red word sets the ghost flag; the upper bits of the other three words
            // are not examined.
            if (1 == bValidCtrl)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            // 消隐、消影
            byte redSecond = (byte)((redOnceRegValue) & 0x3f);
            // Each channel's gain comes from the low 6 bits of its own word, scaled back up by 4.
            byte greenSecond = (byte)((greenOnceRegValue) & 0x3f);
            byte blueSecond = (byte)((blueOnceRegValue) & 0x3f);
            byte vredSecond = (byte)((vredOnceRegValue) & 0x3f);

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
            // The 0xff sentinel and any scan value above 8 make the method fail with data left
            // null.
            if ((ScanType)0xff == _scanType)
            {
                return false;
            }
            if ((int)_scanType > 8)
            {
                return false;
            }

            data = new byte[DATA_LEN];   // 芯片配置寄存器掩码值

            data[0] = (byte)_configChipType;

            // 一次配置寄存器相同部分
            data[1] = 0xc0;
            data[2] = 0xff;

            ushort getValue = 0;
            // This subtracts one without the 3-bit mask used in ToBytes. For scan values 1-8 both
            // give the same code, 0-7.
            ushort upTmp = (ushort)(_scanType - 1);
            getValue = (ushort)(upTmp << 8);                //扫描方式
            getValue = (ushort)(getValue | ((ushort)(_mutiRate << 6)));//复用方式
            if (_isClearGhost)
            {
                getValue |= 0x8000;                       //bit15置高：鬼影消除使能
            }
            else
            {
                getValue &= 0x7fff;                       //bit15置低：鬼影消除不使能
            }

            // The gain bits stay zero, and the same two bytes are copied into every channel word.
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
            // This chip uses no threshold voltage, so the call always fails with null data.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes accepts only data whose type byte matches this value.
            _configChipType = ChipType.Chip_MBI5051;
        }
        #endregion
    }
}
