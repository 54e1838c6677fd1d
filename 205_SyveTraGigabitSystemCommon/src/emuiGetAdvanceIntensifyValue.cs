namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 高级增强值 (written for the build: the tree does not hold it; only the members its caller,
    /// the ICN2260mini scanner configuration (261), uses): the smart mode byte, 1 for smart mode and
    /// 0 otherwise, as its ICN2260 sibling (199) gives it.
    /// </summary>
    public enum emuiGetAdvanceIntensifyValue : byte
    {
        enAdvanceIntensifyValue0 = 0,
        enAdvanceIntensifyValue1 = 1,
    }
}
