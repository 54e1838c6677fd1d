namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 场数: the subfield counts a CFD chip runs (compared with ScanBoardProperty.SubFields).
    /// </summary>
    public enum CFDSubFiledType : byte
    {
        Subfiled_1 = 1,
        Subfiled_2 = 2,
        Subfiled_4 = 4,
        Subfiled8 = 8,
        Subfiled_16 = 16,
        Subfiled_32 = 32,
    }
}
