/*
 * Encodes and decodes FM6182 register settings as fixed-size byte records. Byte 0 holds the chip
 * type, bytes 1–2 a 16-bit write mask, and bytes 3–10 four little-endian 16-bit words for red,
 * green, blue and VRed. For the first register, ToBytes writes the 6-bit gains under mask 0x003F,
 * and GetMask writes bits 6–15 under the complementary mask 0xFFC0, built from the per-colour
 * extended properties. ToBytesSecondReg and GetMaskSecondReg write a second register in full.
 * FromBytes and FromBytesSecondReg unpack the same layouts into the gains and the shared
 * _extendProperty, and both reject records whose type byte differs from _configChipType.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// FM6182芯片寄存器配置
    /// 注意，这里已经固定peak等寄存器配置
    /// </summary>
    public class ChipFM6182RegistorConfig : ChipRegistorConfigBase
    {

        /// <summary>
        /// Names the colour channel passed with each property to GetExtendPropertyData and
        /// GetExtendPropertyDataSecond; the values follow the red, green, blue, VRed order of the
        /// words in the records.
        /// </summary>
        private enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }

        #region Fiels

        /// <summary>
        /// 扩展属性
        /// </summary>
        public ChipFM6182RGBVExtendPropey ExtendProperty
        {
            get { return _extendProperty; }
            // Hands the incoming object to CopyTo with the held instance as target instead of
            // replacing the field, so the getter keeps returning the object the encoders read; a
            // null value throws.
            set { value.CopyTo(_extendProperty); }
        }
        /// <summary>
        /// Shared state for both registers: FromBytes and FromBytesSecondReg write into it, and
        /// ToBytes, GetMask, ToBytesSecondReg and GetMaskSecondReg read it, so decoding one record
        /// changes what the next encode produces.
        /// </summary>
        private ChipFM6182RGBVExtendPropey _extendProperty = new ChipFM6182RGBVExtendPropey();

        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM6182RegistorConfig()
        {
            // Marks the chip as using a second register record and no threshold data, with ghost
            // clearing both supported and switched on; the other constructor takes ghost clearing
            // from its argument.
            _isUseSecondRegistor = true;
            _isUseThreshold = false;

            _isSupportGhostClear = true;
            _isClearGhost = true;
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM6182RegistorConfig(ChipFM6182RGBVExtendPropey extendProperty,bool isGhostClear)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;

            _isUseSecondRegistor = true;

            // Fills the instance created by the field initializer; the caller's object is not kept
            // as the field.
            extendProperty.CopyTo(_extendProperty);
        }

        #endregion

        #region Functions

        /// <summary>
        /// 将<see cref="ChipRegistorConfigBase"/>转换为字节数组结构
        /// </summary>
        /// <returns>字节数组结构，字节数组固定长度为12</returns>
        public override byte[] ToBytes()
        {
            // Each colour word carries only gain bits 0–5 here. The mask bytes 0x3F, 0x00, read
            // low byte first like the data words, form 0x003F and cover exactly those bits,
            // leaving bits 6–15 to GetMask.
            byte[] config = new byte[DATA_LEN];

            //芯片类型
            config[0] = (byte)_configChipType;

            //mask
            config[1] = 0x3F;
            config[2] = 0x00;

            UInt16 data = 0;

            // Gains are cut to a byte and later to 6 bits with no range check, so a gain of 70
            // (0x46) goes out as 6.
            byte rRed = (byte)this.RedGain;
            byte rGreen = (byte)this.GreenGain;
            byte rBlue = (byte)this.BlueGain;
            byte rVRed = (byte)this.VRedGain;

            //如果启用增强模式，修改寄存器值
            if (_extendProperty.IsAdvancedMode) {
                // In advanced mode the gain comes from the low 6 bits of the stored first-register
                // word instead of the gain properties; a stored 0xB2C5 gives 5.
                rRed = (byte)(_extendProperty.RedProperty.RegValueConfigFirst & 0x3F);
                rGreen = (byte)(_extendProperty.GreenProperty.RegValueConfigFirst & 0x3F);
                rBlue = (byte)(_extendProperty.BlueProperty.RegValueConfigFirst & 0x3F);

                rVRed = (byte)(_extendProperty.VRedProperty.RegValueConfigFirst & 0x3F);
            }


            //<1> MBIT检修 含有特殊的灰度编码处理，不需要额外操作
            //<2> FPGA网格屏 网格屏直接下发灰度编码，不需要额外操作
            data = (UInt16)(((rRed) & 0x3f) | data);
            // Words are stored low byte first, so a red value of 5 gives bytes 0x05, 0x00.
            config[3] = (byte)data;
            config[4] = (byte)(data >> 8);
            // 0xFFC0 keeps only bits 6–15 of the previous word, which are still zero, so each
            // colour word holds just its own 6-bit value.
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

        /// <summary>
        /// 将字节数组结构转换为<see cref="ChipFM6182RegistorConfig"/>
        /// </summary>
        /// <param name="data">字节数组结构，字节数组长度必须为12，
        /// 不符合此条件将无法使用此方法转换为<see cref="ChipFM6182RegistorConfig"/></param>
        /// <returns>成功，返回true，失败返回false</returns>
        public override bool FromBytes(byte[] data)
        {

            // Null, wrong-length or other-chip records return false before any field is written,
            // so a failed call leaves the object unchanged.
            if (data == null || (data.Length != DATA_LEN))
            {
                return false;
            }
            int iChipType = data[0];
            if (!ChipTypeHelper.IsDefined(iChipType))
            {
                return false;
            }
            // The type byte is parsed through its decimal string form, and the comparison then
            // rejects any record built for another chip.
            ChipType chipType = ChipTypeHelper.Parse(iChipType.ToString());
            if (chipType != this._configChipType)
            {
                return false;
            }

            UInt16 data0 = 0;
            UInt16 data1 = 0;
            UInt16 data2 = 0;
            UInt16 data3 = 0;

            // Rebuilds each little-endian word; + gives the same result as | because the two bytes
            // never overlap.
            data0 = (UInt16)((data[3]) + (data[4] << 8));
            data1 = (UInt16)((data[5]) + (data[6] << 8));
            data2 = (UInt16)((data[7]) + (data[8] << 8));
            data3 = (UInt16)((data[9]) + (data[10] << 8));

            // Whole raw words are kept so that advanced-mode encoding resends exactly these bits.
            // VRed gets only this raw word and none of the split fields below.
            _extendProperty.RedProperty.RegValueConfigFirst = data0;
            _extendProperty.GreenProperty.RegValueConfigFirst = data1;
            _extendProperty.BlueProperty.RegValueConfigFirst = data2;
            _extendProperty.VRedProperty.RegValueConfigFirst = data3;

            // Bit 15 is kept as bit 1 of CurrentLowCompsention (0 or 2), which also clears bit 0;
            // FromBytesSecondReg later ORs its own bit 15 into bit 0. For 0xB2C5 bit 15 is 1, so
            // the field becomes 2.
            _extendProperty.RedProperty.CurrentLowCompsention = ((data0 >> 15) & 0x01) << 1;
            _extendProperty.GreenProperty.CurrentLowCompsention = ((data1 >> 15) & 0x01) << 1;
            _extendProperty.BlueProperty.CurrentLowCompsention = ((data2 >> 15) & 0x01) << 1;

            // Continuing 0xB2C5: bits 12–14 give 3, bits 9–11 give 1, bit 8 gives 0 and bits 6–7
            // give GhostElimination 3.
            _extendProperty.RedProperty.LowCompsention = (data0 >> 12) & 0x07;
            _extendProperty.GreenProperty.LowCompsention = (data1 >> 12) & 0x07;
            _extendProperty.BlueProperty.LowCompsention = (data2 >> 12) & 0x07;

            _extendProperty.RedProperty.FirstCompsentionOne = (data0 >> 9) & 0x07;
            _extendProperty.GreenProperty.FirstCompsentionOne = (data1 >> 9) & 0x07;
            _extendProperty.BlueProperty.FirstCompsentionOne = (data2 >> 9) & 0x07;

            _extendProperty.RedProperty.ErrorDetection = (data0 >> 8) & 0x01;
            _extendProperty.GreenProperty.ErrorDetection = (data1 >> 8) & 0x01;
            _extendProperty.BlueProperty.ErrorDetection = (data2 >> 8) & 0x01;

            _extendProperty.RedProperty.GhostElimination = (data0 >> 6) & 0x03;
            _extendProperty.GreenProperty.GhostElimination = (data1 >> 6) & 0x03;
            _extendProperty.BlueProperty.GhostElimination = (data2 >> 6) & 0x03;



            // Advanced mode is read from the high byte of the VRed word, where GetMask writes 0x08
            // or 0x00; any value other than exactly 0x08 counts as off.
            if (data[10] == 0x08)
            {
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
            }


            // Gains take the low 6 bits and so fall in 0–63; 0xB2C5 gives 5.
            this.RedGain = (UInt16)(data0 & 0x3F);
            this.GreenGain = (UInt16)(data1 & 0x3F);
            this.BlueGain = (UInt16)(data2 & 0x3F);
            this.VRedGain = (UInt16)(data3 & 0x3F);

            return true;
        }

        /// <summary>
        /// 获取此<see cref="ChipRegistorConfigBase"/>扩展的mask
        /// </summary>
        /// <param name="data">返回mask字节数组</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool GetMask(out byte[] data)
        {

            // Mask bytes 0xC0, 0xFF form 0xFFC0, the complement of ToBytes' 0x003F, so bits 6–15
            // of each word come from here and bits 0–5 from ToBytes.
            data = new byte[DATA_LEN];
            //芯片类型
            data[0] = (byte)_configChipType;

            //mask
            data[1] = 0xc0;
            data[2] = 0xff;

            if (_extendProperty.IsAdvancedMode)
            {
                // Advanced mode sends the raw first-register words stored by FromBytes; their low
                // 6 bits fall outside the mask.
                data[3] = (byte)(_extendProperty.RedProperty.RegValueConfigFirst);
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigFirst >> 8);

                data[5] = (byte)(_extendProperty.GreenProperty.RegValueConfigFirst);
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigFirst >> 8);

                data[7] = (byte)(_extendProperty.BlueProperty.RegValueConfigFirst);
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigFirst >> 8);

                // The VRed word repeats red's bytes, and its high byte is replaced further down.
                data[9] = data[3];
                data[10] = data[4];
            }
            else {
                // Outside advanced mode each word is packed from the split fields by
                // GetExtendPropertyData, which leaves bits 0–5 zero.
                UInt16 rLocalExtedProperty = GetExtendPropertyData(_extendProperty.RedProperty, ColorType.Red);
                data[3] = (byte)rLocalExtedProperty;
                data[4] = (byte)(rLocalExtedProperty >> 8);

                rLocalExtedProperty = GetExtendPropertyData(_extendProperty.GreenProperty, ColorType.Green);
                data[5] = (byte)rLocalExtedProperty;
                data[6] = (byte)(rLocalExtedProperty >> 8);

                rLocalExtedProperty = GetExtendPropertyData(_extendProperty.BlueProperty, ColorType.Blue);
                data[7] = (byte)rLocalExtedProperty;
                data[8] = (byte)(rLocalExtedProperty >> 8);

                data[9] = data[3];
                data[10] = data[4];
            }

            // Overwrites the VRed high byte with the marker FromBytes checks in data[10]. This
            // must run after the copies above, or they would overwrite the marker.
            if (_extendProperty.IsAdvancedMode)
            {
                data[10] = 0x08;
            }
            else {
                data[10] = 0x00;
            }
            return true;
        }
        /// <summary>
        /// 将扩展属性转换成数组类型
        /// </summary>
        private UInt16 GetExtendPropertyData(ChipFM6182ExtendProperty extendProperty,ColorType type) {
            // Packs the fields in the layout FromBytes reads: bit 15 from bit 1 of
            // CurrentLowCompsention, then bits 12–14, 9–11, 8 and 6–7. Fields of 2, 3, 1, 0 and 3
            // give 0x8000|0x3000|0x0200|0x00C0 = 0xB2C0. Values are not masked, so one wider than
            // its slot overlaps the next field.
            UInt16 firstConfigWord = 0;
            firstConfigWord = (UInt16)((extendProperty.CurrentLowCompsention >> 1) << 15);
            firstConfigWord = (UInt16)(firstConfigWord | (extendProperty.LowCompsention << 12));
            firstConfigWord = (UInt16)(firstConfigWord | (extendProperty.FirstCompsentionOne << 9));
            firstConfigWord = (UInt16)(firstConfigWord | (extendProperty.ErrorDetection << 8));
            firstConfigWord = (UInt16)(firstConfigWord | (extendProperty.GhostElimination << 6));

            return firstConfigWord;
        }

        /// <summary>
        ///  unit must port to 12 length array
        /// </summary>
        public override byte[] ToBytesSecondReg() {
            // Mask 0xFFFF writes the whole second-register word. GetMaskSecondReg builds the same
            // bytes but returns them through an out parameter with true.
            byte[] config = new byte[DATA_LEN];

            //芯片类型
            config[0] = (byte)_configChipType;

            //mask
            config[1] = 0xFF;
            config[2] = 0xFF;

            if (_extendProperty.IsAdvancedMode)
            {
                // Advanced mode resends the raw words stored by FromBytesSecondReg.
                config[3] = (byte)(_extendProperty.RedProperty.RegValueConfigSecond);
                config[4] = (byte)(_extendProperty.RedProperty.RegValueConfigSecond >> 8);

                config[5] = (byte)(_extendProperty.GreenProperty.RegValueConfigSecond);
                config[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigSecond >> 8);

                config[7] = (byte)(_extendProperty.BlueProperty.RegValueConfigSecond);
                config[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigSecond >> 8);

                // In both branches the VRed word repeats red's word.
                config[9] = config[3];
                config[10] = config[4];
            }
            else {
                // Otherwise each word is packed from the split fields by
                // GetExtendPropertyDataSecond, with bits 0–1 left zero.
                UInt16 rLocalExtedProperty = GetExtendPropertyDataSecond(_extendProperty.RedProperty, ColorType.Red);
                config[3] = (byte)rLocalExtedProperty;
                config[4] = (byte)(rLocalExtedProperty >> 8);

                rLocalExtedProperty = GetExtendPropertyDataSecond(_extendProperty.GreenProperty, ColorType.Green);
                config[5] = (byte)rLocalExtedProperty;
                config[6] = (byte)(rLocalExtedProperty >> 8);

                rLocalExtedProperty = GetExtendPropertyDataSecond(_extendProperty.BlueProperty, ColorType.Blue);
                config[7] = (byte)rLocalExtedProperty;
                config[8] = (byte)(rLocalExtedProperty >> 8);

                config[9] = config[3];
                config[10] = config[4];
            }

            return config;
        }

        /// <summary>
        /// 获取第二寄存器的mask
        /// </summary>
        /// <param name="data">返回mask字节数组</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Same content as ToBytesSecondReg; this method never returns false.
            data = new byte[DATA_LEN];
            //芯片类型
            data[0] = (byte)_configChipType;

            //mask
            data[1] = 0xFF;
            data[2] = 0xFF;

            if (_extendProperty.IsAdvancedMode)
            {
                data[3] = (byte)(_extendProperty.RedProperty.RegValueConfigSecond);
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigSecond >> 8);

                data[5] = (byte)(_extendProperty.GreenProperty.RegValueConfigSecond);
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigSecond >> 8);

                data[7] = (byte)(_extendProperty.BlueProperty.RegValueConfigSecond);
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigSecond >> 8);

                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                UInt16 rLocalExtedProperty = GetExtendPropertyDataSecond(_extendProperty.RedProperty, ColorType.Red);
                data[3] = (byte)rLocalExtedProperty;
                data[4] = (byte)(rLocalExtedProperty >> 8);

                rLocalExtedProperty = GetExtendPropertyDataSecond(_extendProperty.GreenProperty, ColorType.Green);
                data[5] = (byte)rLocalExtedProperty;
                data[6] = (byte)(rLocalExtedProperty >> 8);

                rLocalExtedProperty = GetExtendPropertyDataSecond(_extendProperty.BlueProperty, ColorType.Blue);
                data[7] = (byte)rLocalExtedProperty;
                data[8] = (byte)(rLocalExtedProperty >> 8);

                data[9] = data[3];
                data[10] = data[4];
            }

            return true;
        }



        /// <summary>
        /// 将字节数组结构转换为<see cref="ChipRegistorConfigBase"/>
        /// </summary>
        /// <param name="data">字节数组结构，字节数组长度必须为12，
        /// 不符合此条件将无法使用此方法转换为<see cref="ChipRegistorConfigBase"/></param>
        /// <returns>成功，返回true，失败返回false</returns>
        public override bool FromBytesSecondReg(byte[] data)
        {

            // Same checks as FromBytes; a failure leaves every field as it was.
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
            if (chipType != this._configChipType)
            {
                return false;
            }

            UInt16 data0 = 0;
            UInt16 data1 = 0;
            UInt16 data2 = 0;
            UInt16 data3 = 0;

            data0 = (UInt16)(data[3] + (data[4] << 8));
            data1 = (UInt16)(data[5] + (data[6] << 8));
            data2 = (UInt16)(data[7] + (data[8] << 8));
            data3 = (UInt16)(data[9] + (data[10] << 8));

            // Raw words are kept for advanced-mode resending; VRed again gets only its raw word.
            _extendProperty.RedProperty.RegValueConfigSecond = data0;
            _extendProperty.GreenProperty.RegValueConfigSecond = data1;
            _extendProperty.BlueProperty.RegValueConfigSecond = data2;
            _extendProperty.VRedProperty.RegValueConfigSecond = data3;

            //低电平补偿
            int value = _extendProperty.RedProperty.CurrentLowCompsention;
            // Bit 15 is ORed into the current value rather than replacing it. After FromBytes has
            // set 2, an incoming bit of 1 gives 3. A bit 0 that is already set stays set when the
            // incoming bit is 0.
            _extendProperty.RedProperty.CurrentLowCompsention = (data0 >> 15) & 0x01 | value;
            value = _extendProperty.GreenProperty.CurrentLowCompsention;
            _extendProperty.GreenProperty.CurrentLowCompsention = (data1 >> 15) & 0x01 | value;
            value = _extendProperty.BlueProperty.CurrentLowCompsention;
            _extendProperty.BlueProperty.CurrentLowCompsention = (data2 >> 15) & 0x01 | value;

            // The other fields come from bit 14 and from bits 10–13, 8–9, 6–7, 4–5 and 2–3; bits
            // 0–1 are not read. 0x6A5C gives 1, 10, 2, 1, 1 and 3.
            _extendProperty.RedProperty.DetectionEable = (data0 >> 14) & 0x01;
            _extendProperty.GreenProperty.DetectionEable = (data1 >> 14) & 0x01;
            _extendProperty.BlueProperty.DetectionEable = (data2 >> 14) & 0x01;

            _extendProperty.RedProperty.FirstCompsentionTwo = (data0 >> 10) & 0x0F;
            _extendProperty.GreenProperty.FirstCompsentionTwo = (data1 >> 10) & 0x0F;
            _extendProperty.BlueProperty.FirstCompsentionTwo = (data2 >> 10) & 0x0F;

            _extendProperty.RedProperty.CurrentPoint = (data0 >> 8) & 0x03;
            _extendProperty.GreenProperty.CurrentPoint = (data1 >> 8) & 0x03;
            _extendProperty.BlueProperty.CurrentPoint = (data2 >> 8) & 0x03;

            _extendProperty.RedProperty.OpenUpTime = (data0 >> 6) & 0x03;
            _extendProperty.GreenProperty.OpenUpTime = (data1 >> 6) & 0x03;
            _extendProperty.BlueProperty.OpenUpTime = (data2 >> 6) & 0x03;

            _extendProperty.RedProperty.PDMOpenTime = (data0 >> 4) & 0x03;
            _extendProperty.GreenProperty.PDMOpenTime = (data1 >> 4) & 0x03;
            _extendProperty.BlueProperty.PDMOpenTime = (data2 >> 4) & 0x03;

            _extendProperty.RedProperty.ParityTimeSet = (data0 >> 2) & 0x03;
            _extendProperty.GreenProperty.ParityTimeSet = (data1 >> 2) & 0x03;
            _extendProperty.BlueProperty.ParityTimeSet = (data2 >> 2) & 0x03;

            return true;
        }

        /// <summary>
        /// 将扩展属性转换成数组类型
        /// </summary>
        private UInt16 GetExtendPropertyDataSecond(ChipFM6182ExtendProperty extendProperty, ColorType type)
        {

            // Mirrors FromBytesSecondReg's layout. CurrentLowCompsention is shifted whole into bit
            // 15, and the UInt16 cast keeps only its bit 0: 3 gives 0x18000, kept as 0x8000, while
            // 2 gives 0. Fields of 1, 10, 2, 1, 1, 3 with CurrentLowCompsention 0 rebuild 0x6A5C.
            UInt16 secondConfigWord = 0;
            secondConfigWord = (UInt16)(extendProperty.CurrentLowCompsention << 15);
            secondConfigWord = (UInt16)(secondConfigWord | (extendProperty.DetectionEable << 14));
            secondConfigWord = (UInt16)(secondConfigWord | (extendProperty.FirstCompsentionTwo << 10));
            secondConfigWord = (UInt16)(secondConfigWord | (extendProperty.CurrentPoint << 8));
            secondConfigWord = (UInt16)(secondConfigWord | (extendProperty.OpenUpTime << 6));
            secondConfigWord = (UInt16)(secondConfigWord | (extendProperty.PDMOpenTime << 4));
            secondConfigWord = (UInt16)(secondConfigWord | (extendProperty.ParityTimeSet << 2));


            return secondConfigWord;
        }

        /// <summary>
        /// 获取阀值配置数据，默认不可用
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold data for this chip: data is null and the result is false, in line with
            // _isUseThreshold being false.
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            // The encoders and decoders read _configChipType for byte 0 and for the type check, so
            // it must hold this value before they run.
            _configChipType = ChipType.Chip_FM6182;
        }

        #endregion
    }
}
