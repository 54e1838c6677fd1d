namespace Nova.Matrix
{
    /// <summary>
    /// 箱体区域信息
    /// </summary>
    public class CabinetAreaInfo
    {
    }
}
