/*
 * Encodes and decodes the TLC5948A chip's two configuration registers. The first register carries
 * a 7-bit global brightness per colour. The second carries display-mode and check settings. Byte 0
 * of every frame holds the chip type, and bytes 3-10 hold low/high byte pairs for red, green, blue
 * and VRed. Each register has a normal mode built from individual extend properties and an
 * advanced mode built from stored raw words; the owned extend object's IsAdvancedMode chooses
 * between them. Decoding fills both the properties and the raw words, so either mode can be sent
 * afterwards.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipTLC5948ARegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Selects which colour's properties GetExtendPropertyData packs; VRed shares the red ones.
        /// </summary>
        private enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }

        /// <summary>
        /// The Extend setter passes this object to value.CopyTo instead of reassigning it, so the
        /// getter always returns the instance this config reads.
        /// </summary>
        private ChipTLC5948AExtendProperty _extend = new ChipTLC5948AExtendProperty();

        /// <summary>
        /// 扩展属性
        /// </summary>
        public ChipTLC5948AExtendProperty Extend
        {
            get
            {
                return _extend;
            }
            set
            {
                value.CopyTo(_extend);
            }
        }

        /// <summary>
        /// Marks the chip as using the second register and the threshold, without ghost-clear
        /// support.
        /// </summary>
        public ChipTLC5948ARegistorConfig()
        {
            _isUseSecondRegistor = true;
            _isUseThreshold = true;
            _isSupportGhostClear = false;
        }

        public ChipTLC5948ARegistorConfig(bool isClearGhost, ChipTLC5948AExtendProperty extend)
        {
            _isUseSecondRegistor = true;
            _isUseThreshold = true;
            _isSupportGhostClear = false;
            _isClearGhost = isClearGhost;
            // Goes through the Extend setter, so the caller's object is passed to CopyTo rather
            // than kept.
            this.Extend = extend;
        }

        /// <summary>
        /// Each colour's low byte is its 7-bit value with bit 7 set, and its high byte is 0xff; the
        /// VRed pair is all 0xff. Example: GlobalBrightRed 0x40 gives 0xC0 in byte 3. Advanced mode
        /// uses only the low byte of each raw word.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x1F;
            data[2] = 0x00;
            if (!_extend.IsAdvancedMode)
            {
                data[3] = (byte)(Extend.GlobalBrightRed | 0x80);
                data[4] = 0xff;

                data[5] = (byte)(Extend.GlobalBrightGreen | 0x80);
                data[6] = 0xff;

                data[7] = (byte)(Extend.GlobalBrightBlue | 0x80);
                data[8] = 0xff;

                data[9] = 0xff;
                data[10] = 0xff;
            }
            else
            {
                data[3] = (byte)(Extend.RedRegValueConfigFirst | 0x80);
                data[4] = 0xff;

                data[5] = (byte)(Extend.GreenRegValueConfigFirst | 0x80);
                data[6] = 0xff;

                data[7] = (byte)(Extend.BlueRegValueConfigFirst | 0x80);
                data[8] = 0xff;

                data[9] = 0xff;
                data[10] = 0xff;
            }

            return data;
        }

        /// <summary>
        /// Rejects null or wrong-length data and any chip type other than _configChipType. Clearing
        /// bit 7 recovers the brightness, so 0xC0 reads as 0x40.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int intvalue = data[0];
            if (!ChipTypeHelper.IsDefined(intvalue))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(intvalue.ToString());

            if (chiptype != _configChipType)
            {
                return false;
            }

            _extend.GlobalBrightRed = data[3] & 0x7F;
            _extend.GlobalBrightGreen = data[5] & 0x7F;
            _extend.GlobalBrightBlue = data[7] & 0x7F;

            // The raw word keeps the high byte and the low byte without bit 7, so bytes 0xC0 and
            // 0xFF give 0xFF40.
            _extend.RedRegValueConfigFirst = (ushort)((data[4] << 8) + (data[3] & 0x7F));
            _extend.GreenRegValueConfigFirst = (ushort)((data[6] << 8) + (data[5] & 0x7F));
            _extend.BlueRegValueConfigFirst = (ushort)((data[8] << 8) + (data[7] & 0x7F));

            // VRed is not read from the frame and is set to all ones.
            _extend.VRedRegValueConfigFirst = 0xFFFF;

            return true;
        }

        /// <summary>
        /// Uses the same byte layout as ToBytes, except that bytes 1 and 2 are 0xff.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (!_extend.IsAdvancedMode)
            {
                data[3] = (byte)(Extend.GlobalBrightRed | 0x80);
                data[4] = data[9] = data[10] = 0xff;
                data[5] = (byte)(Extend.GlobalBrightGreen | 0x80);
                data[6] = 0xff;
                data[7] = (byte)(Extend.GlobalBrightBlue | 0x80);
                data[8] = 0xff;
                data[9] = 0xff;
                data[10] = 0xff;
            }
            else
            {
                data[3] = (byte)(Extend.RedRegValueConfigFirst | 0x80);
                data[4] = 0xff;
                data[5] = (byte)(Extend.GreenRegValueConfigFirst | 0x80);
                data[6] = 0xff;
                data[7] = (byte)(Extend.BlueRegValueConfigFirst | 0x80);
                data[8] = 0xff;
                data[9] = 0xff;
                data[10] = 0xff;
            }

            return true;
        }

        public override byte[] ToBytesSecondReg()
        {
            byte[] data = new byte[DATA_LEN_SECOND_REG];

            data[0] = (byte)_configChipType;

            return data;
        }

        /// <summary>
        /// Normal mode packs each colour with GetExtendPropertyData; advanced mode copies the
        /// stored second-register words low byte first.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (!_extend.IsAdvancedMode)
            {
                UInt16 extValue = GetExtendPropertyData(_extend, ColorType.Red);
                data[3] = (byte)extValue;
                data[4] = (byte)(extValue >> 8);

                extValue = GetExtendPropertyData(_extend, ColorType.Green);
                data[5] = (byte)extValue;
                data[6] = (byte)(extValue >> 8);

                extValue = GetExtendPropertyData(_extend, ColorType.Blue);
                data[7] = (byte)extValue;
                data[8] = (byte)(extValue >> 8);

                extValue = GetExtendPropertyData(_extend, ColorType.VRed);
                data[9] = (byte)extValue;
                data[10] = (byte)(extValue >> 8);
            }
            else
            {
                data[3] = (byte)_extend.RedRegValueConfigSecond;
                data[4] = (byte)(_extend.RedRegValueConfigSecond >> 8);
                data[5] = (byte)_extend.GreenRegValueConfigSecond;
                data[6] = (byte)(_extend.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)_extend.BlueRegValueConfigSecond;
                data[8] = (byte)(_extend.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)_extend.VRedRegValueConfigSecond;
                data[10] = (byte)(_extend.VRedRegValueConfigSecond >> 8);
            }

            return true;
        }

        /// <summary>
        /// Expects a DATA_LEN frame, the size GetMaskSecondReg produces, with the matching chip
        /// type.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int intvalue = data[0];
            if (!ChipTypeHelper.IsDefined(intvalue))
            {
                return false;
            }

            ChipType chiptype = ChipTypeHelper.Parse(intvalue.ToString());

            if (chiptype != _configChipType)
            {
                return false;
            }
            // Bytes 9-10 are not read; the VRed raw word is copied from red below.
            UInt16 tempData = (UInt16)(data[3] + (data[4] << 8));
            UInt16 tempData1 = (UInt16)(data[5] + (data[6] << 8));
            UInt16 tempData2 = (UInt16)(data[7] + (data[8] << 8));

            // Repeat mode, PWM mode, hidden check and lost gain come only from the red word. Open
            // and short check voltages come from each colour's own word.
            if ((tempData & 1) == 1)
            {
                _extend.RepeatDisplayMode = true;
            }
            else
            {
                _extend.RepeatDisplayMode = false;
            }
            _extend.PWMDisplayMode = (tempData >> 1) & 1;
            _extend.OpenCheckVoltageRed = (tempData >> 2) & 3;
            _extend.OpenCheckVoltageGreen = (tempData1 >> 2) & 3;
            _extend.OpenCheckVoltageBlue = (tempData2 >> 2) & 3;

            _extend.ShortCheckVoltageRed = (tempData >> 4) & 3;
            _extend.ShortCheckVoltageGreen = (tempData1 >> 4) & 3;
            _extend.ShortCheckVoltageBlue = (tempData2 >> 4) & 3;

            _extend.HiddenCheck = (tempData >> 6) & 1;
            _extend.CheckLostGain = (tempData >> 7) & 3;

            // Storing the raw words lets advanced mode resend them and lets GetExtendPropertyData
            // keep their bits 9-15.
            _extend.RedRegValueConfigSecond = tempData;
            _extend.GreenRegValueConfigSecond = tempData1;
            _extend.BlueRegValueConfigSecond = tempData2;
            _extend.VRedRegValueConfigSecond = tempData;

            return true;
        }

        /// <summary>
        /// Bit 0 is repeat mode, bit 1 PWM mode, bits 2-3 open check, bits 4-5 short check, bit 6
        /// hidden check and bits 7-8 lost gain. Example: repeat on, PWM 1, open 2, short 1, hidden
        /// 0, lost gain 3 and a zero raw word give 0x19B. FromBytesSecondReg decodes 0x19B back to
        /// the same values.
        /// </summary>
        private UInt16 GetExtendPropertyData(ChipTLC5948AExtendProperty extend, ColorType type)
        {
            UInt16 data = 0;
            if (extend.RepeatDisplayMode)
            {
                data = 0x0001;
            }
            data = (UInt16)((extend.PWMDisplayMode << 1) | data);

            if (type == ColorType.Red || type == ColorType.VRed)
            {
                data = (UInt16)(data | (extend.OpenCheckVoltageRed << 2));
                data = (UInt16)(data | (extend.ShortCheckVoltageRed << 4));
                // Mask 0xfe00 carries bits 9-15 over from the stored word, since no property sets
                // them.
                data = (UInt16)(data | ((0xfe00) & extend.RedRegValueConfigSecond));
            }
            else if (type == ColorType.Green)
            {
                data = (UInt16)(data | (extend.OpenCheckVoltageGreen << 2));
                data = (UInt16)(data | (extend.ShortCheckVoltageGreen << 4));
                data = (UInt16)(data | ((0xfe00) & extend.GreenRegValueConfigSecond));

            }
            else
            {
                data = (UInt16)(data | (extend.OpenCheckVoltageBlue << 2));
                data = (UInt16)(data | (extend.ShortCheckVoltageBlue << 4));
                data = (UInt16)(data | ((0xfe00) & extend.BlueRegValueConfigSecond));
            }

            // Shift binds tighter than |, so CheckLostGain is shifted to bit 7 before being
            // combined.
            data = (UInt16)(data | (extend.HiddenCheck << 6) | (extend.CheckLostGain) << 7);

            return data;
        }

        /// <summary>
        /// 芯片不支持
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// This is the chip type written into byte 0 and required by both decoders.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_TLC5948A;
        }
    }
}
