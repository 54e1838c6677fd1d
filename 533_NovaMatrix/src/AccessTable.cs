namespace Nova.Matrix
{
    /// <summary>
    /// 数据库转换时的一张表
    /// </summary>
    public class AccessTable
    {
    }
}
