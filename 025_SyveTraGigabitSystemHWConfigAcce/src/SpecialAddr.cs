namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 特殊地址 (written for the build: the tree does not hold this enum; only the names its callers
    /// use): the computer's own address as a request's source (254, as the protocol parsers send it)
    /// and the address that reaches every sending card (255).
    /// </summary>
    public enum SpecialAddr : byte
    {
        PCAddr = 0xFE,
        AllSender = 0xFF,
    }
}
