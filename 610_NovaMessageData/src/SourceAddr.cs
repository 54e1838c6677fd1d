namespace Nova.Message.Data
{
    /// <summary>
    /// Source address of a request package: who sends it. The server on the LAN side sends as
    /// 0xFE, the source every receiving-card request of the program carries.
    /// </summary>
    public enum SourceAddr : byte
    {
        ServerLan = 0xFE
    }
}
