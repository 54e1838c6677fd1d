/*
 * Converts the MY9231 gray depth, gray clock and two red extend flags to and from a register
 * frame. Byte 0 of the frame holds the chip type, and bytes 3-4 hold a little-endian setting word.
 * GetMask packs that word and repeats it in bytes 5-10. FromBytes checks the frame's length and
 * chip type, then decodes only bytes 3-4. Both methods depend on the chip type that
 * SetConfigChipType stores, and the class produces no threshold data.
 */
using System;
using System.Collections.Generic;

// 标准接口库

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9231驱动芯片配置寄存器操作类
    /// </summary>
    public class ChipMY9231RegistorConfig : ChipRegistorConfigBase
    {
        #region 成员
        /// <summary>
        /// Gray depth in bits; GetMask has codes only for 8, 12, 14 and 16 and encodes any other
        /// value like 12.
        /// </summary>
        private byte _grayBit = 8;                    // 灰度
        /// <summary>
        /// Only the low three bits reach the register, so the default 10 is sent as 2.
        /// </summary>
        private byte _gclkCycle = 10;                // 灰度时钟
        /// <summary>
        /// The setter passes this instance to value.CopyTo instead of reassigning the field, so the
        /// getter always returns the same object.
        /// </summary>
        private ChipMY9221ExtendProperty _redExtendProperty = new ChipMY9221ExtendProperty();       // 扩展属性

        /// <summary>
        /// 灰度
        /// </summary>
        public byte GrayBit
        {
            get { return _grayBit; }
            set { _grayBit = value; }
        }

        /// <summary>
        /// 灰度时钟
        /// </summary>
        public byte GclkCycle
        {
            get { return _gclkCycle; }
            set { _gclkCycle = value; }
        }

        /// <summary>
        /// 扩展属性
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
        #endregion

        public ChipMY9231RegistorConfig()
        {
            _isUseThreshold = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="grayBit">灰度</param>
        /// <param name="gclk">灰度时钟</param>
        /// <param name="extendProp">扩展属性</param>
        public ChipMY9231RegistorConfig(byte grayBit, byte gclk, ChipMY9221ExtendProperty extendProp)
        {
            _isUseThreshold = false;
            _grayBit = grayBit;
            _gclkCycle = gclk;
            extendProp.CopyTo(_redExtendProperty);
        }

        public override byte[] ToBytes()
        {
            return null;
        }
        
        /// <summary>
        /// Returns false and changes nothing when data is null, has a length other than DATA_LEN,
        /// or has a first byte that is not a defined chip type equal to _configChipType.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int intValue = data[0];
            if (!ChipTypeHelper.IsDefined(intValue))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(intValue.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            UInt16 onlyData = 0;

            // Byte 4 is the high byte and byte 3 the low byte, matching the order GetMask writes.
            onlyData = (UInt16)((data[4]<<8)+data[3]);

            // Bits 3-4 hold the inverse of GetMask's table: 0 gives 16, 1 gives 14, 2 gives 12 and
            // 3 gives 8.
            int tempValue = (onlyData>>3)&0x0003;
            switch (tempValue)
            {
                case 0:
                    GrayBit = 16;
                    break;
                case 1:
                    GrayBit = 14;
                    break;
                case 2:
                    GrayBit = 12;
                    break;
                case 3:
                    GrayBit = 8;
                    break;
                default:
                    GrayBit = 12;
                    break;
            }
            GclkCycle = (byte)((onlyData>>1) & 0x7);

            // [5]位
            if ((onlyData & 0x20) == 0)
            {             
                // A clear bit means Fast and a set bit means Slow, mirroring the 0x0020 that
                // GetMask adds for Slow.
                _redExtendProperty.DriverSpeed = DriverCurrentSpeedType.Fast;
            }
            else
            {
                _redExtendProperty.DriverSpeed = DriverCurrentSpeedType.Slow;
            }
            // [0]位
            if ((onlyData & 0x01) == 0)
            {
                // The bit is inverted: clear means true, because GetMask sets it only when
                // IsCurrentBreakUp is false.
                _redExtendProperty.IsCurrentBreakUp = true;
            }
            else
            {
                _redExtendProperty.IsCurrentBreakUp = false;
            } 
            return true;
        }

        /// <summary>
        /// Example: GrayBit 12 gives index 2, which is 0x10. GclkCycle 10 masks to 2 and shifts to
        /// 0x04. Slow adds 0x20 and IsCurrentBreakUp false adds 0x01. So 0x35 goes into every low
        /// byte and 0x00 into every high byte of bytes 3-10.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;
            data[1] = 255;
            data[2] = 255;

            UInt16 onlyData = 0x0000;


            int index = 0;
            switch (_grayBit)
            {
                case 8:
                    index = 3;
                    break;
                case 12:
                    index = 2;
                    break;
                case 14:
                    index = 1;
                    break;
                case 16:
                    index = 0;
                    break;
                default:
                    index = 2;
                    break;
            }
            onlyData = (UInt16)(index << 3);
            onlyData = (UInt16)(onlyData | (_gclkCycle & 0x07) << 1);
            if (_redExtendProperty.DriverSpeed == DriverCurrentSpeedType.Slow)
            {
                onlyData |= 0x0020;
            }
            if (!_redExtendProperty.IsCurrentBreakUp)
            {
                onlyData |= 0x0001;
            }

            data[3] = (byte)(onlyData);
            data[4] = (byte)(onlyData >> 8);

            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        /// <summary>
        /// Always reports false with null data, consistent with both constructors clearing
        /// _isUseThreshold.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }


        /// <summary>
        /// This is the chip type GetMask writes into byte 0 and FromBytes requires.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MY9231;
        }

    }
}
