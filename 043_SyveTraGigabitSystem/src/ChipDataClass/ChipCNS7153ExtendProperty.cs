/*
 * Holds the four 16-bit configuration words of one ICN7153 channel and exposes named bit fields
 * inside them as properties. Each property reads and writes its field through UShortOperation on
 * one of RegFirst..RegFourth, so those four words are the only state this class adds. The
 * bit-field properties carry XmlIgnore, which leaves only the words to be serialized. Some fields
 * are stored with an offset or a mapping: one is inverted, one is stored minus one, and the gain
 * uses a piecewise mapping. CopyTo copies the four words, and Clone builds a new instance through
 * CopyTo.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipCNS7153ExtendProperty : ChipBaseExtendPropey
    {

        /// <summary>
        /// Single-bit flag at position 3 of RegFirst; any nonzero read counts as set.
        /// </summary>
        [XmlIgnore]
        public bool AberrationOptimize
        {
            get { return UShortOperation.GetBitsValue(RegFirst, 3, 3) > 0; }
            set { RegFirst = UShortOperation.SetBitsValue(RegFirst, 3, 3, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 低灰亮度优化
        /// </summary>
        [XmlIgnore]
        public byte LowGrayLevelOptimization
        {
            // Field between bit positions 7 and 6 of RegFirst; the byte is passed through with no
            // offset, so values are expected to fit that width.
            get { return (byte)UShortOperation.GetBitsValue(RegFirst, 7, 6); }
            set { RegFirst = UShortOperation.SetBitsValue(RegFirst, 7, 6, value); }
        }

        /// <summary>
        /// 低灰色差优化上下限值
        /// </summary>
        [XmlIgnore]
        public byte LowGrayColorOptimization
        {
            // Stored inverted, as 16 minus the value, in bits 7..4 of RegThird: setting 4 writes
            // 12, and reading 12 gives back 16 - 12 = 4.
            get { return (byte)(16 - UShortOperation.GetBitsValue(RegThird, 7, 4)); }
            set { RegThird = UShortOperation.SetBitsValue(RegThird, 7, 4, (ushort)(16 - value)); }
        }

        /// <summary>
        /// 低灰色差优化使能
        /// </summary>
        [XmlIgnore]
        public bool LowGrayColorOptimizationEnable
        {
            get { return UShortOperation.GetBitsValue(RegFourth, 14, 14) > 0; }
            set { RegFourth = UShortOperation.SetBitsValue(RegFourth, 14, 14, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 首行偏差补偿
        /// </summary>
        [XmlIgnore]
        public byte FirstLineOffsetCompensation
        {
            get { return (byte)UShortOperation.GetBitsValue(RegThird, 11, 8); }
            set { RegThird = UShortOperation.SetBitsValue(RegThird, 11, 8, value); }
        }

        /// <summary>
        /// 首行偏差补偿使能
        /// </summary>
        [XmlIgnore]
        public bool FirstLineOffsetCompensationEnable
        {
            get { return UShortOperation.GetBitsValue(RegFourth, 12, 12) > 0; }
            set { RegFourth = UShortOperation.SetBitsValue(RegFourth, 12, 12, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 消影最后低灰宽度
        /// </summary>
        [XmlIgnore]
        public byte EliminateAfterLowGrade
        {
            // Stored as value minus one in bits 14..10 of RegSecond and read back plus one, so a
            // setting of 5 writes 4; meaningful values start at 1.
            get { return (byte)(UShortOperation.GetBitsValue(RegSecond, 14, 10) + 1); }
            set { RegSecond = UShortOperation.SetBitsValue(RegSecond, 14, 10, (ushort)(value - 1)); }
        }

        /// <summary>
        /// 低灰消影使能
        /// </summary>
        [XmlIgnore]
        public bool EliminateAfterLowGradeEnable
        {
            get { return UShortOperation.GetBitsValue(RegThird, 2, 2) > 0; }
            set { RegThird = UShortOperation.SetBitsValue(RegThird, 2, 2, (ushort)(value ? 1 : 0)); }
        }

        [XmlIgnore]
        public byte KeenPointVoltage
        {
            // Raw field between positions 14 and 12 of RegThird, passed through with no offset.
            get { return (byte)UShortOperation.GetBitsValue(RegThird, 14, 12); }
            set { RegThird = UShortOperation.SetBitsValue(RegThird, 14, 12, value); }
        }

        /// <summary>
        /// 坏灯消除
        /// </summary>
        [XmlIgnore]
        public bool FailureLEDElimination
        {
            get { return UShortOperation.GetBitsValue(RegFirst, 14, 14) > 0; }
            set { RegFirst = UShortOperation.SetBitsValue(RegFirst, 14, 14, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// Current Gain
        /// </summary>
        [XmlIgnore]
        public int CurrentGain
        {
            // Field between positions 9 and 1 of RegSecond, converted through GainToRegValue and
            // RegValueToGain instead of being stored directly.
            get { return RegValueToGain(UShortOperation.GetBitsValue(RegSecond, 9, 1)); }
            set { RegSecond = UShortOperation.SetBitsValue(RegSecond, 9, 1, (ushort)GainToRegValue(value)); }
        }

        /// <summary>
        /// Maps gain to the raw field piecewise. Up to 193 the field is gain + 63, so 100 gives 163
        /// and 193 gives 256. Above 193, bit 8 is set over gain - 131, so 200 gives 69 | 256 = 325.
        /// RegValueToGain reverses both branches.
        /// </summary>
        private int GainToRegValue(int gain)
        {
            if (gain <= 193)
            {
                return gain + 63;
            }
            else
            {
                return (gain - 131) | 256;
            }
        }

        /// <summary>
        /// Inverse of GainToRegValue: up to 256 subtract 63; above that clear bit 8 and add 131.
        /// Example: 325 gives 69 + 131 = 200.
        /// </summary>
        private int RegValueToGain(int regValue)
        {

            if (regValue <= 256)
            {
                return regValue - 63;
            }
            else
            {
                return (regValue & 0xfeff) + 131;
            }
        }

        /// <summary>
        /// Raw register words with their defaults. Unlike the bit-field properties they are not
        /// XmlIgnore, so these four values are what gets serialized and copied.
        /// </summary>
        public ushort RegFirst { get; set; }=8048;
        public ushort RegSecond { get; set; }= 31615;
        public ushort RegThird { get; set; } = 18183;
        public ushort RegFourth { get; set; } = 256;

        public ChipCNS7153ExtendProperty()
        {
            ChipType = ChipType.ICN7153;
        }

        /// <summary>
        /// Copies only the four register words; returns false for null or for an object that is not
        /// this type, leaving it unchanged.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipCNS7153ExtendProperty))
            {
                return false;
            }

            var property = (ChipCNS7153ExtendProperty)obj;
            property.RegFirst = RegFirst;
            property.RegSecond = RegSecond;
            property.RegThird = RegThird;
            property.RegFourth = RegFourth;

            return true;
        }

        /// <summary>
        /// The new instance gets its ChipType from the constructor and its registers from CopyTo.
        /// </summary>
        public override object Clone()
        {
            var property = new ChipCNS7153ExtendProperty();
            if (CopyTo(property))
            {
                return property;
            }
            return null;
        }

    }
}
