using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.Correction.CorrectionCoefAnalysis
{
    /// <summary>
    /// What a V4 correction database says about itself: whether it holds a screen or cabinets,
    /// the coefficient types stored, the screen or cabinet IDs, the pixel size and the number of
    /// gray-scale layer intervals (multi-layer and dynamic).
    /// </summary>
    public class CommonDBInfo
    {
        public DatabaseDBType DatabaseDBType { get; set; }

        public List<CoefType> TypeList { get; set; }

        public List<string> ScreenList { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int LayerIntervalLen { get; set; }

        public int SelfLayerIntervalLen { get; set; }
    }
}
