/*
 * Normal is an alias with Online's value, so the two compare equal.
 */
namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 在线状态
    /// </summary>
    public enum OnLineState
    {
        Online,
        Offline,
        Normal = Online,
    }
}
