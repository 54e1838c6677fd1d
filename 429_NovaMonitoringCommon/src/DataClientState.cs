namespace Nova.Monitoring.Common
{
    /// <summary>
    /// State of a data client's channel to the data service. Initialize means no channel has been
    /// made yet; the others follow the channel's CommunicationState.
    /// </summary>
    public enum DataClientState
    {
        Unknown,
        Initialize,
        Created,
        Opening,
        Opened,
        Closing,
        Closed,
        Faulted
    }
}
