namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// One address region of a ChipPMNConfig: its start address and data length.
    /// </summary>
    public class PMNRegionAddrConfig
    {
        public uint StartAddress { get; set; }
        public uint DataLenght { get; set; }
    }
}
