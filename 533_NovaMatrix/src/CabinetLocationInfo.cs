namespace Nova.Matrix
{
    /// <summary>
    /// 大箱体中一个小箱体的位置
    /// </summary>
    public class CabinetLocationInfo
    {
    }
}
