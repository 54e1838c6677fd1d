namespace Nova.Matrix
{
    /// <summary>
    /// 箱体倾斜信息
    /// </summary>
    public class CabinetAskewInfo
    {
    }
}
