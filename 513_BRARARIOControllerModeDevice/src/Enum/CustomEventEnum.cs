namespace BRARARIO.ControllerMode.Enum
{
    /// <summary>
    /// Kinds of event that the device discovery and scans raise.
    /// </summary>
    public enum CustomEventEnum
    {
        ControllerDiscovered,
        ControllerScanCompleted,
        DiscoverNewControllerEvent,
        FoundMarsController,
        MarsControllerDiscovered,
        MarsControllerScanCompleted,
        ReceiverBlockDiscovered,
        /// <summary>
        /// The receiver cards found by a direct-connection scan were replaced.
        /// </summary>
        ReceiverCardChanged,
        ReceiverCardScanCompleted
    }
}
