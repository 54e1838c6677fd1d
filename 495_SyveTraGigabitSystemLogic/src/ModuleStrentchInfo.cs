/*
 * Settable holder for stretch settings: original width and height, start and end of X and Y, a
 * target size for each axis, and a StrentchType. It holds no logic and checks none of its values.
 */
using MathNet.Numerics.LinearAlgebra;
using SyveTra.GigabitSystem.DataBase;

namespace SyveTra.GigabitSystem.UI
{
    public class ModuleStrentchInfo
    {
        public int OrignalWidth { get; set; }

        public int OrignalHeight { get; set; }

        public int Xstart { get; set; }

        public int Xend { get; set; }

        public int TargetWidth { get; set; }

        public int Ystart { get; set; }

        public int Yend { get; set; }

        public int TargetHeight { get; set; }

        public StrentchType StrentchType { get; set; }
    }
}
