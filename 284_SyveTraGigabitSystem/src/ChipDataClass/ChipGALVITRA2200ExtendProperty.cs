/*
 * Holds the per-board register values for the chip type with code 399, as a fixed-length ushort
 * array. CopyTo copies those values into another instance of the same class, and Clone builds a
 * fresh instance and fills it through CopyTo.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片LYD2200的附加属性
    /// </summary>
    [Serializable()]
    public class ChipGALVITRA2200ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Register count, kept equal to ChipGALVITRA2200Info.RegNum.
        /// </summary>
        public static readonly int RegLength = 17;

        public ChipGALVITRA2200ExtendProperty()
        {
            // Sets the base ChipType from the raw code 399, the same code that
            // ChipGALVITRA2200Info.ChipType reports.
            base.ChipType = (ChipType)399;
        }

        public ushort[] RegValue { get; set; } = new ushort[RegLength];

        /// <summary>
        /// Returns false and copies nothing when the target is null or of another type; otherwise
        /// the target ends up holding its own copy of this instance's register values.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipGALVITRA2200ExtendProperty))
            {
                return (false);
            }

            ChipGALVITRA2200ExtendProperty temp = (ChipGALVITRA2200ExtendProperty)obj;

            // A shorter array, for example one with 12 entries, is replaced by a 17-entry array
            // that keeps the 12 old values first and zeros after them.
            if (RegValue.Length < RegLength)
            {
                ushort[] tmpRegValue = RegValue;
                RegValue = new ushort[RegLength];
                Array.Copy(tmpRegValue, RegValue, tmpRegValue.Length);
            }

            // A target whose array is not this same array instance gets a new array, so later
            // edits on either object do not reach the other.
            if (temp.RegValue == null || temp.RegValue != RegValue)
            {
                temp.RegValue = new ushort[RegLength];
            }
            Array.Copy(RegValue, temp.RegValue, RegValue.Length);

            return (true);
        }

        public override Object Clone()
        {
            ChipGALVITRA2200ExtendProperty newChipPropey = new ChipGALVITRA2200ExtendProperty();
            // A fresh instance always passes CopyTo's null and type checks, so the null branch is
            // only reached if CopyTo is changed to fail for other reasons.
            return CopyTo(newChipPropey) ? newChipPropey : (Object)null;
        }
    }
}
