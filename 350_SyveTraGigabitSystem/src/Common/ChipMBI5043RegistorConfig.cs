/*
 * Encodes and decodes the MBI5043 register image. Each of its four channel words (red, green,
 * blue, VRed, little-endian in bytes 3–10) holds a six-bit gain in bits 4–9, per-channel extended
 * settings kept in _extendProperty, and a priority bit for the operating mode. ToBytes writes only
 * the gains and the priority bit. GetMask builds the words from the mode and extended settings
 * through GetMaskData, and FromBytes fills gains, mode and all extended settings from one buffer.
 * Bytes 1–2 of ToBytes and GetMask are bitwise complements (0xF0/0x03 against 0x0F/0xFC).
 */
using System;
using System.Collections.Generic;


namespace SyveTra.GigabitSystem.Common
{
	/// <summary>
    /// MBI5043芯片寄存器
    /// </summary>
	public class ChipMBI5043RegistorConfig : ChipRegistorConfigBase
	{
        enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }
        #region Field
             
        /// <summary>
        /// 芯片工作模式
        /// </summary>
        public ChipOperatingMode OperatingMode
        {
            get { return _chipOperatingMode; }
            set { _chipOperatingMode = value; }
        }

        public Chip5043RGBVExtendPropey ExtendProperty
        {
            // Reads hand out the result of Clone, and writes call CopyTo on the incoming value
            // with the held instance as target instead of replacing the field.
            get { return (Chip5043RGBVExtendPropey) _extendProperty.Clone(); }
            set { value.CopyTo(_extendProperty);}
        }

        #endregion

        #region Fileds

        private ChipOperatingMode _chipOperatingMode = ChipOperatingMode.Normal;
        private Chip5043RGBVExtendPropey _extendProperty = new Chip5043RGBVExtendPropey();
        #endregion

        #region Construction

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5043RegistorConfig()
        {
            // No threshold is used for this chip; GetThresholdByte always reports false.
            _isUseThreshold = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5043RegistorConfig(Chip5043RGBVExtendPropey extendProperty, ChipOperatingMode operatingMode)
        {
            // The settings object passed in is assigned to the field as given, while the
            // ExtendProperty setter goes through CopyTo.
            _isUseThreshold = false;
            _chipOperatingMode = operatingMode;
            _extendProperty = extendProperty;
        }

        #endregion

        #region From Bytes

        /// <summary>
        /// 得到字节数组
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = Convert.ToByte(_configChipType);	//芯片类型
            data[1] = 0xF0;
            data[2] = 0x03;

            ushort middle = 0;
            // Priority mode sets bit 1 of every channel word; Normal leaves it clear.
            if (_chipOperatingMode == ChipOperatingMode.Priority)
            {
                middle += 2;
            }

            // Gain fields are six bits wide, so only the top six bits of each 8-bit gain are kept,
            // e.g. 0xB4 gives 0x2D.
            byte high = (byte)(RedGain >> 2);
            byte high2 = (byte)(GreenGain >> 2);
            byte high3 = (byte)(BlueGain >> 2);
            byte high4 = (byte)(VRedGain >> 2);

            // The gain goes into bits 4–9 (mask 0x03F0), e.g. Priority with RedGain 0xB4 gives
            // 0x2D0 | 2 = 0x2D2, written as 0xD2 then 0x02.
            middle = (ushort)(((high << 4) & 0x03f0) | middle);
            data[3] = (byte)(middle);
            data[4] = (byte)(middle >> 8);

            // 0xFC0F keeps everything outside bits 4–9 from the previous word, so the priority bit
            // carries into every channel while its gain is replaced.
            middle = (ushort)(((high2 << 4) & 0x03f0) | (middle & 0xFC0F));
            data[5] = (byte)(middle);
            data[6] = (byte)(middle >> 8);

            middle = (ushort)(((high3 << 4) & 0x03f0) | (middle & 0xFC0F));
            data[7] = (byte)(middle);
            data[8] = (byte)(middle >> 8);

            middle = (ushort)(((high4 << 4) & 0x03f0) | (middle & 0xFC0F));
            data[9] = (byte)(middle);
            data[10] = (byte)(middle >> 8);

            return data;
        }

