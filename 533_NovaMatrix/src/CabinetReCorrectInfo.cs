namespace Nova.Matrix
{
    /// <summary>
    /// 需重新校正的箱体信息
    /// </summary>
    public class CabinetReCorrectInfo
    {
    }
}
