namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 特殊包标记 (written for the build: the tree does not hold this enum; only the names its
    /// callers use). The multi-batch page (291) sends BeginAverMatrix as the id of the special
    /// packets that open and close an average-matrix read and marks its requests with it. The
    /// tree gives no code; it is numbered apart from the special packet ids 6-8 (SpecialPackID).
    /// </summary>
    public enum SpecialFlag : byte
    {
        BeginAverMatrix = 0x20,
    }
}
