namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 特殊发送地址 (written for the build: the tree does not hold this enum; only the name its
    /// callers use): the global broadcast address (255), the byte SystemAddress's broadcast
    /// addresses use.
    /// </summary>
    public enum SpecialSenderAddr : byte
    {
        GlobalBroadcast = 0xFF,
    }
}
