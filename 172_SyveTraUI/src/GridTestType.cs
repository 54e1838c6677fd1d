namespace SyveTra.UI
{
    /// <summary>
    /// 网格测试类型: the four line grids, the mixed test and the aging test.
    /// </summary>
    public enum GridTestType
    {
        HorizontalLine,
        VerticalLine,
        LeftSlopeLine,
        RightSlopeLine,
        DisMixTest,
        DisAgingTest
    }
}
