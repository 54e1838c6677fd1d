namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    /// <summary>
    /// The LS-family decode chips Chip_CapabilityBase tells apart by the module's decode-chip
    /// code. The tree gives no codes for them; numbered apart from ModuleDecodeType's
    /// (placeholders, see README).
    /// </summary>
    public enum DecodeChipType
    {
        LS9708Black = 0x1A00,
        LS9708White,
        LS95X6ND,
        LS95X6ND_27PP,
        LSRT59X2ND,
        LSD7266ND,
        LS2138SND,
    }
}
