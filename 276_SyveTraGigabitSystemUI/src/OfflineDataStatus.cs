namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Where an exported offline backup (OfflineData) stands against the cloud: not yet bound,
    /// unreadable, matched to no screen, matched but unconfirmed, or matched and confirmed.
    /// </summary>
    public enum OfflineDataStatus
    {
        NotBinding = 0x3B0A,
        ReadError = 0x3B0B,
        NoMatch = 0x3B0C,
        Match_UnConfirmed = 0x3B0D,
        Match_Confirmed = 0x3B0E,
    }
}
