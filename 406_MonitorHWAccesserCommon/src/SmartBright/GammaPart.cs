namespace Monitor.HWAccesser.Common.SmartBright
{
    public enum GammaPart
    {
        /// <summary>
        /// Channels 0 to 2 are single colours; RGB = 3 selects all three together.
        /// </summary>
        R = 0,
        G = 1,
        B = 2,
        RGB = 3,
        // The gamma part the smart brightness (398) writes; no code in the tree (PLACEHOLDER, 0x3E00 block).
        Rb = 0x3E46,
    }
}
