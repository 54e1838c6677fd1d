/*
 * Holds the chip's extended configuration as six raw 16-bit register values and exposes named
 * settings as bit fields taken from them. Only the Reg_ properties take part in XML serialization.
 * The named properties are XmlIgnore views that read and rewrite a slice of a register through
 * UShortOperation and raise a change notification; the raw register setters raise none. CopyTo and
 * Clone duplicate a configuration by copying the registers, which carries every named setting with
 * them.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipMBI5251ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Shares Reg_Fourth with the compensation settings on bounds 9–5 and 4–0. Each setter
        /// writes the whole register back through SetBitsValue with its own bounds, so the three
        /// stay independent only while their bounds do not overlap.
        /// </summary>
        [XmlIgnore] public byte FirstSweepElimination
        {
            get { return (byte)UShortOperation.GetBitsValue(Reg_Fourth, 14, 10); }
            set
            {
                Reg_Fourth = UShortOperation.SetBitsValue(Reg_Fourth, 14, 10, value);
                NotifyPropertyChanged("FirstSweepElimination");
            }
        }
        /// <summary>
        /// Shares Reg_Fifth with DislodgeBadPointsGrade, which uses bounds 7 and 5.
        /// </summary>
        [XmlIgnore]
        public byte UnderEliminateGhost
        {
            get { return (byte)UShortOperation.GetBitsValue(Reg_Fifth, 4, 0); }
            set
            {
                Reg_Fifth = UShortOperation.SetBitsValue(Reg_Fifth, 4, 0, value);
                NotifyPropertyChanged("UnderEliminateGhost");
            }
        }
        /// <summary>
        /// One-bit field: any nonzero read is true, and the setter writes 1 or 0.
        /// </summary>
        [XmlIgnore] public bool GrayHorizontalStripesEliminateLow { get { return UShortOperation.GetBitsValue(Reg_First, 14, 14) > 0 ? true : false; } set { Reg_First = UShortOperation.SetBitsValue(Reg_First, 14, 14, (ushort)(value ? 1 : 0)); NotifyPropertyChanged("GrayHorizontalStripesEliminateLow"); } }//灰阶水平条纹低亮度消除
        [XmlIgnore] public byte LowAshColorCastCompensation { get { return (byte)(UShortOperation.GetBitsValue(Reg_Second, 4, 1)); } set { Reg_Second = UShortOperation.SetBitsValue(Reg_Second, 4, 1, value); NotifyPropertyChanged("LowAshColorCastCompensation"); } }
        [XmlIgnore] public byte AdvancedRLowAshColorCastCompensation1 { get { return (byte)(UShortOperation.GetBitsValue(Reg_Fourth, 9, 5)); } set { Reg_Fourth = UShortOperation.SetBitsValue(Reg_Fourth, 9, 5, value); NotifyPropertyChanged("AdvancedRLowAshColorCastCompensation1"); } }
        [XmlIgnore] public byte AdvancedRLowAshColorCastCompensation2 { get { return (byte)(UShortOperation.GetBitsValue(Reg_Second, 13, 11)); } set { Reg_Second = UShortOperation.SetBitsValue(Reg_Second, 13, 11, value); NotifyPropertyChanged("AdvancedRLowAshColorCastCompensation2"); } }
        [XmlIgnore] public byte AdvancedRLowAshColorCastCompensation3 { get { return (byte)(UShortOperation.GetBitsValue(Reg_Fourth, 4, 0)); } set { Reg_Fourth = UShortOperation.SetBitsValue(Reg_Fourth, 4, 0, value); NotifyPropertyChanged("AdvancedRLowAshColorCastCompensation3"); } }
        [XmlIgnore] public byte DislodgeBadPointsGrade { get { return (byte)(UShortOperation.GetBitsValue(Reg_Fifth, 7, 5)); } set { Reg_Fifth = UShortOperation.SetBitsValue(Reg_Fifth, 7, 5, value); NotifyPropertyChanged("DislodgeBadPointsGrade"); } }

        public ushort Reg_First { get; set; } = 0x71B;//0111_0001_1011，第二十二寄存器 （兼容5253 + GCIC）
        public ushort Reg_Second { get; set; } = 0x600;//0110_0000_0000，第二十三寄存器
        public ushort Reg_Third { get; set; } =  0xFFFF;//第二十四寄存器
        public ushort Reg_Fourth { get; set; } = 0xFFFF;//1111_1111_1111_1111，第二十五寄存器
        public ushort Reg_Fifth { get; set; } = 28959;//0111_0001_0001_1111，第二十六寄存器
        public ushort Reg_Sixth { get; set; } = 320;//第二十七寄存器

        /// <summary>
        /// ChipType is set here rather than copied, so CopyTo leaves a target's ChipType unchanged.
        /// </summary>
        public ChipMBI5251ExtendProperty()
        {
            ChipType = ChipType.MBI5251;
        }

        /// <summary>
        /// Copies only the six registers into an instance of this class or a subclass. It returns
        /// false without changing anything for null or any other type.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            { return false; }
            if (!(obj is ChipMBI5251ExtendProperty))
            { return false; }

            ChipMBI5251ExtendProperty objEx = (ChipMBI5251ExtendProperty)obj;
            objEx.Reg_First = this.Reg_First;
            objEx.Reg_Second = this.Reg_Second;
            objEx.Reg_Third = this.Reg_Third;
            objEx.Reg_Fourth = this.Reg_Fourth;
            objEx.Reg_Fifth = this.Reg_Fifth;
            objEx.Reg_Sixth = this.Reg_Sixth;
            
            return true;
        }

        /// <summary>
        /// Builds a fresh instance and fills it through CopyTo; null comes back only if CopyTo
        /// rejects the target.
        /// </summary>
        public override object Clone()
        {
            ChipMBI5251ExtendProperty chipBase = new ChipMBI5251ExtendProperty();
            if (CopyTo(chipBase))
            { return chipBase; }
            else
            { return null; }
        }
    }
}