        /// <summary>
        /// 从字节数组转换
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>转换成功标志</returns>
        public override bool FromBytes(byte[] data)
        {
            // All checks come before any state change, so a null, wrong-length, undefined-type or
            // other-chip buffer leaves the current settings as they were.
            if (data == null)
            {
                return false;
            }

            if (data.Length != DATA_LEN)
            {
                return false;
            }

            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            // Besides being defined, the type must equal the one SetConfigChipType assigned to
            // this class.
            ChipType chipType = ChipTypeHelper.Parse(type.ToString());
            if (chipType != _configChipType)
            {
                return false;
            }

            ushort rawRedData = 0;
            ushort rawGreenData = 0;
            ushort rawBlueData = 0;
            ushort rawVRedData = 0;

            rawRedData = (ushort)((data[4] << 8) + data[3]);
            rawGreenData = (ushort)((data[6] << 8) + data[5]);
            rawBlueData = (ushort)((data[8] << 8) + data[7]);
            rawVRedData = (ushort)((data[10] << 8) + data[9]);


            // The operating mode is taken only from bit 1 of the red word.
            if ((rawRedData & 0x02) == 0x02)
            {
                _chipOperatingMode = ChipOperatingMode.Priority;
            }
            else
            {
                _chipOperatingMode = ChipOperatingMode.Normal;
            }

            // ColorShiftCompensation is two bits split across the word: bit 10 supplies its value
            // 2 and bit 2 its value 1, so a word with both set gives 3.
            _extendProperty.RedProperty.ColorShiftCompensation = (byte)(((rawRedData >> 9) & 0x02) | ((rawRedData >> 2) & 0x01));
            _extendProperty.GreenProperty.ColorShiftCompensation = (byte)(((rawGreenData >> 9) & 0x02) | ((rawGreenData >> 2) & 0x01));
            _extendProperty.BlueProperty.ColorShiftCompensation = (byte)(((rawBlueData >> 9) & 0x02) | ((rawBlueData >> 2) & 0x01));
            _extendProperty.VRedProperty.ColorShiftCompensation = (byte)(((rawVRedData >> 9) & 0x02) | ((rawVRedData >> 2) & 0x01));

            // Bit 0 is read as EnableCharge and bit 3 as GCLKRising; bit 1 is the priority
            // bit read above.
            _extendProperty.RedProperty.EnableCharge = IsEnableCharge(rawRedData);
            _extendProperty.GreenProperty.EnableCharge = IsEnableCharge(rawGreenData);
            _extendProperty.BlueProperty.EnableCharge = IsEnableCharge(rawBlueData);
            _extendProperty.VRedProperty.EnableCharge = IsEnableCharge(rawVRedData);

            _extendProperty.RedProperty.GCLKRising = IsGCLKRising(rawRedData);
            _extendProperty.GreenProperty.GCLKRising = IsGCLKRising(rawGreenData);
            _extendProperty.BlueProperty.GCLKRising = IsGCLKRising(rawBlueData);
            _extendProperty.VRedProperty.GCLKRising = IsGCLKRising(rawVRedData);

            // SelectChargeMode comes from bits 11–12 and GCLKShift from bits 14–15, so both range
            // 0–3; bit 13 is not read.
            _extendProperty.RedProperty.SelectChargeMode = (byte)((rawRedData >> 11) & 0x03);
            _extendProperty.GreenProperty.SelectChargeMode = (byte)((rawGreenData >> 11) & 0x03);
            _extendProperty.BlueProperty.SelectChargeMode = (byte)((rawBlueData >> 11) & 0x03);
            _extendProperty.VRedProperty.SelectChargeMode = (byte)((rawVRedData >> 11) & 0x03);

            _extendProperty.RedProperty.GCLKShift = (byte)((rawRedData >> 14) & 0x03);
            _extendProperty.GreenProperty.GCLKShift = (byte)((rawGreenData >> 14) & 0x03);
            _extendProperty.BlueProperty.GCLKShift = (byte)((rawBlueData >> 14) & 0x03);
            _extendProperty.VRedProperty.GCLKShift = (byte)((rawVRedData >> 14) & 0x03);


            // Gain occupies bits 4–9; shifting left by two restores the 8-bit scale with the two
            // low bits lost, so 0xB7 written reads back as 0xB4.
            byte rawRedGain = (byte)((rawRedData >> 4) & 0x3F);			//红色增益
            byte rawGreenGain = (byte)((rawGreenData >> 4) & 0x3F);		//绿色增益
            byte rawBlueGain = (byte)((rawBlueData >> 4) & 0x3F);		//蓝色增益
            byte rawVRedGain = (byte)((rawVRedData >> 4) & 0x3F);		//VRed增益

            RedGain = (byte)(rawRedGain << 2);
            GreenGain = (byte)(rawGreenGain << 2);
            BlueGain = (byte)(rawBlueGain << 2);
            VRedGain = (byte)(rawVRedGain << 2);
            return true;
        }

