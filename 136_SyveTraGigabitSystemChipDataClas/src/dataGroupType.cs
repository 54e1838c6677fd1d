namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 数据组的类型 (3.0 或 2.1) (written for the build: the tree does not hold it; only the name
    /// the SM16017DS wizard page uses). V2_1 is 1, the data-group type its sibling chips' wizard
    /// pages (HX8864, DP3264, XM11202G) return.
    /// </summary>
    public enum dataGroupType : byte
    {
        V2_1 = 0x01,
    }
}
