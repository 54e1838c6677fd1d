namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD955C更新状态下的刷新(参数表152)
    /// </summary>
    public enum CFD955CUnderUpdateStateRefreshStatusEnum : byte
    {
        /// <summary>
        /// 开启. PLACEHOLDER: the tree gives no code; on/off as 1/0
        /// </summary>
        EnableUnderUpdateStateRefresh = 1,
    }
}
