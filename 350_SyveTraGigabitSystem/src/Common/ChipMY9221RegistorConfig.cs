/*
 * Packs the MY9221 gray depth, GCLK cycle and the flags of one extend object into a single 16-bit
 * control word and reads it back. GetMask writes the chip type, a 0xFF 0xFF pair and then that
 * word little-endian into all four slots at bytes 3-10. FromBytes decodes only the word at bytes
 * 3-4. ToBytes and the threshold builder return nothing, and both constructors switch the
 * threshold register off.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMY9221RegistorConfig : ChipRegistorConfigBase
    {
        byte _grayBit = 8;
        byte _gclkCycle = 10;
        /// <summary>
        /// Its flags feed the single control word that is copied to every slot.
        /// </summary>
        ChipMY9221ExtendProperty _redExtendProperty = new ChipMY9221ExtendProperty();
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

        public ChipMY9221RegistorConfig() : base()
        {
            _isUseThreshold = false;
        }

        /// <summary>
        /// Copies the given extend into the owned instance rather than keeping the caller's object.
        /// </summary>
        public ChipMY9221RegistorConfig(byte grayBit, byte gclk, ChipMY9221ExtendProperty extendProp)
            : base()
        {
            _isUseThreshold = false;
            _grayBit = grayBit;
            _gclkCycle = gclk;
            extendProp.CopyTo(_redExtendProperty);
        }

        /// <summary>
        /// Returns null; this chip's register bytes come only from GetMask.
        /// </summary>
        public override byte[] ToBytes()
        {
            return null;
        }

        /// <summary>
        /// Returns false on a null array, a length other than DATA_LEN, an undefined chip type or
        /// another chip's type. On success only the word at bytes 3-4 is decoded.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int type = data[0];
            if (ChipTypeHelper.IsDefined(type) == false)
            {
                return false;
            }

            if (ChipTypeHelper.Parse(data[0].ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 configGlobalValue = 0;
            UInt16 configRedValue = 0;
            UInt16 configGreenValue = 0;
            UInt16 configBlueValue = 0;

            configGlobalValue = (UInt16)((data[4] << 8) + data[3]);
            configRedValue = (UInt16)((data[6] << 8) + data[5]);
            configGreenValue = (UInt16)((data[8] << 8) + data[7]);
            configBlueValue = (UInt16)((data[10] << 8) + data[9]);

            // Bit 10 is drive speed: set means Fast.
            if ((configGlobalValue & 0x400) != 0)
            {
                _redExtendProperty.DriverSpeed = DriverCurrentSpeedType.Fast;
            }
            else
            {
                _redExtendProperty.DriverSpeed = DriverCurrentSpeedType.Slow;
            }

            // Bits 8-9 give gray depth 8, 12, 14 or 16; the two-bit mask means the default branch
            // is never taken.
            switch ((configGlobalValue >> 8) & 0x3)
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

            // Bits 5-7 hold the cycle directly, in the range 0-7.
            GclkCycle = (byte)((configGlobalValue >> 5) & 0x7);

            if ((configGlobalValue & 0x10) != 0)
            {
                _redExtendProperty.IsCurrentBreakUp = true;
            }
            else
            {
                _redExtendProperty.IsCurrentBreakUp = false;
            }

            // Bits 3, 2, 1 and 0 are inverted flags: a set bit reads as false for internal
            // oscillator, LED driving, auto refresh and picture repeat.
            if ((configGlobalValue & 0x8) != 0)
            {
                _redExtendProperty.IsInternalOscillator = false;
            }
            else
            {
                _redExtendProperty.IsInternalOscillator = true;
            }

            if ((configGlobalValue & 0x4) != 0)
            {
                _redExtendProperty.IsDriverLED = false;
            }
            else
            {
                _redExtendProperty.IsDriverLED = true;
            }

            if ((configGlobalValue & 0x2) != 0)
            {
                _redExtendProperty.IsAutoRefreshPicture = false;
            }
            else
            {
                _redExtendProperty.IsAutoRefreshPicture = true;
            }

            if ((configGlobalValue & 0x1) != 0)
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
        /// Always succeeds and copies the same control word into all four slots. With gray depth 8,
        /// cycle 2, slow speed, no current break-up and the other four flags true, each slot holds
        /// 0x0040.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            UInt16 tempValue = 0;
            if (_redExtendProperty.DriverSpeed == DriverCurrentSpeedType.Fast)
            {
                tempValue = 0x400;
            }

            int graybit = 0;
            // Any gray depth other than 8, 12, 14 or 16 is written as code 1, so such a value
            // reads back as 12.
            switch (_grayBit)
            {
                case 8:
                    graybit = 0;
                    break;
                case 12:
                    graybit = 1;
                    break;
                case 14:
                    graybit = 2;
                    break;
                case 16:
                    graybit = 3;
                    break;
                default:
                    graybit = 1;
                    break;
            }
            tempValue |= (UInt16)(graybit << 8);
            // Only the low three bits of the cycle fit, so the default cycle of 10 is written as 2
            // and reads back as 2.
            tempValue |= (UInt16)((_gclkCycle & 0x07) << 5);

            if (_redExtendProperty.IsCurrentBreakUp)
            {
                tempValue |= 0x10;
            }

            if (!_redExtendProperty.IsInternalOscillator)
            {
                tempValue |= 0x08;
            }

            if (!_redExtendProperty.IsDriverLED)
            {
                tempValue |= 0x04;
            }

            if (!_redExtendProperty.IsAutoRefreshPicture)
            {
                tempValue |= 0x02;
            }

            if (!_redExtendProperty.IsPictrueRepeat)
            {
                tempValue |= 0x01;
            }


            data[3] = (byte)tempValue;
            data[4] = (byte)(tempValue >> 8);
            data[5] = data[3];
            data[6] = data[4];
            data[7] = data[3];
            data[8] = data[4];
            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        /// <summary>
        /// No threshold data for this chip: always null and false, in line with _isUseThreshold
        /// being off.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MY9221;
        }


    }
}
