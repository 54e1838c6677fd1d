namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;
    using System;

    /// <summary>
    /// Register settings for one color channel of the chip, kept as four raw 16-bit register words;
    /// every option property below reads or writes a bit field inside one of these words.
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER: the bit fields follow the sibling ICND2150S (ChipICND2150SExtendProperty, 208);
    /// the tree gives no ICND2159 register map.
    /// </remarks>
    [Serializable]
    public class ChipICND2159ExtendProperty : ChipBaseExtendPropey
    {
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public ushort FirstRegValue { get; set; }

        public ushort SecondRegValue { get; set; }

        public ushort ThirdRegValue { get; set; }
        
        public ushort FourthRegValue { get; set; }

        /// <summary>
        /// Copies only the four register words, since every option property is derived from them;
        /// returns false for null or a different type and leaves the target untouched.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICND2159ExtendProperty))
            {
                return false;
            }
            ChipICND2159ExtendProperty prop = (ChipICND2159ExtendProperty) obj;
            prop.FirstRegValue = this.FirstRegValue;
            prop.SecondRegValue = this.SecondRegValue;
            prop.ThirdRegValue = ThirdRegValue;
            prop.FourthRegValue = FourthRegValue;
            return true;
        }

        /// <summary>
        /// Returns null only if CopyTo fails, which cannot happen for a fresh instance of this
        /// type.
        /// </summary>
        public override object Clone()
        {
            ChipICND2159ExtendProperty extProp = new ChipICND2159ExtendProperty();
            if (this.CopyTo(extProp))
            {
                return extProp;
            }
            return null;
        }

        /// <summary>
        /// 低灰拉亮
        /// </summary>
        public byte LowAshPitsImprove
        {
            get
            {
                // Bits 7..6 of the first register, so the value ranges 0..3.
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 7, 6);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 7, 6, value);
            }
        }

        /// <summary>
        /// 像差优化
        /// </summary>
        public bool IsAberrationOptimize
        {
            get
            {
                return UShortOperation.GetBitsValue(FirstRegValue, 3, 3) > 0;
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 3, 3, value?1:0);
            }
        }

        /// <summary>
        /// 拖影消除 1:消除拖影
        /// </summary>
        public bool IsElimateShadow
        {
            get
            {
                return UShortOperation.GetBitsValue(SecondRegValue, 0, 0) > 0;
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 0, 0, value ? 1 : 0);
            }
        }

        /// <summary>
        /// 低灰优化。电流挡位设置
        /// </summary>
        public byte LowGrayAdjustGrade
        {
            get
            {
                // Bits 14..10 of the second register, a five-bit field of 0..31.
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 14, 10);                
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 14, 10, value);
            }
        }

        /// <summary>
        /// 0:低灰不调整；1: 低灰调整
        /// </summary>
        public bool IsLowGrayAdjust
        {
            get
            {
                return UShortOperation.GetBitsValue(ThirdRegValue, 2, 2) >0;
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 2, 2, value ? 1 : 0);
            }
        }

        /// <summary>
        /// 低灰补偿等级默认值为5；1:不补偿最后一个ECLK，最大值为9，调整补偿ECLK数的大小
        ///设置该值需要相应调整不等像素补偿等级
        /// </summary>
        public byte LowGrayCompensateGrade
        {
            get
            {
                // Bits 7..4 of the third register, a four-bit field of 0..15.
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 7, 4);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 7, 4, value);
            }
        }

        /// <summary>
        /// 0：低灰不补偿；1:低灰补偿
        /// </summary>
        public bool IsLowGrayCompensate
        {
            get
            {
                return UShortOperation.GetBitsValue(FourthRegValue,14,14) > 0;
            }
            set
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 14, 14, value ? 1 : 0);
            }
        }

        /// <summary>
        /// 该值根据驱动能力增大而增大，如果调整不当会导致FL或深绿现象
        /// </summary>
        public byte FirstLineSlantsDarkOpt
        {
            get
            {
                // Bits 5..4 of the fourth register, a two-bit field of 0..3.
                return (byte)UShortOperation.GetBitsValue(FourthRegValue, 5, 4);
            }
            set
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 5, 4, value);
            }
        }

        /// <summary>
        /// 获取或设置当前输出电流的值
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                // The gain field is bits 9..1 of the second register, nine bits wide, and it
                // shares that register with the shadow bit (bit 0) and the low-gray grade (bits
                // 14..10).
                return ConvertRegGainToGain(UShortOperation.GetBitsValue(SecondRegValue, 9, 1));
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 9, 1, this.ConvertGainToRegGain(value));
            }
        }

        /// <summary>
        /// Maps gain steps 0..383 onto two register ranges and skips register values 256..319. For
        /// example, step 0 becomes 64, step 191 becomes 255, step 192 becomes 320, and step 383
        /// becomes 511. Any step above 383 is clamped to 511.
        /// </summary>
        private ushort ConvertGainToRegGain(ushort gain)
        {
            ushort regGain = 0;
            if (gain <= 191)
            {
                regGain = (ushort)(gain + 64);                
            }
            else if (gain <= 383)
            {
                regGain = (ushort)(gain + 128);
            }
            else
            {
                regGain = 511;
            }

            return regGain;
        }

        /// <summary>
        /// Inverse of ConvertGainToRegGain. Values below 64 read as 0, and the unused gap 256..319
        /// reads as 192. Example: 320 gives 192 and 511 gives 383. The final branch cannot be
        /// reached for a nine-bit input.
        /// </summary>
        private ushort ConvertRegGainToGain(ushort regGain)
        {
            ushort gain = 0;
            if (regGain < 64)
            {
                gain = 0;
            }
            else if (regGain >= 64 && regGain <= 255)
            {
                gain = (ushort)(regGain - 64);
            }
            else if (regGain > 255 && regGain < 320)
            {
                gain = 192;                
            }
            else if (regGain >= 320 && regGain <= 511)
            {
                gain = (ushort)(regGain - 128);
            }
            else
            {
                gain = 383;
            }
            return gain;
        }
    }
}
