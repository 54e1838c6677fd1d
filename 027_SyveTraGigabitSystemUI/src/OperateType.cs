namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 异形箱体文件操作：载入或保存
    /// </summary>
    public enum OperateType
    {
        LoadCabinet,
        SaveCabinet
    }
}
