namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 每参考分几部分的下拉框选项（下标0..3对应显示的1、2、4、8部分）
    /// </summary>
    public enum PartNumPerRefType : byte
    {
        oneParts = 0,
        twoParts = 1,
        threeParts = 2,
        fourParts = 3,
    }
}
