/*
 * Converts an FM6182 chip configuration between this object and fixed-layout byte buffers that
 * hold two 16-bit registers per color. Each buffer has the chip type in byte 0, a 16-bit word in
 * bytes 1–2, and four little-endian words in bytes 3–10 for red, green, blue and the VRed slot.
 * The first register is split into two buffers. ToBytes carries the low 6 gain bits under 0x003F.
 * GetMask carries bits 15–6 under 0xFFC0 and puts the advanced-mode marker in byte 10. FromBytes
 * reads a received first-register buffer back into gains, fields and raw words. The
 * second-register methods work the same way over all 16 bits, and FromBytesSecondReg merges its
 * bit 15 into a value that FromBytes sets, so the first register must be decoded before the
 * second.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipFM6182RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 扩展属性
        /// </summary>
        public ChipFM6182RGBVExtendPropey ExtendProperty
        {
            get { return _extendProperty; }
            set
            {
                // The setter copies into the existing instance instead of replacing it, so a
                // reference obtained earlier from the getter stays current. Passing null throws,
                // because CopyTo is called on it.
                value.CopyTo(this._extendProperty);
            }
        }
        /// <summary>
        /// Created once and never reassigned in this class. Every encode and decode method reads or
        /// writes its per-color sub-properties.
        /// </summary>
        private ChipFM6182RGBVExtendPropey _extendProperty = new ChipFM6182RGBVExtendPropey();
        /// <summary>
        /// 颜色类型
        /// </summary>
        enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed,
        }

        /// <summary>
        /// Marks this chip as using a second register and supporting ghost clearing, with ghost
        /// clearing switched on and no threshold bytes.
        /// </summary>
        public ChipFM6182RegistorConfig()
        {
            _isUseSecondRegistor = true;
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }

        /// <summary>
        /// Same flags as the default constructor, except that ghost clearing follows isGhostClear.
        /// The given properties are written into the owned instance through CopyTo rather than
        /// stored by reference.
        /// </summary>
        public ChipFM6182RegistorConfig(ChipFM6182RGBVExtendPropey extendProperty, bool isGhostClear)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            _isUseSecondRegistor = true;
            extendProperty.CopyTo(this._extendProperty);
        }

        #region 覆写
        /// <summary>
        /// 获取配置字节
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            byte[] nRegConfig = new byte[DATA_LEN];
            nRegConfig[0] = (byte)_configChipType;
            // Bytes 1–2 form the little-endian word 0x003F, which matches the 6-bit gain field
            // written into each word below.
            nRegConfig[1] = 0x3F;
            nRegConfig[2] = 0x00;
            ushort byInfoA = 0;

            // Gains are cast to ushort and later masked to 6 bits, so only 0–63 survive. For
            // example, a RedGain of 0x45 is sent as 0x05.
            ushort nRedGain = (ushort)this.RedGain;
            ushort nGreenGain = (ushort)this.GreenGain;
            ushort nBlueGain = (ushort)this.BlueGain;
            ushort nVRedGain = (ushort)this.VRedGain;

            // In advanced mode the gains come instead from the low 6 bits of the raw
            // first-register words that FromBytes stores. VRed uses VRedProperty, whose raw word
            // FromBytes fills too.
            if (_extendProperty.IsAdvancedMode)
            {
                nRedGain = (ushort)(this._extendProperty.RedProperty.RegValueConfigFirst & 0x3F);
                nGreenGain = (ushort)(this._extendProperty.GreenProperty.RegValueConfigFirst & 0x3F);
                nBlueGain = (ushort)(this._extendProperty.BlueProperty.RegValueConfigFirst & 0x3F);
                nVRedGain = (ushort)(this._extendProperty.VRedProperty.RegValueConfigFirst & 0x3F);
            }

            // Each word keeps the previous word's bits above bit 5, but the first word has none.
            // Every word therefore ends up as just its 6-bit gain with a zero high byte, low byte
            // first, in the red, green, blue, VRed order.
            byInfoA = (ushort)(nRedGain & 0x3F);
            nRegConfig[3] = (byte)byInfoA;
            nRegConfig[4] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)((nGreenGain & 0x3F) | (byInfoA & 0xFFC0));
            nRegConfig[5] = (byte)byInfoA;
            nRegConfig[6] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)((nBlueGain & 0x3F) | (byInfoA & 0xFFC0));
            nRegConfig[7] = (byte)byInfoA;
            nRegConfig[8] = (byte)(byInfoA >> 8);
            byInfoA = (ushort)((nVRedGain & 0x3F) | (byInfoA & 0xFFC0));
            nRegConfig[9] = (byte)byInfoA;
            nRegConfig[10] = (byte)(byInfoA >> 8);
            return nRegConfig;
        }

        /// <summary>
        /// 解析配置字节
        /// </summary>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null or wrong-length input, and any buffer whose byte 0 is not a defined
            // chip type or is not this object's chip type. Nothing is modified before these checks
            // pass.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            int byChipType = data[0];
            if (!ChipTypeHelper.IsDefined(byChipType))
            {
                return false;
            }
            if (this._configChipType != ChipTypeHelper.Parse(byChipType.ToString()))
            {
                return false;
            }
            ushort regConfigValue = 0, regConfigValue1 = 0, regConfigValue2 = 0, regConfigValue3 = 0;
            // Words are read little-endian. The VRed word in bytes 9–10 includes the advanced-mode
            // marker byte that GetMask writes into byte 10.
            regConfigValue = (ushort)(data[3] + (data[4] << 8));
            regConfigValue1 = (ushort)(data[5] + (data[6] << 8));
            regConfigValue2 = (ushort)(data[7] + (data[8] << 8));
            regConfigValue3 = (ushort)(data[9] + (data[10] << 8));
            // The raw words are kept whole so that advanced mode can resend them from ToBytes and
            // GetMask without rebuilding them from fields.
            this._extendProperty.RedProperty.RegValueConfigFirst = regConfigValue;
            this._extendProperty.GreenProperty.RegValueConfigFirst = regConfigValue1;
            this._extendProperty.BlueProperty.RegValueConfigFirst = regConfigValue2;
            this._extendProperty.VRedProperty.RegValueConfigFirst = regConfigValue3;

            // Bit 15 becomes bit 1 of the two-bit CurrentLowCompsention (0 or 2), and
            // FromBytesSecondReg later ORs the second register's bit 15 into bit 0. Example: word
            // 0xB2C5 gives CurrentLowCompsention 2, LowCompsention 3 (bits 14–12),
            // FirstCompsentionOne 1 (bits 11–9), ErrorDetection 0 (bit 8), GhostElimination 3
            // (bits 7–6) and gain 5.
            this._extendProperty.RedProperty.CurrentLowCompsention = (((regConfigValue >> 15) & 0x01) << 1);
            this._extendProperty.GreenProperty.CurrentLowCompsention = (((regConfigValue1 >> 15) & 0x01) << 1);
            this._extendProperty.BlueProperty.CurrentLowCompsention = (((regConfigValue2 >> 15) & 0x01) << 1);
            // Only red, green and blue get decoded fields. The VRed word contributes just its raw
            // value and its gain.
            this._extendProperty.RedProperty.LowCompsention = ((regConfigValue >> 12) & 0x07);
            this._extendProperty.GreenProperty.LowCompsention = ((regConfigValue1 >> 12) & 0x07);
            this._extendProperty.BlueProperty.LowCompsention = ((regConfigValue2 >> 12) & 0x07);
            this._extendProperty.RedProperty.FirstCompsentionOne = ((regConfigValue >> 9) & 0x07);
            this._extendProperty.GreenProperty.FirstCompsentionOne = ((regConfigValue1 >> 9) & 0x07);
            this._extendProperty.BlueProperty.FirstCompsentionOne = ((regConfigValue2 >> 9) & 0x07);
            this._extendProperty.RedProperty.ErrorDetection = ((regConfigValue >> 8) & 0x01);
            this._extendProperty.GreenProperty.ErrorDetection = ((regConfigValue1 >> 8) & 0x01);
            this._extendProperty.BlueProperty.ErrorDetection = ((regConfigValue2 >> 8) & 0x01);
            this._extendProperty.RedProperty.GhostElimination = ((regConfigValue >> 6) & 0x03);
            this._extendProperty.GreenProperty.GhostElimination = ((regConfigValue1 >> 6) & 0x03);
            this._extendProperty.BlueProperty.GhostElimination = ((regConfigValue2 >> 6) & 0x03);

            // A byte 10 of exactly 0x08 is the marker GetMask writes for advanced mode; any other
            // byte value turns advanced mode off.
            if (data[10] == 0x08)
            {
                this._extendProperty.IsAdvancedMode = true;
            }
            else
            {
                this._extendProperty.IsAdvancedMode = false;
            }

            // Gains are the low 6 bits of each word, so they range from 0 to 63.
            this.RedGain = (ushort)(regConfigValue & 0x3F);
            this.GreenGain = (ushort)(regConfigValue1 & 0x3F);
            this.BlueGain = (ushort)(regConfigValue2 & 0x3F);
            this.VRedGain = (ushort)(regConfigValue3 & 0x3F);
            return true;
        }

        /// <summary>
        /// 获取Mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Bytes 1–2 give 0xFFC0, the complement of the 0x003F in ToBytes, so this buffer is
            // meant for bits 15–6 of each word while ToBytes covers bits 5–0.
            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;
            //7-0
            //FM6182 扩展属性 Gain寄存器
            if (_extendProperty.IsAdvancedMode)
            {
                // Advanced mode sends each raw word whole, low gain bits included, exactly as
                // FromBytes stored it.
                data[3] = (byte)this._extendProperty.RedProperty.RegValueConfigFirst;
                data[4] = (byte)(this._extendProperty.RedProperty.RegValueConfigFirst >> 8);
                data[5] = (byte)this._extendProperty.GreenProperty.RegValueConfigFirst;
                data[6] = (byte)(this._extendProperty.GreenProperty.RegValueConfigFirst >> 8);
                data[7] = (byte)this._extendProperty.BlueProperty.RegValueConfigFirst;
                data[8] = (byte)(this._extendProperty.BlueProperty.RegValueConfigFirst >> 8);
                // The VRed slot repeats the red word rather than having fields of its own. Its
                // high byte is replaced by the mode marker below.
                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                // Normal mode rebuilds each word from the decoded fields. Bits 5–0 stay zero
                // there, so the gains are left to ToBytes.
                ushort regConfig = GetExtendPropertyData(_extendProperty.RedProperty, ColorType.Red);
                data[3] = (byte)regConfig;
                data[4] = (byte)(regConfig >> 8);
                regConfig = GetExtendPropertyData(_extendProperty.GreenProperty, ColorType.Green);
                data[5] = (byte)regConfig;
                data[6] = (byte)(regConfig >> 8);
                regConfig = GetExtendPropertyData(_extendProperty.BlueProperty, ColorType.Blue);
                data[7] = (byte)regConfig;
                data[8] = (byte)(regConfig >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }

            // Byte 10 is overwritten in both branches. 0x08 marks advanced mode and is the value
            // FromBytes tests for; 0x00 marks normal mode.
            if (_extendProperty.IsAdvancedMode)
            {
                data[10] = 0x08;
            }
            else
            {
                data[10] = 0x00;
            }
            return true;
        }


        /// <summary>
        /// 获取配置字节
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            byte[] nRegConfig = new byte[DATA_LEN];
            nRegConfig[0] = (byte)_configChipType;
            // Bytes 1–2 give 0xFFFF, so all 16 bits of each second-register word travel in this
            // single buffer.
            nRegConfig[1] = 0xFF;
            nRegConfig[2] = 0xFF;

            // FM6182 扩展属性 Gain2寄存器 //
            if (_extendProperty.IsAdvancedMode)
            {
                // Advanced mode resends the raw second-register words that FromBytesSecondReg
                // stored.
                nRegConfig[3] = (byte)this._extendProperty.RedProperty.RegValueConfigSecond;
                nRegConfig[4] = (byte)(this._extendProperty.RedProperty.RegValueConfigSecond >> 8);
                nRegConfig[5] = (byte)this._extendProperty.GreenProperty.RegValueConfigSecond;
                nRegConfig[6] = (byte)(this._extendProperty.GreenProperty.RegValueConfigSecond >> 8);
                nRegConfig[7] = (byte)this._extendProperty.BlueProperty.RegValueConfigSecond;
                nRegConfig[8] = (byte)(this._extendProperty.BlueProperty.RegValueConfigSecond >> 8);
                // As in GetMask, the VRed slot repeats the red word.
                nRegConfig[9] = nRegConfig[3];
                nRegConfig[10] = nRegConfig[4];
            }
            else
            {
                // Normal mode packs the individual fields. Bit 15 carries bit 0 of
                // CurrentLowCompsention, as described in GetExtendPropertyDataSecond.
                ushort nRedGain = GetExtendPropertyDataSecond(_extendProperty.RedProperty, ColorType.Red);
                ushort nGreenGain = GetExtendPropertyDataSecond(_extendProperty.GreenProperty, ColorType.Green);
                ushort nBlueGain = GetExtendPropertyDataSecond(_extendProperty.BlueProperty, ColorType.Blue);
                nRegConfig[3] = (byte)nRedGain;
                nRegConfig[4] = (byte)(nRedGain >> 8);
                nRegConfig[5] = (byte)nGreenGain;
                nRegConfig[6] = (byte)(nGreenGain >> 8);
                nRegConfig[7] = (byte)nBlueGain;
                nRegConfig[8] = (byte)(nBlueGain >> 8);
                nRegConfig[9] = nRegConfig[3];
                nRegConfig[10] = nRegConfig[4];
            }
            return nRegConfig;
        }

        /// <summary>
        /// 获取Mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Builds exactly the same bytes as ToBytesSecondReg, 0xFFFF header included, and
            // always returns true.
            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;
            // FM6182 扩展属性 Gain2寄存器 //
            if (_extendProperty.IsAdvancedMode)
            {
                data[3] = (byte)this._extendProperty.RedProperty.RegValueConfigSecond;
                data[4] = (byte)(this._extendProperty.RedProperty.RegValueConfigSecond >> 8);
                data[5] = (byte)this._extendProperty.GreenProperty.RegValueConfigSecond;
                data[6] = (byte)(this._extendProperty.GreenProperty.RegValueConfigSecond >> 8);
                data[7] = (byte)this._extendProperty.BlueProperty.RegValueConfigSecond;
                data[8] = (byte)(this._extendProperty.BlueProperty.RegValueConfigSecond >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                ushort regConfig = GetExtendPropertyDataSecond(_extendProperty.RedProperty, ColorType.Red);
                data[3] = (byte)regConfig;
                data[4] = (byte)(regConfig >> 8);
                regConfig = GetExtendPropertyDataSecond(_extendProperty.GreenProperty, ColorType.Green);
                data[5] = (byte)regConfig;
                data[6] = (byte)(regConfig >> 8);

                regConfig = GetExtendPropertyDataSecond(_extendProperty.BlueProperty, ColorType.Blue);
                data[7] = (byte)regConfig;
                data[8] = (byte)(regConfig >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }

            return true;
        }

        /// <summary>
        /// 解析配置字节
        /// </summary>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Same validation as FromBytes. On success the raw words are stored and the red, green
            // and blue fields decoded, while gains and advanced mode are left as they were.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            int byChipType = data[0];
            if (!ChipTypeHelper.IsDefined(byChipType))
            {
                return false;
            }
            if (this._configChipType != ChipTypeHelper.Parse(byChipType.ToString()))
            {
                return false;
            }

            ushort regConfigValue = 0, regConfigValue1 = 0, regConfigValue2 = 0, regConfigValue3 = 0;
            regConfigValue = (ushort)(data[3] + (data[4] << 8));
            regConfigValue1 = (ushort)(data[5] + (data[6] << 8));
            regConfigValue2 = (ushort)(data[7] + (data[8] << 8));
            regConfigValue3 = (ushort)(data[9] + (data[10] << 8));
            this._extendProperty.RedProperty.RegValueConfigSecond = regConfigValue;
            this._extendProperty.GreenProperty.RegValueConfigSecond = regConfigValue1;
            this._extendProperty.BlueProperty.RegValueConfigSecond = regConfigValue2;
            this._extendProperty.VRedProperty.RegValueConfigSecond = regConfigValue3;

            // Bit 15 is ORed into bit 0 of the value FromBytes set. FromBytes must therefore run
            // first, or its plain assignment replaces the whole value and drops this bit. With bit
            // 15 set in both registers, the result is 2 | 1 = 3.
            int compensationValueRed = this._extendProperty.RedProperty.CurrentLowCompsention;
            this._extendProperty.RedProperty.CurrentLowCompsention = (((regConfigValue >> 15) & 0x01)) | compensationValueRed;
            int compensationValueGreen = this._extendProperty.GreenProperty.CurrentLowCompsention;
            this._extendProperty.GreenProperty.CurrentLowCompsention = (((regConfigValue1 >> 15) & 0x01)) | compensationValueGreen;
            int compensationValueBlue = this._extendProperty.BlueProperty.CurrentLowCompsention;
            this._extendProperty.BlueProperty.CurrentLowCompsention = ((regConfigValue2 >> 15) & 0x01) | compensationValueBlue;

            // Example: word 0x6A94 gives DetectionEable 1 (bit 14), FirstCompsentionTwo 10 (bits
            // 13–10), CurrentPoint 2 (bits 9–8), OpenUpTime 2 (bits 7–6), PDMOpenTime 1 (bits 5–4)
            // and ParityTimeSet 1 (bits 3–2). Bits 1–0 are not read.
            this._extendProperty.RedProperty.DetectionEable = ((regConfigValue >> 14) & 0x01);
            this._extendProperty.GreenProperty.DetectionEable = ((regConfigValue1 >> 14) & 0x01);
            this._extendProperty.BlueProperty.DetectionEable = ((regConfigValue2 >> 14) & 0x01);

            this._extendProperty.RedProperty.FirstCompsentionTwo = ((regConfigValue >> 10) & 0xF);
            this._extendProperty.GreenProperty.FirstCompsentionTwo = ((regConfigValue1 >> 10) & 0xF);
            this._extendProperty.BlueProperty.FirstCompsentionTwo = ((regConfigValue2 >> 10) & 0xF);

            this._extendProperty.RedProperty.CurrentPoint = ((regConfigValue >> 8) & 0x03);
            this._extendProperty.GreenProperty.CurrentPoint = ((regConfigValue1 >> 8) & 0x03);
            this._extendProperty.BlueProperty.CurrentPoint = ((regConfigValue2 >> 8) & 0x03);

            this._extendProperty.RedProperty.OpenUpTime = ((regConfigValue >> 6) & 0x03);
            this._extendProperty.GreenProperty.OpenUpTime = ((regConfigValue1 >> 6) & 0x03);
            this._extendProperty.BlueProperty.OpenUpTime = ((regConfigValue2 >> 6) & 0x03);

            this._extendProperty.RedProperty.PDMOpenTime = ((regConfigValue >> 4) & 0x03);
            this._extendProperty.GreenProperty.PDMOpenTime = ((regConfigValue1 >> 4) & 0x03);
            this._extendProperty.BlueProperty.PDMOpenTime = ((regConfigValue2 >> 4) & 0x03);

            this._extendProperty.RedProperty.ParityTimeSet = ((regConfigValue >> 2) & 0x03);
            this._extendProperty.GreenProperty.ParityTimeSet = ((regConfigValue1 >> 2) & 0x03);
            this._extendProperty.BlueProperty.ParityTimeSet = ((regConfigValue2 >> 2) & 0x03);
            return true;
        }

        /// <summary>
        /// 获取FM扩展属性数据
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private ushort GetExtendPropertyData(ChipFM6182ExtendProperty extendProperty, ColorType type)
        {
            // Packs the first-register fields into bits 15–6 and leaves the gain bits 5–0 zero;
            // bit 1 of CurrentLowCompsention goes to bit 15. The other fields are shifted without
            // masking, so each must already fit its width (3, 3, 1 and 2 bits), or it overlaps a
            // neighbour. The fields from the FromBytes example (2, 3, 1, 0, 3) pack to 0xB2C0.
            ushort value = (ushort)((extendProperty.CurrentLowCompsention >> 1) << 15);
            ushort value1 = (ushort)(extendProperty.LowCompsention << 12);
            ushort value2 = (ushort)(extendProperty.FirstCompsentionOne << 9);
            ushort value3 = (ushort)(extendProperty.ErrorDetection << 8);
            ushort value4 = (ushort)(extendProperty.GhostElimination << 6);
            return (ushort)((value) | (value1) | (value2) | (value3) | (value4));
        }

        /// <summary>
        /// 获取FM扩展属性数据
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private ushort GetExtendPropertyDataSecond(ChipFM6182ExtendProperty extendProperty, ColorType type)
        {

            // The ushort cast drops bits above 15, so only bit 0 of CurrentLowCompsention reaches
            // bit 15. A value of 3 gives 0x18000, which truncates to 0x8000, while 2 gives 0. The
            // remaining fields are unmasked and must fit 1, 4, 2, 2, 2 and 2 bits, and bits 1–0 of
            // the result stay zero.
            ushort value = (ushort)((extendProperty.CurrentLowCompsention) << 15);
            ushort value1 = (ushort)(extendProperty.DetectionEable << 14);
            ushort value2 = (ushort)(extendProperty.FirstCompsentionTwo << 10);
            ushort value3 = (ushort)(extendProperty.CurrentPoint << 8);
            ushort value4 = (ushort)(extendProperty.OpenUpTime << 6);
            ushort value5 = (ushort)(extendProperty.PDMOpenTime << 4);
            ushort value6 = (ushort)(extendProperty.ParityTimeSet << 2);
            return (ushort)(value | value1 | value2 | value3 | value4 | value5 | value6);
        }

        /// <summary>
        /// 获取阈值字节
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip produces no threshold bytes, matching _isUseThreshold being false; callers
            // get null and false.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // Every encoder here writes this value into byte 0, and both FromBytes and
            // FromBytesSecondReg reject any buffer whose byte 0 differs from it.
            this._configChipType = ChipType.Chip_FM6182;
        }
        #endregion
    }
}
