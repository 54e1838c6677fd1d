namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// 模组ID排序方式 (UC_FlashInfoDisplay.RefreshDisplayAndStatisticsInfoBySetId)
    /// </summary>
    public enum ESortType
    {
        SortByY = 0x4C07,//从上到下(S形)
        SortByN = 0x4C08,//从左到右(N形)
        SortByNumber = 0x4C09,//按序列号排序
        SortByZLtoR = 0x4C0A,//Z形从左到右
        SortByNUtoD = 0x4C0B,//N形从上到下
    }
}
