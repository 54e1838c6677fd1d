namespace SyveTra.GigabitSystem.ChipGroupManager.Interfaces
{
    /// <summary>
    /// 芯片分组: the group ids that the chip parts look their strategies up by, each the chip code its
    /// group is registered under (the DP3265 part (074) registers its group under DP3265's 241).
    /// </summary>
    public enum EnumChipGroup
    {
        DP_RGB = 241,
    }
}
