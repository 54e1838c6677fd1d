namespace Common.Public.Enums
{
    /// <summary>
    /// 底层热修枚举
    /// </summary>
    public class HotReviseEnum
    {
    }
}
