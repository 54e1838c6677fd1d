namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// PMN configuration that a chip script returns from getPMNConfig (as JSON; see
    /// ChipManager.GetChipPMNConfig). The M1/N1/M2/N2 groups each give three register addresses
    /// with their part and address bit masks, and an enumeration table with its length.
    /// </summary>
    public class ChipPMNConfig
    {
        public int Pmn_Pre_Min { get; set; }
        public int Pmn_Pre_Max { get; set; }
        public int Pmn_Post_Min { get; set; }
        public int Pmn_Post_Max { get; set; }
        public int GclkErrorLevel { get; set; }
        public int TRfuDcyc { get; set; }
        public int GclkMode { get; set; }
        public byte ParamFixMode { get; set; }
        public PMNParamFixModeConfig[] ParamFixModeConfig { get; set; }
        public bool RegionValid { get; set; }
        public int RegionParamCount { get; set; }
        public PMNRegionAddrConfig[] RegionAddrConfig { get; set; }
        public uint M1_Addr1 { get; set; }
        public uint M1_Part1_Bitmask { get; set; }
        public uint[] M1_Addr1_Bitmask { get; set; }
        public uint M1_Addr2 { get; set; }
        public uint M1_Part2_Bitmask { get; set; }
        public uint[] M1_Addr2_Bitmask { get; set; }
        public uint M1_Addr3 { get; set; }
        public uint M1_Part3_Bitmask { get; set; }
        public uint[] M1_Addr3_Bitmask { get; set; }
        public int M1_EnumLength { get; set; }
        public byte[] M1EnumTable { get; set; }
        public uint N1_Addr1 { get; set; }
        public uint N1_Part1_Bitmask { get; set; }
        public uint[] N1_Addr1_Bitmask { get; set; }
        public uint N1_Addr2 { get; set; }
        public uint N1_Part2_Bitmask { get; set; }
        public uint[] N1_Addr2_Bitmask { get; set; }
        public uint N1_Addr3 { get; set; }
        public uint N1_Part3_Bitmask { get; set; }
        public uint[] N1_Addr3_Bitmask { get; set; }
        public int N1_EnumLength { get; set; }
        public byte[] N1EnumTable { get; set; }
        public uint M2_Addr1 { get; set; }
        public uint M2_Part1_Bitmask { get; set; }
        public uint[] M2_Addr1_Bitmask { get; set; }
        public uint M2_Addr2 { get; set; }
        public uint M2_Part2_Bitmask { get; set; }
        public uint[] M2_Addr2_Bitmask { get; set; }
        public uint M2_Addr3 { get; set; }
        public uint M2_Part3_Bitmask { get; set; }
        public uint[] M2_Addr3_Bitmask { get; set; }
        public int M2_EnumLength { get; set; }
        public byte[] M2EnumTable { get; set; }
        public uint N2_Addr1 { get; set; }
        public uint N2_Part1_Bitmask { get; set; }
        public uint[] N2_Addr1_Bitmask { get; set; }
        public uint N2_Addr2 { get; set; }
        public uint N2_Part2_Bitmask { get; set; }
        public uint[] N2_Addr2_Bitmask { get; set; }
        public uint N2_Addr3 { get; set; }
        public uint N2_Part3_Bitmask { get; set; }
        public uint[] N2_Addr3_Bitmask { get; set; }
        public int N2_EnumLength { get; set; }
        public byte[] N2EnumTable { get; set; }
    }
}
