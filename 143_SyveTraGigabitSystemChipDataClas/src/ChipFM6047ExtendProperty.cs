/*
 * Holds the FM6047 chip's settings as four 16-bit register words. Each setting is a property that
 * reads or writes a bit field inside those words through UShortOperation. No setting has a field
 * of its own, so a getter decodes the current words and a setter rewrites part of one or two
 * words. CopyTo and Clone only need to move the four words to carry every setting.
 */
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6047芯片特性
    /// </summary>
    [System.Serializable]
    public class ChipFM6047ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Setting ChipType here means every instance, including the one Clone builds, reports
        /// FM6047 before any register word is filled.
        /// </summary>
        public ChipFM6047ExtendProperty()
        {
            ChipType = ChipType.FM6047;
        }

        public override bool IsUseNewModule => true;
        public override byte ChipLibVersion   //芯片库版本
        { get { return 0; } }

        /// <summary>
        /// 第一个寄存器组值
        /// </summary>
        public ushort FirstRegValue { get; set; }

        /// <summary>
        /// 第二个寄存器组值
        /// </summary>
        public ushort SecondRegValue { get; set; }

        /// <summary>
        /// 第三个寄存器组值
        /// </summary>
        public ushort ThirdRegValue { get; set; }

        /// <summary>
        /// 第四个寄存器组值
        /// </summary>
        public ushort FourthRegValue { get; set; }

        /// <summary>
        /// OE脉宽
        /// </summary>
        public byte OEWidth
        {
            // OE width is a three-bit value split across two words: its upper two bits sit in the
            // 1..0 field of SecondRegValue and its lowest bit in bit 0 of FirstRegValue, and the
            // getter shifts the upper part left by one and adds the lower bit.
            get
            {
                return (byte)((UShortOperation.GetBitsValue(SecondRegValue, 1, 0) << 1)
                    + UShortOperation.GetBitsValue(FirstRegValue, 0, 0));
            }
            set
            {
                // Only the low three bits of value are kept: for 5 (binary 101) the SecondRegValue
                // field gets 2 and the FirstRegValue bit gets 1, so the getter gives (2 << 1) + 1
                // = 5, while 9 reads back as 1.
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 1, 0, (ushort)((value & 7) >> 1));
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 0, 0, (ushort)(value & 1));
            }
        }

        /// <summary>
        /// OE延时
        /// </summary>
        public byte OEDelay
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 12, 11);
            }

            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 12, 11, value);
            }
        }

        /// <summary>
        /// 拐点值
        /// </summary>
        public byte Inflexion
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 6, 4);
            }

            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 6, 4, value);
            }
        }

        /// <summary>
        /// 消隐模式
        /// </summary>
        public byte HiddenMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 8, 8);
            }

            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 8, 8, value);
            }
        }

        /// <summary>
        /// 当前增益值
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                // Gain is stored as a six-bit code equal to gain plus 15, with code bits 5..2 in
                // field 10..7 and bits 1..0 in field 3..2 of FirstRegValue; the getter rebuilds
                // the code and subtracts 15.
                return (byte)(((UShortOperation.GetBitsValue(FirstRegValue, 10, 7) << 2) + UShortOperation.GetBitsValue(FirstRegValue, 3, 2)) - 15);
            }

            set
            {
                // Example: value 10 gives code 25 (binary 011001), so (25 & 60) >> 2 = 6 goes into
                // field 10..7 and 25 & 3 = 1 into field 3..2; reading back gives (6 << 2) + 1 - 15
                // = 10.
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 10, 7, (ushort)(((value + 15) & 60) >> 2));
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 3, 2, (ushort)((value + 15) & 3));
            }
        }

        /// <summary>
        /// 阴影消除等级
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 14, 11);
            }

            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 14, 11, value);
            }
        }

        /// <summary>
        /// 开路测试启用
        /// </summary>
        public bool OpenTestEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(ThirdRegValue, 14, 14) > 0;
            }

            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 14, 14, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 开路测试增益值
        /// </summary>
        public ushort ErrCurrentGain
        {
            get
            {
                // Same plus-15 six-bit encoding as CurrentGain, but kept in FourthRegValue, so the
                // two gains never share bits.
                return (byte)(((UShortOperation.GetBitsValue(FourthRegValue, 10, 7) << 2) + UShortOperation.GetBitsValue(FourthRegValue, 3, 2)) - 15);
            }

            set
            {
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 10, 7, (ushort)(((value + 15) & 60) >> 2));
                FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 3, 2, (ushort)((value + 15) & 3));
            }
        }

        /// <summary>
        /// 复制属性
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Null or a target of another type yields false and nothing is written.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipFM6047ExtendProperty))
            {
                return false;
            }

            ChipFM6047ExtendProperty property = (ChipFM6047ExtendProperty)obj;
            // Copying the four words is enough, because every chip setting of this class is a bit
            // field inside them.
            property.FirstRegValue = this.FirstRegValue;
            property.SecondRegValue = this.SecondRegValue;
            property.ThirdRegValue = this.ThirdRegValue;
            property.FourthRegValue = this.FourthRegValue;

            return true;
        }

        /// <summary>
        /// 克隆自身
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipFM6047ExtendProperty property = new ChipFM6047ExtendProperty();
            // The target is a fresh instance of this exact type, so CopyTo passes both checks and
            // the null return is not reached.
            if (this.CopyTo(property))
            {
                return property;
            }
            return null;
        }
    }
}
