using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// RGB在CIE色度图中的色度类型.
    /// </summary>
    [Serializable]
    public enum RGBCIEType
    {
        /// <summary>
        /// Custom is 0, so a default-initialized field reads as Custom.
        /// </summary>
        Custom = 0,
        PAL = 1,
        NTSC = 2,
        // The colour-restore view model's (176) gamut of no chosen standard; no code in the tree (numbered apart)
        Static = 0x5640,
    }
}
