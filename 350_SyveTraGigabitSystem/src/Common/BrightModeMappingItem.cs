using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// One saved brightness mode: its percentage and name, the file its parameters were written
    /// to, the scan board's RGB(V) gains and their share of the chip's range in percent, the grey
    /// depth and the driver chip they belong to.
    /// </summary>
    [Serializable]
    public class BrightModeMappingItem
    {
        public float BrightPercent;
        public string BrightName;
        public string FileName;
        public int RedGain;
        public int GreenGain;
        public int BlueGain;
        public int VRedGain;
        public float RedGainPercent;
        public float GreenGainPercent;
        public float BlueGainPercent;
        public float VRedGainPercent;
        public int GrayDepth;
        public ChipType DriverChipType;
    }
}
