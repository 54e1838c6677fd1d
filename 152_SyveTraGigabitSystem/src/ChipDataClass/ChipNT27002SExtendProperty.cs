using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The registers of one NT27002S channel: 196 words (four blocks of 49, as
    /// ChipNT27002SRGBVExtendProperty addresses them) and the first- and second-group words.
    /// </summary>
    [Serializable]
    public class ChipNT27002SExtendProperty : ChipBaseExtendPropey
    {
        public const int REG_LENGTH = 196;

        public ChipNT27002SExtendProperty()
        {
            ChipType = ChipType.Chip_NT27002S;
        }

        public ushort FirstRegValue { get; set; }

        public ushort SecondRegValue { get; set; }

        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        public override bool CopyTo(object obj)
        {
            ChipNT27002SExtendProperty dest = obj as ChipNT27002SExtendProperty;
            if (dest == null)
            {
                return false;
            }
            dest.FirstRegValue = FirstRegValue;
            dest.SecondRegValue = SecondRegValue;
            dest.RegisterArray = (ushort[])RegisterArray.Clone();
            return true;
        }

        public override object Clone()
        {
            ChipNT27002SExtendProperty dest = new ChipNT27002SExtendProperty();
            return CopyTo(dest) ? dest : null;
        }
    }
}
