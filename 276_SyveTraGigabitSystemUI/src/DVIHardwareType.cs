namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The asynchronous receiving-card models whose cabinets may exceed the input resolution with
    /// only a warning (the multi-screen page compares them with the sender's card type by number).
    /// PLACEHOLDER codes: the tree gives these models none, so they are numbered apart (0x54A0 up)
    /// and match no NSCardType code.
    /// </summary>
    public enum DVIHardwareType
    {
        D28_A = 0x54A0,
        MRV426_Pro = 0x54A1,
        MRV426_DP = 0x54A2,
        MRV428_Pro = 0x54A3,
        MRV428_DP = 0x54A4,
        MRV426 = 0x54A5,
        MRV428 = 0x54A6,
        MRV461 = 0x54A7,
        MRV462 = 0x54A8,
        MRV427 = 0x54A9,
        MRV463 = 0x54AA,
        MRV446 = 0x54AB,
        MRV447 = 0x54AC,
        MRV443 = 0x54AD,
        MRV431 = 0x54AE,
        MRV430 = 0x54AF,
        MRV455 = 0x54B0,
    }
}
