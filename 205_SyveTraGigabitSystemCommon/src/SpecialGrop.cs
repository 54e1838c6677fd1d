namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 特殊组号：the register index a chip's own special-group read and write take (the CNS7263 part (290)
    /// sends its four special registers one by one, index 0 to 3).
    /// </summary>
    public static class SpecialGrop
    {
        public const int Special_GroupOne = 0;
        public const int Special_Group2 = 1;
        public const int Special_Group3 = 2;
        public const int Special_Group4 = 3;
    }
}
