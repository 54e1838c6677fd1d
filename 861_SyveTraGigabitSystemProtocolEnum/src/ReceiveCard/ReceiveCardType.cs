namespace SyveTra.GigabitSystem.ProtocolEnum.ReceiveCard
{
    /// <summary>
    /// Receiving-card chip codes: the CX5721 chip (084) with the code its info and pages give (0x0108).
    /// </summary>
    public enum ReceiveCardType
    {
        ChipCX5721 = 0x0108,
    }
}
