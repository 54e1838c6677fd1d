/*
 * Holds five 16-bit register words for the FM6518 driver and exposes each chip setting as a bit
 * field inside one or two of them. Each setting goes through
 * UShortOperation.GetBitsValue/SetBitsValue, with the bit range given high bit first, so each
 * setter rewrites only its own field of the shared word. Some fields are stored inverted, and Gain
 * converts between a display value and a register code through two private mappings. CopyTo and
 * Clone duplicate the settings by copying only the register words.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// <para>FM6518芯片的扩展属性数据类</para>
    /// </summary>
    [Serializable]
    public class ChipFM6518ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// [127-112] [111-96] [95-80] [79-64]   //  [159-144] [143-128]
        /// </summary>
        public UInt16 RegFirst { get; set; }

        /// <summary>
        /// [63-48] [47-32]    [31-16] [15-0]        // [31-16] [15-0]
        /// </summary>
        public UInt16 RegSecond { get; set; }

        /// <summary>
        /// [95-80] [79-64] [63-48] [47-32]       // [63-48] [47-32]
        /// </summary>
        public UInt16 RegThird { get; set; }

        /// <summary>
        /// [31-16] [15-0] [159-144] [143-128]    // [159-144] [143-128]
        /// </summary>
        public UInt16 RegFourth { get; set; }

        /// <summary>
        /// [143-128] [159-144]    [111-96] [95-80]
        /// </summary>
        public UInt16 RegFifth { get; set; }

        /// <summary>
        /// 是否使用了新模组的扩展属性(主要是第二个字节)
        /// </summary>
        public override bool IsUseNewModule { get { return true; } }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion { get { return 0; } }


        #region EXTEND_INHIBIT

        /// <summary>
        /// Returns false without copying when the target is null or of another type. Only the five
        /// register words are copied, and every setting property in this class reads from them.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is ChipFM6518ExtendProperty))
                return false;

            ChipFM6518ExtendProperty extendProperty = (ChipFM6518ExtendProperty)obj;

            extendProperty.RegFirst = RegFirst;
            extendProperty.RegSecond = RegSecond;
            extendProperty.RegThird = RegThird;
            extendProperty.RegFourth = RegFourth;
            extendProperty.RegFifth = RegFifth;

            return true;
        }

        /// <summary>
        /// Returns null only if CopyTo rejects the fresh instance, which it does not for this type.
        /// </summary>
        public override object Clone()
        {
            var clone = new ChipFM6518ExtendProperty();

            if (CopyTo(clone))
                return clone;

            return null;
        }

        #endregion

        /// <summary>
        /// 低灰调整力度
        /// </summary>
        public Byte LowGrayAdjustGrade
        {
            // This 5-bit field in bits 14..10 shares RegSecond with Gain (bits 9..1) and
            // IsElimateShadow (bit 0).
            get { return (Byte)UShortOperation.GetBitsValue(RegSecond, 14, 10); }
            set { RegSecond = UShortOperation.SetBitsValue(RegSecond, 14, 10, value); }
        }

        /// <summary>
        /// 是否启用低灰调整
        /// </summary>
        public bool IsLowGrayAdjust
        {
            get { return UShortOperation.GetBitsValue(RegThird, 2, 2) > 0 ? true : false; }
            set { RegThird = UShortOperation.SetBitsValue(RegThird, 2, 2, (UInt16)(value ? 1 : 0)); }

        }

        /// <summary>
        /// 是否启用消除阴影
        /// </summary>
        public bool IsElimateShadow
        {
            // The field is inverted: a clear bit 0 means shadow elimination is on, so the setter
            // writes 0 for true.
            get { return UShortOperation.GetBitsValue(RegSecond, 0, 0) == 0 ? true : false; }
            set { RegSecond = UShortOperation.SetBitsValue(RegSecond, 0, 0, (UInt16)(value ? 0 : 1)); }
        }

        /// <summary>
        /// 启用低灰补偿 
        /// </summary>
        public bool IsLowGrayCompensate
        {
            get { return UShortOperation.GetBitsValue(RegFourth, 14, 14) > 0 ? true : false; }
            set { RegFourth = UShortOperation.SetBitsValue(RegFourth, 14, 14, (UInt16)(value ? 1 : 0)); }

        }

        /// <summary>
        /// 低灰补偿力度
        /// </summary>
        public Byte LowGrayCompensateGrade
        {
            // Stored inverted as 15 minus the grade in bits 7..4. Grade 15 writes 0, and grade 3
            // writes 12, which reads back as 3.
            get { return (byte)(15 - UShortOperation.GetBitsValue(RegThird, 7, 4)); }
            set { RegThird = UShortOperation.SetBitsValue(RegThird, 7, 4, (byte)(15 - value)); }
        }

        /// <summary>
        /// 低灰匀色增强
        /// </summary>
        public byte LowAshEnhanceUniformity
        {
            get { return (byte)UShortOperation.GetBitsValue(RegFirst, 7, 6); }
            set { RegFirst = UShortOperation.SetBitsValue(RegFirst, 7, 6, value); }
        }

        /// <summary>
        /// 第一行斜边变暗
        /// </summary>
        public bool IsFirstLineSlantsDark
        {
            get { return UShortOperation.GetBitsValue(RegFourth, 6, 6) == 0x01 ? true : false; }
            set { RegFourth = UShortOperation.SetBitsValue(RegFourth, 6, 6, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 第一行斜边变暗优化
        /// </summary>
        public byte FirstLineSlantsDarkOptimization
        {
            get 
            { 
                // The 4-bit value is split: its upper two bits sit in RegFourth bits 5..4 and its
                // lower two in RegFifth bits 12..11. Example: 9 (1001b) stores 2 and 1, and the
                // getter rebuilds (2 << 2) + 1 = 9.
                return (byte)((UShortOperation.GetBitsValue(RegFourth, 5, 4) << 2) + UShortOperation.GetBitsValue(RegFifth, 12, 11));
            }
            set 
            {
                // Masking with 0x0F keeps only the low four bits before the split.
                RegFourth = UShortOperation.SetBitsValue(RegFourth, 5, 4, (ushort)((value & 0x0F) >> 2));
                RegFifth = UShortOperation.SetBitsValue(RegFifth, 12, 11, (ushort)(value & 0x03));
            }
        }

        /// <summary>
        /// 像差优化
        /// </summary>
        public bool IsAberrationOptimize
        {
            get { return UShortOperation.GetBitsValue(RegFirst, 3, 3) == 0x01 ? true : false; }
            set { RegFirst = UShortOperation.SetBitsValue(RegFirst, 3, 3, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 通道交错
        /// </summary>
        public byte ChannelStaggering
        {
            get { return (byte)UShortOperation.GetBitsValue(RegThird, 11, 10); }
            set { RegThird = UShortOperation.SetBitsValue(RegThird, 11, 10, value); }
        }

        /// <summary>
        /// 开启耦合优化
        /// </summary>
        public bool IsCouplingOptimize
        {
            // This enable flag lives in RegFourth bit 12, separate from the CouplingOptimize value
            // in RegFifth bit 13, so setting one leaves the other unchanged.
            get { return UShortOperation.GetBitsValue(RegFourth, 12, 12) > 0 ? true : false; }
            set { RegFourth = UShortOperation.SetBitsValue(RegFourth, 12, 12, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合优化
        /// </summary>
        public byte CouplingOptimize
        {
            get { return (byte)UShortOperation.GetBitsValue(RegFifth, 13, 13); }
            set { RegFifth = UShortOperation.SetBitsValue(RegFifth, 13, 13, value); }
        }

        /// <summary>
        /// 启用钳位增强
        /// </summary>
        public bool IsClampEnhancement
        {
            get { return UShortOperation.GetBitsValue(RegFifth, 9, 9) > 0 ? true : false; }
            set { RegFifth = UShortOperation.SetBitsValue(RegFifth, 9, 9, (UInt16)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 启用遮影增强
        /// </summary>
        public bool IsShadowingEnhancement
        {
            get { return UShortOperation.GetBitsValue(RegFifth, 10, 10) > 0 ? true : false; }
            set { RegFifth = UShortOperation.SetBitsValue(RegFifth, 10, 10, (UInt16)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 通道开启速度
        /// </summary>
        public byte ChannelOpeningSpeed
        {
            get { return (byte)UShortOperation.GetBitsValue(RegFourth, 9, 8); }
            set { RegFourth = UShortOperation.SetBitsValue(RegFourth, 9, 8, value); }
        }

        /// <summary>
        /// 通道关闭速度
        /// </summary>
        public byte ChannelClosingSpeed
        {
            get { return (byte)UShortOperation.GetBitsValue(RegFourth, 11, 10); }
            set { RegFourth = UShortOperation.SetBitsValue(RegFourth, 11, 10, value); }
        }


        /// <summary>
        /// 增益:  增益度数 = x + 64, 其中增益度数为显示值, x为原始值范围: 0 - 191
        /// </summary>
        public ushort Gain
        {
            get
            {
                // Reads the 9-bit register code from bits 9..1 and turns it into the display gain.
                var value = UShortOperation.GetBitsValue(RegSecond, 9, 1);
                return (ConvertRegGainToGain(value));
            }
            set
            {
                // Converts the display gain to a register code before it is written into bits
                // 9..1.
                var _value = ConvertGainToRegGain(value);
                RegSecond = UShortOperation.SetBitsValue(RegSecond, 9, 1, _value);
            }
        }

        /// <summary>
        /// Sets ChipType so the base class identifies this property set as FM6518.
        /// </summary>
        public ChipFM6518ExtendProperty()
        {
            ChipType = ChipType.Chip_FM6518;
        }

        /// <summary>
        /// 把实际设置的bit级增益值，转换成寄存器级要设置的值
        /// 算法为： x=a+64；（0≤a≤191）；x：寄存器实际可设置值范围（64~511）；
        ///          x=a+128；（192≤a≤383）；x:寄存器实际可设置值范围（320~511）；
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        private UInt16 ConvertGainToRegGain(UInt16 gain)
        {
            UInt16 regGain = 0;

            // Two linear segments: 0..191 maps to 64..255, and 192..383 maps to 320..511, so codes
            // 256..319 are never produced. Above 383 the code is clamped to 511. Example: 100
            // becomes 164, 200 becomes 328, and 400 becomes 511.
            if (gain <= 191)
            {
                regGain = (UInt16)(gain + 64);
            }
            else if (gain <= 383)
            {
                regGain = (UInt16)(gain + 128);
            }
            else
            {
                regGain = 511;
            }

            return regGain;
        }

        /// <summary>
        /// 把寄存器级值转化成bit值
        /// </summary>
        /// <param name="regGain"></param>
        /// <returns></returns>
        private UInt16 ConvertRegGainToGain(UInt16 regGain)
        {
            UInt16 gain = 0;

            // Inverse of the forward mapping: codes below 64 read as 0, the unused gap 256..319
            // reads as 192, and anything above 511 reads as 383. Example: 328 comes back as 200.
            if (regGain < 64)
            {
                gain = 0;
            }
            else if (regGain <= 255)
            {
                gain = (UInt16)(regGain - 64);
            }
            else if (regGain < 320)
            {
                //非法
                gain = 192;
            }
            else if (regGain <= 511)
            {
                gain = (UInt16)(regGain - 128);
            }
            else
            {
                //非法
                gain = 383;
            }

            return gain;
        }
    }
}
