/*
 * Declares the handler signatures for correction requests. Each handler receives the sender, an
 * argument type specific to its event, and the RecvRequestEventArgs of the received request, so it
 * sees the parsed data and the request context together.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    using Nova.SiteManager;
    public delegate void GetCorrectionHWYXPDotScreenEventHandler(object sender, HWYiXingPingDotScreenEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
    public delegate void HW_SetLowCorrectionStateEventHandler(object sender, HWSetLowCorrectionStateEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);
    /// <summary>
    /// Pairs with CoefEraseByFlashEventArgs, whose CoefType and FlashType are set by whoever raises
    /// the event, not by the constructor.
    /// </summary>
    public delegate void CoefEraseByFlashEventHandler(object sender, CoefEraseByFlashEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);

    public delegate void HW_SetCurrentIndexGammaEventHandler(object sender, HWSetCurrentIndexGammaEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);

    public delegate void HW_SetLowAshuniformityEventHandler(object sender, HWSetLowAshuniformityEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);

    public delegate void HW_SetLowCorrectionModeEventHandler(object sender, HWSetLowCorrectionModeEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);

    /// <summary>
    /// Handlers read the topology from ModelTopology, which stays null until the raiser assigns it.
    /// </summary>
    public delegate void GetModelTopologyEventHandler(object sender, GetModelTopologyEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

    public delegate void ScannerSolidEventHandler(object sender, ScannerSolidEventArgs e,
        RecvRequestEventArgs recvRequestEventArgs);

    public delegate void WhiteThresholdEventHandler(object sender, WhiteThresholdEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
}