        /// <summary>
        /// 获取掩码
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            // Mask words describe the mode and extended bits for each channel and leave the gain
            // bits 4–9 at zero.
            data = new byte[DATA_LEN];
            data[0] = Convert.ToByte(_configChipType);	//芯片类型
            data[1] = 0x0F;
            data[2] = 0xFC;

            ushort middle = 0;
            middle = GetMaskData(_extendProperty.RedProperty);
            data[3] = (byte)middle;
            data[4] = (byte)(middle >> 8);

            middle = GetMaskData(_extendProperty.GreenProperty);
            data[5] = (byte)middle;
            data[6] = (byte)(middle >> 8);

            middle = GetMaskData(_extendProperty.BlueProperty);
            data[7] = (byte)middle;
            data[8] = (byte)(middle >> 8);

            middle = GetMaskData(_extendProperty.VRedProperty);
            data[9] = (byte)middle;
            data[10] = (byte)(middle >> 8);

            return true;
        }

        private bool IsEnableCharge(ushort data)
        {
            if ((data & 0x01) == 0x01)
            {
                return true;
            }
            return false;
        }

        private bool IsGCLKRising(ushort data)
        {
            if ((data & 0x08) == 0x08)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds a channel word in the same layout FromBytes decodes: bit 0 EnableCharge, bit 1
        /// priority, bits 2 and 10 the two ColorShiftCompensation bits, bit 3 GCLKRising, bits
        /// 11–12 SelectChargeMode and bits 14–15 GCLKShift.
        /// </summary>
        private ushort GetMaskData(ChipMBI5043ExtendProperty extend)
        {
            ushort middle = 0;

            if (_chipOperatingMode == ChipOperatingMode.Priority)
            {
                middle += 2;
            }

            if (extend.EnableCharge)
            {
                middle += 1;
            }

            // Only bit 0 of ColorShiftCompensation lands here; its bit 1 is placed at bit 10
            // further down.
            middle = (ushort)(middle + ((extend.ColorShiftCompensation & 0x01) << 2));

            if (extend.GCLKRising)
            {
                middle += 8;
            }

            middle = (ushort)(middle + ((extend.ColorShiftCompensation & 0x02) << 9));
            // Fields are added rather than ORed, so SelectChargeMode and GCLKShift are expected in
            // 0–3; larger values would run into neighbouring bits or past bit 15.
            middle = (ushort)(middle + (extend.SelectChargeMode << 11));
            middle = (ushort)(middle + (extend.GCLKShift << 14));

            // Example: Priority, EnableCharge, ColorShiftCompensation 3, GCLKRising,
            // SelectChargeMode 2 and GCLKShift 1 give 2+1+4+8+0x400+0x1000+0x4000 = 0x540F.
            return middle;
        }

        #endregion

        /// <summary>
        /// This chip has no threshold data; the out value is always null and the result false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// 配置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes accepts only buffers whose type byte matches the value set here.
            _configChipType = ChipType.Chip_MBI5043;
        }
    }
}
