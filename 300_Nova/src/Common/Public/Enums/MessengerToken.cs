namespace Common.Public.Enums
{
    /// <summary>
    /// Messenger tokens of the chip and cabinet views: a message reaches only the receivers that
    /// registered with the same member.
    /// </summary>
    public enum MessengerToken
    {
        Other = 0,
        Edit,
        CalculateRedyToConfirm,
        DisplayMark,
        InvalidFunctionType,
        InvalidGlobalsMainWindow,
        LineTimesChanged,
        MaxGrayDepthChanged,
        MessageCaspTime,
        NotifyUpdateCapability,
        NotifyUpdateChip,
        RefreshRateChanged,
        SetcabinetSolutionTypeIdMessage,
        SmartCapabilityComplete,
        UpdateReceiverCardsCollection,
        cabinetTypeIdTocontent,
        // Tokens the chip pages (158) send on; numbered on.
        DisplayMark2022,
        NotifyUpdateCapability1,
    }
}
