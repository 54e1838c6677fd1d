namespace ChipDomainHWCore
{
    /// <summary>
    /// Acknowledge code of a reply.
    /// </summary>
    public enum AckCommType : byte
    {
        /// <summary>
        /// Request accepted: 0, the AckCode ReadScanBoardParametersNew takes as success for the
        /// same replies.
        /// </summary>
        ACK_ENTER = 0,
    }
}
