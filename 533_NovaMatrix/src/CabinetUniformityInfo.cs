namespace Nova.Matrix
{
    /// <summary>
    /// 箱体均匀性信息
    /// </summary>
    public class CabinetUniformityInfo
    {
    }
}
