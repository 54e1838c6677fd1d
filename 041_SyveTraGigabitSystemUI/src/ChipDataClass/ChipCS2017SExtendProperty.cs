using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// One CS2017S chip's configuration register (one 16-bit word). PLACEHOLDER layout: the tree
    /// gives none for this chip; the fields are packed in the order and widths the extend page's
    /// lists give (gain 6 bits as in its CS2033 sibling, knee current 1 bit, current level 2 bits,
    /// response speed 1 bit, shadow elimination level 3 bits, line elimination 1 bit).
    /// </summary>
    [Serializable]
    public class ChipCS2017SExtendProperty : ChipBaseExtendPropey
    {
        public ushort RegValue { get; set; }

        public byte CurrentGain
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue, 5, 0); }
            set { RegValue = UShortOperation.SetBitsValue(RegValue, 5, 0, value); }
        }

        public byte InflectionCurrent
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue, 6, 6); }
            set { RegValue = UShortOperation.SetBitsValue(RegValue, 6, 6, value); }
        }

        public byte SetCurrentPosition
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue, 8, 7); }
            set { RegValue = UShortOperation.SetBitsValue(RegValue, 8, 7, value); }
        }

        public byte ResponseSpeed
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue, 9, 9); }
            set { RegValue = UShortOperation.SetBitsValue(RegValue, 9, 9, value); }
        }

        public byte ShadowEliminationLevel
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue, 12, 10); }
            set { RegValue = UShortOperation.SetBitsValue(RegValue, 12, 10, value); }
        }

        public bool LineEliminationEnable
        {
            get { return UShortOperation.GetBitsValue(RegValue, 13, 13) == 1; }
            set { RegValue = UShortOperation.SetBitsValue(RegValue, 13, 13, (ushort)(value ? 1 : 0)); }
        }

        public override bool CopyTo(object obj)
        {
            ChipCS2017SExtendProperty target = obj as ChipCS2017SExtendProperty;
            if (target == null)
            {
                return false;
            }
            target.RegValue = RegValue;
            return true;
        }

        public override object Clone()
        {
            ChipCS2017SExtendProperty clone = new ChipCS2017SExtendProperty();
            CopyTo(clone);
            return clone;
        }
    }
}
