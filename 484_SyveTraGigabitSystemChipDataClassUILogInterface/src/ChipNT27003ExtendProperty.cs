using System;

namespace SyveTra.GigabitSystem.ChipDataClass.UILogInterface
{
    /// <summary>
    /// NT27003 单色寄存器 (written for the build: the NT27003 chip part (369) keeps one per colour). It holds
    /// the 196 words of the colour's register block (4 copies of 49, as the RGBV property lays them out)
    /// and the words of the first and second register groups.
    /// </summary>
    [Serializable]
    public class ChipNT27003ExtendProperty
    {
        public const int REG_LENGTH = 196;

        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        public ushort FirstRegValue;

        public ushort SecondRegValue;

        /// <summary>
        /// Copies the registers into another colour (a fresh array, so the two never share one).
        /// </summary>
        public bool CopyTo(object obj)
        {
            ChipNT27003ExtendProperty dst = obj as ChipNT27003ExtendProperty;
            if (dst == null)
            {
                return false;
            }
            dst.RegisterArray = (ushort[])RegisterArray.Clone();
            dst.FirstRegValue = FirstRegValue;
            dst.SecondRegValue = SecondRegValue;
            return true;
        }
    }
}
