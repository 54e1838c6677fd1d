namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// One fixed-mode parameter of a ChipPMNConfig: the register address, its bit masks and the
    /// clock domain it belongs to.
    /// </summary>
    public class PMNParamFixModeConfig
    {
        public uint Addr { get; set; }
        public uint[] Addr_BitMask { get; set; }
        public uint ClkDomain { get; set; }
    }
}
