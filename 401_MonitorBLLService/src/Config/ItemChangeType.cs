namespace Monitor.BLL.Service.Config
{
    /// <summary>
    /// 配置项变化类型
    /// </summary>
    public enum ItemChangeType
    {
        Add,
        Change,
        Romove
    }
}
