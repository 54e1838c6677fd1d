/*
 * Maps MY9221 settings to and from one 16-bit command word: gray depth, gclk and on/off options
 * held in a ChipMY9221ExtendProperty. Bit 10 marks the Close speed, bits 8–9 the gray code, bits
 * 5–7 gclk and bit 4 current breakup. Bits 3 to 0 are active-low, so a set bit means the option is
 * false. GetMask packs the word and repeats it four times after the chip-type byte and two 0xFF
 * bytes. FromBytes checks length and chip type, then unpacks the first copy into the same fields.
 * ToBytes returns null and the threshold getter returns false.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// chip MY9221寄存器配置类
    /// </summary>
    public class ChipMY9221RegistorConfig : ChipRegistorConfigBase
    {

        #region 成员变量

        /// <summary>
        /// grayBit位数
        /// </summary>
        private byte _grayBit = 8;

        /// <summary>
        /// gclk bit位数
        /// </summary>
        private byte _gclkCycle = 10;

        /// <summary>
        /// 扩展属性字段
        /// </summary>
        private ChipMY9221ExtendProperty _redExtendProperty = new ChipMY9221ExtendProperty();

        #endregion 成员变量

        #region 属性

        /// <summary>
        /// GetMask encodes only 8, 12, 14 and 16 exactly; any other value is written with the code
        /// for 12 and reads back as 12.
        /// </summary>
        public byte GrayBit
        {
            get
            {
                return _grayBit;
            }
            set
            {
                _grayBit = value;
            }
        }

        public byte GclkCycle
        {
            get
            {
                return _gclkCycle;
            }
            set
            {
                _gclkCycle = value;
            }
        }

        /// <summary>
        /// The setter copies the value into the held instance through CopyTo instead of replacing
        /// the reference, so the getter keeps returning the same object this class reads.
        /// </summary>
        public ChipMY9221ExtendProperty RedExtendProperty
        {
            get
            {
                return _redExtendProperty;
            }
            set
            {
                value.CopyTo(_redExtendProperty);
            }
        }

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ChipMY9221RegistorConfig()
        {
            _isUseThreshold = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="grayBit"></param>
        /// <param name="gclk"></param>
        /// <param name="extendProp"></param>
        public ChipMY9221RegistorConfig(byte grayBit, byte gclk, ChipMY9221ExtendProperty extendProp)
        {
            _isUseThreshold = false;
            _grayBit = grayBit;
            _gclkCycle = gclk;
            // The passed object is copied into the held instance through CopyTo and is not kept.
            extendProp.CopyTo(_redExtendProperty);
        }

        #endregion 构造函数

        #region 继承方法

        /// <summary>
        /// 转为字节型数据(MY9221不用)
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            return null;
        }

        /// <summary>
        /// 从字节型数据到结构
        /// </summary>
        /// <param name="data">字节数据</param>
        /// <returns>true,false</returns>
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
            ChipType configChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort redCmd = 0;
            ushort greenCmd = 0;
            ushort blueCmd = 0;
            ushort vredCmd = 0;
            // Only redCmd is decoded; the other three words are assembled but not read.
            redCmd = (ushort)(data[4] << 8 | data[3]);
            greenCmd = (ushort)(data[6] << 8 | data[5]);
            blueCmd = (ushort)(data[8] << 8 | data[7]);
            vredCmd = (ushort)(data[10] << 8 | data[9]);

            // GetMask sets bit 10 only for Close, so any other speed reads back as QuickNew.
            if ((redCmd & 0x400) != 0)
            {
                _redExtendProperty.DriverSpeed = DriverCurrentSpeedType.Close;
            }
            else
            {
                _redExtendProperty.DriverSpeed = DriverCurrentSpeedType.QuickNew;
            }
            // The two-bit field maps 0→8, 1→12, 2→14 and 3→16; the mask limits it to 0–3, so the
            // default branch is not reached.
            int grayBit = (redCmd >> 8) & 0x03;
            switch (grayBit)
            {
                case 0:
                    GrayBit = 8;
                    break;
                case 1:
                    GrayBit = 12;
                    break;
                case 2:
                    GrayBit = 14;
                    break;
                case 3:
                    GrayBit = 16;
                    break;
                default:
                    GrayBit = 12;
                    break;
            }
            // Three bits give 0–7, and GetMask masks gclk to three bits as well, so the default of
            // 10 (binary 1010) is encoded as 2 and reads back as 2.
            GclkCycle = (byte)((redCmd >> 5) & 0x07);
            if ((redCmd & 0x10) != 0)
            {
                _redExtendProperty.IsCurrentBreakUp = true;
            }
            else
            {
                _redExtendProperty.IsCurrentBreakUp = false;
            }
            // Bits 3, 2, 1 and 0 are active-low: a set bit means the matching option is false.
            if ((redCmd & 0x08) != 0)
            {
                _redExtendProperty.IsInternalOscillator = false;
            }
            else
            {
                _redExtendProperty.IsInternalOscillator = true;
            }
            if ((redCmd & 0x04) != 0)
            {
                _redExtendProperty.IsDriverLED = false;
            }
            else
            {
                _redExtendProperty.IsDriverLED = true;
            }
            if ((redCmd & 0x02) != 0)
            {
                _redExtendProperty.IsAutoRefreshPicture = false;
            }
            else
            {
                _redExtendProperty.IsAutoRefreshPicture = true;
            }
            if ((redCmd & 0x01) != 0)
            {
                _redExtendProperty.IsPictrueRepeat = false;
            }
            else
            {
                _redExtendProperty.IsPictrueRepeat = true;
            }
            return true;
        }

        /// <summary>
        /// 取掩码
        /// </summary>
        /// <param name="data">掩码数据</param>
        /// <returns>true,false</returns>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            // The word starts from 0, so bit 10 is set only when the speed is Close.
            ushort redCmd = 0;
            if (_redExtendProperty.DriverSpeed == DriverCurrentSpeedType.Close)
            {
                redCmd = 0x400;
            }
            int grayBit = 0;
            // Converts the gray depth to its two-bit code at bits 8–9; unlisted depths fall back
            // to 1, the code for 12.
            switch (_grayBit)
            {
                case 8:
                    grayBit = 0;
                    break;
                case 12:
                    grayBit = 1;
                    break;
                case 14:
                    grayBit = 2;
                    break;
                case 16:
                    grayBit = 3;
                    break;
                default:
                    grayBit = 1;
                    break;
            }
            // Example: Close speed, 12-bit gray, gclk 3, no current breakup and the four
            // active-low options all true give 0x400 | 0x100 | 0x60 = 0x0560, so bytes 3/4 are
            // 0x60/0x05.
            redCmd |= (ushort)((grayBit) << 8);
            redCmd |= (ushort)(((_gclkCycle) & 0x07) << 5);
            if (_redExtendProperty.IsCurrentBreakUp)
            {
                redCmd |= 0x10;
            }
            // These four bits are set when their options are false, the inverse of how FromBytes
            // reads them.
            if (!_redExtendProperty.IsInternalOscillator)
            {
                redCmd |= 0x08;
            }
            if (!_redExtendProperty.IsDriverLED)
            {
                redCmd |= 0x04;
            }
            if (!_redExtendProperty.IsAutoRefreshPicture)
            {
                redCmd |= 0x02;
            }
            if (!_redExtendProperty.IsPictrueRepeat)
            {
                redCmd |= 0x01;
            }
            // The word is stored low byte first and copied unchanged into all four color slots.
            data[3] = (byte)(redCmd);
            data[4] = (byte)(redCmd >> 8);
            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];
            return true;
        }

        /// <summary>
        /// 获取阈值设置值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// 设置ConfigChipType
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes compares byte 0 against this value and GetMask writes it into byte 0.
            _configChipType = ChipType.Chip_MY9221;
        }
        #endregion 继承方法
    }
}
