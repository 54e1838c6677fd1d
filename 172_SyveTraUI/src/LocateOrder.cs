namespace SyveTra.UI
{
    /// <summary>
    /// 定位表排序方式
    /// </summary>
    public enum LocateOrder
    {
        LeftToRight,
        RightToLeft
    }
}
