namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// How an item's run ended; Success and Failed are second names.
    /// </summary>
    public enum CollectStateEnum
    {
        未完成,
        正常退出,
        异常退出,
        Success = 正常退出,
        Failed = 异常退出,
    }
}
