/*
 * Presents the chip's settings as named properties that read and write bit fields inside
 * per-colour 16-bit register words, grouped first to fourth and declared in the ChipInterface part
 * of this partial class. Apart from IsAdvancedMode, no setting has storage of its own. Settings
 * shared by all colours read only the red word but write the red, green and blue words, so the
 * three stay alike only while changes pass through these setters. Per-colour settings touch a
 * single word. CopyTo copies all sixteen register words plus the mode flag, and Clone builds a new
 * instance and fills it through CopyTo.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public partial class ChipFM6127ExtendProperty : ChipBaseExtendPropey,
        IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor,
        ICurrentGainChip
    {

        public override bool IsUseNewModule => true;

        public override byte ChipLibVersion => 0;

        public ChipFM6127ExtendProperty()
        {
            // Building the step table here is required because GetStepCurrentGain reads the field
            // directly, and the CurrentGainStepInfo getter never fills it.
            base.ChipType = ChipType.ChipFM6127;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region 参数信息

        #region 第三组寄存器
        /// <summary>
        /// 扫描类型
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte ScanType
        {
            // The chip holds scan type minus one in the 5-bit field at bits 12..8, so values 1..32
            // fit. The default third word 0x0F01 holds 15 there, which reads back as 16.
            get => (byte)(UShortOperation.GetBitsValue(RedRegValueConfigThird, 12, 8) + 1);
            set
            {
                // Subtracting before masking wraps input that is out of range. 0 becomes 31 and
                // reads back as 32, and 33 becomes 0 and reads back as 1.
                byte scanType = (byte)((value - 1) & 0x1f);
                RedRegValueConfigThird = UShortOperation.SetBitsValue(RedRegValueConfigThird, 12, 8, scanType);
                GreenRegValueConfigThird = UShortOperation.SetBitsValue(GreenRegValueConfigThird, 12, 8, scanType);
                BlueRegValueConfigThird = UShortOperation.SetBitsValue(BlueRegValueConfigThird, 12, 8, scanType);
            }
        }

        #endregion 第三组寄存器

        #region 第一组寄存器
        /// <summary>
        /// 红色通道阴影消除等级
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte RShadowEliminationLevel
        {
            // This is the 4-bit field at bits 14..11 of the red first word, and the default 0xFFC2
            // gives 15. Each colour has its own level, so unlike ScanType nothing is mirrored.
            get => (byte)UShortOperation.GetBitsValue(RedRegValueConfigFirst, 14, 11);
            set =>
                RedRegValueConfigFirst = UShortOperation.SetBitsValue(RedRegValueConfigFirst, 14, 11, value);
        }

        /// <summary>
        /// 绿色通道阴影消除等级
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte GShadowEliminationLevel
        {
            get => (byte)UShortOperation.GetBitsValue(GreenRegValueConfigFirst, 14, 11);
            set => GreenRegValueConfigFirst = UShortOperation.SetBitsValue(GreenRegValueConfigFirst, 14, 11, value);
        }

        /// <summary>
        /// 蓝色通道阴影消除等级
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte BShadowEliminationLevel
        {
            get => (byte)UShortOperation.GetBitsValue(BlueRegValueConfigFirst, 14, 11);
            set => BlueRegValueConfigFirst = UShortOperation.SetBitsValue(BlueRegValueConfigFirst, 14, 11, value);
        }


        /// <summary>
        /// 红色通道暗输出补偿值的低三位
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte RLowerCompsention
        {
            // The three-bit value is split across two words. Bit 0 lives in bit 0 of the first
            // word, and bits 2..1 live in bits 1..0 of the second word. Example: 5 (binary 101)
            // stores 1 in the first word and 2 in the second, and the getter rebuilds 1 | 2<<1 =
            // 5.
            get => (byte)(UShortOperation.GetBitsValue(RedRegValueConfigFirst, 0, 0)
                | (UShortOperation.GetBitsValue(RedRegValueConfigSecond, 1, 0) << 1));
            set
            {
                // Each part is masked before it is written, so input bits above bit 2 are dropped
                // and nothing spills into the neighbouring fields.
                RedRegValueConfigFirst = UShortOperation.SetBitsValue(RedRegValueConfigFirst, 0, 0, (ushort)(value & 0x01));
                RedRegValueConfigSecond = UShortOperation.SetBitsValue(RedRegValueConfigSecond, 1, 0, (ushort)((value >> 1) & 0x03));
            }
        }

        /// <summary>
        /// 绿色通道暗输出补偿值的低三位
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte GLowerCompsention
        {
            // This uses the same split as RLowerCompsention, applied to the green first and second
            // words.
            get => (byte)(UShortOperation.GetBitsValue(GreenRegValueConfigFirst, 0, 0)
                 | (UShortOperation.GetBitsValue(GreenRegValueConfigSecond, 1, 0) << 1));
            set
            {
                GreenRegValueConfigFirst = UShortOperation.SetBitsValue(GreenRegValueConfigFirst, 0, 0, (ushort)(value & 0x01));
                GreenRegValueConfigSecond = UShortOperation.SetBitsValue(GreenRegValueConfigSecond, 1, 0, (ushort)((value >> 1) & 0x03));
            }
        }

        /// <summary>
        /// 蓝色通道暗输出补偿值的低三位
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte BLowerCompsention
        {
            get => (byte)(UShortOperation.GetBitsValue(BlueRegValueConfigFirst, 0, 0)
                 | (UShortOperation.GetBitsValue(BlueRegValueConfigSecond, 1, 0) << 1));
            set
            {
                BlueRegValueConfigFirst = UShortOperation.SetBitsValue(BlueRegValueConfigFirst, 0, 0, (ushort)(value & 0x01));
                BlueRegValueConfigSecond = UShortOperation.SetBitsValue(BlueRegValueConfigSecond, 1, 0, (ushort)((value >> 1) & 0x03));
            }
        }

        /// <summary>
        /// 红色通道OE延迟
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte ROEDelay
        {
            // This is the two-bit field at bits 12..11 of the second word. The second-group
            // defaults differ only here, giving red 3, green 2 and blue 1.
            get => (byte)UShortOperation.GetBitsValue(RedRegValueConfigSecond, 12, 11);
            set =>
                RedRegValueConfigSecond = UShortOperation.SetBitsValue(RedRegValueConfigSecond, 12, 11, value);
        }

        /// <summary>
        /// 绿色通道OE延迟
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte GOEDelay
        {
            get => (byte)UShortOperation.GetBitsValue(GreenRegValueConfigSecond, 12, 11);
            set => GreenRegValueConfigSecond = UShortOperation.SetBitsValue(GreenRegValueConfigSecond, 12, 11, value);
        }

        /// <summary>
        /// 蓝色通道OE延迟
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte SYVOTIXDelay
        {
            // Blue counterpart of ROEDelay, reading bits 12..11 of the blue second word.
            get => (byte)UShortOperation.GetBitsValue(BlueRegValueConfigSecond, 12, 11);
            set => BlueRegValueConfigSecond = UShortOperation.SetBitsValue(BlueRegValueConfigSecond, 12, 11, value);
        }

        /// <summary>
        /// 红色通道拐点
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte RInflexion
        {
            // This is the three-bit field at bits 6..4 of the first word, and the default 0xFFC2
            // gives 4.
            get => (byte)UShortOperation.GetBitsValue(RedRegValueConfigFirst, 6, 4);
            set => RedRegValueConfigFirst = UShortOperation.SetBitsValue(RedRegValueConfigFirst, 6, 4, value);
        }

        /// <summary>
        /// 绿色通道拐点
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte GInflexion
        {
            get => (byte)UShortOperation.GetBitsValue(GreenRegValueConfigFirst, 6, 4);
            set => GreenRegValueConfigFirst = UShortOperation.SetBitsValue(GreenRegValueConfigFirst, 6, 4, value);
        }

        /// <summary>
        /// 蓝色通道拐点
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte BInflexion
        {
            get => (byte)UShortOperation.GetBitsValue(BlueRegValueConfigFirst, 6, 4);
            set => BlueRegValueConfigFirst = UShortOperation.SetBitsValue(BlueRegValueConfigFirst, 6, 4, value);
        }

        /// <summary>
        /// 背光FirstLineDarker
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte FirstLineDarker
        {
            // The four-bit value is scattered across two words. Bit 3 sits in bit 15 of the first
            // word, bits 2..1 in bits 10..9 of the second word, and bit 0 in bit 4 of the second
            // word. Only the red words are read.
            get => (byte)((UShortOperation.GetBitsValue(RedRegValueConfigFirst, 15, 15) << 3) |
                (UShortOperation.GetBitsValue(RedRegValueConfigSecond, 10, 9) << 1) |
                (UShortOperation.GetBitsValue(RedRegValueConfigSecond, 4, 4)));
            set
            {
                // Example: 11 (binary 1011) writes 1 to first-word bit 15, (11 & 6) >> 1 = 1 to
                // bits 10..9, and 1 to bit 4. Reading red then gives 8 | 2 | 1 = 11. The same
                // three writes repeat for green and blue.
                RedRegValueConfigFirst = UShortOperation.SetBitsValue(RedRegValueConfigFirst, 15, 15, (ushort)((value & 0x08) >> 3));
                RedRegValueConfigSecond = UShortOperation.SetBitsValue(RedRegValueConfigSecond, 10, 9, (ushort)((value & 0x06) >> 1));
                RedRegValueConfigSecond = UShortOperation.SetBitsValue(RedRegValueConfigSecond, 4, 4, (ushort)((value & 0x01)));

                GreenRegValueConfigFirst = UShortOperation.SetBitsValue(GreenRegValueConfigFirst, 15, 15, (ushort)((value & 0x08) >> 3));
                GreenRegValueConfigSecond = UShortOperation.SetBitsValue(GreenRegValueConfigSecond, 10, 9, (ushort)((value & 0x06) >> 1));
                GreenRegValueConfigSecond = UShortOperation.SetBitsValue(GreenRegValueConfigSecond, 4, 4, (ushort)((value & 0x01)));

                BlueRegValueConfigFirst = UShortOperation.SetBitsValue(BlueRegValueConfigFirst, 15, 15, (ushort)((value & 0x08) >> 3));
                BlueRegValueConfigSecond = UShortOperation.SetBitsValue(BlueRegValueConfigSecond, 10, 9, (ushort)((value & 0x06) >> 1));
                BlueRegValueConfigSecond = UShortOperation.SetBitsValue(BlueRegValueConfigSecond, 4, 4, (ushort)((value & 0x01)));
            }
        }

        /// <summary>
        /// 开路检测
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool OpenTestEnable
        {
            // This reads bit 14 of the red third word, and any non-zero value counts as enabled.
            // The default 0x0F01 has the bit clear.
            get => UShortOperation.GetBitsValue(RedRegValueConfigThird, 14, 14) > 0;
            set
            {
                RedRegValueConfigThird = UShortOperation.SetBitsValue(RedRegValueConfigThird, 14, 14, (ushort)(value ? 1 : 0));
                GreenRegValueConfigThird = UShortOperation.SetBitsValue(GreenRegValueConfigThird, 14, 14, (ushort)(value ? 1 : 0));
                BlueRegValueConfigThird = UShortOperation.SetBitsValue(BlueRegValueConfigThird, 14, 14, (ushort)(value ? 1 : 0));
            }
        }

        #endregion 第一组寄存器

        #region 第四组寄存器

        /// <summary>
        /// 红色通道弱光电流调整值
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ErrRedGain
        {
            // The raw six-bit value sits in the fourth word, with its high four bits at 10..7 and
            // its low two bits at 3..2, and is shown with an offset of -15. Raw 0..63 therefore
            // maps to -15..48. The default 0xFFC2 holds 15 and 0 in those fields, giving raw 60,
            // which reads as 45.
            get => (UShortOperation.GetBitsValue(RedRegValueConfigFourth, 10, 7) << 2 |
                UShortOperation.GetBitsValue(RedRegValueConfigFourth, 3, 2)) - 15;
            set
            {
                // Because + binds tighter than &, this masks value + 15. Example: 0 gives raw 15,
                // which puts 3 in bits 10..7 and 3 in bits 3..2. The getter then returns (3<<2 |
                // 3) - 15 = 0.
                RedRegValueConfigFourth = UShortOperation.SetBitsValue(RedRegValueConfigFourth, 10, 7, (ushort)((value + 15 & 0x3C) >> 2));
                RedRegValueConfigFourth = UShortOperation.SetBitsValue(RedRegValueConfigFourth, 3, 2, (ushort)(value + 15 & 0x03));
            }

        }

        /// <summary>
        /// 绿色通道弱光电流调整值
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ErrGreenGain
        {
            // Green counterpart of ErrRedGain, using the same field layout and offset.
            get => (UShortOperation.GetBitsValue(GreenRegValueConfigFourth, 10, 7) << 2 |
                UShortOperation.GetBitsValue(GreenRegValueConfigFourth, 3, 2)) - 15;
            set
            {
                GreenRegValueConfigFourth = UShortOperation.SetBitsValue(GreenRegValueConfigFourth, 10, 7, (ushort)((value + 15 & 0x3C) >> 2));
                GreenRegValueConfigFourth = UShortOperation.SetBitsValue(GreenRegValueConfigFourth, 3, 2, (ushort)(value + 15 & 0x03));
            }

        }

        /// <summary>
        /// 蓝色通道弱光电流调整值
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ErrBlueGain
        {
            get => (UShortOperation.GetBitsValue(BlueRegValueConfigFourth, 10, 7) << 2 |
                UShortOperation.GetBitsValue(BlueRegValueConfigFourth, 3, 2)) - 15;
            set
            {
                BlueRegValueConfigFourth = UShortOperation.SetBitsValue(BlueRegValueConfigFourth, 10, 7, (ushort)((value + 15 & 0x3C) >> 2));
                BlueRegValueConfigFourth = UShortOperation.SetBitsValue(BlueRegValueConfigFourth, 3, 2, (ushort)(value + 15 & 0x03));
            }

        }

        /// <summary>
        /// 红色通道弱光电流调整值
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ErrVRedGain
        {
            // This uses the same split as ErrRedGain on the VRed fourth word, but with no offset,
            // so the value is the raw 0..63 field.
            get => (UShortOperation.GetBitsValue(VRedRegValueConfigFourth, 10, 7) << 2 |
                UShortOperation.GetBitsValue(VRedRegValueConfigFourth, 3, 2));
            set
            {
                VRedRegValueConfigFourth = UShortOperation.SetBitsValue(VRedRegValueConfigFourth, 10, 7, (ushort)((value & 0x3C) >> 2));
                VRedRegValueConfigFourth = UShortOperation.SetBitsValue(VRedRegValueConfigFourth, 3, 2, (ushort)(value & 0x03));
            }

        }

        #endregion 第四组寄存器

        #endregion





        /// <summary>
        /// Starts true. It is sent as its own byte by GetSecondGroupBytes and ToArray rather than
        /// through register bits.
        /// </summary>
        private bool _isAdvancedMode = true;

        /// <summary>
        /// 强光弱光模式切换
        /// </summary>
        public bool IsAdvancedMode
        {
            get => _isAdvancedMode; set
            {
                _isAdvancedMode = value;
                // Raises the change notification on every assignment, even when the value does not
                // change.
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        public override bool CopyTo(object obj)
        {
            // Null, or any object that is not this type, returns false and leaves the target
            // untouched.
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is ChipFM6127ExtendProperty))
            {
                return false;
            }
            else
            {
                ChipFM6127ExtendProperty target = (ChipFM6127ExtendProperty)obj;
                // Copying the raw words carries every bit-field setting along with them. ChipType,
                // GainMappingScale and the step table are not copied here.
                target.RedRegValueConfigFirst = RedRegValueConfigFirst;
                target.GreenRegValueConfigFirst = GreenRegValueConfigFirst;
                target.BlueRegValueConfigFirst = BlueRegValueConfigFirst;
                target.VRedRegValueConfigFirst = VRedRegValueConfigFirst;
                target.RedRegValueConfigSecond = RedRegValueConfigSecond;
                target.GreenRegValueConfigSecond = GreenRegValueConfigSecond;
                target.BlueRegValueConfigSecond = BlueRegValueConfigSecond;
                target.VRedRegValueConfigSecond = VRedRegValueConfigSecond;
                target.RedRegValueConfigThird = RedRegValueConfigThird;
                target.GreenRegValueConfigThird = GreenRegValueConfigThird;
                target.BlueRegValueConfigThird = BlueRegValueConfigThird;
                target.VRedRegValueConfigThird = VRedRegValueConfigThird;
                target.RedRegValueConfigFourth = RedRegValueConfigFourth;
                target.GreenRegValueConfigFourth = GreenRegValueConfigFourth;
                target.BlueRegValueConfigFourth = BlueRegValueConfigFourth;
                target.VRedRegValueConfigFourth = VRedRegValueConfigFourth;
                // This assigns through the property, so the target raises its own change
                // notification.
                target.IsAdvancedMode = IsAdvancedMode;
                return true;
            }
        }

        public override object Clone()
        {
            // The constructor already applies ChipType and builds the step table. CopyTo then
            // overwrites the register words and the mode flag.
            ChipFM6127ExtendProperty clone = new ChipFM6127ExtendProperty();
            if (CopyTo(clone))
            {
                return clone;
            }
            else
            {
                return null;
            }
        }
    }
}
