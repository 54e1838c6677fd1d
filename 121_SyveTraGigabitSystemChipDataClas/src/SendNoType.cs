namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板发送方式 (written for the build: the tree does not hold this enum; only the name
    /// ChipDP3368Info uses). The 16-point DP3368 send is 35: the driver function that the DP3368
    /// auto-set writes into the board and that its sibling DP3265 (16 channels) reports.
    /// </summary>
    public enum SendNoType : byte
    {
        Send16Point3368 = 35,
    }
}
