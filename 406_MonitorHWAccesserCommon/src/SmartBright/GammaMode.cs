namespace Monitor.HWAccesser.Common.SmartBright
{
    public enum GammaMode
    {
        /// <summary>
        /// Each value equals the gamma bit depth: 0x08 is 8, 0x0a is 10, 0x0c is 12.
        /// </summary>
        Gamma8Bit = 0x08,
        Gamma10Bit = 0x0a,
        Gamma12Bit = 0x0c,
        // The gamma table mode the smart brightness (398) writes; no code in the tree (PLACEHOLDER, 0x3E00 block).
        InputBank64 = 0x3E45,
    }
}
