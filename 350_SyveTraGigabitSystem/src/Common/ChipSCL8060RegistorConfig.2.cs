/*
 * Encodes and decodes an SCL8060 configuration as a 17-byte packet. Byte 0 is the chip type, bytes
 * 1-8 a fixed header and bytes 9-16 four little-endian 16-bit registers. The registers pack scan
 * type, current rising time, threshold grade, current range and three channels' 6-bit gains
 * alongside several constant fields, and the fourth register repeats the first. FromBytes reads
 * these fields back from the same bit positions. GetMask reuses the ToBytes registers under a mask
 * header, and GetThresholdByte returns only a fixed 9-byte header. Both constructors set the
 * packet length to 17 and the register start index to 9.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SCL8060 芯片配置寄存器
    /// </summary>
    public class ChipSCL8060RegistorConfig : ChipRegistorConfigBase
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
        /// 电流上升时间
        /// </summary>
        public ChipCfgCurrentRisingTime CurrentRisingTime
        {
            get { return _curRisingTime; }
            set { _curRisingTime = value; }
        }

        /// <summary>
        /// 电流工作范围
        /// </summary>
        public ChipCfgCurrentRange CurrentRange
        {
            get { return _curRange; }
            set { _curRange = value; }
        }
        #endregion

        #region 私有变量
        /// <summary>
        /// 扫描类型
        /// </summary>
        private ScanType _scanType = (ScanType)0xff;
        
        /// <summary>
        /// 电流上升时间
        /// </summary>
        private ChipCfgCurrentRisingTime _curRisingTime = ChipCfgCurrentRisingTime.CFG_RISING_2;

        /// <summary>
        /// 电流工作范围
        /// </summary>
        private ChipCfgCurrentRange _curRange = ChipCfgCurrentRange.CFG_RANG_0;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <param name="curRisingTime">电流上升时间</param>
        /// <param name="curRange">电流范围</param>
        public ChipSCL8060RegistorConfig(ScanType scanType, ChipCfgCurrentRisingTime curRisingTime,
            ChipCfgCurrentRange curRange)
            : base()
        {
            _isUseThreshold = true;                                        // 使用阈值电压
            _scanType = scanType;
            _curRisingTime = curRisingTime;
            _curRange = curRange;
            _thresholdGradeCount = 2;                                      // SCL8060阈值电压档位2档
            _isExtendCfgCmd = true;                                        // 使用扩展的寄存器配置命令
            // DATA_LEN must be 17 before ToBytes or FromBytes runs, because both size or check
            // their arrays by it and index up to byte 16.
            DATA_LEN = 17;                                                 // 数据包长
            _configDataStartIndex = 9;                                     // 配置寄存器开始位置
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSCL8060RegistorConfig()
            : base()
        {
            // The scan type keeps its 0xff sentinel, so GetMask fails until it is set. Rising time
            // and range keep their field defaults.
            _isUseThreshold = true;                                        // 使用阈值电压
            _thresholdGradeCount = 2;                                      // SCL8060阈值电压档位2档
            _isExtendCfgCmd = true;                                        // 使用扩展的寄存器配置命令
            DATA_LEN = 17;                                                 // 数据包长
            _configDataStartIndex = 9;                                     // 配置寄存器开始位置
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 获取字节格式芯片配置寄存器
        /// </summary>
        /// <returns>字节格式芯片配置寄存器</returns>
        public override byte[] ToBytes()
        {
            byte[] getData = new byte[DATA_LEN];          // 芯片配置寄存器值
            getData[0] = (byte)_configChipType;

            // 一次配置寄存器值
            getData[1] = 0xfc;
            // Header bytes 1-8 are fixed values, with bytes 7-8 repeating bytes 1-2. GetMask and
            // GetThresholdByte write their own versions of this same region.
            getData[2] = 0x00;
            getData[3] = 0xfc;
            getData[4] = 0xc0;
            getData[5] = 0xfc;
            getData[6] = 0x00;
            getData[7] = getData[1];
            getData[8] = getData[2];

            ushort getValue = 0;
            // Evaluates as (scanType - 1) & 7; for example, a scan value of 8 gives 7.
            int tmp = (int)_scanType - 1 & 0x7;
            byte red = (byte)(RedGain >> 2); //消隐消影 右移2位
            byte green = (byte)(GreenGain >> 2);//消隐消影 右移2位
            byte blue = (byte)(BlueGain >> 2);//消隐消影 右移2位
            byte vred = (byte)(VRedGain >> 2);//消隐消影 右移2位

            // Register 0 layout: scan code in bits 8-10, a constant 4 in bits 11-13, rising time
            // in bits 14-15 and the red gain in bits 2-7.
            getValue = (ushort)(((ushort)tmp) << 8);        //扫描方式
            ushort currentRaise = 4;
            getValue = (ushort)(getValue | currentRaise << 11); //电流爬坡选择
            ushort tmpCurrentRisingTime = 0;
            // Rising-time values outside the four cases leave the code at 0, the same as
            // CFG_RISING_1.
            switch (_curRisingTime)                             //电流变化速度快慢选择
            {
                case ChipCfgCurrentRisingTime.CFG_RISING_1:
                    tmpCurrentRisingTime = 0;
                    break;
                case ChipCfgCurrentRisingTime.CFG_RISING_2:
                    tmpCurrentRisingTime = 1;
                    break;
                case ChipCfgCurrentRisingTime.CFG_RISING_3:
                    tmpCurrentRisingTime = 2;
                    break;
                case ChipCfgCurrentRisingTime.CFG_RISING_4:
                    tmpCurrentRisingTime = 3;
                    break;
            }
            getValue = (ushort)(((ushort)tmpCurrentRisingTime) << 14 | getValue);    //电流变化速度快慢选择

            // Example: scan 8, CFG_RISING_2 and RedGain 128 give 0x0700 | 0x2000 | 0x4000 | 0x80 =
            // 0x6780, so bytes 9-10 are 0x80 and 0x67.
            getValue = (ushort)((red & 0x3F) << 2 | getValue);  //输出脉宽调制
            getData[9] = (byte)getValue;
            getData[10] = (byte)(getValue >> 8);

            getValue = 0x00;
            currentRaise = 12;
            // Register 1: a constant 12 in bits 8-11, the threshold grade 0-3 in bits 14-15 and
            // the green gain in bits 2-7.
            getValue = (ushort)(currentRaise << 8);        //灰度等级
            ushort grayLevel = 0;
            // Any threshold value outside Grade1-Grade4 is written as 0.
            switch (_threshold)                             //消隐消影电压偏置模式
            {
                case ThresholdType.Grade1:
                    grayLevel = 0;
                    break;
                case ThresholdType.Grade2:
                    grayLevel = 1;
                    break;
                case ThresholdType.Grade3:
                    grayLevel = 2;
                    break;
                case ThresholdType.Grade4:
                    grayLevel = 3;
                    break;
            }
            getValue = (ushort)(grayLevel << 14 | getValue);    //消隐消影电压
            getValue = (ushort)((green & 0x3F) << 2 | getValue);  //输出脉宽调制
            getData[11] = (byte)getValue;
            getData[12] = (byte)(getValue >> 8);

            getValue = 0x00;
            currentRaise = 16;
            // Register 2: a constant 0x1000 from the 16 shifted by 8, a constant 2 in bits 14-15,
            // the range in bit 13 and the blue gain in bits 2-7.
            getValue = (ushort)(currentRaise << 8);        //自动爬电流检测周期
            currentRaise = 2;
            getValue = (ushort)(currentRaise << 14 | getValue); //PWM精度控制
            ushort curRange = 0;
            switch (_curRange)                                  //电流工作范围
            {
                case ChipCfgCurrentRange.CFG_RANG_0:
                    curRange = 0;
                    break;
                case ChipCfgCurrentRange.CFG_RANG_1:
                    curRange = 1;
                    break;
            }
            getValue = (ushort)(curRange << 13 | getValue);     //电流工作范围
            getValue = (ushort)((blue & 0x3F) << 2 | getValue);  //输出脉宽调制
            getData[13] = (byte)getValue;
            getData[14] = (byte)(getValue >> 8);

            // The fourth register copies the first, so VRedGain does not appear in the output and
            // FromBytes reads the red register back for it.
            getData[15] = getData[9];
            getData[16] = getData[10];

            return getData;
        }

        /// <summary>
        /// 提取字节格式芯片配置寄存器
        /// </summary>
        /// <param name="data">字节格式芯片配置寄存器</param>
        /// <returns>是否提取成功</returns>
        public override bool FromBytes(byte[] data)
        {
            // Null, wrong-length, undefined-type and other-chip data are refused before any field
            // changes.
            if ((null == data) || !(data.Length.Equals(DATA_LEN)))
            {
                return false;
            }

            // 转换芯片类型
            int chipType = (int)data[0];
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

            // Only bytes 9-16 are decoded; header bytes 1-8 are not read.
            redOnceRegValue = (ushort)((data[10] << 8) + data[9]);
            greenOnceRegValue = (ushort)((data[12] << 8) + data[11]);
            blueOnceRegValue = (ushort)((data[14] << 8) + data[13]);
            vredOnceRegValue = (ushort)((data[16] << 8) + data[15]);

            // 扫描方式
            int scanTypeTmp = 0;
            // The scan code plus one must be a defined ScanType. Otherwise the method returns
            // false, and no field has been changed yet.
            scanTypeTmp = ((redOnceRegValue >> 8) & 0x7);
            if (!Enum.IsDefined(typeof(ScanType), scanTypeTmp+1))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (scanTypeTmp + 1).ToString());

            // 电流变化速度快慢选择
            int curRaiseTmp = 0;
            // Rising time, threshold grade and range are each read from the register ToBytes wrote
            // them into. Every masked value has a matching case, so each of these fields is always
            // assigned.
            curRaiseTmp = ((redOnceRegValue >> 14) & 0x3);
            switch (curRaiseTmp)
            {
                case 0x00:
                    _curRisingTime = ChipCfgCurrentRisingTime.CFG_RISING_1;
                    break;
                case 0x01:
                    _curRisingTime = ChipCfgCurrentRisingTime.CFG_RISING_2;
                    break;
                case 0x02:
                    _curRisingTime = ChipCfgCurrentRisingTime.CFG_RISING_3;
                    break;
                case 0x03:
                    _curRisingTime = ChipCfgCurrentRisingTime.CFG_RISING_4;
                    break;
            }

            // 阈值电压偏置模式
            int grayScaleTmp = 0;
            grayScaleTmp = ((greenOnceRegValue >> 14) & 0x3);
            switch (grayScaleTmp)
            {
                case 0x00:
                    _threshold = ThresholdType.Grade1;
                    break;
                case 0x01:
                    _threshold = ThresholdType.Grade2;
                    break;
                case 0x02:
                    _threshold = ThresholdType.Grade3;
                    break;
                case 0x03:
                    _threshold = ThresholdType.Grade4;
                    break;
            }

            // 电流范围
            int curRange = 0;
            curRange = ((blueOnceRegValue >> 13) & 0x1);
            switch (curRange)
            {
                case 0x00:
                    _curRange = ChipCfgCurrentRange.CFG_RANG_0;
                    break;
                case 0x01:
                    _curRange = ChipCfgCurrentRange.CFG_RANG_1;
                    break;
            }

            // 消隐，消影电流
            byte red = (byte)((redOnceRegValue >> 2) & 0x3f);
            byte green = (byte)((greenOnceRegValue >> 2) & 0x3f);
            byte blue = (byte)((blueOnceRegValue >> 2) & 0x3f);
            byte vred = (byte)((vredOnceRegValue >> 2) & 0x3f);

            // Gains come back with their two low bits cleared, and VRedGain takes the value stored
            // in bytes 15-16.
            RedGain = (byte)(red << 2);
            GreenGain = (byte)(green << 2);
            BlueGain = (byte)(blue << 2);
            VRedGain = (byte)(vred << 2);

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
            // Fails for the unset sentinel or for scan values above 8, leaving data null.
            if ((ScanType)0xff == _scanType)
            {
                return false;
            }
            if ((int)_scanType > 8)
            {
                return false;
            }

            // The mask keeps the full ToBytes registers in bytes 9-16, gains included; only the
            // header is replaced.
            data = ToBytes(); // 芯片配置寄存器掩码值
            if (null == data)
            {
                return false;
            }
            data[0] = (byte)_configChipType;

            // 一次配置寄存器相同部分
            data[1] = 0x03;
            data[2] = 0xff;
            data[3] = 0x03;
            data[4] = 0x3F;
            data[5] = 0x03;
            data[6] = 0xff;
            data[7] = data[1];
            data[8] = data[2];

            return true;
        }

        /// <summary>
        /// 根据IC类型和消影档位获取发送扫描板的阈值电压字节
        /// </summary>
        /// <param name="data">阈值电压字节</param>
        /// <returns>是否成功转换</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // A 9-byte array covering byte 0 and the header. Byte 0 stays 0 rather than holding
            // the chip type, and byte 6 (0xc0) is the only non-zero byte.
            data = new byte[9];

            data[1] = 0x00;
            data[2] = 0x00;
            data[3] = 0x00;
            data[4] = 0x00;
            data[5] = 0x00;
            data[6] = 0xc0;
            data[7] = data[1];
            data[8] = data[2];

            return true;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes accepts only data whose type byte matches this value.
            _configChipType = ChipType.Chip_SCL8060;
        }
        #endregion

    }

}
