namespace Nova.Correct.CommonEnum
{
    /// <summary>
    /// 系数库中一个ID对应的缝隙区域信息（ReadAllIDGapArea按ID返回）。
    /// </summary>
    public class GapAreaZoneInfo
    {
    }
}
