/*
 * Per-point double values tied to a location, gathered in a container with a width, height and a
 * list that starts empty.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Nova.GigabitController
{
    class CorrectionData
    {
        public Point Location { get; set; }
        public double ReaData { get; set; }
        public double GreenData { get; set; }
        public double BlueData { get; set; }
        public double VRedData { get; set; }

    }

    class AllCorrectionData
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public List<CorrectionData> CorrectionList { get; set; }

        public AllCorrectionData()
        {
            // The list is created here so callers can add items without a null check.
            CorrectionList = new List<CorrectionData>();
        }
    }
}
